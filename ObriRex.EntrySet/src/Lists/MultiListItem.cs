/*
 * Models one row of a MultiList: text, description, image or image index, check state, divider
 * settings, selectability, visibility, and tag, value and data-item slots. Nearly every public
 * setter stores its field and then, when the item has a Parent, calls Parent.Invalidate so the
 * owning list repaints. The item also listens to the OnInvalidate event of its MultiListItemStyle
 * and the InvalidateStyle event of its MultiListFlag, and forwards both to the same repaint. It
 * rewires those handlers whenever Style or Flag is replaced. Close tears this down and releases
 * the image, and MultiListItemComparerText sorts items by Text.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using ObriRex.EntrySet.Lists.Design;

namespace ObriRex.EntrySet.Lists
{
    #region MultiListItem

    [Serializable]
    [ToolboxItem(false)]
    [TypeConverter(typeof(MultiListItemConverter))]
    [DesignTimeVisible(false)]
    public class MultiListItem
    {
        /// <summary>
        /// When set, Close only detaches the item from its parent and leaves its image and style in
        /// place.
        /// </summary>
        internal bool Irremovable = false;

        private bool m_Visible = true;

        private CheckState m_CheckState;

        private MultiListItemStyle m_Style;

        private bool m_UseLocalStyle;

        private string m_Text;

        private string m_Description;

        private Image m_Image;

        internal Rectangle Rectangle = Rectangle.Empty;

        internal int Origin = 0;

        private bool m_AllowSelect = true;

        private bool m_ShowDivider = false;

        private Color m_DividerColor = Color.Gray;

        private DividerStyle m_DividerStyle = DividerStyle.Solid;

        /// <summary>
        /// -1 is both the starting value and the value ResetImageIndex restores.
        /// </summary>
        private int m_ImageIndex = -1;

        private MultiListFlag m_Flag;

        private object m_Tag;

        private object m_Value;

        internal Rectangle CheckRect = new Rectangle(0,0,0,0);

        private MultiList m_Parent;

        private bool m_IsActionItem = false;

        private object m_DataItem;

        /// <summary>
        /// Fills Text and Description with placeholder strings through their setters; Parent is
        /// still null here, so no repaint happens.
        /// </summary>
        public MultiListItem()
        {
            Text = "MultiListItem";
            // Going through the Flag setter subscribes InvalidateStyle to the new flag's event,
            // which the field-only constructors below also rely on.
            Flag = new MultiListFlag();
            // Every constructor creates its own style and subscribes to it, so a new item never
            // starts with a null Style or Flag.
            m_Style = new MultiListItemStyle();
            m_Style.OnInvalidate += new EventHandler(InvalidateStyle);
            Description = "some description text, should be something longer so it can be checked for alignment and so on.";
        }

        /// <summary>
        /// Unlike the parameterless constructor, the others assign fields directly and skip the
        /// setters.
        /// </summary>
        public MultiListItem(string text, string description,Image image, CheckState checkState, bool allowSelect, object tag)
        {
            Flag = new MultiListFlag();
            m_CheckState = checkState;
            m_Text = text;
            m_Description = description;
            m_Image = image;
            m_AllowSelect = allowSelect;
            m_Tag = tag;
            m_Style = new MultiListItemStyle();
            m_Style.OnInvalidate += new EventHandler(InvalidateStyle);
        }

        public MultiListItem(string text, string description, object value)
        {
            Flag = new MultiListFlag();
            m_Text          = text;
            m_Description   = description;
            m_Value          = value;
            m_Style = new MultiListItemStyle();
            m_Style.OnInvalidate += new EventHandler(InvalidateStyle);
        }

        public MultiListItem(string text, string description, Image image, CheckState checkState, object tag)
        {
            Flag = new MultiListFlag();
            m_CheckState = checkState;
            m_Text = text;
            m_Description = description;
            m_Image = image;
            m_Tag = tag;
            m_Style = new MultiListItemStyle();
            m_Style.OnInvalidate += new EventHandler(InvalidateStyle);
        }

        /// <summary>
        /// Description is left null here, not the empty string that the DefaultValue attribute and
        /// ResetDescription use.
        /// </summary>
        public MultiListItem(string text)
        {
            Flag = new MultiListFlag();
            m_Text = text;
            m_Style = new MultiListItemStyle();
            m_Style.OnInvalidate += new EventHandler(InvalidateStyle);
        }

        public MultiListItem(string text, string description)
        {
            Flag = new MultiListFlag();
            m_Text = text;
            m_Description = description;
            m_Style = new MultiListItemStyle();
            m_Style.OnInvalidate += new EventHandler(InvalidateStyle);
        }

        public MultiListItem(string text, bool canSelect)
        {
            Flag = new MultiListFlag();
            m_Text = text;
            m_AllowSelect = canSelect;            
            m_Style = new MultiListItemStyle();
            m_Style.OnInvalidate += new EventHandler(InvalidateStyle);
        }

        /// <summary>
        /// Releases the item's resources when it leaves its list.
        /// </summary>
        internal void Close()
        {
            // A protected item keeps its image and style, so it can be reused after being
            // detached.
            if (Irremovable)
            {
                Parent = null;
                return;
            }

            // The image is disposed unless the parent's m_Disposed flag is set. An item with no
            // parent also disposes it, so the item treats whatever Image it holds as its own.
            if (Parent == null || !Parent.m_Disposed)
            {
                if (m_Image != null)
                {
                    m_Image.Dispose();
                    m_Image = null;
                }
            }
            // Clearing Style through its setter unsubscribes InvalidateStyle from the old style.
            // This runs before Parent is cleared, so the setter can still ask the parent to
            // repaint.
            Style = null;
            Parent = null;
        }


        public void DataBind(object dataObject)
        {
            // A new binding manager is built on each call around the current Parent, which may
            // still be null for an unattached item.
            MultiListBindingManager bm = new MultiListBindingManager(Parent);
            bm.UpdateItem(this, dataObject);
        }

        public void DataBind()
        {
            // Rebinds the stored data item; when DataItem is null nothing happens.
            if (DataItem != null)
                DataBind(DataItem);
        }

        public override string ToString()
        {
            return Text;
        }



        /// <summary>
        /// One handler serves both the style's OnInvalidate and the flag's InvalidateStyle events.
        /// The sender is ignored, and the whole parent is repainted rather than just this row.
        /// </summary>
        private void InvalidateStyle(object sender, EventArgs e)
        {
            if (Parent != null)
            {
                Parent.Invalidate();
            }
        }

        #region Public Properties
        [Browsable(false)]        
        [DefaultValue((string)null)]
        [Category("Data")]
        [Description("Gets or sets the data item.")]
        public object DataItem
        {
            get
            {
                return m_DataItem;
            }
            set
            {
                m_DataItem = value;
                if (Parent != null)
                {
                    Parent.Invalidate();
                }
            }
        }

        /// <summary>
        /// ResetX methods follow the designer convention: the property grid finds them by name to
        /// restore the default, and, like the setters, they repaint the parent.
        /// </summary>
        private void ResetDataItem()
        {
            m_DataItem = null;
            if (Parent != null)
            {
                Parent.Invalidate();
            }
        }




        [Category("Appearance")]
        [Description("Gets or sets the style of the cell.")]
        public MultiListItemStyle Style
        {
            get
            {
                return m_Style;
            }
            set
            {
                // Removing with a fresh delegate works because delegates compare equal when they
                // wrap the same method on the same instance, so the old style stops reaching this
                // item.
                if (m_Style != null)
                {
                    m_Style.OnInvalidate -= new EventHandler(InvalidateStyle);
                }

                m_Style = value;
                // A null style is accepted and simply leaves no subscription; Close relies on
                // this.
                if (m_Style != null)
                {
                    m_Style.OnInvalidate += new EventHandler(InvalidateStyle);
                }
                if (Parent != null)
                {
                    Parent.Invalidate();
                }
            }
        }

        [DefaultValue(false)]
        [Description("Gets or sets whether the local style is being used.")]
        [Category("Appearance")]
        public bool UseLocalStyle
        {
            get
            {
                return m_UseLocalStyle;
            }
            set
            {
                m_UseLocalStyle = value;
                if (Parent != null)
                {
                    Parent.Invalidate();
                }
            }
        }

        private void ResetUseLocalStyle()
        {
            m_UseLocalStyle = false;
            if (Parent != null)
            {
                Parent.Invalidate();
            }
        }


        /// <summary>
        /// Unlike the public properties, changing this does not repaint the parent.
        /// </summary>
        internal bool IsActionItem
        {
            get
            {
                return m_IsActionItem;
            }
            set
            {
                m_IsActionItem = value;
            }
        }

        internal bool IsAlternating
        {
            get
            {
                if (Parent == null)
                {
                    return false;
                }

                if (!Parent.ShowAlternateItems)
                {
                    return false;
                }

                // Odd positions alternate. Index 1 gives 1 % 2 = 1 and true, and index 2 gives
                // false. An item not in Items gets IndexOf -1, and -1 % 2 = -1 also yields false.
                return ((Parent.Items.IndexOf(this) % 2) > 0 ? true : false); 
            }
        }


        [Description("Parent")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MultiList Parent
        {
            get
            {
                return m_Parent;
            }
            // Assigning only stores the reference; it neither adds the item to Parent.Items nor
            // triggers a repaint.
            set
            {
                m_Parent = value;
            }
        }


        [DefaultValue(-1)]
        [Editor(typeof(MultiListImageIndexEditor),typeof(UITypeEditor))]
        [TypeConverter(typeof(MultiListImageIndexConverter))]
        [Category("Appearance")]
        [Description("When ImageList in LightGrid is set, you can choose the image from the List here.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int ImageIndex
        {
            get
            {
                return m_ImageIndex;
            }
            set
            {
                m_ImageIndex = value;
                if (Parent != null)
                {
                    Parent.Invalidate();
                }
            }
        }

        private void ResetImageIndex()
        {
            m_ImageIndex = -1;
            if (Parent != null)
            {
                Parent.Invalidate();
            }
        }




        [DefaultValue(CheckState.Unchecked)]
        [Description("Gets or sets the state of the checkbox associated with the item.")]
        [Category("Data")]
        public CheckState CheckState
        {
            get
            {
                return m_CheckState;
            }
            set
            {
                m_CheckState = value;
                if (Parent != null)
                {
                    Parent.Invalidate();
                }
            }
        }

        private void ResetCheckState()
        {
            m_CheckState = CheckState.Unchecked;
            if (Parent != null)
            {
                Parent.Invalidate();
            }
        }



        [DefaultValue("")]
        [Category("Data")]
        [Description("Gets or sets the text associated with the item.")]
        [Localizable(true)]
        public string Text
        {
            get
            {
                return m_Text;
            }
            set
            {
                m_Text = value;
                if (Parent != null)
                {
                    Parent.Invalidate();
                }
            }
        }

        private void ResetText()
        {
            m_Text = "";
            if (Parent != null)
            {
                Parent.Invalidate();
            }
        }



        [DefaultValue("")]
        [Category("Appearance")]
        [Description("Gets or sets the description associated with the item.")]
        [Localizable(true)]
        public string Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                m_Description = value;
                if (Parent != null)
                {
                    Parent.Invalidate();
                }
            }
        }

        private void ResetDescription()
        {
            m_Description = "";
            if (Parent != null)
            {
                Parent.Invalidate();
            }
        }

       
        [Category("Appearance")]
        [Description("Gets or sets the image associated with the item.")]
        public Image Image
        {
            get
            {
                return m_Image;
            }
            // The image being replaced is not disposed here; only the image held when Close runs
            // is disposed.
            set
            {
                m_Image = value;
                if (Parent != null)
                {
                    Parent.Invalidate();
                }
            }
        }

        [DefaultValue(true)]
        [Category("Behavior")]
        [Description("Gets or sets whether the item can be selected.")]
        public bool AllowSelect
        {
            get
            {
                return m_AllowSelect;
            }
            set
            {
                m_AllowSelect = value;
                if (Parent != null)
                {
                    Parent.Invalidate();
                }
            }
        }

        private void ResetAllowSelect()
        {
            m_AllowSelect = true;
            if (Parent != null)
            {
                Parent.Invalidate();
            }
        }


        [DefaultValue((string)null)]
        [Category("Data")]
        [Description("Gets or sets the tag for the object.")]
        [TypeConverter(typeof(StringConverter))]
        public object Tag
        {
            get
            {
                return m_Tag;
            }
            set
            {
                m_Tag = value;
                if (Parent != null)
                {
                    Parent.Invalidate();
                }
            }
        }

        private void ResetTag()
        {
            m_Tag = null;
            if (Parent != null)
            {
                Parent.Invalidate();
            }
        }


        [DefaultValue((string)null)]
        [Category("Data")]
        [Description("Gets or sets the value for the object.")]
        [TypeConverter(typeof(StringConverter))]
        public object Value
        {
            get
            { return m_Value; }
            set
            {
                m_Value = value;
                if (Parent != null)
                {
                    Parent.Invalidate();
                }
            }
        }

        private void ResetValue()
        {
            m_Value = null;
            if (Parent != null)
            {
                Parent.Invalidate();
            }
        }


        [DefaultValue(false)]
        [Category("Appearance")]
        [Description("Gets or sets whether to draw the divider line.")]
        public bool ShowDivider
        {
            get
            {
                return m_ShowDivider;
            }
            set
            {
                m_ShowDivider = value;
                if (Parent != null)
                {
                    Parent.Invalidate();
                }
            }
        }

        private void ResetShowDivider()
        {
            m_ShowDivider = false;
            if (Parent != null)
            {
                Parent.Invalidate();
            }
        }




        [Category("Appearance")]
        [Description("Gets or sets color for the divider line.")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(UITypeEditor))]
        public Color DividerColor
        {
            get
            {
                return m_DividerColor;
            }
            set
            {
                m_DividerColor = value;
                if (Parent != null)
                {
                    Parent.Invalidate();
                }
            }
        }

        /// <summary>
        /// Color has no constant default usable in DefaultValue, so the designer asks this method
        /// instead. Color equality also compares how the color was made: Color.FromArgb(128, 128,
        /// 128) has the same channels as Color.Gray but still differs, so it is serialized.
        /// </summary>
        private bool ShouldSerializeDividerColor()
        {
            return (m_DividerColor != Color.Gray);
        }

        private void ResetDividerColor()
        {
            m_DividerColor = Color.Gray;
            if (Parent != null)
            {
                Parent.Invalidate();
            }
        }




        [DefaultValue(DividerStyle.Solid)]
        [Category("Appearance")]
        [Description("Gets or sets line style for the divider line.")]
        public DividerStyle DividerStyle
        {
            get
            {
                return m_DividerStyle;
            }
            set
            {
                m_DividerStyle = value;
                if (Parent != null)
                {
                    Parent.Invalidate();
                }
            }
        }

        private void ResetDividerStyle()
        {
            m_DividerStyle = DividerStyle.Solid;
            if (Parent != null)
            {
                Parent.Invalidate();
            }
        }




        [Category("Appearance")]
        [Description("Gets or sets the flat of the item.")]
        public MultiListFlag Flag
        {
            get
            {
                return m_Flag;
            }
            set
            {
                // Like Style, the old flag is unhooked before the new one is hooked, so a replaced
                // flag no longer repaints this item's parent.
                if (m_Flag != null)
                {
                    m_Flag.InvalidateStyle -= new EventHandler(InvalidateStyle);
                }
                m_Flag = value;
                if (m_Flag != null)
                {
                    m_Flag.InvalidateStyle += new EventHandler(InvalidateStyle);
                }
                if (Parent != null)
                {
                    Parent.Invalidate();
                }
            }
        }

        #endregion

        [DefaultValue(true)]
        [Category("Appearance")]
        [Description("Gets or sets the visible item.")]
        public bool Visible
        {
            get
            {
                return m_Visible;
            }
            // A hidden item stays in the collection; only the flag changes and the parent
            // repaints.
            set
            {
                m_Visible = value;
                if (Parent != null)
                {
                    Parent.Invalidate();
                }
            }
        }
    }

    /// <summary>
    /// Orders MultiListItems by Text using the culture-sensitive string.Compare. Because some
    /// constructors can leave Text null, a null Text sorts before any string, so comparing null
    /// with "A" gives a negative result.
    /// </summary>
    internal class MultiListItemComparerText: IComparer
    {
        public int Compare (object x, object y)
        {
            MultiListItem oA = (x as MultiListItem);
            MultiListItem oB = (y as MultiListItem);
    
            // Returning the comparison between text strings
            return string.Compare(oA.Text, oB.Text);
        }
    }

    #endregion
}
