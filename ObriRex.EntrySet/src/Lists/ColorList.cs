using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Collections.Generic;
using ObriRex.EntrySet.Lists.Design;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Controls;
using System.Data;
using LicenseKit;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// List control with ability to show colored items in the list.
	/// </summary>
	[Serializable]
	[ToolboxBitmap( typeof( ColorList ), "Toolbox_EntrySet.bmp" ), Designer( typeof( ColorListDesigner ) ),
	ToolboxItem( true ),
	LicenseProvider( typeof( EncryptedLicenseProvider ) ),
	DefaultEvent( "SelectedIndexChanged" ), DefaultProperty( "Style" )]
	[System.Reflection.DefaultMember("")]
	public class ColorList : Control, ISupportInitialize, IDropDownControl
	{
		#region Class Events Args
		#region Events Args
		/// <summary>
		/// Defines the event data for the ItemBinding event.
		/// </summary>
		[Serializable]
		public class ItemBindingEventArgs : CancelEventArgs
		{
			private ColorListItem m_Item;
			/// <summary>
			/// Creates a new instance of <c>ColorList.ItemBindingEventArgs</c>.
			/// </summary>
			/// <param name="item">A reference to the item being bound.</param>
			public ItemBindingEventArgs( ColorListItem item )
			{
				// The item is stored as given, so handlers can read or replace it before the
				// binding continues.
				m_Item = item;
			}
			/// <summary>
			/// Gets a reference to the item being bound.
			/// </summary>
			public ColorListItem Item
			{
				get { return m_Item; }
				set { m_Item = value; }
			}
		}

		/// <summary>
		/// Defines the event data for the ItemBound event.
		/// </summary>
		[Serializable]
		public class ItemBoundEventArgs : CancelEventArgs
		{
			private ColorListItem m_Item;
			/// <summary>
			/// Creates a new instance of <c>ColorList.ItemBoundEventArgs</c>.
			/// </summary>
			/// <param name="item">A reference to the bound item.</param>
			public ItemBoundEventArgs( ColorListItem item )
			{
				m_Item = item;
			}
			/// <summary>
			/// Gets a reference to the bound item.
			/// </summary>
			public ColorListItem Item
			{
				get { return m_Item; }
				set { m_Item = value; }
			}
		}

		/// <summary>
		/// Defines the event data for the SelectedIndexChanging event.
		/// </summary>
		[Serializable]
		public class SelectingIndexCancelEventArgs : CancelEventArgs
		{
			private ColorListItem m_OldItem;
			private ColorListItem m_NewItem;
			/// <summary>
			/// Creates a new instance of <c>ColorList.SelectingIndexCancelEventArgs</c>.
			/// </summary>
			/// <param name="oldItem">The currently selected item.</param>
			/// <param name="newItem">The item that is about to be selected.</param>
			public SelectingIndexCancelEventArgs( ColorListItem oldItem, ColorListItem newItem )
			{
				m_OldItem = oldItem;
				m_NewItem = newItem;
			}
			/// <summary>
			/// Gets or sets the currently selected item.
			/// </summary>
			public ColorListItem OldItem
			{
				get { return m_OldItem; }
				set { m_OldItem = value; }
			}
			/// <summary>
			/// Gets or sets the item that is about to get selected.
			/// </summary>
			public ColorListItem NewItem
			{
				get { return m_NewItem; }
				set { m_NewItem = value; }
			}
		}

		/// <summary>
		/// Defines the event data for the SelectedIndexChanged event.
		/// </summary>
		[Serializable]
		public class SelectedIndexEventArgs : EventArgs
		{
			private ColorListItem m_Item;
			/// <summary>
			/// Creates a new instance of <c>ColorList.SelectedIndexEventArgs</c>.
			/// </summary>
			/// <param name="item">The current newly selected item.</param>
			public SelectedIndexEventArgs( ColorListItem item )
			{
				m_Item = item;
			}
			/// <summary>
			/// Gets or sets the current newly selected item.
			/// </summary>
			public ColorListItem Item
			{
				get { return m_Item; }
				set { m_Item = value; }
			}
		}

		/// <summary>
		/// Defines the event data for the ItemMouseEnter event.
		/// </summary>
		[Serializable]
		public class ItemMouseEnterEventArgs : EventArgs
		{
			private ColorListItem m_Item;
			/// <summary>
			/// Creates a new instance of <c>ColorList.ItemMouseEnterEventArgs</c>.
			/// </summary>
			/// <param name="item">A reference to the item that the mouse enter.</param>
			public ItemMouseEnterEventArgs( ColorListItem item )
			{
				m_Item = item;
			}
			/// <summary>
			/// Gets or sets a reference to the item that the mouse just entered.
			/// </summary>
			public ColorListItem Item
			{
				get { return m_Item; }
				set { m_Item = value; }
			}
		}

		/// <summary>
		/// Defines the event data for the ItemMouseLeave event.
		/// </summary>
		[Serializable]
		public class ItemMouseLeaveEventArgs : EventArgs
		{
			private ColorListItem m_Item;
			/// <summary>
			/// Creates a new instance of <c>ColorList.ItemMouseLeaveEventArgs</c>.
			/// </summary>
			public ItemMouseLeaveEventArgs( ColorListItem item )
			{
				m_Item = item;
			}
			/// <summary>
			/// Gets or sets a reference to the item that the mouse just left.
			/// </summary>
			public ColorListItem Item
			{
				get { return m_Item; }
				set { m_Item = value; }
			}
		}

		/// <summary>
		/// Defines the event data for the ItemDeleting event.
		/// </summary>
		[Serializable]
		public class ItemDeletingCancelEventArgs : CancelEventArgs
		{
			private ColorListItem m_DeletingItem;
			/// <summary>
			/// Creates a new instance of <c>ColorList.ItemDeletingCancelEventArgs</c>.
			/// </summary>
			/// <param name="deletingItem">A reference to the item that is about to be deleted.</param>
			public ItemDeletingCancelEventArgs( ColorListItem deletingItem )
			{
				m_DeletingItem = deletingItem;
			}
			/// <summary>
			/// Gets or sets a reference to the item that is about to be deleted.
			/// </summary>
			public ColorListItem DeletingItem
			{
				get { return m_DeletingItem; }
				set { m_DeletingItem = value; }
			}
		}

		/// <summary>
		/// Defines the event data for the ItemDeleted event.
		/// </summary>
		[Serializable]
		public class ItemDeletedEventArgs : EventArgs
		{
			/// <summary>
			/// Creates a new instance of <c>ColorList.ItemDeletedEventArgs</c>.
			/// </summary>
			public ItemDeletedEventArgs()
			{ }
		}

		#endregion
		#endregion

		#region Events Handlers

		/// <summary>
		/// Represents the event handler for the ItemBinding event.
		/// </summary>
		public delegate void ItemBindingEventHandler( object sender, ItemBindingEventArgs e );

		/// <summary>
		/// Represents the event handler for the ItemBound event.
		/// </summary>
		public delegate void ItemBoundEventHandler( object sender, ItemBoundEventArgs e );

		/// <summary>
		/// Represents the event handler for the SelectedIndexChanging event.
		/// </summary>
		public delegate void SelectedIndexChangingEventHandler( object sender, SelectingIndexCancelEventArgs e );

		/// <summary>
		/// Represents the event handler for the SelectedIndexChanged event.
		/// </summary>
		public delegate void SelectedIndexChangedEventHandler( object sender, SelectedIndexEventArgs e );

		/// <summary>
		/// Represents the event handler for the ItemMouseEnter event.
		/// </summary>
		public delegate void ItemMouseEnterEventHandler( object sender, ItemMouseEnterEventArgs e );

		/// <summary>
		/// Represents the event handler for the ItemMouseLeave event.
		/// </summary>
		public delegate void ItemMouseLeaveEventHandler( object sender, ItemMouseLeaveEventArgs e );

		/// <summary>
		/// Represents the the event handler for the ItemDeleting event.
		/// </summary>
		public delegate void ItemDeletingEventHandler( object sender, ItemDeletingCancelEventArgs e );

		/// <summary>
		/// Represents the event handler for the ItemDeleted event.
		/// </summary>
		public delegate void ItemDeletedEventHandler( object sender, ItemDeletedEventArgs e );
		#endregion
		#region Private Variables

		/// <summary>
		/// True makes the caption use the swatch colour, unless the item colour is Transparent.
		/// </summary>
		private bool m_ColoredText;
		private Shadow m_Shadow = Shadow.None;
		private bool m_Disposed = false;
		private ColorListThemeStyle m_ThemeStyle;
		private bool m_ShowAlternateItems = false;
		private ColorListStyle m_Style;
		private ColorListItemCollection m_Items;
		/// <summary>
		/// Kept internal so the binding code in the same assembly can set and read the current
		/// position.
		/// </summary>
		internal System.Windows.Forms.CurrencyManager CurrencyManager;
		private Point m_LastMousePos = new Point();
		private bool m_ShowFocus = true;
		private ColorListItem m_SelectedItem = null;
		private ColorListItem m_HotTrackItem = null;
		/// <summary>
		/// Set once the window Region matches the current shape. Cleared whenever size, style or
		/// the scroll bar changes, so OnSetShape rebuilds the Region on the next paint.
		/// </summary>
		private bool m_ShapeSet = false;
		/// <summary>
		/// m_Sorted is the user's request. m_DataSorted records that the collection is already in
		/// text order, so repeated paints skip the sort.
		/// </summary>
		private bool m_Sorted = false;
		private bool m_DataSorted = false;
		private IScrollbar m_ScrollBar = null;
		/// <summary>
		/// Pixel offset subtracted from every item's Y position when painting. It mirrors the
		/// scroll bar value and is reset to 0 when the bar is removed.
		/// </summary>
		private int m_Scroll = 0;
		/// <summary>
		/// Running Y cursor during layout. After PaintItems it holds the total content height,
		/// which EnsureScrollBarVisible uses as the scroll maximum.
		/// </summary>
		private int m_TopY = 0;
		private ColorListTextAlign m_TextAlign = ColorListTextAlign.Left;
		private bool m_LastDescriptionIndent;
		/// <summary>
		/// Starts true so the first paint counts as a full layout. PaintItems clears it, and style
		/// or collection changes set it again.
		/// </summary>
		private bool m_IsCollectioModified = true;
		
		// data-binding related
		private bool m_BindData = false;
		private bool m_AllowDataItem = false;
		private object m_DataSource;
		private DataSet m_DataSet;
		
		private string m_FormatText = string.Empty;
		private string m_FormatDescription = string.Empty;
		
		private bool m_FirstItemsPaint = true;
		/// <summary>
		/// Cleared by BeginInit and set by EndInit. While false, OnPaint returns at once, so
		/// nothing is laid out from a half-loaded designer state.
		/// </summary>
		private bool m_Initialized = true;

		private ScrollbarTheme m_ScrollbarTheme = ScrollbarTheme.System;
		/// <summary>
		/// Items whose rectangles overlap the client area after the last layout. Mouse hit-testing
		/// uses only this list, so it is valid only after a paint.
		/// </summary>
		private List<ColorListItem> m_VisibleItems = new List<ColorListItem>();
		/// <summary>
		/// Colour box size and description indent from the previous layout. When either differs
		/// from the current style, the per-item cached text heights are not reused.
		/// </summary>
		private Size m_LastColorBox = new Size( 12, 12 );
		private int m_ItemGap = 1;
		private bool m_ShowDescription = true;
		private string m_DisplayMemberText = string.Empty;
		private string m_DisplayMemberDescription = string.Empty;
		private string m_DisplayMemberColor = string.Empty;
		private string m_ValueMember = string.Empty;
		private string m_DataMember = string.Empty;
		#endregion
		#region Constructor
		/// <summary>
		/// Creates a new instance of <c>ColorList</c>.
		/// </summary>
		public ColorList() : base()
		{
			// Runs before any other setup, so the EvalEnd flag checked by the paint and input
			// handlers is set from the start.
			RuntimeEngine.Run( GetType(), this );
			SetStyle( ControlStyles.AllPaintingInWmPaint, true );
			SetStyle( ControlStyles.DoubleBuffer, true );
			SetStyle( ControlStyles.SupportsTransparentBackColor, true );
			SetStyle( ControlStyles.Selectable, true );

			// The collection is created before Style is assigned, and the scroll bar before Size
			// is assigned. Setting Style or Size triggers Invalidate and EnsureScrollBarVisible,
			// which reach both.
			m_Items = new ColorListItemCollection();
			Style = new ColorListStyle();

			m_Items.CollectionModified += new EventHandler(OnCollectionModified);
			// Back-reference that lets the collection reach this list, for example to raise the
			// deleting and deleted events.
			m_Items.m_List = this;

			// The control paints its own background in OnPaintBackground. The base colour stays
			// Transparent, which SupportsTransparentBackColor allows.
			base.BackColor = Color.Transparent;

			m_ScrollBar = new ObriRex.EntrySet.Controls.SystemVScrollBar();
			m_ScrollBar.Scroll += new ScrollEventHandler( OnScrollBarScroll );

			// The size is set before ThemeStyle. The theme setter only subscribes and invalidates,
			// so the scroll bar type set up here stays until the theme reports a different
			// ScrollbarTheme.
			Size = new Size( 192, 235 );
			ThemeStyle = new ColorListThemeStyle();
		}
		#endregion
		#region Dispose and Finalize
		/// <summary>
		/// Releases the unmanaged resources used by the control and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources.</param>
		protected override void Dispose( bool disposing )
		{
			// The guard makes a second Dispose call a no-op. Without it, Items.Clear would run on
			// the null m_Items set below.
			if( !m_Disposed )
			{
				m_Disposed = true;

				if( m_VisibleItems != null )
				{
					m_VisibleItems.Clear();
				}
				m_VisibleItems = null;
				// Cleared through the Items property while m_Items is still set; the collection is
				// detached only afterwards.
				Items.Clear();
				// Setting Style and ThemeStyle to null goes through their setters, which
				// unsubscribe this control's invalidate handlers.
				Style = null;
				ThemeStyle = null;
				m_SelectedItem = null;
				m_HotTrackItem = null;

				if( m_Items != null )
				{
					m_Items.CollectionModified -= new EventHandler(OnCollectionModified);
					m_Items.Parent = null;
				}
				m_Items = null;

				if( m_ScrollBar != null )
				{
					m_ScrollBar.Scroll -= new ScrollEventHandler( OnScrollBarScroll );
				}
				m_ScrollBar = null;

				base.Dispose( disposing );
			}
		}

		/// <summary>
		/// Releases the unmanaged resources used by the Component and optionally releases the managed resources.
		/// </summary>
		public new void Dispose()
		{
			// Hides Component.Dispose so the override above runs with disposing true and
			// finalization is suppressed.
			Dispose( true );
			GC.SuppressFinalize(this);
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Scrolls the List to the specified item, making it visible to the user.
		/// </summary>
		/// <param name="item">The <see cref="ColorListItem"/> to be scrolled into view.</param>
		public void ScrollToItem( ColorListItem item )
		{
			// An item that is not in the list scrolls back to the top instead of failing.
			int index = Items.IndexOf(item);
			if( index < 0 )
			{
				m_ScrollBar.Value = 0;
				return;
			}
			// A layout pass is forced first so every item's Rectangle holds its current height
			// before the distances are summed. The target item is laid out but not drawn.
			PaintItems( new PaintEventArgs( CreateGraphics(), new Rectangle( this.Location, this.Size ) ), item );
			int dist = 0;
			// Sums the heights of the items above the target, plus 1 and ItemGap for each. For
			// example, three items 16 high with gap 1 give 3 × 18 = 54 pixels.
			for( int i = 0; i < index; i++ )
			{
				dist += Items[i].Rectangle.Height + 1 + m_ItemGap;
			}

			// Passing true makes the scroll bar get its size and range recomputed before the clamp
			// below reads Maximum and Height.
			EnsureScrollBarVisible( true );

			// With no scroll bar, every item already fits, so the list stays at the top.
			if( !Controls.Contains( m_ScrollBar as Control ) )
			{
				m_Scroll = 0;
				Invalidate();
				return;
			}

			// Clamped so the last page stays full. The largest value used is Maximum minus the
			// bar's height.
			if( dist > m_ScrollBar.Maximum - m_ScrollBar.Height )
			{
				m_ScrollBar.Value = m_ScrollBar.Maximum - m_ScrollBar.Height;
			}
			else
			{
				m_ScrollBar.Value = dist;
			}

			m_Scroll = m_ScrollBar.Value;
			Invalidate();
		}

		/// <summary>
		/// Call this method to bind the data source to this <see cref="ColorList"/> to get the data from
		/// the specified <see cref="DataSource">data source</see>, <see cref="DataMember">data member</see> and the display members.
		/// </summary>
		public void DataBind()
		{
			ColorListBindingManager cbm = new ColorListBindingManager( this );
			cbm.BindData();
			m_BindData = false;
		}

		/// <summary>
		/// Resolves one style value for an item by name. A local item style wins, then the
		/// alternating style, then the selection colours (text and description colours only), then
		/// the list defaults. A null item or an empty name gives null.
		/// </summary>
		private object GetItemStyle( ColorListItem item, string propertyName )
		{
			if( item == null || propertyName == null || propertyName == string.Empty )
			{
				return null;
			}

			// With UseLocalStyle the item's own style is returned, even when the item is selected.
			if( item.UseLocalStyle == true )
			{
				switch( propertyName )
				{
					case "FontText":
						return item.Style.FontText;
					case "FontDescription":
						return item.Style.FontDescription;
					case "BorderColor":
						return item.Style.BorderColor;
					case "BorderStyle":
						return item.Style.BorderStyle;
					case "ForeColor":
						return item.Style.ForeColor;
					case "DescriptionColor":
						return item.Style.DescriptionColor;
					case "BackColor":
						return item.Style.BackColor;
					case "FadeColor":
						return item.Style.FadeColor;
					case "FillStyle":
						return item.Style.FillStyle;
				}
			}
			else if( item.IsAlternating == true )
			{
				switch( propertyName )
				{
					case "FontText":
						return Style.ListStyle.FontText;
					case "FontDescription":
						return Style.ListStyle.FontDescription;
					case "BorderColor":
						return Style.ListStyle.AlternatingBorderColor;
					case "BorderStyle":
						return Style.ListStyle.AlternatingBorderStyle;
					case "ForeColor":
						return Style.ListStyle.AlternatingForeColor;
					case "DescriptionColor":
						return Style.ListStyle.AlternatingDescriptionColor;
					case "BackColor":
						return Style.ListStyle.AlternatingBackColor;
					case "FadeColor":
						return Style.ListStyle.AlternatingFadeColor;
					case "FillStyle":
						// Alternating items share the normal item fill style; only colours and
						// border differ.
						return Style.ListStyle.ItemFillStyle;
				}
			}
			else
			{
				// The selection overrides only the two text colours. The selection background is
				// painted separately in OnPaintItemSelection.
				if( item == m_SelectedItem )
				{
					if( propertyName == "ForeColor" || propertyName == "DescriptionColor" )
					{
                        switch( propertyName )
                        {
                            case "ForeColor":
                                return Style.ListStyle.SelectionForeColor;
                            case "DescriptionColor":
                                return Style.ListStyle.SelectionDescriptionColor;
                        }
					}
				}
			}

			// Fallback for non-local items. Names not handled by the branches above end here.
			switch( propertyName )
			{
				case "FontText":
					return Style.ListStyle.FontText;
				case "FontDescription":
					return Style.ListStyle.FontDescription;
				case "BorderColor":
					return Style.ListStyle.ItemBorderColor;
				case "BorderStyle":
					return Style.ListStyle.ItemBorderStyle;
				case "ForeColor":
					return Style.ListStyle.ItemForeColor;
				case "DescriptionColor":
					return Style.ListStyle.ItemDescriptionColor;
				case "BackColor":
					return Style.ListStyle.ItemBackColor;
				case "FadeColor":
					return Style.ListStyle.ItemFadeColor;
				case "FillStyle":
					return Style.ListStyle.ItemFillStyle;
			}
			// Reached only for a property name not listed. The typed ItemStyle_ wrappers that
			// unbox value types would then fail on the null.
			return null;
		}

		/// <summary>
		/// Returns a reference to the ColorListItem that is displayed at the specific location.
		/// </summary>
		/// <param name="p">The <see cref="Point"/> to hit-test for.</param>
		/// <returns>A reference to the <see cref="ColorListItem"/> that is displayed at the specified location or null.</returns>
		public ColorListItem GetItemAtPoint( Point p )
		{
			// Tests the Rectangle stored by the last layout pass, which is already offset by the
			// scroll position, so the point is in client coordinates.
			foreach( ColorListItem item in GetItems() )
			{
				if( item.Rectangle.Contains( p.X, p.Y ) )
				{
					return item;
				}
			}
			return null;
		}

		/// <summary>
		/// Scrolls the List so that the specified item is visible.
		/// </summary>
		/// <param name="item">The item to bring into view.</param>
		public void EnsureVisible( ColorListItem item )
		{
			// An empty rectangle means the item has not been laid out yet. Refresh paints
			// synchronously so Origin and Rectangle are valid below.
			if( item.Rectangle == Rectangle.Empty )
			{
				Refresh();
			}
			// With no scroll bar, every item already fits, so nothing needs to scroll.
			if( !Controls.Contains( m_ScrollBar as Control ) )
			{
				return;
			}
			bool ret = false;
			// The item's bottom lies below the visible area. Height minus 2 leaves room for the
			// border.
			if( item.Origin + item.Rectangle.Height - m_Scroll > Height - 2 )
			{
				// The scroll is chosen so the item's bottom sits 2 pixels above the lower edge.
				// For example, with Height 235, Origin 300 and item height 16, m_Scroll = -235 + 2
				// + 300 + 16 + 2 = 85.
				m_Scroll = -Height + 2 + item.Origin + item.Rectangle.Height + 2;
				if( m_Scroll > m_ScrollBar.Maximum )
				{
					m_Scroll = m_ScrollBar.Maximum;
				}
				m_ScrollBar.Value = m_Scroll;
				ret = true;
			}
			// The top check runs second, so an item taller than the view ends with its top
			// visible, 4 pixels below the edge.
			if( item.Origin - m_Scroll < 4 )
			{
				m_Scroll = item.Origin - 4;
				if( m_Scroll < 0 )
				{
					m_Scroll = 0;
				}
				m_ScrollBar.Value = m_Scroll;
				ret = true;
			}
			if( ret == true )
			{
				Invalidate();
			}
		}

		#endregion
		#region Protected Methods
		/// <summary>
		/// Paints the shadow of the List.
		/// </summary>
		/// <param name="e">A <see cref="PaintEventArgs"/> that contains the event data.</param>
		protected virtual void OnPaintShadow( PaintEventArgs e )
		{
			// h is the side-shadow length and h2 the Y of the bottom shadow. Both shrink with the
			// border so shadows are drawn inside it.
			int x1 = 0, y1 = 0, w = Width, 
				h = Height, h2 = Height;

			if( Style.BackgroundStyle.BorderStyle == BorderStyle.Dot ||
				Style.BackgroundStyle.BorderStyle == BorderStyle.Solid )
			{
				x1++; y1++;
				// A single-pixel border moves the shadow 1 pixel in. For example, at Height 235
				// the bottom shadow is drawn at y 233 and the sides are 232 long.
				w -= 2; h2 -= 2; h -= 3;
			}
			else if( Style.BackgroundStyle.BorderStyle == BorderStyle.Double )
			{
				y1 += 2; x1 += 2;
				w -= 3; h2 -= 3; h -= 5;
			}
			// Right-side shadows stop at the scroll bar's left edge, not the control's edge.
			if( Controls.Contains( m_ScrollBar as Control ) )
			{
				w = w - m_ScrollBar.Width;
			}

			// Each side is drawn for its own value and for the corner and Full values that include
			// it. Full draws all four.
			if( Shadow == Shadow.TopLeft ||
				Shadow == Shadow.Top ||
				Shadow == Shadow.Full )
			{
				ObriRex.EntrySet.Common.DrawUtils.DrawShadowTop( e.Graphics, x1, y1, w, Style.ListStyle.ShadowColor );
			}
			if( Shadow == Shadow.TopLeft ||
				Shadow == Shadow.Left ||
				Shadow == Shadow.Full )
			{
				ObriRex.EntrySet.Common.DrawUtils.DrawShadowLeft( e.Graphics, x1, y1, h, Style.ListStyle.ShadowColor );
			}
			if( Shadow == Shadow.Right ||
				Shadow == Shadow.BottomRight ||
				Shadow == Shadow.Full )
			{
				ObriRex.EntrySet.Common.DrawUtils.DrawShadowRight( e.Graphics, w, y1, h, Style.ListStyle.ShadowColor );
			}
			if( Shadow == Shadow.Bottom ||
				Shadow == Shadow.BottomRight ||
				Shadow == Shadow.Full )
			{
				ObriRex.EntrySet.Common.DrawUtils.DrawShadowBottom( e.Graphics, x1, h2, w, Style.ListStyle.ShadowColor );
			}
		}

		/// <summary>
		/// Raises the Paint event.
		/// </summary>
		/// <param name="e">A <see cref="PaintEventArgs"/> that contains the event data.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
            try
            {
                if( m_Disposed )
                {
                    return; // Ignore painting when disposed.
                }

                if( m_Initialized == false )
                {
                    return;
                }

                base.OnPaint( e );

                if( !this.DesignMode && RuntimeEngine.EvalEnd == true )
                {
                    e.Graphics.DrawRectangle( Pens.Red, 0, 0, Width - 1, Height - 1 );
                    e.Graphics.DrawLine( Pens.Red, 0, 0, Width, Height );
                    e.Graphics.DrawLine( Pens.Red, 0, Height - 1, Width, 0 );
                    int x = 6;
                    int y = Height / 4 - 10;
                    int width = Width - 12;
                    int height = Height;

                    StringFormat st = new StringFormat();
                    st.Alignment = StringAlignment.Center;

                    e.Graphics.DrawString( "Trial expired.", new Font( System.Drawing.FontFamily.GenericSansSerif, 8.25f ), Brushes.Red, new RectangleF( x, y, width, height ), st );
                    st.Dispose();

                    return;
                }

                try
                {
                    // Binding happens here rather than in the property setters, so it runs once,
                    // after all data properties are set, and only in a live control.
                    if( m_BindData == true )
                    {
                        DataBind();
                    }
                }
                catch( Exception ex )
                {
                    throw ex;
                }
                finally
                {
                    // Cleared even when binding throws, so a failing data source is not bound
                    // again on every paint.
                    m_BindData = false;
                }

                // Items are painted before the border, shape and shadow, so those overlay the item
                // rectangles at the edges.
                OnPaintItems( e );


                if( Items.Count == 0 && DesignMode == true )
                {
                    int x = 6;
                    int y = Height / 2 - 10;
                    int width = Width - 12;
                    int height = Height;

                    StringFormat st = new StringFormat();
                    st.Alignment = StringAlignment.Center;

                    e.Graphics.DrawString( "Please, use right click mouse to add items.", new Font( System.Drawing.FontFamily.GenericSansSerif, 8.25f ), Brushes.Gray, new RectangleF( x, y, width, height ), st );
                    st.Dispose();
                }
               

                // The border is drawn before OnSetShape, and the shadow last, on top of the
                // border.
                OnPaintBorder( e );
                OnSetShape();
                OnPaintShadow( e );

                if( Focused == true && ShowFocus == true )
                {
                    Pen p = new Pen(Color.Black);
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

                    // With items present, the focus cue is drawn on the selected item in
                    // OnPaintItemSelection. The whole-control rectangle is only for an empty list.
                    if( m_Items.Count <= 0 )
                    {
                        e.Graphics.DrawRectangle( p, new Rectangle( 2, 2, Width - 5, Height - 5 ) );
                    }

                    p.Dispose();
                    p = null;
                }
            }
            catch( Exception ex )
            {
                // Paint errors are shown in a message box and not rethrown, so the paint call
                // itself does not fail.
                MessageBox.Show( ex.StackTrace );
            }
		}

		/// <summary>
		/// Sets the region of the control according to the background shape.
		/// </summary>
		protected virtual void OnSetShape()
		{
			if( !this.DesignMode && RuntimeEngine.EvalEnd == true )
			{
				return;
			}
			// The Region is rebuilt only when a layout change has cleared m_ShapeSet, not on every
			// paint.
			if( m_ShapeSet == true )
			{
				return;
			}
            
			m_ShapeSet = true;

			if( Style.BackgroundStyle.Shape == Theme.Classic )
			{
				// Classic uses a full rectangle. The old Region is disposed before replacement
				// because the control does not dispose the one it gives up.
				Region region = new Region( new Rectangle( 0, 0, Width, Height ) );
				if( Region != null )
				{
					Region.Dispose();
				}
				Region = region;
				return;
			}
            else if (Style.BackgroundStyle.Shape == Theme.Vista)
            {
                System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
                gp.StartFigure();
                // The Vista path cuts each corner by 2 to 3 pixels, so the window clips to a
                // rounded rectangle the same size as the control.
                int x1 = 0, y1 = 0, h = Height, w = Width;
                gp.AddLine(x1 + 2, y1, x1 + w - 2, y1);
                gp.AddLine(x1 + w, y1 + 2, x1 + w, y1 + h - 3);
                gp.AddLine(x1 + w - 3, y1 + h, x1 + 2, y1 + h);
                gp.AddLine(x1, y1 + h - 3, x1, y1 + 2);
                gp.CloseFigure();

                if (Region != null)
                {
                    Region.Dispose();
                }
                Region = new Region(gp);
            }
        }

		/// <summary>
		/// Paints the ColorList widget border.
		/// </summary>
		/// <param name="e">A <see cref="PaintEventArgs"/> that contains the event data.</param>
		protected virtual void OnPaintBorder( PaintEventArgs e )
		{
			if( !this.DesignMode && RuntimeEngine.EvalEnd == true )
			{
				return;
			}
			// The rectangles are drawn at w − 1 and h − 1 because a GDI+ outline covers one pixel
			// past the given width and height.
			int x1 = 0, y1 = 0, w = Width, h = Height;

			if( Style.BackgroundStyle.Shape == Theme.Classic )
			{
				if( m_Style.BackgroundStyle.BorderStyle == BorderStyle.Solid )
				{
					Pen p = new Pen( m_Style.BackgroundStyle.BorderColor );
					e.Graphics.DrawRectangle( p, x1, y1, w - 1, h - 1 );
					p.Dispose();
					p = null;
				}
				else if( m_Style.BackgroundStyle.BorderStyle == BorderStyle.Double )
				{
					Pen p = new Pen( m_Style.BackgroundStyle.BorderColor );
					e.Graphics.DrawRectangle( p, x1, y1, w - 1, h - 1 );
					// The second rectangle, inset by 1 pixel, makes a Double border 2 pixels
					// thick. The shadow and item offsets assume this.
					e.Graphics.DrawRectangle( p, x1 + 1, y1 + 1, w - 3,  h - 3 );
					p.Dispose();
					p = null;
				}
				else if( m_Style.BackgroundStyle.BorderStyle == BorderStyle.Dot )
				{
					Pen p = new Pen( m_Style.BackgroundStyle.BorderColor );
					p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
					e.Graphics.DrawRectangle( p, x1, y1, w - 1, h - 1 );
					p.Dispose();
					p = null;
				}
			}
            else if (Style.BackgroundStyle.Shape == Theme.Vista)
            {
                System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
                gp.StartFigure();
                gp.AddLine(x1 + 2, y1, x1 + w - 2, y1);
                // This path is 1 pixel inside the clipping path built in OnSetShape, so the
                // outline is not cut off by the Region.
                gp.AddLine(x1 + w - 1, y1 + 2, x1 + w - 1, y1 + h - 3);
                gp.AddLine(x1 + w - 3, y1 + h - 1, x1 + 2, y1 + h - 1);
                gp.AddLine(x1, y1 + h - 3, x1, y1 + 2);
                gp.CloseFigure();

                if (m_Style.BackgroundStyle.BorderStyle == BorderStyle.Solid)
                {
                    Pen p = new Pen(m_Style.BackgroundStyle.BorderColor);
                    e.Graphics.DrawPath(p, gp);
                    p.Dispose();
                    p = null;
                }
                else if (m_Style.BackgroundStyle.BorderStyle == BorderStyle.Double)
                {
                    Pen p = new Pen(m_Style.BackgroundStyle.BorderColor);
                    e.Graphics.DrawPath(p, gp);
                    e.Graphics.DrawRectangle(p, x1 + 1, y1 + 1, w - 3, h - 3);
                    p.Dispose();
                }
                else if (m_Style.BackgroundStyle.BorderStyle == BorderStyle.Dot)
                {
                    Pen p = new Pen(m_Style.BackgroundStyle.BorderColor);
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    e.Graphics.DrawPath(p, gp);
                    p.Dispose();
                    p = null;
                }
            }
        }

		/// <summary>
		/// Paints the items of the List.
		/// </summary>
		/// <param name="e">A <see cref="PaintEventArgs"/> that contains the event data.</param>
		protected virtual void OnPaintItems( PaintEventArgs e )
		{
			PaintItems( e, null );
		}
	
		/// <summary>
		/// Lays out every item, recording Rectangle and Origin, and draws those that fall in the
		/// view. The item passed as lastItem is laid out but not drawn. When the pass ends, m_TopY
		/// holds the content height, which sizes the scroll bar.
		/// </summary>
		private void PaintItems( PaintEventArgs e, ColorListItem lastItem )
		{
			if( !this.DesignMode && RuntimeEngine.EvalEnd == true )
			{
				return;
			}

			// Content starts 3 pixels plus one gap below the top edge. For example, with ItemGap 1
			// the first item sits at y 4.
			m_TopY = 3 + m_ItemGap;
			int hi = 0;

			// hi is the width held back on the right: the scroll bar area when it is shown,
			// otherwise 2 pixels of border.
			if( Controls.Contains( m_ScrollBar as Control ) )
			{
				hi = Width - m_ScrollBar.Left;

			}
			else
			{
				hi = 2;
			}

			if( m_FirstItemsPaint == true )
			{
				m_FirstItemsPaint = false;
			}

			m_VisibleItems.Clear();

			Font itemFont = null;
			Font descFont = null;

			foreach( ColorListItem item in GetItems() )
			{
				// The layout is cleared first, so an item skipped by an exception or never reached
				// keeps an empty rectangle. EnsureVisible checks for this.
				item.Rectangle = Rectangle.Empty;
				item.Origin = -1;
				descFont = ItemStyle_FontDescription( item );
				itemFont = ItemStyle_FontText( item );

				int width = Width - hi;
				int height = 0;
				int sizeText = 0;
				int offsetDesc = 0;
				int widthT = width;
				float sizeDesc = 0;
				int boxWidth = 0;
				int textX = 0;
				boxWidth = Style.ListStyle.ColorBoxSize.Width;
				int boxHeight = m_Style.ListStyle.ColorBoxSize.Height;
                
                StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Near;
				
				switch( TextAlign )
				{
					case ColorListTextAlign.Left:
						sf.Alignment = StringAlignment.Near;
						break;
					case ColorListTextAlign.Right:
						sf.Alignment = StringAlignment.Far;
						break;
					case ColorListTextAlign.Center:
						sf.Alignment = StringAlignment.Center;
						break;
				}

				// Compute text height
				widthT = width - 4; // Right gap
				widthT -= boxWidth;
				widthT -= 2; // Gap between text and box
				if( textX == 0 )
				{
					textX += 2;
					widthT -= 2;
				}
				// The cached caption height is reused only when the text, font, width, box size
				// and indent match the last measurement, so MeasureString does not run on every
				// paint.
				if( m_LastColorBox == Style.ListStyle.ColorBoxSize &&
					m_LastDescriptionIndent == Style.ListStyle.DescriptionIndent &&
					item.Text == item.LastText &&
					itemFont.Equals( item.LastFont ) &&
					widthT == item.LastTextWidth )
				{
					sizeText = item.LastTextHeight;
				}
				else
				{
					SizeF s = e.Graphics.MeasureString( item.Text, itemFont, widthT, sf );
					sizeText = (int)s.Height;
					item.LastText = item.Text;
					item.LastFont = itemFont;
					item.LastTextWidth = widthT;
					item.LastTextHeight = sizeText;
				}
                
				// Empty text measures 0; a fixed 14 pixel line height keeps the row from
				// collapsing.
				if( sizeText == 0 )
				{
					sizeText = 14;
				}
				sizeText += 2;

				// textX ends at box width plus 6. For example, a 12 pixel box puts the caption at
				// x 18.
				textX += boxWidth;
				textX += 2;
				textX += 2; // Left Space for border

				if( ShowDescription == true )
				{
					// No description adds no height. width is set to 0 so the description
					// rectangle drawn later is empty.
					if( item.Description == string.Empty || item.Description == null )
					{
						offsetDesc = 0;
						offsetDesc = 0;
						width = 0;
						sizeDesc = 0;
					}
					else
					{

						// With an indent, left-aligned descriptions start under the caption, past
						// the colour box. Right-aligned ones span from the left edge to the
						// caption's right end. Center ignores the indent.
						if( Style.ListStyle.DescriptionIndent == true &&
							( TextAlign == ColorListTextAlign.Left ||
							TextAlign == ColorListTextAlign.Right ) )
						{
							if( TextAlign == ColorListTextAlign.Left )
							{
								width = width - textX + 2;
								offsetDesc = textX;
							}
							else
							{
								offsetDesc = 2;
								width = textX + widthT - (offsetDesc) + 2;
							}

							if( m_LastColorBox == Style.ListStyle.ColorBoxSize &&
								m_LastDescriptionIndent == Style.ListStyle.DescriptionIndent &&
								item.Description == item.LastDescription &&
								item.LastDescriptionFont.Equals( descFont ) &&
								width == item.LastDescriptionWidth )
							{
								sizeDesc = item.LastDescriptionHeight;
							}
							else
							{
								SizeF s = e.Graphics.MeasureString( item.Description, descFont, width );
								sizeDesc = s.Height + 2;
								item.LastDescription = item.Description;
								item.LastDescriptionFont = descFont;
								item.LastDescriptionWidth = width;
								item.LastDescriptionHeight = sizeDesc;
							}
						}
						else
						{
							width = width - 2;
							if( m_LastColorBox == Style.ListStyle.ColorBoxSize &&
								m_LastDescriptionIndent == Style.ListStyle.DescriptionIndent &&
								item.Description == item.LastDescription &&
								item.LastDescriptionFont.Equals( descFont ) &&
								width == item.LastDescriptionWidth )
							{
								sizeDesc = item.LastDescriptionHeight;
							}
							else
							{
								SizeF s = e.Graphics.MeasureString( item.Description, descFont, width );
								sizeDesc = s.Height + 2;
								item.LastDescription = item.Description;
								item.LastDescriptionFont = descFont;
								item.LastDescriptionWidth = width;
								item.LastDescriptionHeight = sizeDesc;
							}
							offsetDesc = 2;
						}
					}
				}

				// Row height is caption plus description minus 3. When the caption is shorter than
				// the box, it is raised to fit the box. For example, a 15 pixel caption with no
				// description and a 12 pixel box gives 12.
				height = sizeText + (int)sizeDesc;
				height -= 3;
				if( sizeText < boxHeight )
				{
					height += boxHeight - sizeText + 2;
				}

				int rectLeft = 0; // Left
				int rectTop = 2;
				int rectTop2 = m_TopY - 2 - m_Scroll;
				// rectWidth is the rectangle's height, 4 pixels more than the row. It is passed as
				// the height argument below.
				int rectWidth = height + 4;
				int rectWidth2 = 0;
				if( Controls.Contains( m_ScrollBar as Control ) )
				{
					// With the scroll bar shown, rectWidth2 becomes Width − 2 − (bar width region
					// + 1), so the item background stops before the bar.
					rectLeft = Width - m_ScrollBar.Left + 1;
				}
				else
				{
					rectLeft = 2;
				}
				rectWidth2 = Width - 2 - rectLeft;
				if( Style.BackgroundStyle.BorderStyle == BorderStyle.Double )
				{
					rectTop += 1;
					if( Controls.Contains( m_ScrollBar as Control ) )
					{
						rectWidth2 -= 1;
					}
					else
					{
						rectWidth2 -= 2;
					}
					// With a Double border, the first row and everything below it move down 1
					// pixel to clear the second border line.
					if( Items.IndexOf( item ) == 0 )
					{
						rectTop2 += 1;
						m_TopY += 1;
					}
				}
				// rectTop is passed as X and rectWidth as height. Rectangles are stored already
				// shifted by m_Scroll, so hit tests work in client coordinates.
				Rectangle rect = new Rectangle( rectTop, rectTop2, rectWidth2, rectWidth );

				item.Rectangle = rect;
				item.Origin = m_TopY;
				bool isVisible = true;

				// An item that is fully above or below the view is laid out but not drawn.
				if( m_TopY + height - m_Scroll < 0 ||
					m_TopY - m_Scroll > Height )
				{
					isVisible = false;
				}

				// Lets ScrollToItem lay out the target without drawing it through a temporary
				// Graphics.
				if( lastItem != null && lastItem == item )
				{
					isVisible = false;
				}

				if( isVisible == true )
				{
					Color textForeColor = ItemStyle_ForeColor( item );
					// ColoredText applies only to items with a real colour; a Transparent item
					// keeps the style colour.
					if( item.Color != Color.Transparent && ColoredText == true )
					{
						textForeColor = item.Color;
					}
					Brush brush = new SolidBrush( textForeColor );

					// A selected item gets the selection background instead of its normal one.
					// Hot-tracking is painted over either.
					if( item == m_SelectedItem )
					{
						OnPaintItemSelection( e, item, rect );
					}
					else
					{
						OnPaintItemBackground( e.Graphics, item, rect );
					}

					if( item == m_HotTrackItem )
					{
						OnPaintItemHotTrack( e, item, rect );
					}

					int boxX = 4;

					if( Style.BackgroundStyle.BorderStyle == BorderStyle.Double )
					{
						boxX = 5;
					}

					// Transparent items get a dotted grey frame so an empty swatch is still
					// visible.
					if( item.Color != Color.Transparent )
					{
                        AreaPainter.PaintRectangle(e.Graphics, boxX, m_TopY - m_Scroll, boxWidth, boxHeight, Shape.Classic, m_Style.ListStyle.ColorBoxFillStyle, item.Color, Color.WhiteSmoke, BorderStyle.Solid, item.Color);
					}
					else
					{
						AreaPainter.PaintRectangle( e.Graphics, boxX, m_TopY - m_Scroll, boxWidth, boxHeight, Shape.Classic, m_Style.ListStyle.ColorBoxFillStyle, item.Color, Color.WhiteSmoke, BorderStyle.Dot, Color.Gray );
					}

					e.Graphics.DrawString( item.Text, itemFont, brush, new RectangleF( textX, m_TopY - m_Scroll, widthT, sizeText ), sf );

					if( ShowDescription == true )
					{
						Color descForeColor = ItemStyle_DescriptionColor( item );
						Brush desc = new SolidBrush( descForeColor );

						if( Style.ListStyle.DescriptionIndent == true )
						{
							// With an indent, the description sits 2 pixels above the caption's
							// measured bottom, since sizeText includes 2 pixels of padding.
							e.Graphics.DrawString( item.Description, descFont, desc, new RectangleF( offsetDesc, m_TopY - m_Scroll + sizeText - 2, width, sizeDesc ), sf );
						}
						else
						{
							// Without an indent, the description goes under whichever is taller,
							// the caption or the colour box.
							if( sizeText > boxHeight )
							{
								e.Graphics.DrawString( item.Description, descFont, desc, new RectangleF( offsetDesc, m_TopY - m_Scroll + sizeText - 2, width, sizeDesc ), sf );
							}
							else
							{
								e.Graphics.DrawString( item.Description, descFont, desc, new RectangleF( offsetDesc, m_TopY - m_Scroll + boxHeight + 2, width, sizeDesc ), sf );
							}
						}
						desc.Dispose();
						desc = null;
					}

					brush.Dispose();
					brush = null;

					if( item.ShowDivider == true )
					{
						Color divColor = AreaPainter.AlterColor( item.DividerColor, ThemeStyle.ListHueShift, ThemeStyle.ListSaturation );
						Pen penDiv = new Pen( divColor );
						// The divider style is converted by name, so each value of the item's
						// divider style must have a DashStyle member of the same name.
						penDiv.DashStyle = (System.Drawing.Drawing2D.DashStyle)System.Enum.Parse( typeof( System.Drawing.Drawing2D.DashStyle ), item.DividerStyle.ToString() );

						int xBegin = 2;
						int xEnd = Width - hi;

						// The divider sits 2 pixels under the row, in the 5 pixel gap added to
						// m_TopY below.
						e.Graphics.DrawLine( penDiv, xBegin, m_TopY - m_Scroll + height + 2, xEnd, m_TopY - m_Scroll + height + 2 );
						penDiv.Dispose();
						penDiv = null;
					}

				}
                
				// This visibility test includes the rectangle height and is separate from the
				// drawing test above, so items partly in view stay hit-testable.
				if( m_TopY + height - m_Scroll + item.Rectangle.Height > 0 &&
					m_TopY - m_Scroll < Height )
				{
					m_VisibleItems.Add( item );
				}
                
				// Advance is row height plus 5 plus ItemGap. For example, a 12 pixel row with gap
				// 1 moves the cursor 18 pixels.
				m_TopY += height + 5 + m_ItemGap;
			}

			// These are stored after the loop so every item was compared against the previous
			// pass's values.
			m_LastDescriptionIndent = Style.ListStyle.DescriptionIndent;
			m_LastColorBox = Style.ListStyle.ColorBoxSize;
			// Called with false: when the bar already exists only its range is updated, and the
			// layout is not rebuilt.
			EnsureScrollBarVisible( false );
			m_IsCollectioModified = false;
		}

		/// <summary>
		/// Paints the background of an item that is not selected.
		/// </summary>
		/// <param name="g">The <see cref="Graphics"/> to paint on.</param>
		/// <param name="item">The item being painted.</param>
		/// <param name="itemRect">The bounds of the item.</param>
		protected virtual void OnPaintItemBackground( Graphics g, ColorListItem item, Rectangle itemRect )
		{
			AreaPainter.PaintRectangle( g, itemRect.X, itemRect.Y, itemRect.Width, itemRect.Height, m_Style.ListStyle.ItemShape, ItemStyle_FillStyle( item ), ItemStyle_BackColor( item ), ItemStyle_FadeColor( item ), ItemStyle_BorderStyle( item ), ItemStyle_BorderColor( item ), ThemeStyle.ListSaturation, ThemeStyle.ListHueShift );
		}

		private ColorListItemCollection GetItems()
		{
			// Sorting runs lazily from every item access, but only once after Sorted is set,
			// because m_DataSorted stops repeats.
			if( m_Sorted == true )
			{
				Sort( m_DataSorted );
			}
			return m_Items;
		}

		/// <summary>
		/// Sorts the list control items.
		/// </summary>
		public void Sort()
		{
			// Does nothing unless Sorted is true. It forces a re-sort, for example after item
			// texts change.
			if( m_Sorted == false )
			{
				return;
			}
			m_DataSorted = false;
			Sort( m_DataSorted );
		}

		/// <summary>
		/// Unselect the selected item.
		/// </summary>
		public void Unselect()
		{
			m_SelectedItem = null;
		}

		private void Sort( bool sortData )
		{
			// True means already sorted, so this returns without touching the collection.
			if( sortData == true )
			{
				return;
			}

			// A copy is sorted and the collection is refilled from it, which raises
			// CollectionModified and repaints.
			List<ColorListItem> items = m_Items.ToList();
			// Sort the list
			items.Sort( new ColorListItemComparerText() );
			m_Items.Clear();
			m_Items.AddRange( items.ToArray() );
			items.Clear();
			m_DataSorted = true;
		}

		/// <summary>
		/// Adds the scroll bar when content is taller than the control, and removes it when content
		/// fits. With ignoreExists false and the bar present, only Maximum and the change sizes are
		/// refreshed, and only when the content height changed.
		/// </summary>
		internal void EnsureScrollBarVisible( bool ignoreExists )
		{
			// m_TopY minus 1 is the content height from the last layout. For example, 236 against
			// a Height of 235 shows the bar.
			if( m_TopY - 1 > Height )
			{
				if( ignoreExists == false && Controls.Contains( m_ScrollBar as Control ) )
				{
					if( m_ScrollBar.Maximum != m_TopY )
					{
						m_ScrollBar.Maximum = m_TopY;
						m_ScrollBar.Minimum = 0;
						m_ScrollBar.LargeChange = Height;
						// A small step is a fifth of a page. For example, Height 235 gives
						// LargeChange 235 and SmallChange 47.
						m_ScrollBar.SmallChange = (int)( (float)m_ScrollBar.LargeChange / 5 );
					}
					return;
				}
				m_ScrollBar.Height = Height - 2;
				m_ScrollBar.Left = Width - 2 - m_ScrollBar.Width;
				m_ScrollBar.Top = 1;
				m_ScrollBar.Maximum = m_TopY;
				m_ScrollBar.Minimum = 0;
				m_ScrollBar.LargeChange = Height;
				m_ScrollBar.SmallChange = (int)( (float)m_ScrollBar.LargeChange / 5 );
				// With a Double border, the bar moves 1 pixel inward on each side so it sits
				// inside both lines.
				if( Style.BackgroundStyle.BorderStyle == BorderStyle.Double )
				{
					m_ScrollBar.Left -= 1;
					m_ScrollBar.Top += 1;
					m_ScrollBar.Height -= 2;
				}
				Controls.Add( m_ScrollBar as Control );
				// Adding the bar narrows the item area, so a new layout is requested.
				m_FirstItemsPaint = true;
				Invalidate();
			}
			else
			{
				if( Controls.Contains( m_ScrollBar as Control ) )
				{
					Controls.Remove( m_ScrollBar as Control );
					m_FirstItemsPaint = true;
					// Removing the bar resets the scroll to 0 and the shape flag, so content is
					// not left offset with no bar to scroll back.
					m_ShapeSet = false;
					m_Scroll = 0;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Paints the selected item.
		/// </summary>
		/// <param name="e">A <see cref="PaintEventArgs"/> that contains the event data.</param>
		/// <param name="item">The selected item.</param>
		/// <param name="itemRect">The bounds of the item.</param>
		protected virtual void OnPaintItemSelection( PaintEventArgs e, ColorListItem item, Rectangle itemRect )
		{
			if( !this.DesignMode && RuntimeEngine.EvalEnd == true )
			{
				return;
			}
			AreaPainter.PaintRectangle( e.Graphics, itemRect.X, itemRect.Y, itemRect.Width, itemRect.Height, m_Style.ListStyle.ItemShape, m_Style.ListStyle.SelectionFillStyle, m_Style.ListStyle.SelectionBackColor, m_Style.ListStyle.SelectionFadeColor , m_Style.ListStyle.SelectionBorderStyle, m_Style.ListStyle.SelectionBorderColor );
			if( Focused == true && ShowFocus == true )
			{
				ControlPaint.DrawFocusRectangle( e.Graphics, itemRect );
			}
		}

		/// <summary>
		/// Paints the hot-tracking highlight over the item under the mouse.
		/// </summary>
		/// <param name="e">A <see cref="PaintEventArgs"/> that contains the event data.</param>
		/// <param name="item">The item under the mouse.</param>
		/// <param name="itemRect">The bounds of the item.</param>
		protected virtual void OnPaintItemHotTrack( PaintEventArgs e, ColorListItem item, Rectangle itemRect )
		{
			if( !this.DesignMode && RuntimeEngine.EvalEnd == true )
			{
				return;
			}
			// TrackingTransparency is a percentage, mapped to alpha 0 to 255 and clamped. For
			// example, 30 gives (100 − 30) × 2.55 = 178.5, drawn as 178.
			double alpha = ( 100 - m_Style.ListStyle.TrackingTransparency ) * 2.55;
			if( alpha > 255 )
			{
				alpha = 255;
			}
			if( alpha < 0 )
			{
				alpha = 0;
			}
			Color t = m_Style.ListStyle.TrackingBackColor;
			t = AreaPainter.AlterColor( t, ThemeStyle.ListHueShift, ThemeStyle.ListSaturation );
			Brush b = new SolidBrush( Color.FromArgb( (int)alpha, t ) );
			e.Graphics.FillRectangle( b, itemRect );
			b.Dispose();
		}
		
		/// <summary>
		/// Paints the background of the List.
		/// </summary>
		/// <param name="pevent">A <see cref="PaintEventArgs"/> that contains the event data.</param>
		protected override void OnPaintBackground( PaintEventArgs pevent )
		{
			base.OnPaintBackground( pevent );

			if( !this.DesignMode && RuntimeEngine.EvalEnd == true )
			{
				return;
			}

			if( Enabled == false )
			{
				AreaPainter.PaintRectangle( pevent.Graphics, 0, 0, Width, Height, Shape.Classic, FillStyle.Flat, Color.LightGray, Color.LightGray, BorderStyle.None, Color.Gray );
				return;
			}
			Color t = AreaPainter.AlterColor( m_Style.BackgroundStyle.FadeColor, ThemeStyle.ListHueShift, ThemeStyle.ListSaturation );
			Color t2 = AreaPainter.AlterColor( m_Style.BackgroundStyle.BackColor, ThemeStyle.ListHueShift, ThemeStyle.ListSaturation );

			if( m_Style.BackgroundStyle.FillStyle == FillStyle.VistaFading )
			{
				Brush b = null;
				Brush b2 = null;
				Brush b3 = null;
				// A zero height is replaced with 4, so the half-height gradient rectangles are
				// never empty when the brushes are built.
				int height = Height;
				if( height == 0 )
				{
					height = 4;
				}
				// The background is drawn in two halves: fade to back colour, then back to fade.
				// They overlap by a few pixels so no seam line shows.
				b = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, 0, Width + 2, height / 2 ), t, t2, System.Drawing.Drawing2D.LinearGradientMode.Vertical );
				b2 = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, height / 2 - 2 , Width + 2, height / 2 ), t2, t, System.Drawing.Drawing2D.LinearGradientMode.Vertical );
				// The third brush adds a semi-transparent band, 150 alpha, from darker to lighter
				// back colour across the lower half.
				b3 = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, height / 2 - 2, Width + 2, height / 2 ), Color.FromArgb( 150, ColorManager.ModifyBrightness( t2, 0.8 ) ), Color.FromArgb( 150, ColorManager.ModifyBrightness( t2, 1.2 ) ), System.Drawing.Drawing2D.LinearGradientMode.Vertical );
				pevent.Graphics.FillRectangle( b, 0, 0, Width, height / 2 );
				pevent.Graphics.FillRectangle( b2, 0, height / 2 - 1, Width, height / 2 + 1 );
				pevent.Graphics.FillRectangle( b3, 0, height / 2 + 3, Width, height / 2 - 4 );
				b.Dispose(); b2.Dispose(); b3.Dispose();
			}
			else if( m_Style.BackgroundStyle.FillStyle == FillStyle.VerticalFading2 )
			{
				Brush b = null;
				Brush b2 = null;
				int height = Height;
				if( height == 0 )
				{
					height = 4;
				}
				b = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, 0, Width + 2, height / 2 ), t, t2, System.Drawing.Drawing2D.LinearGradientMode.Vertical );
				b2 = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, height / 2 - 2 , Width + 2, height / 2 + 4 ), t2, t, System.Drawing.Drawing2D.LinearGradientMode.Vertical );
				pevent.Graphics.FillRectangle( b, 0, 0, Width, height / 2 );
				pevent.Graphics.FillRectangle( b2, 0, height / 2 - 1, Width, height / 2 + 2 );
				b.Dispose(); b2.Dispose();
			}
			else if( m_Style.BackgroundStyle.FillStyle == FillStyle.VerticalFading3 )
			{
				// This path passes the unadjusted colours; hue shift and saturation are not
				// applied here.
				AreaPainter.PaintRectangle( pevent.Graphics, new Rectangle( 0, 0, Width, Height ), Shape.Classic, FillStyle.VerticalFading3, Style.BackgroundStyle.BackColor,  Style.BackgroundStyle.FadeColor, BorderStyle.None, Color.Transparent );
			}
			else
			{
				// The brush starts solid, so any fill style not listed falls back to a flat back
				// colour.
				Brush b = new SolidBrush(t2);

				if( m_Style.BackgroundStyle.FillStyle == FillStyle.DiagonalBackward )
				{
					b = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, 0, Width, Height ), t2, t, System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal );
				}
				else if( m_Style.BackgroundStyle.FillStyle == FillStyle.DiagonalForward )
				{
					b = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, 0, Width, Height ), t2, t, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal );
				}
				else if( m_Style.BackgroundStyle.FillStyle == FillStyle.Flat )
				{
					b = new SolidBrush( t2);
				}
				else if( m_Style.BackgroundStyle.FillStyle == FillStyle.HorizontalFading )
				{
					b = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, 0, Width, Height ), t2, t, System.Drawing.Drawing2D.LinearGradientMode.Horizontal );
				}
				else if( m_Style.BackgroundStyle.FillStyle == FillStyle.VerticalFading )
				{
					b = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, 0, Width, Height ), t2, t, System.Drawing.Drawing2D.LinearGradientMode.Vertical );
				}
				pevent.Graphics.FillRectangle( b, 0, 0, Width, Height );
			}
		}

		/// <summary>
		/// Matches by Text, not by reference, so a different item object with the same caption
		/// selects the first item with that text.
		/// </summary>
		internal void SelectSelectedItem( ColorListItem item )
		{
			if( item == null )
			{
				return;
			}
			foreach( ColorListItem it in GetItems() )
			{
				if( it.Text == item.Text )
				{
					SelectedIndex = GetItems().IndexOf( it );
					return;
				}
			}
		}

		/// <summary>
		/// Selects the first item whose text starts with the given prefix. The comparison is
		/// culture-sensitive and case-sensitive.
		/// </summary>
		internal void SelectByText( string text )
		{
			foreach( ColorListItem it in GetItems() )
			{
				if( it.Text.StartsWith( text ) == true )
				{
					SelectedIndex = GetItems().IndexOf( it );
					return;
				}
			}
		}

		/// <summary>
		/// Called when the items collection has been modified.
		/// </summary>
		/// <param name="sender">The items collection.</param>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected virtual void OnCollectionModified( object sender, EventArgs e )
		{
			// Any collection change invalidates shape, layout and the scroll range. The scroll bar
			// is re-checked against the m_TopY from the last paint.
			m_ShapeSet = false;
			m_FirstItemsPaint = true;
			m_IsCollectioModified = true;
			Invalidate();
			EnsureScrollBarVisible( true );
		}

		/// <summary>
		/// Paints synchronously before checking the scroll bar, so EnsureScrollBarVisible sees the
		/// new content height.
		/// </summary>
		internal void RefreshFull()
		{
			m_ShapeSet = false;
			m_FirstItemsPaint = true;
			Refresh();
			EnsureScrollBarVisible( true );
		}

		/// <summary>
		/// Called when the vertical scroll bar has been scrolled.
		/// </summary>
		/// <param name="sender">The scroll bar.</param>
		/// <param name="e">A <see cref="ScrollEventArgs"/> that contains the event data.</param>
		protected virtual void OnScrollBarScroll( object sender, ScrollEventArgs e )
		{
			// Only the offset is stored; the item rectangles are moved on the next paint.
			m_Scroll = e.NewValue;
			Invalidate();
		}

		/// <summary>
		/// Raises the SizeChanged event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnSizeChanged( EventArgs e )
		{
			base.OnSizeChanged( e );
			m_ShapeSet = false;
			m_FirstItemsPaint = true;
			Invalidate();
			EnsureScrollBarVisible( true );
		}

		/// <summary>
		/// Raises the Resize event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnResize( EventArgs e )
		{
			base.OnResize( e );
			m_ShapeSet = false;
			m_FirstItemsPaint = true;
			Invalidate();
			EnsureScrollBarVisible( true );
		}
		#endregion
		#region ThemeStyle Handling
		private void m_ThemeStyle_OnInvalidate( object sender, EventArgs e )
		{
			// Only a change of ScrollbarTheme replaces the bar object. Hue and saturation changes
			// just restyle the existing bar.
			if( m_ScrollbarTheme != ThemeStyle.ScrollbarTheme )
			{
				m_ScrollbarTheme = ThemeStyle.ScrollbarTheme;
				if( m_ScrollBar != null )
				{
					// The handler is detached from the old bar before it is replaced, so a
					// discarded bar cannot change m_Scroll.
					m_ScrollBar.Scroll -= new ScrollEventHandler( this.OnScrollBarScroll );
				}
				if( ThemeStyle.ScrollbarTheme == ScrollbarTheme.Default )
				{
					if( m_ScrollBar != null )
					{
						this.Controls.Remove( m_ScrollBar as Control );
					}
					m_ScrollBar = new OfficeVScrollBar();
					ThemeStyleInvalidate();
				}
				else
				{
					if( m_ScrollBar != null )
					{
						this.Controls.Remove( m_ScrollBar as Control );
					}
					m_ScrollBar = new ObriRex.EntrySet.Controls.SystemVScrollBar();
				}
				(m_ScrollBar as Control).Anchor = AnchorStyles.None;
				(m_ScrollBar as Control).CausesValidation = false;
				(m_ScrollBar as Control).Location = new System.Drawing.Point(0, 12);
				(m_ScrollBar as Control).Name = "vPanelScrollBar";	
				m_ScrollBar.Scroll += new ScrollEventHandler( this.OnScrollBarScroll );
				// Setting Parent adds the bar to Controls; EnsureScrollBarVisible then sizes it or
				// removes it when the content fits.
				m_ScrollBar.Parent = this;
				EnsureScrollBarVisible( true );
			}

			ThemeStyleInvalidate();

			OnInvalidate( sender, e );
		}

		private void ThemeStyleInvalidate()
		{
			// Only the Default theme uses the themed bar, so this is the only case where the cast
			// to it is made.
			if( ThemeStyle.ScrollbarTheme == ScrollbarTheme.Default )
			{
				((OfficeVScrollBar)m_ScrollBar).HueShift = ThemeStyle.ListHueShift;
				((OfficeVScrollBar)m_ScrollBar).Saturation = ThemeStyle.ListSaturation;
			}
		}

		private void OnInvalidate( object sender, EventArgs e )
		{
			m_ShapeSet = false;
			m_FirstItemsPaint = true;
			Invalidate();
			EnsureScrollBarVisible( true );
		}
		#endregion
		#region Mouse,Key Handling

		/// <summary>
		/// Raises the <see cref="Control.GotFocus"/> event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		/// <summary>
		/// Raises the <see cref="Control.LostFocus"/> event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			// The hover state is dropped on focus loss and ItemMouseLeave is raised.
			RemoveHotItem();
			Invalidate();
		}

		/// <summary>
		/// Raises the MouseDown event.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// The press position is kept because Click carries no coordinates; OnClick hit-tests
			// this point.
			m_LastMousePos = new Point( e.X, e.Y );
		}

		/// <summary>
		/// Raises the MouseMove event.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

			// Mouse input is handled only while EvalEnd is false, matching the paint path.
			if( RuntimeEngine.EvalEnd == true )
			{
				return; // Show nothing after Trial
			}

			Rectangle rectCalc;
			foreach( ColorListItem item in m_VisibleItems )
			{
				rectCalc = item.Rectangle;
				// The hit area is 3 pixels taller than the item so the gap under each row still
				// counts as that row.
				rectCalc.Height += 3;
				if( rectCalc.Contains( e.X, e.Y ) )
				{
					// Hovering an item that cannot be selected ends the search, which clears the
					// current hot item.
					if( item.AllowSelect == false )
					{
						break;
					}
					AddHotItem( item );
					Invalidate();
					return;
				}
			}
			RemoveHotItem();
			Invalidate();
		}

		private void RemoveHotItem()
		{
			if( m_HotTrackItem == null )
			{
				return;
			}
			ItemMouseLeaveEventArgs imea = new ItemMouseLeaveEventArgs( m_HotTrackItem );
			OnItemMouseLeave( this, imea );
			m_HotTrackItem = null;
		}

		private void AddHotItem( ColorListItem item )
		{
			// Hovering the same item again raises no new enter event.
			if( item == null || ( item != null && m_HotTrackItem == item ) )
			{
				return;
			}
			// Leave is raised for the old item before enter for the new one.
			RemoveHotItem();
			m_HotTrackItem = item;
			ItemMouseEnterEventArgs imea = new ItemMouseEnterEventArgs( m_HotTrackItem );
			OnItemMouseEnter( this, imea );
		}

		/// <summary>
		/// Raises the MouseWheel event.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel (e);
			// With no scroll bar shown, the content fits and the wheel does not scroll.
			if( !Controls.Contains( m_ScrollBar as Control ) )
			{
				return;
			}
			if( e.Delta > 0 )
			{
				// The wheel moves by SmallChange, clamped between 0 and Maximum minus the bar's
				// height.
				int val = m_ScrollBar.Value - m_ScrollBar.SmallChange;

				if( val < 0 )
				{
					m_ScrollBar.Value = 0;
				}
				else
				{
					m_ScrollBar.Value = val;
				}
			}
			else if( e.Delta < 0 )
			{
				int val = m_ScrollBar.Value + m_ScrollBar.SmallChange;

				if( val > m_ScrollBar.Maximum - m_ScrollBar.Height )
				{
					m_ScrollBar.Value = m_ScrollBar.Maximum - m_ScrollBar.Height;
				}
				else
				{
					m_ScrollBar.Value = val;
				}
			}
			m_Scroll = m_ScrollBar.Value;
			Invalidate();
		}

		/// <summary>
		/// Raises the MouseLeave event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnMouseLeave(EventArgs e)
		{
			// The field is cleared directly, so no ItemMouseLeave event is raised when the pointer
			// leaves the control.
			m_HotTrackItem = null;
			Invalidate();
			base.OnMouseLeave (e);
		}

		/// <summary>
		/// Raises the Click event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnClick(EventArgs e)
		{
			// Focus is taken before the base Click is raised, so Click handlers see the control
			// focused.
			Focus();
			base.OnClick (e);
			if( RuntimeEngine.EvalEnd == true )
			{
				return; // Show nothing after Trial
			}

			Rectangle rectCalc;
			foreach( ColorListItem item in m_VisibleItems )
			{
				rectCalc = item.Rectangle;
				rectCalc.Height += 3;
				if( rectCalc.Contains( m_LastMousePos ) )
				{
					if( item.AllowSelect == false )
					{
						// A click on an unselectable item leaves the selection unchanged.
						return;
					}
					SelectingIndexCancelEventArgs e1 = new SelectingIndexCancelEventArgs( m_SelectedItem, item );
					e1.Cancel = false;
					// Handlers can cancel; the selection and events then stay as before.
					OnSelectedIndexChanging( this, e1 );
					if( e1.Cancel == true )
					{
						return;
					}
					m_SelectedItem = item;
					OnSelectedIndexChanged( this, new SelectedIndexEventArgs( m_SelectedItem ) );
					EnsureVisible( item );
					Focus();
					Invalidate();
					return;
				}
			}
			// A click outside every item clears the selection without raising
			// SelectedIndexChanging or SelectedIndexChanged.
			m_SelectedItem = null;
			Invalidate();
		}

		/// <summary>
		/// Processes the navigation keys of the List.
		/// </summary>
		/// <param name="msg">The window message to process.</param>
		/// <param name="keyData">The key to process.</param>
		/// <returns>true if the key was processed by the control; otherwise, false.</returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// With no items, every key goes to the base handling, so the indexing below never runs
			// on an empty list.
			if( GetItems().Count == 0 )
			{
				return base.ProcessCmdKey (ref msg, keyData);
			}
			if( keyData == Keys.Up || keyData == Keys.Left )
			{
				// With nothing selected, Up and Left select the first item. Moving up from the
				// first item stays on it.
				int index = 0;
				if( m_SelectedItem != null )
				{
					// Keyboard moves select by index and do not check AllowSelect, unlike mouse
					// clicks.
					index = GetItems().IndexOf( m_SelectedItem ) - 1;
				}
				if( index < 0 )
				{
					index = 0;
				}
				ColorListItem item = GetItems()[ index ];
				SelectingIndexCancelEventArgs e1 = new SelectingIndexCancelEventArgs( m_SelectedItem, item );
				e1.Cancel = false;
				OnSelectedIndexChanging( this, e1 );
				if( e1.Cancel == true )
				{
					return true;
				}
				m_SelectedItem = item;
				OnSelectedIndexChanged( this, new SelectedIndexEventArgs( m_SelectedItem ) );
				EnsureVisible( m_SelectedItem );
				Invalidate();
				return true;
			}
			else if( keyData == Keys.Down || keyData == Keys.Right )
			{
				// With nothing selected, Down and Right select the first item; the index is
				// clamped to the last item.
				int index = 0;
				if( m_SelectedItem != null )
				{
					index = GetItems().IndexOf( m_SelectedItem ) + 1;
				}
				if( index > GetItems().Count - 1 )
				{
					index = GetItems().Count - 1;
				}
				ColorListItem item = GetItems()[ index ];
				SelectingIndexCancelEventArgs e1 = new SelectingIndexCancelEventArgs( m_SelectedItem, item );
				e1.Cancel = false;
				OnSelectedIndexChanging( this, e1 );
				if( e1.Cancel == true )
				{
					return true;
				}
				m_SelectedItem = item;
				OnSelectedIndexChanged( this, new SelectedIndexEventArgs( m_SelectedItem ) );
				EnsureVisible( m_SelectedItem );
				Invalidate();
				return true;
			}
			else if( keyData == Keys.PageUp )
			{
				int index = 0;
				if( m_SelectedItem != null )
				{
					// Page keys move five items and clamp to the ends of the list.
					index = GetItems().IndexOf( m_SelectedItem ) - 5;
				}
				if( index < 0 )
				{
					index = 0;
				}
				ColorListItem item = GetItems()[ index ];
				SelectingIndexCancelEventArgs e1 = new SelectingIndexCancelEventArgs( m_SelectedItem, item );
				e1.Cancel = false;
				OnSelectedIndexChanging( this, e1 );
				if( e1.Cancel == true )
				{
					return true;
				}
				m_SelectedItem = item;
				OnSelectedIndexChanged( this, new SelectedIndexEventArgs( m_SelectedItem ) );
				EnsureVisible( m_SelectedItem );
				Invalidate();
				return true;
			}
			else if( keyData == Keys.PageDown )
			{
				int index = 0;
				if( m_SelectedItem != null )
				{
					index = GetItems().IndexOf( m_SelectedItem ) + 5;
				}
				if( index > GetItems().Count - 1 )
				{
					index = GetItems().Count - 1;
				}
				ColorListItem item = GetItems()[ index ];
				SelectingIndexCancelEventArgs e1 = new SelectingIndexCancelEventArgs( m_SelectedItem, item );
				e1.Cancel = false;
				OnSelectedIndexChanging( this, e1 );
				if( e1.Cancel == true )
				{
					return true;
				}
				m_SelectedItem = item;
				OnSelectedIndexChanged( this, new SelectedIndexEventArgs( m_SelectedItem ) );
				EnsureVisible( m_SelectedItem );
				Invalidate();
				return true;
			}
			return base.ProcessCmdKey (ref msg, keyData);
		}
		#endregion

		#region Items Style Methods

		/// <summary>
		/// These wrappers cast the resolved style value to its type. Value types need GetItemStyle
		/// to return a value; a null result throws.
		/// </summary>
		internal Font ItemStyle_FontText( ColorListItem item )
		{
			return (Font)GetItemStyle( item, "FontText" );
		}
		internal Font ItemStyle_FontDescription( ColorListItem item )
		{
			return (Font)GetItemStyle( item, "FontDescription" );
		}
		internal Color ItemStyle_BorderColor( ColorListItem item )
		{
			return (Color)GetItemStyle( item, "BorderColor" );
		}
		internal BorderStyle ItemStyle_BorderStyle( ColorListItem item )
		{
			return (BorderStyle)GetItemStyle( item, "BorderStyle" );
		}
		internal Color ItemStyle_ForeColor( ColorListItem item )
		{
			return (Color)GetItemStyle( item, "ForeColor" );
		}
		internal Color ItemStyle_DescriptionColor( ColorListItem item )
		{
			return (Color)GetItemStyle( item, "DescriptionColor" );
		}
		internal Color ItemStyle_BackColor( ColorListItem item )
		{
			return (Color)GetItemStyle( item, "BackColor" );
		}
		internal Color ItemStyle_FadeColor( ColorListItem item )
		{
			return (Color)GetItemStyle( item, "FadeColor" );
		}
		internal FillStyle ItemStyle_FillStyle( ColorListItem item )
		{
			return (FillStyle)GetItemStyle( item, "FillStyle" );
		}
		#endregion

		#region Events

		/// <summary>
		/// Raised when the value of an item is being read during data binding.
		/// </summary>
		public event ItemBindingEventHandler ItemBinding;

		/// <summary>
		/// Lets the binding manager raise the protected event from outside the class.
		/// </summary>
		internal void InvokeOnItemBinding( object sender, ItemBindingEventArgs args )
		{
			OnItemBinding( sender, args );
		}

		/// <summary>
		/// Raises the <see cref="ItemBinding"/> event.
		/// </summary>
		/// <param name="sender"><see cref="ColorList"/> that raised the event.</param>
		/// <param name="args"><see cref="ColorList.ItemBindingEventArgs"/>event data.</param>
		protected virtual void OnItemBinding( object sender, ItemBindingEventArgs args )
		{
			if( ItemBinding != null )
			{
				ItemBinding( sender, args );
			}
		}

		/// <summary>
		/// Raised when the value of an item has been written during data binding.
		/// </summary>
		public event ItemBoundEventHandler ItemBound;

		internal void InvokeOnItemBound( object sender, ItemBoundEventArgs args )
		{
			OnItemBound( sender, args );
		}

		/// <summary>
		/// Raises the ItemBound event.
		/// </summary>
		/// <param name="sender"><see cref="ColorList"/> that raised the event.</param>
		/// <param name="args"><see cref="ColorList.ItemBoundEventArgs"/> event data.</param>
		protected virtual void OnItemBound( object sender, ItemBoundEventArgs args )
		{
			if( ItemBound != null )
			{
				ItemBound( sender, args );
			}
		}

		/// <summary>
		/// Raised when the selected item is about to change.
		/// </summary>
		public event SelectedIndexChangingEventHandler SelectedIndexChanging;

		/// <summary>
		/// Raises the SelectedIndexChanging event.
		/// </summary>
		/// <param name="sender"><see cref="ColorList"/> that raised the event.</param>
		/// <param name="args"><see cref="ColorList.SelectingIndexCancelEventArgs"/> event data.</param>
		protected virtual void OnSelectedIndexChanging( object sender, SelectingIndexCancelEventArgs args )
		{
			if( SelectedIndexChanging != null )
			{
				SelectedIndexChanging( sender, args );
			}
		}

		/// <summary>
		/// Raised when the index of the selected item in the List has changed.
		/// </summary>
		public event SelectedIndexChangedEventHandler SelectedIndexChanged;

		/// <summary>
		/// Raises the SelectedIndexChanged event.
		/// </summary>
		/// <param name="sender"><see cref="ColorList"/> that raised the event.</param>
		/// <param name="args"><see cref="ColorList.SelectedIndexEventArgs"/> event data.</param>
		protected virtual void OnSelectedIndexChanged( object sender, SelectedIndexEventArgs args )
		{
			if( SelectedIndexChanged != null )
			{
				SelectedIndexChanged( sender, args );
			}
            // DropDownSelectionChanged is raised from the same place, so a host drop-down follows
            // every selection change, including cancellable ones that went through.
            if (DropDownSelectionChanged != null)
            {
                DropDownSelectionChanged(sender, args);
            }
        }

		/// <summary>
		/// Raised when the mouse enters an item of the List control. 
		/// </summary>
		public event ItemMouseEnterEventHandler ItemMouseEnter;

		/// <summary>
		/// Raises the ItemMouseEnter event.
		/// </summary>
		/// <param name="sender"><see cref="ColorList"/> that raised the event.</param>
		/// <param name="args"><see cref="ColorList.ItemMouseEnterEventArgs"/> event data.</param>
		protected virtual void OnItemMouseEnter( object sender, ItemMouseEnterEventArgs args )
		{
			if( ItemMouseEnter != null )
			{
				ItemMouseEnter( sender, args );
			}
		}

		/// <summary>
		/// Raised when the mouse leaves an item of the List control. 
		/// </summary>
		public event ItemMouseLeaveEventHandler ItemMouseLeave;

		/// <summary>
		/// Raises the ItemMouseLeave event.
		/// </summary>
		/// <param name="sender"><see cref="ColorList"/> that raised the event.</param>
		/// <param name="args"><see cref="ColorList.ItemMouseLeaveEventArgs"/> event data.</param>
		protected virtual void OnItemMouseLeave( object sender, ItemMouseLeaveEventArgs args )
		{
			if( ItemMouseLeave != null )
			{
				ItemMouseLeave( sender, args );
			}
		}

		/// <summary>
		/// Raised when a <see cref="ColorListItem"/> is about to get removed from the <see cref="ColorListItemCollection">items collection</see> of the List.
		/// </summary>
		public event ItemDeletingEventHandler ItemDeleting;

		internal void InvokeOnItemDeleting( object sender, ItemDeletingCancelEventArgs args )
		{
			OnItemDeleting( sender, args );
		}

		/// <summary>
		/// Raises the ItemDeleting event.
		/// </summary>
		/// <param name="sender"><see cref="ColorList"/> that raised the event.</param>
		/// <param name="args"><see cref="ColorList.ItemDeletingCancelEventArgs"/> event data.</param>
		protected virtual void OnItemDeleting( object sender, ItemDeletingCancelEventArgs args )
		{
			if( ItemDeleting != null )
			{
				ItemDeleting( sender, args );
			}
		}

		/// <summary>
		/// Raised when a <see cref="ColorListItem"/> has been removed from the <see cref="ColorListItemCollection">items collection</see> of the List.
		/// </summary>
		public event ItemDeletedEventHandler ItemDeleted;

		internal void InvokeOnItemDeleted( object sender, ItemDeletedEventArgs args )
		{
			OnItemDeleted( sender, args );
		}

		/// <summary>
		/// Raises the ItemDeleted event.
		/// </summary>
		/// <param name="sender"><see cref="ColorList"/> that raised the event.</param>
		/// <param name="args"><see cref="ColorList.ItemDeletedEventArgs"/> event data.</param>
		protected virtual void OnItemDeleted( object sender, ItemDeletedEventArgs args )
		{
			if( ItemDeleted != null )
			{
				ItemDeleted( sender, args );
			}
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the shadow.
		/// </summary>
		[DefaultValue( Shadow.None ), Category( "Appearance" ), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Description( "Gets or sets the shadow." )]
		public Shadow Shadow
		{
			get { return m_Shadow; }
			set
			{ 
				m_Shadow = value; 
				Invalidate();
			}
		}
		private void ResetShadow()
		{
			m_Shadow = Shadow.None;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the whether Text has the same color as ColorBox.
		/// </summary>
		[DefaultValue( false ), Category("Appearance")]
		[Description( "Gets or sets the whether Text has the same color as ColorBox." )]
		public bool ColoredText
		{
			get { return m_ColoredText; }
			set
			{ 
				m_ColoredText = value; 
				Invalidate();
			}
		}
		private void ResetColoredText()
		{
			m_ColoredText = false;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the theme style of the control.
		/// </summary>
		[Category( "Appearance" ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[Description( "Gets or sets the theme style of the control." )]
		public ColorListThemeStyle ThemeStyle
		{
			get
			{
				return m_ThemeStyle;
			}
			set
			{
				if( m_ThemeStyle != null )
				{
					// The old theme is unsubscribed before replacement, so a discarded theme
					// cannot repaint this control.
					m_ThemeStyle.OnInvalidate -= new EventHandler( m_ThemeStyle_OnInvalidate );
				}
				m_ThemeStyle = value;
				if( m_ThemeStyle != null )
				{
					m_ThemeStyle.OnInvalidate += new EventHandler( m_ThemeStyle_OnInvalidate );
				}
				Invalidate();
			}
		}

		internal bool IsCollectioModified
		{
			get { return m_IsCollectioModified; }
			set { m_IsCollectioModified = value; }
		}

		/// <summary>
		/// Gets or sets the format for the text items for a binding.
		/// </summary>
		[DefaultValue( "" ), Category( "Data" )]
		[Description( "Gets or sets the format for the text items for a binding." )]
		public string FormatText
		{
			get { return m_FormatText; }
			set
			{
				m_FormatText = value;
				Invalidate();
			}
		}
		private void ResetFormatText()
		{
			m_FormatText = "";
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the format for the description items for a binding.
		/// </summary>
		[DefaultValue( "" ), Category( "Data" )]
		[Description( "Gets or sets the format for the description items for a binding." )]
		public string FormatDescription
		{
			get { return m_FormatDescription; }
			set
			{
				m_FormatDescription = value;
				Invalidate();
			}
		}
		private void ResetFormatDescription()
		{
			m_FormatDescription = "";
			Invalidate();
		}
		
		/// <summary>
		/// Gets or sets whether alternate items is being shown.
		/// </summary>
		[DefaultValue( false ), Category("Appearance"), Browsable( true ), Description( "Gets or sets whether alternate items is being shown." )]
		public bool ShowAlternateItems
		{
			get{ return m_ShowAlternateItems; }
			set{ 
				m_ShowAlternateItems = value;
				// Alternating colours depend on the layout, so the collection is marked changed.
				IsCollectioModified = true;
				Invalidate();
			}
		}
		private void ResetShowAlternateItems()
		{
			m_ShowAlternateItems = false;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets whether description Text is being shown.
		/// </summary>
		[DefaultValue( true ), Browsable( true ), Category("Appearance"), Description( "Gets or sets whether description Text is being shown." )]
		public bool ShowDescription
		{
			get{ return m_ShowDescription; }
			set{ m_ShowDescription = value;Invalidate(); }
		}
		private void ResetShowDescription()
		{
			m_ShowDescription = true;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets whether focus is being shown.
		/// </summary>
		[DefaultValue( true ), Browsable( true ), Category("Appearance"), Description( "Gets or sets whether focus is being shown." )]
		public bool ShowFocus
		{
			get{ return m_ShowFocus; }
			set{ m_ShowFocus = value;Invalidate(); }
		}
		private void ResetShowFocus()
		{
			m_ShowFocus = true;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the style of the List.
		/// </summary>
		[Category( "Appearance" ), Description( "Gets or sets the style of the List." )]
		public ColorListStyle Style
		{
			get { return m_Style; }
			set
			{
				if( m_Style != null )
				{
					// The old style is unsubscribed before the swap, so its later changes no
					// longer invalidate this control.
					m_Style.OnInvalidate -= new EventHandler( OnInvalidate );
				}
				m_Style = value;
				if( m_Style != null )
				{
					m_Style.OnInvalidate += new EventHandler( OnInvalidate );
				}
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the text align of the list.
		/// </summary>
		[DefaultValue( ColorListTextAlign.Left ), Category( "Appearance" )]
		[Description("Gets or sets the text align of the list.")]
		internal ColorListTextAlign TextAlign
		{
			get { return m_TextAlign; }
			set
			{ 
				m_TextAlign = value;
				Invalidate();
			}
		}
		private void ResetTextAlign()
		{
			m_TextAlign = ColorListTextAlign.Left;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the additional gap between items of the list.
		/// </summary>
		[DefaultValue( 1 ), Category( "Appearance" )]
		[Description( "Gets or sets the additional gap between items of the list." )]
		public int ItemGap
		{
			get { return m_ItemGap; }
			set
			{
				m_ItemGap = value;
				Invalidate();
			}
		}
		private void ResetItemGap()
		{
			m_ItemGap = 1;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the items of the List.
		/// </summary>
		[Category( "Data" ), Browsable( true ), 
		Editor( typeof( ColorListItemCollectionEditor ), typeof( UITypeEditor ) ), 
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[Description( "Gets or sets the items of the List." )]
		public ColorListItemCollection Items
		{
			get { return m_Items; }
			set
			{
				// The old collection is detached both from events and from its back-reference to
				// this list.
				if( m_Items != null )
				{
                    m_Items.CollectionModified -= new EventHandler( OnCollectionModified );
					m_Items.m_List = null;
				}
				m_Items = value;
				if( m_Items != null )
				{
					m_Items.CollectionModified += new EventHandler(OnCollectionModified);
				}
				if( m_Items != null )
				{
					m_Items.m_List = this;
				}
				// A new collection is sorted at once when Sorted is set, unless m_DataSorted says
				// it is already in order.
				if( m_Sorted == true )
				{
					Sort( m_DataSorted );
				}
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the value of the member property specified by the ValueMember property.
		/// </summary>
		[Browsable( false ), Description( "Gets or sets the value of the member property specified by the ValueMember property." )]
		public object SelectedValue
		{
			get
			{
				// Returns null when nothing is selected, otherwise the selected item's Value.
				int index = SelectedIndex;
				if( index < 0 || index > GetItems().Count - 1 )
				{
					return null;
				}
				ColorListItem item = GetItems()[ index ];
				return SelectedItem.Value;
			}
			set
			{
				// A null value clears the selection with Unselect, which raises no events.
				if( value == null )
				{
					Unselect();
					return;
				}
				ColorListItemCollection items = GetItems();

				foreach( ColorListItem item in items )
				{
					int index = 0;
					// Equality uses the given value's Equals, so a value of a different type than
					// the item values never matches. If nothing matches, the selection is kept.
					if( value.Equals( item.Value ) == true )
					{
						index = items.IndexOf( item );
						if( index < 0 || index > GetItems().Count - 1 )
						{
							return;
						}
						SelectedIndex = index;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the currently selected item in the List.
		/// </summary>
		[Browsable( false ), Description( "Gets or sets the currently selected item in the List." )]
		public ColorListItem SelectedItem
		{
			get { return m_SelectedItem; }
			set
			{
				if( value != null )
				{
					// An unselectable item is ignored without raising any event. Null is allowed
					// and clears the selection.
					if( value.AllowSelect == false )
					{
						return;
					}
				}
				SelectingIndexCancelEventArgs e = new SelectingIndexCancelEventArgs( m_SelectedItem, value );
				e.Cancel = false;
				OnSelectedIndexChanging( this, e );
				if( e.Cancel == true )
				{
					return;
				}
				m_SelectedItem = value;
				OnSelectedIndexChanged( this, new SelectedIndexEventArgs( m_SelectedItem ) );
				Invalidate();
			}
		}
		/// <summary>
		/// Selection is runtime state, so the designer does not write it out.
		/// </summary>
		private bool ShouldSerializeSelectedItem()
		{
			return false;
		}

		/// <summary>
		/// Gets or sets the zero-based index of the currently selected item in a List.
		/// </summary>
		[Browsable( false ), Description( "Gets or sets the zero-based index of the currently selected item in a List." )]
		public int SelectedIndex
		{
			get { return GetItems().IndexOf( m_SelectedItem ); }
			set
			{
				// Out-of-range values are ignored. −1 clears the selection, and still raises the
				// changing and changed events.
				if( value < -1 ||
					value >= GetItems().Count )
				{
					return;
				}
				ColorListItem newItem = null;
				if( value > -1 )
				{
					newItem = GetItems()[ value ];
					if( newItem.AllowSelect == false )
					{
						return;
					}
				}
				SelectingIndexCancelEventArgs e = new SelectingIndexCancelEventArgs( m_SelectedItem, newItem );
				e.Cancel = false;
				OnSelectedIndexChanging( this, e );
				if( e.Cancel == true )
				{
					return;
				}
				m_SelectedItem = newItem;
				OnSelectedIndexChanged( this, new SelectedIndexEventArgs( m_SelectedItem ) );
				Invalidate();
			}
		}
		private bool ShouldSerializeSelectedIndex()
		{
			return false;
		}

		/// <summary>
		/// Gets or sets whether the control has items sorted.
		/// </summary>
		[DefaultValue( false ), Category( "Behavior" ), Description( "Gets or sets whether the control has items sorted." )]
		public bool Sorted
		{
			get { return m_Sorted; }
			set
			{
				// Any change resets m_DataSorted, so the next item access sorts again.
				m_Sorted = value;
				m_DataSorted = false;
				Invalidate();
			}
		}
		private void ResetSorted()
		{
			m_Sorted = false;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets a value indicating whether DataItem is allowed.
		/// </summary>
		[DefaultValue(false), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ), Category( "Behavior" ), Description("Gets or sets a value indicating whether DataItem is allowed.")]
		public bool AllowDataItem
		{
			get
			{
				return m_AllowDataItem;
			}
			set
			{
				m_AllowDataItem = value;
				Invalidate();
			}
		}
		private void ResetAllowDataItem()
		{
			m_AllowDataItem = false;
			Invalidate();
		}

		internal IScrollbar ScrollBar
		{
			get
			{
				if( Controls.Contains( m_ScrollBar as Control ) )
				{
					return m_ScrollBar;
				}
				return null;
			}
		}

		[Browsable(false), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), EditorBrowsable( EditorBrowsableState.Never )]
		public override Color BackColor{ get{ return base.BackColor; } set{ base.BackColor = value; } }

		/// <summary>
		/// Left empty on purpose: the base handler is not called, so BackColor changes raise no
		/// event and do not repaint.
		/// </summary>
		protected override void OnBackColorChanged(EventArgs e)
		{
			
		}

		[Browsable(false), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), EditorBrowsable( EditorBrowsableState.Never )]
		public override Image BackgroundImage{ get{ return base.BackgroundImage; } set{ base.BackgroundImage = value; } }

		[Browsable(false), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), EditorBrowsable( EditorBrowsableState.Never )]
		public override ImageLayout BackgroundImageLayout{ get{ return base.BackgroundImageLayout; } set{ base.BackgroundImageLayout = value; } }

		[Browsable(false), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), EditorBrowsable( EditorBrowsableState.Never )]
		public override Color ForeColor{ get{ return base.ForeColor; } set{ base.ForeColor = value; } }

		[Browsable(false), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), EditorBrowsable( EditorBrowsableState.Never )]
		public override RightToLeft RightToLeft{ get{ return base.RightToLeft; } set{ base.RightToLeft = value; } }

		[Browsable(false), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), EditorBrowsable( EditorBrowsableState.Never )]
		public override Font Font{ get{ return base.Font; } set{ base.Font = value; } }

		[Browsable(false), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), EditorBrowsable( EditorBrowsableState.Never )]
		public string Text{ get{ return base.Text; } set{ base.Text = value; } }

		/// <summary>
		/// Gets or sets the data source.
		/// </summary>
		[DefaultValue( null )]
		[Category( "Data" ), Description( "Gets or sets the data source." ), TypeConverter( "System.Windows.Forms.Design.DataSourceConverter, System.Design" )]
		public object DataSource
		{
			get { return m_DataSource; }
			set
			{
				m_DataSource = value;
				// In the designer the data properties are only stored. Binding runs at runtime, on
				// the next paint.
				if( this.DesignMode )
				{
					return;
				}
				m_BindData = true;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the display member text.
		/// </summary>
		[DefaultValue( "" ), Category( "Data" ), Description( "Gets or sets the display member text." )]
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( UITypeEditor ) )]
		public string DisplayMemberText
		{
			get { return m_DisplayMemberText; }
			set
			{
				m_DisplayMemberText = value;
				// Null becomes an empty string, so the binding code can compare member names
				// without null checks.
				if( m_DisplayMemberText == null )
				{
					m_DisplayMemberText = string.Empty;
				}
				if( this.DesignMode )
				{
					return;
				}
				m_BindData = true;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the display member description.
		/// </summary>
		[DefaultValue( "" ), Category( "Data" ), Description( "Gets or sets the display member description." )]
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( UITypeEditor ) )]
		public string DisplayMemberDescription
		{
			get { return m_DisplayMemberDescription; }
			set
			{
				m_DisplayMemberDescription = value;
				if( m_DisplayMemberDescription == null )
				{
					m_DisplayMemberDescription = string.Empty;
				}
				if( this.DesignMode )
				{
					return;
				}
				m_BindData = true;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the color of the display member.
		/// </summary>
		[DefaultValue( "" ), Category( "Data" ), Description( "Gets or sets the color of the display member." )]
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( UITypeEditor ) )]
		public string DisplayMemberColor
		{
			get { return m_DisplayMemberColor; }
			set
			{
				m_DisplayMemberColor = value;
				if( m_DisplayMemberColor == null )
				{
					m_DisplayMemberColor = string.Empty;
				}
				if( this.DesignMode )
				{
					return;
				}
				m_BindData = true;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the value member.
		/// </summary>
		[DefaultValue( "" ), Category( "Data" ), Description( "Gets or sets the value member." )]
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( UITypeEditor ) )]
		public string ValueMember
		{
			get { return m_ValueMember; }
			set
			{
				m_ValueMember = value;
				if( m_ValueMember == null )
				{
					m_ValueMember = string.Empty;
				}
				if( this.DesignMode )
				{
					return;
				}
				m_BindData = true;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the data member.
		/// </summary>
		[DefaultValue( "" ), Category( "Data" ), Description( "Gets or sets the data member." )]
		[Editor( "System.Windows.Forms.Design.DataMemberListEditor, System.Design", typeof( UITypeEditor ) )]
		public string DataMember
		{
			get { return m_DataMember; }
			set
			{
				m_DataMember = value;
				if( this.DesignMode )
				{
					return;
				}
				m_BindData = true;
				Invalidate();
			}
		}

		private DataSet DataSet
		{
			get { return m_DataSet; }
			set { m_DataSet = value; }
		}
		#endregion
		#region ISupportInitialize

		/// <summary>
		/// Signals the start of initialization; painting is suspended until <see cref="EndInit"/>.
		/// </summary>
		public void BeginInit()
		{
			// Painting is suspended until EndInit.
			m_Initialized = false;
		}

		/// <summary>
		/// Signals the end of initialization and repaints the control.
		/// </summary>
		public void EndInit()
		{
			m_Initialized = true;
			// The themed scroll bar gets its colours only after all properties are loaded.
			ThemeStyleInvalidate();
			Invalidate();
		}
		#endregion

        #region IDropDownControl Members

        /// <summary>Occurs when the selection of a <see cref="IDropDownControl"/> changed.</summary>
        public event EventHandler DropDownSelectionChanged;

        /// <summary>Gets the selection text of a <see cref="IDropDownControl"/>.</summary>
        [Browsable(false)]
        public string DropDownSelectionText
        {
            get
            {
                // With nothing selected, this returns an empty string rather than null.
                if (m_SelectedItem == null) return string.Empty;
                return m_SelectedItem.Text;
            }
        }

        /// <summary>Gets the selection item of a <see cref="IDropDownControl"/>.</summary>
        [Browsable(false)]
        public object DropDownSelectionItem
        {
            get
            {
                return m_SelectedItem;
            }
        }

        #endregion
    }
}
