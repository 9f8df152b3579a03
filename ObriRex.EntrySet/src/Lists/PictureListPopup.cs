using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
namespace ObriRex.EntrySet.Lists
{
    [Serializable()]
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(PictureListPopup), "Toolbox_EntrySet.bmp")]
    public class PictureListPopup : PopupControl
    {
        private bool m_Disposed;

        /// <summary>
        /// The popup owns this list. It is created once in the constructor and disposed with the
        /// popup. Every public property reads or writes this instance, so the popup holds no copy
        /// of its own.
        /// </summary>
        private PictureList m_PictureList;
        public PictureListPopup()
		{
			// The list must exist before any property is touched, because all accessors
			// dereference it.
			m_PictureList = new PictureList();

            // Routes the hosted list's selection changes to this popup. Selection itself is still
            // stored only in the list.
            m_PictureList.SelectedIndexChanged += new EventHandler(OnListSelectedIndexChanged);
            // The hosted list's own background shape and border are set here; the popup frame
            // surrounds the list.
            m_PictureList.Style.BackgroundStyle.Shape = Theme.Classic;
            m_PictureList.Style.BackgroundStyle.BorderStyle = BorderStyle.None;
		}


        /// <summary>
        /// Gets a value indicating whether AllowDataItem is allowed.
        /// </summary>
        [Category("Behavior"), Description("Gets or sets a value indicating whether DataItem is allowed."), DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool AllowDataItem
        {
            get
            {
                return m_PictureList.AllowDataItem;
            }
            set
            {
                m_PictureList.AllowDataItem = value;
            }
        }

        /// <summary>
        /// Reset property AllowDataItem
        /// </summary>
        private void ResetAllowDataItem()
        {
            // Designer reset methods restore the value named in the matching DefaultValue
            // attribute. Keep the two in step, or "Reset" and bold-when-changed in the property
            // grid disagree.
            m_PictureList.AllowDataItem = false;
        }

        /// <summary>
        /// Show focus
        /// </summary>
        [Category("Appearance"), Description("Gets or sets whether focus is being shown."),
        DefaultValue(true)]
        [Browsable(true)]
        public bool ShowFocus
        {
            get
            {
                return m_PictureList.ShowFocus;
            }
            set
            {
                m_PictureList.ShowFocus = value;
            }

        }

        private void ResetShowFocus()
        {
            // True here, matching DefaultValue(true), unlike the other flags, which reset to
            // false.
            m_PictureList.ShowFocus=true;
        }



        /// <summary>
        /// Gets or sets the shadow.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the shadow."), DefaultValue(Shadow.None)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Shadow Shadow
        {
            get
            {
                return m_PictureList.Shadow;
            }
            set
            {
                m_PictureList.Shadow = value;
            }
        }

        private void ResetShadow()
        {
            m_PictureList.Shadow = Shadow.None;
        }

        /// <summary>
        /// Gets or sets the format for the text items for a binding.
        /// </summary>
        [Category("Data"), Description("Gets or sets the format for the text items for a binding."), DefaultValue("")]
        public string FormatText
        {
            get
            {
                return m_PictureList.FormatText;
            }
            set
            {
                m_PictureList.FormatText = value;
            }
        }

        private void ResetFormatText()
        {
            // An empty format string is both the reset value and the declared default.
            m_PictureList.FormatText = "";
        }


		/// <summary>
		/// Gets or sets the format for the source of the picture.
		/// </summary>
		[Category("Data"), Description("Gets or sets the format for the source of the picture."), DefaultValue("")]
		public string FormatPictureSource
		{
			get
            {
                return m_PictureList.FormatPictureSource;
			}
			set
            {
                m_PictureList.FormatPictureSource = value;
			}
		}

		private void ResetFormatPictureSource()
		{
            m_PictureList.FormatPictureSource = "";
		}


        /// <summary>
        /// Gets or sets whether alternate items are being shown.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance"), Description("Gets or sets whether alternate items is being shown."), DefaultValue(false)]
        internal bool ShowAlternateItems
        {
            get
            {
                return m_PictureList.ShowAlternateItems;
            }
            set
            {
                m_PictureList.ShowAlternateItems = value;
            }

        }

        private void ResetShowAlternateItems()
        {
            m_PictureList.ShowAlternateItems = false;
        }


        /// <summary>
        /// Gets or sets the ImageListForList.
        /// </summary>
        [Browsable(true), Description("ImageList to be used in listview."), Category("Behavior"),
        RefreshProperties(RefreshProperties.Repaint)]
        public ImageList ImageList
        {
            get
            {
                // No DefaultValue or Reset exists here, so the designer relies on ShouldSerialize
                // rules it infers for reference types.
                return m_PictureList.ImageList;
            }
            set
            {
                m_PictureList.ImageList = value;
            }
        }

        /// <summary>
        /// Gets or sets the theme style of the control.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the theme style of the control.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PictureListThemeStyle ThemeStyle
        {
            get
            {
                return m_PictureList.ThemeStyle;
            }
            set
            {
                m_PictureList.ThemeStyle = value;
            }
        }

        /// <summary>
        /// Gets or sets the additional gap between items of the list.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the additional gap between items of the list."),
        DefaultValue(0)]
        public int ItemGap
        {
            get
            {
                return m_PictureList.ItemGap;
            }
            set
            {
                m_PictureList.ItemGap = value;
            }
        }

        private void ResetItemGap()
        {
            // Gap values are added on top of the list's normal spacing; zero means no extra gap.
            m_PictureList.ItemGap = 0;
        }

        /// <summary>
        /// Gets or sets the additional gap between rows of the list.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the additional gap between items of the list."),
        DefaultValue(0)]
        public int RowGap
        {
            get
            {
                return m_PictureList.RowGap;
            }
            set
            {
                m_PictureList.RowGap = value;
            }
        }

        private void ResetRowGap()
        {
            m_PictureList.RowGap = 0;
        }

        /// <summary>
        /// Gets or sets the value of the member property specified by the ValueMember property.
        /// </summary>
        [Browsable(false),
        Description("Gets or sets the value of the member property specified by the ValueMember property.")]
        public object SelectedValue
        {
            get
            {
                // Reads the value of the ValueMember field for the current selection, as computed
                // by the hosted list.
                return m_PictureList.SelectedValue;
            }
            set
            {
                m_PictureList.SelectedValue = value;
            }
        }
        /// <summary>
        /// Gets the highlighted item of the list.
        /// </summary>
        [Browsable(false)]
        public PictureListItem HighlightItem
        {
            get
            {
                return m_PictureList.HighlightItem;
            }
        }


        /// <summary>
        /// Gets or sets the currently selected item in the List.
        /// </summary>
        [Browsable(false), Description("Gets or sets the currently selected item in the List.")]
        public PictureListItem SelectedItem
        {
            get
            {
                return m_PictureList.SelectedItem;
            }
            set
            {
                m_PictureList.SelectedItem = value;
            }
        }

        /// <summary>
        /// Returning false keeps the designer from writing the selection into generated code.
        /// Selection depends on items or bound data that exist only at run time.
        /// </summary>
        private bool ShouldSerializeSelectedItem()
        {
            return false;
        }

        /// <summary>
        /// Gets or sets the zero-based index of the currently selected item in a List.
        /// </summary>
        [Browsable(false), Description("Gets or sets the zero-based index of the currently selected item in a List.")]
        public int SelectedIndex
        {
            get
            {
                return m_PictureList.SelectedIndex;
            }
            set
            {
                m_PictureList.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Same rule as SelectedItem: the index is never serialized by the designer.
        /// </summary>
        private bool ShouldSerializeSelectedIndex()
        {
            return false;
        }

        /// <summary>
        /// Gets or sets whether the control has items sorted.
        /// </summary>
        [Category("Behavior"),
        Description("Gets or sets whether the control has items sorted."),
        DefaultValue(false)]
        public bool Sorted
        {
            get
            {
                return m_PictureList.Sorted;
            }
            set
            {
                m_PictureList.Sorted=value;
            }
        }

        private void ResetSorted()
        {
            m_PictureList.Sorted=false;
        }

        /// <summary>
        /// Gets or sets the pictureList style.
        /// </summary>
        /// <value>The pictureList style.</value>
        [Category("Appearance")]
        public PictureListStyle PictureListStyle
        {
            get
            {
                return m_PictureList.Style;
            }
            set
            {
                // Replaces the hosted list's style object. Settings made in the constructor live
                // on the old style object, so they are not carried over.
                m_PictureList.Style=value;
            }
        }

        /// <summary>
        /// Gets or sets the collection of items contained in the ListBox.
        /// </summary>
        [Category("Data")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PictureListItemCollection Items
        {
            get
            {
                return m_PictureList.Items;
            }
            set
            {
                // Swaps the whole item collection of the hosted list rather than copying entries
                // into it.
                m_PictureList.Items = value;
            }

        }

        /// <summary>
        /// Gets the PictureList.
        /// </summary>
        /// <value>The picture list.</value>
        [Browsable(false)]
        public PictureList PictureList
        {
            get
            {
                // Exposes the live hosted instance. Changes made through it bypass this popup but
                // are seen by all forwarding properties. It returns null after disposal.
                return m_PictureList;
            }
        }
        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        [Category("Data")]
        [TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design")]
        [DefaultValue(null)]
        [Description("Gets or sets the data source.")]
        public Object DataSource
        {
            get
            {
                return m_PictureList.DataSource;
            }
            set
            {
                // Binding settings (DataSource, DataMember, ValueMember, DisplayMember*) are all
                // stored on the hosted list, so their order of assignment follows that list's
                // rules.
                m_PictureList.DataSource=value;
            }
        }

        /// <summary>
        /// Gets or sets the display member text.
        /// </summary>
        [Category("Data"), Description("Gets or sets the display member text."), 
        EditorAttribute("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor)), 
         DefaultValue("")]
        public string DisplayMemberText
        {
            get
            {
                return m_PictureList.DisplayMemberText;
            }
            set
            {
                m_PictureList.DisplayMemberText=value;
            }
        }

        /// <summary>
        /// Gets or sets the display member picture source.
        /// </summary>
        /// <value>The display member picture source.</value>
        [Category("Data"), Description("Gets or sets the display member picture source."),
        DefaultValue(""), Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor))]
        public string DisplayMemberPictureSource
        {
            get
            {
                return m_PictureList.DisplayMemberPictureSource;
            }
            set
            {
                m_PictureList.DisplayMemberPictureSource=value;
            }
        }





        /// <summary>
        /// Gets or sets the value member.
        /// </summary>
        [Category("Data"), Description("Gets or sets the value member."), DefaultValue(""), 
        Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor))]
        public string ValueMember
        {
            get
            {
                return m_PictureList.ValueMember;
            }
            set
            {
                m_PictureList.ValueMember=value;
            }
        }

        /// <summary>
        /// Gets or sets the data member.
        /// </summary>
        [Category("Data"), Description("Gets or sets the data member."), DefaultValue(""), 
        Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", typeof(UITypeEditor))]
        public string DataMember
        {
            get
            {
                return m_PictureList.DataMember;
            }
            set
            {
                m_PictureList.DataMember=value;
            }
        }
        /// <summary>
        /// Disposal runs at most once. The flag is set before any work, so a second call, or a call
        /// made while disposing, skips both the hosted list and the base class. After disposal
        /// m_PictureList is null, so every forwarding property here throws if it is used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.m_Disposed)
            {
                this.m_Disposed = true;
                if (disposing)
                {
                    if (m_PictureList != null)
                    {
                        this.m_PictureList.Dispose();
                        // Clearing the field drops this popup's reference to the disposed list, so
                        // it cannot be disposed a second time through this popup.
                        this.m_PictureList = null;
                    }
                }
                // The base is disposed after the hosted list, and only on the first call. A
                // finalizer-driven call (disposing false) still reaches it.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Disposes the hosted list and the base, then tells the GC no finalizer pass is needed for
        /// this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);

        }

		/// <summary>
        /// Called when [popup showing].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ObriRex.EntrySet.PopupShowingEventArgs"/> instance containing the event data.</param>
        protected override void OnPopupShowing(object sender, PopupShowingEventArgs e)
        {
            // The hosted list is assigned after the base call. Any Control set during that call is
            // therefore replaced, and the list is always what the popup shows.
            base.OnPopupShowing(sender, e);

            e.Control = this.m_PictureList;
        }

        /// <summary>
        /// Called when [list selected index changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnListSelectedIndexChanged(object sender, EventArgs e)
		{
		}
    }
}
