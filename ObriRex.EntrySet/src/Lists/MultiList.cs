/*
 * MultiList is a Windows Forms list control that draws all of its items itself. Property setters
 * only store a value and call Invalidate. OnPaint does the work: it first binds any pending data
 * source, then PaintItems lays out every item from the top, records each item's Rectangle, Origin
 * and CheckRect, and draws those in view. The height of that layout decides through
 * EnsureScrollBarVisible whether the scroll bar is shown, and the bar's value flows back into
 * m_Scroll for the next layout. Mouse hit-testing reads the m_VisibleItems list kept from the last
 * paint, so clicks act on what was last drawn. Every colour and font of an item is resolved by
 * name through GetItemStyle. Every selection change goes through SelectItem, which raises the
 * changing and changed events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Collections;
using System.Collections.Generic;
using ObriRex.EntrySet.Lists.Design;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Controls;
using LicenseKit;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// List control whose items show a check box, a flag, an image, a text and a description, with
	/// an optional action item after the last item.
	/// </summary>
	[Serializable]
	[ToolboxBitmap( typeof( MultiList ), "Toolbox_EntrySet.bmp" ),
	ToolboxItem( true ),
	LicenseProvider( typeof( EncryptedLicenseProvider ) ),
	DefaultEvent( "SelectedIndexChanged" ), DefaultProperty( "Style" )]
	public class MultiList : Control, ISupportInitialize, IDropDownControl
	{
		#region Class Events Args
		/// <summary>
		/// Defines the event data for the ItemBinding event. Handlers may cancel the item or put
		/// another one in its place.
		/// </summary>
		public class ItemBindingEventArgs : CancelEventArgs
		{
			private MultiListItem m_Item;

			public ItemBindingEventArgs( MultiListItem item )
			{
				m_Item = item;
			}

			public MultiListItem Item
			{
				get { return m_Item; }
				set { m_Item = value; }
			}
		}

		/// <summary>
		/// Defines the event data for the ItemBound event.
		/// </summary>
		public class ItemBoundEventArgs : EventArgs
		{
			private MultiListItem m_Item;

			public ItemBoundEventArgs( MultiListItem item )
			{
				m_Item = item;
			}

			public MultiListItem Item
			{
				get { return m_Item; }
			}
		}

		/// <summary>
		/// Defines the event data for the SelectedIndexChanging event.
		/// </summary>
		public class SelectingIndexCancelEventArgs : CancelEventArgs
		{
			private MultiListItem m_OldItem;
			private MultiListItem m_NewItem;

			/// <summary>
			/// oldItem is the selection before the change and is null when nothing was selected;
			/// newItem is null when the change clears the selection, as SelectedIndex = -1 does.
			/// </summary>
			public SelectingIndexCancelEventArgs( MultiListItem oldItem, MultiListItem newItem )
			{
				m_OldItem = oldItem;
				m_NewItem = newItem;
			}

			public MultiListItem OldItem
			{
				get { return m_OldItem; }
			}

			public MultiListItem NewItem
			{
				get { return m_NewItem; }
			}
		}

		/// <summary>
		/// Defines the event data for the SelectedIndexChanged event.
		/// </summary>
		public class SelectedIndexEventArgs : EventArgs
		{
			private MultiListItem m_Item;

			public SelectedIndexEventArgs( MultiListItem item )
			{
				m_Item = item;
			}

			public MultiListItem Item
			{
				get { return m_Item; }
			}
		}

		/// <summary>
		/// Defines the event data for the ItemDeleting event. A handler may cancel the removal or
		/// name another item to remove in DeletingItem.
		/// </summary>
		public class ItemDeletingCancelEventArgs : CancelEventArgs
		{
			private MultiListItem m_DeletingItem;

			public ItemDeletingCancelEventArgs( MultiListItem deletingItem )
			{
				m_DeletingItem = deletingItem;
			}

			public MultiListItem DeletingItem
			{
				get { return m_DeletingItem; }
				set { m_DeletingItem = value; }
			}
		}

		/// <summary>
		/// Defines the event data for the ItemDeleted event.
		/// </summary>
		public class ItemDeletedEventArgs : EventArgs
		{
			/// <summary>
			/// Carries no data; handlers learn nothing from it beyond the fact that an item was
			/// removed.
			/// </summary>
			public ItemDeletedEventArgs()
			{ }
		}
		#endregion

		#region Events Handlers
		/// <summary>
		/// Each delegate pairs the list with one of the event-data classes above; the events of the
		/// same names use them.
		/// </summary>
		public delegate void ItemBindingEventHandler( object sender, ItemBindingEventArgs e );
		public delegate void ItemBoundEventHandler( object sender, ItemBoundEventArgs e );
		public delegate void SelectedIndexChangingEventHandler( object sender, SelectingIndexCancelEventArgs e );
		public delegate void SelectedIndexChangedEventHandler( object sender, SelectedIndexEventArgs e );
		public delegate void ItemDeletingEventHandler( object sender, ItemDeletingCancelEventArgs e );
		public delegate void ItemDeletedEventHandler( object sender, ItemDeletedEventArgs e );
		#endregion

		#region Private Variables
		/// <summary>
		/// Width of the flag area and of the check box column, in pixels.
		/// </summary>
		private const int FlagAreaWidth = 16;
		/// <summary>
		/// Also the side of the square check box and the smallest height an item can have, since
		/// LayoutItem never returns a height below CheckWidth + 4.
		/// </summary>
		private const int CheckWidth = 16;

		private Shadow m_Shadow = Shadow.None;
		/// <summary>
		/// Read by MultiListItem.Close, which keeps an item's image once its list is disposed.
		/// </summary>
		internal bool m_Disposed = false;
		/// <summary>
		/// Subscribed through the ThemeStyle setter, so a change inside the theme style reaches
		/// m_ThemeStyle_OnInvalidate.
		/// </summary>
		private MultiListThemeStyle m_ThemeStyle;
		private bool m_ShowAlternateItems = false;
		/// <summary>
		/// Subscribed through the Style setter, so a change inside the style clears the cached
		/// shape and checks the scroll bar again.
		/// </summary>
		private MultiListStyle m_Style;
		private MultiListItemCollection m_Items;
		/// <summary>
		/// Set by the binding manager to the currency manager of the bound list.
		/// </summary>
		internal System.Windows.Forms.CurrencyManager CurrencyManager;
		private Point m_LastMousePos = new Point();
		private bool m_ShowFocus = true;
		/// <summary>
		/// Changed only by SelectItem, ClearSelectedItem and a click outside every item; the last
		/// two set it to null without raising any selection event.
		/// </summary>
		private MultiListItem m_SelectedItem = null;
		/// <summary>
		/// Holds m_ActionItem or null, nothing else, because the SelectedActionItem setter rejects
		/// any other item.
		/// </summary>
		private MultiListItem m_SelectedActionItem = null;
		/// <summary>
		/// Item under the mouse pointer. It is null when the pointer is over no item or over an
		/// item with AllowSelect false, and after the pointer leaves or focus is lost.
		/// </summary>
		private MultiListItem m_HotTrackItem = null;
		/// <summary>
		/// Never null after construction, because the ActionItem setter ignores null.
		/// </summary>
		private MultiListItem m_ActionItem;
		private bool m_ShowActionItem = false;
		/// <summary>
		/// Set once the window Region matches the current shape; cleared by every change of size,
		/// style or content.
		/// </summary>
		private bool m_ShapeSet = false;
		/// <summary>
		/// m_Sorted asks for sorting. m_DataSorted records that the current order is already
		/// sorted. Sort(bool) sets it, while the Sorted and Items setters and the public Sort()
		/// clear it.
		/// </summary>
		private bool m_Sorted = false;
		private bool m_DataSorted = false;
		/// <summary>
		/// Exists at all times, but counts as shown only while it is in Controls; every scrolling
		/// path tests Controls.Contains before using it.
		/// </summary>
		private IScrollbar m_ScrollBar = null;
		/// <summary>
		/// Pixel offset subtracted from every item's Y position; it mirrors the scroll bar value.
		/// </summary>
		private int m_Scroll = 0;
		/// <summary>
		/// Running Y cursor of the layout; after PaintItems it holds the content height, which
		/// EnsureScrollBarVisible uses as the scroll maximum.
		/// </summary>
		private int m_TopY = 0;
		private MultiListTextAlign m_TextAlign = MultiListTextAlign.Left;
		private MultiListImageAlign m_ImageAlign = MultiListImageAlign.Left;
		private MultiListCheckAlign m_CheckAlign = MultiListCheckAlign.Left;
		private MultiListFlagAlign m_FlagAlign = MultiListFlagAlign.LeftTop;
		private MultiListCheckingMode m_CheckingMode = MultiListCheckingMode.CheckBox;
		private MultiListItemTheme m_ItemTheme = MultiListItemTheme.Classic;
		private bool m_ShowCheck = true;
		private bool m_ShowFlag = true;
		private bool m_ShowDescription = true;
		private ImageList m_ImageList = null;

		// data-binding related
		private bool m_BindData = false;
		private bool m_AllowDataItem = false;
		private object m_DataSource;
		private string m_FormatText = string.Empty;
		private string m_FormatDescription = string.Empty;
		private string m_DisplayMemberText = string.Empty;
		private string m_DisplayMemberDescription = string.Empty;
		private string m_FlagMember = string.Empty;
		private string m_CheckMember = string.Empty;
		private string m_ValueMember = string.Empty;
		private string m_DataMember = string.Empty;

		/// <summary>
		/// Cleared by BeginInit and set by EndInit; while false, OnPaint returns at once.
		/// </summary>
		private bool m_Initialized = true;
		/// <summary>
		/// The scroll bar theme the current bar object was built for; m_ThemeStyle_OnInvalidate
		/// compares it with the theme style to decide whether to rebuild the bar.
		/// </summary>
		private ScrollbarTheme m_ScrollbarTheme = ScrollbarTheme.System;
		/// <summary>
		/// Items, the action item included, whose rectangles overlap the client area after the
		/// last layout. Mouse hit-testing uses only this list.
		/// </summary>
		private List<MultiListItem> m_VisibleItems = new List<MultiListItem>();
		/// <summary>
		/// Extra pixels between items. Each item advances the layout by its height + 1 + m_ItemGap,
		/// and the hit area of an item grows by the same amount.
		/// </summary>
		private int m_ItemGap = 1;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates a new instance of <c>MultiList</c>.
		/// </summary>
		public MultiList() : base()
		{
			RuntimeEngine.Run( GetType(), this );
			// DoubleBuffer draws each paint off screen before showing it; Selectable lets the
			// control take the focus that OnClick requests.
			SetStyle( ControlStyles.AllPaintingInWmPaint, true );
			SetStyle( ControlStyles.DoubleBuffer, true );
			SetStyle( ControlStyles.SupportsTransparentBackColor, true );
			SetStyle( ControlStyles.Selectable, true );

			// As in ColorList, the collection and the scroll bar exist before Style and Size are
			// set, because their setters reach both.
			m_Items = new MultiListItemCollection();
			Style = new MultiListStyle();

			// The back reference m_List lets the collection call into the list, for example
			// ClearSelectedItem when the selected item is removed.
			m_Items.CollectionModified += new EventHandler( OnCollectionModified );
			m_Items.m_List = this;

			// The action item is created with the list, so the style managers can set its divider
			// colour; it is shown only when ShowActionItem is set.
			m_ActionItem = new MultiListItem( "Action item", string.Empty );
			m_ActionItem.IsActionItem = true;
			m_ActionItem.Irremovable = true;
			m_ActionItem.ShowDivider = true;
			m_ActionItem.Parent = this;

			// BackColor is hidden from the designer and OnBackColorChanged is empty, so this
			// transparent value is the one the base class keeps.
			base.BackColor = Color.Transparent;

			// A system bar to match the System default of m_ScrollbarTheme;
			// m_ThemeStyle_OnInvalidate replaces it when the theme style asks for another.
			m_ScrollBar = new ObriRex.EntrySet.Controls.SystemVScrollBar();
			m_ScrollBar.Scroll += new ScrollEventHandler( OnScrollBarScroll );

			// Setting Size runs OnSizeChanged. With m_TopY still 0 the content does not overflow,
			// so no scroll bar is added yet.
			Size = new Size( 192, 235 );
			// Assigned last, so its setter subscribes to a fully built list.
			ThemeStyle = new MultiListThemeStyle();
		}
		#endregion

		#region Dispose
		/// <summary>
		/// m_Disposed is set first, so anything triggered during teardown returns early. For
		/// example, Items.Clear raises CollectionModified, and OnCollectionModified then calls
		/// EnsureScrollBarVisible, which returns at once. A second call skips everything,
		/// base.Dispose included.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( !m_Disposed )
			{
				m_Disposed = true;

				if( m_VisibleItems != null )
				{
					m_VisibleItems.Clear();
				}
				m_VisibleItems = null;
				Items.Clear();
				// Assigning null through the setters unsubscribes the list from the old style and
				// the old theme style.
				Style = null;
				ThemeStyle = null;
				m_SelectedItem = null;
				m_SelectedActionItem = null;
				m_HotTrackItem = null;

				if( m_Items != null )
				{
					m_Items.CollectionModified -= new EventHandler( OnCollectionModified );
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
		/// Hides the base method with new; like it, the call ends in Dispose(true) and suppresses
		/// finalization.
		/// </summary>
		public new void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Binds the list at once to its data source, data member and display members.
		/// </summary>
		public void DataBind()
		{
			// A new binding manager is made for each call. m_BindData is cleared afterwards, so a
			// paint that was already pending does not bind a second time.
			MultiListBindingManager mbm = new MultiListBindingManager( this );
			mbm.BindData();
			m_BindData = false;
		}

		/// <summary>
		/// Scrolls the list so that the specified item is visible.
		/// </summary>
		public void EnsureVisible( MultiListItem item )
		{
			// An item not laid out yet gets its rectangle from a synchronous paint first.
			if( item.Rectangle == Rectangle.Empty )
			{
				Refresh();
			}
			// Without the scroll bar the content is not taller than the control, and m_Scroll was
			// reset to 0 when the bar was removed, so there is nothing to scroll.
			if( !Controls.Contains( m_ScrollBar as Control ) )
			{
				return;
			}
			bool ret = false;
			// If the bottom is cut off, the item is scrolled up to end about 4 pixels above the
			// bottom edge. Example: Height 235, Origin 300, height 40, m_Scroll 0 gives 340 > 233,
			// so m_Scroll = -235 + 2 + 300 + 40 + 2 = 109. The item then shows at Y 191 to 231.
			// The value is capped at the bar's Maximum.
			if( item.Origin + item.Rectangle.Height - m_Scroll > Height - 2 )
			{
				m_Scroll = -Height + 2 + item.Origin + item.Rectangle.Height + 2;
				if( m_Scroll > m_ScrollBar.Maximum )
				{
					m_Scroll = m_ScrollBar.Maximum;
				}
				m_ScrollBar.Value = m_Scroll;
				ret = true;
			}
			// If the top is cut off, the item is placed 4 pixels below the top edge. For an item
			// taller than the control both checks apply and this one wins, so its top is shown. A
			// hidden item keeps Origin -1, so the result is -5, clamped to 0.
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

		/// <summary>
		/// Sorts the items by text when Sorted is set.
		/// </summary>
		public void Sort()
		{
			// Sort() with Sorted off does nothing, even when called explicitly.
			if( m_Sorted == false )
			{
				return;
			}
			// Clearing the flag first forces a full re-sort, even when the order was marked sorted
			// before items changed.
			m_DataSorted = false;
			Sort( m_DataSorted );
		}

		/// <summary>
		/// Clears the selection without raising the selection events; the items collection calls
		/// it when the selected item is removed.
		/// </summary>
		internal void ClearSelectedItem()
		{
			m_SelectedItem = null;
			Invalidate();
		}
		#endregion

		#region Item Styles
		/// <summary>
		/// Resolves one style value for an item by name: the action item takes the action item
		/// style, an item with UseLocalStyle its own style, an alternating item the alternating
		/// colours; the selected item its selection text colours; all others the list style.
		/// </summary>
		private object GetItemStyle( MultiListItem item, string propertyName )
		{
			// The first branch that matches the item decides the value. A name that branch does
			// not handle falls through to the list style at the end. So an action item's check
			// colours and an alternating item's fonts come from the list style. A selected
			// alternating item keeps the alternating text colours, since that branch comes first.
			MultiListListStyle ls = Style.ListStyle;
			if( item.IsActionItem == true )
			{
				MultiListActionItemStyle ast = Style.ActionItemStyle;
				// The action item counts as selected only when it is m_SelectedActionItem;
				// m_SelectedItem never refers to it.
				bool selected = item == m_SelectedActionItem;
				switch( propertyName )
				{
					case "FontText": return ast.FontText;
					case "FontDescription": return ast.FontDescription;
					case "BorderColor": return selected ? ast.SelectionBorderColor : ast.ItemBorderColor;
					case "BorderStyle": return selected ? ast.SelectionBorderStyle : ast.ItemBorderStyle;
					case "ForeColor": return selected ? ast.SelectionForeColor : ast.ItemForeColor;
					case "DescriptionColor": return selected ? ast.SelectionDescriptionColor : ast.ItemDescriptionColor;
					case "BackColor": return selected ? ast.SelectionBackColor : ast.ItemBackColor;
					case "FadeColor": return selected ? ast.SelectionFadeColor : ast.ItemFadeColor;
					case "FillStyle": return selected ? ast.SelectionFillStyle : ast.ItemFillStyle;
					case "Shape": return selected ? ast.SelectionShape : ast.ItemShape;
				}
			}
			else if( item.UseLocalStyle == true && item.Style != null )
			{
				switch( propertyName )
				{
					case "FontText": return item.Style.FontText;
					case "FontDescription": return item.Style.FontDescription;
					case "BorderColor": return item.Style.BorderColor;
					case "BorderStyle": return item.Style.BorderStyle;
					case "ForeColor": return item.Style.ForeColor;
					case "DescriptionColor": return item.Style.DescriptionColor;
					case "BackColor": return item.Style.BackColor;
					case "FadeColor": return item.Style.FadeColor;
					case "FillStyle": return item.Style.FillStyle;
					case "CheckBackColor": return item.Style.CheckBackColor;
					case "CheckFadeColor": return item.Style.CheckFadeColor;
					case "CheckForeColor": return item.Style.CheckForeColor;
					case "CheckBorderColor": return item.Style.CheckBorderColor;
					case "CheckGlassEffectColor": return item.Style.CheckGlassEffectColor;
				}
			}
			else if( item.IsAlternating == true )
			{
				switch( propertyName )
				{
					case "BorderColor": return ls.AlternatingBorderColor;
					case "BorderStyle": return ls.AlternatingBorderStyle;
					case "ForeColor": return ls.AlternatingForeColor;
					case "DescriptionColor": return ls.AlternatingDescriptionColor;
					case "BackColor": return ls.AlternatingBackColor;
					case "FadeColor": return ls.AlternatingFadeColor;
				}
			}
			else if( item == m_SelectedItem )
			{
				// The selection background is painted by OnPaintItemSelection; here only the two
				// text colours change.
				switch( propertyName )
				{
					case "ForeColor": return ls.SelectionForeColor;
					case "DescriptionColor": return ls.SelectionDescriptionColor;
				}
			}

			switch( propertyName )
			{
				case "FontText": return ls.FontText;
				case "FontDescription": return ls.FontDescription;
				case "BorderColor": return ls.ItemBorderColor;
				case "BorderStyle": return ls.ItemBorderStyle;
				case "ForeColor": return ls.ItemForeColor;
				case "DescriptionColor": return ls.ItemDescriptionColor;
				case "BackColor": return ls.ItemBackColor;
				case "FadeColor": return ls.ItemFadeColor;
				case "FillStyle": return ls.ItemFillStyle;
				case "Shape": return ls.ItemShape;
				case "CheckBackColor": return ls.CheckBackColor;
				case "CheckFadeColor": return ls.CheckFadeColor;
				case "CheckForeColor": return ls.CheckForeColor;
				case "CheckBorderColor": return ls.CheckBorderColor;
				case "CheckGlassEffectColor": return ls.CheckGlassEffectColor;
			}
			// Reached only for a name no switch handles; the typed wrappers below then unbox null
			// into a value type, which throws NullReferenceException.
			return null;
		}

		/// <summary>
		/// Each wrapper passes a fixed name to GetItemStyle and casts the result, so every name
		/// used here must be handled by the final switch there.
		/// </summary>
		internal Font ItemStyle_FontText( MultiListItem item ) { return (Font)GetItemStyle( item, "FontText" ); }
		internal Font ItemStyle_FontDescription( MultiListItem item ) { return (Font)GetItemStyle( item, "FontDescription" ); }
		internal Color ItemStyle_BorderColor( MultiListItem item ) { return (Color)GetItemStyle( item, "BorderColor" ); }
		internal BorderStyle ItemStyle_BorderStyle( MultiListItem item ) { return (BorderStyle)GetItemStyle( item, "BorderStyle" ); }
		internal Color ItemStyle_ForeColor( MultiListItem item ) { return (Color)GetItemStyle( item, "ForeColor" ); }
		internal Color ItemStyle_DescriptionColor( MultiListItem item ) { return (Color)GetItemStyle( item, "DescriptionColor" ); }
		internal Color ItemStyle_BackColor( MultiListItem item ) { return (Color)GetItemStyle( item, "BackColor" ); }
		internal Color ItemStyle_FadeColor( MultiListItem item ) { return (Color)GetItemStyle( item, "FadeColor" ); }
		internal FillStyle ItemStyle_FillStyle( MultiListItem item ) { return (FillStyle)GetItemStyle( item, "FillStyle" ); }
		internal Shape ItemStyle_Shape( MultiListItem item ) { return (Shape)GetItemStyle( item, "Shape" ); }
		/// <summary>
		/// propertyName must be one of the Check* names, as PaintItem passes them; any other name
		/// returns null or a value that is not a Color.
		/// </summary>
		internal Color ItemStyle_Check( MultiListItem item, string propertyName ) { return (Color)GetItemStyle( item, propertyName ); }
		#endregion

		#region Painting
		/// <summary>
		/// Paints the shadow of the list, inside its border.
		/// </summary>
		protected virtual void OnPaintShadow( PaintEventArgs e )
		{
			// h is the length of the side shadows and h2 the Y of the bottom shadow. With a Solid
			// border and Height 235, y1 = 1, h = 232 and h2 = 233. The Double border moves
			// everything one pixel further in.
			int x1 = 0, y1 = 0, w = Width, h = Height, h2 = Height;

			if( Style.BackgroundStyle.BorderStyle == BorderStyle.Dot ||
				Style.BackgroundStyle.BorderStyle == BorderStyle.Solid )
			{
				x1++; y1++;
				w -= 2; h2 -= 2; h -= 3;
			}
			else if( Style.BackgroundStyle.BorderStyle == BorderStyle.Double )
			{
				y1 += 2; x1 += 2;
				w -= 3; h2 -= 3; h -= 5;
			}
			// With the scroll bar shown, the right shadow is drawn at its left edge and the top
			// and bottom shadows stop there.
			if( Controls.Contains( m_ScrollBar as Control ) )
			{
				w = w - m_ScrollBar.Width;
			}

			if( Shadow == Shadow.TopLeft || Shadow == Shadow.Top || Shadow == Shadow.Full )
			{
				ObriRex.EntrySet.Common.DrawUtils.DrawShadowTop( e.Graphics, x1, y1, w, Style.ListStyle.ShadowColor );
			}
			if( Shadow == Shadow.TopLeft || Shadow == Shadow.Left || Shadow == Shadow.Full )
			{
				ObriRex.EntrySet.Common.DrawUtils.DrawShadowLeft( e.Graphics, x1, y1, h, Style.ListStyle.ShadowColor );
			}
			if( Shadow == Shadow.Right || Shadow == Shadow.BottomRight || Shadow == Shadow.Full )
			{
				ObriRex.EntrySet.Common.DrawUtils.DrawShadowRight( e.Graphics, w, y1, h, Style.ListStyle.ShadowColor );
			}
			if( Shadow == Shadow.Bottom || Shadow == Shadow.BottomRight || Shadow == Shadow.Full )
			{
				ObriRex.EntrySet.Common.DrawUtils.DrawShadowBottom( e.Graphics, x1, h2, w, Style.ListStyle.ShadowColor );
			}
		}

		/// <summary>
		/// The order matters: items first, then the border over their edges, then the window
		/// region, then the shadow on top. Any exception in painting is caught and its stack trace
		/// is shown in a message box instead of being thrown on.
		/// </summary>
		protected override void OnPaint( PaintEventArgs e )
		{
			try
			{
				// Between BeginInit and EndInit, and after disposal, not even base.OnPaint runs.
				if( m_Disposed || m_Initialized == false )
				{
					return;
				}

				base.OnPaint( e );

				// Outside the designer, when RuntimeEngine.EvalEnd is true, the list draws only a
				// red crossed box with a message and returns. Border, region, items and binding
				// are all skipped.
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
					// Binding runs here, once after all data properties are set.
					if( m_BindData == true )
					{
						DataBind();
					}
				}
				finally
				{
					// Cleared in finally, so a binding that throws is not tried again on every
					// paint; its exception goes on to the outer catch.
					m_BindData = false;
				}

				OnPaintItems( e );

				// The hint is drawn in the designer only, over the empty list and under the
				// border.
				if( Items.Count == 0 && DesignMode == true )
				{
					StringFormat st = new StringFormat();
					st.Alignment = StringAlignment.Center;
					e.Graphics.DrawString( "Please, use right click mouse to add items.", new Font( System.Drawing.FontFamily.GenericSansSerif, 8.25f ), Brushes.Gray, new RectangleF( 6, Height / 2 - 10, Width - 12, Height ), st );
					st.Dispose();
				}

				OnPaintBorder( e );
				OnSetShape();
				OnPaintShadow( e );

				// With items present, focus is shown on the selected item by OnPaintItemSelection;
				// this dotted rectangle covers only the empty list.
				if( Focused == true && ShowFocus == true && m_Items.Count <= 0 )
				{
					Pen p = new Pen( Color.Black );
					p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
					e.Graphics.DrawRectangle( p, new Rectangle( 2, 2, Width - 5, Height - 5 ) );
					p.Dispose();
				}
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.StackTrace );
			}
		}

		/// <summary>
		/// Sets the region of the control according to the background shape.
		/// </summary>
		protected virtual void OnSetShape()
		{
			// The region is rebuilt only when m_ShapeSet has been cleared, which happens after a
			// size, style, theme or collection change, so most paints skip this.
			if( !this.DesignMode && RuntimeEngine.EvalEnd == true )
			{
				return;
			}
			if( m_ShapeSet == true )
			{
				return;
			}
			m_ShapeSet = true;

			// Classic clips nothing. Vista cuts the corners, for Width 192 and Height 235 along
			// (2,0)-(190,0), (192,2)-(192,232), (189,235)-(2,235) and (0,232)-(0,2). Any other
			// shape leaves the old region but is still marked as set.
			if( Style.BackgroundStyle.Shape == Theme.Classic )
			{
				Region region = new Region( new Rectangle( 0, 0, Width, Height ) );
				// The old Region is disposed before the new one is assigned, so each rebuild frees
				// the previous one.
				if( Region != null )
				{
					Region.Dispose();
				}
				Region = region;
			}
			else if( Style.BackgroundStyle.Shape == Theme.Vista )
			{
				System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
				gp.StartFigure();
				int x1 = 0, y1 = 0, h = Height, w = Width;
				gp.AddLine( x1 + 2, y1, x1 + w - 2, y1 );
				gp.AddLine( x1 + w, y1 + 2, x1 + w, y1 + h - 3 );
				gp.AddLine( x1 + w - 3, y1 + h, x1 + 2, y1 + h );
				gp.AddLine( x1, y1 + h - 3, x1, y1 + 2 );
				gp.CloseFigure();

				if( Region != null )
				{
					Region.Dispose();
				}
				Region = new Region( gp );
			}
		}

		/// <summary>
		/// Paints the border of the list.
		/// </summary>
		protected virtual void OnPaintBorder( PaintEventArgs e )
		{
			// Only Solid, Double and Dot borders are drawn; any other style draws nothing here,
			// though the shadow code still checks it.
			if( !this.DesignMode && RuntimeEngine.EvalEnd == true )
			{
				return;
			}
			int x1 = 0, y1 = 0, w = Width, h = Height;
			BorderStyle borderStyle = m_Style.BackgroundStyle.BorderStyle;
			if( borderStyle != BorderStyle.Solid && borderStyle != BorderStyle.Double && borderStyle != BorderStyle.Dot )
			{
				return;
			}

			Pen p = new Pen( m_Style.BackgroundStyle.BorderColor );
			if( borderStyle == BorderStyle.Dot )
			{
				p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			}
			if( Style.BackgroundStyle.Shape == Theme.Vista )
			{
				// One pixel inside the clipping path of OnSetShape, so the outline is not cut off.
				System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
				gp.StartFigure();
				gp.AddLine( x1 + 2, y1, x1 + w - 2, y1 );
				gp.AddLine( x1 + w - 1, y1 + 2, x1 + w - 1, y1 + h - 3 );
				gp.AddLine( x1 + w - 3, y1 + h - 1, x1 + 2, y1 + h - 1 );
				gp.AddLine( x1, y1 + h - 3, x1, y1 + 2 );
				gp.CloseFigure();
				e.Graphics.DrawPath( p, gp );
				gp.Dispose();
			}
			else
			{
				// DrawRectangle covers Width + 1 by Height + 1 pixels, so the - 1 keeps the right
				// and bottom lines inside the control.
				e.Graphics.DrawRectangle( p, x1, y1, w - 1, h - 1 );
			}
			if( borderStyle == BorderStyle.Double )
			{
				// The second ring of a Double border is a plain rectangle one pixel inside, even
				// for the Vista shape.
				e.Graphics.DrawRectangle( p, x1 + 1, y1 + 1, w - 3, h - 3 );
			}
			p.Dispose();
		}

		/// <summary>
		/// Paints the flag area and the items of the list.
		/// </summary>
		protected virtual void OnPaintItems( PaintEventArgs e )
		{
			// Subclasses can override this to replace the whole item layout and drawing;
			// PaintItems is what fills m_VisibleItems and sizes the scroll bar.
			PaintItems( e );
		}

		/// <summary>
		/// Lays out every visible item, recording Rectangle, Origin and CheckRect, and draws those
		/// in view. The action item, when shown, follows the last item. When the pass ends, m_TopY
		/// holds the content height, which sizes the scroll bar.
		/// </summary>
		private void PaintItems( PaintEventArgs e )
		{
			if( !this.DesignMode && RuntimeEngine.EvalEnd == true )
			{
				return;
			}

			// The Double border takes 3 pixels and every other style 2, matching OnPaintBorder and
			// the scroll bar placement.
			int border = Style.BackgroundStyle.BorderStyle == BorderStyle.Double ? 3 : 2;
			// Layout starts in content coordinates; m_Scroll is subtracted only when rectangles
			// are stored.
			m_TopY = 3 + m_ItemGap;
			// The right edge of the content: the scroll bar's left edge, or the border.
			int right = Controls.Contains( m_ScrollBar as Control ) ? m_ScrollBar.Left - 1 : Width - border;
			int left = border;

			// The flag area is a strip over the whole height on the flag side; items use what is
			// left beside it.
			Rectangle flagArea = Rectangle.Empty;
			// Example: with left = 2 and the flag on the left, the strip covers X 2 to 17, X 18 is
			// left for its separator line, and items start at 19.
			if( ShowFlag == true )
			{
				if( IsFlagLeft )
				{
					flagArea = new Rectangle( left, border, FlagAreaWidth, Height - 2 * border );
					left += FlagAreaWidth + 1;
				}
				else
				{
					flagArea = new Rectangle( right - FlagAreaWidth, border, FlagAreaWidth, Height - 2 * border );
					right -= FlagAreaWidth + 1;
				}
				OnPaintFlagArea( e.Graphics, flagArea );
			}

			// Rebuilt on every paint; hit-testing between paints uses the list from the last one.
			m_VisibleItems.Clear();

			List<MultiListItem> items = new List<MultiListItem>();
			foreach( MultiListItem item in GetItems() )
			{
				// Hidden items keep Rectangle.Empty and Origin -1, so EnsureVisible and click
				// handling treat them as not laid out.
				item.Rectangle = Rectangle.Empty;
				item.Origin = -1;
				if( item.Visible == true )
				{
					items.Add( item );
				}
			}
			// Reset even when the action item is hidden, so a stale rectangle from an earlier
			// paint cannot be hit.
			m_ActionItem.Rectangle = Rectangle.Empty;
			if( ShowActionItem == true )
			{
				// The action item is set apart from the items by a few pixels for its divider.
				items.Add( m_ActionItem );
			}

			// Every item is laid out, even ones far off screen, because each position depends on
			// the heights of all items above it.
			foreach( MultiListItem item in items )
			{
				if( item.IsActionItem == true && item.ShowDivider == true )
				{
					// The action item's divider is drawn at rect.Y - 2, inside these 3 extra
					// pixels.
					m_TopY += 3;
				}
				int height = LayoutItem( e.Graphics, item, left, right );

				// The test is in viewport coordinates. Example: m_Scroll 100, item at m_TopY 80
				// with height 30 gives 10 >= 0 and -20 <= Height, so the item is drawn partly. At
				// m_TopY 50 the result is -20 and the item is skipped.
				if( m_TopY + height - m_Scroll >= 0 && m_TopY - m_Scroll <= Height )
				{
					PaintItem( e, item, flagArea );
					m_VisibleItems.Add( item );
				}
				m_TopY += height + 1 + m_ItemGap;
			}

			// false keeps an existing bar where it is and only updates its range to the new
			// content height in m_TopY.
			EnsureScrollBarVisible( false );
		}

		/// <summary>
		/// Places the parts of one item at the current m_TopY and returns its height: the check box
		/// column on the check side, the image on the image side, the text and the description
		/// between them, the description under the text.
		/// </summary>
		private int LayoutItem( Graphics g, MultiListItem item, int left, int right )
		{
			// The action item follows its own ShowCheck setting in the action item style, not the
			// list's.
			bool showCheck = item.IsActionItem ? Style.ActionItemStyle.ShowCheck : ShowCheck;
			int x = left + 2;
			int r = right - 2;
			int rectLeft = left;
			int rectRight = right;

			item.CheckRect = Rectangle.Empty;
			int checkX = -1;
			if( showCheck == true )
			{
				if( CheckAlign == MultiListCheckAlign.Left )
				{
					checkX = x;
					x += CheckWidth + 2;
					// In the Classic theme the item rectangle starts after the check box column,
					// so the background and selection do not cover the check box. Other themes
					// keep the full width.
					if( ItemTheme == MultiListItemTheme.Classic )
					{
						rectLeft = x - 2;
					}
				}
				else
				{
					checkX = r - CheckWidth;
					r -= CheckWidth + 2;
					if( ItemTheme == MultiListItemTheme.Classic )
					{
						rectRight = r + 2;
					}
				}
			}

			// Example: left 2, right 190, check box on the left, Classic, 16-pixel image on the
			// left. checkX = 4, the text starts at x = 40, rectLeft = 20, r = 188, and the text
			// width is 148.
			Image image = GetItemImage( item );
			Size imageSize = image == null ? Size.Empty : image.Size;
			if( image != null )
			{
				if( ImageAlign == MultiListImageAlign.Left )
				{
					x += imageSize.Width + 2;
				}
				else
				{
					r -= imageSize.Width + 2;
				}
			}

			// Kept at least 1 so a very narrow list still measures with a positive width.
			int textWidth = Math.Max( r - x, 1 );
			StringFormat sf = GetStringFormat();
			int textHeight = (int)g.MeasureString( item.Text, ItemStyle_FontText( item ), textWidth, sf ).Height;
			sf.Dispose();
			// A measured height of zero falls back to 14 pixels, so an item keeps room for one
			// line of text.
			if( textHeight == 0 )
			{
				textHeight = 14;
			}
			int descHeight = 0;
			// The description is measured without the text's StringFormat, while the 2 extra
			// pixels leave a gap under the text.
			if( ShowDescription == true && item.Description != null && item.Description != string.Empty )
			{
				descHeight = (int)g.MeasureString( item.Description, ItemStyle_FontDescription( item ), DescriptionWidth( x, r, left, right ) ).Height + 2;
			}
			// Example: text 14 plus description 15 gives 29; with a 16-pixel image and the check
			// box at 16, the height is 29 + 4 = 33.
			int height = Math.Max( Math.Max( textHeight + descHeight, imageSize.Height ), CheckWidth ) + 4;

			item.Origin = m_TopY;
			// Rectangle is in viewport coordinates, shifted by m_Scroll, while Origin stays in
			// content coordinates for EnsureVisible.
			item.Rectangle = new Rectangle( rectLeft, m_TopY - m_Scroll, rectRight - rectLeft, height );
			if( checkX >= 0 )
			{
				// Vertically centred in the item: for height 33 the check box starts (33 - 16) / 2
				// = 8 pixels below the item top.
				item.CheckRect = new Rectangle( checkX, m_TopY - m_Scroll + ( height - CheckWidth ) / 2, CheckWidth, CheckWidth );
			}
			return height;
		}

		/// <summary>
		/// Draws one laid-out item: background, selection or hot-tracking, check box, flag, image,
		/// text, description and divider.
		/// </summary>
		private void PaintItem( PaintEventArgs e, MultiListItem item, Rectangle flagArea )
		{
			Graphics g = e.Graphics;
			Rectangle rect = item.Rectangle;

			// The selected item gets the selection fill instead of its background. Hot-tracking is
			// drawn over either.
			if( item == m_SelectedItem )
			{
				OnPaintItemSelection( e, item, rect );
			}
			else
			{
				OnPaintItemBackground( g, item, rect );
			}
			if( item == m_HotTrackItem )
			{
				OnPaintItemHotTrack( e, item, rect );
			}

			if( item.CheckRect != Rectangle.Empty )
			{
				// Every check box is drawn with the Glass theme, whatever ItemTheme is set.
				CheckPainter.DrawSign( g, ItemStyle_Check( item, "CheckBackColor" ), ItemStyle_Check( item, "CheckFadeColor" ), ItemStyle_Check( item, "CheckForeColor" ), ItemStyle_Check( item, "CheckBorderColor" ), CheckBoxTheme.Glass, item.CheckRect, item.CheckState, ItemStyle_Check( item, "CheckGlassEffectColor" ) );
			}

			// The flag is drawn in the shared flag strip, on the item's row, not inside the item
			// rectangle.
			if( flagArea != Rectangle.Empty && item.Flag != null && item.Flag.Visible == true )
			{
				int flagY;
				switch( FlagAlign )
				{
					case MultiListFlagAlign.LeftCenter:
					case MultiListFlagAlign.RightCenter:
						// 14 is the flag cell's height: with a 33-pixel item the flag starts 9
						// pixels down. The bottom variants end the cell 2 pixels above the item's
						// bottom.
						flagY = rect.Y + ( rect.Height - 14 ) / 2;
						break;
					case MultiListFlagAlign.LeftBottom:
					case MultiListFlagAlign.RightBottom:
						flagY = rect.Bottom - 16;
						break;
					default:
						flagY = rect.Y + 1;
						break;
				}
				OnPaintItemFlag( g, item.Flag, flagArea.X + 1, flagY );
			}

			// The text runs between the check box column and the image, as LayoutItem placed them.
			int x = rect.X + 2;
			// Derived from CheckRect, this gives the same start as LayoutItem in both themes. With
			// the earlier example, Classic gives rect.X + 2 = 22 and other themes CheckRect.Right
			// + 2 = 22.
			int r = rect.Right - 2;
			if( item.CheckRect != Rectangle.Empty )
			{
				if( CheckAlign == MultiListCheckAlign.Left )
				{
					x = item.CheckRect.Right + 2;
				}
				else
				{
					r = item.CheckRect.Left - 2;
				}
			}
			Image image = GetItemImage( item );
			if( image != null )
			{
				// Centred in the item's height; the image is drawn at its own size.
				int imageY = rect.Y + ( rect.Height - image.Height ) / 2;
				if( ImageAlign == MultiListImageAlign.Left )
				{
					OnPaintImage( g, image, x, imageY );
					x += image.Width + 2;
				}
				else
				{
					OnPaintImage( g, image, r - image.Width, imageY );
					r -= image.Width + 2;
				}
			}

			Font textFont = ItemStyle_FontText( item );
			StringFormat sf = GetStringFormat();
			// Must match the width LayoutItem measured with, or the height reserved for the text
			// differs from the one drawn here.
			int textWidth = Math.Max( r - x, 1 );
			int textHeight = (int)g.MeasureString( item.Text, textFont, textWidth, sf ).Height;
			if( textHeight == 0 )
			{
				textHeight = 14;
			}
			// Every colour painted here goes through AlterColor with the theme style's hue shift
			// and saturation.
			Brush brush = new SolidBrush( AreaPainter.AlterColor( ItemStyle_ForeColor( item ), ThemeStyle.ListHueShift, ThemeStyle.ListSaturation ) );
			g.DrawString( item.Text, textFont, brush, new RectangleF( x, rect.Y + 2, textWidth, textHeight ), sf );
			brush.Dispose();

			if( ShowDescription == true && item.Description != null && item.Description != string.Empty )
			{
				// Example without DescriptionIndent: the description starts at rect.X + 2 and
				// spans the item width less 4, even under the image.
				int descX = Style.ListStyle.DescriptionIndent ? x : rect.X + 2;
				int descWidth = DescriptionWidth( x, r, rect.X, rect.Right );
				Brush desc = new SolidBrush( AreaPainter.AlterColor( ItemStyle_DescriptionColor( item ), ThemeStyle.ListHueShift, ThemeStyle.ListSaturation ) );
				// The description box runs from under the text to the item's bottom, so a long
				// description is clipped there.
				g.DrawString( item.Description, ItemStyle_FontDescription( item ), desc, new RectangleF( descX, rect.Y + 2 + textHeight, descWidth, rect.Height - textHeight ), sf );
				desc.Dispose();
			}
			sf.Dispose();

			if( item.ShowDivider == true )
			{
				Pen penDiv = new Pen( AreaPainter.AlterColor( item.DividerColor, ThemeStyle.ListHueShift, ThemeStyle.ListSaturation ) );
				// The divider style is converted by name, as in ColorList.
				penDiv.DashStyle = (System.Drawing.Drawing2D.DashStyle)System.Enum.Parse( typeof( System.Drawing.Drawing2D.DashStyle ), item.DividerStyle.ToString() );
				// The action item's divider sets it apart from the items above it; the others
				// draw theirs in the gap below.
				int y = item.IsActionItem ? rect.Y - 2 : rect.Bottom + ( 1 + m_ItemGap ) / 2;
				// Example: with ItemGap 1 the divider sits 1 pixel below the item, in the middle
				// of the 2-pixel gap to the next item.
				g.DrawLine( penDiv, rect.X, y, rect.Right, y );
				penDiv.Dispose();
			}
		}

		/// <summary>
		/// With DescriptionIndent the description starts under the text; otherwise it spans the
		/// whole item.
		/// </summary>
		private int DescriptionWidth( int textX, int textRight, int itemLeft, int itemRight )
		{
			if( Style.ListStyle.DescriptionIndent == true )
			{
				return Math.Max( textRight - textX, 1 );
			}
			return Math.Max( itemRight - itemLeft - 4, 1 );
		}

		/// <summary>
		/// Callers own and dispose the result. LayoutItem and PaintItem both use it so that
		/// measuring and drawing wrap text alike.
		/// </summary>
		private StringFormat GetStringFormat()
		{
			StringFormat sf = new StringFormat();
			switch( TextAlign )
			{
				case MultiListTextAlign.Right:
					sf.Alignment = StringAlignment.Far;
					break;
				case MultiListTextAlign.Center:
					sf.Alignment = StringAlignment.Center;
					break;
				default:
					sf.Alignment = StringAlignment.Near;
					break;
			}
			return sf;
		}

		/// <summary>
		/// The item's own image, else the image at its ImageIndex in ImageList, else none.
		/// </summary>
		private Image GetItemImage( MultiListItem item )
		{
			if( item.Image != null )
			{
				return item.Image;
			}
			// An ImageIndex outside the ImageList, or a negative one, gives no image rather than
			// an exception.
			if( m_ImageList != null && item.ImageIndex >= 0 && item.ImageIndex < m_ImageList.Images.Count )
			{
				return m_ImageList.Images[ item.ImageIndex ];
			}
			return null;
		}

		/// <summary>
		/// Only the three Left values count as left; every other FlagAlign places the strip on the
		/// right.
		/// </summary>
		private bool IsFlagLeft
		{
			get
			{
				return FlagAlign == MultiListFlagAlign.LeftTop || FlagAlign == MultiListFlagAlign.LeftCenter || FlagAlign == MultiListFlagAlign.LeftBottom;
			}
		}

		/// <summary>
		/// Paints the strip that holds the items' flags.
		/// </summary>
		protected virtual void OnPaintFlagArea( Graphics g, Rectangle area )
		{
			// The strip is painted even when no item has a flag, as long as ShowFlag is set.
			MultiListBackgroundStyle bs = Style.BackgroundStyle;
			AreaPainter.PaintRectangle( g, area.X, area.Y, area.Width, area.Height, Shape.Classic, bs.FlagFillStyle, bs.FlagBackColor, bs.FlagFadeColor, BorderStyle.None, bs.FlagBorderColor, ThemeStyle.ListSaturation, ThemeStyle.ListHueShift );
			Pen p = new Pen( AreaPainter.AlterColor( bs.FlagBorderColor, ThemeStyle.ListHueShift, ThemeStyle.ListSaturation ) );
			// The separator lies in the pixel gap PaintItems leaves between the strip and the
			// items: area.Right for a left strip, area.X - 1 for a right one.
			int x = IsFlagLeft ? area.Right : area.X - 1;
			g.DrawLine( p, x, area.Y, x, area.Bottom );
			p.Dispose();
		}

		/// <summary>
		/// Draws a flag's shape in its colour, in a 14 x 14 cell at (x, y).
		/// </summary>
		protected virtual void OnPaintItemFlag( Graphics g, MultiListFlag flag, int x, int y )
		{
			Point[] points;
			switch( flag.Shape )
			{
				case FlagShape.Point:
					points = new Point[] { new Point( x + 4, y + 3 ), new Point( x + 8, y + 3 ), new Point( x + 10, y + 5 ), new Point( x + 10, y + 9 ), new Point( x + 8, y + 11 ), new Point( x + 4, y + 11 ), new Point( x + 2, y + 9 ), new Point( x + 2, y + 5 ) };
					break;
				case FlagShape.Diamond:
					points = new Point[] { new Point( x + 2, y + 7 ), new Point( x + 6, y + 3 ), new Point( x + 10, y + 7 ), new Point( x + 6, y + 11 ) };
					break;
				case FlagShape.Arrow:
					points = new Point[] { new Point( x + 7, y + 2 ), new Point( x + 7, y + 5 ), new Point( x + 2, y + 5 ), new Point( x + 2, y + 9 ), new Point( x + 7, y + 9 ), new Point( x + 7, y + 12 ), new Point( x + 12, y + 7 ) };
					break;
				case FlagShape.ArrowUp:
					points = new Point[] { new Point( x + 7, y + 2 ), new Point( x + 12, y + 7 ), new Point( x + 9, y + 7 ), new Point( x + 9, y + 12 ), new Point( x + 5, y + 12 ), new Point( x + 5, y + 7 ), new Point( x + 2, y + 7 ) };
					break;
				case FlagShape.ArrowDown:
					points = new Point[] { new Point( x + 7, y + 12 ), new Point( x + 12, y + 7 ), new Point( x + 9, y + 7 ), new Point( x + 9, y + 2 ), new Point( x + 5, y + 2 ), new Point( x + 5, y + 7 ), new Point( x + 2, y + 7 ) };
					break;
				case FlagShape.Exclamation:
					points = new Point[] { new Point( x + 5, y + 1 ), new Point( x + 8, y + 1 ), new Point( x + 8, y + 5 ), new Point( x + 7, y + 9 ), new Point( x + 6, y + 9 ), new Point( x + 5, y + 5 ) };
					break;
				default:
					// Flag: a pennant on a pole.
					points = new Point[] { new Point( x + 3, y + 2 ), new Point( x + 11, y + 4 ), new Point( x + 4, y + 7 ) };
					// Every shape fits a 14 x 14 cell; FlagShape.Flag and any unlisted shape take
					// this pennant.
					break;
			}
			// The fill is drawn at alpha 0x94 of 255 while the outline uses the full colour.
			SolidBrush brush = new SolidBrush( Color.FromArgb( 0x94, flag.Color ) );
			Pen pen = new Pen( flag.Color );
			g.FillPolygon( brush, points );
			g.DrawPolygon( pen, points );
			// The pennant gets a pole down the cell, and the exclamation mark a dot under its
			// body.
			if( flag.Shape == FlagShape.Flag )
			{
				g.DrawLine( pen, x + 3, y + 2, x + 3, y + 13 );
			}
			else if( flag.Shape == FlagShape.Exclamation )
			{
				g.FillRectangle( brush, x + 5, y + 11, 3, 3 );
			}
			pen.Dispose();
			brush.Dispose();
		}

		protected virtual void OnPaintImage( Graphics g, Image image, int x, int y )
		{
			// Drawn at the image's own size after AlterImage applies the theme's hue shift and
			// saturation.
			g.DrawImage( AreaPainter.AlterImage( image, ThemeStyle.ListHueShift, ThemeStyle.ListSaturation ), x, y, image.Width, image.Height );
		}

		/// <summary>
		/// Paints the background of an item that is not selected.
		/// </summary>
		protected virtual void OnPaintItemBackground( Graphics g, MultiListItem item, Rectangle itemRect )
		{
			if( item.IsActionItem == true && item == m_SelectedActionItem )
			{
				// The selected action item takes its selection colours through GetItemStyle.
				AreaPainter.PaintRectangle( g, itemRect.X, itemRect.Y, itemRect.Width, itemRect.Height, ItemStyle_Shape( item ), ItemStyle_FillStyle( item ), ItemStyle_BackColor( item ), ItemStyle_FadeColor( item ), ItemStyle_BorderStyle( item ), ItemStyle_BorderColor( item ), ThemeStyle.ListSaturation, ThemeStyle.ListHueShift );
				return;
			}
			// Colours come through GetItemStyle, so local, alternating and list styles all apply
			// here.
			AreaPainter.PaintRectangle( g, itemRect.X, itemRect.Y, itemRect.Width, itemRect.Height, ItemStyle_Shape( item ), ItemStyle_FillStyle( item ), ItemStyle_BackColor( item ), ItemStyle_FadeColor( item ), ItemStyle_BorderStyle( item ), ItemStyle_BorderColor( item ), ThemeStyle.ListSaturation, ThemeStyle.ListHueShift );
		}

		/// <summary>
		/// Paints the selected item.
		/// </summary>
		protected virtual void OnPaintItemSelection( PaintEventArgs e, MultiListItem item, Rectangle itemRect )
		{
			// Takes the list's selection style directly, so an item's local style does not change
			// its selected look; only the text colours come from GetItemStyle.
			MultiListListStyle ls = m_Style.ListStyle;
			AreaPainter.PaintRectangle( e.Graphics, itemRect.X, itemRect.Y, itemRect.Width, itemRect.Height, ls.ItemShape, ls.SelectionFillStyle, ls.SelectionBackColor, ls.SelectionFadeColor, ls.SelectionBorderStyle, ls.SelectionBorderColor, ThemeStyle.ListSaturation, ThemeStyle.ListHueShift );
			if( Focused == true && ShowFocus == true )
			{
				ControlPaint.DrawFocusRectangle( e.Graphics, itemRect );
			}
		}

		/// <summary>
		/// Paints the hot-tracking highlight over the item under the mouse.
		/// </summary>
		protected virtual void OnPaintItemHotTrack( PaintEventArgs e, MultiListItem item, Rectangle itemRect )
		{
			// The action item and the other items each have their own tracking colour and
			// transparency.
			int transparency = item.IsActionItem ? Style.ActionItemStyle.TrackingTransparency : Style.ListStyle.TrackingTransparency;
			Color t = item.IsActionItem ? Style.ActionItemStyle.TrackingBackColor : Style.ListStyle.TrackingBackColor;
			// TrackingTransparency is a percentage, mapped to alpha 0 to 255.
			double alpha = Math.Max( 0, Math.Min( 255, ( 100 - transparency ) * 2.55 ) );
			// Example: transparency 70 gives (100 - 70) * 2.55 = 76.5, so alpha 76. A value of -10
			// gives 280.5, clamped to 255.
			t = AreaPainter.AlterColor( t, ThemeStyle.ListHueShift, ThemeStyle.ListSaturation );
			Brush b = new SolidBrush( Color.FromArgb( (int)alpha, t ) );
			e.Graphics.FillRectangle( b, itemRect );
			b.Dispose();
		}

		/// <summary>
		/// Paints the background of the list, as ColorList does.
		/// </summary>
		protected override void OnPaintBackground( PaintEventArgs pevent )
		{
			base.OnPaintBackground( pevent );

			if( !this.DesignMode && RuntimeEngine.EvalEnd == true )
			{
				return;
			}
			// A disabled list is a flat light grey, with no theme colours, and the gradients are
			// skipped.
			if( Enabled == false )
			{
				AreaPainter.PaintRectangle( pevent.Graphics, 0, 0, Width, Height, Shape.Classic, FillStyle.Flat, Color.LightGray, Color.LightGray, BorderStyle.None, Color.Gray );
				return;
			}
			// t is the fade colour and t2 the back colour. Most fills run from t2 to t, while the
			// first half of the Vista fills runs from t to t2.
			Color t = AreaPainter.AlterColor( m_Style.BackgroundStyle.FadeColor, ThemeStyle.ListHueShift, ThemeStyle.ListSaturation );
			Color t2 = AreaPainter.AlterColor( m_Style.BackgroundStyle.BackColor, ThemeStyle.ListHueShift, ThemeStyle.ListSaturation );
			FillStyle fill = m_Style.BackgroundStyle.FillStyle;
			// Keeps the gradient rectangles from getting zero height when the control has none.
			int height = Height == 0 ? 4 : Height;

			if( fill == FillStyle.VistaFading )
			{
				// Example, Height 235: the top band fades over 0 to 116 and the second band starts
				// at 116. From 120 a band at alpha 150 runs from a darker to a brighter back
				// colour.
				Brush b = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, 0, Width + 2, height / 2 ), t, t2, System.Drawing.Drawing2D.LinearGradientMode.Vertical );
				Brush b2 = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, height / 2 - 2, Width + 2, height / 2 ), t2, t, System.Drawing.Drawing2D.LinearGradientMode.Vertical );
				Brush b3 = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, height / 2 - 2, Width + 2, height / 2 ), Color.FromArgb( 150, ColorManager.ModifyBrightness( t2, 0.8 ) ), Color.FromArgb( 150, ColorManager.ModifyBrightness( t2, 1.2 ) ), System.Drawing.Drawing2D.LinearGradientMode.Vertical );
				pevent.Graphics.FillRectangle( b, 0, 0, Width, height / 2 );
				pevent.Graphics.FillRectangle( b2, 0, height / 2 - 1, Width, height / 2 + 1 );
				pevent.Graphics.FillRectangle( b3, 0, height / 2 + 3, Width, height / 2 - 4 );
				b.Dispose(); b2.Dispose(); b3.Dispose();
			}
			else if( fill == FillStyle.VerticalFading2 )
			{
				Brush b = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, 0, Width + 2, height / 2 ), t, t2, System.Drawing.Drawing2D.LinearGradientMode.Vertical );
				Brush b2 = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, height / 2 - 2, Width + 2, height / 2 + 4 ), t2, t, System.Drawing.Drawing2D.LinearGradientMode.Vertical );
				pevent.Graphics.FillRectangle( b, 0, 0, Width, height / 2 );
				pevent.Graphics.FillRectangle( b2, 0, height / 2 - 1, Width, height / 2 + 2 );
				b.Dispose(); b2.Dispose();
			}
			else if( fill == FillStyle.VerticalFading3 )
			{
				AreaPainter.PaintRectangle( pevent.Graphics, new Rectangle( 0, 0, Width, Height ), Shape.Classic, FillStyle.VerticalFading3, t2, t, BorderStyle.None, Color.Transparent );
			}
			else
			{
				Brush b;
				if( fill == FillStyle.DiagonalBackward )
				{
					b = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, 0, Width, height ), t2, t, System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal );
				}
				else if( fill == FillStyle.DiagonalForward )
				{
					b = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, 0, Width, height ), t2, t, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal );
				}
				else if( fill == FillStyle.HorizontalFading )
				{
					b = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, 0, Width, height ), t2, t, System.Drawing.Drawing2D.LinearGradientMode.Horizontal );
				}
				else if( fill == FillStyle.VerticalFading )
				{
					b = new System.Drawing.Drawing2D.LinearGradientBrush( new Rectangle( 0, 0, Width, height ), t2, t, System.Drawing.Drawing2D.LinearGradientMode.Vertical );
				}
				else
				{
					// Flat and any fill not named above use the solid back colour.
					b = new SolidBrush( t2 );
				}
				pevent.Graphics.FillRectangle( b, 0, 0, Width, Height );
				b.Dispose();
			}
		}
		#endregion

		#region Items and Scrolling
		/// <summary>
		/// Every caller of GetItems can trigger a sort, so reading SelectedIndex or CheckedItems
		/// may reorder the collection first.
		/// </summary>
		private MultiListItemCollection GetItems()
		{
			// Sorting runs lazily, once after Sorted is set.
			if( m_Sorted == true )
			{
				Sort( m_DataSorted );
			}
			return m_Items;
		}

		/// <summary>
		/// Sorts the items in place by text. The items are written back through the collection's
		/// indexer, not removed and added again, because removing an item closes it.
		/// </summary>
		private void Sort( bool sortData )
		{
			// true means the order is already sorted, so nothing happens.
			if( sortData == true )
			{
				return;
			}
			m_DataSorted = true;
			List<MultiListItem> items = new List<MultiListItem>();
			foreach( MultiListItem item in m_Items )
			{
				items.Add( item );
			}
			MultiListItemComparerText comparer = new MultiListItemComparerText();
			// List.Sort is not stable, so items with equal text may change their order each time a
			// sort runs.
			items.Sort( delegate( MultiListItem a, MultiListItem b ) { return comparer.Compare( a, b ); } );
			IList list = m_Items;
			for( int i = 0; i < items.Count; i++ )
			{
				// Only positions that changed are written back.
				if( list[ i ] != items[ i ] )
				{
					list[ i ] = items[ i ];
				}
			}
		}

		/// <summary>
		/// Adds the scroll bar when the content is taller than the control and removes it when the
		/// content fits; as in ColorList.
		/// </summary>
		internal void EnsureScrollBarVisible( bool ignoreExists )
		{
			if( m_Disposed || m_ScrollBar == null )
			{
				return;
			}
			// The bar is needed when the content height from the last layout, less one, exceeds
			// the control. Example: Height 235, m_TopY 400 gives Maximum 400, LargeChange 235,
			// SmallChange 47.
			if( m_TopY - 1 > Height )
			{
				// With ignoreExists false, used after each paint, a shown bar only gets its range
				// updated. With true, used after size, collection and style changes, it is also
				// moved and resized.
				if( ignoreExists == false && Controls.Contains( m_ScrollBar as Control ) )
				{
					if( m_ScrollBar.Maximum != m_TopY )
					{
						m_ScrollBar.Maximum = m_TopY;
						m_ScrollBar.Minimum = 0;
						m_ScrollBar.LargeChange = Height;
						m_ScrollBar.SmallChange = (int)( (float)m_ScrollBar.LargeChange / 5 );
					}
					return;
				}
				// Placed 2 pixels in from the right edge, 1 from the top, on the border's inner
				// side; a Double border moves it one more pixel inward.
				m_ScrollBar.Height = Height - 2;
				m_ScrollBar.Left = Width - 2 - m_ScrollBar.Width;
				m_ScrollBar.Top = 1;
				m_ScrollBar.Maximum = m_TopY;
				m_ScrollBar.Minimum = 0;
				m_ScrollBar.LargeChange = Height;
				m_ScrollBar.SmallChange = (int)( (float)m_ScrollBar.LargeChange / 5 );
				if( Style.BackgroundStyle.BorderStyle == BorderStyle.Double )
				{
					m_ScrollBar.Left -= 1;
					m_ScrollBar.Top += 1;
					m_ScrollBar.Height -= 2;
				}
				if( !Controls.Contains( m_ScrollBar as Control ) )
				{
					Controls.Add( m_ScrollBar as Control );
					Invalidate();
				}
			}
			else
			{
				if( Controls.Contains( m_ScrollBar as Control ) )
				{
					// Scrolling is reset to 0 when the bar goes away, so the content is not left
					// shifted with no way back.
					Controls.Remove( m_ScrollBar as Control );
					m_ShapeSet = false;
					m_Scroll = 0;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Matches by Text, as ColorList does.
		/// </summary>
		internal void SelectSelectedItem( MultiListItem item )
		{
			// The first item with equal Text wins, so with duplicate texts the earliest one is
			// selected. If no text matches, the selection stays. Going through SelectedIndex
			// raises the selection events and honours AllowSelect.
			if( item == null )
			{
				return;
			}
			foreach( MultiListItem it in GetItems() )
			{
				if( it.Text == item.Text )
				{
					SelectedIndex = GetItems().IndexOf( it );
					return;
				}
			}
		}

		protected virtual void OnCollectionModified( object sender, EventArgs e )
		{
			m_ShapeSet = false;
			Invalidate();
			// The decision uses m_TopY from the last layout. The repaint that Invalidate queues
			// lays out again and calls EnsureScrollBarVisible(false) with the new height.
			EnsureScrollBarVisible( true );
		}

		protected virtual void OnScrollBarScroll( object sender, ScrollEventArgs e )
		{
			// The new offset is used by the next layout; no rectangle changes until then.
			m_Scroll = e.NewValue;
			Invalidate();
		}

		protected override void OnSizeChanged( EventArgs e )
		{
			base.OnSizeChanged( e );
			m_ShapeSet = false;
			Invalidate();
			EnsureScrollBarVisible( true );
		}
		#endregion

		#region ThemeStyle Handling
		private void m_ThemeStyle_OnInvalidate( object sender, EventArgs e )
		{
			// Only a change of ScrollbarTheme replaces the bar object, as in ColorList.
			if( m_ScrollbarTheme != ThemeStyle.ScrollbarTheme )
			{
				// Any theme other than Default gets a system bar.
				m_ScrollbarTheme = ThemeStyle.ScrollbarTheme;
				if( m_ScrollBar != null )
				{
					m_ScrollBar.Scroll -= new ScrollEventHandler( this.OnScrollBarScroll );
					this.Controls.Remove( m_ScrollBar as Control );
				}
				if( ThemeStyle.ScrollbarTheme == ScrollbarTheme.Default )
				{
					m_ScrollBar = new OfficeVScrollBar();
				}
				else
				{
					m_ScrollBar = new ObriRex.EntrySet.Controls.SystemVScrollBar();
				}
				(m_ScrollBar as Control).Anchor = AnchorStyles.None;
				(m_ScrollBar as Control).CausesValidation = false;
				(m_ScrollBar as Control).Name = "vPanelScrollBar";
				m_ScrollBar.Scroll += new ScrollEventHandler( this.OnScrollBarScroll );
				// Setting Parent puts the new bar back in Controls. EnsureScrollBarVisible(true)
				// then places it or, if the content fits, removes it again.
				m_ScrollBar.Parent = this;
				EnsureScrollBarVisible( true );
			}

			// Runs for every theme style change, not only scroll bar changes, so the Office bar
			// follows hue and saturation too.
			ThemeStyleInvalidate();
			OnInvalidate( sender, e );
		}

		private void ThemeStyleInvalidate()
		{
			// The casts hold only while m_ScrollBar is an OfficeVScrollBar, as
			// m_ThemeStyle_OnInvalidate makes it when the theme turns Default.
			if( ThemeStyle.ScrollbarTheme == ScrollbarTheme.Default )
			{
				((OfficeVScrollBar)m_ScrollBar).HueShift = ThemeStyle.ListHueShift;
				((OfficeVScrollBar)m_ScrollBar).Saturation = ThemeStyle.ListSaturation;
			}
		}

		private void OnInvalidate( object sender, EventArgs e )
		{
			// Shared by style changes: the region is rebuilt and the scroll bar is checked on the
			// next paint.
			m_ShapeSet = false;
			Invalidate();
			EnsureScrollBarVisible( true );
		}
		#endregion

		#region Mouse, Key Handling
		protected override void OnGotFocus( EventArgs e )
		{
			base.OnGotFocus( e );
			// Repaints so the focus rectangle appears on the selected item or around the empty
			// list.
			Invalidate();
		}

		protected override void OnLostFocus( EventArgs e )
		{
			base.OnLostFocus( e );
			// Hot-tracking is dropped on focus loss as well as on mouse leave.
			m_HotTrackItem = null;
			Invalidate();
		}

		protected override void OnMouseDown( MouseEventArgs e )
		{
			base.OnMouseDown( e );
			// Click carries no coordinates; OnClick hit-tests this point.
			m_LastMousePos = new Point( e.X, e.Y );
		}

		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );
			if( RuntimeEngine.EvalEnd == true )
			{
				return;
			}
			// Hit-tests the items drawn in the last paint; items that cannot be selected get no
			// hot-track highlight.
			MultiListItem hot = GetVisibleItemAt( new Point( e.X, e.Y ) );
			if( hot != null && hot.AllowSelect == false )
			{
				hot = null;
			}
			// Repaints only when the hot item changes, not on every mouse move.
			if( hot != m_HotTrackItem )
			{
				m_HotTrackItem = hot;
				Invalidate();
			}
		}

		protected override void OnMouseLeave( EventArgs e )
		{
			m_HotTrackItem = null;
			Invalidate();
			base.OnMouseLeave( e );
		}

		protected override void OnMouseWheel( MouseEventArgs e )
		{
			base.OnMouseWheel( e );
			if( !Controls.Contains( m_ScrollBar as Control ) )
			{
				return;
			}
			// Each notch moves by one SmallChange, whatever the size of Delta. Example: Maximum
			// 400, bar height 233, SmallChange 47, so Value stays within 0 to 167.
			int val = m_ScrollBar.Value + ( e.Delta > 0 ? -m_ScrollBar.SmallChange : m_ScrollBar.SmallChange );
			val = Math.Max( 0, Math.Min( val, m_ScrollBar.Maximum - m_ScrollBar.Height ) );
			m_ScrollBar.Value = val;
			// Unlike dragging the bar, the wheel sets m_Scroll directly and does not rely on the
			// Scroll event.
			m_Scroll = m_ScrollBar.Value;
			Invalidate();
		}

		/// <summary>
		/// A click on the check box (or, in Item checking mode, anywhere on the item) toggles the
		/// check; a click elsewhere on an item selects it, on the action item selects the action
		/// item, and outside every item clears the selection.
		/// </summary>
		protected override void OnClick( EventArgs e )
		{
			// Focus is taken before base.OnClick, so Click handlers already see the list focused.
			Focus();
			base.OnClick( e );
			if( RuntimeEngine.EvalEnd == true )
			{
				return;
			}

			MultiListItem item = GetVisibleItemAt( m_LastMousePos );
			if( item == null )
			{
				// A click beside every item clears the selection directly, without
				// SelectedIndexChanging or SelectedIndexChanged.
				m_SelectedItem = null;
				Invalidate();
				return;
			}
			// Checked before AllowSelect, so the check box of an item that cannot be selected
			// still toggles.
			if( item.CheckRect != Rectangle.Empty &&
				( CheckingMode == MultiListCheckingMode.Item || item.CheckRect.Contains( m_LastMousePos ) ) )
			{
				ToggleCheck( item );
				return;
			}
			if( item.AllowSelect == false )
			{
				return;
			}
			if( item.IsActionItem == true )
			{
				SelectedActionItem = item;
				return;
			}
			if( SelectItem( item ) )
			{
				// A partly visible item that was just selected is scrolled fully into view.
				EnsureVisible( item );
			}
		}

		private MultiListItem GetVisibleItemAt( Point p )
		{
			foreach( MultiListItem item in m_VisibleItems )
			{
				Rectangle rectCalc = item.Rectangle;
				// The check box column lies outside a Classic item's rectangle, so it is added to
				// the hit area.
				if( item.CheckRect != Rectangle.Empty )
				{
					// Rectangle.Union also covers the gap between a Classic item and its check
					// box.
					rectCalc = Rectangle.Union( rectCalc, item.CheckRect );
				}
				// Example: an item at Y 40 with height 33 and ItemGap 1 covers Y 40 to 74. The
				// next item starts at 40 + 33 + 1 + 1 = 75, so the hit areas touch but do not
				// overlap.
				rectCalc.Height += 1 + m_ItemGap;
				if( rectCalc.Contains( p ) )
				{
					return item;
				}
			}
			return null;
		}

		private void ToggleCheck( MultiListItem item )
		{
			// Indeterminate and Unchecked both become Checked. No event is raised; only the item's
			// CheckState and the paint change.
			item.CheckState = item.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
			Invalidate();
		}

		/// <summary>
		/// Raises SelectedIndexChanging and, unless a handler cancels, selects the item and raises
		/// SelectedIndexChanged. Returns whether the selection was made.
		/// </summary>
		private bool SelectItem( MultiListItem item )
		{
			// item may be null, which clears the selection; both events then carry null as the new
			// item.
			SelectingIndexCancelEventArgs e = new SelectingIndexCancelEventArgs( m_SelectedItem, item );
			e.Cancel = false;
			OnSelectedIndexChanging( this, e );
			if( e.Cancel == true )
			{
				return false;
			}
			m_SelectedItem = item;
			OnSelectedIndexChanged( this, new SelectedIndexEventArgs( m_SelectedItem ) );
			// Repaints after the events, so a handler that changes styles sees its change in the
			// same paint.
			Invalidate();
			return true;
		}

		/// <summary>
		/// Up and Down move the selection by one item, PageUp and PageDown by five, within the
		/// list; Space toggles the check of the selected item.
		/// </summary>
		protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
		{
			// With no items, every key goes to the base handling.
			if( GetItems().Count == 0 )
			{
				return base.ProcessCmdKey( ref msg, keyData );
			}
			int step = 0;
			switch( keyData )
			{
				case Keys.Up:
				case Keys.Left:
					step = -1;
					break;
				case Keys.Down:
				case Keys.Right:
					step = 1;
					break;
				case Keys.PageUp:
					step = -5;
					break;
				case Keys.PageDown:
					step = 5;
					break;
				case Keys.Space:
					if( m_SelectedItem != null && ShowCheck == true )
					{
						ToggleCheck( m_SelectedItem );
						return true;
					}
					return base.ProcessCmdKey( ref msg, keyData );
				default:
					return base.ProcessCmdKey( ref msg, keyData );
			}
			// With nothing selected, any move selects the first item.
			int index = 0;
			// Example: selected index 2 and PageUp give Math.Max(0, -3), so the first item.
			// PageDown on the last item stays on it.
			if( m_SelectedItem != null )
			{
				index = Math.Max( 0, Math.Min( GetItems().IndexOf( m_SelectedItem ) + step, GetItems().Count - 1 ) );
			}
			MultiListItem item = GetItems()[ index ];
			if( SelectItem( item ) )
			{
				EnsureVisible( item );
			}
			// The key counts as handled even when a SelectedIndexChanging handler cancels the
			// move.
			return true;
		}
		#endregion

		#region Events
		public event ItemBindingEventHandler ItemBinding;

		/// <summary>
		/// Lets the binding manager raise the protected event from outside the class.
		/// </summary>
		internal void InvokeOnItemBinding( object sender, ItemBindingEventArgs args )
		{
			// Internal, so code elsewhere in the assembly can raise ItemBinding through the
			// virtual method; the other InvokeOn methods below follow the same pattern.
			OnItemBinding( sender, args );
		}

		protected virtual void OnItemBinding( object sender, ItemBindingEventArgs args )
		{
			if( ItemBinding != null )
			{
				ItemBinding( sender, args );
			}
		}

		public event ItemBoundEventHandler ItemBound;

		internal void InvokeOnItemBound( object sender, ItemBoundEventArgs args )
		{
			OnItemBound( sender, args );
		}

		protected virtual void OnItemBound( object sender, ItemBoundEventArgs args )
		{
			if( ItemBound != null )
			{
				ItemBound( sender, args );
			}
		}

		public event SelectedIndexChangingEventHandler SelectedIndexChanging;

		protected virtual void OnSelectedIndexChanging( object sender, SelectingIndexCancelEventArgs args )
		{
			if( SelectedIndexChanging != null )
			{
				SelectedIndexChanging( sender, args );
			}
		}

		public event SelectedIndexChangedEventHandler SelectedIndexChanged;

		/// <summary>
		/// DropDownSelectionChanged is raised from the same place, so a host drop-down follows
		/// every selection change.
		/// </summary>
		protected virtual void OnSelectedIndexChanged( object sender, SelectedIndexEventArgs args )
		{
			// Raised only after a selection is made; a canceled change raises neither event.
			if( SelectedIndexChanged != null )
			{
				SelectedIndexChanged( sender, args );
			}
			if( DropDownSelectionChanged != null )
			{
				DropDownSelectionChanged( sender, args );
			}
		}

		public event ItemDeletingEventHandler ItemDeleting;

		internal void InvokeOnItemDeleting( object sender, ItemDeletingCancelEventArgs args )
		{
			OnItemDeleting( sender, args );
		}

		protected virtual void OnItemDeleting( object sender, ItemDeletingCancelEventArgs args )
		{
			if( ItemDeleting != null )
			{
				ItemDeleting( sender, args );
			}
		}

		public event ItemDeletedEventHandler ItemDeleted;

		internal void InvokeOnItemDeleted( object sender, ItemDeletedEventArgs args )
		{
			OnItemDeleted( sender, args );
		}

		protected virtual void OnItemDeleted( object sender, ItemDeletedEventArgs args )
		{
			if( ItemDeleted != null )
			{
				ItemDeleted( sender, args );
			}
		}
		#endregion

		#region Public Properties
		[DefaultValue( Shadow.None ), Category( "Appearance" ), Description( "Gets or sets the shadow." )]
		public Shadow Shadow
		{
			get { return m_Shadow; }
			// As with the other display setters below, only the value is stored; layout and scroll
			// bar follow at the next paint.
			set { m_Shadow = value; Invalidate(); }
		}

		[Category( "Appearance" ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content ), Description( "Gets or sets the theme style of the control." )]
		public MultiListThemeStyle ThemeStyle
		{
			get { return m_ThemeStyle; }
			set
			{
				// The old style is unsubscribed so it no longer repaints this list. Assigning a
				// style does not itself swap the scroll bar; only the style's OnInvalidate event
				// does.
				if( m_ThemeStyle != null )
				{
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

		[Category( "Appearance" ), Description( "Gets or sets the style of the List." )]
		public MultiListStyle Style
		{
			get { return m_Style; }
			set
			{
				// Unsubscribes from the old style before subscribing to the new one, so a style is
				// never attached twice.
				if( m_Style != null )
				{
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

		[DefaultValue( "" ), Category( "Data" ), Description( "Gets or sets the format for the text items for a binding." )]
		public string FormatText
		{
			get { return m_FormatText; }
			set { m_FormatText = value; Invalidate(); }
		}

		[DefaultValue( "" ), Category( "Data" ), Description( "Gets or sets the format for the description items for a binding." )]
		public string FormatDescription
		{
			get { return m_FormatDescription; }
			set { m_FormatDescription = value; Invalidate(); }
		}

		[DefaultValue( false ), Category( "Appearance" ), Description( "Gets or sets whether alternate items is being shown." )]
		public bool ShowAlternateItems
		{
			get { return m_ShowAlternateItems; }
			set { m_ShowAlternateItems = value; Invalidate(); }
		}

		[DefaultValue( true ), Category( "Appearance" ), Description( "Gets or sets whether description Text is being shown." )]
		public bool ShowDescription
		{
			get { return m_ShowDescription; }
			set { m_ShowDescription = value; Invalidate(); }
		}

		[DefaultValue( true ), Category( "Appearance" ), Description( "Gets or sets whether focus is being shown." )]
		public bool ShowFocus
		{
			get { return m_ShowFocus; }
			set { m_ShowFocus = value; Invalidate(); }
		}

		[DefaultValue( true ), Category( "Appearance" ), Description( "Determines whether the checkbox is visible or hidden." )]
		public bool ShowCheck
		{
			get { return m_ShowCheck; }
			set { m_ShowCheck = value; Invalidate(); }
		}

		[DefaultValue( true ), Category( "Appearance" ), Description( "Gets or sets whether the flag is being shown." )]
		public bool ShowFlag
		{
			get { return m_ShowFlag; }
			set { m_ShowFlag = value; Invalidate(); }
		}

		[DefaultValue( false ), Category( "Appearance" ), Description( "Gets or sets whether action item is being shown." )]
		public bool ShowActionItem
		{
			get { return m_ShowActionItem; }
			set { m_ShowActionItem = value; Invalidate(); }
		}

		/// <summary>
		/// The item shown after the last item when ShowActionItem is set. It is never part of
		/// Items; clicking it sets SelectedActionItem.
		/// </summary>
		[Category( "Behavior" ), Description( "Gets or sets action item." )]
		public MultiListItem ActionItem
		{
			get { return m_ActionItem; }
			set
			{
				// null is ignored, so an action item always exists.
				if( value == null )
				{
					return;
				}
				// If the old action item was selected, the selection is cleared, because
				// SelectedActionItem may only hold the current action item.
				if( m_SelectedActionItem == m_ActionItem )
				{
					m_SelectedActionItem = null;
				}
				// Unlike the constructor, ShowDivider is left as the new item has it.
				m_ActionItem = value;
				m_ActionItem.IsActionItem = true;
				m_ActionItem.Irremovable = true;
				m_ActionItem.Parent = this;
				Invalidate();
			}
		}

		[Browsable( false ), Description( "Gets or sets the currently selected action item." )]
		public MultiListItem SelectedActionItem
		{
			get { return m_SelectedActionItem; }
			set
			{
				// Only the list's own action item can be selected; anything else clears it.
				m_SelectedActionItem = value == m_ActionItem ? value : null;
				Invalidate();
			}
		}

		[DefaultValue( MultiListItemTheme.Classic ), Category( "Appearance" ), Description( "Gets or sets the theme of the item." )]
		public MultiListItemTheme ItemTheme
		{
			get { return m_ItemTheme; }
			set { m_ItemTheme = value; Invalidate(); }
		}

		[DefaultValue( MultiListTextAlign.Left ), Category( "Appearance" ), Description( "Gets or sets the text align of the list." )]
		public MultiListTextAlign TextAlign
		{
			get { return m_TextAlign; }
			set { m_TextAlign = value; Invalidate(); }
		}

		[DefaultValue( MultiListImageAlign.Left ), Category( "Appearance" ), Description( "Gets or sets the alignment of the Image." )]
		public MultiListImageAlign ImageAlign
		{
			get { return m_ImageAlign; }
			set { m_ImageAlign = value; Invalidate(); }
		}

		[DefaultValue( MultiListCheckAlign.Left ), Category( "Appearance" ), Description( "Gets or sets the alignment of the Checkbox." )]
		public MultiListCheckAlign CheckAlign
		{
			get { return m_CheckAlign; }
			set { m_CheckAlign = value; Invalidate(); }
		}

		[DefaultValue( MultiListFlagAlign.LeftTop ), Category( "Appearance" ), Description( "Gets or sets the alignment of the Flag." )]
		public MultiListFlagAlign FlagAlign
		{
			get { return m_FlagAlign; }
			set { m_FlagAlign = value; Invalidate(); }
		}

		[DefaultValue( MultiListCheckingMode.CheckBox ), Category( "Behavior" ), Description( "Gets or sets the check mode of the list." )]
		public MultiListCheckingMode CheckingMode
		{
			get { return m_CheckingMode; }
			set { m_CheckingMode = value; Invalidate(); }
		}

		[DefaultValue( 1 ), Category( "Appearance" ), Description( "Gets or sets the additional gap between items of the list." )]
		public int ItemGap
		{
			get { return m_ItemGap; }
			set { m_ItemGap = value; Invalidate(); }
		}

		[DefaultValue( null ), Category( "Behavior" ), Description( "ImageList to be used in listview." )]
		public ImageList ImageList
		{
			get { return m_ImageList; }
			set { m_ImageList = value; Invalidate(); }
		}

		[Category( "Data" ), Description( "Gets or sets the items of the List." ),
		Editor( typeof( MultiListItemCollectionEditor ), typeof( UITypeEditor ) ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public MultiListItemCollection Items
		{
			get { return m_Items; }
			set
			{
				// The old collection is unhooked and the new one hooked, and each item's Parent is
				// set to this list. The new order is treated as unsorted.
				if( m_Items != null )
				{
					m_Items.CollectionModified -= new EventHandler( OnCollectionModified );
					m_Items.m_List = null;
				}
				m_Items = value;
				if( m_Items != null )
				{
					m_Items.CollectionModified += new EventHandler( OnCollectionModified );
					m_Items.m_List = this;
					foreach( MultiListItem item in m_Items )
					{
						item.Parent = this;
					}
				}
				m_DataSorted = false;
				Invalidate();
			}
		}

		/// <summary>
		/// The items whose check box is checked, in list order.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public MultiListItem[] CheckedItems
		{
			// Only Checked counts; Indeterminate items are left out. Reading this property can
			// sort the items first through GetItems.
			get
			{
				List<MultiListItem> checkedItems = new List<MultiListItem>();
				foreach( MultiListItem item in GetItems() )
				{
					if( item.CheckState == CheckState.Checked )
					{
						checkedItems.Add( item );
					}
				}
				return checkedItems.ToArray();
			}
		}

		[Browsable( false ), Description( "Gets or sets the value of the member property specified by the ValueMember property." )]
		public object SelectedValue
		{
			get
			{
				if( m_SelectedItem == null )
				{
					return null;
				}
				return m_SelectedItem.Value;
			}
			set
			{
				// A null value clears the selection; a value no item holds keeps it.
				if( value == null )
				{
					SelectedIndex = -1;
					return;
				}
				// Values are compared with Equals, and the first match is selected through
				// SelectedItem, so AllowSelect and the selection events apply.
				foreach( MultiListItem item in GetItems() )
				{
					if( value.Equals( item.Value ) == true )
					{
						SelectedItem = item;
						return;
					}
				}
			}
		}

		[Browsable( false ), Description( "Gets or sets the currently selected item in the List." )]
		public MultiListItem SelectedItem
		{
			get { return m_SelectedItem; }
			set
			{
				// An unselectable item, or one that is not in the list, is ignored.
				if( value != null && ( value.AllowSelect == false || GetItems().Contains( value ) == false ) )
				{
					// Setting the current item again raises no events.
					return;
				}
				if( value == m_SelectedItem )
				{
					return;
				}
				SelectItem( value );
			}
		}

		private bool ShouldSerializeSelectedItem()
		{
			// Returning false means the designer never writes the run-time selection into the
			// form's code; SelectedIndex below does the same.
			return false;
		}

		[Browsable( false ), Description( "Gets or sets the zero-based index of the currently selected item in a List." )]
		public int SelectedIndex
		{
			get { return GetItems().IndexOf( m_SelectedItem ); }
			set
			{
				// Out-of-range values are ignored; -1 clears the selection.
				if( value < -1 || value >= GetItems().Count )
				{
					// Example: with 3 items, 3 and -2 are ignored, 2 selects the last item, and -1
					// clears the selection with events.
					return;
				}
				MultiListItem newItem = value > -1 ? GetItems()[ value ] : null;
				if( newItem != null && newItem.AllowSelect == false )
				{
					return;
				}
				if( newItem == m_SelectedItem )
				{
					return;
				}
				SelectItem( newItem );
			}
		}

		private bool ShouldSerializeSelectedIndex()
		{
			return false;
		}

		[DefaultValue( false ), Category( "Behavior" ), Description( "Gets or sets whether the control has items sorted." )]
		public bool Sorted
		{
			get { return m_Sorted; }
			set
			{
				// Turning Sorted off leaves the items in their sorted order, because sorting
				// rewrote the collection in place.
				m_Sorted = value;
				m_DataSorted = false;
				Invalidate();
			}
		}

		[DefaultValue( false ), Category( "Behavior" ), Description( "Gets or sets a value indicating whether DataItem is allowed." )]
		public bool AllowDataItem
		{
			get { return m_AllowDataItem; }
			set { m_AllowDataItem = value; Invalidate(); }
		}

		/// <summary>
		/// The vertical scroll bar while it is shown, otherwise null.
		/// </summary>
		internal IScrollbar ScrollBar
		{
			// Returns null while the bar is hidden, even though the object exists.
			get
			{
				if( m_ScrollBar != null && Controls.Contains( m_ScrollBar as Control ) )
				{
					return m_ScrollBar;
				}
				return null;
			}
		}

		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), EditorBrowsable( EditorBrowsableState.Never )]
		public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value; } }

		/// <summary>
		/// Left empty without calling the base method, so BackColorChanged is never raised.
		/// </summary>
		protected override void OnBackColorChanged( EventArgs e )
		{
		}
		#endregion

		#region Data Binding Properties
		/// <summary>
		/// The data source and the members below are only stored in the designer; at run time a
		/// change binds the list again on the next paint, or at once through DataBind.
		/// </summary>
		[DefaultValue( null ), Category( "Data" ), Description( "Gets or sets the data source." ), TypeConverter( "System.Windows.Forms.Design.DataSourceConverter, System.Design" )]
		public object DataSource
		{
			get { return m_DataSource; }
			set { m_DataSource = value; RequestBinding(); }
		}

		[DefaultValue( "" ), Category( "Data" ), Description( "Gets or sets the display member text." )]
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( UITypeEditor ) )]
		public string DisplayMemberText
		{
			get { return m_DisplayMemberText; }
			set { m_DisplayMemberText = value == null ? string.Empty : value; RequestBinding(); }
		}

		[DefaultValue( "" ), Category( "Data" ), Description( "Gets or sets the display member description." )]
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( UITypeEditor ) )]
		public string DisplayMemberDescription
		{
			get { return m_DisplayMemberDescription; }
			set { m_DisplayMemberDescription = value == null ? string.Empty : value; RequestBinding(); }
		}

		[DefaultValue( "" ), Category( "Data" ), Description( "Gets or sets the flag member." )]
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( UITypeEditor ) )]
		public string FlagMember
		{
			get { return m_FlagMember; }
			set { m_FlagMember = value == null ? string.Empty : value; RequestBinding(); }
		}

		[DefaultValue( "" ), Category( "Data" ), Description( "Gets or sets the check member." )]
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( UITypeEditor ) )]
		public string CheckMember
		{
			get { return m_CheckMember; }
			set { m_CheckMember = value == null ? string.Empty : value; RequestBinding(); }
		}

		[DefaultValue( "" ), Category( "Data" ), Description( "Gets or sets the value member." )]
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( UITypeEditor ) )]
		public string ValueMember
		{
			get { return m_ValueMember; }
			set { m_ValueMember = value == null ? string.Empty : value; RequestBinding(); }
		}

		[DefaultValue( "" ), Category( "Data" ), Description( "Gets or sets the data member." )]
		[Editor( "System.Windows.Forms.Design.DataMemberListEditor, System.Design", typeof( UITypeEditor ) )]
		public string DataMember
		{
			get { return m_DataMember; }
			// Unlike the member names above, a null DataMember is stored as null.
			set { m_DataMember = value; RequestBinding(); }
		}

		/// <summary>
		/// In the designer nothing happens. At run time m_BindData makes the next OnPaint call
		/// DataBind, so several property changes lead to one binding.
		/// </summary>
		private void RequestBinding()
		{
			if( this.DesignMode )
			{
				return;
			}
			m_BindData = true;
			Invalidate();
		}
		#endregion

		#region ISupportInitialize
		public void BeginInit()
		{
			// Until EndInit, OnPaint returns at once, so properties set in between cause no
			// layout.
			m_Initialized = false;
		}

		public void EndInit()
		{
			m_Initialized = true;
			// Passes the theme's hue and saturation to an Office scroll bar before the first real
			// paint.
			ThemeStyleInvalidate();
			Invalidate();
		}
		#endregion

		#region IDropDownControl Members
		/// <summary>Occurs when the selection of a <see cref="IDropDownControl"/> changed.</summary>
		public event EventHandler DropDownSelectionChanged;

		[Browsable( false )]
		public string DropDownSelectionText
		{
			get
			{
				// Empty, not null, when nothing is selected.
				if( m_SelectedItem == null ) return string.Empty;
				return m_SelectedItem.Text;
			}
		}

		[Browsable( false )]
		public object DropDownSelectionItem
		{
			get { return m_SelectedItem; }
		}
		#endregion
	}
}
