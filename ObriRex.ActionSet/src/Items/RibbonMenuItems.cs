using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using ObriRex.ActionSet.Collections;
using ObriRex.ActionSet.RibbonUI.Design;

namespace ObriRex.ActionSet.Items
{
    /// <summary>
    /// Base of the entries of the ribbon's menus (the application menu and the drop-down
    /// buttons' menus).
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public abstract class RibbonMenuItemBase : Component
    {
        protected RibbonMenuItemBase()
        {
        }
    }

    /// <summary>
    /// A clickable menu entry with an image, a text and a description under it.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class RibbonMenuItem : RibbonMenuItemBase
    {
        private string m_Text = "Menu Item";
        private string m_Description = "";
        private Image m_Image;

        public RibbonMenuItem()
        {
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
    }

    /// <summary>
    /// An entry of the first level of a menu; its subitems open beside it.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [Designer(typeof(RibbonMenuTopLevelItemDesigner))]
    public class RibbonMenuTopLevelItem : RibbonMenuItem
    {
        private RibbonMenuItemCollection m_Subitems = new RibbonMenuItemCollection();

        public RibbonMenuTopLevelItem()
        {
        }

        [Category("Data")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(RibbonMenuItemCollectionEditor), typeof(UITypeEditor))]
        public RibbonMenuItemCollection Subitems
        {
            get { return m_Subitems; }
        }
    }

    /// <summary>
    /// A line between entries of a menu.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class RibbonMenuSeparator : RibbonMenuItemBase
    {
        public RibbonMenuSeparator()
        {
        }
    }
}
