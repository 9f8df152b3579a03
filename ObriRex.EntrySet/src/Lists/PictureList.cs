/*
 * Shows items as picture-and-text cells in rows that wrap at the control's width. Items are
 * grouped under category headers, with a vertical scrollbar, hot tracking, mouse and keyboard
 * selection and optional data binding. Layout happens during painting: OnPaint runs any pending
 * DataBind, then OnPaintItems rebuilds the category groups, stores each item's hit Rectangle and
 * OriginY, fills m_VisibleItems and calls EnsureScrollBarVisible; the border, region shape and
 * shadow are drawn after that. The mouse and key handlers read positions as of the last paint. The
 * flags m_FirstItemsPaint, m_ShapeSet and m_BindData are shared caches that resize, style, theme
 * and collection changes clear to force a new layout, shape or binding. Clicks on items, key moves
 * and non-null SelectedItem or SelectedIndex assignments raise the cancellable
 * SelectedIndexChanging, then SelectedIndexChanged and DropDownSelectionChanged.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using ObriRex.EntrySet;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Controls;
using ObriRex.EntrySet.Lists.Design;
using LicenseKit;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Designer metadata: Style is the default property and SelectedIndexChanged the default event
    /// in the property grid, PictureListDesigner supplies design-time behaviour, and the licence
    /// provider attribute names EncryptedLicenseProvider. An empty DefaultMember means the class
    /// declares no default indexer member for late binding.
    /// </summary>
    [Serializable, DefaultProperty("Style"),
    DefaultEvent("SelectedIndexChanged"), Designer(typeof(PictureListDesigner)), ToolboxBitmap(typeof(PictureList), "Toolbox_EntrySet.bmp"), LicenseProvider(typeof(EncryptedLicenseProvider)), DefaultMember(""), ToolboxItem(true)]
    public class PictureList : Control, ISupportInitialize, IDropDownControl
    {
        /// <summary>
        /// ItemBinding and ItemBound are raised only through the internal InvokeOnItemBinding and
        /// InvokeOnItemBound wrappers, so other types in the assembly can fire them while
        /// subscribers see ordinary events.
        /// </summary>
        public event ItemBindingEventHandler ItemBinding;
        public event ItemBoundEventHandler ItemBound;
        /// <summary>
        /// ItemDeleting and ItemDeleted are raised only through InvokeOnItemDeleting and
        /// InvokeOnItemDeleted, for the same reason as the binding events above.
        /// </summary>
        public event ItemDeletedEventHandler ItemDeleted;
        public event ItemDeletingEventHandler ItemDeleting;
        /// <summary>
        /// ItemMouseEnter and ItemMouseLeave come from AddHotItem and RemoveHotItem as the pointer
        /// crosses visible items, so each hot item produces at most one enter and one matching
        /// leave.
        /// </summary>
        public event ItemMouseEnterEventHandler ItemMouseEnter;
        public event ItemMouseLeaveEventHandler ItemMouseLeave;
        /// <summary>
        /// Declared as CancelEventHandler, but every call site passes a
        /// SelectedIndexCancelEventArgs, so handlers can cast e to read OldItem and NewItem;
        /// setting Cancel to true stops the change.
        /// </summary>
        public event CancelEventHandler SelectedIndexChanging;
        public event EventHandler SelectedIndexChanged;
        /// <summary>
        /// Set on the first Dispose call so later calls do nothing; internal, so other types in the
        /// assembly can read it.
        /// </summary>
        internal bool m_Disposed;
        internal CurrencyManager CurrencyManager;
        /// <summary>
        /// Set by the data-source and member setters outside design mode, consumed and cleared by
        /// OnPaint, and cleared by DataBind.
        /// </summary>
        private bool m_BindData;
        private PictureListThemeStyle m_ThemeStyle;
        private bool m_Initialized;
        private bool m_ShowAlternateItems;
        /// <summary>
        /// FormatText and FormatPictureSource are only stored and repainted here; no code in this
        /// class reads them during layout.
        /// </summary>
        private string m_FormatText = string.Empty;
        private string m_FormatPictureSource = string.Empty;
        private bool m_ShowFocus = true;
        /// <summary>
        /// Holds the items that overlapped the client area during the last OnPaintItems.
        /// OnMouseMove and OnClick hit-test only these items.
        /// </summary>
        private ArrayList m_VisibleItems = new ArrayList();
        /// <summary>
        /// Each instance starts with its own empty ImageList, which ImageIndex resolves against;
        /// Dispose(true) disposes whatever list is assigned at that time.
        /// </summary>
        private ImageList m_ImageList = new ImageList();
        private PictureListStyle m_Style;
        private PictureListItemCollection m_Items;
        /// <summary>
        /// Client coordinates of the last mouse-down, read later by OnClick, which receives no
        /// position of its own.
        /// </summary>
        private Point m_LastMousePos;
        /// <summary>
        /// Selection and hot tracking are stored as item references, not indexes, so SelectedIndex
        /// is recomputed with IndexOf and follows the item through sorting.
        /// </summary>
        private PictureListItem m_SelectedItem;
        private PictureListItem m_HotTrackItem;
        /// <summary>
        /// When true, the next OnPaintItems resets every item's Rectangle and OriginY before laying
        /// them out again.
        /// </summary>
        private bool m_FirstItemsPaint = true;
        /// <summary>
        /// When true, OnSetShape skips rebuilding the window Region; resize, style and collection
        /// changes clear it.
        /// </summary>
        private bool m_ShapeSet;
        /// <summary>
        /// m_Sorted is the user setting; m_DataSorted records that the current order is already
        /// sorted, so GetItems does not sort again on every call.
        /// </summary>
        private bool m_Sorted;
        private bool m_DataSorted;
        /// <summary>
        /// Vertical scroll offset in pixels, subtracted from content y coordinates when drawing; 0
        /// means the top of the content is at the top of the control.
        /// </summary>
        private int m_Scroll;
        /// <summary>
        /// Running y of the row being laid out, in unscrolled content coordinates; OnPaintImage and
        /// EnsureScrollBarVisible read it after OnPaintItems has moved it.
        /// </summary>
        private int m_TopY;
        /// <summary>
        /// The scrollbar counts as shown only while it is in Controls; every visibility test in the
        /// class uses Controls.Contains, not a Visible flag.
        /// </summary>
        private IScrollbar m_ScrollBar = new SystemVScrollBar();
        /// <summary>
        /// The theme the current scrollbar was built for; m_ThemeStyle_OnInvalidate compares it
        /// with ThemeStyle.ScrollbarTheme to decide whether to replace the bar.
        /// </summary>
        private ScrollbarTheme m_ScrollbarTheme = ScrollbarTheme.System;
        /// <summary>
        /// True between BeginInit and EndInit, while OnPaint returns before drawing anything.
        /// </summary>
        private bool m_Initializing;
        /// <summary>
        /// Extra vertical gap between rows and extra horizontal gap between cells; both setters
        /// clamp them to 0 or more.
        /// </summary>
        private int m_RowGap;
        private int m_ItemGap;
        private bool m_AllowDataItem;
        /// <summary>
        /// Rebuilt on every OnPaintItems: the map holds an ArrayList of items for each category,
        /// and m_Categories keeps the categories in order of first appearance.
        /// </summary>
        private Hashtable m_MapCategory2Items;
        private ArrayList m_Categories;
        private Shadow m_Shadow = Shadow.None;
        /// <summary>
        /// Data-binding settings stored by the Data properties; the setters only flag a rebind, and
        /// DataBind does the binding.
        /// </summary>
        private object m_DataSource;
        private DataSet m_DataSet;
        private string m_DisplayMemberText = string.Empty;
        private string m_DisplayMemberPictureSource = string.Empty;
        private string m_ValueMember = string.Empty;
        private string m_DataMember = string.Empty;

        /// <summary>
        /// Raised from OnSelectedIndexChanged right after SelectedIndexChanged, with the same
        /// sender and arguments.
        /// </summary>
        public event EventHandler DropDownSelectionChanged;

        #region Support Types

        /// <summary>
        /// Arguments for SelectedIndexChanging. OldItem is the current selection and may be null.
        /// NewItem is the item about to be selected and is null when SelectedIndex is set to -1.
        /// The control reads back only Cancel, so changing NewItem in a handler does not change
        /// what gets selected.
        /// </summary>
        [Serializable]
        public class SelectedIndexCancelEventArgs : CancelEventArgs
        {
            public SelectedIndexCancelEventArgs(PictureListItem oldItem, PictureListItem newItem)

            {
                this.m_OldItem = oldItem;
                this.m_NewItem = newItem;
            }
            public PictureListItem OldItem
            {
                get
                {
                    return this.m_OldItem;
                }
                set
                {
                    this.m_OldItem = value;
                }
            }

            public PictureListItem NewItem
            {
                get
                {
                    return this.m_NewItem;
                }
                set
                {
                    this.m_NewItem = value;
                }
            }

            private PictureListItem m_OldItem;
            private PictureListItem m_NewItem;
        }

        /// <summary>
        /// Arguments for SelectedIndexChanged and DropDownSelectionChanged; Item is the new
        /// selection and is null after SelectedIndex is set to -1.
        /// </summary>
        [Serializable]
        public class SelectedIndexEventArgs : EventArgs
        {
            public SelectedIndexEventArgs(PictureListItem item)

            {
                this.m_Item = item;
            }
            public PictureListItem Item
            {
                get
                {
                    return this.m_Item;
                }
                set
                {
                    this.m_Item = value;
                }
            }

            private PictureListItem m_Item;
        }

        /// <summary>
        /// Carries the item that just became hot; HighlightItem already returns it while the
        /// handler runs.
        /// </summary>
        [Serializable]
        public class ItemMouseEnterEventArgs : EventArgs
        {
            public ItemMouseEnterEventArgs(PictureListItem item)

            {
                this.m_Item = item;
            }
            public PictureListItem Item
            {
                get
                {
                    return this.m_Item;
                }
                set
                {
                    this.m_Item = value;
                }
            }

            private PictureListItem m_Item;
        }

        /// <summary>
        /// Carries the item that is losing hot tracking; HighlightItem still returns it while the
        /// handler runs.
        /// </summary>
        [Serializable]
        public class ItemMouseLeaveEventArgs : EventArgs
        {
            public ItemMouseLeaveEventArgs(PictureListItem item)

            {
                this.m_Item = item;
            }
            public PictureListItem Item
            {
                get
                {
                    return this.m_Item;
                }
                set
                {
                    this.m_Item = value;
                }
            }

            private PictureListItem m_Item;
        }

        /// <summary>
        /// Carries the item about to be deleted, passed to ItemDeleting handlers through
        /// InvokeOnItemDeleting.
        /// </summary>
        [Serializable]
        public class ItemDeletingCancelEventArgs : CancelEventArgs
        {
            public ItemDeletingCancelEventArgs(PictureListItem deletingItem)

            {
                this.m_DeletingItem = deletingItem;
            }

            public PictureListItem DeletingItem
            {
                get
                {
                    return this.m_DeletingItem;
                }
                set
                {
                    this.m_DeletingItem = value;
                }
            }

            private PictureListItem m_DeletingItem;
        }

        /// <summary>
        /// Carries no data; it only signals that a deletion has finished.
        /// </summary>
        [Serializable]
        public class ItemDeletedEventArgs : EventArgs
        {
            public ItemDeletedEventArgs()
            {
            }
        }

        /// <summary>
        /// Cancellable arguments for ItemBinding, carrying the item being bound.
        /// </summary>
        [Serializable]
        public class ItemBindingEventArgs : CancelEventArgs
        {
            public ItemBindingEventArgs(PictureListItem item)

            {
                this.m_Item = item;
            }

            public PictureListItem Item
            {
                get
                {
                    return this.m_Item;
                }
                set
                {
                    this.m_Item = value;
                }
            }

            private PictureListItem m_Item;
        }

        /// <summary>
        /// Arguments for ItemBound, also cancellable, carrying the item that was bound.
        /// </summary>
        [Serializable]
        public class ItemBoundEventArgs : CancelEventArgs
        {
            public ItemBoundEventArgs(PictureListItem item)

            {
                this.m_Item = item;
            }

            public PictureListItem Item
            {
                get
                {
                    return this.m_Item;
                }
                set
                {
                    this.m_Item = value;
                }
            }

            private PictureListItem m_Item;
        }

        /// <summary>
        /// Strongly typed handlers so subscribers receive the specific argument classes without
        /// casting.
        /// </summary>
        public delegate void ItemDeletingEventHandler(object sender, ItemDeletingCancelEventArgs e);
        public delegate void ItemDeletedEventHandler(object sender, ItemDeletedEventArgs e);
        public delegate void ItemMouseEnterEventHandler(object sender, ItemMouseEnterEventArgs e);
        public delegate void ItemMouseLeaveEventHandler(object sender, ItemMouseLeaveEventArgs e);
        public delegate void ItemBindingEventHandler(object sender, ItemBindingEventArgs e);
        public delegate void ItemBoundEventHandler(object sender, ItemBoundEventArgs e);
        #endregion

        /// <summary>
        /// The collection keeps a back-reference to this list. Assigning ThemeStyle through its
        /// setter hooks the theme invalidate handler.
        /// </summary>
        public PictureList()
        {
            // Hands this control's type and instance to RuntimeEngine before any other setup is
            // done.
            ObriRex.EntrySet.Common.RuntimeEngine.Run(GetType(), this);
            // With AllPaintingInWmPaint and DoubleBuffer, background and content are drawn in one
            // pass into an off-screen buffer, which avoids flicker during the full relayout on
            // each paint.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            // Must be enabled before BackColor is set to Transparent below; Windows Forms rejects
            // a transparent BackColor without this style.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Lets the control take focus, so arrow and page keys reach ProcessCmdKey.
            SetStyle(ControlStyles.Selectable, true);
            this.m_Style = new PictureListStyle();
            this.m_Items = new PictureListItemCollection();
            // Any change on the style object calls OnInvalidate, which resets layout and shape and
            // rebuilds the scrollbar.
            this.m_Style.OnInvalidate += new EventHandler(this.OnInvalidate);
            this.BackColor = Color.Transparent;
            // Hooks the initial system scrollbar; later bars are hooked again where they are
            // created.
            this.m_ScrollBar.Scroll += new ScrollEventHandler(this.OnScrollBarScroll);
            // Default size; the worked examples in the layout comments use this 360 x 236 size.
            this.Size = new Size(360, 236);
            this.m_Items.CollectionModified += new EventHandler(this.OnCollectionModified);
            this.m_Items.m_List = this;
            // Assigned through the property, not the field, so the theme's invalidate handler is
            // attached.
            this.ThemeStyle = new PictureListThemeStyle();
        }

        /// <summary>
        /// m_Disposed makes repeated calls a no-op. The events on items, styles and the scrollbar
        /// are unhooked so that those objects stop calling back into a disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Runs the cleanup once, whether it comes from the public Dispose or from the
            // framework.
            if(!m_Disposed)
            {
                m_Disposed = true;
                if(disposing)
                {
                    // The ImageList is disposed only on an explicit dispose, not from a finalizer.
                    if(this.m_ImageList != null)
                    {
                        this.m_ImageList.Dispose();
                        this.m_ImageList = null;
                    }

                }
                // Items are cleared while the CollectionModified handler is still attached; the
                // handler is detached further down.
                this.Items.Clear();
                // Assigning null through the setters detaches this control's invalidate handlers
                // from the old style and theme objects.
                this.Style = null;
                this.ThemeStyle = null;
                if(this.m_VisibleItems != null)
                {
                    this.m_VisibleItems.Clear();
                    this.m_VisibleItems = null;
                }

                // The category structures are rebuilt on each paint, so dropping them here loses
                // nothing that painting needs.
                if(this.m_MapCategory2Items != null)
                {
                    this.m_MapCategory2Items.Clear();
                    this.m_MapCategory2Items = null;
                }

                if(this.m_Categories != null)
                {
                    this.m_Categories.Clear();
                    this.m_Categories = null;
                }

                // Dropping the item references ensures that nothing held by this control keeps
                // items reachable through selection or hot tracking.
                this.m_SelectedItem = null;
                this.m_HotTrackItem = null;
                if(this.m_Items != null)
                {
                    this.m_Items.CollectionModified -= new EventHandler(this.OnCollectionModified);
                    // The collection's Parent is cleared before the field drops the collection.
                    this.m_Items.Parent = null;
                    this.m_Items = null;
                }

                if(this.m_ScrollBar != null)
                {
                    // Detached so the bar's Scroll no longer reaches OnScrollBarScroll once this
                    // control is gone.
                    this.m_ScrollBar.Scroll -= new ScrollEventHandler(this.OnScrollBarScroll);
                    this.m_ScrollBar = null;
                }

                // Called last, after this class has released its own references.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Public parameterless form that disposes managed resources and suppresses finalization,
        /// following the usual dispose pattern.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #region Public Methods
        /// <summary>
        /// Creates a new PictureListBindingManager for each call, so binding state does not persist
        /// between calls. Clearing m_BindData afterwards stops OnPaint from binding again on the
        /// next repaint.
        /// </summary>
        public void DataBind()
        {
            PictureListBindingManager bm = new PictureListBindingManager(this);
            bm.BindData();
            m_BindData = false;
        }

        /// <summary>
        /// Resolves one style property of an item by name. A local style wins over everything.
        /// Otherwise alternating items use the Alternating* list values. A non-alternating selected
        /// item overrides only ForeColor and the three image-border properties, and everything else
        /// falls through to the normal item values. A null item, an empty name or a name not listed
        /// returns null.
        /// </summary>
        private object GetItemStyle(PictureListItem item, string propertyName)
        {
            if(item == null || propertyName == null || propertyName == string.Empty)
            {
                return null;
            }
            else
            {
                // A locally styled item takes every one of the ten properties from its own Style,
                // ignoring alternation and selection.
                if(item.UseLocalStyle)
                {
                    switch(propertyName)
                    {
                            case "Font" :
                            return item.Style.Font;

                            case "BorderColor" :
                            return item.Style.BorderColor;

                            case "BorderStyle" :
                            return item.Style.BorderStyle;

                            case "ForeColor" :
                            return item.Style.ForeColor;

                            case "BackColor" :
                            return item.Style.BackColor;

                            case "FadeColor" :
                            return item.Style.FadeColor;

                            case "FillStyle" :
                            return item.Style.FillStyle;

                            case "ImageBorderColor" :
                            return item.Style.ImageBorderColor;

                            case "ImageBorderStyle" :
                            return item.Style.ImageBorderStyle;

                            case "ImageBorderShape" :
                            return item.Style.ImageBorderShape;
                    }
                }
                else
                {
                    // Alternating items share Font and FillStyle with normal items and take their
                    // alternating values for the colours and borders.
                    if(item.IsAlternating)
                    {
                        switch(propertyName)
                        {
                                case "Font" :
                                return this.Style.ListStyle.Font;

                                case "BorderColor" :
                                return this.Style.ListStyle.AlternatingBorderColor;

                                case "BorderStyle" :
                                return this.Style.ListStyle.AlternatingBorderStyle;

                                case "ForeColor" :
                                return this.Style.ListStyle.AlternatingForeColor;

                                case "BackColor" :
                                return this.Style.ListStyle.AlternatingBackColor;

                                case "FadeColor" :
                                return this.Style.ListStyle.AlternatingFadeColor;

                                case "FillStyle" :
                                return this.Style.ListStyle.ItemFillStyle;

                                case "ImageBorderColor" :
                                return this.Style.ListStyle.AlternatingImageBorderColor;

                                case "ImageBorderStyle" :
                                return this.Style.ListStyle.AlternatingImageBorderStyle;

                                case "ImageBorderShape" :
                                return this.Style.ListStyle.AlternatingImageBorderShape;
                        }
                    }
                    else
                    {
                        // Selection colours apply only to items that are neither locally styled
                        // nor alternating. The background of a selected item is drawn separately
                        // by OnPaintItemSelection.
                        if(item == m_SelectedItem)
                        {
                            // For any other property name, a selected item drops through to the
                            // normal item values in the switch below.
                            if(propertyName == "ForeColor" || propertyName == "ImageBorderColor" || propertyName == "ImageBorderStyle" || propertyName == "ImageBorderShape")
                            {
                                switch(propertyName)
                                {
                                        case "ForeColor" :
                                        return this.Style.ListStyle.SelectionForeColor;

                                        case "ImageBorderColor" :
                                        return this.Style.ListStyle.SelectionImageBorderColor;

                                        case "ImageBorderStyle" :
                                        return this.Style.ListStyle.SelectionImageBorderStyle;

                                        case "ImageBorderShape" :
                                        return this.Style.ListStyle.SelectionImageBorderShape;
                                }
                            }
                        }

                        // Normal item values; a selected item also reaches this switch for Font,
                        // BorderColor, BorderStyle, BackColor, FadeColor and FillStyle.
                        switch(propertyName)
                        {
                                case "Font" :
                                return this.Style.ListStyle.Font;

                                case "BorderColor" :
                                return this.Style.ListStyle.ItemBorderColor;

                                case "BorderStyle" :
                                return this.Style.ListStyle.ItemBorderStyle;

                                case "ForeColor" :
                                return this.Style.ListStyle.ItemForeColor;

                                case "BackColor" :
                                return this.Style.ListStyle.ItemBackColor;

                                case "FadeColor" :
                                return this.Style.ListStyle.ItemFadeColor;

                                case "FillStyle" :
                                return this.Style.ListStyle.ItemFillStyle;

                                case "ImageBorderColor" :
                                return this.Style.ListStyle.ImageBorderColor;

                                case "ImageBorderStyle" :
                                return this.Style.ListStyle.ImageBorderStyle;

                                case "ImageBorderShape" :
                                return this.Style.ListStyle.ImageBorderShape;
                        }
                    }
                }
            }

            // Reached when no switch case matches, that is for any name outside the ten listed.
            return null;
        }

        /// <summary>
        /// Tests every item, not only the visible ones, against its Rectangle from the last paint,
        /// in client coordinates after scrolling. The first match in collection order wins. Items
        /// never laid out have an empty rectangle and never match.
        /// </summary>
        public PictureListItem GetItemAtPoint(Point p)
        {
            // Going through GetItems sorts the collection first when Sorted is on and the order is
            // stale.
            foreach(PictureListItem item in this.GetItems())
            {
                if(item.Rectangle.Contains(p.X, p.Y))
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Scrolls the minimum amount needed to bring the item fully into view, keeping a 2 px
        /// margin at the bottom and 4 px at the top. It does nothing for null, or when no scrollbar
        /// is present.
        /// </summary>
        public void EnsureVisible(PictureListItem item)
        {
            #region item == null

            // Passing null is allowed and does nothing, which covers SelectedIndex = -1 passing a
            // null item.
            if(item == null)
            {
                return;
            }
            #endregion
            #region item.Rectangle == Rectangle.Empty

            // An item that has never been laid out has an empty rectangle. Refresh paints
            // synchronously, so its position is known before the test below.
            if(item.Rectangle == Rectangle.Empty)
            {
                this.Refresh();
            }
            #endregion
            #region controls.contans()

            // Without the scrollbar every item already fits, and there is no offset to change.
            if(!this.Controls.Contains((Control)this.m_ScrollBar))
            {
                return;
            }
            #endregion
            #region Ensure visible

            // Tracks whether either check moved the view, so the control repaints only once.
            bool invalidate = false;
            // Example: with Height 236, OriginY 400 and item height 78, the bottom 478 exceeds
            // 234, so the scroll becomes -236+2+400+78+2 = 246, clamped to the bar maximum.
            if(item.OriginY + (item.Rectangle.Height) - this.m_Scroll > this.Height - 2)
            {
                this.m_Scroll = -this.Height + 2 + item.OriginY + item.Rectangle.Height + 2;
                if(this.m_Scroll > this.m_ScrollBar.Maximum)
                {
                    this.m_Scroll = m_ScrollBar.Maximum;
                }
                // The bar's Value is set to match m_Scroll so the thumb follows the new position.
                this.m_ScrollBar.Value = this.m_Scroll;
                invalidate = true;
            }

            // The top check runs second, so an item taller than the view ends up aligned to its
            // top.
            if(item.OriginY - this.m_Scroll < 4)
            {
                // Example: OriginY 10 with m_Scroll 100 gives 10 - 100 < 4, so the scroll becomes
                // 6 and the item's top sits 4 px below the control's top.
                this.m_Scroll = item.OriginY - 4;
                // Items near the top of the content would give a negative offset, so it is clamped
                // to 0.
                if(this.m_Scroll < 0)
                {
                    this.m_Scroll = 0;
                }
                this.m_ScrollBar.Value = this.m_Scroll;
                invalidate = true;
            }

            if(invalidate)
            {
                this.Invalidate();
            }
            #endregion

        }

        /// <summary>
        /// Insets the shadow by the border width: 1 px for Solid or Dot and 2 px for Double. It
        /// also narrows the shadow by the scrollbar width so the right edge lines up with the item
        /// area.
        /// </summary>
        protected virtual void OnPaintShadow(PaintEventArgs e)
        {
            // Starts from the full client rectangle and shrinks it below for the border and
            // scrollbar. Example: a Solid border on 360 x 236 gives left 1, top 1, width 358,
            // shadowHeight 234 and height 233.
            int left = 0;
            int top = 0;
            int width = this.Width;
            int height = this.Height;
            // shadowHeight is the y at which the bottom shadow is drawn, while height is the
            // length of the left and right shadows.
            int shadowHeight = this.Height;

            #region style
            // Solid and Dot borders are 1 px wide, so the area moves in by 1; Double moves in by
            // 2.
            if(this.Style.BackgroundStyle.BorderStyle == BorderStyle.Dot || this.Style.BackgroundStyle.BorderStyle == BorderStyle.Solid)
            {
                left++;
                top++;
                width -= 2;
                shadowHeight -= 2;
                height -= 3;
            }
            else if(this.Style.BackgroundStyle.BorderStyle == BorderStyle.Double)
            {
                top += 2;
                left += 2;
                width -= 3;
                shadowHeight -= 3;
                height -= 5;
            }

            // The shadow ends at the scrollbar's left edge instead of being drawn under the bar.
            if(this.Controls.Contains((Control)this.m_ScrollBar))
            {
                width -= this.m_ScrollBar.Width;
            }

            #endregion
            #region top
            // TopLeft and Full both include the top edge; each side below is tested independently,
            // so Full draws all four.
            if(this.Shadow == EntrySet.Shadow.TopLeft || this.Shadow == EntrySet.Shadow.Top || this.Shadow == EntrySet.Shadow.Full)
            {
                ObriRex.EntrySet.Common.DrawUtils.DrawShadowTop(e.Graphics, left, top, width, Style.ListStyle.ShadowColor);
            }
            #endregion
            #region left
            if(this.Shadow == EntrySet.Shadow.TopLeft || this.Shadow == EntrySet.Shadow.Left || this.Shadow == EntrySet.Shadow.Full)
            {
                ObriRex.EntrySet.Common.DrawUtils.DrawShadowLeft(e.Graphics, left, top, height, Style.ListStyle.ShadowColor);
            }
            #endregion
            #region right
            if(this.Shadow == EntrySet.Shadow.Right || this.Shadow == EntrySet.Shadow.BottomRight || this.Shadow == EntrySet.Shadow.Full)
            {
                // The right shadow's x is the already reduced width, so it sits against the border
                // or the scrollbar.
                ObriRex.EntrySet.Common.DrawUtils.DrawShadowRight(e.Graphics, width, top, height, Style.ListStyle.ShadowColor);
            }
            #endregion
            #region bottom
            if(this.Shadow == EntrySet.Shadow.Bottom || this.Shadow == EntrySet.Shadow.BottomRight || this.Shadow == EntrySet.Shadow.Full)
            {
                ObriRex.EntrySet.Common.DrawUtils.DrawShadowBottom(e.Graphics, left, shadowHeight, width, Style.ListStyle.ShadowColor);
            }
            #endregion
        }

        /// <summary>
        /// Painting order matters. Pending data binding runs before items are laid out. The border,
        /// shape and shadow come after the items so they are drawn on top. Nothing is drawn between
        /// BeginInit and EndInit.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            #region initializing

            // While initialising, properties may be half set, so no painting is attempted, not
            // even the base paint.
            if(this.m_Initializing)
            {
                return;
            }
            #endregion
            #region base.OnPaint(e);

            base.OnPaint(e);
            #endregion
            #region RuntimeEngine
            // Outside design mode, when RuntimeEngine.EvalEnd is true, the control draws only a
            // red frame, two diagonals and a centred message, then returns before any items are
            // drawn. The other paint helpers return early under the same condition.
            if(!this.DesignMode)
            {
                if(ObriRex.EntrySet.Common.RuntimeEngine.EvalEnd)
                {
                    e.Graphics.DrawRectangle(System.Drawing.Pens.Red, 0, 0, this.Width - 1, this.Height - 1);
                    e.Graphics.DrawLine(System.Drawing.Pens.Red, 0, 0, this.Width, this.Height);
                    e.Graphics.DrawLine(System.Drawing.Pens.Red, 0, Height - 1, Width, 0);
                    int x = 6;
                    int y = Height / 4 - 10;
                    int w = Width - 12;
                    int h = Height;
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    e.Graphics.DrawString("Trial expired.", new Font(FontFamily.GenericSansSerif, 8.25F), System.Drawing.Brushes.Red , new RectangleF(x, y, w, h), format);
                    format.Dispose();
                    return;
                }
            }
            #endregion
            #region m_BindData
            // The flag is cleared in finally so that a failed binding is not retried on every
            // repaint. Only another change to a data property sets it again.
            try
            {
                // Binding runs before layout so the items drawn below are the ones just bound.
                if(this.m_BindData)
                {
                    this.DataBind();
                }
            }
            catch(System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, so DataBind runs at most once for each data
                // property change.
                m_BindData = false;
            }
            #endregion
            #region OnPaintItems

            // Item layout also updates the rectangles and visible list that the mouse and key
            // handlers use afterwards.
            this.OnPaintItems(e);
            #endregion
            #region No Item

            // An empty list in the designer shows a grey hint, centred horizontally and placed a
            // little above the vertical middle.
            if(Items.Count == 0 && DesignMode)
            {
                int x = 6;
                int y = Height / 2 - 10;
                int w = Width - 12;
                int h = Height;
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                e.Graphics.DrawString("Please, use right click mouse to add items.", new Font(FontFamily.GenericSansSerif, 8.25F), Brushes.Gray, new RectangleF(x, y, w, h), format);
                format.Dispose();
            }
            #endregion
            #region OnPaintBorder

            // The border, region, shadow and focus rectangle are drawn after the items so they
            // appear on top of the cells.
            this.OnPaintBorder(e);
            #endregion
            #region OnSetShape

            this.OnSetShape();
            #endregion
            #region OnPaintShadow

            this.OnPaintShadow(e);
            #endregion
            #region Focus

            // The dotted rectangle is inset 2 px so it stays inside a 1 px border.
            if(this.Focused && this.ShowFocus)
            {
                Pen pen = new Pen(Color.Black);
                pen.DashStyle = DashStyle.Dot;
                // The control-level focus rectangle is drawn only for an empty list. Otherwise
                // focus is shown around the selected item.
                if(this.m_Items.Count <= 0)
                {
                    e.Graphics.DrawRectangle(pen, new Rectangle(2,2,this.Width - 5, this.Height - 5));
                }
                pen.Dispose();
                pen = null;
            }
            #endregion
        }

        /// <summary>
        /// Sets the window Region once and caches it until m_ShapeSet is cleared by a resize or a
        /// style change. Vista trims the corners by 2 to 3 px. The old Region is disposed before it
        /// is replaced.
        /// </summary>
        protected virtual void OnSetShape()
        {
            // Under the RuntimeEngine condition the shape is left as it is.
            if(!this.DesignMode)
            {
                if(RuntimeEngine.EvalEnd)
                {
                    return;
                }
            }
            if(this.m_ShapeSet)
            {
                return;
            }
            this.m_ShapeSet = true;
            // The Classic shape is a plain rectangle covering the whole client area.
            if(Style.BackgroundStyle.Shape == Theme.Classic)
            {
                Region region = new Region(new Rectangle(0, 0, this.Width, this.Height));
                if(this.Region != null)
                {
                    this.Region.Dispose();
                }
                this.Region = region;
            }
            else if(Style.BackgroundStyle.Shape == Theme.Vista)
            {
                // The Vista path goes clockwise with corners cut 2 px at the top and 3 px at the
                // bottom, which gives an octagon-like window region.
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                path.StartFigure();
                int left = 0;
                int top = 0;
                int height = this.Height;
                int width = this.Width;
                path.AddLine(left + 2, top, left + width - 2, top);
                path.AddLine(left + width, top + 2, left + width, top + height - 3);
                path.AddLine(left + width - 3, top + height, left + 2, top + height);
                path.AddLine(left, top + height - 3, left, top + 2);
                path.CloseFigure();
                if(this.Region != null)
                {
                    this.Region.Dispose();
                }
                this.Region = new Region(path);
            }
        }
        /// <summary>
        /// The Vista outline uses the same cut corners as the Region in OnSetShape, but 1 px
        /// inside, so that the line is not clipped away.
        /// </summary>
        protected virtual void OnPaintBorder(PaintEventArgs e)
        {
            if(!this.DesignMode)
            {
                if(RuntimeEngine.EvalEnd)
                {
                    return;
                }
            }
            // Coordinates are relative to the control, starting at its top-left pixel.
            int left = 0;
            int top = 0;
            int width = this.Width;
            int height = this.Height;
            // Only Solid and Dot produce a line in this method; other BorderStyle values draw no
            // outline here.
            if(Style.BackgroundStyle.Shape == Theme.Classic)
            {
                if(this.m_Style.BackgroundStyle.BorderStyle == BorderStyle.Solid)
                {
                    Pen pen = new Pen(this.m_Style.BackgroundStyle.BorderColor);
                    // DrawRectangle covers width + 1 pixels, so width - 1 keeps the right and
                    // bottom edges inside the client area.
                    e.Graphics.DrawRectangle(pen, left, top, width - 1, height - 1);
                    pen.Dispose();
                    pen = null;
                }
                else if(this.m_Style.BackgroundStyle.BorderStyle == BorderStyle.Dot)
                {
                    Pen pen = new Pen(this.m_Style.BackgroundStyle.BorderColor);
                    pen.DashStyle = DashStyle.Dot;
                    e.Graphics.DrawRectangle(pen, left, top, width - 1, height - 1);
                    pen.Dispose();
                    pen = null;
                }
            }
            else if(Style.BackgroundStyle.Shape == Theme.Vista)
            {
                // The right and bottom edges use width - 1 and height - 1 because a pen line at x
                // = width would fall outside the region set by OnSetShape.
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                path.StartFigure();
                path.AddLine(left + 2, top, left + width - 2, top);
                path.AddLine(left + width - 1, top + 2, left + width - 1, top + height - 3);
                path.AddLine(left + width - 3, top + height - 1, left + 2, top + height - 1);
                path.AddLine(left, top + height - 3, left, top + 2);
                path.CloseFigure();
                if(this.m_Style.BackgroundStyle.BorderStyle == BorderStyle.Solid)
                {
                    Pen pen = new Pen(this.m_Style.BackgroundStyle.BorderColor);
                    e.Graphics.DrawPath(pen, path);
                    pen.Dispose();
                    pen = null;
                }
                else if(this.m_Style.BackgroundStyle.BorderStyle == BorderStyle.Dot)
                {
                    Pen pen = new Pen(this.m_Style.BackgroundStyle.BorderColor);
                    pen.DashStyle = DashStyle.Dot;
                    e.Graphics.DrawPath(pen, path);
                    pen.Dispose();
                    pen = null;
                }
            }

        }

        /// <summary>
        /// Lays out and draws all items in one pass. Items are grouped by category in order of
        /// first appearance, placed left to right and wrapped into rows, with a header above each
        /// category. Each item's Rectangle, OriginY and the visible list are refreshed as a side
        /// effect, and mouse handling and EnsureVisible depend on those values.
        /// </summary>
        protected virtual void OnPaintItems(PaintEventArgs e)
        {
            #region RuntimeEngine

            if(!this.DesignMode)
            {
                if(RuntimeEngine.EvalEnd)
                {
                    return;
                }
            }
            #endregion
            #region Categories

            // The category map is rebuilt on every paint, so adding or re-categorising items needs
            // no other bookkeeping. A null Category is rewritten to the empty string on the item
            // itself, so that all uncategorised items share one group key.
            this.m_MapCategory2Items = new Hashtable();
            // m_Categories fixes the category order: the first item seen in each category decides
            // where that group is drawn.
            this.m_Categories = new ArrayList();
            foreach(PictureListItem item in GetItems())
            {
                // Writing back to the item means later code and callers see an empty string, never
                // null, as the category.
                if(item.Category == null)
                {
                    item.Category = string.Empty;
                }
                if(!this.m_MapCategory2Items.ContainsKey(item.Category))
                {
                    this.m_Categories.Add(item.Category);
                    this.m_MapCategory2Items.Add(item.Category, new ArrayList());
                }
                ArrayList a = m_MapCategory2Items[item.Category] as ArrayList;
                a.Add(item);
            }
            #endregion
            #region Setups

            // m_TopY is the running content-space y of the current row and does not include the
            // scroll offset. It starts 6 px down plus the extra row gap.
            this.m_TopY = 6 + m_RowGap;
            // After a resize, style change or collection change, every cached hit rectangle is
            // cleared. This stops stale positions being used until the layout below recomputes
            // them.
            if(this.m_FirstItemsPaint)
            {
                this.m_FirstItemsPaint = false;
                foreach(PictureListItem item in GetItems())
                {
                    item.Rectangle = Rectangle.Empty;
                    item.OriginY = -1;
                }
            }
            #endregion
            // Declared outside the loops; the size values are recomputed for every item, so each
            // cell is laid out from the current style.
            int itemW;
            int itemH;
            int imageWidth;
            int imageHeight;
            #region Paint items

            {
                // When the scrollbar is shown, its width is taken out of the usable row width and
                // out of the header width.
                int scrollBarWidth = 0;
                if(this.Controls.Contains((Control)this.m_ScrollBar))
                {
                    // Width - Left includes the bar's 2 px right margin. Example: a 17 px bar at
                    // Left 341 in a 360 px control gives 19.
                    scrollBarWidth = this.Width - this.m_ScrollBar.Left;
                }
                // The visible list is filled again during this pass, so it always matches the
                // positions drawn now.
                this.m_VisibleItems.Clear();
                #region Paint column items
                {
                    // itemLeft positions the image and its frame, and itemLeftInner positions the
                    // background, text and hit rectangle; both start at 6 and advance together.
                    int itemLeft = 6;
                    int itemLeftInner = 6;
                    // Null means no item has been placed yet, which is how the code tells the
                    // first category from a change of category.
                    string previousCategory = null;
                    #region Paint category items
                    {
                        foreach(string category in m_Categories)
                        {
                            // Cells are placed group by group, so a category's items stay together
                            // even when they are scattered in the collection.
                            ArrayList items = this.m_MapCategory2Items[category] as ArrayList;

                            foreach(PictureListItem item in items)
                            {
                                #region Calculate width and height

                                // Cell size comes from the item style. For example, with Border
                                // (4,4), a 48x48 image and TextHeight 16: itemW = 4*2+48+4 = 60
                                // and itemH = 4*2+48+16+6 = 78.
                                itemW = Style.ListStyle.ItemSize.Border.X * 2 + Style.ListStyle.ItemSize.ImageWidth + 4;
                                itemH = Style.ListStyle.ItemSize.Border.Y * 2 + Style.ListStyle.ItemSize.ImageHeight + Style.ListStyle.ItemSize.TextHeight + 6;
                                // Reset for each item; they stay 0 unless the item has an image,
                                // so image-less items have no image area.
                                imageWidth = 0;
                                imageHeight = 0;

                                #endregion
                                #region Categories

                                #region Left

                                // A header is drawn when the category changes from one that was
                                // already started. The cursor first moves down one full row (itemH
                                // + 4 + RowGap), the header band and underline are drawn, and the
                                // next row then begins below the header text.
                                if(category != previousCategory && previousCategory != null)
                                {
                                    itemLeft = 6;
                                    itemLeftInner = 6;
                                    this.m_TopY += itemH + 4 + m_RowGap;
                                    // The header band runs from x 2 to Width - 2 - scrollBarWidth
                                    // and is Font.Height + 4 tall, tinted by the theme's hue and
                                    // saturation.
                                    AreaPainter.PaintRectangle(e.Graphics, 2, this.m_TopY - this.m_Scroll, this.Width - 4 - scrollBarWidth, Style.CategoryStyle.Font.Height + 4, Shape.Classic, Style.CategoryStyle.FillStyle, Style.CategoryStyle.BackColor, Style.CategoryStyle.FadeColor, BorderStyle.Solid, Style.CategoryStyle.BackColor, ThemeStyle.ListSaturation, ThemeStyle.ListHueShift);
                                    Brush b = new SolidBrush(Style.CategoryStyle.ForeColor);
                                    e.Graphics.DrawString(category, Style.CategoryStyle.Font, b, 2, this.m_TopY - this.m_Scroll + 2);
                                    b.Dispose();
                                    b = null;
                                    // The underline colour is shifted by the same theme hue and
                                    // saturation as the band.
                                    Color cc = AreaPainter.AlterColor(Style.CategoryStyle.LineColor, ThemeStyle.ListHueShift, ThemeStyle.ListSaturation);
                                    Pen p = new Pen(cc, 1f);
                                    e.Graphics.DrawLine(p, 3, this.m_TopY - this.m_Scroll + 3 + Style.CategoryStyle.Font.Height, this.Width - 4 - scrollBarWidth, this.m_TopY - this.m_Scroll + 3 + Style.CategoryStyle.Font.Height);
                                    p.Dispose();
                                    p = null;
                                    // Example: a 13 px header font moves the row start 27 px below
                                    // the header's top.
                                    this.m_TopY += Style.CategoryStyle.Font.Height + 14;
                                }
                                // Header for the very first category when it is not empty, drawn
                                // at the current top. Items whose category is empty get no header
                                // when they come first.
                                if(previousCategory == null && category != string.Empty)
                                {
                                    // The first header is drawn 4 px above the current top, so
                                    // with the starting offset of 6 + RowGap it sits near the top
                                    // edge.
                                    AreaPainter.PaintRectangle(e.Graphics, 2, this.m_TopY - this.m_Scroll - 4, this.Width - 4 - scrollBarWidth, Style.CategoryStyle.Font.Height + 4, Shape.Classic, Style.CategoryStyle.FillStyle, Style.CategoryStyle.BackColor, Style.CategoryStyle.FadeColor, BorderStyle.Solid, Style.CategoryStyle.BackColor, ThemeStyle.ListSaturation, ThemeStyle.ListHueShift);
                                    Color c = Style.CategoryStyle.ForeColor;
                                    Brush cb = new SolidBrush(c);
                                    e.Graphics.DrawString(category, Style.CategoryStyle.Font, cb, 2, this.m_TopY - this.m_Scroll - 2);
                                    cb.Dispose();
                                    cb = null;
                                    Color cp = AreaPainter.AlterColor(Style.CategoryStyle.LineColor, ThemeStyle.ListHueShift, ThemeStyle.ListSaturation);
                                    Pen cpen = new Pen(cp, 1f);
                                    e.Graphics.DrawLine(cpen, 3, this.m_TopY - this.m_Scroll + Style.CategoryStyle.Font.Height - 1, this.Width - 4 - scrollBarWidth, this.m_TopY - this.m_Scroll + Style.CategoryStyle.Font.Height - 1);
                                    cpen.Dispose();
                                    cpen = null;
                                    // Example: a 13 px header font puts the first row 21 px lower.
                                    this.m_TopY += Style.CategoryStyle.Font.Height + 8;
                                }
                                #endregion
                                #endregion
                                // Must be set after both header checks so that the checks compare
                                // against the previous item's category.
                                previousCategory = category;
                                #region New row

                                // Wraps when the next cell would not fit. For example, with Width
                                // 360, no scrollbar, itemW 60 and ItemGap 0, each step is 66 px.
                                // Cells start at 6, 72, 138, 204 and 270; the next would need
                                // 336+60+6 = 402 > 360, so five items fit per row.
                                if(itemLeft + itemW + 6 + scrollBarWidth > this.Width)
                                {
                                    // The new row starts at the left margin and one full cell
                                    // height plus 4 px and RowGap lower.
                                    itemLeft = 6;
                                    itemLeftInner = 6;
                                    this.m_TopY += itemH + 4 + m_RowGap;
                                }

                                #endregion
                                #region Image DrawInfo

                                Image image = null;
                                // An explicit Image wins over ImageIndex; a negative ImageIndex
                                // with no Image means the item has no picture.
                                if(item.Image != null)
                                {
                                    image = item.Image;
                                }
                                else if(item.ImageIndex >= 0)
                                {
                                    // ImageIndex is used only when no Image is set. An index
                                    // outside the ImageList range is not checked here.
                                    image = this.ImageList.Images[item.ImageIndex];
                                }
                                // Items without an image keep a 0x0 image area, so their text
                                // moves up to the top of the cell.
                                if(image != null)
                                {
                                    // Every image is drawn at the fixed style size, whatever its
                                    // own dimensions.
                                    imageWidth = Style.ListStyle.ItemSize.ImageWidth;
                                    imageHeight = Style.ListStyle.ItemSize.ImageHeight;
                                }

                                #endregion
                                #region Paint selected/normal item

                                // The selected item's background is drawn by OnPaintItemSelection
                                // with the selection colours; all other items get
                                // OnPaintItemBackground with the resolved item style.
                                if(item == this.m_SelectedItem)
                                {
                                    // The background rectangle is 3 px wider to the left and 2 px
                                    // higher than the hit rectangle stored further down.
                                    OnPaintItemSelection(e, item, new Rectangle(itemLeftInner - 3, this.m_TopY - this.m_Scroll - 2, itemW + 3, itemH));
                                }
                                else
                                {
                                    OnPaintItemBackground(e.Graphics, item, new Rectangle(itemLeftInner - 3, this.m_TopY - this.m_Scroll - 2, itemW + 3, itemH));
                                }
                                #endregion
                                #region Hot track

                                // Hot tracking is drawn after the background, so its
                                // semi-transparent fill lies over normal and selected cells alike.
                                if(item == m_HotTrackItem)
                                {
                                    OnPaintItemHotTrack(e, item, new Rectangle(itemLeftInner - 3, this.m_TopY - m_Scroll - 2, itemW + 3, itemH));
                                }
                                #endregion

                                bool draw = true;

                                // Off-screen items skip image and text drawing, but their
                                // rectangles are still updated below. This lets EnsureVisible
                                // scroll to items that have never been on screen.
                                if(this.m_TopY + itemH - this.m_Scroll < 0 || this.m_TopY - this.m_Scroll > this.Height)
                                {
                                    draw = false;
                                }
                                if(draw)
                                {
                                    #region Fore color

                                    // ItemStyle_ForeColor resolves local, alternating, selected
                                    // and normal colours in that order of precedence.
                                    Color foreColor = this.ItemStyle_ForeColor(item);
                                    Brush textBrush = new SolidBrush(foreColor);
                                    #endregion
                                    #region Image and Border

                                    // The image is drawn first and its frame second, so the frame
                                    // is not covered by the picture.
                                    this.OnPaintImage(e, imageWidth, imageHeight, image, itemLeft);
                                    // The frame is 1 px larger than the image on each side; with
                                    // no image it shrinks to 2 x 2 px at the image origin.
                                    AreaPainter.PaintRectangle(e.Graphics, itemLeft + Style.ListStyle.ItemSize.Border.X - 1, this.m_TopY - this.m_Scroll + Style.ListStyle.ItemSize.Border.Y, imageWidth + 2, imageHeight + 2, this.ItemStyle_ImageBorderShape(item), FillStyle.Flat, Color.Transparent, Color.White, this.ItemStyle_ImageBorderStyle(item), this.ItemStyle_ImageBorderColor(item));
                                    #endregion
                                    #region Text

                                    // Text alignment within the text box comes from
                                    // TextHorizontalAlign and TextVerticalAlign.
                                    StringFormat format = new StringFormat();

                                    switch(Style.ListStyle.TextHorizontalAlign)
                                    {
                                            case PictureListTextHorizontalAlign.Left :
                                            format.Alignment = StringAlignment.Near;
                                            break;

                                            case PictureListTextHorizontalAlign.Right :
                                            format.Alignment = StringAlignment.Far;
                                            break;

                                            case PictureListTextHorizontalAlign.Center :
                                            format.Alignment = StringAlignment.Center;
                                            break;
                                    }
                                    switch(Style.ListStyle.TextVerticalAlign)
                                    {
                                            case PictureListTextVerticalAlign.Top :
                                            format.LineAlignment = StringAlignment.Near;
                                            break;

                                            case PictureListTextVerticalAlign.Bottom :
                                            format.LineAlignment = StringAlignment.Far;
                                            break;

                                            case PictureListTextVerticalAlign.Center :
                                            format.LineAlignment = StringAlignment.Center;
                                            break;
                                    }
                                    // Text that is too long is cut at a word boundary and ends
                                    // with an ellipsis.
                                    format.Trimming = StringTrimming.EllipsisWord;
                                    Font fl = null;

                                    fl = this.ItemStyle_Font(item);
                                    // The text box starts below the image. Example: m_TopY 6, no
                                    // scroll, 48 px image and Border.Y 4 put its top at 62, with
                                    // TextHeight as its height.
                                    e.Graphics.DrawString(item.Text, fl, textBrush, new System.Drawing.RectangleF(itemLeftInner - 2, this.m_TopY - this.m_Scroll + imageHeight + 4 + m_Style.ListStyle.ItemSize.Border.Y, itemW + 2, m_Style.ListStyle.ItemSize.TextHeight), format);
                                    textBrush.Dispose();
                                    #endregion
                                }
                                #region ItemInfo update

                                // Rectangle is in client coordinates with the scroll already
                                // subtracted, which makes it suitable for mouse hit tests. OriginY
                                // is the unscrolled content y used by EnsureVisible.
                                item.Rectangle = new Rectangle(itemLeftInner, this.m_TopY - 2 - this.m_Scroll, itemW, itemH);
                                item.OriginY = m_TopY;
                                #endregion
                                #region VisibleItems

                                // Only items overlapping the client area are hit-tested by mouse
                                // move and click.
                                if(this.m_TopY + itemH - this.m_Scroll > 0 && this.m_TopY - this.m_Scroll < this.Height)
                                {
                                    // The test uses unscrolled m_TopY minus m_Scroll, the same
                                    // coordinates used for drawing.
                                    this.m_VisibleItems.Add(item);
                                }
                                #endregion
                                #region move to next column

                                // The left and inner positions advance together: cell width, a
                                // fixed 6 px, and the extra ItemGap.
                                itemLeft += (itemW + 6 + m_ItemGap);
                                itemLeftInner += (itemW + 6 + m_ItemGap);
                                #endregion

                            }

                        }
                        // Runs after layout because the scrollbar range depends on the final
                        // m_TopY.
                        this.EnsureScrollBarVisible(false);
                    }

                    #endregion

                }

                #endregion

            }

            #endregion

        }

        /// <summary>
        /// Backgrounds use the ItemShape of the list style for every item, so a local item style
        /// cannot change the shape of its cell.
        /// </summary>
        protected virtual void OnPaintItemBackground(Graphics g, PictureListItem item, Rectangle itemRect)
        {
            AreaPainter.PaintRectangle(g, itemRect.X, itemRect.Y, itemRect.Width, itemRect.Height, this.m_Style.ListStyle.ItemShape, this.ItemStyle_FillStyle(item), this.ItemStyle_BackColor(item), this.ItemStyle_FadeColor(item), this.ItemStyle_BorderStyle(item), this.ItemStyle_BorderColor(item), ThemeStyle.ListSaturation, ThemeStyle.ListHueShift);
        }

        /// <summary>
        /// Reads m_TopY, so it draws in the right row only when called from within OnPaintItems for
        /// the current item.
        /// </summary>
        protected virtual void OnPaintImage(PaintEventArgs e, int imageWidth, int imageHeight, Image image, int imageLeft)
        {
            if(image == null)
            {
                return;
            }
            #region Image

            // The image is offset by the cell border and 1 px down, and scaled to imageWidth x
            // imageHeight.
            e.Graphics.DrawImage(image, imageLeft + Style.ListStyle.ItemSize.Border.X, this.m_TopY - this.m_Scroll + Style.ListStyle.ItemSize.Border.Y + 1, imageWidth, imageHeight);
            #endregion
        }

        /// <summary>
        /// Every read of the items goes through here so that, when Sorted is on, the list is put
        /// into text order before anyone indexes it. Indexes from SelectedIndex and the key
        /// handling therefore refer to sorted positions.
        /// </summary>
        private PictureListItemCollection GetItems()
        {
            // Passes m_DataSorted so that Sort returns at once when the order is already current.
            if(this.m_Sorted)
            {
                this.Sort(this.m_DataSorted);
            }
            return this.m_Items;
        }

        /// <summary>
        /// Forces a fresh sort, for example after item texts have changed. It does nothing while
        /// Sorted is off.
        /// </summary>
        public void Sort()
        {
            // Sorted off means the order is user-defined, so a forced sort is refused.
            if(!this.m_Sorted)
            {
                return;
            }
            this.m_DataSorted = false;
            this.Sort(m_DataSorted);
        }

        /// <summary>
        /// Clears the selection without raising any event and without repainting.
        /// </summary>
        public void Unselect()
        {
            this.m_SelectedItem = null;
        }
        /// <summary>
        /// Sorts the items by text by copying them out, clearing the collection and adding them
        /// back in sorted order. A true argument means the items are already sorted, so it returns
        /// at once. Setting m_DataSorted afterwards keeps GetItems from sorting again on every call
        /// until Sorted or Sort() clears the flag.
        /// </summary>
        private void Sort(bool sortData)
        {
            if(sortData)
            {
                return;
            }
            // Copies the items into an ArrayList so the collection can be cleared and refilled in
            // order.
            ArrayList a = new ArrayList();
            a.AddRange(m_Items);
            // ArrayList.Sort is not stable, so items with equal text may swap places.
            a.Sort(new PictureListItemComparerText());
            this.m_Items.Clear();
            this.m_Items.AddRange((PictureListItem[])a.ToArray(typeof(PictureListItem)));
            a.Clear();
            this.m_DataSorted = true;
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Shows, resizes or hides the scrollbar from the laid-out content height. When
        /// ignoreExists is true, an existing bar is positioned and re-added as if it were new.
        /// Showing or hiding the bar forces a full relayout because the usable width changes.
        /// </summary>
        internal void EnsureScrollBarVisible(bool ignoreExists)
        {
            // Content height is the top of the last row plus one item without the extra padding.
            // For example, m_TopY 400 with Border.Y 4, image 48 and text 16 gives 400+8+48+16 =
            // 472.
            int itemH = this.m_TopY + (Style.ListStyle.ItemSize.Border.Y * 2) + (Style.ListStyle.ItemSize.ImageHeight) + Style.ListStyle.ItemSize.TextHeight;
            // Compares the content height with the control height; only taller content needs the
            // bar.
            if(itemH > this.Height)
            {
                // When the bar is already shown and ignoreExists is false, only its range is
                // updated, and only if the Maximum changed, which avoids resetting the bar on
                // every paint.
                if(!ignoreExists && this.Controls.Contains((Control)this.m_ScrollBar))
                {
                    if(this.m_ScrollBar.Maximum != itemH)
                    {
                        this.m_ScrollBar.Maximum = itemH;
                        this.m_ScrollBar.Minimum = 0;
                        // LargeChange equals the visible height, so a page click moves one screen.
                        this.m_ScrollBar.LargeChange = this.Height;
                        // One wheel notch or arrow step is a fifth of the visible height, for
                        // example 236 / 5 = 47 px.
                        this.m_ScrollBar.SmallChange = (int)((float)this.m_ScrollBar.LargeChange / 5f);
                    }
                }
                else
                {
                    #region Scrollbar visible
                    // The bar is placed inside the border: 1 px from the top, 2 px from the right
                    // edge, and 2 px shorter than the control.
                    this.m_ScrollBar.Height = this.Height - 2;
                    this.m_ScrollBar.Left = this.Width - 2 - this.m_ScrollBar.Width;
                    this.m_ScrollBar.Top = 1;
                    // On first show the range is set from m_TopY alone. The next layout pass
                    // replaces it with the full content height.
                    this.m_ScrollBar.Maximum = m_TopY;
                    this.m_ScrollBar.Minimum = 0;
                    this.m_ScrollBar.LargeChange = this.Height;
                    this.m_ScrollBar.SmallChange = (int)((float)this.m_ScrollBar.LargeChange / 5f);
                    // Adding to Controls is what makes the bar visible to every Controls.Contains
                    // check.
                    this.Controls.Add((Control)this.m_ScrollBar);
                    // The usable row width just shrank by the bar's width, so rows must be laid
                    // out again.
                    this.m_FirstItemsPaint = true;
                    this.Invalidate();
                    #endregion
                }
            }
            else
            {
                #region Scrollbar not visible
                // Once everything fits, the scroll offset is reset to 0 so items are not left
                // shifted upward.
                if(this.Controls.Contains((Control)this.m_ScrollBar))
                {
                    // Removing the bar widens the row area, so layout and shape are recomputed.
                    this.Controls.Remove((Control)this.m_ScrollBar);
                    m_FirstItemsPaint = true;
                    m_ShapeSet = false;
                    this.m_Scroll = 0;
                    this.Invalidate();
                }
                #endregion
            }
        }

        /// <summary>
        /// Draws the selection background in the selection colours and, when focused, a focus
        /// rectangle around the selected cell.
        /// </summary>
        protected virtual void OnPaintItemSelection(PaintEventArgs e, PictureListItem item, Rectangle itemRect)
        {
            if(!this.DesignMode)
            {
                if(RuntimeEngine.EvalEnd)
                {
                    return;
                }
            }
            #region Selection

            // The selection fill is drawn without the theme's hue and saturation values, unlike
            // item backgrounds and hot tracking.
            AreaPainter.PaintRectangle(e.Graphics, itemRect.X, itemRect.Y, itemRect.Width, itemRect.Height, this.m_Style.ListStyle.ItemShape, this.m_Style.ListStyle.SelectionFillStyle, this.m_Style.ListStyle.SelectionBackColor, this.m_Style.ListStyle.SelectionFadeColor, this.m_Style.ListStyle.SelectionBorderStyle, this.m_Style.ListStyle.SelectionBorderColor);
            #endregion
            #region Focus

            if(this.Focused && this.ShowFocus)
            {
                // This per-item focus rectangle is why OnPaint draws the control-level one only
                // when the list is empty.
                ControlPaint.DrawFocusRectangle(e.Graphics, itemRect);
            }
            #endregion
        }

        protected virtual void OnPaintItemHotTrack(PaintEventArgs e, PictureListItem item, Rectangle itemRect)
        {
            if(!this.DesignMode)
            {
                if(RuntimeEngine.EvalEnd)
                {
                    return;
                }
            }
            // Maps TrackingTransparency (0 to 100) to alpha, clamped to 0 to 255. For example, 30
            // gives (100-30)*2.55 = 178.5, which becomes 178.
            double alpha = (100d - this.m_Style.ListStyle.TrackingTransparency) * 2.55;
            if(alpha > 255d)
            {
                alpha = 255d;
            }
            if(alpha < 0d)
            {
                alpha = 0d;
            }
            // The tracking colour is tinted by the theme and then given the computed alpha.
            Color c = this.m_Style.ListStyle.TrackingBackColor;
            c = AreaPainter.AlterColor(c, ThemeStyle.ListHueShift, ThemeStyle.ListSaturation);
            Brush hotTrackBrush = new SolidBrush(Color.FromArgb((int)alpha, c));
            e.Graphics.FillRectangle(hotTrackBrush, itemRect);
            hotTrackBrush.Dispose();
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            #region base

            // The base background is painted first, and the fills below are painted over it.
            base.OnPaintBackground(pevent);
            #endregion
            #region RuntimeEngine
            if(!this.DesignMode)
            {
                if(RuntimeEngine.EvalEnd)
                {
                    return;
                }
            }
            #endregion
            #region Disabled

            // A disabled control gets a flat light-grey fill and none of the style's fills.
            if(!this.Enabled)
            {
                AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, this.Width, this.Height, Shape.Classic, FillStyle.Flat, Color.LightGray, Color.LightGray, BorderStyle.None, Color.Gray);
                return;
            }
            #endregion
            #region Setups

            // Theme hue and saturation are applied once here and used by the gradient fills that
            // follow.
            Color fadeColor = AreaPainter.AlterColor(m_Style.BackgroundStyle.FadeColor, ThemeStyle.ListHueShift, ThemeStyle.ListSaturation);
            Color backColor = AreaPainter.AlterColor(m_Style.BackgroundStyle.BackColor, ThemeStyle.ListHueShift, ThemeStyle.ListSaturation);
            #endregion
            #region VistaFading

            // Example: Height 236 splits into 118 px halves. The top half fades from FadeColor to
            // BackColor, the bottom half fades back from 117, and a translucent band from 121 goes
            // from darker to lighter BackColor.
            if(m_Style.BackgroundStyle.FillStyle == FillStyle.VistaFading)
            {
                Brush vFade1 = null;
                Brush vFade2 = null;

                Brush vFade3 = null;

                int lHeight = this.Height;
                // A zero height would give LinearGradientBrush an empty rectangle, which it
                // rejects, so 4 is used instead.
                if(lHeight == 0)
                {
                    lHeight = 4;
                }
                vFade1 = new LinearGradientBrush(new Rectangle(0, 0, this.Width + 2, lHeight / 2), fadeColor, backColor, LinearGradientMode.Vertical);
                vFade2 = new LinearGradientBrush(new Rectangle(0, lHeight / 2 - 2, this.Width + 2, lHeight / 2), backColor, fadeColor, LinearGradientMode.Vertical);
                // Each half overlaps the other by a few pixels to avoid a visible seam at the
                // midpoint.
                vFade3 = new LinearGradientBrush(new Rectangle(0, lHeight / 2 - 2, this.Width + 2, lHeight / 2), Color.FromArgb(150, ColorManager.ModifyBrightness(backColor, 0.8)), Color.FromArgb(150, ColorManager.ModifyBrightness(backColor, 1.2)), LinearGradientMode.Vertical);
                pevent.Graphics.FillRectangle(vFade1, 0, 0, this.Width, lHeight / 2);
                pevent.Graphics.FillRectangle(vFade2, 0, lHeight / 2 - 1, this.Width, lHeight / 2 + 1);
                pevent.Graphics.FillRectangle(vFade3, 0, lHeight / 2 + 3, this.Width, lHeight / 2 - 4);
                vFade1.Dispose();
                vFade2.Dispose();
                vFade3.Dispose();
                return;
            }
            #endregion
            #region VerticalFading2

            // Two opposite vertical gradients meet in the middle, with the lower brush starting 2
            // px above the midpoint so there is no seam.
            if(m_Style.BackgroundStyle.FillStyle == FillStyle.VerticalFading2)
            {
                Brush vFade1 = null;
                Brush vFade2 = null;

                int lHeight = this.Height;
                if(lHeight == 0)
                {
                    lHeight = 4;
                }
                vFade1 = new LinearGradientBrush(new Rectangle(0, 0, this.Width + 2, lHeight / 2), fadeColor, backColor, LinearGradientMode.Vertical);
                vFade2 = new LinearGradientBrush(new Rectangle(0, lHeight / 2 - 2, this.Width + 2, lHeight / 2 + 4), backColor, fadeColor, LinearGradientMode.Vertical);
                pevent.Graphics.FillRectangle(vFade1, 0, 0, this.Width, lHeight / 2);
                pevent.Graphics.FillRectangle(vFade2, 0, lHeight / 2 - 1, this.Width, lHeight / 2 + 2);
                vFade1.Dispose();
                vFade2.Dispose();
                return;
            }
            #endregion
            #region VerticalFading3

            // This branch hands AreaPainter the style's BackColor and FadeColor directly, and the
            // shape follows BackgroundStyle.Shape.
            if(m_Style.BackgroundStyle.FillStyle == FillStyle.VerticalFading3)
            {
                if(this.Style.BackgroundStyle.Shape == Theme.Classic)
                {
                    AreaPainter.PaintRectangle(pevent.Graphics, new Rectangle(0, 0, this.Width, this.Height), Shape.Classic, FillStyle.VerticalFading3, this.Style.BackgroundStyle.BackColor, this.Style.BackgroundStyle.FadeColor, BorderStyle.None, Color.Transparent);
                }
                else
                {
                    AreaPainter.PaintRectangle(pevent.Graphics, new Rectangle(0, 0, this.Width, this.Height), Shape.Vista, FillStyle.VerticalFading3, this.Style.BackgroundStyle.BackColor, this.Style.BackgroundStyle.FadeColor, BorderStyle.None, Color.Transparent);
                }
                return;
            }
            #endregion
            #region Brushes

            // Defaults to a solid fill; each matching fill style below replaces the brush.
            Brush brush = new SolidBrush(backColor);
            if(m_Style.BackgroundStyle.FillStyle == FillStyle.DiagonalBackward)
            {
                brush = new LinearGradientBrush(new Rectangle(0, 0, this.Width, this.Height), backColor, fadeColor, LinearGradientMode.BackwardDiagonal);
            }
            else if(m_Style.BackgroundStyle.FillStyle == FillStyle.DiagonalForward)
            {
                brush = new LinearGradientBrush(new Rectangle(0, 0, this.Width, this.Height), backColor, fadeColor, LinearGradientMode.ForwardDiagonal);
            }
            else if(m_Style.BackgroundStyle.FillStyle == FillStyle.Flat)
            {
                brush = new SolidBrush(backColor);
            }
            else if(m_Style.BackgroundStyle.FillStyle == FillStyle.HorizontalFading)
            {
                brush = new LinearGradientBrush(new Rectangle(0, 0, this.Width, this.Height), backColor, fadeColor, LinearGradientMode.Horizontal);
            }
            else if(m_Style.BackgroundStyle.FillStyle == FillStyle.VerticalFading)
            {
                brush = new LinearGradientBrush(new Rectangle(0, 0, this.Width, this.Height), backColor, fadeColor, LinearGradientMode.Vertical);
            }
            // One fill covers the whole client area with whichever brush was chosen.
            pevent.Graphics.FillRectangle(brush, 0, 0, this.Width, this.Height);
            #endregion
        }

        /// <summary>
        /// Matches by Text, not by reference, and selects the first item with equal text.
        /// </summary>
        internal void SelectSelectedItem(PictureListItem item)
        {
            // Null is ignored, leaving the selection as it is.
            if(item == null)
            {
                return;
            }
            foreach(PictureListItem i in this.GetItems())
            {
                #region Found

                if(i.Text == item.Text)
                {
                    // Selecting through SelectedIndex goes through the AllowSelect check, the
                    // cancellable events and EnsureVisible.
                    this.SelectedIndex = this.GetItems().IndexOf(i);
                    return;
                }
                #endregion
            }
        }

        /// <summary>
        /// Selects the first item whose text starts with the given prefix.
        /// string.StartsWith(string) compares using the current culture.
        /// </summary>
        internal void SelectByText(string text)
        {
            // Every string starts with the empty string, so an empty prefix selects the first
            // item; a null prefix makes StartsWith throw.
            foreach(PictureListItem i in this.GetItems())
            {
                #region Found

                if(i.Text.StartsWith(text))
                {
                    this.SelectedIndex = this.GetItems().IndexOf(i);
                    return;
                }
                #endregion

            }

        }

        /// <summary>
        /// A change of scrollbar theme replaces the scrollbar control. The Scroll handler is
        /// detached from the old bar first so that it can no longer move this list. The new bar is
        /// then configured, wired up and positioned with ignoreExists, because it has not been
        /// added yet.
        /// </summary>
        private void m_ThemeStyle_OnInvalidate(object sender, EventArgs e)
        {
            // The scrollbar is replaced only when the scrollbar theme changes; other theme changes
            // just update colours and repaint.
            if(this.m_ScrollbarTheme != ThemeStyle.ScrollbarTheme)
            {
                this.m_ScrollbarTheme = ThemeStyle.ScrollbarTheme;
                if(this.m_ScrollBar != null)
                {
                    m_ScrollBar.Scroll -= new System.Windows.Forms.ScrollEventHandler(this.OnScrollBarScroll);
                }
                if(ThemeStyle.ScrollbarTheme != ScrollbarTheme.System)
                {
                    if(this.m_ScrollBar != null)
                    {
                        this.Controls.Remove((Control)this.m_ScrollBar);
                    }
                    // Non-System themes use the Office bar, which takes the theme's hue and
                    // saturation straight away.
                    this.m_ScrollBar = new OfficeVScrollBar();
                    this.ThemeStyleInvalidate();
                }
                else
                {
                    if(this.m_ScrollBar != null)
                    {
                        this.Controls.Remove((Control)this.m_ScrollBar);
                    }
                    this.m_ScrollBar = new SystemVScrollBar();
                }
                // The new bar is given fixed settings; its real position is set by
                // EnsureScrollBarVisible.
                this.m_ScrollBar.Anchor = System.Windows.Forms.AnchorStyles.None;
                this.m_ScrollBar.CausesValidation = false;
                this.m_ScrollBar.Location = new System.Drawing.Point(0, 12);
                this.m_ScrollBar.Name = "vPanelScrollBar";
                this.m_ScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnScrollBarScroll);
                // Setting Parent adds the bar to Controls, which is why the call below uses
                // ignoreExists = true to position and size it as new.
                this.m_ScrollBar.Parent = this;
                this.EnsureScrollBarVisible(true);
            }
            // Runs for every theme change, so the Office bar's colours follow hue and saturation
            // edits.
            this.ThemeStyleInvalidate();

            // Then runs the same path as a style change, which clears the layout caches and builds
            // the scrollbar for the current theme once more.
            this.OnInvalidate(sender, e);
        }

        /// <summary>
        /// Only the themed scrollbar takes hue and saturation. The cast relies on m_ScrollBar being
        /// an OfficeVScrollBar whenever the theme is not System.
        /// </summary>
        private void ThemeStyleInvalidate()
        {
            // With the System theme the bar is a SystemVScrollBar and has no hue or saturation to
            // set.
            if(ThemeStyle.ScrollbarTheme != ScrollbarTheme.System)
            {
                ((OfficeVScrollBar)m_ScrollBar).HueShift = ThemeStyle.ListHueShift;
                ((OfficeVScrollBar)m_ScrollBar).Saturation = ThemeStyle.ListSaturation;
            }
        }

        /// <summary>
        /// Any add or remove forces a fresh layout and shape, and rechecks the scrollbar.
        /// </summary>
        protected virtual void OnCollectionModified(object sender, EventArgs e)
        {
            // Cached rectangles and the region depend on the item count, so both are invalidated.
            this.m_ShapeSet = false;
            this.m_FirstItemsPaint = true;
            this.Invalidate();
            this.EnsureScrollBarVisible(true);
        }

        /// <summary>
        /// Unlike the event handlers, this repaints synchronously with Refresh, so layout and
        /// m_TopY are current before the scrollbar is checked.
        /// </summary>
        internal void RefreshFull()
        {
            this.m_ShapeSet = false;
            this.m_FirstItemsPaint = true;
            this.Refresh();
            this.EnsureScrollBarVisible(true);
        }
        /// <summary>
        /// The scroll offset follows the bar. Hit rectangles are refreshed on the next paint.
        /// </summary>
        protected virtual void OnScrollBarScroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // e.NewValue is the bar's new position; m_Scroll uses the same pixel units, so it is
            // copied directly.
            this.m_Scroll = e.NewValue;
            this.Invalidate();
        }
        #endregion
        #region Overridings

        /// <summary>
        /// Resizing changes both the row width and the region, so the shape and layout caches are
        /// cleared. This override and OnResize below do the same reset work.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.m_ShapeSet = false;
            this.m_FirstItemsPaint = true;
            this.Invalidate();
            this.EnsureScrollBarVisible(true);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.m_ShapeSet = false;
            this.m_FirstItemsPaint = true;
            this.Invalidate();
            this.EnsureScrollBarVisible(true);
        }

        /// <summary>
        /// Any style change clears the cached shape and layout, then rebuilds the scrollbar for the
        /// current theme. The handler is detached and re-attached so that exactly one subscription
        /// stays on the current bar.
        /// </summary>
        protected virtual void OnInvalidate(object sender, EventArgs e)
        {
            // Clears the shape and layout caches, then replaces the scrollbar with a new one for
            // the current theme.
            this.m_ShapeSet = false;
            this.m_FirstItemsPaint = true;
            this.Invalidate();
            // Detaching first keeps the old bar from scrolling this list after it is dropped.
            if(this.m_ScrollBar != null)
            {
                m_ScrollBar.Scroll -= new System.Windows.Forms.ScrollEventHandler(this.OnScrollBarScroll);
            }
            if(ThemeStyle.ScrollbarTheme != ScrollbarTheme.System)
            {
                if(this.m_ScrollBar != null)
                {
                    this.Controls.Remove((Control)this.m_ScrollBar);
                }
                // The new bar is not yet in Controls; EnsureScrollBarVisible adds and positions it
                // only if the content is taller than the control.
                this.m_ScrollBar = new OfficeVScrollBar();
                ((OfficeVScrollBar)m_ScrollBar).HueShift = ThemeStyle.ListHueShift;
                ((OfficeVScrollBar)m_ScrollBar).Saturation = ThemeStyle.ListSaturation;
            }
            else
            {
                if(this.m_ScrollBar != null)
                {
                    this.Controls.Remove((Control)this.m_ScrollBar);
                }
                this.m_ScrollBar = new SystemVScrollBar();
            }
            // Attached to the new bar so that exactly one handler is hooked to the current bar.
            this.m_ScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnScrollBarScroll);
            this.EnsureScrollBarVisible(true);
        }
        /// <summary>
        /// Focus changes repaint so that the focus rectangles appear or disappear.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Invalidate();
        }

        /// <summary>
        /// The wheel moves by the bar's SmallChange per event whatever the size of Delta. It
        /// scrolls up to no less than 0 and down to no more than Maximum minus the bar height.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Without the bar all content fits, so the wheel does nothing.
            if(!this.Controls.Contains((Control)this.m_ScrollBar))
            {
                return;
            }
            #region Up

            // Example: Value 100 and SmallChange 47 give 53 after one notch up; below 0 the value
            // stops at 0.
            if(e.Delta > 0)
            {
                int value = this.m_ScrollBar.Value - this.m_ScrollBar.SmallChange;
                if(value < 0)
                {
                    this.m_ScrollBar.Value = 0;
                }
                else
                {
                    this.m_ScrollBar.Value = value;
                }
            }
            #endregion
            #region Down

            else if(e.Delta < 0)
            {

                int value = this.m_ScrollBar.Value + this.m_ScrollBar.SmallChange;
                // Example: Maximum 472 and a bar height of 234 limit the value to 238.
                if(value > this.m_ScrollBar.Maximum - this.m_ScrollBar.Height)
                {
                    this.m_ScrollBar.Value = this.m_ScrollBar.Maximum - this.m_ScrollBar.Height;
                }
                else
                {
                    this.m_ScrollBar.Value = value;
                }
            }
            #endregion

            // The value is copied back because setting Value in code is not relied on to raise
            // Scroll.
            this.m_Scroll = this.m_ScrollBar.Value;
            this.Invalidate();
        }

        /// <summary>
        /// The press position is stored because OnClick gets no coordinates. Selection uses where
        /// the button went down.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // The stored position is used by the next OnClick.
            this.m_LastMousePos = new System.Drawing.Point(e.X, e.Y);
        }

        /// <summary>
        /// Hit-tests only the items visible in the last paint, with each rectangle extended 3 px
        /// downward to close the gap below the cell. The first matching item decides the result. A
        /// non-selectable item under the cursor ends the search and clears the hot item.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // This check, like the one in OnClick, applies in design mode too.
            if(RuntimeEngine.EvalEnd)
            {
                return;
            }
            // Only the items visible in the last paint are tested, so off-screen items never
            // become hot.
            foreach(PictureListItem item in this.m_VisibleItems)
            {
                Rectangle rect = item.Rectangle;
                #region Height

                // Adding 3 px covers the strip below each cell that the stored rectangle leaves
                // out.
                rect.Height += 3;
                #endregion
                if(rect.Contains(e.X, e.Y))
                {
                    #region AllowSelect

                    // Break instead of continue: the first item hit decides, and a non-selectable
                    // one leads to RemoveHotItem below.
                    if(!item.AllowSelect)
                    {
                        break;
                    }
                    #endregion
                    #region ItemMouseEnter

                    this.AddHotItem(item);
                    this.Invalidate();
                    #endregion
                    #region Return

                    return;
                    #endregion
                }
            }
            #region No Item

            // Runs for every move over empty space; RemoveHotItem does nothing when nothing is
            // hot.
            this.RemoveHotItem();
            this.Invalidate();
            #endregion
        }

        /// <summary>
        /// Safe to call repeatedly. The leave event is raised only when an item was hot.
        /// </summary>
        private void RemoveHotItem()
        {
            #region AllowSelect

            if(m_HotTrackItem == null)
            {
                return;
            }
            #endregion
            #region ItemMouseEnter

            ItemMouseLeaveEventArgs args = new ItemMouseLeaveEventArgs(m_HotTrackItem);

            // The event fires before the field is cleared, so HighlightItem still returns the
            // leaving item inside the handler.
            this.OnItemMouseLeave(this, args);
            this.m_HotTrackItem = null;
            #endregion
        }

        /// <summary>
        /// Entering the same item again does nothing, so ItemMouseEnter fires once per item. The
        /// leave event for the old item always fires before the enter event for the new one.
        /// </summary>
        private void AddHotItem(PictureListItem item)
        {
            #region ==

            // A null item, or the item that is already hot, does nothing; this keeps enter events
            // from repeating on every mouse move.
            if(item == null || (item != null && this.m_HotTrackItem == item))
            {
                return;
            }
            #endregion
            #region RemoveHotItem

            RemoveHotItem();
            #endregion
            #region New Item

            // The field is set before the event, so HighlightItem returns the new item inside
            // ItemMouseEnter handlers.
            this.m_HotTrackItem = item;
            ItemMouseEnterEventArgs args = new ItemMouseEnterEventArgs(this.m_HotTrackItem);
            this.OnItemMouseEnter(this, args);
            #endregion
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving the control ends hot tracking even though no mouse move over empty space was
            // received.
            RemoveHotItem();
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// A click on a selectable item goes through the cancellable SelectedIndexChanging event. A
        /// click on a non-selectable item does nothing. A click on empty space clears the selection
        /// without raising either selection event.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            // Taking focus first makes the click on the control give it keyboard focus even when
            // no item is hit.
            this.Focus();
            base.OnClick(e);
            #region RuntimeEngine

            if(RuntimeEngine.EvalEnd)
            {
                return;
            }
            #endregion
            #region Items

            // Hit-testing uses the same visible list and 3 px extension as OnMouseMove, at the
            // position where the button went down.
            foreach(PictureListItem item in this.m_VisibleItems)
            {
                Rectangle rect = item.Rectangle;
                #region Height

                rect.Height += 3;
                #endregion
                if(rect.Contains(this.m_LastMousePos))
                {
                    #region AllowSelect

                    if(!item.AllowSelect)
                    {
                        return;
                    }
                    #endregion
                    #region args

                    SelectedIndexCancelEventArgs args = new SelectedIndexCancelEventArgs(m_SelectedItem, item);
                    args.Cancel = false;
                    this.OnSelectedIndexChanging(this, args);
                    if(args.Cancel)
                    {
                        return;
                    }
                    #endregion
                    this.m_SelectedItem = item;
                    this.OnSelectedIndexChanged(this, new SelectedIndexEventArgs(this.m_SelectedItem));
                    // Scrolls a partly hidden item into full view after it is selected.
                    this.EnsureVisible(item);
                    this.Focus();
                    this.Invalidate();
                    #region Return

                    return;
                    #endregion
                }
            }
            #endregion
            #region No Item

            // Empty space clears the selection directly, without SelectedIndexChanging or
            // SelectedIndexChanged.
            this.m_SelectedItem = null;
            this.Invalidate();
            #endregion
        }

        /// <summary>
        /// Arrow keys move one item by index and Page Up/Down move five, clamped to the first and
        /// last item. With no selection, every one of these keys picks index 0. The keys are
        /// consumed, returning true, even when the change is cancelled. Any other key, or an empty
        /// list, goes to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // With no items every key goes to the base handler, so the indexing below never sees
            // an empty list.
            if(this.GetItems().Count == 0)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            #region Up

            // Up and Left both step back one position in collection order, not one visual row.
            if(keyData == Keys.Up || keyData == Keys.Left)
            {
                int newIndex = 0;
                if(m_SelectedItem != null)
                {
                    #region Item

                    // If the selected item is no longer in the list, IndexOf gives -1, so -2 is
                    // clamped to 0.
                    newIndex = this.GetItems().IndexOf(this.m_SelectedItem) - 1;
                    if(newIndex < 0)
                    {
                        newIndex = 0;
                    }
                    #endregion

                }
                PictureListItem newItem = this.GetItems()[newIndex];
                SelectedIndexCancelEventArgs args = new SelectedIndexCancelEventArgs(m_SelectedItem, newItem);
                args.Cancel = false;
                this.OnSelectedIndexChanging(this, args);
                if(args.Cancel)
                {
                    return true;
                }
                m_SelectedItem = newItem;
                this.OnSelectedIndexChanged(this, new SelectedIndexEventArgs(this.m_SelectedItem));
                this.EnsureVisible(this.m_SelectedItem);
                this.Invalidate();
                return true;
            }
            #endregion
            #region Down

            else if(keyData == Keys.Down || keyData == Keys.Right)
            {
                // Down and Right both step forward one position. Example: with index 9 of 10
                // selected, 10 is clamped to 9.
                int newIndex = 0;
                if(this.m_SelectedItem != null)
                {
                    #region Item

                    // If the selected item is no longer in the list, IndexOf gives -1, so the move
                    // lands on index 0.
                    newIndex = this.GetItems().IndexOf(this.m_SelectedItem) + 1;
                    if(newIndex > this.GetItems().Count - 1)
                    {
                        newIndex = this.GetItems().Count - 1;
                    }
                    #endregion
                }
                PictureListItem newItem = this.GetItems()[newIndex];

                SelectedIndexCancelEventArgs args = new SelectedIndexCancelEventArgs(m_SelectedItem, newItem);
                args.Cancel = false;
                this.OnSelectedIndexChanging(this, args);
                if(args.Cancel)
                {
                    return true;
                }
                m_SelectedItem = newItem;
                this.OnSelectedIndexChanged(this, new SelectedIndexEventArgs(this.m_SelectedItem));
                this.EnsureVisible(this.m_SelectedItem);
                this.Invalidate();
                return true;
            }
            #endregion

            else if(keyData == Keys.Prior)
            {
                // Page Up jumps back five positions. Example: index 3 gives -2, which is clamped
                // to 0.
                int newIndex = 0;
                if(this.m_SelectedItem != null)
                {
                    #region Item

                    newIndex = this.GetItems().IndexOf(this.m_SelectedItem) - 5;
                    if(newIndex < 0)
                    {
                        newIndex = 0;
                    }
                    #endregion
                }
                PictureListItem newItem = this.GetItems()[newIndex];
                SelectedIndexCancelEventArgs args = new SelectedIndexCancelEventArgs(m_SelectedItem, newItem);
                args.Cancel = false;
                this.OnSelectedIndexChanging(this, args);
                if(args.Cancel)
                {
                    return true;
                }
                m_SelectedItem = newItem;
                this.OnSelectedIndexChanged(this, new SelectedIndexEventArgs(this.m_SelectedItem));
                this.EnsureVisible(this.m_SelectedItem);
                this.Invalidate();
                return true;
            }
            else if(keyData == Keys.Next)
            {
                // Page Down jumps five positions. Example: index 7 in a list of 10 gives 12, which
                // is clamped to 9.
                int newIndex = 0;
                if(this.m_SelectedItem != null)
                {
                    #region Item

                    newIndex = this.GetItems().IndexOf(this.m_SelectedItem) + 5;
                    if(newIndex > this.GetItems().Count - 1)
                    {
                        newIndex = this.GetItems().Count - 1;
                    }
                    #endregion
                }
                PictureListItem newItem = this.GetItems()[newIndex];
                SelectedIndexCancelEventArgs args = new SelectedIndexCancelEventArgs(m_SelectedItem, newItem);
                args.Cancel = false;
                this.OnSelectedIndexChanging(this, args);
                if(args.Cancel)
                {
                    return true;
                }
                m_SelectedItem = newItem;
                this.OnSelectedIndexChanged(this, new SelectedIndexEventArgs(this.m_SelectedItem));
                this.EnsureVisible(this.m_SelectedItem);
                this.Invalidate();
                return true;
            }
            // Any other key, including Home and End, is passed on unhandled.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
        #region Item indexers

        /// <summary>
        /// The ItemStyle_ helpers unbox the result of GetItemStyle. A name that GetItemStyle does
        /// not recognise returns null, and unboxing null to a value type such as Color throws, so
        /// only names listed in its switches may be passed.
        /// </summary>
        internal Font ItemStyle_Font(PictureListItem item)
        {
            // Font is a reference type, so a null from GetItemStyle comes through as a null Font
            // rather than throwing.
            return (Font)this.GetItemStyle(item, "Font");
        }

        internal Color ItemStyle_BorderColor(PictureListItem item)
        {
            return (Color)this.GetItemStyle(item, "BorderColor");
        }

        internal BorderStyle ItemStyle_BorderStyle(PictureListItem item)
        {
            return (BorderStyle)this.GetItemStyle(item, "BorderStyle");
        }

        internal Color ItemStyle_ForeColor(PictureListItem item)
        {
            return (Color)this.GetItemStyle(item, "ForeColor");
        }

        internal Color ItemStyle_BackColor(PictureListItem item)
        {
            return (Color)this.GetItemStyle(item, "BackColor");
        }

        internal Color ItemStyle_FadeColor(PictureListItem item)
        {
            return (Color)this.GetItemStyle(item, "FadeColor");
        }

        internal FillStyle ItemStyle_FillStyle(PictureListItem item)
        {
            return (FillStyle)this.GetItemStyle(item, "FillStyle");
        }

        internal Color ItemStyle_ImageBorderColor(PictureListItem item)
        {
            return (Color)this.GetItemStyle(item, "ImageBorderColor");
        }

        internal BorderStyle ItemStyle_ImageBorderStyle(PictureListItem item)
        {
            return (BorderStyle)this.GetItemStyle(item, "ImageBorderStyle");
        }

        internal Shape ItemStyle_ImageBorderShape(PictureListItem item)
        {
            return (Shape)this.GetItemStyle(item, "ImageBorderShape");
        }

        #endregion
        #region Properties
        #region DesignTime



        /// <summary>
        /// Handlers run in subscription order, and any one of them can set Cancel.
        /// </summary>
        protected virtual void OnSelectedIndexChanging(object sender, SelectedIndexCancelEventArgs args)
        {
            if(this.SelectedIndexChanging != null)
            {
                this.SelectedIndexChanging(sender, args);
            }
        }


        /// <summary>
        /// DropDownSelectionChanged is raised together with every selection change, so a hosting
        /// drop-down stays in step.
        /// </summary>
        protected virtual void OnSelectedIndexChanged(object sender, SelectedIndexEventArgs args)
        {
            // Raised only after m_SelectedItem has been updated, so handlers reading SelectedItem
            // or SelectedIndex see the new selection.
            if(this.SelectedIndexChanged != null)
            {
                this.SelectedIndexChanged(sender, args);
            }
            if(this.DropDownSelectionChanged != null)
            {
                this.DropDownSelectionChanged(sender, args);
            }
        }



        protected virtual void OnItemMouseEnter(object sender, ItemMouseEnterEventArgs args)
        {
            if(this.ItemMouseEnter != null)
            {
                this.ItemMouseEnter(sender, args);
            }
        }



        protected virtual void OnItemMouseLeave(object sender, ItemMouseLeaveEventArgs args)
        {
            if(this.ItemMouseLeave != null)
            {
                this.ItemMouseLeave(sender, args);
            }
        }

        /// <summary>
        /// Internal wrapper so other types in the assembly can raise ItemDeleting through the
        /// virtual method.
        /// </summary>
        internal void InvokeOnItemDeleting(object sender, ItemDeletingCancelEventArgs args)
        {
            this.OnItemDeleting(sender, args);
        }


        protected virtual void OnItemDeleting(object sender, ItemDeletingCancelEventArgs args)
        {
            if(this.ItemDeleting != null)
            {
                this.ItemDeleting(sender, args);
            }
        }

        /// <summary>
        /// Internal wrapper for ItemDeleted, like InvokeOnItemDeleting.
        /// </summary>
        internal void InvokeOnItemDeleted(object sender, ItemDeletedEventArgs args)
        {
            this.OnItemDeleted(sender, args);
        }


        protected virtual void OnItemDeleted(object sender, ItemDeletedEventArgs args)
        {
            if(this.ItemDeleted != null)
            {
                this.ItemDeleted(sender, args);
            }
        }

        /// <summary>
        /// Internal wrappers for the binding events, so subclasses that override OnItemBinding or
        /// OnItemBound still take part.
        /// </summary>
        internal void InvokeOnItemBinding(object sender, ItemBindingEventArgs args)
        {
            this.OnItemBinding(sender, args);
        }


        protected virtual void OnItemBinding(object sender, ItemBindingEventArgs args)
        {
            if(this.ItemBinding != null)
            {
                this.ItemBinding(sender, args);
            }
        }

        internal void InvokeOnItemBound(object sender, ItemBoundEventArgs args)
        {
            this.OnItemBound(sender, args);
        }


        protected virtual void OnItemBound(object sender, ItemBoundEventArgs args)
        {
            if(this.ItemBound != null)
            {
                this.ItemBound(sender, args);
            }
        }
        #endregion
        #region Public

        /// <summary>
        /// Only stored and repainted here; nothing in this class reads it during layout.
        /// </summary>
        [Category("Behavior"), Description("Gets or sets a value indicating whether DataItem is allowed."), DefaultValue(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool AllowDataItem
        {
            get
            {
                return this.m_AllowDataItem;
            }
            set
            {
                this.m_AllowDataItem = value;
                this.Invalidate();
            }
        }

        #region Force visible methods

        /// <summary>
        /// The designer finds private Reset&lt;Name&gt; methods by naming convention and uses them
        /// for the property grid's Reset command.
        /// </summary>
        private void ResetAllowDataItem()
        {
            this.m_AllowDataItem = false;
            this.Invalidate();
        }




        #endregion
        #region Appearance

        /// <summary>
        /// Setting a value repaints, and OnPaintShadow draws the sides this value names.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the shadow."), DefaultValue(Shadow.None), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Shadow Shadow
        {
            get
            {
                return this.m_Shadow;
            }
            set
            {
                this.m_Shadow = value;
                this.Invalidate();
            }
        }

        #region Force visible methods

        private void ResetShadow()
        {
            this.m_Shadow = Shadow.None;
            this.Invalidate();
        }




        #endregion
        #endregion
        #region Appearance

        /// <summary>
        /// Changing the format only repaints; unlike the data source and member setters, it does
        /// not flag a rebind.
        /// </summary>
        [Description("Gets or sets the format for the text items for a binding."), DefaultValue(""), Category("Data")]
        public string FormatText
        {
            get
            {
                return this.m_FormatText;
            }
            set
            {
                this.m_FormatText = value;
                this.Invalidate();
            }
        }

        #region Force visible methods

        private void ResetFormatText()
        {
            this.m_FormatText = "";
            this.Invalidate();
        }




        #endregion
        #endregion
        #region Appearance

        [DefaultValue(""), Description("Gets or sets the format for the source of the picture."), Category("Data")]
        public string FormatPictureSource
        {
            get
            {
                return this.m_FormatPictureSource;
            }
            set
            {
                this.m_FormatPictureSource = value;
                this.Invalidate();
            }
        }

        #region Force visible methods

        private void ResetFormatPictureSource()
        {
            this.m_FormatPictureSource = "";
            this.Invalidate();
        }




        #endregion
        #endregion
        #region Behavior

        [Description("Gets or sets whether alternate items is being shown."), Category("Appearance"), Browsable(true), DefaultValue(false)]
        internal bool ShowAlternateItems
        {
            get
            {
                return this.m_ShowAlternateItems;
            }
            set
            {
                this.m_ShowAlternateItems = value;
                this.Invalidate();
            }
        }

        #region Force visible methods

        private void ResetShowAlternateItems()
        {
            this.m_ShowAlternateItems = false;
            this.Invalidate();
        }




        #endregion
        #endregion
        #region Behavior

        /// <summary>
        /// Controls both the dotted rectangle for an empty list and the focus rectangle on the
        /// selected item.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets whether focus is being shown."), Browsable(true), DefaultValue(true)]
        public bool ShowFocus
        {
            get
            {
                return this.m_ShowFocus;
            }
            set
            {
                this.m_ShowFocus = value;
                this.Invalidate();
            }
        }

        #region Force visible methods

        private void ResetShowFocus()
        {
            this.m_ShowFocus = true;
            this.Invalidate();
        }




        #endregion
        #endregion
        #region Appearance

        /// <summary>
        /// The setter stores the reference and does not repaint; Dispose(true) disposes whichever
        /// list is assigned here.
        /// </summary>
        [Category("Behavior"), Browsable(true), RefreshProperties(System.ComponentModel.RefreshProperties.Repaint), Description("ImageList to be used in listview.")]
        public ImageList ImageList
        {
            get
            {
                return this.m_ImageList;
            }
            set
            {
                this.m_ImageList = value;
            }
        }
        #endregion

        #region Appearance

        /// <summary>
        /// Content serialization makes the designer write the theme's own properties instead of
        /// assigning a new theme object.
        /// </summary>
        [Description("Gets or sets the theme style of the control."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Appearance")]
        public PictureListThemeStyle ThemeStyle
        {
            get
            {
                return this.m_ThemeStyle;
            }
            // The invalidate handler is moved from the old theme to the new one so that only the
            // current theme drives repaints.
            set
            {
                if(this.m_ThemeStyle != null)
                {
                    this.m_ThemeStyle.OnInvalidate -= new EventHandler(this.m_ThemeStyle_OnInvalidate);
                }
                this.m_ThemeStyle = value;
                if(this.m_ThemeStyle != null)
                {
                    this.m_ThemeStyle.OnInvalidate += new EventHandler(this.m_ThemeStyle_OnInvalidate);
                }
                this.Invalidate();
            }
        }

        #region Force visible methods




        #endregion
        #endregion
        #region Behavior

        /// <summary>
        /// Every paint path reads Style, so a non-null style must be assigned whenever the control
        /// is painted.
        /// </summary>
        [Description("Gets or sets the style of the List."), Category("Appearance")]
        public PictureListStyle Style
        {
            get
            {
                return this.m_Style;
            }
            set
            {
                if(this.m_Style != null)
                {
                    this.m_Style.OnInvalidate -= new EventHandler(this.OnInvalidate);
                }
                this.m_Style = value;
                if(this.m_Style != null)
                {
                    this.m_Style.OnInvalidate += new EventHandler(this.OnInvalidate);
                }
                this.Invalidate();
            }
        }

        #region Force visible methods




        #endregion
        #endregion
        #region Behavior

        /// <summary>
        /// ItemGap is added to the fixed 6 px step between cells.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the additional gap between items of the list."), DefaultValue(0)]
        public int ItemGap
        {
            get
            {
                return this.m_ItemGap;
            }
            // Negative gaps are clamped to 0 because they would overlap cells.
            set
            {
                this.m_ItemGap = value;
                if(this.m_ItemGap < 0)
                {
                    this.m_ItemGap = 0;
                }
                this.Invalidate();
            }
        }

        #region Force visible methods

        /// <summary>
        /// Resets the value without repainting.
        /// </summary>
        private void ResetItemGap()
        {
            #region Value

            this.m_ItemGap = 0;
            #endregion

        }




        #endregion
        #endregion
        #region Behavior

        [Category("Appearance"), Description("Gets or sets the additional gap between items of the list."), DefaultValue(0)]
        public int RowGap
        {
            get
            {
                return this.m_RowGap;
            }
            // Same clamp as ItemGap. RowGap is added both to the first row's offset and between
            // rows.
            set
            {
                this.m_RowGap = value;
                if(this.m_RowGap < 0)
                {
                    this.m_RowGap = 0;
                }
                this.Invalidate();
            }
        }

        #region Force visible methods

        private void ResetRowGap()
        {
            #region Value

            this.m_RowGap = 0;
            #endregion

        }




        #endregion
        #endregion
        #region Data

        /// <summary>
        /// Content serialization makes the designer write the items one by one, and the editor
        /// attribute supplies the collection editor.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Data"), Description("Gets or sets the items of the List."), Editor(typeof(PictureListItemCollectionEditor), typeof(UITypeEditor))]
        public PictureListItemCollection Items
        {
            get
            {
                return this.m_Items;
            }
            // The back-reference and the change handler move to the new collection. A new
            // collection is sorted at once when Sorted is on.
            set
            {
                // The old collection loses its back-reference and handler first, so it no longer
                // drives this list.
                if(this.m_Items != null)
                {
                    this.m_Items.m_List = null;
                }
                if(m_Items != null)
                {
                    this.m_Items.CollectionModified -= new EventHandler(this.OnCollectionModified);
                }
                this.m_Items = value;
                if(this.m_Items != null)
                {
                    this.m_Items.CollectionModified += new EventHandler(this.OnCollectionModified);
                }
                if(this.m_Items != null)
                {
                    this.m_Items.m_List = this;
                }
                if(this.m_Sorted)
                {
                    this.Sort(this.m_DataSorted);
                }
                this.Invalidate();
            }
        }
        #endregion
        #region Data

        /// <summary>
        /// Returns the Value of the selected item, or null when SelectedIndex is -1 or outside the
        /// current range.
        /// </summary>
        [Description("Gets or sets the value of the member property specified by the ValueMember property."), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedValue
        {
            get
            {
                int index = this.SelectedIndex;
                if(index < 0 || index > this.GetItems().Count - 1)
                {
                    return null;
                }
                PictureListItem item = this.GetItems()[index];
                return this.SelectedItem.Value;
            }
            // Null clears the selection without raising events. Otherwise the first item whose
            // Value equals the argument is selected through SelectedIndex, and no match leaves the
            // selection unchanged.
            set
            {
                if(value == null)
                {
                    this.Unselect();
                    return;
                }
                PictureListItemCollection items = this.GetItems();
                foreach(PictureListItem item in items)
                {
                    int index = 0;
                    // Uses the argument's Equals, so a boxed int 5 does not match an item Value
                    // holding a long 5.
                    if(value.Equals(item.Value))
                    {

                        index = items.IndexOf(item);
                        if(index < 0 || index > this.GetItems().Count - 1)
                        {
                            return;
                        }
                        // Going through SelectedIndex raises the cancellable events, checks
                        // AllowSelect and scrolls the item into view.
                        this.SelectedIndex = index;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The item currently under the pointer, or null; it changes only through AddHotItem and
        /// RemoveHotItem.
        /// </summary>
        [Browsable(false)]
        public PictureListItem HighlightItem
        {
            get
            {
                return this.m_HotTrackItem;
            }
        }

        /// <summary>
        /// Unlike the SelectedIndex setter, assigning an item here does not call EnsureVisible, so
        /// the item may remain off screen.
        /// </summary>
        [Description("Gets or sets the currently selected item in the List."), Browsable(false)]
        public PictureListItem SelectedItem
        {
            get
            {
                return this.m_SelectedItem;
            }
            // Null clears the selection directly without raising the changing or changed events.
            // Items not in the list or not selectable are ignored silently.
            set
            {
                if(value == null)
                {
                    this.m_SelectedItem = value;
                    this.Invalidate();
                    return;
                }
                // Contains is checked on the collection returned by GetItems, which may be sorted
                // first.
                if(!this.GetItems().Contains(value))
                {
                    return;
                }
                if(!value.AllowSelect)
                {
                    return;
                }
                #region args

                SelectedIndexCancelEventArgs args = new SelectedIndexCancelEventArgs(m_SelectedItem, value);
                args.Cancel = false;
                this.OnSelectedIndexChanging(this, args);
                if(args.Cancel)
                {
                    return;
                }
                #endregion
                this.m_SelectedItem = value;
                this.OnSelectedIndexChanged(this, new SelectedIndexEventArgs(this.m_SelectedItem));
                this.Invalidate();
            }
        }

        #region Serializing (Shadowing)

        /// <summary>
        /// Returning false keeps the designer from writing the selection into generated code;
        /// SelectedIndex below does the same.
        /// </summary>
        private bool ShouldSerializeSelectedItem()
        {
            return false;
        }
        #endregion

        /// <summary>
        /// When Sorted is on, the index is the position in the sorted collection.
        /// </summary>
        [Description("Gets or sets the zero-based index of the currently selected item in a List."), Browsable(false)]
        public int SelectedIndex
        {
            get
            {
                return this.GetItems().IndexOf(this.m_SelectedItem);
            }
            // -1 clears the selection through the cancellable events. Other out-of-range values
            // and non-selectable items are ignored without error.
            set
            {
                // Valid values run from -1 to Count - 1. Example: with 5 items, 5 and -2 are
                // ignored silently.
                if(value < -1 || value >= this.GetItems().Count)
                {
                    return;
                }
                PictureListItem item = null;
                if(value >= 0)
                {
                    item = this.GetItems()[value];
                    #region AllowSelect

                    if(!item.AllowSelect)
                    {
                        return;
                    }
                    #endregion
                }
                #region args

                // OldItem is the current selection, and NewItem is null when clearing with -1.
                SelectedIndexCancelEventArgs args = new SelectedIndexCancelEventArgs(m_SelectedItem, item);
                args.Cancel = false;
                this.OnSelectedIndexChanging(this, args);
                if(args.Cancel)
                {
                    return;
                }
                #endregion
                this.m_SelectedItem = item;
                this.OnSelectedIndexChanged(this, new SelectedIndexEventArgs(this.m_SelectedItem));
                // For -1 the item is null, and EnsureVisible returns at once.
                this.EnsureVisible(item);
                this.Invalidate();
            }
        }

        #region Serializing (Shadowing)

        private bool ShouldSerializeSelectedIndex()
        {
            return false;
        }
        #endregion

        /// <summary>
        /// The order is applied lazily: the next read through GetItems performs the sort.
        /// </summary>
        [Category("Behavior"), DefaultValue(false), Description("Gets or sets whether the control has items sorted.")]
        public bool Sorted
        {
            get
            {
                return this.m_Sorted;
            }
            set
            {
                // Clearing m_DataSorted makes the next GetItems call sort again. Turning Sorted
                // off leaves the current order unchanged.
                this.m_Sorted = value;
                this.m_DataSorted = false;
                this.Invalidate();
            }
        }

        #region Force visible methods

        /// <summary>
        /// Resets only the flag, without repainting.
        /// </summary>
        private void ResetSorted()
        {
            this.m_Sorted = false;
        }




        #endregion
        #region Internal

        /// <summary>
        /// Returns the scrollbar only while it is shown, and null otherwise.
        /// </summary>
        internal Control ScrollBar
        {
            // Internal access for code that needs the visible bar, such as its width or position.
            get
            {
                if(this.Controls.Contains((Control)this.m_ScrollBar))
                {
                    return (Control)this.m_ScrollBar;
                }
                return null;
            }
        }
        #endregion
        #region Shadowed

        /// <summary>
        /// These overrides hide inherited appearance properties from the property grid and
        /// IntelliSense; the control's look comes from Style and ThemeStyle, and the values pass
        /// straight to the base class.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                base.BackgroundImage = value;
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override ImageLayout BackgroundImageLayout
        {
            get
            {
                return base.BackgroundImageLayout;
            }
            set
            {
                base.BackgroundImageLayout = value;
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override RightToLeft RightToLeft
        {
            get
            {
                return base.RightToLeft;
            }
            set
            {
                base.RightToLeft = value;
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        /// <summary>
        /// Declared without override, so it hides Control.Text; callers holding the control as
        /// Control reach the base property directly, which gives the same value here.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        #endregion
        #region Data

        /// <summary>
        /// The converter makes the designer offer the form's data sources in the property grid.
        /// </summary>
        [Category("Data"), Description("Gets or sets the data source."), DefaultValue(null), TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design")]
        public object DataSource
        {
            get
            {
                return this.m_DataSource;
            }
            // Binding is deferred to the next paint so that several data properties can be set
            // before one DataBind runs. In design mode nothing is bound.
            set
            {
                this.m_DataSource = value;
                #region DesignMode

                // In design mode the value is stored but nothing is bound and no rebind is
                // flagged.
                if(this.DesignMode)
                {
                    return;
                }
                #endregion
                // Only a flag is set here, so assigning several data properties in a row leads to
                // one DataBind on the next paint.
                this.m_BindData = true;
                this.Invalidate();
            }
        }
        #region Data

        /// <summary>
        /// A null member name is stored as an empty string.
        /// </summary>
        [Description("Gets or sets the display member text."), DefaultValue(""), Category("Data"), Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        public string DisplayMemberText
        {
            get
            {
                return this.m_DisplayMemberText;
            }
            set
            {
                this.m_DisplayMemberText = value;
                if(this.m_DisplayMemberText == null)
                {
                    this.m_DisplayMemberText = string.Empty;
                }
                #region DesignMode

                if(this.DesignMode)
                {
                    return;
                }
                #endregion
                this.m_BindData = true;
                this.Invalidate();
            }
        }
        #region Data

        /// <summary>
        /// Also normalises null to empty and defers binding to the next paint.
        /// </summary>
        [Category("Data"), Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"), Description("Gets or sets the display member picture source."), DefaultValue("")]
        public string DisplayMemberPictureSource
        {
            get
            {
                return this.m_DisplayMemberPictureSource;
            }
            set
            {
                this.m_DisplayMemberPictureSource = value;
                if(this.m_DisplayMemberPictureSource == null)
                {
                    this.m_DisplayMemberPictureSource = string.Empty;
                }
                #region DesignMode

                if(this.DesignMode)
                {
                    return;
                }
                #endregion
                this.m_BindData = true;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Also normalises null to empty and defers binding to the next paint.
        /// </summary>
        [Category("Data"), Description("Gets or sets the value member."), Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"), DefaultValue("")]
        public string ValueMember
        {
            get
            {
                return this.m_ValueMember;
            }
            set
            {
                this.m_ValueMember = value;
                if(this.m_ValueMember == null)
                {
                    this.m_ValueMember = string.Empty;
                }
                #region DesignMode

                if(this.DesignMode)
                {
                    return;
                }
                #endregion
                this.m_BindData = true;
                this.Invalidate();
            }
        }

        /// <summary>
        /// DataMember flags a rebind in the same way; its value is stored exactly as given.
        /// </summary>
        [DefaultValue(""), Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"), Category("Data"), Description("Gets or sets the data member.")]
        public string DataMember
        {
            get
            {
                return this.m_DataMember;
            }
            set
            {
                this.m_DataMember = value;
                #region DesignMode

                if(this.DesignMode)
                {
                    return;
                }
                #endregion
                this.m_BindData = true;
                this.Invalidate();
            }
        }

        private DataSet DataSet
        {
            get
            {
                return this.m_DataSet;
            }
            set
            {
                this.m_DataSet = value;
            }
        }
        #endregion
        #endregion
        #endregion
        #endregion
        #endregion
        #endregion
        #region ISupportInitialize Members

        /// <summary>
        /// Suppresses all painting until EndInit, so designer code can set properties in any order.
        /// </summary>
        public void BeginInit()
        {
            this.m_Initializing = true;
        }

        /// <summary>
        /// Painting resumes after initialisation. Themed scrollbar colours are applied here because
        /// ThemeStyle may have been set while initialising.
        /// </summary>
        public void EndInit()
        {
            // The flag is cleared before the repaint request so the queued paint is not skipped.
            this.m_Initializing = false;
            this.Invalidate();
            this.m_Initialized = true;
            // Applies hue and saturation to an Office scrollbar after the theme values have been
            // set.
            this.ThemeStyleInvalidate();
        }
        #endregion
        #region IDropDownControl Members


        /// <summary>
        /// Text shown by a hosting drop-down for the current selection.
        /// </summary>
        [Browsable(false)]
        public string DropDownSelectionText
        {
            // The selected item's text, or an empty string when nothing is selected.
            get
            {
                #region Nullbox

                if(this.m_SelectedItem == null)
                {
                    return string.Empty;
                }
                #endregion
                return this.m_SelectedItem.Text;
            }
        }

        #region Public

        /// <summary>
        /// The selected item itself, or null when nothing is selected, typed as object.
        /// </summary>
        [Browsable(false)]
        public object DropDownSelectionItem
        {
            get
            {
                return this.m_SelectedItem;
            }
        }
        #endregion
        #endregion
    }
}
