using System;
using System.Drawing;
using System.Windows.Forms;
using Tests.Common;

namespace Tests.ActionSet
{
    /// <summary>
    /// Clicks a control as WinForms does for a left click (press, click, release), through the
    /// control's own handlers; finds the rows of open menus by the item they show.
    /// </summary>
    static class Mouse
    {
        public static void Click(Control c)
        {
            Click(c, new Point(2, 2));
        }

        public static void Click(Control c, Point at)
        {
            MouseEventArgs args = new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0);
            Ui.Raise(c, "OnMouseDown", args);
            Ui.Raise(c, "OnClick", EventArgs.Empty);
            Ui.Raise(c, "OnMouseUp", args);
        }

        /// <summary>
        /// The control with the given Tag in any open window, or null.
        /// </summary>
        public static Control FindTagged(object tag)
        {
            foreach (Form f in Application.OpenForms)
            {
                Control found = FindTagged(f, tag);
                if (found != null)
                    return found;
            }
            return null;
        }

        static Control FindTagged(Control parent, object tag)
        {
            foreach (Control c in parent.Controls)
            {
                if (c.Tag == tag && c.Visible)
                    return c;
                Control found = FindTagged(c, tag);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
