using System.ComponentModel;
using System.Windows.Forms;
using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.Navigators.Items
{
    /// <summary>
    /// A group of an Outlook-style navigator: expanding its band shows its control in the
    /// navigator's pane.
    /// </summary>
    public class NavigatorControlGroup : NavigatorGroupBase
    {
        private Control m_Control;

        public NavigatorControlGroup()
        {
            m_Image = VisualManager.Instance.GetImage(ImageTarget.NavigatorGroupDefaultIconLarge);
            Text = "Navigator Group";
        }

        /// <summary>
        /// The control the navigator shows while this group is expanded.
        /// </summary>
        [Category("Data")]
        [DefaultValue(null)]
        public Control Control
        {
            get { return m_Control; }
            set
            {
                m_Control = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Control"));
            }
        }
    }
}
