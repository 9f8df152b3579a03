using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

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
            Call(c, "OnMouseDown", args);
            Call(c, "OnClick", EventArgs.Empty);
            Call(c, "OnMouseUp", args);
        }

        static void Call(Control c, string name, EventArgs e)
        {
            typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { e.GetType() }, null)
                .Invoke(c, new object[] { e });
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
