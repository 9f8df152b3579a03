/*
 * Gives each form the shared application icon when it loads. It also passes the icon to each
 * direct child that is exactly a ribbon form, via Common.SetApplicationIcon, and centers the form
 * on screen.
 */
using System;
using System.Windows.Forms;

namespace JaldaVia.UI.Base
{
    public class BaseForm : Form
    {
        protected override void OnLoad(EventArgs e)
        {
            //
            // put shared icon across application
            //
            this.Icon = JaldaVia.My.Resources.Resources.JaldaVia;

            foreach (Control c in this.Controls)
            {
                // Exact type comparison, so subclasses of RibbonForm are skipped.
                if (c.GetType() == typeof(ObriRex.ActionSet.RibbonUI.RibbonForm))
                {
                    ObriRex.ActionSet.RibbonUI.RibbonForm ribbonForm = (ObriRex.ActionSet.RibbonUI.RibbonForm)c;
                    Common.SetApplicationIcon(ref ribbonForm);
                }
            }

            //
            // put the form in the center of a computer screen
            //
            this.StartPosition = FormStartPosition.CenterScreen;

            // Called last so Load handlers see the icon and position.
            base.OnLoad(e);
        }
    }
}
