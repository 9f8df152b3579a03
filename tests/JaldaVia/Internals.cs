using System;
using System.Reflection;
using System.Windows.Forms;

namespace Tests.JaldaVia
{
    /// <summary>
    /// Reaches the program's internal classes and members (the program exposes none to tests) and
    /// shows a control on a form, as the program's windows do, so that its Load runs.
    /// </summary>
    static class Internals
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public static Type Type(string name)
        {
            return typeof(global::JaldaVia.UI.Controls.FileSystemExplorer).Assembly.GetType(name, true);
        }

        public static T Get<T>(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                PropertyInfo p = t.GetProperty(name, Any);
                if (p != null)
                    return (T)p.GetValue(target, null);
                FieldInfo f = t.GetField(name, Any);
                if (f != null)
                    return (T)f.GetValue(target);
            }
            throw new MissingMemberException(target.GetType().Name, name);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return Invoke(target as Type ?? target.GetType(), target is Type ? null : target, name, args);
        }

        static object Invoke(Type type, object target, string name, object[] args)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, Any);
                if (m == null)
                    continue;
                try
                {
                    return m.Invoke(target, args);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            throw new MissingMethodException(type.Name, name);
        }

        /// <summary>
        /// Raises an event of a control as the control itself does: a button's Click through
        /// PerformClick, another event through the delegate behind it, or else its On... method.
        /// </summary>
        public static void Raise(object source, string eventName, EventArgs e)
        {
            if (eventName == "Click" && source is IButtonControl)
            {
                ((IButtonControl)source).PerformClick();
                return;
            }
            for (Type t = source.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(eventName, Any);
                if (f != null && typeof(Delegate).IsAssignableFrom(f.FieldType))
                {
                    Delegate handlers = (Delegate)f.GetValue(source);
                    if (handlers != null)
                        handlers.DynamicInvoke(source, e);
                    return;
                }
            }
            Call(source, "On" + eventName, e);
        }

        /// <summary>
        /// The program's form of that name, as My.Forms gives it.
        /// </summary>
        public static Form MyForm(string name)
        {
            object forms = Type("JaldaVia.My.MyProject").GetProperty("Forms", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null, null);
            return (Form)forms.GetType().GetProperty(name).GetValue(forms, null);
        }

        /// <summary>
        /// Disposes the program's form of that name, so that My.Forms makes a new one.
        /// </summary>
        public static void ResetMyForm(string name)
        {
            object forms = Type("JaldaVia.My.MyProject").GetProperty("Forms", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null, null);
            forms.GetType().GetProperty(name).SetValue(forms, null, null);
        }

        public static Form Show(Control control)
        {
            Form form = new Form();
            form.ShowInTaskbar = false;
            form.Size = new System.Drawing.Size(800, 600);
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
