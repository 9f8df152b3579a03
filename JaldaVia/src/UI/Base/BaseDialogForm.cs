using System;
using System.Windows.Forms;

namespace JaldaVia.UI.Base
{
    public class BaseDialogForm : Form
    {
        protected override void OnLoad(EventArgs e)
        {
            //
            // put shared icon across application
            //
            this.Icon = JaldaVia.My.Resources.Resources.JaldaVia;

            foreach (Control c in this.Controls)
            {
                // Only direct child controls whose type is exactly RibbonForm get the small icon;
                // derived ribbon types and ribbons nested deeper are skipped.
                if (c.GetType() == typeof(ObriRex.ActionSet.RibbonUI.RibbonForm))
                {
                    ObriRex.ActionSet.RibbonUI.RibbonForm ribbonForm = (ObriRex.ActionSet.RibbonUI.RibbonForm)c;
                    Common.SetApplicationIcon(ref ribbonForm);
                }
            }

            //
            // put the dialog in the center of its parent dialog or form
            //
            this.StartPosition = FormStartPosition.CenterParent;

            // Icon and start position are assigned before the base Load handlers run.
            base.OnLoad(e);
        }
    }
}
