using System.ComponentModel;
using System.Windows.Forms;

namespace ObriRex.ActionSet.Navigators.Items
{
    /// <summary>
    /// A navigator item whose row shows a panel of any controls instead of text.
    /// </summary>
    public class NavigatorGroupItemContainer : NavigatorGroupItem
    {
        private Panel m_ContainerPanel;
        private int m_Height = 100;

        public NavigatorGroupItemContainer()
        {
            Text = "Navigator Item Container";
            m_Image = null;
        }

        /// <summary>
        /// The panel shown in the item's row.
        /// </summary>
        [Category("Appearance")]
        public Panel ContainerPanel
        {
            get { return m_ContainerPanel; }
            set
            {
                m_ContainerPanel = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ContainerPanel"));
            }
        }

        [Category("Layout")]
        [DefaultValue(100)]
        public int Height
        {
            get { return m_Height; }
            set
            {
                m_Height = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Height"));
            }
        }
    }
}
