/*
 * Adjusts a list box at the window level. It is made non-selectable with free-form height. One
 * style bit is cleared whenever the handle's parameters are built. One window message is answered
 * directly instead of reaching the base handler.
 */
namespace ObriRex.ActionSet.RibbonUI
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    [DesignTimeVisible(false), ToolboxItem(false)]
    internal class ComboBoxListBox : ListBox
    {
        public ComboBoxListBox()
        {
            this.IntegralHeight = false;
            base.SetStyle(ControlStyles.Selectable, false);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // -2097153 has every bit set except 0x200000, so only that one style bit is
                // cleared.
                createParams.Style &= -2097153;
                return createParams;
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x21)
            {
                m.Result = (IntPtr) 3;
            }
            else
            {
                base.WndProc(ref m);
            }
        }
    }
}
