using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace Tests.Common
{
    /// <summary>
    /// Gives a control the mouse and key events a user's input would raise, and waits for the
    /// controls' timers while pumping the message queue.
    /// </summary>
    static class Ui
    {
        public static void Raise(Control control, string handler, EventArgs e)
        {
            for (Type t = control.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly,
                    null, new Type[] { e.GetType() }, null);
                if (m != null)
                {
                    m.Invoke(control, new object[] { e });
                    return;
                }
            }
            throw new MissingMethodException(control.GetType().Name, handler);
        }

        /// <summary>
        /// The first visible control of the type on an open window (popups live in their own).
        /// </summary>
        public static T Find<T>(Func<T, bool> match) where T : Control
        {
            foreach (Form form in Application.OpenForms)
            {
                T found = Find(form, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            if (!parent.Visible)
                return null;
            T control = parent as T;
            if (control != null && match(control))
                return control;
            foreach (Control child in parent.Controls)
            {
                T found = Find(child, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        public static bool Until(Func<bool> done, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return true;
        }
    }
}
