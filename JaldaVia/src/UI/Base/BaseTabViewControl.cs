/*
 * Makes each tab view control's background transparent before the base class raises Load.
 */
using System;
using System.Drawing;

namespace JaldaVia.UI.Base
{
    public class BaseTabViewControl : BaseUserControl
    {
        protected override void OnLoad(EventArgs e)
        {
            this.BackColor = Color.Transparent;
            base.OnLoad(e);
        }
    }
}
