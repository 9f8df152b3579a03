/*
 * Draws and drives an owner-painted, scrollable list control for Windows Forms. In OnPaint,
 * PaintItems and OnPaintItem measure, place and paint every item. They store each item's on-screen
 * Rectangle and unscrolled Origin, and they refill m_VisibleItems for later mouse hit tests.
 * Scrolling is a single offset, m_Scroll, kept in step with a vertical scroll bar child;
 * EnsureScrollBarVisible adds or removes that bar once the content height summed in m_TopY is
 * known. Clicks, arrow and page keys, and the SelectedItem, SelectedIndex and SelectedValue
 * setters each raise a cancelable SelectedIndexChanging before storing the item and raising
 * SelectedIndexChanged. Style, theme, size and collection changes reset the cached shape and
 * geometry flags and invalidate. The data-source properties only set a pending flag, and the next
 * paint turns that flag into a DataBind call.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Collections;

using ObriRex.EntrySet.Lists.Design;
using ObriRex.EntrySet.Common;

#endregion

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Represents the ListBox control.
    /// </summary>
    [
    Serializable(),
    DefaultEvent( "SelectedIndexChanged" ),
    LicenseProvider( typeof( LicenseKit.EncryptedLicenseProvider ) ),
    ToolboxBitmap( typeof( ListBox ), "Toolbox_EntrySet.bmp" ),
    DefaultProperty( "Style" ),
    Designer( typeof( ListBoxDesigner ) ),
    ToolboxItem( true )
    ]
    public class ListBox : Control, ISupportInitialize, IDropDownControl
    {
        #region delegate: SelectedIndexChangedEventHandler

        /// <summary>
        /// Represents the method that will handle the
        /// selection changed event of a <see cref="ListBox"/>.
        /// </summary>
        public delegate void SelectedIndexChangedEventHandler( object sender, SelectedIndexEventArgs e );

        /// <summary>
        /// Represents the method that will handle the
        /// selection changing event of a <see cref="ListBox"/>.
        /// </summary>
        public delegate void SelectedIndexChangingEventHandler( object sender, SelectingIndexCancelEventArgs e );

        /// <summary>
        /// Represents the method that will handle the
        /// mouse enter event of a <see cref="ListBox"/> item.
        /// </summary>
        public delegate void ItemMouseEnterEventHandler( object sender, ItemMouseEnterEventArgs e );

        /// <summary>
        /// Represents the method that will handle the
        /// mouse leaving event of a <see cref="ListBox"/> item.
        /// </summary>
        public delegate void ItemMouseLeaveEventHandler( object sender, ItemMouseLeaveEventArgs e );

        /// <summary>
        /// Represents the method that will handle the
        /// item deleting event of a <see cref="ListBox"/>.
        /// </summary>
        public delegate void ItemDeletingEventHandler( object sender, ItemDeletingCancelEventArgs e );

        /// <summary>
        /// Represents the method that will handle the
        /// item deleted event of a <see cref="ListBox"/>.
        /// </summary>
        public delegate void ItemDeletedEventHandler( object sender, ItemDeletedEventArgs e );

        /// <summary>
        /// Represents the method that will handle the
        /// item binding event of a <see cref="ListBox"/>.
        /// </summary>
        public delegate void ItemBindingEventHandler( object sender, ItemBindingEventArgs e );

        /// <summary>
        /// Represents the method that will handle the
        /// item bound event of a <see cref="ListBox"/>.
        /// </summary>
        public delegate void ItemBoundEventHandler( object sender, ItemBoundEventArgs e );

        #endregion

        #region member variable

        /// <summary>
        /// Set on the first Dispose call. It makes later Dispose calls do nothing, and it makes
        /// OnPaint return before touching fields that Dispose has nulled.
        /// </summary>
        private bool m_Disposed = false;

        /// <summary>
        /// Always assigned through the ThemeStyle property, so that its OnInvalidate event is
        /// hooked to m_ThemeStyle_OnInvalidate and unhooked again when it is replaced.
        /// </summary>
        private ListBoxThemeStyle m_ThemeStyle;

        /// <summary>
        /// ShowAlternateItems member variable.
        /// </summary>
        private bool m_ShowAlternateItems;

        /// <summary>
        /// Shadow.
        /// </summary>
        private Shadow m_Shadow = Shadow.None;

        /// <summary>
        /// Style member variable.
        /// </summary>
        private ListBoxStyle m_Style;

        /// <summary>
        /// ShowFocus member variable.
        /// </summary>
        private bool m_ShowFocus = true;

        /// <summary>
        /// Items member variable.
        /// </summary>
        private ListBoxItemCollection m_Items;

        /// <summary>
        /// Format member variable.
        /// </summary>
        private string m_Format = string.Empty;

        /// <summary>
        /// LastMousePos member variable.
        /// </summary>
        private Point m_LastMousePos;

        /// <summary>
        /// SelectedItem member variable.
        /// </summary>
        private ListBoxItem m_SelectedItem;

        /// <summary>
        /// HotTrackItem member variable.
        /// </summary>
        private ListBoxItem m_HotTrackItem;

        /// <summary>
        /// ShapeSet member variable.
        /// </summary>
        private bool m_ShapeSet = false;

        /// <summary>
        /// FirstItemsPaint member variable.
        /// </summary>
        private bool m_FirstItemsPaint = true;

        /// <summary>
        /// VisibleItems member variable.
        /// </summary>
        private ArrayList m_VisibleItems = new ArrayList();

        /// <summary>
        /// ItemImageList member variable.
        /// </summary>
        private ImageList m_ImageList = new ImageList();

        /// <summary>
        /// Sorted member variable.
        /// </summary>
        private bool m_Sorted = false;

        /// <summary>
        /// DataSorted member variable.
        /// </summary>
        private bool m_DataSorted = false;

        /// <summary>
        /// ScrollBar member variable.
        /// </summary>
        private IScrollbar m_ScrollBar;

        /// <summary>
        /// ScrollbarTheme member variable.
        /// </summary>
        private ScrollbarTheme m_ScrollbarTheme = ScrollbarTheme.System;

        /// <summary>
        /// Scroll member variable.
        /// </summary>
        private int m_Scroll = 0;

        /// <summary>
        /// TopY member variable.
        /// </summary>
        private int m_TopY = 0;

        /// <summary>
        /// Initializing member variable.
        /// </summary>
        private bool m_Initializing = false;

        /// <summary>
        /// Initialized member variable.
        /// </summary>
        private bool m_Initialized = false;

        /// <summary>
        /// TextAlign member variable.
        /// </summary>
        private ListBoxTextAlign m_TextAlign = ListBoxTextAlign.Left;

        /// <summary>
        /// ItemGap member variable.
        /// </summary>
        private int m_ItemGap = 0;

        /// <summary>
        /// BindData member variable.
        /// </summary>
        private bool m_BindData = false;

        /// <summary>
        /// AllowDataItem member variable.
        /// </summary>
        private bool m_AllowDataItem = false;

        #endregion

        /// <summary>
        /// The setup order matters here. The style object exists before the items and theme are
        /// attached, and the scroll bar is created and wired but not yet added to Controls.
        /// EnsureScrollBarVisible adds it only once painted content is taller than the control.
        /// </summary>
        public ListBox()
        {
            // Runs before any other setup. Later painting and input paths consult
            // RuntimeEngine.EvalEnd to decide whether to draw and react at all.
            RuntimeEngine.Run( GetType(), this );

            // AllPaintingInWmPaint together with DoubleBuffer paints background and items into one
            // off-screen buffer, so the many per-item draws do not flicker.
            SetStyle( ControlStyles.AllPaintingInWmPaint, true );
            SetStyle( ControlStyles.DoubleBuffer, true );
            // Windows Forms rejects a transparent BackColor unless this style is set, so this line
            // must come before BackColor is set to Color.Transparent below.
            SetStyle( ControlStyles.SupportsTransparentBackColor, true );
            // Lets the control take focus. Keyboard navigation in ProcessCmdKey and the focus
            // rectangles drawn in OnPaint and OnPaintItemSelection depend on that.
            this.SetStyle( ControlStyles.Selectable, true );

            // Assigned to the field rather than the Style property, so the setter's event hook
            // does not run. The OnInvalidate subscription is therefore added by hand two lines
            // later.
            this.m_Style = new ListBoxStyle();
            // Goes through the Items setter, which attaches the collection to this control and
            // wires CollectionModified before any paint can happen.
            this.Items = new ListBoxItemCollection( this );
            this.m_Style.OnInvalidate += new EventHandler( OnInvalidate );
            this.BackColor = Color.Transparent;

            //
            // use system vscrollbar theme
            //
            m_ScrollBar = new ObriRex.EntrySet.Controls.SystemVScrollBar();


            // Every scroll bar move updates m_Scroll and invalidates through OnScrollBarScroll.
            // The same handler is detached and reattached whenever the theme swaps the scroll bar
            // instance.
            m_ScrollBar.Scroll += new ScrollEventHandler( OnScrollBarScroll );

            // The default designer size is 192 by 235 pixels. Setting it raises the size-changed
            // and resize overrides, which reset the cached shape and item geometry.
            Size = new Size( 192, 235 );

            m_Items.CollectionModified += new EventHandler( OnCollectionModified );
            m_Items.m_List = this;
            // Assigned last, through the property, so that m_ThemeStyle_OnInvalidate is subscribed
            // only after the style, items and scroll bar already exist.
            this.ThemeStyle = new ListBoxThemeStyle();
        }

        /// <summary>
        /// Tears down in a fixed order. Image list (only when disposing), visible-item cache,
        /// items, style and theme objects, cached item references, collection and scroll bar
        /// handlers, and finally base.Dispose. The m_Disposed flag makes a second call return
        /// immediately.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( !m_Disposed ) {
                m_Disposed = true;
                if( disposing && m_ImageList != null ) {
                    m_ImageList.Dispose(); m_ImageList = null;
                }

                if( m_VisibleItems != null ) {
                    m_VisibleItems.Clear();
                    m_VisibleItems = null;
                }

                // Runs while m_Items is still set; the field itself is only released a few lines
                // further down.
                Items.Clear();
                // Assigned through the properties rather than the fields, so each setter removes
                // this control's OnInvalidate handlers from the old style objects before dropping
                // them.
                Style = null;
                ThemeStyle = null;

                m_SelectedItem = null;
                m_HotTrackItem = null;

                // Unhooks CollectionModified and detaches the collection's Parent, so the
                // collection no longer points back at a disposed control.
                if( m_Items != null ) {
                    m_Items.CollectionModified -= new EventHandler(OnCollectionModified);
                    m_Items.Parent = null;
                    m_Items = null;
                }

                // Only the Scroll handler is removed here. While the bar is in Controls,
                // base.Dispose disposes it along with the other child controls.
                if( m_ScrollBar != null ) {
                    m_ScrollBar.Scroll -= new ScrollEventHandler(OnScrollBarScroll);
                    m_ScrollBar = null;
                }

                base.Dispose( disposing );
            }
        }

        /// <summary>
        /// Disposes with disposing set to true, so the image list is also released. It then
        /// suppresses finalization, because all cleanup has already run.
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        /// Scrolls a item of index.
        /// </summary>
        public void ScrollToItem( int index )
        {
            // A negative index scrolls to the top and returns at once. It skips the measuring
            // paint and leaves m_Scroll unchanged until the scroll bar's own event or the next
            // scroll path updates it.
            if( index < 0 ) {
                m_ScrollBar.Value = 0;
                return;
            }

            // paint first
            this.PaintItems( new PaintEventArgs( CreateGraphics(), new Rectangle( this.Location, this.Size ) ), true );

            //
            // calculate position
            //
            int pos = 0;

            // Sums the row pitch of every item before the target, using the heights measured by
            // the paint pass above. Example: three earlier rows of height 16 with ItemGap 0 give
            // pos = 3 × (16 + 2 + 0) = 54.
            for( int i=0; i<index; ++i ) {
                pos += Items.ListBoxCollection[i].Rectangle.Height + 2 + m_ItemGap;
            }

            // Passing true re-lays out and adds the bar when the measured content is taller than
            // the control. The Controls check that follows then shows whether scrolling is
            // possible at all.
            EnsureScrollBarVisible( true );
            // Without a scroll bar every item already fits, so the position is reset to the top.
            if( !this.Controls.Contains( (Control) m_ScrollBar ) ) {
                m_ScrollBar.Value = 0;
            }
            else if( pos > m_ScrollBar.Maximum - m_ScrollBar.Height ) {
                // Clamps to the last scroll value that still fills the view. Example: Maximum 400
                // and bar height 233 limit the value to 167, however far down the item is.
                m_ScrollBar.Value = m_ScrollBar.Maximum - m_ScrollBar.Height;
            }
            else {
                m_ScrollBar.Value = pos;
            }

            // Copies the final bar value into m_Scroll, which OnPaintItem subtracts from every row
            // position when it repaints.
            m_Scroll = m_ScrollBar.Value;
            Invalidate();
        }
        /// <summary>
        /// Binds a item of index.
        /// </summary>
        public void ItemDataBind( int index, object dataObject )
        {
            // Only the upper bound is checked against the internal item wrapper list. A fresh
            // ListBoxBindingManager is created on every call, which then updates just this one
            // wrapper from dataObject.
            if( this.m_Items.ListBoxCollection.Count <= index ) {
                throw new IndexOutOfRangeException();
            }
            ListBoxBindingManager pBindManager = new ListBoxBindingManager( this );
            ListBoxItem pItem = this.m_Items.ListBoxCollection[ index ];

            pBindManager.UpdateItem( pItem, dataObject );
        }

        /// <summary>
        /// Binds a item of index.
        /// </summary>
        public void ItemDataBind( int index )
        {
            // This overload checks against Items.Count instead of the wrapper list. It rebinds the
            // item from its own stored DataItem, and does nothing when that DataItem is null.
            if( Items.Count <= index ) {
                throw new IndexOutOfRangeException();
            }
            if( this.m_Items.ListBoxCollection[ index ].DataItem != null ) {
                this.ItemDataBind( index, this.m_Items.ListBoxCollection[ index ].DataItem );
            }
        }

        /// <summary>
        /// Returns the DataItem stored on the wrapper at index, or throws IndexOutOfRangeException
        /// when index is at or past the wrapper count.
        /// </summary>
        public object GetDataItem( int index )
        {
            if( this.m_Items.ListBoxCollection.Count <= index ) {
                throw new IndexOutOfRangeException();
            }

            return this.m_Items.ListBoxCollection[ index ].DataItem;
        }

        /// <summary>
        /// Rebinds the whole list through a new binding manager. It then clears m_BindData, so the
        /// pending-bind check in OnPaint does not run the same binding again.
        /// </summary>
        public void DataBind()
        {
            ListBoxBindingManager pBindManager = new ListBoxBindingManager( this );
            pBindManager.BindData();
            m_BindData = false;
        }

        /// <summary>
        /// Returns the item's style value boxed as object, picked by property name. A null item, or
        /// a null or empty name, gives null, and so does any name not listed. The typed ItemStyle_
        /// wrappers cast that result, so a null result becomes a NullReferenceException for the
        /// value-type wrappers.
        /// </summary>
        private object GetItemStyle( ListBoxItem item, string propertyName )
        {
            if( item == null || propertyName == null || propertyName == string.Empty )
                return null;

            // Alternating items take their border, fore, back and fade colours and their border
            // style from the Alternating* members. Font and FillStyle come from the same members
            // in both branches.
            if( item.IsAlternating ) {
                switch( propertyName ) {
                    case "Font":
                        return Style.ListStyle.Font;
                    case "BorderColor":
                        return Style.ListStyle.AlternatingBorderColor;
                    case "BorderStyle":
                        return Style.ListStyle.AlternatingBorderStyle;
                    case "ForeColor":
                        return Style.ListStyle.AlternatingForeColor;
                    case "BackColor":
                        return Style.ListStyle.AlternatingBackColor;
                    case "FadeColor":
                        return Style.ListStyle.AlternatingFadeColor;
                    case "FillStyle":
                        return Style.ListStyle.ItemFillStyle;
                }
            }
            else {
                switch( propertyName ) {
                    case "Font":
                        return Style.ListStyle.Font;
                    case "BorderColor":
                        return Style.ListStyle.ItemBorderColor;
                    case "BorderStyle":
                        return Style.ListStyle.ItemBorderStyle;
                    case "ForeColor":
                        return Style.ListStyle.ItemForeColor;
                    case "BackColor":
                        return Style.ListStyle.ItemBackColor;
                    case "FadeColor":
                        return Style.ListStyle.ItemFadeColor;
                    case "FillStyle":
                        return Style.ListStyle.ItemFillStyle;
                }
            }

            // Reached only for names missing from both switch statements.
            return null;
        }

        /// <summary>
        /// Gets a item at point.
        /// </summary>
        public object GetItemAtPoint( Point p )
        {
            // Hit-tests against each item's Rectangle as stored by the last paint, in client
            // coordinates after scrolling, and returns the first match. Items whose geometry was
            // reset to Rectangle.Empty never match. Calling GetItems here can rebuild or sort the
            // wrapper list first.
            foreach( ListBoxItem item in this.GetItems() ) {
                if( item.Rectangle.Contains( p.X, p.Y ) ) {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Scrolls just far enough for the item to be fully visible, leaving a 2-pixel margin at
        /// the bottom and a 4-pixel margin at the top. The pdate flag limits repainting to calls
        /// that actually moved the view.
        /// </summary>
        public void EnsureVisible( object item )
        {
            bool pdate = false;

            // Looks the item up by the object callers see (MainObject), not by the internal
            // wrapper.
            ListBoxItem lstItem = m_Items.ListBoxCollection.FindItem( item );
            if( lstItem == null )
                return;

            // An empty Rectangle means the item has not been laid out since the last geometry
            // reset. Refresh paints at once, so Rectangle and Origin are valid before the checks
            // below.
            if( lstItem.Rectangle == System.Drawing.Rectangle.Empty )
                Refresh();

            // Without a scroll bar all content already fits, so there is nothing to scroll.
            if( !this.Controls.Contains( (Control) m_ScrollBar ) )
                return;

            // Origin is the unscrolled content position, so Origin + height − m_Scroll is the
            // item's bottom on screen. Example: Height 235, Origin 300, item height 16, m_Scroll 0
            // gives 316 > 233, so m_Scroll becomes −235 + 2 + 300 + 16 + 2 = 85, capped at the
            // bar's Maximum.
            if( lstItem.Origin + lstItem.Rectangle.Height - m_Scroll > Height - 2 ) {
                this.m_Scroll = -Height + 2 + lstItem.Origin + lstItem.Rectangle.Height + 2;
                if( m_Scroll > m_ScrollBar.Maximum ) {
                    m_Scroll = m_ScrollBar.Maximum;
                }

                m_ScrollBar.Value = m_Scroll;
                pdate = true;
            }

            // Runs after the bottom check, so an item taller than the view ends up aligned to the
            // top. Example: Origin 50 with m_Scroll 80 gives −30 < 4, so m_Scroll becomes 46, and
            // never less than 0.
            if( lstItem.Origin - m_Scroll < 4 ) {
                this.m_Scroll = lstItem.Origin - 4;
                if( m_Scroll < 0 ) {
                    m_Scroll = 0;
                }

                m_ScrollBar.Value = m_Scroll;
                pdate = true;
            }

            if( pdate ) {
                Invalidate();
            }
        }

        /// <summary>
        /// Draws inner shadow strips along the edges chosen by the Shadow property, inset past the
        /// border and kept clear of the scroll bar. The Full value draws all four edges, TopLeft
        /// draws top and left, and BottomRight draws right and bottom.
        /// </summary>
        protected virtual void OnPaintShadow( PaintEventArgs e )
        {
            int l = 0;
            int t = 0;
            int w = this.Width;
            int h = this.Height;
            int realHeight = this.Height;

            // Dot and Solid borders are 1 pixel wide, so the shadow starts at 1,1. Example: a 192
            // × 235 control gives w 190, realHeight 233 and h 232.
            if( Style.BackgroundStyle.BorderStyle == BorderStyle.Dot || Style.BackgroundStyle.BorderStyle == BorderStyle.Solid ) {
                l++;
                t++;
                w = w - 2;
                realHeight = realHeight - 2;
                h = h - 3;
            }
            else if( Style.BackgroundStyle.BorderStyle == BorderStyle.Double ) {
                t += 2;
                l += 2;
                w -= 3;
                realHeight -= 3;
                h -= 5;
            }

            // Keeps the top, right and bottom shadows out from under the scroll bar when it is
            // shown.
            if( this.Controls.Contains( (Control) m_ScrollBar ) ) {
                w = w - m_ScrollBar.Width;
            }

            // The top shadow belongs to Top, TopLeft and Full.
            if( this.Shadow == Shadow.TopLeft || this.Shadow == Shadow.Top || this.Shadow == Shadow.Full ) {
                ObriRex.EntrySet.Common.DrawUtils.DrawShadowTop( e.Graphics, l, t, w, this.Style.ListStyle.ShadowColor );
            }

            // The left shadow belongs to Left, TopLeft and Full.
            if( this.Shadow == Shadow.TopLeft || this.Shadow == Shadow.Left || this.Shadow == Shadow.Full ) {
                ObriRex.EntrySet.Common.DrawUtils.DrawShadowLeft( e.Graphics, l, t, h, this.Style.ListStyle.ShadowColor );
            }

            // The right shadow belongs to Right, BottomRight and Full. It is drawn at x = w, which
            // is already narrowed for border and scroll bar.
            if( this.Shadow == Shadow.Right || this.Shadow == Shadow.BottomRight || this.Shadow == Shadow.Full ) {
                ObriRex.EntrySet.Common.DrawUtils.DrawShadowRight( e.Graphics, w, t, h, this.Style.ListStyle.ShadowColor );
            }

            // The bottom shadow uses realHeight, so it sits just inside the bottom border, while h
            // above controls the length of the left and right strips.
            if( this.Shadow == Shadow.Bottom || this.Shadow == Shadow.BottomRight || this.Shadow == Shadow.Full ) {
                ObriRex.EntrySet.Common.DrawUtils.DrawShadowBottom( e.Graphics, l, realHeight, w, this.Style.ListStyle.ShadowColor );
            }
        }

        /// <summary>
        /// Paints in a fixed order: pending data binding, items, designer hint, border, window
        /// shape, shadow, then an empty-list focus rectangle. Items are drawn before the border so
        /// that the border always ends up on top of item edges.
        /// </summary>
        protected override void OnPaint( PaintEventArgs e )
        {
            // After Dispose several fields are null, so painting must stop here.
            if( m_Disposed )
                return;
            // Between BeginInit and EndInit nothing is painted. This avoids laying out items while
            // the designer is still assigning properties one by one.
            if( m_Initializing )
                return;

            base.OnPaint( e );

            // Outside the designer, when RuntimeEngine.EvalEnd is set, the whole client area is
            // replaced by a red crossed box with a message. Nothing else is painted, and the item,
            // border and input paths below return early for the same flag.
            if( !DesignMode && RuntimeEngine.EvalEnd ) {
                e.Graphics.DrawRectangle( Pens.Red, 0, 0, this.Width - 1, this.Height - 1 );
                e.Graphics.DrawLine( Pens.Red, 0, 0, this.Width, this.Height );
                e.Graphics.DrawLine( Pens.Red, 0, this.Height - 1, this.Width, 0 );

                int l = 6;
                int t = this.Height / 4 - 10;
                int w = this.Width - 12;
                int h = this.Height;
                StringFormat sFormat = new StringFormat();
                sFormat.Alignment = StringAlignment.Center;

                e.Graphics.DrawString( "Trial expired.", new Font( FontFamily.GenericSansSerif, 8.25f ), Brushes.Red, new RectangleF( l, t, w, h ), sFormat );

                sFormat.Dispose();

                return;
            }

            // The finally block clears m_BindData even when DataBind throws, so a failing data
            // source is not retried on every later paint.
            try {
                // dataBind
                if( m_BindData ) {
                    DataBind();
                }
            }
            finally {
                m_BindData = false;
            }

            // Goes through the virtual OnPaintItems. This pass also updates m_TopY, the
            // visible-item list and the scroll bar.
            OnPaintItems( e );

            // In the designer an empty list shows a grey centred hint roughly halfway down, so the
            // control is not invisible on a transparent background.
            if( Items.Count == 0 && this.DesignMode ) {
                int l = 6;
                int t = this.Height / 2 - 10;
                int w = this.Width - 12;
                int h = this.Height;
                StringFormat sFormat = new StringFormat();
                sFormat.Alignment = StringAlignment.Center;

                e.Graphics.DrawString( "Please, use right click mouse to add items.", new Font( FontFamily.GenericSansSerif, 8.25f ), Brushes.Gray, new RectangleF( l, t, w, h ), sFormat );

                sFormat.Dispose();
            }

            // Border, shape and shadow come after the items so that they are drawn over item
            // edges. OnSetShape returns at once unless its cached flag has been reset.
            OnPaintBorder( e );
            OnSetShape();
            OnPaintShadow( e );

            // The dotted focus frame is drawn only when the list is empty. With items present, the
            // focus cue comes from OnPaintItemSelection around the selected row.
            if( Focused && ShowFocus ) {
                Pen fPen = new Pen( Color.Black );
                fPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                if( m_Items.Count <= 0 ) {
                    e.Graphics.DrawRectangle( fPen, new Rectangle( 2, 2, this.Width - 5, this.Height - 5 ) );
                }

                fPen.Dispose();
                fPen = null;
            }
        }

        /// <summary>
        /// Sets the window Region to match the border shape, at most once until m_ShapeSet is
        /// cleared again by resizing, style or collection changes, or scroll bar removal. The
        /// previous Region is disposed before it is replaced.
        /// </summary>
        protected virtual void OnSetShape()
        {
            if( !DesignMode && RuntimeEngine.EvalEnd )
                return;

            if( m_ShapeSet )
                return;

            m_ShapeSet = true;

            // set shape
            if( Style.BackgroundStyle.Shape == EntrySet.Theme.Classic ) {
                // The Classic shape is a plain rectangle covering the whole client area.
                Region Region = new Region( new Rectangle( 0, 0, Width, Height ) );
                if( this.Region != null ) {
                    this.Region.Dispose();
                }
                this.Region = Region;
            }
            else if( Style.BackgroundStyle.Shape == EntrySet.Theme.Vista ) {
                // The Vista shape cuts each corner diagonally, by about 2 pixels at the top and 3
                // at the bottom. The region's own right and bottom edges lie at Width and Height.
                System.Drawing.Drawing2D.GraphicsPath GP = new System.Drawing.Drawing2D.GraphicsPath();
                GP.StartFigure();
                int x = 0;
                int y = 0;
                int h = this.Height;
                int w = this.Width;
                GP.AddLine(x + 2, y, (x + w) - 2, y);
                GP.AddLine(x + w, y + 2, x + w, (y + h) - 3);
                GP.AddLine((x + w) - 3, y + h, x + 2, y + h);
                GP.AddLine(x, (y + h) - 3, x, y + 2);
                GP.CloseFigure();

                if( this.Region != null ) {
                    this.Region.Dispose();
                }
                this.Region = new Region( GP );
            }
        }

        /// <summary>
        /// Paints the border.
        /// </summary>
        protected virtual void OnPaintBorder( PaintEventArgs e )
        {
            if( !DesignMode && RuntimeEngine.EvalEnd )
                return;

            // The border is drawn at the full client size. Rectangles use w − 1 and h − 1 so that
            // the 1-pixel pen stays inside the control.
            int l = 0;
            int t = 0;
            int w = this.Width;
            int h = this.Height;

            // classic border
            if( Style.BackgroundStyle.Shape == EntrySet.Theme.Classic ) {
                // solid border
                if( m_Style.BackgroundStyle.BorderStyle == BorderStyle.Solid ) {
                    // Each branch creates its own Pen and disposes it after drawing.
                    Pen BDPen = new Pen( m_Style.BackgroundStyle.BorderColor );
                    e.Graphics.DrawRectangle( BDPen, l, t, w - 1, h - 1 );

                    BDPen.Dispose();
                    BDPen = null;
                }

                // double border
                else if( m_Style.BackgroundStyle.BorderStyle == BorderStyle.Double ) {
                    // A double border is two nested 1-pixel rectangles, the inner one inset by 1
                    // on every side. This is why other paths treat the double border as 2 pixels
                    // wide.
                    Pen BDPen = new Pen( m_Style.BackgroundStyle.BorderColor );
                    e.Graphics.DrawRectangle( BDPen, l, t, w - 1, h - 1 );
                    e.Graphics.DrawRectangle( BDPen, l + 1, t + 1, w - 3, h - 3 );


                    BDPen.Dispose();
                    BDPen = null;
                }

                // dotted border
                else if( m_Style.BackgroundStyle.BorderStyle == BorderStyle.Dot ) {
                    Pen BDPen = new Pen( m_Style.BackgroundStyle.BorderColor );
                    BDPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    e.Graphics.DrawRectangle( BDPen, l, t, w - 1, h - 1 );

                    BDPen.Dispose();
                    BDPen = null;
                }
            }

            // Vista Border			
            else if( Style.BackgroundStyle.Shape == EntrySet.Theme.Vista ) {
                // The same chamfered outline as the Vista region, but the right and bottom lines
                // are pulled in to w − 1 and h − 1 so the stroke falls inside the clipped region.
                System.Drawing.Drawing2D.GraphicsPath GP = new System.Drawing.Drawing2D.GraphicsPath();
                GP.StartFigure();
                GP.AddLine( l + 2, t, (l + w) - 2, t );
                GP.AddLine( l + w - 1, t + 2, l + w - 1, (t + h) - 3 );
                GP.AddLine( (l + w) - 3, t + h - 1, l + 2, t + h - 1 );
                GP.AddLine( l, (t + h) - 3, l, t + 2 );
                GP.CloseFigure();

                // solid border
                if( m_Style.BackgroundStyle.BorderStyle == BorderStyle.Solid ) {
                    Pen BDPen = new Pen( m_Style.BackgroundStyle.BorderColor );
                    e.Graphics.DrawPath( BDPen, GP );

                    BDPen.Dispose();
                    BDPen = null;
                }

                // double border
                else if( m_Style.BackgroundStyle.BorderStyle == BorderStyle.Double ) {
                    Pen BDPen = new Pen( m_Style.BackgroundStyle.BorderColor );
                    e.Graphics.DrawPath( BDPen, GP );
                    // For Vista, the inner line of a double border is a plain rectangle, not a
                    // second chamfered path.
                    e.Graphics.DrawRectangle( BDPen, l + 1, t + 1, w - 3, h - 3 );

                    BDPen.Dispose();
                }

                // dotted border
                else if( m_Style.BackgroundStyle.BorderStyle == BorderStyle.Dot ) {
                    // The dotted Vista border strokes the chamfered path with a dotted pen.
                    Pen BDPen = new Pen( m_Style.BackgroundStyle.BorderColor );
                    BDPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    e.Graphics.DrawPath( BDPen, GP );

                    BDPen.Dispose();
                    BDPen = null;
                }
            }
        }

        /// <summary>
        /// Paints the items.
        /// </summary>
        protected virtual void OnPaintItems( PaintEventArgs e )
        {
            // The virtual entry point always paints for real. PaintItems with true is used only by
            // ScrollToItem, for a layout pass that draws nothing.
            PaintItems( e, false );
        }

        /// <summary>
        /// Lays out all items top to bottom in one pass. It resets m_TopY, computes the scroll
        /// bar's width, optionally clears stale geometry, and has OnPaintItem place and draw each
        /// row. It then lets EnsureScrollBarVisible react to the final content height in m_TopY.
        /// </summary>
        private void PaintItems( PaintEventArgs e, bool scrollToRow )
        {
            if( !DesignMode && RuntimeEngine.EvalEnd ) {
                return;
            }

            // Content starts 4 pixels plus ItemGap below the top. m_TopY then grows by one row
            // pitch per item.
            m_TopY = 4 + m_ItemGap;

            int vWidth = 0;
            // The scroll bar's width is measured from its Left to the control's right edge.
            // Example: Width 192 with a 17-pixel bar at Left 173 gives vWidth 19. Without a bar
            // the value is 2.
            if( this.Controls.Contains( (Control) m_ScrollBar ) ) {
                vWidth = this.Width - m_ScrollBar.Left;
            }
            else {
                vWidth = 2;
            }

            // After a resize, a style or collection change, or adding or removing the scroll bar,
            // the stored geometry is stale. Every item's Rectangle is emptied and its Origin set
            // to −1, so EnsureVisible and hit tests never use old positions.
            if( this.m_FirstItemsPaint ) {
                this.m_FirstItemsPaint = false;

                foreach( ListBoxItem item in GetItems() ) {
                    item.Rectangle = Rectangle.Empty;
                    item.Origin = -1;
                }
            }

            // Rebuilt on every pass, so mouse move and click only test rows that intersected the
            // view during the latest paint.
            m_VisibleItems.Clear();

            bool first = true;

            // Only the first item gets isFirstItem true, which OnPaintItem needs for the one-pixel
            // double-border shift. The next row starts after this row's Rectangle height plus 2
            // plus ItemGap.
            foreach( ListBoxItem item in GetItems() ) {
                OnPaintItem( item, e, vWidth, first, scrollToRow );

                first = false;

                m_TopY += item.Rectangle.Height + 2 + m_ItemGap;
            }

            // By now m_TopY holds the total content height. Passing false lets an already visible
            // bar only have its range updated, instead of being laid out again.
            EnsureScrollBarVisible( false );
        }

        /// <summary>
        /// Paints a item.
        /// </summary>
        internal void OnPaintItem( ListBoxItem item, PaintEventArgs e, int scrollWidth, bool isFirstItem, bool scrollToItem )
        {
            // get font
            Font itemFont = this.ItemStyle_Font( item );

            // t converts the content position to screen space. It sits 2 pixels above m_TopY and
            // is moved up by the current scroll offset, so rows above the view get negative
            // values.
            int l = 2;
            int t = m_TopY - 2 - this.m_Scroll;
            int w = this.Width - 4;
            int realHeight = 0;
            int realWidth = 0;
            int height = 0;
            int itemLeft = 2;

            // scrollbar
            if( this.Controls.Contains( (Control) m_ScrollBar ) ) {
                // With a scroll bar present, the row width loses the bar's width less one pixel.
                // Example: Width 192 and scrollWidth 19 give 188 − 19 + 1 = 170.
                w = w - scrollWidth + 1;
            }

            // The text is laid out 4 pixels wider than the row rectangle. The same width is used
            // for measuring and drawing, so wrapped line counts agree.
            realWidth = w + 4;

            // calculate size
            height = (int) e.Graphics.MeasureString( item.Text, itemFont, realWidth ).Height;
            // A measured height of zero falls back to 14 pixels, so the row keeps a usable height.
            if( height == 0 ) {
                height = 14;
            }
            // Example: a measured 13 gives height 15 for the text box and realHeight 16 for the
            // row rectangle. The row pitch in PaintItems is then 16 + 2 + ItemGap.
            height = height + 2;

            realHeight = height + 1;

            // double border
            if( Style.BackgroundStyle.BorderStyle == BorderStyle.Double ) {
                // A double border is 2 pixels wide, so rows start one pixel further right. They
                // lose 1 pixel of width beside a scroll bar, or 2 without one, to stay clear of
                // the inner frame.
                l = l + 1;
                if( this.Controls.Contains( (Control) m_ScrollBar ) ) {
                    w = w - 1;
                }
                else {
                    w = w - 2;
                }

                // Only the first row is moved down by one pixel, but m_TopY is shifted too. Every
                // later row inherits the offset, and so does the final content height.
                if( isFirstItem ) {
                    t = t + 1;
                    m_TopY = m_TopY + 1;
                }
            }

            // set paint area
            Rectangle itemRect = new Rectangle( l, t, w, realHeight );

            // Rectangle is in scrolled client coordinates and is used for hit tests. Origin is the
            // unscrolled content position, which EnsureVisible compares against m_Scroll.
            item.Rectangle = itemRect;
            item.Origin = m_TopY;

            // paint item
            bool paintItem = true;
            // A row is skipped when it lies entirely above the view or starts below it. Its
            // geometry is still stored above, so scrolling and hit tests stay correct for rows
            // that were not drawn.
            if( ( m_TopY + realHeight - this.m_Scroll ) < 0 || m_TopY - this.m_Scroll > this.Height ) {
                paintItem = false;
            }

            // In the measuring pass started by ScrollToItem, rows are laid out but never drawn.
            if( scrollToItem ) {
                paintItem = false;
            }

            if( paintItem ) {
                // The selected row always uses SelectionForeColor; other rows use their normal or
                // alternating fore colour.
                Color fColor = this.ItemStyle_ForeColor( item );

                if( item == m_SelectedItem ) {
                    fColor = m_Style.ListStyle.SelectionForeColor;
                }

                Brush fBrush = new SolidBrush( fColor );

                // paint selection
                if( item == m_SelectedItem ) {
                    OnPaintItemSelection( e, itemRect );
                }
                else {
                    // paint background
                    OnPaintItemBackground( e.Graphics, item, itemRect );
                }
                // hot track
                if( item == m_HotTrackItem ) {
                    OnPaintItemHotTrack( e, itemRect );
                }

                // draw Text
                StringFormat strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Near;

                // Right alignment also moves the text box 6 pixels left, from 2 to −4, so the text
                // keeps some space from the right edge of the wider text area.
                switch( this.TextAlign ) {
                    case ListBoxTextAlign.Left:
                        strFormat.Alignment = StringAlignment.Near;
                        break;
                    case ListBoxTextAlign.Right:
                        strFormat.Alignment = StringAlignment.Far;
                        itemLeft -= 6;
                        break;
                    case ListBoxTextAlign.Center:
                        strFormat.Alignment = StringAlignment.Center;
                        break;

                }

                // Text is drawn from m_TopY − m_Scroll, 2 pixels below the row rectangle's top. It
                // uses the wider realWidth, so the text box does not line up exactly with
                // itemRect.
                e.Graphics.DrawString( item.Text, itemFont, fBrush,
                                       new RectangleF( itemLeft, m_TopY - m_Scroll, realWidth, height ),
                                       strFormat );

                fBrush.Dispose();
            }

            // visible items
            if( itemRect.Bottom > 0 && itemRect.Y < Height ) {
                // Any row that overlaps the control's height, even partly, is added to the visible
                // list. This also happens in the measuring pass, where nothing is drawn.
                m_VisibleItems.Add( item );
            }
        }

        /// <summary>
        /// Gets items in list box.
        /// </summary>
        private ListBoxCollection GetItems()
        {
            // Rebuilds the wrapper list whenever its count differs from the public collection.
            // Each entry becomes a new ListBoxItem whose MainObject is the stored object, and any
            // earlier wrapper state (geometry, DataItem) is dropped. Only the counts are compared.
            if( this.Items.Count != this.Items.ListBoxCollection.Count ) {
                this.Items.ListBoxCollection.Clear();
                foreach( object item in this.Items ) {
                    ListBoxItem lstItem = new ListBoxItem();
                    lstItem.MainObject = item;
                    this.Items.ListBoxCollection.Add( lstItem );
                }
            }

            // Sorts only while Sorted is on. The m_DataSorted flag checked inside Sort(bool) keeps
            // repeated GetItems calls from re-sorting an already sorted list.
            if( m_Sorted )
                Sort( m_DataSorted );

            return m_Items.ListBoxCollection;
        }

        /// <summary>
        /// Sorts the items.
        /// </summary>
        public void Sort()
        {
            // Does nothing unless Sorted is on. Clearing m_DataSorted first forces the inner Sort
            // to run even if the list was sorted before.
            if( !m_Sorted )
                return;

            m_DataSorted = false;

            Sort( this.m_DataSorted );
        }

        /// <summary>
        /// Unselect the item.
        /// </summary>
        public void Unselect()
        {
            // Clears the selection directly. No SelectedIndexChanging or SelectedIndexChanged
            // event is raised, and no repaint is requested.
            this.m_SelectedItem = null;
        }

        /// <summary>
        /// The sortData parameter means the list is already sorted, and returns early. Otherwise
        /// the collection's contents are copied out, ordered by ListBoxItemComparerText, put back,
        /// and m_DataSorted is set so the sort is not repeated.
        /// </summary>
        private void Sort( bool sortData )
        {
            if( sortData )
                return;

            ArrayList sortedItems = new ArrayList();
            // Sorting a copy and then clearing and refilling keeps the collection object itself,
            // and its subscriptions, in place.
            sortedItems.AddRange( this.m_Items );

            // sort by text
            sortedItems.Sort( new ListBoxItemComparerText() );
            this.m_Items.Clear();
            this.m_Items.AddRange( (ListBoxItem[]) sortedItems.ToArray( typeof( ListBoxItem ) ) );

            sortedItems.Clear();

            m_DataSorted = true;
        }

        /// <summary>
        /// Shows the scroll bar once content (m_TopY − 1) is taller than the control, and removes
        /// it otherwise. With ignoreExists false and the bar already shown, only its range is
        /// refreshed. With true, the bar is re-laid out and re-added as if new.
        /// </summary>
        internal void EnsureScrollBarVisible( bool ignoreExists )
        {
            if( m_TopY - 1 > Height ) {
                // update size
                if( !ignoreExists && this.Controls.Contains( (Control) m_ScrollBar ) ) {
                    // The range is rewritten only when the content height has changed, so ordinary
                    // repaints do not reset the bar.
                    if( m_ScrollBar.Maximum != m_TopY ) {
                        m_ScrollBar.Maximum = m_TopY;
                        m_ScrollBar.Minimum = 0;
                        // One page equals the control's height, and one small step is a fifth of
                        // that. Example: Height 235 gives LargeChange 235 and SmallChange 47.
                        m_ScrollBar.LargeChange = Height;
                        m_ScrollBar.SmallChange = (int) ( (float) m_ScrollBar.LargeChange / 5.0f );
                    }

                    return;
                }

                // add scrollbar
                m_ScrollBar.Height = Height - 2;
                m_ScrollBar.Left = Width - 2 - m_ScrollBar.Width;
                m_ScrollBar.Top = 1;
                m_ScrollBar.Maximum = m_TopY;
                m_ScrollBar.Minimum = 0;
                m_ScrollBar.LargeChange = Height;
                m_ScrollBar.SmallChange = (int) ( (float) m_ScrollBar.LargeChange / 5.0f );

                // Inside a double border the bar moves one more pixel in on each side: left, down,
                // and 2 pixels shorter.
                if( Style.BackgroundStyle.BorderStyle == BorderStyle.Double ) {
                    m_ScrollBar.Left -= 1;
                    m_ScrollBar.Top += 1;
                    m_ScrollBar.Height -= 2;
                }

                Controls.Add( (Control) m_ScrollBar );
                            
                // Adding the bar narrows every row, which can change wrapped text heights.
                // Geometry is reset and another paint is requested to lay out again at the new
                // width.
                m_FirstItemsPaint = true;
                Invalidate();
            }
            else {
                // remove scrollbar
                if( this.Controls.Contains( (Control) m_ScrollBar ) ) {
                    this.Controls.Remove( (Control) m_ScrollBar );
                    m_FirstItemsPaint = true;
                    m_ShapeSet = false;
                    m_Scroll = 0;

                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Paints a item selection.
        /// </summary>
        protected virtual void OnPaintItemSelection( PaintEventArgs e, System.Drawing.Rectangle itemRect )
        {
            // Fills the selected row with the selection style through AreaPainter. It then draws a
            // system focus rectangle over it while the control has focus and ShowFocus is on.
            if( !DesignMode && RuntimeEngine.EvalEnd )
                return;

            // paint background
            AreaPainter.PaintRectangle( e.Graphics, itemRect.X, itemRect.Y, itemRect.Width, itemRect.Height, m_Style.ListStyle.ItemShape,
                m_Style.ListStyle.SelectionFillStyle, m_Style.ListStyle.SelectionBackColor, m_Style.ListStyle.SelectionFadeColor, m_Style.ListStyle.SelectionBorderStyle,
                m_Style.ListStyle.SelectionBorderColor );

            // focus rect
            if( Focused && this.ShowFocus ) {
                ControlPaint.DrawFocusRectangle( e.Graphics, itemRect );
            }
        }

        /// <summary>
        /// Paints a item hottrack.
        /// </summary>
        protected virtual void OnPaintItemHotTrack( PaintEventArgs e, System.Drawing.Rectangle itemRect )
        {
            if( !DesignMode && RuntimeEngine.EvalEnd )
                return;

            // TrackingTransparency is a percentage turned into an alpha value between 0 and 255.
            // Example: 60 gives (100 − 60) × 2.55 = 102, a fairly light overlay.
            double trns = ( 100 - m_Style.ListStyle.TrackingTransparency ) * 2.55;
            if( trns > 255 ) {
                trns = 255;
            }
            if( trns < 0 ) {
                trns = 0;
            }
            Color trColor = m_Style.ListStyle.TrackingBackColor;
            // The tracking colour gets the theme's hue shift and saturation before use, like the
            // background colours.
            trColor = AreaPainter.AlterColor( trColor, ThemeStyle.ListHueShift, ThemeStyle.ListSaturation );

            Brush trBrush = new SolidBrush( Color.FromArgb( (int) trns, trColor ) );
            e.Graphics.FillRectangle( trBrush, itemRect );

            trBrush.Dispose();
        }

        /// <summary>
        /// Paints a item background.
        /// </summary>
        internal void OnPaintItemBackground( Graphics g, ListBoxItem item, System.Drawing.Rectangle itemRect )
        {
            // paint background
            AreaPainter.PaintRectangle( g, itemRect.X, itemRect.Y, itemRect.Width, itemRect.Height, m_Style.ListStyle.ItemShape,
                ItemStyle_FillStyle( item ), ItemStyle_BackColor( item ), ItemStyle_FadeColor( item ), ItemStyle_BorderStyle( item ),
                ItemStyle_BorderColor( item ), ThemeStyle.ListSaturation, ThemeStyle.ListHueShift );
        }

        /// <summary>
        /// Paints background.
        /// </summary>
        protected override void OnPaintBackground( PaintEventArgs pevent )
        {
            // The base call paints the transparent BackColor from the parent first. The list's own
            // fill is then drawn over it.
            base.OnPaintBackground( pevent );

            if( !DesignMode && RuntimeEngine.EvalEnd )
                return;

            // A disabled control ignores its style and shows a flat light grey fill.
            if( !Enabled ) {
                // disabled items
                AreaPainter.PaintRectangle( pevent.Graphics, 0, 0, Width, Height, Shape.Classic, FillStyle.Flat,
                    System.Drawing.Color.LightGray, System.Drawing.Color.LightGray, BorderStyle.None, Color.Gray );

                return;
            }

            // clr is the shifted FadeColor and clr2 the shifted BackColor. Each fill style below
            // blends between these two.
            Color clr = AreaPainter.AlterColor( m_Style.BackgroundStyle.FadeColor, ThemeStyle.ListHueShift, ThemeStyle.ListSaturation );
            Color clr2 = AreaPainter.AlterColor( m_Style.BackgroundStyle.BackColor, ThemeStyle.ListHueShift, ThemeStyle.ListSaturation );

            // VistaFading paints three stacked bands: BackColor fading to FadeColor in the top
            // half, the reverse in the bottom half, and a semi-transparent highlight over the
            // lower part. Example: Height 235 gives a top band of 117 pixels and a lower band
            // starting at 116.
            if( m_Style.BackgroundStyle.FillStyle == FillStyle.VistaFading ) {
                Brush bgBrush = null;
                Brush hBrush = null;
                Brush hiBrush = null;

                int passHeight = this.Height;
                if( passHeight == 0 ) {
                    passHeight = 4;
                }

                bgBrush = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, 0, Width + 2, passHeight / 2 ), clr, clr2, System.Drawing.Drawing2D.LinearGradientMode.Vertical );
                hBrush = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, passHeight / 2 - 2, Width + 2, passHeight / 2 ), clr2, clr, System.Drawing.Drawing2D.LinearGradientMode.Vertical );
                // The highlight blends from 80 % to 120 % of BackColor's brightness at alpha 150.
                // It starts 3 pixels below the middle so that it leaves the seam between the two
                // halves visible.
                hiBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                    new Rectangle( 0, passHeight / 2 - 2, Width + 2, passHeight / 2 ),
                    Color.FromArgb( 150, EntrySet.Common.ColorManager.ModifyBrightness( clr2, 0.8 ) ),
                    Color.FromArgb( 150, EntrySet.Common.ColorManager.ModifyBrightness( clr2, 1.2 ) ),
                    System.Drawing.Drawing2D.LinearGradientMode.Vertical
                );
                pevent.Graphics.FillRectangle( bgBrush, 0, 0, Width, passHeight / 2 );
                pevent.Graphics.FillRectangle( hBrush, 0, passHeight / 2 - 1, Width, passHeight / 2 + 1 );
                pevent.Graphics.FillRectangle( hiBrush, 0, passHeight / 2 + 3, Width, passHeight / 2 - 4 );

                bgBrush.Dispose();
                hBrush.Dispose();
                hiBrush.Dispose();

                return;
            }

            // VerticalFading2 uses only the two mirrored half-height gradients. The lower brush is
            // 4 pixels taller, so its rectangle overlaps the middle seam.
            if( m_Style.BackgroundStyle.FillStyle == FillStyle.VerticalFading2 ) {
                Brush bgBrush = null;
                Brush hBrush = null;
                int passHeight = this.Height;
                if( passHeight == 0 ) {
                    passHeight = 4;
                }
                bgBrush = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, 0, Width + 2, passHeight / 2 ), clr, clr2, System.Drawing.Drawing2D.LinearGradientMode.Vertical );
                hBrush = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, passHeight / 2 - 2, Width + 2, passHeight / 2 + 4 ), clr2, clr, System.Drawing.Drawing2D.LinearGradientMode.Vertical );

                pevent.Graphics.FillRectangle( bgBrush, 0, 0, Width, passHeight / 2 );
                pevent.Graphics.FillRectangle( hBrush, 0, passHeight / 2 - 1, Width, passHeight / 2 + 2 );

                bgBrush.Dispose();
                hBrush.Dispose();

                return;
            }

            // VerticalFading3 is delegated to AreaPainter in the Classic or Vista shape. It passes
            // the style's own BackColor and FadeColor, so the theme's hue and saturation shift is
            // not applied here.
            if( m_Style.BackgroundStyle.FillStyle == FillStyle.VerticalFading3 ) {
                if( Style.BackgroundStyle.Shape == EntrySet.Theme.Classic ) {
                    AreaPainter.PaintRectangle(
                        pevent.Graphics,
                        new Rectangle( 0, 0, this.Width, this.Height ),
                        Shape.Classic,
                        ObriRex.EntrySet.FillStyle.VerticalFading3,
                        Style.BackgroundStyle.BackColor,
                        Style.BackgroundStyle.FadeColor,
                        BorderStyle.None,
                        Color.Transparent
                    );
                }
                else {
                    AreaPainter.PaintRectangle(
                        pevent.Graphics,
                        new Rectangle( 0, 0, this.Width, this.Height ),
                        Shape.Vista,
                        ObriRex.EntrySet.FillStyle.VerticalFading3,
                        Style.BackgroundStyle.BackColor,
                        Style.BackgroundStyle.FadeColor,
                        BorderStyle.None,
                        Color.Transparent
                    );
                }

                return;
            }

            // The remaining styles use one brush over the whole client area: solid BackColor by
            // default or for Flat, or a diagonal, horizontal or vertical gradient from BackColor
            // to FadeColor.
            Brush bgB = new SolidBrush( clr2 );

            if( m_Style.BackgroundStyle.FillStyle == FillStyle.DiagonalBackward ) {
                bgB = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, 0, Width, Height ), clr2, clr, System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal );
            }
            else if( m_Style.BackgroundStyle.FillStyle == FillStyle.DiagonalForward ) {
                bgB = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, 0, Width, Height ), clr2, clr, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal );
            }
            else if( m_Style.BackgroundStyle.FillStyle == FillStyle.Flat ) {
                bgB = new SolidBrush( clr2 );
            }
            else if( m_Style.BackgroundStyle.FillStyle == FillStyle.HorizontalFading ) {
                bgB = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, 0, Width, Height ), clr2, clr, System.Drawing.Drawing2D.LinearGradientMode.Horizontal );
            }
            else if( m_Style.BackgroundStyle.FillStyle == FillStyle.VerticalFading ) {
                bgB = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, 0, Width, Height ), clr2, clr, System.Drawing.Drawing2D.LinearGradientMode.Vertical );
            }

            pevent.Graphics.FillRectangle( bgB, 0, 0, Width, Height );
        }

        /// <summary>
        /// Selects an item by text.
        /// </summary>
        internal void SelectByText( string text )
        {
            // Selects the first item, in current display order, whose text starts with the given
            // text. The comparison is the culture-sensitive, case-sensitive String.StartsWith. An
            // empty string matches the first item. Selection goes through SelectedIndex, so both
            // selection events fire.
            foreach( ListBoxItem item in this.GetItems() ) {
                if( item.Text.StartsWith( text ) ) {
                    // IndexOf runs on the same wrapper list that the SelectedIndex setter indexes
                    // into, so the position matches.
                    SelectedIndex = GetItems().IndexOf( item );

                    break;
                }
            }
        }

        #region Events

        /// <summary>
        /// Raised after a selection has been stored, with the newly selected MainObject, or null
        /// when the selection was cleared through a setter.
        /// </summary>
        public event SelectedIndexChangedEventHandler SelectedIndexChanged;

        /// <summary>
        /// Raised before any selection change. Setting Cancel on the arguments keeps the current
        /// selection.
        /// </summary>
        public event SelectedIndexChangingEventHandler SelectedIndexChanging;

        /// <summary>
        /// Besides the public event, it also raises DropDownSelectionChanged with the same
        /// arguments, so a drop-down host hears about every selection change.
        /// </summary>
        protected virtual void OnSelectedIndexChanged( object sender, SelectedIndexEventArgs args )
        {
            if( this.SelectedIndexChanged != null ) {
                this.SelectedIndexChanged( sender, args );
            }

            if( this.DropDownSelectionChanged != null ) {
                this.DropDownSelectionChanged( sender, args );
            }
        }

        /// <summary>
        /// Handlers receive the old and new MainObject. After this returns, callers check Cancel.
        /// </summary>
        protected virtual void OnSelectedIndexChanging( object sender, SelectingIndexCancelEventArgs args )
        {
            if( this.SelectedIndexChanging != null ) {
                this.SelectedIndexChanging( sender, args );
            }
        }

        /// <summary>
        /// Raised when the pointer moves onto an item that was not already hot, carrying that
        /// item's MainObject.
        /// </summary>
        public event ItemMouseEnterEventHandler ItemMouseEnter;

        protected virtual void OnItemMouseEnter( object sender, ItemMouseEnterEventArgs args )
        {
            if( this.ItemMouseEnter != null ) {
                this.ItemMouseEnter( sender, args );
            }
        }

        /// <summary>
        /// Raised for the previously hot item when the pointer moves to another item, off all
        /// items, or out of the control.
        /// </summary>
        public event ItemMouseLeaveEventHandler ItemMouseLeave;

        protected virtual void OnItemMouseLeave( object sender, ItemMouseLeaveEventArgs args )
        {
            if( this.ItemMouseLeave != null ) {
                this.ItemMouseLeave( sender, args );
            }
        }

        /// <summary>
        /// Cancelable notification about an item that is going to be deleted.
        /// </summary>
        public event ItemDeletingEventHandler ItemDeleting;

        /// <summary>
        /// The Invoke wrappers are internal, so code outside this class in the same assembly can
        /// raise the protected virtual handlers.
        /// </summary>
        internal void InvokeOnItemDeleting( object sender, ItemDeletingCancelEventArgs args )
        {
            this.OnItemDeleting( sender, args );
        }

        protected virtual void OnItemDeleting( object sender, ItemDeletingCancelEventArgs args )
        {
            if( this.ItemDeleting != null ) {
                this.ItemDeleting( sender, args );
            }
        }

        /// <summary>
        /// Notification after an item has been deleted. Its arguments carry no data.
        /// </summary>
        public event ItemDeletedEventHandler ItemDeleted;

        internal void InvokeOnItemDeleted( object sender, ItemDeletedEventArgs args )
        {
            OnItemDeleted( sender, args );
        }

        protected virtual void OnItemDeleted( object sender, ItemDeletedEventArgs args )
        {
            if( this.ItemDeleted != null ) {
                this.ItemDeleted( sender, args );
            }
        }

        /// <summary>
        /// Raised around per-item data binding, with cancelable arguments that carry the item.
        /// </summary>
        public event ItemBindingEventHandler ItemBinding;

        internal void InvokeOnItemBinding( object sender, ItemBindingEventArgs args )
        {
            OnItemBinding( sender, args );
        }

        protected virtual void OnItemBinding( object sender, ItemBindingEventArgs args )
        {
            if( this.ItemBinding != null ) {
                this.ItemBinding( sender, args );
            }
        }

        /// <summary>
        /// Raised after an item has been bound, with cancelable arguments that carry the item.
        /// </summary>
        public event ItemBoundEventHandler ItemBound;

        internal void InvokeOnItemBound( object sender, ItemBoundEventArgs args )
        {
            OnItemBound( sender, args );
        }

        protected virtual void OnItemBound( object sender, ItemBoundEventArgs args )
        {
            if( this.ItemBound != null ) {
                this.ItemBound( sender, args );
            }
        }

        #endregion

        #region Eventhandlers

        /// <summary>
        /// Called if the collection is modified.
        /// </summary>
        protected virtual void OnCollectionModified( object sender, EventArgs e )
        {
            // Any change to the items invalidates the shape and all row geometry. The scroll bar
            // check that follows still uses m_TopY from the previous paint, so it can lag by one
            // paint.
            m_ShapeSet = false;
            m_FirstItemsPaint = true;

            Invalidate();
            EnsureScrollBarVisible( true );
        }

        /// <summary>
        /// Like OnCollectionModified, except that Refresh paints at once. m_TopY is therefore
        /// current when the scroll bar check runs.
        /// </summary>
        internal void RefreshFull()
        {
            m_ShapeSet = false;
            m_FirstItemsPaint = true;

            Refresh();
            EnsureScrollBarVisible( true );
        }

        protected virtual void OnScrollBarScroll( object sender, ScrollEventArgs e )
        {
            // The scroll bar's new value becomes the offset that every row position subtracts on
            // the next paint.
            this.m_Scroll = e.NewValue;
            Invalidate();
        }

        /// <summary>
        /// Called if size of the control is changed.
        /// </summary>
        protected override void OnSizeChanged( EventArgs e )
        {
            // A size change can change row wrapping, bar placement and the window shape, so all
            // cached layout is reset.
            base.OnSizeChanged( e );
            m_ShapeSet = false;
            m_FirstItemsPaint = true;

            Invalidate();
            EnsureScrollBarVisible( true );
        }

        /// <summary>
        /// Called if the control is resized.
        /// </summary>
        protected override void OnResize( EventArgs e )
        {
            // Handles the resize notification the same way as the size-changed override above.
            base.OnResize( e );
            m_ShapeSet = false;
            m_FirstItemsPaint = true;

            Invalidate();
            EnsureScrollBarVisible( true );
        }

        /// <summary>
        /// Called if something changed and it need an update.
        /// </summary>
        private void OnInvalidate( object sender, EventArgs e )
        {
            // Handler for the list style's OnInvalidate event, and also called at the end of
            // m_ThemeStyle_OnInvalidate. Any style or theme change resets shape and geometry.
            m_ShapeSet = false;
            m_FirstItemsPaint = true;

            Invalidate();
            EnsureScrollBarVisible( true );
        }

        /// <summary>
        /// Called if the control gets focus.
        /// </summary>
        protected override void OnGotFocus( EventArgs e )
        {
            // Repaints so the focus rectangle appears.
            base.OnGotFocus( e );
            Invalidate();
        }

        /// <summary>
        /// Called if the control loses focus.
        /// </summary>
        protected override void OnLostFocus( EventArgs e )
        {
            // Repaints so the focus rectangle disappears.
            base.OnLostFocus( e );
            Invalidate();
        }

        /// <summary>
        /// Called if the mouse is used to scroll.
        /// </summary>
        protected override void OnMouseWheel( MouseEventArgs e )
        {
            // Each wheel notification moves the view by exactly one SmallChange, whatever the size
            // of Delta. Example: Height 235 gives steps of 47 pixels. Downward movement is clamped
            // to Maximum minus the bar's height, the same limit ScrollToItem uses.
            base.OnMouseWheel( e );

            if( !this.Controls.Contains( (Control) m_ScrollBar ) ) {
                return;
            }

            if( e.Delta > 0 ) {
                int pos = m_ScrollBar.Value - m_ScrollBar.SmallChange;
                if( pos < 0 ) {
                    m_ScrollBar.Value = 0;
                }
                else {
                    m_ScrollBar.Value = pos;
                }
            }
            else if( e.Delta < 0 ) {
                int pos = m_ScrollBar.Value + m_ScrollBar.SmallChange;
                if( pos > m_ScrollBar.Maximum - m_ScrollBar.Height ) {
                    m_ScrollBar.Value = m_ScrollBar.Maximum - m_ScrollBar.Height;
                }
                else {
                    m_ScrollBar.Value = pos;
                }
            }

            m_Scroll = m_ScrollBar.Value;
            Invalidate();
        }

        /// <summary>
        /// Called if the control is clicked.
        /// </summary>
        protected override void OnMouseDown( MouseEventArgs e )
        {
            base.OnMouseDown( e );
            // Click events carry no coordinates, so OnClick hit-tests against this position stored
            // at mouse-down.
            m_LastMousePos = new Point( e.X, e.Y );
        }

        /// <summary>
        /// Called if the mouse is moved over the control.
        /// </summary>
        protected override void OnMouseMove( MouseEventArgs e )
        {
            base.OnMouseMove( e );

            // Resets the cursor to an arrow on every move.
            Cursor.Current = Cursors.Arrow;

            if( RuntimeEngine.EvalEnd )
                return;

            // Only rows drawn in the latest paint are tested. The first row that contains the
            // pointer becomes hot through IsItemHotTrack, and the loop stops there.
            foreach( ListBoxItem item in m_VisibleItems ) {
                if( IsItemHotTrack( item, e ) ) {
                    Invalidate();
                    return;
                }
            }
            // The pointer is over no visible row, so any hot item is cleared.
            RemoveHotItem();
            Invalidate();
        }

        /// <summary>
        /// Raises ItemMouseLeave for the current hot item before forgetting it. With no hot item,
        /// nothing happens.
        /// </summary>
        private void RemoveHotItem()
        {
            if( m_HotTrackItem == null )
                return;

            ItemMouseLeaveEventArgs mouseArgs = new ItemMouseLeaveEventArgs( m_HotTrackItem.MainObject );
            this.OnItemMouseLeave( this, mouseArgs );

            m_HotTrackItem = null;
        }

        /// <summary>
        /// Does nothing for null or for the item that is already hot, so moving within one row
        /// raises no repeated events. Otherwise the old item's leave event fires before the new
        /// item's enter event.
        /// </summary>
        private void AddHotItem( ListBoxItem item )
        {
            if( item == null || ( item != null && m_HotTrackItem == item ) )
                return;

            RemoveHotItem();

            m_HotTrackItem = item;

            ItemMouseEnterEventArgs mouseArgs = new ItemMouseEnterEventArgs( m_HotTrackItem.MainObject );
            this.OnItemMouseEnter( this, mouseArgs );
        }

        /// <summary>
        /// The hit area extends 3 pixels below the row rectangle to cover the 2-pixel gap before
        /// the next row. Example: a row at Y 10 with height 16 accepts Y values 10 to 28.
        /// </summary>
        internal bool IsItemHotTrack( ListBoxItem item, MouseEventArgs e )
        {
            System.Drawing.Rectangle cRect = item.Rectangle;
            cRect.Height += 3;

            if( !cRect.Contains( e.X, e.Y ) )
                return false;

            AddHotItem( item );

            Invalidate();

            return true;
        }

        /// <summary>
        /// Called if leaving hottrack.
        /// </summary>
        protected override void OnMouseLeave( EventArgs e )
        {
            // Leaving the control clears the hot item, and its leave event fires before the base
            // handler.
            RemoveHotItem();
            Invalidate();

            base.OnMouseLeave( e );
        }

        /// <summary>
        /// Called if the contol is clicked.
        /// </summary>
        protected override void OnClick( EventArgs e )
        {
            // Takes focus first, so keyboard navigation works right after a click.
            Focus();

            base.OnClick( e );

            if( RuntimeEngine.EvalEnd )
                return;

            // Uses the same extended 3-pixel hit area as hot tracking. Only rows in the latest
            // visible list are considered.
            foreach( ListBoxItem item in m_VisibleItems ) {
                Rectangle cRect = item.Rectangle;
                cRect.Height += 3;
                if( cRect.Contains( this.m_LastMousePos ) ) {
                    Invalidate();

                    object oldItem = null;
                    if( m_SelectedItem != null ) {
                        oldItem = m_SelectedItem.MainObject;
                    }

                    // The Changing event gets the old and new MainObject. A handler that sets
                    // Cancel stops the click before the stored selection changes.
                    SelectingIndexCancelEventArgs cArgs = new SelectingIndexCancelEventArgs( oldItem, item.MainObject );
                    cArgs.Cancel = false;

                    this.OnSelectedIndexChanging( this, cArgs );
                    if( cArgs.Cancel ) {
                        return;
                    }

                    m_SelectedItem = item;
                    this.OnSelectedIndexChanged( this, new SelectedIndexEventArgs( m_SelectedItem.MainObject ) );

                    // A row that is only partly visible is scrolled fully into view after being
                    // selected.
                    this.EnsureVisible( item.MainObject );

                    Focus();
                    Invalidate();

                    return;
                }
            }

            // A click that hits no visible row clears the selection. Neither selection event is
            // raised.
            m_SelectedItem = null;

            Invalidate();
        }

        /// <summary>
        /// Handles Up/Left, Down/Right, PageUp and PageDown when the list has items. Each key picks
        /// a target row, raises the cancelable Changing event, stores the selection, raises Changed
        /// and scrolls the row into view. The key counts as handled even when cancelled; all other
        /// keys go to the base class.
        /// </summary>
        protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
        {
            if( m_Items.Count == 0 ) {
                return base.ProcessCmdKey( ref msg, keyData );
            }
            if( keyData == Keys.Up || keyData == Keys.Left ) {
                // With no selection, Up or Left selects the first item; otherwise it moves one row
                // back, never below 0.
                int index = 0;
                if( m_SelectedItem != null ) {
                    index = GetItems().IndexOf( m_SelectedItem ) - 1;
                }

                if( index < 0 ) {
                    index = 0;
                }

                // Like the click path, the keyboard path passes MainObject in its event
                // arguments.
                ListBoxItem selItem = GetItems()[index];
                if( selItem != null ) {
                    SelectingIndexCancelEventArgs cArgs = new SelectingIndexCancelEventArgs( this.SelectedItem, selItem.MainObject );
                    cArgs.Cancel = false;

                    this.OnSelectedIndexChanging( this, cArgs );
                    if( cArgs.Cancel ) {
                        return true;
                    }

                    m_SelectedItem = selItem;
                    this.OnSelectedIndexChanged( this, new SelectedIndexEventArgs( m_SelectedItem.MainObject ) );

                    this.EnsureVisible( m_SelectedItem.MainObject );

                    Invalidate();

                    return true;
                }
            }
            else if( keyData == Keys.Down || keyData == Keys.Right ) {
                // With no selection, Down or Right selects the first item, not the second;
                // otherwise it moves one row forward, never past the last.
                int index = 0;
                if( m_SelectedItem != null ) {
                    index = GetItems().IndexOf( m_SelectedItem ) + 1;
                }

                if( index > GetItems().Count - 1 ) {
                    index = GetItems().Count - 1;
                }

                ListBoxItem selItem = GetItems()[index];
                SelectingIndexCancelEventArgs cArgs = new SelectingIndexCancelEventArgs( this.SelectedItem, selItem.MainObject );
                cArgs.Cancel = false;

                this.OnSelectedIndexChanging( this, cArgs );
                if( cArgs.Cancel ) {
                    return true;
                }

                m_SelectedItem = selItem;
                this.OnSelectedIndexChanged( this, new SelectedIndexEventArgs( m_SelectedItem.MainObject ) );

                this.EnsureVisible( m_SelectedItem.MainObject );

                Invalidate();

                return true;
            }
            else if( keyData == Keys.PageUp ) {
                // PageUp moves a fixed 5 rows back, not a visible page. Example: selected index 3
                // gives −2, which becomes 0.
                int index = 0;
                if( m_SelectedItem != null ) {
                    index = GetItems().IndexOf( m_SelectedItem ) - 5;
                }

                if( index < 0 ) {
                    index = 0;
                }

                ListBoxItem selItem = GetItems()[index];
                SelectingIndexCancelEventArgs cArgs = new SelectingIndexCancelEventArgs( this.SelectedItem, selItem.MainObject );
                cArgs.Cancel = false;

                this.OnSelectedIndexChanging( this, cArgs );
                if( cArgs.Cancel ) {
                    return true;
                }

                m_SelectedItem = selItem;
                this.OnSelectedIndexChanged( this, new SelectedIndexEventArgs( m_SelectedItem.MainObject ) );

                this.EnsureVisible( m_SelectedItem.MainObject );

                Invalidate();

                return true;
            }
            else if( keyData == Keys.PageDown ) {
                // PageDown moves a fixed 5 rows forward, capped at the last item. Example: 8 items
                // with index 5 selected gives 10, which becomes 7.
                int index = 0;
                if( m_SelectedItem != null ) {
                    index = GetItems().IndexOf( m_SelectedItem ) + 5;
                }

                if( index > GetItems().Count - 1 ) {
                    index = GetItems().Count - 1;
                }

                ListBoxItem selItem = GetItems()[index];
                SelectingIndexCancelEventArgs cArgs = new SelectingIndexCancelEventArgs( this.SelectedItem, selItem.MainObject );
                cArgs.Cancel = false;

                this.OnSelectedIndexChanging( this, cArgs );
                if( cArgs.Cancel ) {
                    return true;
                }

                m_SelectedItem = selItem;
                this.OnSelectedIndexChanged( this, new SelectedIndexEventArgs( m_SelectedItem.MainObject ) );

                this.EnsureVisible( m_SelectedItem.MainObject );

                Invalidate();

                return true;
            }

            // Every other key, and every key while the list is empty, keeps the default handling.
            return base.ProcessCmdKey( ref msg, keyData );
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets Shadow.
        /// </summary>
        [
        Category( "Appearance" ),
        Description( "Gets or sets the shadow." ),
        DefaultValue( typeof( Shadow ), "None" ),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )
        ]
        public Shadow Shadow {
            get {
                return m_Shadow;
            }

            // Shadows are only drawn, not cached, so a repaint is enough.
            set {
                m_Shadow = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The designer finds ResetX methods by name and uses them for its Reset command.
        /// </summary>
        private void ResetShadow()
        {
            m_Shadow = EntrySet.Shadow.None;
            Invalidate();
        }

        /// <summary>
        /// Gets or sets ThemeStyle.
        /// </summary>
        [
        Category( "Appearance" ),
        Description( "Gets or sets the theme style of the control." ),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Content )
        ]
        public ListBoxThemeStyle ThemeStyle {
            get {
                return m_ThemeStyle;
            }
            // Moves the theme's OnInvalidate subscription from the old object to the new one. Null
            // is accepted, which Dispose relies on.
            set {
                if( m_ThemeStyle != null ) {
                    m_ThemeStyle.OnInvalidate -= new EventHandler( m_ThemeStyle_OnInvalidate );
                }

                m_ThemeStyle = value;

                if( m_ThemeStyle != null ) {
                    m_ThemeStyle.OnInvalidate += new EventHandler( m_ThemeStyle_OnInvalidate );
                }

                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets whether alternate items is being shown.
        /// </summary>
        [
        Category( "Appearance" ),
        Description( "Gets or sets whether alternate items is being shown." ),
        DefaultValue( false ),
        Browsable( true )
        ]
        public bool ShowAlternateItems {
            get {
                return m_ShowAlternateItems;
            }
            // Only repaints. Which rows count as alternating is decided by each item's
            // IsAlternating value.
            set {
                m_ShowAlternateItems = value;
                this.Invalidate();
            }
        }

        private void ResetShowAlternateItems()
        {
            m_ShowAlternateItems = false;
            Invalidate();
        }

        /// <summary>
        /// Gets or sets whether focus is being shown.
        /// </summary>
        [
        Category( "Appearance" ),
        Description( "Gets or sets whether focus is being shown." ),
        DefaultValue( typeof( bool ), "true" ),
        Browsable( true )
        ]
        public bool ShowFocus {
            get {
                return m_ShowFocus;
            }
            // Changes whether the focus rectangles are drawn in OnPaint and OnPaintItemSelection.
            set {
                m_ShowFocus = value;

                Invalidate();
            }
        }

        private void ResetShowFocus()
        {
            m_ShowFocus = true;

            Invalidate();
        }

        /// <summary>
        /// Gets or sets the format for the items for a binding.
        /// </summary>
        [
        Category( "Data" ),
        Description( "Gets or sets the format for the items for a binding." ),
        DefaultValue( "" )
        ]
        public string Format {
            get {
                return m_Format;
            }
            // Stores the binding format and repaints. Unlike the data-source properties, it does
            // not set m_BindData.
            set {
                this.m_Format = value;

                Invalidate();
            }
        }

        private void ResetFormat()
        {
            this.m_Format = "";
            Invalidate();
        }

        /// <summary>
        /// Gets or sets the style of the List.
        /// </summary>
        [
        Category( "Appearance" ),
        Description( "Gets or sets the style of the List." ),
        ]
        public ListBoxStyle Style {
            get {
                return m_Style;
            }
            // Moves the OnInvalidate subscription from the old style to the new one. Null is
            // accepted for Dispose. The setter itself does not repaint.
            set {
                if( m_Style != null ) {
                    m_Style.OnInvalidate -= new EventHandler( OnInvalidate );
                }
                this.m_Style = value;
                if( m_Style != null ) {
                    m_Style.OnInvalidate += new EventHandler( OnInvalidate );
                }
            }
        }

        /// <summary>
        /// Gets or sets the text align of the list.
        /// </summary>
        [
        Category( "Appearance" ),
        Description( "Gets or sets the text align of the list." ),
        DefaultValue( ListBoxTextAlign.Left ),
        ]
        public ListBoxTextAlign TextAlign {
            get {
                return m_TextAlign;
            }
            // Read by OnPaintItem for every drawn row; the Right value also moves the text 6
            // pixels left.
            set {
                this.m_TextAlign = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Unlike ResetShadow, this reset does not request a repaint.
        /// </summary>
        private void ResetTextAlign()
        {
            this.m_TextAlign = ListBoxTextAlign.Left;
        }

        /// <summary>
        /// Gets or sets the additional gap between items of the list.
        /// </summary>
        [
        Category( "Appearance" ),
        Description( "Gets or sets the additional gap between items of the list." ),
        DefaultValue( 0 ),
        ]
        public int ItemGap {
            get {
                return m_ItemGap;
            }
            // The gap is added to the starting offset and to each row pitch, so changing it moves
            // every row and the content height.
            set {
                this.m_ItemGap = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Like ResetTextAlign, this reset does not request a repaint.
        /// </summary>
        private void ResetItemGap()
        {
            this.m_ItemGap = 0;
        }

        /// <summary>
        /// Gets or sets the items of the List.
        /// </summary>
        [
        Category( "Data" ),
        Description( "Gets or sets the items of the List." ),
        Editor( typeof( ListBoxItemCollectionEditor ), typeof( UITypeEditor ) ),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Content )
        ]
        public ListBoxItemCollection Items {
            get {
                return m_Items;
            }
            // Detaches the old collection from this control, then attaches the new one by setting
            // Parent, hooking CollectionModified and setting m_List. If Sorted is on, it sorts the
            // new items before repainting.
            set {
                if( m_Items != null )
                    this.m_Items.m_List = null;

                if( m_Items != null ) {
                    m_Items.CollectionModified -= new EventHandler( OnCollectionModified );
                }
                m_Items = value;

                m_Items.Parent = this;

                if( m_Items != null ) {
                    m_Items.CollectionModified += new EventHandler( OnCollectionModified );
                }

                if( m_Items != null )
                    this.m_Items.m_List = this;

                if( m_Sorted ) {
                    // manual sorting
                    Sort( m_DataSorted );
                }

                Invalidate();
            }

        }

        /// <summary>
        /// Gets or sets the value of the member property specified by the ValueMember property.
        /// </summary>
        [
        Browsable( false ),
        Description( "Gets or sets the value of the member property specified by the ValueMember property." )
        ]
        public object SelectedValue {
            // Returns the Value stored on the selected item's wrapper. It is null when nothing is
            // selected, the list is empty, or no wrapper holds the selected object.
            get {
                if( SelectedItem == null )
                    return null;

                if( m_Items.Count == 0 )
                    return null;

                ListBoxItem lstItem = m_Items.ListBoxCollection.FindItem( this.SelectedItem );
                if( lstItem == null )
                    return null;

                return lstItem.Value;
            }
            set {
                // Null clears the selection through Unselect, so no selection event is raised.
                if( value == null ) {
                    this.Unselect();
                    return;
                }
                // find item by value
                object item = m_Items.FindItemByValue( value );
                if( item == null )
                    return;

                this.SetSelectedItem( ( (ListBoxItem) item ) );
            }
        }

        #pragma warning disable 0612
        /// <summary>
        /// Always false, so the designer never writes the runtime selection into generated code.
        /// </summary>
        private bool ShouldSerializeSelectedValue()
        {
            // important for Designer detection
            return false;
        }

        /// <summary>
        /// Gets or sets the currently selected item in the List.
        /// </summary>
        [
        Browsable( false ),
        Description( "Gets or sets the currently selected item in the List." )
        ]
        public object SelectedItem {
            // Exposes the selected wrapper's MainObject, never the internal wrapper.
            get {
                if( m_SelectedItem != null ) {
                    return m_SelectedItem.MainObject;
                }
                return null;
            }

            // A non-null value that matches no item is ignored. Null goes through SetSelectedItem,
            // which raises the events with a null new item and then clears the selection.
            set {					
                // find item by value
                ListBoxItem item = null;
                if( value != null ) {
                    item = Items.ListBoxCollection.FindItem( value );
                    if( item == null )
                        return;
                }

                SetSelectedItem( item );
            }
        }

        private bool ShouldSerializeSelectedItem()
        {
            // important for Designer detection
            return false;
        }

        /// <summary>
        /// The shared path for programmatic selection. It raises Changing with the old and new
        /// MainObject, returns if cancelled, stores the item, raises Changed, then moves focus to
        /// the control and repaints.
        /// </summary>
        private void SetSelectedItem( ListBoxItem item )
        {
            object oldItemChg = null;
            if( m_SelectedItem != null ) {
                oldItemChg = m_SelectedItem.MainObject;
            }
            SelectingIndexCancelEventArgs cArgs = null;
            if( item != null ) {
                cArgs = new SelectingIndexCancelEventArgs( oldItemChg, item.MainObject );
            }
            else {
                cArgs = new SelectingIndexCancelEventArgs( oldItemChg, null );
            }
            cArgs.Cancel = false;

            this.OnSelectedIndexChanging( this, cArgs );
            if( cArgs.Cancel ) {
                return;
            }

            m_SelectedItem = item;
            if( item != null ) {
                this.OnSelectedIndexChanged( this, new SelectedIndexEventArgs( m_SelectedItem.MainObject ) );
            }
            else {
                this.OnSelectedIndexChanged( this, new SelectedIndexEventArgs( null ) );
            }

            // focus to the control
            Focus();
            Invalidate();
        }

        /// <summary>
        /// Gets or sets the zero-based index of the currently selected item in a ListBox.
        /// </summary>
        [
        Browsable( false ),
        Description( "Gets or sets the zero-based index of the currently selected item in a List." )
        ]
        public int SelectedIndex {
            // The position of the selected wrapper in the internal list, or −1 when nothing is
            // selected.
            get {
                if( m_SelectedItem != null ) {
                    return m_Items.m_ListBoxCollection.IndexOf( m_SelectedItem );
                }
                return -1;
            }

            set {
                // Values below −1 or at or above the item count are ignored silently.
                if( value < -1 || value >= m_Items.Count ) {
                    return;
                }

                ListBoxItem item = m_Items.ListBoxCollection[ value ];

                // From here the setter follows the same cancel, store, notify and focus steps as
                // SetSelectedItem.
                object oldItemChg = null;
                if( m_SelectedItem != null )
                    oldItemChg = m_SelectedItem.MainObject;

                SelectingIndexCancelEventArgs cArgs = null;
                if( item != null ) {
                    cArgs = new SelectingIndexCancelEventArgs( oldItemChg, item.MainObject );
                }
                else {
                    cArgs = new SelectingIndexCancelEventArgs( oldItemChg, null );
                }
                cArgs.Cancel = false;
                this.OnSelectedIndexChanging( this, cArgs );
                if( cArgs.Cancel ) {
                    return;
                }

                m_SelectedItem = item;
                if( item != null ) {
                    this.OnSelectedIndexChanged( this, new SelectedIndexEventArgs( m_SelectedItem.MainObject ) );
                }
                else {
                    this.OnSelectedIndexChanged( this, new SelectedIndexEventArgs( null ) );
                }

                // focus to the control
                Focus();
                Invalidate();
            }
        }

        private bool ShouldSerializeSelectedIndex()
        {
            // important for Designer detection
            return false;
        }

        /// <summary>
        /// Gets or sets whether the control has items sorted.
        /// </summary>
        [
        Category( "Behavior" ),
        Description( "Gets or sets whether the control has items sorted." ),
        DefaultValue( typeof( bool ), "false" )
        ]
        public bool Sorted {
            get {
                return m_Sorted;
            }
            // Turning sorting on or off also clears m_DataSorted, so the next GetItems call sorts
            // again when Sorted is true.
            set {
                m_Sorted = value;
                this.m_DataSorted = false;

                Invalidate();
            }
        }

        /// <summary>
        /// Resets only the flag, without clearing m_DataSorted or repainting.
        /// </summary>
        private void ResetSorted()
        {
            m_Sorted = false;
        }

        /// <summary>
        /// Gets Scrollbar.
        /// </summary>
        internal IScrollbar ScrollBar {
            // Returns the bar only while it is shown in Controls. Callers get null when all
            // content fits.
            get {
                if( this.Controls.Contains( (Control) m_ScrollBar ) )
                    return m_ScrollBar;

                return null;
            }
        }

        /// <summary>
        /// Gets or sets DataItem.
        /// </summary>
        [
        DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
        DefaultValue( false ),
        Category( "Behavior" ),
        Description( "Gets or sets a value indicating whether DataItem is allowed." )
        ]
        public bool AllowDataItem {
            get {
                return this.m_AllowDataItem;
            }
            // Only stores the flag and repaints; other code reads it.
            set {
                this.m_AllowDataItem = value;
                this.Invalidate();
            }
        }

        private void ResetAllowDataItem()
        {
            this.m_AllowDataItem = false;
            this.Invalidate();
        }

        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        [
        Category( "Data" ),
        Description( "Gets or sets the data source." ),
        DefaultValue( null ),
        TypeConverter( "System.Windows.Forms.Design.DataSourceConverter, System.Design" )
        ]
        public object DataSource {
            get {
                return m_DataSource;
            }
            // Stores the source right away. Outside the designer it sets m_BindData, so binding is
            // deferred to the next OnPaint instead of running in the setter.
            set {
                m_DataSource = value;

                if( this.DesignMode ) {
                    return;
                }

                m_BindData = true;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the display member.
        /// </summary>
        [
        Category( "Data" ),
        Description( "Gets or sets the display member." ),
        Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( System.Drawing.Design.UITypeEditor ) ),
        DefaultValue( "" )
        ]
        public string DisplayMember {
            get {
                return m_DisplayMember;
            }
            set {
                m_DisplayMember = value;

                // Null is stored as an empty string, so later code never sees a null member name.
                if( m_DisplayMember == null )
                    m_DisplayMember = string.Empty;

                if( this.DesignMode ) {
                    return;
                }

                this.m_BindData = true;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the value member.
        /// </summary>
        [
        Category( "Data" ),
        Description( "Gets or sets the value member." ),
        Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( System.Drawing.Design.UITypeEditor ) ),
        DefaultValue( "" )
        ]
        public string ValueMember {
            get {
                return m_ValueMember;
            }
            set {
                m_ValueMember = value;

                // Null is stored as an empty string, as for DisplayMember.
                if( m_ValueMember == null )
                    m_ValueMember = string.Empty;

                if( this.DesignMode ) {
                    return;
                }

                this.m_BindData = true;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the data member.
        /// </summary>
        [
        Category( "Data" ),
        Description( "Gets or sets the data member." ),
        Editor( "System.Windows.Forms.Design.DataMemberListEditor, System.Design", typeof( System.Drawing.Design.UITypeEditor ) ),
        DefaultValue( "" )
        ]
        public string DataMember {
            get {
                return m_DataMember;
            }
            // Unlike DisplayMember and ValueMember, a null value is stored as it is.
            set {
                m_DataMember = value;

                if( this.DesignMode ) {
                    return;
                }

                m_BindData = true;
                Invalidate();
            }
        }

        /// <summary>
        /// A private accessor for m_DataSet; within this class nothing else reads it.
        /// </summary>
        private System.Data.DataSet DataSet {
            get {
                return m_DataSet;
            }
            set {
                m_DataSet = value;
            }
        }

        /// <summary>
        /// Internal, so other types in the same assembly can read and write it.
        /// </summary>
        internal CurrencyManager CurrencyManager;

        private object m_DataSource;
        private string m_DisplayMember = string.Empty;
        private string m_ValueMember = string.Empty;
        private string m_DataMember = string.Empty;
        private System.Data.DataSet m_DataSet;

        #endregion

        #region New Property ctrls

        /// <summary>
        /// These inherited appearance properties are hidden from the property grid and from code
        /// completion. The list draws with its own style objects instead. BackColor is set to
        /// Transparent in the constructor.
        /// </summary>
        [
        Browsable( false ),
        EditorBrowsable( EditorBrowsableState.Never ),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
        ]
        public override Color BackColor {
            get {
                return base.BackColor;
            }
            set {
                base.BackColor = value;
            }
        }

        [
        Browsable( false ),
        EditorBrowsable( EditorBrowsableState.Never ),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
        ]
        public override Image BackgroundImage {
            get {
                return base.BackgroundImage;
            }
            set {
                base.BackgroundImage = value;
            }
        }

        [
        Browsable( false ),
        EditorBrowsable( EditorBrowsableState.Never )
        ]
        public override ImageLayout BackgroundImageLayout {
            get {
                return base.BackgroundImageLayout;
            }
            set {
                base.BackgroundImageLayout = value;
            }
        }

        [
        Browsable( false ),
        EditorBrowsable( EditorBrowsableState.Never ),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
        ]
        public override Color ForeColor {
            get {
                return base.ForeColor;
            }
            set {
                base.ForeColor = value;
            }
        }

        [
        Browsable( false ),
        EditorBrowsable( EditorBrowsableState.Never ),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
        ]
        public override RightToLeft RightToLeft {
            get {
                return base.RightToLeft;
            }
            set {
                base.RightToLeft = value;
            }
        }

        [
        Browsable( false ),
        EditorBrowsable( EditorBrowsableState.Never ),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
        ]
        public override Font Font {
            get {
                return base.Font;
            }
            set {
                base.Font = value;
            }
        }

        /// <summary>
        /// Hides Control.Text with a non-virtual new member, so it is hidden from the designer.
        /// Item text is drawn from each ListBoxItem instead.
        /// </summary>
        [
        Browsable( false ),
        EditorBrowsable( EditorBrowsableState.Never ),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
        ]
        public new string Text {
            get {
                return base.Text;
            }
            set {
                base.Text = value;
            }
        }

        #endregion

        /// <summary>
        /// Each typed wrapper casts the boxed result of GetItemStyle for one property name. The
        /// alternating and normal choice is made there.
        /// </summary>
        internal Font ItemStyle_Font( ListBoxItem item )
        {
            return (Font) this.GetItemStyle( item, "Font" );
        }

        internal Color ItemStyle_BorderColor( ListBoxItem item )
        {
            return (Color) this.GetItemStyle( item, "BorderColor" );
        }

        internal BorderStyle ItemStyle_BorderStyle( ListBoxItem item )
        {
            return (BorderStyle) this.GetItemStyle( item, "BorderStyle" );
        }

        internal Color ItemStyle_ForeColor( ListBoxItem item )
        {
            return (Color) this.GetItemStyle( item, "ForeColor" );
        }

        internal Color ItemStyle_BackColor( ListBoxItem item )
        {
            return (Color) this.GetItemStyle( item, "BackColor" );
        }

        internal Color ItemStyle_FadeColor( ListBoxItem item )
        {
            return (Color) this.GetItemStyle( item, "FadeColor" );
        }

        internal FillStyle ItemStyle_FillStyle( ListBoxItem item )
        {
            return (FillStyle) this.GetItemStyle( item, "FillStyle" );
        }

        #region ISupportInitialize Members

        /// <summary>
        /// OnPaint returns early while this flag is set, so properties assigned during
        /// initialization cause no layout passes.
        /// </summary>
        public void BeginInit()
        {
            m_Initializing = true;
        }

        /// <summary>
        /// Paints again, marks the control initialized, and pushes the theme's hue and saturation
        /// into an Office scroll bar if one is in use.
        /// </summary>
        public void EndInit()
        {
            m_Initializing = false;
            Invalidate();

            m_Initialized = true;

            ThemeStyleInvalidate();
        }

        #endregion

        #region IDropcontrol

        /// <summary>
        /// Raised from OnSelectedIndexChanged with the same sender and SelectedIndexEventArgs,
        /// right after SelectedIndexChanged.
        /// </summary>
        public event EventHandler DropDownSelectionChanged;

        [Browsable( false )]
        public string DropDownSelectionText {
            // The selected MainObject's ToString result, or an empty string when nothing is
            // selected.
            get {
                if( this.m_SelectedItem == null )
                    return string.Empty;

                return m_SelectedItem.MainObject.ToString();
            }
        }

        [Browsable( false )]
        public object DropDownSelectionItem {
            // The selected MainObject, or null when nothing is selected.
            get {
                if( this.m_SelectedItem == null )
                    return null;

                return m_SelectedItem.MainObject;
            }
        }

        #endregion

        #region Style events

        /// <summary>
        /// Called if the style has changed.
        /// </summary>
        private void m_ThemeStyle_OnInvalidate( object sender, EventArgs e )
        {
            // The scroll bar is replaced only when the theme's ScrollbarTheme differs from the one
            // last applied; other theme changes skip straight to the repaint steps.
            if( m_ScrollbarTheme != ThemeStyle.ScrollbarTheme ) {
                m_ScrollbarTheme = ThemeStyle.ScrollbarTheme;

                // remove event
                if( m_ScrollBar != null ) {
                    // The Scroll handler comes off the old bar before it is dropped, and goes onto
                    // the new bar further down.
                    m_ScrollBar.Scroll -= new ScrollEventHandler( this.OnScrollBarScroll );
                }

                // The Office theme gets an OfficeVScrollBar; every other theme value falls back to
                // the system-style bar. The old bar is removed from Controls first.
                if( ThemeStyle.ScrollbarTheme == ScrollbarTheme.Office ) {
                    if( m_ScrollBar != null ) {
                        Controls.Remove( (Control) m_ScrollBar );
                    }
                    m_ScrollBar = new OfficeVScrollBar();


                    ThemeStyleInvalidate();
                }
                else {
                    if( m_ScrollBar != null ) {
                        Controls.Remove( (Control) m_ScrollBar );
                    }
                    m_ScrollBar = new ObriRex.EntrySet.Controls.SystemVScrollBar();
                }

                // The bar is given neutral layout settings and a fixed name.
                // EnsureScrollBarVisible sets its real position and size.
                m_ScrollBar.Anchor = AnchorStyles.None;
                m_ScrollBar.CausesValidation = false;
                m_ScrollBar.Location = new System.Drawing.Point( 0, 12 );
                m_ScrollBar.Name = "vPanelScrollBar";
                // add scroll event
                m_ScrollBar.Scroll += new ScrollEventHandler( this.OnScrollBarScroll );

                // Setting Parent adds the new bar to Controls. The EnsureScrollBarVisible call
                // then places it correctly or removes it again if the content fits.
                m_ScrollBar.Parent = this;
                EnsureScrollBarVisible( true );
            }
            // Runs on every theme change, so a hue or saturation change alone also reaches an
            // Office bar.
            ThemeStyleInvalidate();

            // Resets shape and geometry and repaints, as for a list style change.
            this.OnInvalidate( sender,e );
        }

        /// <summary>
        /// Copies the theme's list hue shift and saturation into the scroll bar when the Office
        /// scroll bar theme is in use.
        /// </summary>
        private void ThemeStyleInvalidate(){
            if( ThemeStyle.ScrollbarTheme == ScrollbarTheme.Office ) {
                ((OfficeVScrollBar) m_ScrollBar).HueShift = this.ThemeStyle.ListHueShift;
                ((OfficeVScrollBar) m_ScrollBar).Saturation = this.ThemeStyle.ListSaturation;
            }
        }

        #endregion

        #region public events

        #region delegate: SelectedIndexChangedEventArgs

        /// <summary>
        /// Represents the SelectIndex event of a <see cref="ListBox"/>.
        /// </summary>
        [Serializable()]
        public class SelectedIndexEventArgs : EventArgs
        {
            /// <summary>
            /// Holds the selected MainObject, or null when a setter cleared the selection.
            /// </summary>
            private object m_Item;

            public SelectedIndexEventArgs( object item )
            {
                this.m_Item = item;
            }

            public object Item {
                get {
                    return m_Item;
                }

                set {
                    m_Item = value;
                }
            }
        }

        /// <summary>
        /// Represents the SelectIndex event of a <see cref="ListBox"/>.
        /// </summary>
        [Serializable()]
        public class SelectingIndexCancelEventArgs : CancelEventArgs
        {
            /// <summary>
            /// OldItem and NewItem are MainObject values, never internal wrappers. Either can be
            /// null when there was no selection or the selection is being cleared.
            /// </summary>
            private object m_OldItem;
            private object m_NewItem;

            public SelectingIndexCancelEventArgs( object oldItem, object newItem )
            {
                m_OldItem = oldItem;
                m_NewItem = newItem;
            }

            public object OldItem {
                get {
                    return m_OldItem;
                }

                set {
                    m_OldItem = value;
                }
            }

            public object NewItem {
                get {
                    return m_NewItem;
                }

                set {
                    m_NewItem = value;
                }
            }
        }

        /// <summary>
        /// Represents the item mouse enter event of a <see cref="ListBox"/>.
        /// </summary>
        [Serializable()]
        public class ItemMouseEnterEventArgs : EventArgs
        {
            /// <summary>
            /// The MainObject of the item the pointer has just entered.
            /// </summary>
            private object m_Item;

            public ItemMouseEnterEventArgs( object item )
            {
                this.m_Item = item;
            }

            public object Item {
                get {
                    return m_Item;
                }

                set {
                    m_Item = value;
                }
            }
        }

        /// <summary>
        /// Represents the item mouse leave event of a <see cref="ListBox"/>.
        /// </summary>
        [Serializable()]
        public class ItemMouseLeaveEventArgs : EventArgs
        {
            /// <summary>
            /// The MainObject of the item that has just stopped being hot.
            /// </summary>
            private object m_Item;

            public ItemMouseLeaveEventArgs( object item )
            {
                this.m_Item = item;
            }

            public object Item {
                get {
                    return m_Item;
                }

                set {
                    m_Item = value;
                }
            }
        }

        /// <summary>
        /// Represents the ItemDeleting event of a <see cref="ListBox"/>.
        /// </summary>
        [Serializable()]
        public class ItemDeletingCancelEventArgs : CancelEventArgs
        {
            /// <summary>
            /// The item about to be deleted. Cancel comes from CancelEventArgs.
            /// </summary>
            private object m_DeletingItem;

            public ItemDeletingCancelEventArgs( object deletingItem )
            {
                m_DeletingItem = deletingItem;
            }

            public object DeletingItem {
                get {
                    return m_DeletingItem;
                }

                set {
                    m_DeletingItem = value;
                }
            }
        }

        /// <summary>
        /// Represents the ItemDeleted event of a <see cref="ListBox"/>.
        /// </summary>
        [Serializable()]
        public class ItemDeletedEventArgs : EventArgs
        {
            /// <summary>
            /// Carries no data beyond EventArgs.
            /// </summary>
            public ItemDeletedEventArgs()
            {
            }
        }

        /// <summary>
        /// Represents the ItemDataBinding event of a <see cref="ListBox"/>.
        /// </summary>
        [Serializable()]
        public class ItemBindingEventArgs : CancelEventArgs
        {
            /// <summary>
            /// The item being bound. Cancel comes from CancelEventArgs.
            /// </summary>
            private object m_Item;

            public ItemBindingEventArgs( object item )
            {
                m_Item = item;
            }

            public object Item {
                get {
                    return m_Item;
                }

                set {
                    m_Item = value;
                }
            }
        }

        /// <summary>
        /// Represents the Bound event of a <see cref="ListBox"/>.
        /// </summary>
        [Serializable()]
        public class ItemBoundEventArgs : CancelEventArgs
        {
            private object m_Item;

            /// <summary>
            /// The item that has been bound. This class also inherits Cancel from CancelEventArgs.
            /// </summary>
            public ItemBoundEventArgs( object item )
            {
                m_Item = item;
            }

            public object Item {
                get {
                    return m_Item;
                }

                set {
                    m_Item = value;
                }
            }
        }

        #endregion

        #endregion

    }
}
