using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using ObriRex.ActionSet.Controls;
using ObriRex.ActionSet.Navigators.Collections;
using ObriRex.ActionSet.RibbonUI.Design;

namespace ObriRex.ActionSet.Navigators.Items
{
    /// <summary>
    /// Base of every navigator group and item: the text, image and state one row (or band) of a
    /// navigator shows. Each setter raises PropertyChanged so the navigator showing it repaints
    /// or relayouts; Expanded raises it only when the value changes.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public abstract class NavigatorGroupBase : Component
    {
        protected Image m_Image;
        protected NavigatorMenuItemCollection m_MenuItems;
        private string m_Text = "";
        private bool m_Expanded = true;
        private bool m_Visible = true;
        private bool m_Enabled = true;
        private ActionScreenTip m_ScreenTip = new ActionScreenTip();
        private object m_Tag;
        private int m_MenuWidth = 150;
        private NavigatorGroupBase m_Parent;
        private Control m_Navigator;

        public event PropertyChangedEventHandler PropertyChanged;

        protected NavigatorGroupBase()
        {
            m_MenuItems = new NavigatorMenuItemCollection();
        }

        protected NavigatorGroupBase(string text, Image image, bool expanded)
            : this()
        {
            m_Text = text;
            m_Image = image;
            m_Expanded = expanded;
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        /// <summary>
        /// Called by the collection the item is added to; the parent is the group owning it, null
        /// for an item at the top of a navigator.
        /// </summary>
        internal void SetParent(NavigatorGroupBase parent)
        {
            m_Parent = parent;
        }

        [Category("Appearance")]
        [Localizable(true)]
        public string Text
        {
            get { return m_Text; }
            set
            {
                m_Text = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Text"));
            }
        }

        [Category("Appearance")]
        [Editor(typeof(RibbonImageEditor), typeof(UITypeEditor))]
        public Image Image
        {
            get { return m_Image; }
            set
            {
                m_Image = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Image"));
            }
        }

        [Category("Behavior")]
        [DefaultValue(true)]
        public bool Expanded
        {
            get { return m_Expanded; }
            set
            {
                if (m_Expanded == value)
                    return;
                m_Expanded = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Expanded"));
            }
        }

        [Category("Behavior")]
        [DefaultValue(true)]
        public bool Visible
        {
            get { return m_Visible; }
            set
            {
                m_Visible = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Visible"));
            }
        }

        [Category("Behavior")]
        [DefaultValue(true)]
        public bool Enabled
        {
            get { return m_Enabled; }
            set
            {
                m_Enabled = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
            }
        }

        [Category("Appearance")]
        [Description("Gets or sets the screen tip.")]
        public ActionScreenTip ScreenTip
        {
            get { return m_ScreenTip; }
            set
            {
                m_ScreenTip = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ScreenTip"));
            }
        }

        [Category("Data")]
        [DefaultValue(null)]
        [TypeConverter(typeof(StringConverter))]
        [Description("The Tag value associated with the Item.")]
        public object Tag
        {
            get { return m_Tag; }
            set { m_Tag = value; }
        }

        /// <summary>
        /// Items of the menu a right click on the group opens.
        /// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(NavigatorMenuItemCollectionEditor), typeof(UITypeEditor))]
        public NavigatorMenuItemCollection MenuItems
        {
            get { return m_MenuItems; }
            set
            {
                m_MenuItems = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MenuItems"));
            }
        }

        [Category("Appearance")]
        [DefaultValue(150)]
        public int MenuWidth
        {
            get { return m_MenuWidth; }
            set
            {
                m_MenuWidth = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MenuWidth"));
            }
        }

        /// <summary>
        /// The group owning this one, null at the top level.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NavigatorGroupBase Parent
        {
            get { return m_Parent; }
        }

        /// <summary>
        /// The navigator control showing the group; set when the navigator builds its row.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control Navigator
        {
            get { return m_Navigator; }
            set { m_Navigator = value; }
        }
    }
}
