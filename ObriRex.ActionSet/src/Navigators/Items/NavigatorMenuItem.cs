/*
 * Plain data for the entries of a navigator context menu: clickable items with text, description,
 * image and tag, and section headings with text. Neither type raises change notifications, so a
 * menu built from them shows the values that were read when it was loaded.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using ObriRex.ActionSet.RibbonUI.Design;

namespace ObriRex.ActionSet.Navigators.Items
{
    /// <summary>
    /// A clickable entry of a navigator's context menu.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class NavigatorMenuItem : NavigatorMenuItemBase
    {
        private string m_Text;
        /// <summary>
        /// Empty rather than null, so a new item counts as undescribed and gets the short row; this
        /// matches the DefaultValue attribute.
        /// </summary>
        private string m_Description = "";
        private Image m_Image;
        private object m_Tag;
        /// <summary>
        /// Set only through SetAssociatedGroup inside the assembly; code outside can read it but
        /// cannot change it.
        /// </summary>
        private NavigatorGroupBase m_AssociatedGroup;

        public NavigatorMenuItem()
            : this("Menu Item")
        {
        }

        public NavigatorMenuItem(string text)
        {
            m_Text = text;
        }

        [Category("Appearance")]
        [Localizable(true)]
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }

        [Category("Appearance")]
        [DefaultValue("")]
        [Localizable(true)]
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        [Category("Appearance")]
        [DefaultValue(null)]
        [Editor(typeof(RibbonImageEditor), typeof(UITypeEditor))]
        public Image Image
        {
            get { return m_Image; }
            set { m_Image = value; }
        }

        /// <summary>
        /// A free slot for caller data. NavigatorMenuWin keeps the item itself in the row control's
        /// Tag, not in this property.
        /// </summary>
        [Category("Data")]
        [DefaultValue(null)]
        [TypeConverter(typeof(StringConverter))]
        public object Tag
        {
            get { return m_Tag; }
            set { m_Tag = value; }
        }

        /// <summary>
        /// The navigator group whose menu the item was clicked in.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NavigatorGroupBase AssociatedGroup
        {
            get { return m_AssociatedGroup; }
        }

        /// <summary>
        /// Internal, so only this assembly decides which group an item belongs to; the value stays
        /// null until this is called.
        /// </summary>
        internal void SetAssociatedGroup(NavigatorGroupBase group)
        {
            m_AssociatedGroup = group;
        }
    }

    /// <summary>
    /// A titled section heading of a navigator's context menu.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class NavigatorMenuSection : NavigatorMenuItemBase
    {
        private string m_Text;

        public NavigatorMenuSection()
            : this("Section")
        {
        }

        /// <summary>
        /// A section shows only its text, as a heading row in the menu, and it cannot be clicked.
        /// </summary>
        public NavigatorMenuSection(string text)
        {
            m_Text = text;
        }

        [Category("Appearance")]
        [Localizable(true)]
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }
    }
}
