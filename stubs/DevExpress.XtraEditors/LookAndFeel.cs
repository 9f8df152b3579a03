// Stand-in for the outside UI library's look-and-feel settings, which cannot be had here: the
// skin name is kept, and the controls keep the plain WinForms look.
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        private string _SkinName = string.Empty;

        public string SkinName
        {
            get { return _SkinName; }
            set { _SkinName = value; }
        }
    }

    /// <summary>
    /// The look and feel a form's controls share by default.
    /// </summary>
    public class DefaultLookAndFeel : Component
    {
        private UserLookAndFeel _LookAndFeel = new UserLookAndFeel();

        public DefaultLookAndFeel(IContainer container)
        {
            container.Add(this);
        }

        public UserLookAndFeel LookAndFeel
        {
            get { return _LookAndFeel; }
        }
    }
}
