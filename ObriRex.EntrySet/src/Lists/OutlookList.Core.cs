/*
 * Keeps each message item paired with a display row at the same index and with a row in an
 * internal DataTable, and links the three by the row's GUID. Filtering and sorting never touch the
 * rows themselves: they set RowFilter and Sort on a DataView over that table. The rows on screen
 * are then read from the view, starting at the vertical scroll position. Settings setters, mouse
 * actions and data changes only raise the IsFilterChanged, IsColumnSizeChanged and
 * IsCellSizeChanged flags and invalidate, and the layout and filter are redone from those flags.
 * m_State records the current mouse gesture or open menu, and it decides what the next mouse move
 * and mouse up do.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Controls;
using ObriRex.EntrySet.Lists.Design;
using ObriRex.EntrySet.Lists.OutlookListInternal;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// An Outlook-style message list. Each OutlookListItem is one message, shown as one row whose
	/// cells are the message fields (importance, icon, attachment, from, to, cc, account, subject,
	/// received, sent, size, flag) with the message text below them. The list builds its columns
	/// itself; they are sorted by a header click, filtered through the header's filter menu, and
	/// the items can be bound to a data source and printed.
	/// This piece holds the list's fields, its properties, the item, row and column bookkeeping,
	/// binding, filtering, sorting, selection and mouse and keyboard handling; OutlookList.cs and
	/// OutlookList.Paint.cs paint it, OutlookList.ColumnHeaderAndRows.cs draws its headers and
	/// rows.
	/// </summary>
	[
	ToolboxItem(true),
	DefaultProperty("Items"),
	DefaultEvent("SelectionChange"),
	LicenseProvider(typeof(LicenseKit.EncryptedLicenseProvider)),
	ToolboxBitmap(typeof(OutlookList), "Toolbox_EntrySet.bmp"),
	Designer(typeof(OutlookListDesigner))
	]
	public partial class OutlookList
	{
		#region Nested types

		public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);

		/// <summary>
		/// What a ChangeEventArgs reports.
		/// </summary>
		public enum ChangedTypes
		{
			ItemChange,
			ItemCollectionChange,
			SelectionChanged
		}

		/// <summary>
		/// Reports a change of an item, of the item collection or of the selection.
		/// </summary>
		public class ChangeEventArgs : EventArgs
		{
			private ChangedTypes m_ChangedType;
			private OutlookListItem m_Item;

			public ChangeEventArgs(ChangedTypes changedType)
			{
				m_ChangedType = changedType;
			}

			public ChangeEventArgs(ChangedTypes changedType, OutlookListItem item)
			{
				m_ChangedType = changedType;
				m_Item = item;
			}

			public ChangedTypes ChangedType
			{
				get { return m_ChangedType; }
			}

			/// <summary>
			/// The item concerned, or null for a change of the whole collection.
			/// </summary>
			public OutlookListItem Item
			{
				get { return m_Item; }
			}
		}

		public delegate void ItemDeletingEventHandler(object sender, ItemDeletingCancelEventArgs e);

		/// <summary>
		/// Raised before an item is removed. Setting Cancel keeps the item; DeletingItem may be
		/// replaced by the item to remove instead.
		/// </summary>
		public class ItemDeletingCancelEventArgs : CancelEventArgs
		{
			private OutlookListItem m_DeletingItem;

			public ItemDeletingCancelEventArgs(OutlookListItem deletingItem)
			{
				m_DeletingItem = deletingItem;
			}

			public OutlookListItem DeletingItem
			{
				get { return m_DeletingItem; }
				set { m_DeletingItem = value; }
			}
		}

		public delegate void ItemDeletedEventHandler(object sender, ItemDeletedEventArgs e);

		/// <summary>
		/// Carries no data, so a handler learns only that an item was removed.
		/// </summary>
		public class ItemDeletedEventArgs : EventArgs
		{
			public ItemDeletedEventArgs()
			{
			}
		}

		#endregion

		#region Constants

		/// <summary>
		/// Room kept at the right of a column header for the sort, filter or drop-down icon.
		/// </summary>
		private const int ROWHEADERWIDTH = 20;

		/// <summary>
		/// Name of the filter table column holding each row's GUID, its primary key.
		/// </summary>
		private const string GUIDCOLUMN = "glGUID";

		#endregion

		#region Member variables

		// State
		internal bool m_Disposed;
		/// <summary>
		/// True between BeginInit and EndInit, while designer-generated code sets the properties.
		/// </summary>
		internal bool m_Initializing;
		/// <summary>
		/// Raised by the DataSource and DataMember setters outside the designer and cleared by
		/// DataBind, so several data property changes lead to a single bind.
		/// </summary>
		private bool m_BindData;
		/// <summary>
		/// The current mouse gesture or open menu. OnMouseMove and OnMouseUp branch on it, and each
		/// menu sets its own value until that menu is destroyed.
		/// </summary>
		private OutlookListState m_State = OutlookListState.None;
		private OutlookListRegion m_ListRegion = OutlookListRegion.None;
		private PointConversionDelegate pointToClient;

		// Data
		private OutlookListItemCollection m_Items;
		/// <summary>
		/// Display rows, one per item at the same index. BindRow and GetItem pair rows and items
		/// only through that shared index.
		/// </summary>
		private OutlookListRowCollection m_Rows;
		private OutlookListColumnCollection m_Columns;
		private OutlookListFlagItemCollection m_FlagMenuItems;
		/// <summary>
		/// Filled through the SelectedItemsArrayList_ methods in the order items were selected.
		/// SelectedItems copies it out.
		/// </summary>
		private ArrayList m_SelectedItems = new ArrayList();
		private OutlookListRow m_SelectedRow;
		private OutlookListRow m_FocusedRow;
		/// <summary>
		/// Position of m_FocusedRow in the filtered, sorted view, or -1 when no row is focused or
		/// the row is filtered out. It is recomputed after each selection and each
		/// FilterProcessing, and the keyboard moves from it.
		/// </summary>
		private int m_FocusedRowViewIndex = -1;
		private OutlookListRow m_InsertRow;
		/// <summary>
		/// One data row per item, keyed by the row GUID, holding each column's text plus typed
		/// dates. Filtering and sorting run on its view, never on m_Rows.
		/// </summary>
		private DataTable m_FilterDataTable;
		private DataView m_FilterDataView;
		/// <summary>
		/// Cache from row GUID to row. FindRowByGuid rebuilds the whole cache when a lookup misses
		/// or finds a row that now belongs to another list.
		/// </summary>
		private Hashtable m_RowsByGuid = new Hashtable();
		/// <summary>
		/// DataView sort string of the form "[field] ASC" or "[field] DESC". Empty means the view
		/// keeps the filter table's own row order.
		/// </summary>
		private string m_SortExpression = string.Empty;
		private object m_DataSource;
		private string m_DataMember = string.Empty;

		// Settings
		private OutlookListStyle m_Style;
		private OutlookListThemeStyle m_ThemeStyle;
		private OutlookListLocalization m_Localization;
		private OutlookListColumnsName m_ColumnsName;
		private OutlookListColumnsWidth m_ColumnsWidth;
		private OutlookListColumnsVisibility m_ColumnsVisibility;
		private OutlookListColumnsBandIndex m_ColumnsBandIndex;
		private ImageList m_ImageList;
		private OutlookListSelectionMode m_SelectionMode = OutlookListSelectionMode.One;
		private OutlookListShadowMode m_ShadowMode = OutlookListShadowMode.None;
		private OutlookListStatusRowMode m_StatusRowMode = OutlookListStatusRowMode.StatusRowText;
		private string m_StatusRowText = string.Empty;
		private bool m_ShowHeader;
		private bool m_ShowColumnHeader = true;
		private bool m_ColumnHeaderExtend = true;
		private bool m_ShowFilterRow;
		private bool m_ShowRowHeader;
		private bool m_ShowInsertRow;
		private bool m_ShowListNavigator;
		private bool m_ShowStatusRow;
		private bool m_ShowTotalRow;
		private bool m_AllowSorting = true;
		private bool m_AllowFiltering = true;
		private bool m_AllowBanding;
		private bool m_AllowRowSpan;
		private bool m_AllowFixedColumnChange;
		private int m_FixedColumns;
		/// <summary>
		/// When false, FilterProcessing builds an empty filter, so every row shows while the
		/// columns keep their filter settings. The navigator's filter button toggles it.
		/// </summary>
		private bool m_DataNavigatorFilter = true;

		// Layout of the last paint
		internal bool IsFilterChanged = true;
		/// <summary>
		/// These flags start true so that the first layout and filter run from scratch. Setters set
		/// them, and UpdateColumnsRectangle, UpdateCellsRectangle and FilterProcessing clear them
		/// before recomputing.
		/// </summary>
		internal bool IsCellSizeChanged = true;
		internal bool IsColumnSizeChanged = true;
		private int m_lastRowHeight = -1;
		private int m_lastHeaderRowHeight = -1;
		private int m_lastHeaderHeight = -1;
		private int m_lastRowHeaderWidth = -1;
		private OutlookListGridLineStyle m_LastLineHorizontalStyle = OutlookListGridLineStyle.Solid;
		private Rectangle m_HeaderRect = Rectangle.Empty;
		private Rectangle m_ColumnHeaderRect = Rectangle.Empty;
		private Rectangle m_FilterRect = Rectangle.Empty;
		private Rectangle m_RowsRect = Rectangle.Empty;
		private Rectangle m_ListNavigatorRect = Rectangle.Empty;
		private Rectangle m_StatusRowRect = Rectangle.Empty;
		private Rectangle m_TotalRowColumnRect = Rectangle.Empty;
		private Rectangle m_TotalRowFunctionRect = Rectangle.Empty;
		private Rectangle m_QuickBrowseRect = Rectangle.Empty;
		private bool m_QuickBrowseVisible;
		private Hashtable m_BandRectangles = new Hashtable();
		/// <summary>
		/// Rectangle of each list navigator button, keyed by the button's OutlookListState.
		/// ListNavigatorClick and UpdateToolTip hit-test points against these rectangles.
		/// </summary>
		private Hashtable m_ListNavigatorButtons = new Hashtable();
		/// <summary>
		/// Cached drawing orders for GetSortedColumns, one without banding and one with banding.
		/// Setting either to null makes the next call sort again.
		/// </summary>
		private ArrayList m_SortedColumnsHeader;
		private ArrayList m_SortedColumnsHeaderBandingAllowed;
		private int m_LastPaintedRowY;

		// Drawing lists, filled by each paint
		private ArrayList m_RowsForDrawing = new ArrayList();
		private ArrayList m_DrawedCells = new ArrayList();
		private ArrayList m_DrawedTextCells = new ArrayList();
		private ArrayList m_SelectedRowsDrawed = new ArrayList();
		private ArrayList m_ActiveControls = new ArrayList();
		private ArrayList m_ActiveControlsAdded = new ArrayList();
		private bool m_IsAlternatingRow;
		private OutlookListCell[] m_RowSpanCells;

		// Scrolling
		private IScrollbar m_ScrollBarH;
		/// <summary>
		/// Typed as IScrollbar so office-drawn and system bars are interchangeable. The code casts
		/// them to Control to place, show or remove them.
		/// </summary>
		private IScrollbar m_ScrollBarV;
		private OutlookListScrollBarBox m_ScrollBarBox;
		/// <summary>
		/// Horizontal scroll offset in pixels, kept apart from the bar's Value and clamped by
		/// SetHScrollValue. Header cells and filter cells that are not fixed are drawn shifted left
		/// by this amount.
		/// </summary>
		private int m_ScrollBarHValue;
		private int m_ScrollbarH_SmallScroll_Previous;
		private int m_ScrollbarH_SmallScroll_Next;
		private int m_ScrollbarH_SmallScroll_X;

		// Mouse
		private OutlookListRow m_HoverRow;
		private OutlookListCell m_HoverCell;
		private int m_HoverColumnIndex = -1;
		private bool m_FilterColumnAreaHover;
		private int m_FilterColumnIndex = -1;
		private OutlookListColumn m_PressedColumn;
		private OutlookListColumn m_ResizeColumn;
		/// <summary>
		/// Where the left button went down. A column's new width and the start of a header drag are
		/// both measured from this point.
		/// </summary>
		private Point m_MouseDownPoint;
		private int m_ResizeStartWidth;
		private OutlookListColumn m_DragDropColumnSrc;
		private OutlookListColumn m_DragDropColumnDest;
		/// <summary>
		/// Offset of the press point inside the dragged header cell, so the dragged image keeps the
		/// grip point under the mouse.
		/// </summary>
		private int m_DragDropColumnX;
		private int m_DragDropColumnY;
		private int m_DragDropColumnSrcWidth;
		/// <summary>
		/// Side of the target header that the drag would dock on, recomputed on each mouse move.
		/// NONE means releasing the button moves nothing.
		/// </summary>
		private DockMenuResult m_DragDropResult = DockMenuResult.NONE;
		private Bitmap m_DragDropImage1;
		private Bitmap m_DragDropImage2;
		private Thread m_DragColScrollThread;
		private bool m_ActivateEmbeddedControl;
		private int m_ActivateEmbeddedControlColumnIndex = -1;
		private OutlookListRow m_ActivateEmbeddedControlRow;
		private OutlookListCell m_ActivateEmbeddedControlCell;
		private ToolTip m_ToolTip;

		// Menus
		private OutlookListFilterMenu m_FilterMenu;
		private OutlookListQuickBrowseMenu m_QuickBrowseMenu;
		private OutlookListTotalRowColumnsMenu m_TotalRowColumnsMenu;
		private OutlookListTotalRowFunctionsMenu m_TotalRowFunctionsMenu;
		/// <summary>
		/// -1 lets TotalRowColumn fall back to the Size column.
		/// </summary>
		private int m_TotalRowColumnIndex = -1;
		private OutlookListTotalRowFunction m_TotalRowFunction = OutlookListTotalRowFunction.Count;

		// Theme
		private IntPtr m_ThemeHeaderHandle = IntPtr.Zero;
		private OutlookListDesigner m_Designer;

		#endregion

		#region Constructor / Dispose

		/// <summary>
		/// The columns are built before the styles are hooked up, and the scroll bars last, once
		/// ThemeStyle says which kind to use.
		/// </summary>
		public OutlookList()
		{
			// Runs the RuntimeEngine check for this control type. RuntimeEngine.EvalEnd, read by
			// the paint and mouse methods, decides whether the list works outside the designer.
			RuntimeEngine.Run(GetType(), this);

			// AllPaintingInWmPaint, DoubleBuffer and UserPaint together mean the control paints
			// everything itself into a buffer, which avoids flicker. ResizeRedraw repaints the
			// whole control on every resize.
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.Selectable, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			pointToClient = new PointConversionDelegate(PointToClient);

			// The table starts with only the GUID column. CreateColumns adds one text column per
			// field later.
			m_FilterDataTable = new DataTable("OutlookList");
			DataColumn guidColumn = m_FilterDataTable.Columns.Add(GUIDCOLUMN, typeof(Guid));
			// The primary key is what lets BindRow look up an item's data row with Rows.Find by
			// the item's GUID.
			m_FilterDataTable.PrimaryKey = new DataColumn[] { guidColumn };
			// Every view index in this class counts positions in this view, after the filter and
			// the sort.
			m_FilterDataView = new DataView(m_FilterDataTable);

			m_Columns = new OutlookListColumnCollection(this);
			m_Rows = new OutlookListRowCollection(this);
			// Row changes repaint the list, and selection changes are passed on to
			// SelectionChange.
			m_Rows.ChangedEvent += new ChangeEventHandler(OnRowsChanged);
			m_Items = new OutlookListItemCollection();
			m_Items.Parent = this;
			// Item changes are forwarded to ItemsChange through OnItemsChanged.
			m_Items.ChangedEvent += new ChangeEventHandler(OnItemsChanged);
			m_FlagMenuItems = new OutlookListFlagItemCollection();
			m_FlagMenuItems.m_List = this;

			// Each settings object is assigned through its property so the setter hooks its change
			// event. ApplyColumnSettings returns early until all four column settings exist. When
			// ColumnsBandIndex is set, the column list is still empty, so the real pass happens in
			// CreateColumns.
			this.Style = new OutlookListStyle();
			this.Localization = new OutlookListLocalization();
			this.ColumnsName = new OutlookListColumnsName();
			this.ColumnsWidth = new OutlookListColumnsWidth();
			this.ColumnsVisibility = new OutlookListColumnsVisibility();
			this.ColumnsBandIndex = new OutlookListColumnsBandIndex();

			CreateColumns();

			// The box in the corner between the two scroll bars opens the quick browse menu.
			// UpdateScrollbars shows it only together with the horizontal bar.
			m_ToolTip = new ToolTip();
			m_ScrollBarBox = new OutlookListScrollBarBox();
			m_ScrollBarBox.Visible = false;
			m_ScrollBarBox.Click += new EventHandler(ScrollBarBox_Click);
			Controls.Add(m_ScrollBarBox);

			// The ThemeStyle setter creates the scroll bars. Until this line m_ScrollBarH is null,
			// and UpdateScrollbars returns at once.
			this.ThemeStyle = new OutlookListThemeStyle();
			Size = new Size(400, 250);
		}

		protected override void Dispose(bool disposing)
		{
			// m_Disposed makes a second Dispose call skip straight to the base.
			if (!m_Disposed)
			{
				// The menus are closed while the list still holds its child controls.
				DestroyAll();
				// Marked first, so clearing the items leaves their icons and controls to their
				// owners, as the items and cells expect of a disposed list.
				m_Disposed = true;
				if (disposing)
				{
					Items.Clear();
					if (m_ToolTip != null)
						m_ToolTip.Dispose();
				}
				// The theme handle is unmanaged, so it is closed whether disposing is true or
				// false.
				CloseThemeData();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Columns

		/// <summary>
		/// One column per message field, in the order of OutlookListColumnsId, each with a column of
		/// its cell texts in the filter table; the date columns also get a typed column to sort by.
		/// </summary>
		private void CreateColumns()
		{
			// BindRow reads row.Cells[i] for m_Columns[i], so the order columns are added here is
			// also the cell order of every row.
			foreach (OutlookListColumnsId id in Enum.GetValues(typeof(OutlookListColumnsId)))
			{
				OutlookListColumn column = new OutlookListColumn(id);
				m_Columns.Add(column);
				// The table column is named after the column's GUID. GetColumnFilter,
				// TotalRowProcessing and GetFilterMenuCheckboxItems all address the field by that
				// name.
				m_FilterDataTable.Columns.Add(column.GUID.ToString(), typeof(string));
				if (IsDateColumn(id))
					m_FilterDataTable.Columns.Add(SortFieldName(column), typeof(DateTime));
			}
			ApplyColumnSettings();
		}

		private static bool IsDateColumn(OutlookListColumnsId id)
		{
			return id == OutlookListColumnsId.Received || id == OutlookListColumnsId.Sent;
		}

		/// <summary>
		/// The filter table column a column sorts by: its typed date column, or its text.
		/// </summary>
		private static string SortFieldName(OutlookListColumn column)
		{
			// The "S" prefix keeps the typed date column's name apart from the text column of the
			// same GUID. Date text would sort as strings, so in a month/day culture "10/1" would
			// come before "9/1".
			if (IsDateColumn(column.Id))
				return "S" + column.GUID.ToString();
			return column.GUID.ToString();
		}

		/// <summary>
		/// Copies the caption, width, visibility and position of every column from ColumnsName,
		/// ColumnsWidth, ColumnsVisibility and ColumnsBandIndex. The Text column has no header: its
		/// cells are drawn under the others.
		/// </summary>
		private void ApplyColumnSettings()
		{
			// Returns until all four settings objects and the columns exist (see the constructor).
			if (m_Columns == null || m_ColumnsName == null || m_ColumnsWidth == null || m_ColumnsVisibility == null || m_ColumnsBandIndex == null)
				return;
			// Band indexes may have changed, so both cached drawing orders are dropped and
			// GetSortedColumns sorts again.
			m_SortedColumnsHeader = null;
			m_SortedColumnsHeaderBandingAllowed = null;
			foreach (OutlookListColumn column in m_Columns)
			{
				string text = string.Empty;
				int width = 0;
				bool visible = false;
				int bandIndex = 0;
				switch (column.Id)
				{
					// Importance, IconState, Attachment and Flag get no caption.
					// ShowQuickBrowseMenu leaves captionless columns out of its list.
					case OutlookListColumnsId.Importance:
						width = m_ColumnsWidth.Importance; visible = m_ColumnsVisibility.Importance; bandIndex = m_ColumnsBandIndex.Importance; break;
					case OutlookListColumnsId.IconState:
						width = m_ColumnsWidth.IconState; visible = m_ColumnsVisibility.IconState; bandIndex = m_ColumnsBandIndex.IconState; break;
					case OutlookListColumnsId.Attachment:
						width = m_ColumnsWidth.Attachment; visible = m_ColumnsVisibility.Attachment; bandIndex = m_ColumnsBandIndex.Attachment; break;
					case OutlookListColumnsId.From:
						text = m_ColumnsName.From; width = m_ColumnsWidth.From; visible = m_ColumnsVisibility.From; bandIndex = m_ColumnsBandIndex.From; break;
					case OutlookListColumnsId.To:
						text = m_ColumnsName.To; width = m_ColumnsWidth.To; visible = m_ColumnsVisibility.To; bandIndex = m_ColumnsBandIndex.To; break;
					case OutlookListColumnsId.Cc:
						text = m_ColumnsName.Cc; width = m_ColumnsWidth.Cc; visible = m_ColumnsVisibility.Cc; bandIndex = m_ColumnsBandIndex.Cc; break;
					case OutlookListColumnsId.EmailAccount:
						text = m_ColumnsName.EmailAccount; width = m_ColumnsWidth.EmailAccount; visible = m_ColumnsVisibility.EmailAccount; bandIndex = m_ColumnsBandIndex.EmailAccount; break;
					case OutlookListColumnsId.Subject:
						text = m_ColumnsName.Subject; width = m_ColumnsWidth.Subject; visible = m_ColumnsVisibility.Subject; bandIndex = m_ColumnsBandIndex.Subject; break;
					case OutlookListColumnsId.Received:
						text = m_ColumnsName.Received; width = m_ColumnsWidth.Received; visible = m_ColumnsVisibility.Received; bandIndex = m_ColumnsBandIndex.Received; break;
					case OutlookListColumnsId.Sent:
						text = m_ColumnsName.Sent; width = m_ColumnsWidth.Sent; visible = m_ColumnsVisibility.Sent; bandIndex = m_ColumnsBandIndex.Sent; break;
					case OutlookListColumnsId.Size:
						text = m_ColumnsName.Size; width = m_ColumnsWidth.Size; visible = m_ColumnsVisibility.Size; bandIndex = m_ColumnsBandIndex.Size; break;
					case OutlookListColumnsId.Flag:
						width = m_ColumnsWidth.Flag; visible = m_ColumnsVisibility.Flag; bandIndex = m_ColumnsBandIndex.Flag; break;
					case OutlookListColumnsId.Text:
						// A band index of int.MaxValue sorts Text after every other column. Its
						// zero width keeps it out of GetColumnAt, FixedColumnsInternal and the
						// quick browse menu.
						text = "Text"; width = 0; visible = false; bandIndex = int.MaxValue; break;
				}
				column.SetText(text);
				column.Width = width;
				column.Visible = visible;
				column.SetColumnBandIndex(bandIndex);
			}
			IsColumnSizeChanged = true;
			Invalidate();
		}

		private void ColumnSettings_InvalidateStyle(object sender, EventArgs e)
		{
			ApplyColumnSettings();
		}

		/// <summary>
		/// Columns in drawing order: by band index (and header row with banding), kept until the
		/// next paint.
		/// </summary>
		internal ArrayList GetSortedColumns()
		{
			// There are two caches because banding changes the comparer. The AllowBanding setter
			// drops only the banding cache, while ApplyColumnSettings drops both.
			if (AllowBanding)
			{
				if (m_SortedColumnsHeaderBandingAllowed == null)
				{
					m_SortedColumnsHeaderBandingAllowed = m_Columns.GetColumn();
					m_SortedColumnsHeaderBandingAllowed.Sort(new OutlookListRowHeaderIndexComparer(true, this));
				}
				return m_SortedColumnsHeaderBandingAllowed;
			}
			if (m_SortedColumnsHeader == null)
			{
				m_SortedColumnsHeader = m_Columns.GetColumn();
				m_SortedColumnsHeader.Sort(new OutlookListRowHeaderIndexComparer(false, this));
			}
			return m_SortedColumnsHeader;
		}

		/// <summary>
		/// Moves a column before or after another by renumbering ColumnsBandIndex; with banding a
		/// drop on the top or bottom of a header puts the column in that band, a header row up or
		/// down.
		/// </summary>
		private void MoveColumn(OutlookListColumn source, OutlookListColumn destination, DockMenuResult side)
		{
			if (side == DockMenuResult.TOP || side == DockMenuResult.BOTTOM)
			{
				source.BandName = destination.BandName;
				// With a destination at header row 0, TOP gives max(0, -1) = 0 and BOTTOM gives 1.
				// Only band and row change here; ColumnsBandIndex is left as it is.
				source.RowHeaderIndex = Math.Max(0, destination.RowHeaderIndex + (side == DockMenuResult.BOTTOM ? 1 : -1));
				return;
			}
			// The list is sorted with the flat comparer, so the new numbering follows band index
			// order whether or not banding is on.
			ArrayList order = m_Columns.GetColumn();
			order.Sort(new OutlookListRowHeaderIndexComparer(false, this));
			// For the order A, B, C, D, dropping D on the left of B removes D to give A, B, C. B
			// is then at 1, and inserting there gives A, D, B, C, numbered 1 to 4.
			order.Remove(source);
			int index = order.IndexOf(destination);
			if (side == DockMenuResult.RIGHT)
				index++;
			order.Insert(index, source);
			// Writing the settings rather than the columns keeps ColumnsBandIndex as the single
			// source of the order, which ApplyColumnSettings copies into the columns.
			for (int i = 0; i < order.Count; i++)
				SetBandIndexSetting(((OutlookListColumn)order[i]).Id, i + 1);
		}

		/// <summary>
		/// Text has no case here, so it keeps its band index of int.MaxValue while the other
		/// columns are renumbered around it.
		/// </summary>
		private void SetBandIndexSetting(OutlookListColumnsId id, int index)
		{
			switch (id)
			{
				case OutlookListColumnsId.Importance: m_ColumnsBandIndex.Importance = index; break;
				case OutlookListColumnsId.IconState: m_ColumnsBandIndex.IconState = index; break;
				case OutlookListColumnsId.Attachment: m_ColumnsBandIndex.Attachment = index; break;
				case OutlookListColumnsId.From: m_ColumnsBandIndex.From = index; break;
				case OutlookListColumnsId.To: m_ColumnsBandIndex.To = index; break;
				case OutlookListColumnsId.Cc: m_ColumnsBandIndex.Cc = index; break;
				case OutlookListColumnsId.EmailAccount: m_ColumnsBandIndex.EmailAccount = index; break;
				case OutlookListColumnsId.Subject: m_ColumnsBandIndex.Subject = index; break;
				case OutlookListColumnsId.Received: m_ColumnsBandIndex.Received = index; break;
				case OutlookListColumnsId.Sent: m_ColumnsBandIndex.Sent = index; break;
				case OutlookListColumnsId.Size: m_ColumnsBandIndex.Size = index; break;
				case OutlookListColumnsId.Flag: m_ColumnsBandIndex.Flag = index; break;
			}
		}

		/// <summary>
		/// Called while a column is resized. Text has no case, so its width stays 0.
		/// </summary>
		private void SetWidthSetting(OutlookListColumnsId id, int width)
		{
			switch (id)
			{
				case OutlookListColumnsId.Importance: m_ColumnsWidth.Importance = width; break;
				case OutlookListColumnsId.IconState: m_ColumnsWidth.IconState = width; break;
				case OutlookListColumnsId.Attachment: m_ColumnsWidth.Attachment = width; break;
				case OutlookListColumnsId.From: m_ColumnsWidth.From = width; break;
				case OutlookListColumnsId.To: m_ColumnsWidth.To = width; break;
				case OutlookListColumnsId.Cc: m_ColumnsWidth.Cc = width; break;
				case OutlookListColumnsId.EmailAccount: m_ColumnsWidth.EmailAccount = width; break;
				case OutlookListColumnsId.Subject: m_ColumnsWidth.Subject = width; break;
				case OutlookListColumnsId.Received: m_ColumnsWidth.Received = width; break;
				case OutlookListColumnsId.Sent: m_ColumnsWidth.Sent = width; break;
				case OutlookListColumnsId.Size: m_ColumnsWidth.Size = width; break;
				case OutlookListColumnsId.Flag: m_ColumnsWidth.Flag = width; break;
			}
		}

		#endregion

		#region Items, rows and the filter table

		/// <summary>
		/// Gives a new item its display row, at the item's own index when one is given.
		/// </summary>
		internal void AddNewRowToItem(OutlookListItem item)
		{
			AddNewRowToItem(item, -1);
		}

		internal void AddNewRowToItem(OutlookListItem item, int index)
		{
			// The item takes the row's GUID. That GUID links the item to its filter table row and
			// to m_RowsByGuid.
			OutlookListRow row = new OutlookListRow(this);
			item.Row = row;
			item.RowGuid = row.GUID;
			m_Rows.Insert(index, row);
			m_RowsByGuid[row.GUID] = row;
			// A new row changes what the view holds, so the filter is flagged to run again.
			IsFilterChanged = true;
			Invalidate();
		}

		/// <summary>
		/// Gives a new item its row in the filter table, which holds every cell's text and which
		/// the filter and the sort work on.
		/// </summary>
		internal void AddNewFilterDataTableRow(OutlookListItem item)
		{
			AddNewFilterDataTableRow(item, -1);
		}

		internal void AddNewFilterDataTableRow(OutlookListItem item, int index)
		{
			DataRow dataRow = m_FilterDataTable.NewRow();
			// The key is set and the row is filled before it is added, so the row enters the table
			// and the view already complete.
			dataRow[GUIDCOLUMN] = item.RowGuid;
			FillFilterDataRow(dataRow, item);
			// Any index out of range, -1 included, appends the row at the end.
			if (index < 0 || index >= m_FilterDataTable.Rows.Count)
				m_FilterDataTable.Rows.Add(dataRow);
			else
				m_FilterDataTable.Rows.InsertAt(dataRow, index);
			IsFilterChanged = true;
		}

		/// <summary>
		/// Writes the item's cell texts into its filter table row; returns whether any changed.
		/// </summary>
		private bool FillFilterDataRow(DataRow dataRow, OutlookListItem item)
		{
			bool changed = false;
			foreach (OutlookListColumn column in m_Columns)
			{
				string text = GetItemText(item, column.Id);
				// The text is compared with the stored object. A new row holds DBNull, which never
				// equals a string, so on the first fill every column counts as changed.
				if (!text.Equals(dataRow[column.GUID.ToString()]))
				{
					dataRow[column.GUID.ToString()] = text;
					changed = true;
				}
				if (IsDateColumn(column.Id))
				{
					// GetItemValue returns a DateTime for Received and Sent, so the cast holds. An
					// unset date stays DateTime.MinValue here while its text is empty, so it comes
					// first in an ascending sort.
					DateTime date = (DateTime)GetItemValue(item, column.Id);
					if (!date.Equals(dataRow[SortFieldName(column)]))
					{
						dataRow[SortFieldName(column)] = date;
						changed = true;
					}
				}
			}
			return changed;
		}

		/// <summary>
		/// Fills the cells of the row at index from the item at the same index, and brings the
		/// item's filter table row up to date.
		/// </summary>
		internal OutlookListRow BindRow(int index, OutlookListRow row)
		{
			// Rows and items are paired by index. A null row, or a row at an index with no item,
			// is returned untouched.
			if (row == null || index < 0 || index >= m_Items.Count)
				return row;
			OutlookListItem item = m_Items[index];
			row.IsBound = true;
			// Cells and columns share indexes; see CreateColumns.
			for (int i = 0; i < m_Columns.Count; i++)
			{
				OutlookListCell cell = row.Cells[i];
				cell.Text = GetItemText(item, m_Columns[i].Id);
				cell.Value = GetItemValue(item, m_Columns[i].Id);
			}
			// The lookup uses the primary key built in the constructor. An item whose data row is
			// missing still gets its cells filled.
			DataRow dataRow = m_FilterDataTable.Rows.Find(item.RowGuid);
			// Only a real text or date change flags the filter, so binding the same data again
			// does not rerun it.
			if (dataRow != null && FillFilterDataRow(dataRow, item))
				IsFilterChanged = true;
			Invalidate();
			return row;
		}

		/// <summary>
		/// The text a message field shows in its cell, filters and sorts by and prints.
		/// </summary>
		internal string GetItemText(OutlookListItem item, OutlookListColumnsId id)
		{
			switch (id)
			{
				case OutlookListColumnsId.Importance: return item.Importance.ToString();
				case OutlookListColumnsId.IconState: return item.IconState.ToString();
				// Attachment shows the localized True and False words, so the filter menu and the
				// filters compare against those same words.
				case OutlookListColumnsId.Attachment: return item.Attachment ? Localization.FilterMenu.True : Localization.FilterMenu.False;
				case OutlookListColumnsId.From: return item.From == null ? string.Empty : item.From;
				case OutlookListColumnsId.To: return item.To == null ? string.Empty : item.To;
				case OutlookListColumnsId.Cc: return item.Cc == null ? string.Empty : item.Cc;
				case OutlookListColumnsId.EmailAccount: return item.EmailAccount == null ? string.Empty : item.EmailAccount;
				case OutlookListColumnsId.Subject: return item.Subject == null ? string.Empty : item.Subject;
				case OutlookListColumnsId.Received: return FormatDate(item.Received);
				case OutlookListColumnsId.Sent: return FormatDate(item.Sent);
				case OutlookListColumnsId.Size: return item.Size == null ? string.Empty : item.Size;
				case OutlookListColumnsId.Flag:
					// A hidden flag, or a flag with no text, filters and sorts as a blank value.
					if (item.Flag != null && item.Flag.FlagVisible && item.Flag.Text != null)
						return item.Flag.Text;
					return string.Empty;
				case OutlookListColumnsId.Text: return item.Text == null ? string.Empty : item.Text;
			}
			return string.Empty;
		}

		/// <summary>
		/// Returns the typed value for fields that have one and the text for the rest.
		/// FillFilterDataRow relies on the dates coming back as DateTime.
		/// </summary>
		internal object GetItemValue(OutlookListItem item, OutlookListColumnsId id)
		{
			switch (id)
			{
				case OutlookListColumnsId.Importance: return item.Importance;
				case OutlookListColumnsId.IconState: return item.IconState;
				case OutlookListColumnsId.Attachment: return item.Attachment;
				case OutlookListColumnsId.Received: return item.Received;
				case OutlookListColumnsId.Sent: return item.Sent;
				case OutlookListColumnsId.Flag: return item.Flag;
			}
			return GetItemText(item, id);
		}

		/// <summary>
		/// An unset date (DateTime.MinValue) shows as an empty cell.
		/// </summary>
		private static string FormatDate(DateTime date)
		{
			if (date == DateTime.MinValue)
				return string.Empty;
			// "g" is the short date plus short time pattern of the current culture, so the text
			// changes with the culture. That is why dates sort by their typed column.
			return date.ToString("g", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// An empty row with a cell for every column, used for the filter row and the insert row.
		/// </summary>
		internal OutlookListRow CreateNewRow()
		{
			OutlookListRow row = new OutlookListRow(this);
			if (m_Columns.Count > 0)
				row.Cells[0].Text = string.Empty;
			return row;
		}

		private OutlookListRow FindRowByGuid(Guid guid)
		{
			OutlookListRow row = (OutlookListRow)m_RowsByGuid[guid];
			// A row whose Parent is no longer this list counts as a miss. The rebuild reads m_Rows
			// through IList, not through the typed indexer that GetRowAtViewIndex uses to bind
			// rows.
			if (row == null || row.Parent != this)
			{
				m_RowsByGuid.Clear();
				for (int i = 0; i < m_Rows.Count; i++)
				{
					OutlookListRow r = (OutlookListRow)((IList)m_Rows)[i];
					m_RowsByGuid[r.GUID] = r;
				}
				// A GUID that is still absent after the rebuild gives null, and callers skip such
				// view entries.
				row = (OutlookListRow)m_RowsByGuid[guid];
			}
			return row;
		}

		/// <summary>
		/// The item shown in a row, or null for the insert row and rows of no item.
		/// </summary>
		internal OutlookListItem GetItem(OutlookListRow row)
		{
			if (row == null)
				return null;
			// Rows and items share indexes, so the row's index in Rows is also its item's index.
			int index = m_Rows.FindRowIndex(row);
			if (index < 0 || index >= m_Items.Count)
				return null;
			return m_Items[index];
		}

		private void OnItemsChanged(object sender, ChangeEventArgs e)
		{
			if (ItemsChange != null)
				ItemsChange(sender, e);
		}

		private void OnRowsChanged(object sender, ChangeEventArgs e)
		{
			Invalidate();
			// Every change of the rows repaints the list, but only selection changes reach
			// SelectionChange, and they are raised with the list as the sender.
			if (e.ChangedType == ChangedTypes.SelectionChanged && SelectionChange != null)
				SelectionChange(this, e);
		}

		#endregion

		#region Selection

		internal ArrayList SelectedItemsArrayList
		{
			get { return m_SelectedItems; }
		}

		internal void SelectedItemsArrayList_Add(OutlookListItem item)
		{
			// No duplicate check is made: adding an item twice lists it twice in SelectedItems.
			m_SelectedItems.Add(item);
		}

		internal void SelectedItemsArrayList_Remove(OutlookListItem item)
		{
			m_SelectedItems.Remove(item);
		}

		internal void SelectedItemsArrayList_Clear()
		{
			m_SelectedItems.Clear();
		}

		/// <summary>
		/// Selects a row as a click does: with MultiSimple a click toggles the row; with
		/// MultiExtended Ctrl toggles and Shift selects the range from the focused row; otherwise
		/// the row becomes the only selected row. The row is focused in every mode.
		/// </summary>
		internal void SelectRowProcessing(OutlookListRow row, Keys modifiers)
		{
			// The insert row never takes part in selection or focus.
			if (row == null || row.IsInsertRow)
				return;
			// With selection off, or for a row that does not allow selection, the row is still
			// focused below.
			if (m_SelectionMode != OutlookListSelectionMode.None && row.AllowSelect)
			{
				if (m_SelectionMode == OutlookListSelectionMode.MultiSimple ||
					(m_SelectionMode == OutlookListSelectionMode.MultiExtended && (modifiers & Keys.Control) == Keys.Control))
				{
					row.Selected = !row.Selected;
				}
				else if (m_SelectionMode == OutlookListSelectionMode.MultiExtended && (modifiers & Keys.Shift) == Keys.Shift && m_FocusedRow != null)
				{
					// With the focused row at view position 5, a Shift click on position 2 clears
					// the selection and selects positions 2 through 5.
					int from = GetViewIndex(m_FocusedRow);
					int to = GetViewIndex(row);
					m_Rows.ClearSelection();
					// The i >= 0 test ends the loop at once when either position is -1. So if the
					// focused row has been filtered out, the Shift click leaves nothing selected.
					for (int i = Math.Min(from, to); i <= Math.Max(from, to) && i >= 0; i++)
					{
						OutlookListRow r = GetRowAtViewIndex(i);
						if (r != null && r.AllowSelect)
							r.Selected = true;
					}
				}
				else
				{
					m_Rows.ClearSelection(row);
					row.Selected = true;
				}
				// After a Ctrl click that deselects the row, SelectedRow becomes null even when
				// other rows stay selected.
				m_SelectedRow = row.Selected ? row : null;
			}
			m_FocusedRow = row;
			SetFocusedRowViewIndex();
			Invalidate();
		}

		/// <summary>
		/// The position of a row among the rows the filter and the sort let through, or -1.
		/// </summary>
		internal int GetViewIndex(OutlookListRow row)
		{
			if (row == null)
				return -1;
			// A linear scan of the view, so each call costs up to one pass over the filtered rows.
			for (int i = 0; i < m_FilterDataView.Count; i++)
			{
				if ((Guid)m_FilterDataView[i][GUIDCOLUMN] == row.GUID)
					return i;
			}
			return -1;
		}

		internal OutlookListRow GetRowAtViewIndex(int viewIndex)
		{
			if (viewIndex < 0 || viewIndex >= m_FilterDataView.Count)
				return null;
			OutlookListRow row = FindRowByGuid((Guid)m_FilterDataView[viewIndex][GUIDCOLUMN]);
			if (row == null)
				return null;
			// Reading through the indexer binds a row not yet bound.
			return m_Rows[m_Rows.FindRowIndex(row)];
		}

		private void SetFocusedRowViewIndex()
		{
			m_FocusedRowViewIndex = GetViewIndex(m_FocusedRow);
		}

		/// <summary>
		/// Focuses and selects the row at a view position and scrolls it into view.
		/// </summary>
		private void MoveFocus(int viewIndex)
		{
			if (m_FilterDataView.Count == 0)
				return;
			// With 10 rows in the view, Down on position 9 clamps to 9. With nothing focused, Up
			// asks for -2 and clamps to 0.
			viewIndex = Math.Max(0, Math.Min(m_FilterDataView.Count - 1, viewIndex));
			OutlookListRow row = GetRowAtViewIndex(viewIndex);
			// Keys.None makes this a plain click, so the row becomes the only selected row in
			// single and extended modes.
			SelectRowProcessing(row, Keys.None);
			EnsureVisible(viewIndex);
		}

		private void EnsureVisible(int viewIndex)
		{
			if (m_ScrollBarV == null || !m_ScrollBarV.Visible)
				return;
			int fullRows = FullVisibleRowsCount;
			int value = m_ScrollBarV.Value;
			// With 10 full rows shown from position 20, moving to 35 sets the top to 26, so 35
			// becomes the last full row. Moving to 15 sets the top to 15.
			if (viewIndex < value)
				value = viewIndex;
			else if (viewIndex >= value + fullRows)
				value = viewIndex - fullRows + 1;
			SetVScrollValue(value);
		}

		#endregion

		#region Binding

		/// <summary>
		/// Binds the items to DataSource and DataMember at once; otherwise binding waits for the
		/// next paint.
		/// </summary>
		public void DataBind()
		{
			OutlookListBindingManager bindingManager = new OutlookListBindingManager(this);
			bindingManager.BindData();
			// The pending-bind flag is cleared so the deferred bind from the DataSource and
			// DataMember setters does not run a second time.
			m_BindData = false;
			IsFilterChanged = true;
			Invalidate();
		}

		#endregion

		#region Filtering and sorting

		/// <summary>
		/// Applies every column's filter and the sort to the filter table's view, then picks the
		/// rows to draw.
		/// </summary>
		internal void FilterProcessing()
		{
			// Cleared first, so the Invalidate at the end does not itself call for another filter
			// pass.
			IsFilterChanged = false;
			StringBuilder filter = new StringBuilder();
			if (m_DataNavigatorFilter)
			{
				foreach (OutlookListColumn column in m_Columns)
				{
					string expression = GetColumnFilter(column);
					if (expression.Length == 0)
						continue;
					// Each column's expression is wrapped in parentheses and joined with AND, as
					// in "(A) AND (B)".
					if (filter.Length > 0)
						filter.Append(" AND ");
					filter.Append("(").Append(expression).Append(")");
				}
			}
			// An empty string clears the filter, so with the navigator filter off every row comes
			// back.
			m_FilterDataView.RowFilter = filter.ToString();
			// Setting RowFilter and Sort reorders the view, which makes earlier view positions
			// stale. That is why the focused position and the drawn rows are recomputed next.
			m_FilterDataView.Sort = m_SortExpression;
			SetFocusedRowViewIndex();
			BuildRowsForDrawing();
			Invalidate();
		}

		/// <summary>
		/// A column's filter as a DataView expression: the filter row value (text starts with it),
		/// the values left out in the filter menu, and the text filter.
		/// </summary>
		private string GetColumnFilter(OutlookListColumn column)
		{
			// The field name is a GUID, which contains hyphens, so it must be bracketed to parse
			// as a column name.
			string field = "[" + column.GUID.ToString() + "]";
			ArrayList parts = new ArrayList();

			// A filter row value of "Ab" gives [field] LIKE 'Ab*', a starts-with match.
			if (column.FilteredValue != string.Empty)
				parts.Add(field + " LIKE '" + EscapeLike(column.FilteredValue) + "*'");

			if (column.IsFilterMenuActive)
			{
				ArrayList excluded = new ArrayList();
				bool blanksExcluded = false;
				// Entries whose value is true pass the filter. Each false entry is excluded.
				foreach (DictionaryEntry entry in column.FilterMenuCheckboxItems)
				{
					if (Convert.ToBoolean(entry.Value))
						continue;
					if ((string)entry.Key == string.Empty)
						blanksExcluded = true;
					else
						excluded.Add("'" + EscapeValue((string)entry.Key) + "'");
				}
				// ISNULL maps a missing text to '' so that the NOT IN test does not drop the row
				// as unknown. Unchecking x and y gives ISNULL([field], '') NOT IN ('x', 'y').
				if (excluded.Count > 0)
					parts.Add("ISNULL(" + field + ", '') NOT IN (" + string.Join(", ", (string[])excluded.ToArray(typeof(string))) + ")");
				// Unchecked blanks are excluded by a separate test, because '' is left out of the
				// NOT IN list.
				if (blanksExcluded)
					parts.Add("ISNULL(" + field + ", '') <> ''");
			}

			// The text filters are keyed by their type in a Hashtable, so a column holds at most
			// one filter of each type, and they combine with AND.
			foreach (DictionaryEntry entry in column.FilterMenuTextFilterItems)
			{
				OutlookListFilterMenuItem item = (OutlookListFilterMenuItem)entry.Value;
				if (item.FilterText == null || item.FilterText == string.Empty)
					continue;
				// LIKE patterns need the wildcard and bracket escapes, while plain comparisons
				// need only doubled quotes.
				string like = EscapeLike(item.FilterText);
				string value = EscapeValue(item.FilterText);
				switch ((OutlookListFilterMenuItemType)entry.Key)
				{
					case OutlookListFilterMenuItemType.Equals: parts.Add(field + " = '" + value + "'"); break;
					// The negated forms wrap the field in ISNULL so that blank cells count as not
					// matching and stay in the view.
					case OutlookListFilterMenuItemType.DoesNotEqual: parts.Add("ISNULL(" + field + ", '') <> '" + value + "'"); break;
					case OutlookListFilterMenuItemType.BeginsWith: parts.Add(field + " LIKE '" + like + "*'"); break;
					case OutlookListFilterMenuItemType.DoesNotBeginWith: parts.Add("NOT ISNULL(" + field + ", '') LIKE '" + like + "*'"); break;
					case OutlookListFilterMenuItemType.Contains: parts.Add(field + " LIKE '*" + like + "*'"); break;
					case OutlookListFilterMenuItemType.DoesNotContain: parts.Add("NOT ISNULL(" + field + ", '') LIKE '*" + like + "*'"); break;
					case OutlookListFilterMenuItemType.EndsWith: parts.Add(field + " LIKE '*" + like + "'"); break;
					case OutlookListFilterMenuItemType.DoesNotEndWith: parts.Add("NOT ISNULL(" + field + ", '') LIKE '*" + like + "'"); break;
				}
			}
			// With no parts the result is an empty string, which FilterProcessing skips.
			return string.Join(" AND ", (string[])parts.ToArray(typeof(string)));
		}

		private static string EscapeValue(string text)
		{
			// Doubling the quote keeps the value inside its quoted literal: it's becomes 'it''s'.
			return text.Replace("'", "''");
		}

		/// <summary>
		/// Wildcards and brackets in the text are matched literally.
		/// </summary>
		private static string EscapeLike(string text)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in text)
			{
				// Each wildcard or bracket is wrapped in brackets to make it literal: "50%"
				// becomes "50[%]" and "a*b" becomes "a[*]b".
				if (c == '*' || c == '%' || c == '[' || c == ']')
					sb.Append('[').Append(c).Append(']');
				else if (c == '\'')
					sb.Append("''");
				else
					sb.Append(c);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Sorts by one column; the other columns lose their sort.
		/// </summary>
		internal void SortColumnProcessing(int columnIndex, SortDirection direction)
		{
			if (columnIndex < 0 || columnIndex >= m_Columns.Count)
				return;
			foreach (OutlookListColumn column in m_Columns)
				column.IsSorted = false;
			OutlookListColumn sortColumn = m_Columns[columnIndex];
			sortColumn.IsSorted = true;
			sortColumn.LastSortState = direction;
			// Sorting Received ascending gives "[S<guid>] ASC", a typed date sort. Sorting Subject
			// descending gives "[<guid>] DESC".
			m_SortExpression = "[" + SortFieldName(sortColumn) + "] " + (direction == SortDirection.Ascending ? "ASC" : "DESC");
			// The view is re-sorted on the next FilterProcessing, not here.
			IsFilterChanged = true;
			Invalidate();
		}

		/// <summary>
		/// Drops the sort of a column; the rows go back to the order of the items.
		/// </summary>
		internal void ClearSort(int columnIndex)
		{
			if (columnIndex < 0 || columnIndex >= m_Columns.Count)
				return;
			// Only the sorted column clears the sort expression. For any other column nothing
			// changes, though the filter is still flagged to run again.
			if (m_Columns[columnIndex].IsSorted)
			{
				m_Columns[columnIndex].IsSorted = false;
				m_SortExpression = string.Empty;
			}
			IsFilterChanged = true;
			Invalidate();
		}

		/// <summary>
		/// Sorts the list by a message field.
		/// </summary>
		public void Sort(OutlookListColumn column, SortDirection direction)
		{
			// A column that is not in Columns gives IndexOf -1, which SortColumnProcessing
			// ignores.
			SortColumnProcessing(m_Columns.IndexOf(column), direction);
		}

		/// <summary>
		/// The values of a column among the items, each to whether the filter menu lets it through.
		/// </summary>
		private Hashtable GetFilterMenuCheckboxItems(OutlookListColumn column)
		{
			Hashtable items = new Hashtable();
			// Walks every table row, filtered out or not, so the menu offers every value the
			// column holds. A null text is listed as the blank value.
			foreach (DataRow dataRow in m_FilterDataTable.Rows)
			{
				string text = dataRow[column.GUID.ToString()] as string;
				if (text == null)
					text = string.Empty;
				if (!items.Contains(text))
					items.Add(text, column.FilterMenuCheckboxItems.Contains(text) ? column.FilterMenuCheckboxItems[text] : (object)true);
			}
			return items;
		}

		/// <summary>
		/// Opens the filter menu of a column below its header.
		/// </summary>
		internal OutlookListFilterMenu ShowFilterMenu(int columnIndex)
		{
			DestroyFilterMenu();
			OutlookListColumn column = m_Columns[columnIndex];
			Hashtable checkboxItems = GetFilterMenuCheckboxItems(column);
			// Replacing the column's map also drops the states of values that no longer occur.
			column.FilterMenuCheckboxItems = checkboxItems;

			m_FilterMenu = new OutlookListFilterMenu();
			m_FilterMenu.Visible = false;
			m_FilterMenu.Parent = this;
			m_FilterMenu.ColumnIndex = columnIndex;
			m_FilterMenu.FilterMenuCheckboxItems = checkboxItems;
			// The menu is right-aligned to the scrolled header and 200 pixels wide, clamped at 0.
			// A header ending at x 150 puts the menu at 0.
			m_FilterMenu.Left = Math.Max(0, column.Rectangle.Right - m_ScrollBarHValue - 200);
			m_FilterMenu.Top = ColumnHeaderRect.Bottom;
			m_FilterMenu.Width = 200;
			m_FilterMenu.Height = 320;
			m_FilterMenu.FilterMenuButtonOK.Click += new EventHandler(FilterMenuButtonOK_Click);
			m_FilterMenu.FilterMenuButtonCancel.Click += new EventHandler(FilterMenuButtonCancel_Click);
			// FilterColumnSelecting survives OnMouseUp, so the menu stays open after the click
			// that opened it.
			m_State = OutlookListState.FilterColumnSelecting;
			column.State = OutlookListColumnState.Pressed;
			m_FilterMenu.InitializeControl();
			return m_FilterMenu;
		}

		/// <summary>
		/// OK of the filter menu: every value left unchecked is filtered out of the column.
		/// </summary>
		private void FilterMenuButtonOK_Click(object sender, EventArgs e)
		{
			if (m_FilterMenu == null)
				return;
			OutlookListColumn column = m_Columns[m_FilterMenu.ColumnIndex];
			Hashtable checkedItems = m_FilterMenu.GetCheckedCollection();
			Hashtable items = column.FilterMenuCheckboxItems;
			bool active = false;
			// The keys are copied first because the loop writes into the same Hashtable, and
			// changing it while enumerating it directly would throw.
			foreach (object key in new ArrayList(items.Keys))
			{
				// The menu shows the empty value under the localized Blanks label, so the empty
				// key is looked up by that label.
				string label = (string)key == string.Empty ? Localization.FilterMenu.Blanks : (string)key;
				bool isChecked = checkedItems.Contains(label);
				items[key] = isChecked;
				if (!isChecked)
					active = true;
			}
			// The column filters only while some value is unchecked. Checking every value turns
			// the menu filter off again.
			column.IsFilterMenuActive = active;
			IsFilterChanged = true;
			DestroyFilterMenu();
			Invalidate();
		}

		private void FilterMenuButtonCancel_Click(object sender, EventArgs e)
		{
			DestroyFilterMenu();
		}

		#endregion

		#region Menus

		internal void DestroyFilterMenu()
		{
			if (m_FilterMenu != null)
			{
				// The field is cleared before disposing, so a call made during the disposal finds
				// no menu to destroy.
				OutlookListFilterMenu filterMenu = m_FilterMenu;
				m_FilterMenu = null;
				// The column leaves its Pressed state, which ShowFilterMenu gave it.
				if (filterMenu.ColumnIndex >= 0 && filterMenu.ColumnIndex < m_Columns.Count)
					m_Columns[filterMenu.ColumnIndex].State = OutlookListColumnState.None;
				Controls.Remove(filterMenu);
				filterMenu.Dispose();
				m_State = OutlookListState.None;
				Invalidate();
			}
		}

		private void ShowQuickBrowseMenu()
		{
			DestroyQuickBrowseMenu();
			Hashtable items = new Hashtable();
			// Captions are listed in drawing order and keyed "0", "1" and so on by position.
			// Zero-width and captionless columns are skipped.
			foreach (OutlookListColumn column in GetSortedColumns())
			{
				if (column.Width > 0 && column.Text != string.Empty)
					items.Add(items.Count.ToString(), column.Text);
			}
			if (items.Count == 0)
				return;
			m_QuickBrowseMenu = new OutlookListQuickBrowseMenu(items);
			m_QuickBrowseMenu.Visible = false;
			Controls.Add(m_QuickBrowseMenu);
			// Each line is 22 pixels plus 2 for the border, for at most 11 lines: 15 captions give
			// a 244-pixel menu.
			m_QuickBrowseMenu.Size = new Size(150, Math.Min(items.Count, 11) * 22 + 2);
			// The menu opens above the quick browse box and is right-aligned to it, clamped at the
			// control's top left.
			m_QuickBrowseMenu.Location = new Point(Math.Max(0, m_QuickBrowseRect.Right - 150), Math.Max(0, m_QuickBrowseRect.Y - m_QuickBrowseMenu.Height));
			m_State = OutlookListState.QuickBrowseSelecting;
			m_QuickBrowseVisible = true;
			m_QuickBrowseMenu.InitializeControl();
		}

		/// <summary>
		/// Quick browse: scrolls the column with this caption to the left edge of the scrolling area.
		/// </summary>
		internal void QuickBrowseSelect(string text)
		{
			foreach (OutlookListColumn column in GetSortedColumns())
			{
				if (column.Text == text && column.Width > 0)
				{
					// Scrolling by the column's x minus the fixed area puts its left edge just
					// right of the fixed columns. SetHScrollValue clamps a value past the end.
					SetHScrollValue(column.Rectangle.X - (BorderPadding + RowHeaderWidth + FixedColumnsWidth));
					break;
				}
			}
		}

		internal void DestroyQuickBrowseMenu()
		{
			if (m_QuickBrowseMenu != null)
			{
				OutlookListQuickBrowseMenu menu = m_QuickBrowseMenu;
				m_QuickBrowseMenu = null;
				Controls.Remove(menu);
				menu.Dispose();
			}
			// The state is reset even when no menu is open. DestroyAll calls this before the two
			// total row menus, which also end in None.
			m_QuickBrowseVisible = false;
			m_State = OutlookListState.None;
			Invalidate();
		}

		private void ShowTotalRowColumnsMenu()
		{
			DestroyTotalRowColumnsMenu();
			// Passes the index of the column now totalled.
			m_TotalRowColumnsMenu = new OutlookListTotalRowColumnsMenu(m_Columns, TotalRowColumn == null ? -1 : TotalRowColumn.Index);
			m_TotalRowColumnsMenu.Visible = false;
			Controls.Add(m_TotalRowColumnsMenu);
			// Fixed at six 22-pixel lines plus 2, which is 134 pixels, and placed above the total
			// row's column cell.
			m_TotalRowColumnsMenu.Size = new Size(160, 6 * 22 + 2);
			m_TotalRowColumnsMenu.Location = new Point(m_TotalRowColumnRect.X, Math.Max(0, m_TotalRowColumnRect.Y - m_TotalRowColumnsMenu.Height));
			m_State = OutlookListState.TotalRowColumnsSelecting;
			m_TotalRowColumnsMenu.InitializeControl();
		}

		/// <summary>
		/// The total row's column menu chose a column.
		/// </summary>
		internal void TotalRowColumnSelected(string text, int columnIndex)
		{
			// Only the index is kept. TotalRowColumn falls back to the Size column if the index is
			// out of range.
			m_TotalRowColumnIndex = columnIndex;
			Invalidate();
		}

		internal void DestroyTotalRowColumnsMenu()
		{
			if (m_TotalRowColumnsMenu != null)
			{
				OutlookListTotalRowColumnsMenu menu = m_TotalRowColumnsMenu;
				m_TotalRowColumnsMenu = null;
				Controls.Remove(menu);
				menu.Dispose();
			}
			m_State = OutlookListState.None;
			Invalidate();
		}

		private void ShowTotalRowFunctionsMenu()
		{
			DestroyTotalRowFunctionsMenu();
			m_TotalRowFunctionsMenu = new OutlookListTotalRowFunctionsMenu(m_TotalRowFunction);
			m_TotalRowFunctionsMenu.Visible = false;
			Controls.Add(m_TotalRowFunctionsMenu);
			m_TotalRowFunctionsMenu.Size = new Size(120, 6 * 22 + 2);
			m_TotalRowFunctionsMenu.Location = new Point(m_TotalRowFunctionRect.X, Math.Max(0, m_TotalRowFunctionRect.Y - m_TotalRowFunctionsMenu.Height));
			m_State = OutlookListState.TotalRowFunctionsSelecting;
			m_TotalRowFunctionsMenu.InitializeControl();
		}

		/// <summary>
		/// The total row's function menu chose a function.
		/// </summary>
		internal void TotalRowFunctionSelected(OutlookListTotalRowFunction function)
		{
			m_TotalRowFunction = function;
			Invalidate();
		}

		internal void DestroyTotalRowFunctionsMenu()
		{
			if (m_TotalRowFunctionsMenu != null)
			{
				OutlookListTotalRowFunctionsMenu menu = m_TotalRowFunctionsMenu;
				m_TotalRowFunctionsMenu = null;
				Controls.Remove(menu);
				menu.Dispose();
			}
			m_State = OutlookListState.None;
			Invalidate();
		}

		/// <summary>
		/// Closes every open menu, as the designer does when the selection moves away.
		/// </summary>
		internal void DestroyAll()
		{
			DestroyFilterMenu();
			DestroyQuickBrowseMenu();
			DestroyTotalRowColumnsMenu();
			DestroyTotalRowFunctionsMenu();
		}

		/// <summary>
		/// Fills the flag menu with the standard flags; with reset, the entries already there go.
		/// </summary>
		internal void BindFlagMenu(bool reset)
		{
			if (reset)
				m_FlagMenuItems.Clear();
			// Without reset, any existing entry, even a single one, leaves the menu unchanged.
			if (m_FlagMenuItems.Count > 0)
				return;
			// Names and colours pair by index.
			string[] names = new string[] { "Red Flag", "Blue Flag", "Yellow Flag", "Green Flag", "Orange Flag", "Purple Flag" };
			Color[] colors = new Color[] { Color.Red, Color.Blue, Color.Yellow, Color.Green, Color.Orange, Color.Purple };
			for (int i = 0; i < names.Length; i++)
			{
				OutlookListFlagItem flagItem = new OutlookListFlagItem();
				flagItem.Text = names[i];
				flagItem.FlagColor = colors[i];
				m_FlagMenuItems.Add(flagItem);
			}
		}

		#endregion

		#region Total row

		/// <summary>
		/// The column the total row sums up: the chosen one, or the Size column.
		/// </summary>
		internal OutlookListColumn TotalRowColumn
		{
			get
			{
				if (m_TotalRowColumnIndex >= 0 && m_TotalRowColumnIndex < m_Columns.Count)
					return m_Columns[m_TotalRowColumnIndex];
				// Columns is indexed by OutlookListColumnsId here, not by position.
				return m_Columns[OutlookListColumnsId.Size];
			}
		}

		/// <summary>
		/// The total row's function over the rows the filter lets through. Count counts the
		/// non-empty cells; the other functions take the cells that read as numbers.
		/// </summary>
		internal double TotalRowProcessing(OutlookListColumn column, OutlookListTotalRowFunction function)
		{
			if (column == null || function == OutlookListTotalRowFunction.None)
				return 0;
			int count = 0;
			int numbers = 0;
			double sum = 0;
			double max = double.MinValue;
			double min = double.MaxValue;
			// Runs over the view, so rows the filter hides do not count. It reads the column's
			// text, not typed values.
			foreach (DataRowView rowView in m_FilterDataView)
			{
				string text = rowView[column.GUID.ToString()] as string;
				if (text == null || text == string.Empty)
					continue;
				count++;
				double number;
				// NumberStyles.Any accepts signs, thousands separators and currency symbols of the
				// current culture. With comma thousands separators, "1,024" counts as 1024, while
				// "12 KB" counts only toward Count.
				if (!double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out number))
					continue;
				numbers++;
				sum += number;
				max = Math.Max(max, number);
				min = Math.Min(min, number);
			}
			switch (function)
			{
				case OutlookListTotalRowFunction.Count: return count;
				case OutlookListTotalRowFunction.Sum: return sum;
				// Average divides by the numeric cells only. The texts 4, 8 and "n/a" give Count
				// 3, Sum 12 and Average 6.
				case OutlookListTotalRowFunction.Average: return numbers == 0 ? 0 : sum / numbers;
				// Max and Min start at the double extremes, which they would return if no cell
				// were numeric, so that case gives 0.
				case OutlookListTotalRowFunction.Max: return numbers == 0 ? 0 : max;
				case OutlookListTotalRowFunction.Min: return numbers == 0 ? 0 : min;
			}
			return 0;
		}

		#endregion

		#region Printing

		/// <summary>
		/// Prints the list after the print dialog.
		/// </summary>
		public void Print(bool centerOnPage, bool withTitle, string titleText, Font titleFont, Color titleColor, bool withPaging)
		{
			OutlookListPrinter printer = new OutlookListPrinter(this, centerOnPage, withTitle, titleText, titleFont, titleColor, withPaging);
			printer.Print();
		}

		/// <summary>
		/// Shows the print preview of the list after the print dialog.
		/// </summary>
		public void PrintPreview(bool centerOnPage, bool withTitle, string titleText, Font titleFont, Color titleColor, bool withPaging)
		{
			OutlookListPrinter printer = new OutlookListPrinter(this, centerOnPage, withTitle, titleText, titleFont, titleColor, withPaging);
			printer.PrintWithPreview();
		}

		#endregion

		#region Layout

		internal int BorderPadding
		{
			get { return 1; }
		}

		internal int RowHeaderWidth
		{
			get { return m_ShowRowHeader ? m_Style.RowHeaderStyle.Width : 0; }
		}

		/// <summary>
		/// Height of one record: a row height, or one per header row with banding.
		/// </summary>
		internal int RecordHeight
		{
			get
			{
				int height = m_Style.ListStyle.RowHeight;
				// RowHeight 18 with three band rows gives a 54-pixel record.
				if (AllowBanding && m_Columns.BandRowsIndex.Count > 1)
					height *= m_Columns.BandRowsIndex.Count;
				// Never below 1, so the divisions in VisibleRowsCount and FullVisibleRowsCount
				// cannot divide by zero.
				return Math.Max(1, height);
			}
		}

		internal Rectangle HeaderRect
		{
			get { return m_HeaderRect; }
		}

		internal Rectangle ColumnHeaderRect
		{
			get { return m_ColumnHeaderRect; }
		}

		internal Rectangle FilterRect
		{
			get { return m_FilterRect; }
		}

		internal Rectangle RowsRect
		{
			get { return m_RowsRect; }
		}

		internal Rectangle RowsInnerClientRect
		{
			get { return m_RowsRect; }
		}

		/// <summary>
		/// Rows that fit in the rows area, the last one maybe only in part.
		/// </summary>
		internal int VisibleRowsCount
		{
			// Rounds up: a 100-pixel area with 18-pixel records gives (100 + 17) / 18 = 6, the
			// sixth record cut off.
			get { return (m_RowsRect.Height + RecordHeight - 1) / RecordHeight; }
		}

		private int FullVisibleRowsCount
		{
			// Rounds down, with a minimum of 1: 100 / 18 gives 5. Paging, scroll sizes and
			// EnsureVisible use this count.
			get { return Math.Max(1, m_RowsRect.Height / RecordHeight); }
		}

		/// <summary>
		/// Fixed columns stay in place while the others scroll; none with banding.
		/// </summary>
		internal int FixedColumnsInternal
		{
			get
			{
				if (AllowBanding)
					return 0;
				int visible = 0;
				// Counts the columns with a positive width.
				foreach (OutlookListColumn column in m_Columns)
				{
					if (column.Width > 0)
						visible++;
				}
				// FixedColumns 5 with 3 sized columns gives 3.
				return Math.Min(m_FixedColumns, visible);
			}
		}

		internal int FixedColumnsWidth
		{
			get
			{
				int fixedColumns = FixedColumnsInternal;
				int width = 0;
				// Sums the widths of the first FixedColumnsInternal sized columns in drawing
				// order. Widths 20, 0, 100 and 150 with 2 fixed columns give 120.
				foreach (OutlookListColumn column in GetSortedColumns())
				{
					if (fixedColumns == 0)
						break;
					if (column.Width <= 0)
						continue;
					width += column.Width;
					fixedColumns--;
				}
				return width;
			}
		}

		/// <summary>
		/// Lays out the header strips, the rows area and the rows below it, and every column's
		/// header and filter cell, for the scroll bars as they are.
		/// </summary>
		private void UpdateRectangles()
		{
			int headerHeight = m_ShowColumnHeader ? m_Style.ColumnHeaderStyle.Height : 0;
			m_Columns.InitColumns(BorderPadding + RowHeaderWidth);
			// At least one band row, so the banded heights below never collapse to 0.
			int bandRows = Math.Max(1, m_Columns.BandRowsIndex.Count);

			int top = BorderPadding;
			m_HeaderRect = new Rectangle(BorderPadding, top, Width - 2 * BorderPadding, m_ShowHeader ? m_Style.GridHeaderStyle.Height : 0);
			top += m_HeaderRect.Height;
			// The column header starts at x 0 and spans the columns' full width, not the
			// control's. With banding it is one header row taller than the band row count: 3 band
			// rows of 20 pixels give 80.
			m_ColumnHeaderRect = new Rectangle(0, top, BorderPadding + RowHeaderWidth + m_Columns.Width, AllowBanding ? headerHeight * (bandRows + 1) : headerHeight);
			top += m_ColumnHeaderRect.Height;
			m_FilterRect = new Rectangle(BorderPadding, top, Width - 2 * BorderPadding, m_ShowFilterRow ? m_Style.ColumnHeaderStyle.Height * (AllowBanding ? bandRows : 1) : 0);
			// A shown filter row is followed by a 2-pixel gap.
			if (m_ShowFilterRow)
				top += m_FilterRect.Height + 2;

			// The bottom strips stack upward: the status or total row lowest, the navigator above
			// it, then the horizontal bar.
			int bottom = Height - BorderPadding;
			if (m_ShowStatusRow || m_ShowTotalRow)
			{
				bottom -= m_Style.StatusRowStyle.Height;
				m_StatusRowRect = new Rectangle(BorderPadding, bottom, Width - 2 * BorderPadding, m_Style.StatusRowStyle.Height);
			}
			else
				m_StatusRowRect = Rectangle.Empty;
			if (m_ShowListNavigator)
			{
				bottom -= m_Style.ListNavigatorStyle.Height;
				m_ListNavigatorRect = new Rectangle(BorderPadding, bottom, Width - 2 * BorderPadding, m_Style.ListNavigatorStyle.Height);
			}
			else
				m_ListNavigatorRect = Rectangle.Empty;
			// The room taken by the bars depends on their current visibility, which
			// UpdateScrollbars sets before calling this again.
			Control hBar = (Control)m_ScrollBarH;
			Control vBar = (Control)m_ScrollBarV;
			if (hBar != null && hBar.Visible)
				bottom -= hBar.Height;
			int right = Width - BorderPadding;
			if (vBar != null && vBar.Visible)
				right -= vBar.Width;
			// Width and height are clamped at 0 for a control smaller than its strips.
			m_RowsRect = new Rectangle(BorderPadding, top, Math.Max(0, right - BorderPadding), Math.Max(0, bottom - top));

			// Column headers: unscrolled, y relative to the header with banding. Filter cells are
			// laid out scrolled, where they are drawn.
			int x = BorderPadding + RowHeaderWidth;
			Hashtable bandRowX = new Hashtable();
			foreach (OutlookListColumn column in GetSortedColumns())
			{
				if (AllowBanding)
				{
					// The column's position among BandRowsIndex. A RowHeaderIndex missing from
					// that list gives -1, which is taken as 0.
					int rowPosition = Math.Max(0, m_Columns.BandRowsIndex.IndexOf(column.RowHeaderIndex));
					// Each band and header row pair gets its own key, so every header row of a
					// band fills from the band's x separately.
					string key = column.BandName + "\n" + rowPosition;
					int bandX = bandRowX.Contains(key) ? (int)bandRowX[key] : m_Columns.GetBandX(column.BandName);
					// Y is relative to the column header, one header height down per position.
					// GetHeaderCellRect adds the header's top.
					column.Rectangle = new Rectangle(bandX, headerHeight * (rowPosition + 1), column.Width, headerHeight);
					column.RectangleLastFilter = new Rectangle(bandX - m_ScrollBarHValue, m_FilterRect.Y + m_Style.ColumnHeaderStyle.Height * rowPosition, column.Width, m_Style.ColumnHeaderStyle.Height);
					bandRowX[key] = bandX + column.Width;
				}
				else
				{
					column.Rectangle = new Rectangle(x, m_ColumnHeaderRect.Y, column.Width, headerHeight);
					column.RectangleLastFilter = new Rectangle(x - m_ScrollBarHValue, m_FilterRect.Y, column.Width, m_FilterRect.Height);
					x += column.Width;
				}
			}
		}

		internal void UpdateColumnsRectangle()
		{
			// The flag is cleared before the layout.
			IsColumnSizeChanged = false;
			UpdateRectangles();
		}

		internal void UpdateCellsRectangle()
		{
			IsCellSizeChanged = false;
			UpdateRectangles();
			// The number of rows that fit may have changed, so the drawn rows are rebuilt.
			BuildRowsForDrawing();
		}

		/// <summary>
		/// Shows the vertical bar when the rows the filter lets through do not fit, and the
		/// horizontal bar when the columns do not; places both and the box between them.
		/// </summary>
		internal void UpdateScrollbars()
		{
			// Returns until ThemeStyle has created the bars.
			if (m_ScrollBarH == null || m_ScrollBarV == null)
				return;
			Control hBar = (Control)m_ScrollBarH;
			Control vBar = (Control)m_ScrollBarV;

			// Twice, as each bar takes room the other may then need.
			for (int pass = 0; pass < 2; pass++)
			{
				UpdateRectangles();
				// With 40 view rows and 18-pixel records in a 200-pixel area, 40 > 11, so the
				// vertical bar shows.
				vBar.Visible = m_FilterDataView.Count > FullVisibleRowsCount && m_RowsRect.Height > 0;
				// The horizontal bar shows when the columns end right of the rows area.
				hBar.Visible = BorderPadding + RowHeaderWidth + m_Columns.Width > m_RowsRect.Right;
			}
			// One more layout with the final visibility, so the rectangles match the bars.
			UpdateRectangles();

			if (vBar.Visible)
			{
				vBar.Bounds = new Rectangle(m_RowsRect.Right, m_RowsRect.Y, vBar.Width, m_RowsRect.Height);
				m_ScrollBarV.Minimum = 0;
				// A page is the number of full rows that fit, and Maximum is the last view index.
				// SetVScrollValue then keeps the top at or below Count minus one page, so the last
				// page stays full.
				m_ScrollBarV.LargeChange = FullVisibleRowsCount;
				m_ScrollBarV.SmallChange = 1;
				m_ScrollBarV.Maximum = m_FilterDataView.Count - 1;
				SetVScrollValue(m_ScrollBarV.Value);
			}
			else if (m_ScrollBarV.Value != 0)
				m_ScrollBarV.Value = 0;

			int extent = BorderPadding + RowHeaderWidth + m_Columns.Width;
			if (hBar.Visible)
			{
				// The corner box takes the vertical bar's width. With no vertical bar it is a
				// square of the bar's height, which shortens the horizontal bar instead.
				int boxWidth = vBar.Visible ? vBar.Width : hBar.Height;
				hBar.Bounds = new Rectangle(BorderPadding, m_RowsRect.Bottom, m_RowsRect.Right - BorderPadding - (vBar.Visible ? 0 : boxWidth), hBar.Height);
				m_QuickBrowseRect = new Rectangle(hBar.Right, hBar.Top, boxWidth, hBar.Height);
				m_ScrollBarH.Minimum = 0;
				m_ScrollBarH.LargeChange = Math.Max(1, m_RowsRect.Width);
				m_ScrollBarH.SmallChange = 20;
				// The bar's range is in pixels, up to the full column extent. SetHScrollValue
				// keeps the offset within the extent minus the rows area's right edge.
				m_ScrollBarH.Maximum = extent - 1;
				SetHScrollValue(m_ScrollBarHValue);
				m_ScrollBarBox.Bounds = m_QuickBrowseRect;
				m_ScrollBarBox.Visible = true;
			}
			else
			{
				m_QuickBrowseRect = Rectangle.Empty;
				m_ScrollBarBox.Visible = false;
				// With no horizontal bar, the offset returns to 0 and every header is unscrolled.
				SetHScrollValue(0);
			}
			BuildRowsForDrawing();
		}

		private void SetVScrollValue(int value)
		{
			// With 40 view rows and 11 per page, the largest top is 29, so asking for 35 gives 29.
			int maximum = Math.Max(0, m_FilterDataView.Count - FullVisibleRowsCount);
			value = Math.Max(0, Math.Min(maximum, value));
			if (m_ScrollBarV.Value != value)
				m_ScrollBarV.Value = value;
			// The drawn rows start at the new top, so they are rebuilt.
			BuildRowsForDrawing();
			Invalidate();
		}

		private void SetHScrollValue(int value)
		{
			int maximum = 0;
			// With the bar hidden the maximum is 0, so the offset snaps back to 0.
			if (m_ScrollBarH != null && ((Control)m_ScrollBarH).Visible)
				maximum = Math.Max(0, BorderPadding + RowHeaderWidth + m_Columns.Width - m_RowsRect.Right);
			value = Math.Max(0, Math.Min(maximum, value));
			if (value != m_ScrollBarHValue)
			{
				m_ScrollBarHValue = value;
				// A new offset moves every header and filter cell, so the columns are laid out
				// again.
				IsColumnSizeChanged = true;
			}
			// The bar's Value is set only while the value is within its Maximum.
			if (m_ScrollBarH != null && m_ScrollBarH.Value != value && value <= m_ScrollBarH.Maximum)
				m_ScrollBarH.Value = value;
			Invalidate();
		}

		/// <summary>
		/// The rows on screen: from the vertical scroll position, as many as fit, in the order of
		/// the filtered and sorted view. Each entry holds the row, its index in Rows and its index
		/// in the view.
		/// </summary>
		private void BuildRowsForDrawing()
		{
			m_RowsForDrawing.Clear();
			// A hidden vertical bar means everything fits, so drawing starts at the first view
			// row.
			int first = (m_ScrollBarV != null && ((Control)m_ScrollBarV).Visible) ? m_ScrollBarV.Value : 0;
			int visibleRows = VisibleRowsCount;
			// Stops after VisibleRowsCount rows or at the end of the view. View rows whose GUID
			// finds no row are skipped without taking a slot.
			for (int viewIndex = first; viewIndex < m_FilterDataView.Count && m_RowsForDrawing.Count < visibleRows; viewIndex++)
			{
				OutlookListRow row = FindRowByGuid((Guid)m_FilterDataView[viewIndex][GUIDCOLUMN]);
				if (row == null)
					continue;
				int dataIndex = m_Rows.FindRowIndex(row);
				// Reading through the typed indexer binds a row that is not yet bound, as in
				// GetRowAtViewIndex.
				m_RowsForDrawing.Add(new object[] { m_Rows[dataIndex], dataIndex, viewIndex });
			}
		}

		#endregion

		#region Scroll bars

		/// <summary>
		/// The bars follow ThemeStyle.ScrollbarTheme: office-drawn or the system's.
		/// </summary>
		private void CreateScrollBars()
		{
			// When replacing the bars, the old ones are unhooked, removed and disposed before new
			// ones are made. Testing only the horizontal bar is enough, because this method always
			// creates both together.
			if (m_ScrollBarH != null)
			{
				m_ScrollBarH.Scroll -= new ScrollEventHandler(ScrollBarH_Scroll);
				m_ScrollBarV.Scroll -= new ScrollEventHandler(ScrollBarV_Scroll);
				Controls.Remove((Control)m_ScrollBarH);
				Controls.Remove((Control)m_ScrollBarV);
				((Control)m_ScrollBarH).Dispose();
				((Control)m_ScrollBarV).Dispose();
			}
			if (m_ThemeStyle.ScrollbarTheme == ScrollbarTheme.Office)
			{
				OfficeHScrollBar hBar = new OfficeHScrollBar();
				OfficeVScrollBar vBar = new OfficeVScrollBar();
				// Office bars copy the theme's hue and saturation when they are made, so a theme
				// change needs new bars.
				hBar.HueShift = vBar.HueShift = m_ThemeStyle.ThemeHueShift;
				hBar.Saturation = vBar.Saturation = m_ThemeStyle.ThemeSaturation;
				m_ScrollBarH = hBar;
				m_ScrollBarV = vBar;
			}
			else
			{
				m_ScrollBarH = new SystemHScrollBar();
				m_ScrollBarV = new SystemVScrollBar();
			}
			// New bars start hidden, and UpdateScrollbars decides whether each one shows.
			m_ScrollBarH.Visible = false;
			m_ScrollBarV.Visible = false;
			m_ScrollBarH.Scroll += new ScrollEventHandler(ScrollBarH_Scroll);
			m_ScrollBarV.Scroll += new ScrollEventHandler(ScrollBarV_Scroll);
			Controls.Add((Control)m_ScrollBarH);
			Controls.Add((Control)m_ScrollBarV);
			IsColumnSizeChanged = true;
		}

		private void ScrollBarH_Scroll(object sender, ScrollEventArgs e)
		{
			SetHScrollValue(e.NewValue);
		}

		private void ScrollBarV_Scroll(object sender, ScrollEventArgs e)
		{
			SetVScrollValue(e.NewValue);
		}

		private void ScrollBarBox_Click(object sender, EventArgs e)
		{
			// The same run-time gate as in the mouse handlers.
			if (!DesignMode && RuntimeEngine.EvalEnd)
				return;
			ShowQuickBrowseMenu();
		}

		/// <summary>
		/// Returned as a Control whichever kind of bar is in use.
		/// </summary>
		internal Control SystemVScrollBar
		{
			get { return (Control)m_ScrollBarV; }
		}

		internal Control SystemHScrollBar
		{
			get { return (Control)m_ScrollBarH; }
		}

		#endregion

		#region Theme

		/// <summary>
		/// True while the XP header theme can be drawn: the theme API gave a handle.
		/// </summary>
		internal bool Theming
		{
			get { return m_ThemeHeaderHandle != IntPtr.Zero; }
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// A recreated handle gets a fresh theme handle, and the old one is closed first.
			CloseThemeData();
			try
			{
				m_ThemeHeaderHandle = OutlookListSystemTheme.OpenThemeData(Handle, "HEADER");
			}
			catch (DllNotFoundException)
			{
				// Mono has no uxtheme: the headers are drawn without the system theme.
				m_ThemeHeaderHandle = IntPtr.Zero;
			}
			catch (EntryPointNotFoundException)
			{
				m_ThemeHeaderHandle = IntPtr.Zero;
			}
		}

		private void CloseThemeData()
		{
			if (m_ThemeHeaderHandle != IntPtr.Zero)
			{
				OutlookListSystemTheme.CloseThemeData(m_ThemeHeaderHandle);
				m_ThemeHeaderHandle = IntPtr.Zero;
			}
		}

		private void ThemeStyle_OnInvalidate(object sender, EventArgs e)
		{
			// Any theme change rebuilds both bars, since the theme chooses the kind of bar and its
			// colours.
			CreateScrollBars();
			Invalidate();
		}

		private void Style_OnInvalidate(object sender, EventArgs e)
		{
			// Shared by Style and Localization. A change in either can change sizes, so the
			// columns are laid out again.
			IsColumnSizeChanged = true;
			Invalidate();
		}

		#endregion

		#region Mouse and keyboard

		/// <summary>
		/// Designer hit test: clicks on the column header, the filter row and the rows below them go
		/// to the list itself.
		/// </summary>
		internal bool HitTest(Point point, int message)
		{
			return m_ColumnHeaderRect.Contains(point) || m_FilterRect.Contains(point) || m_ListNavigatorRect.Contains(point) || m_StatusRowRect.Contains(point);
		}

		/// <summary>
		/// The header cell under a point, or null.
		/// </summary>
		private OutlookListColumn GetColumnAt(Point point)
		{
			if (!m_ColumnHeaderRect.Contains(point))
				return null;
			// Zero-width columns, Text among them, are never hit.
			foreach (OutlookListColumn column in GetSortedColumns())
			{
				if (column.Width <= 0)
					continue;
				Rectangle rect = GetHeaderCellRect(column);
				if (rect.Contains(point))
					return column;
			}
			return null;
		}

		/// <summary>
		/// A header cell where it is drawn: scrolled, unless it is a fixed column.
		/// </summary>
		private Rectangle GetHeaderCellRect(OutlookListColumn column)
		{
			Rectangle rect = column.Rectangle;
			if (AllowBanding)
				rect.Y += m_ColumnHeaderRect.Y;
			// Fixed columns stay put while the others scroll, matching how they are drawn.
			if (!IsFixedColumn(column))
				rect.X -= m_ScrollBarHValue;
			return rect;
		}

		private bool IsFixedColumn(OutlookListColumn column)
		{
			int fixedColumns = FixedColumnsInternal;
			// Walks the columns in the same order as FixedColumnsWidth, so the fixed set here
			// matches the fixed width there.
			foreach (OutlookListColumn c in GetSortedColumns())
			{
				if (fixedColumns == 0)
					return false;
				if (c.Width <= 0)
					continue;
				if (c == column)
					return true;
				fixedColumns--;
			}
			return false;
		}

		/// <summary>
		/// The drawn row under a point and the cell under it, or null.
		/// </summary>
		private OutlookListRow GetRowAt(Point point, out OutlookListCell cell)
		{
			cell = null;
			if (!m_RowsRect.Contains(point))
				return null;
			// Only rows drawn in the last paint can be hit, because their RectRow and LastCellRect
			// come from that paint.
			foreach (object[] entry in m_RowsForDrawing)
			{
				OutlookListRow row = (OutlookListRow)entry[0];
				if (point.Y < row.RectRow.Y || point.Y >= row.RectRow.Bottom)
					continue;
				for (int i = 0; i < row.Cells.Count; i++)
				{
					if (row.Cells[i].LastCellRect.Contains(point))
					{
						cell = row.Cells[i];
						break;
					}
				}
				// A point on the row but outside every cell still returns the row, with cell left
				// null.
				return row;
			}
			return null;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (!DesignMode && RuntimeEngine.EvalEnd)
				return;
			// Focus is taken before the button check, so a right click also focuses the list.
			if (CanFocus)
				Focus();
			if (e.Button != MouseButtons.Left)
				return;
			Point point = new Point(e.X, e.Y);
			m_MouseDownPoint = point;

			// The bottom strips are tested before the headers and rows; the first hit handles the
			// click and returns.
			if (m_ListNavigatorRect.Contains(point))
			{
				ListNavigatorClick(point);
				return;
			}
			if (m_ShowTotalRow && m_TotalRowColumnRect.Contains(point))
			{
				ShowTotalRowColumnsMenu();
				return;
			}
			if (m_ShowTotalRow && m_TotalRowFunctionRect.Contains(point))
			{
				ShowTotalRowFunctionsMenu();
				return;
			}

			OutlookListColumn column = GetColumnAt(point);
			if (column != null)
			{
				Rectangle rect = GetHeaderCellRect(column);
				// The last 3 pixels of a header resize the column. The 18 pixels before them open
				// the filter menu when the column offers one, and the rest press the header. For a
				// header from 100 to 200, x 197 and up resizes and x 179 to 196 opens the filter
				// menu.
				if (point.X >= rect.Right - 3)
				{
					m_State = OutlookListState.ColumnResizing;
					m_ResizeColumn = column;
					m_ResizeStartWidth = column.Width;
				}
				else if (column.AllowFilterMenuAcivate && point.X >= rect.Right - 21)
				{
					ShowFilterMenu(m_Columns.IndexOf(column));
				}
				else
				{
					m_State = OutlookListState.ColumnSelect;
					m_PressedColumn = column;
					column.State = OutlookListColumnState.Pressed;
				}
				Invalidate();
				return;
			}

			OutlookListCell cell;
			OutlookListRow row = GetRowAt(point, out cell);
			if (row != null)
			{
				SelectRowProcessing(row, ModifierKeys);
				// A click on a cell with an embedded control records that cell for activation.
				if (cell != null && cell.Control != null)
				{
					m_ActivateEmbeddedControl = true;
					m_ActivateEmbeddedControlColumnIndex = cell.Index;
					m_ActivateEmbeddedControlRow = row;
					m_ActivateEmbeddedControlCell = cell;
				}
				m_State = OutlookListState.Selecting;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!DesignMode && RuntimeEngine.EvalEnd)
				return;
			Point point = new Point(e.X, e.Y);

			switch (m_State)
			{
				case OutlookListState.ColumnResizing:
					// The width follows the mouse from the press point, with a minimum of 8.
					// Pressing at 200 on a 100-wide column and moving to 150 gives 50. The width
					// is written to ColumnsWidth, not to the column.
					SetWidthSetting(m_ResizeColumn.Id, Math.Max(8, m_ResizeStartWidth + point.X - m_MouseDownPoint.X));
					return;
				case OutlookListState.ColumnSelect:
					// Moving a pressed header more than a few pixels starts dragging it.
					if (Math.Abs(point.X - m_MouseDownPoint.X) > 4 || Math.Abs(point.Y - m_MouseDownPoint.Y) > 4)
					{
						Rectangle rect = GetHeaderCellRect(m_PressedColumn);
						m_State = OutlookListState.ColumnDragDrop;
						m_ListRegion = OutlookListRegion.None;
						m_DragDropColumnSrc = m_PressedColumn;
						m_DragDropColumnSrcWidth = m_PressedColumn.Width;
						// The drag image keeps the grip point under the mouse.
						m_DragDropColumnX = m_MouseDownPoint.X - rect.X;
						m_DragDropColumnY = m_MouseDownPoint.Y - rect.Y;
					}
					return;
				case OutlookListState.ColumnDragDrop:
					m_DragDropColumnDest = GetColumnAt(point);
					m_DragDropResult = DockMenuResult.NONE;
					if (m_DragDropColumnDest != null)
					{
						Rectangle rect = GetHeaderCellRect(m_DragDropColumnDest);
						// The top and bottom quarters of the target only count with banding;
						// otherwise the left or right half decides. On a 40-pixel header, a point
						// 5 pixels from the top docks on TOP.
						if (AllowBanding && point.Y < rect.Y + rect.Height / 4)
							m_DragDropResult = DockMenuResult.TOP;
						else if (AllowBanding && point.Y > rect.Bottom - rect.Height / 4)
							m_DragDropResult = DockMenuResult.BOTTOM;
						else if (point.X < rect.X + rect.Width / 2)
							m_DragDropResult = DockMenuResult.LEFT;
						else
							m_DragDropResult = DockMenuResult.RIGHT;
					}
					Invalidate();
					return;
			}

			// Hover: header cells, the filter arrow, the column border for resizing, rows and cells.
			Cursor cursor = Cursors.Default;
			bool filterHover = false;
			int filterIndex = -1;
			// Every column's hover highlight is cleared before the one under the mouse is set
			// again.
			foreach (OutlookListColumn column in m_Columns)
			{
				if (column.State == OutlookListColumnState.Hot)
					column.State = OutlookListColumnState.None;
			}
			OutlookListColumn hotColumn = GetColumnAt(point);
			if (hotColumn != null)
			{
				Rectangle rect = GetHeaderCellRect(hotColumn);
				if (point.X >= rect.Right - 3)
					cursor = Cursors.VSplit;
				else if (hotColumn.AllowFilterMenuAcivate && point.X >= rect.Right - 21)
				{
					filterHover = true;
					filterIndex = m_Columns.IndexOf(hotColumn);
				}
				// Hot only replaces None, so a pressed header keeps its Pressed state.
				if (hotColumn.State == OutlookListColumnState.None)
					hotColumn.State = OutlookListColumnState.Hot;
			}
			m_FilterColumnAreaHover = filterHover;
			m_FilterColumnIndex = filterIndex;

			OutlookListCell cell;
			m_HoverRow = GetRowAt(point, out cell);
			m_HoverCell = cell;
			// Hovering over a zero-width column's cell gives -1.
			m_HoverColumnIndex = cell != null && cell.Column != null && cell.Column.Width > 0 ? m_Columns.IndexOf(cell.Column) : -1;
			Cursor = cursor;
			UpdateToolTip(point);
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (!DesignMode && RuntimeEngine.EvalEnd)
				return;
			switch (m_State)
			{
				case OutlookListState.ColumnDragDrop:
					// A drop on the column itself, or on no header, moves nothing.
					if (m_DragDropColumnDest != null && m_DragDropColumnDest != m_DragDropColumnSrc && m_DragDropResult != DockMenuResult.NONE)
						MoveColumn(m_DragDropColumnSrc, m_DragDropColumnDest, m_DragDropResult);
					break;
				case OutlookListState.ColumnSelect:
					// A header click sorts by the column, ascending first, then turning about.
					if (m_AllowSorting && m_PressedColumn != null)
					{
						SortDirection direction = SortDirection.Ascending;
						// The first click sorts ascending, a click on an ascending column sorts
						// descending, and a click on a descending column sorts ascending again.
						if (m_PressedColumn.IsSorted && m_PressedColumn.LastSortState == SortDirection.Ascending)
							direction = SortDirection.Descending;
						SortColumnProcessing(m_Columns.IndexOf(m_PressedColumn), direction);
					}
					break;
			}
			if (m_PressedColumn != null && m_PressedColumn.State == OutlookListColumnState.Pressed)
				m_PressedColumn.State = OutlookListColumnState.None;
			// FilterColumnSelecting outlives the click. The filter menu closes through its buttons
			// or DestroyFilterMenu, which resets the state.
			if (m_State != OutlookListState.FilterColumnSelecting)
				m_State = OutlookListState.None;
			m_PressedColumn = null;
			m_ResizeColumn = null;
			m_DragDropColumnSrc = null;
			m_DragDropColumnDest = null;
			// Every gesture ends here, so the pressed, resize and drag fields never carry over to
			// the next press.
			m_ListRegion = OutlookListRegion.Client;
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			// Leaving the control clears all hover state, so no header stays highlighted.
			m_HoverRow = null;
			m_HoverCell = null;
			m_HoverColumnIndex = -1;
			m_FilterColumnAreaHover = false;
			foreach (OutlookListColumn column in m_Columns)
			{
				if (column.State == OutlookListColumnState.Hot)
					column.State = OutlookListColumnState.None;
			}
			Invalidate();
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (!DesignMode && RuntimeEngine.EvalEnd)
				return;
			// Three rows per wheel event, whatever the size of the delta. A positive delta,
			// turning the wheel away, moves the top up by 3.
			if (m_ScrollBarV != null && ((Control)m_ScrollBarV).Visible)
				SetVScrollValue(m_ScrollBarV.Value - Math.Sign(e.Delta) * 3);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			// Without this, the navigation keys would move focus between controls instead of
			// reaching OnKeyDown.
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.PageUp:
				case Keys.PageDown:
				case Keys.Home:
				case Keys.End:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		/// <summary>
		/// The arrow, page and Home and End keys move the focused and selected row.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (!DesignMode && RuntimeEngine.EvalEnd)
				return;
			// With nothing focused the position is -1, so Down goes to 0 and Up asks for -2, which
			// MoveFocus clamps to 0.
			int current = m_FocusedRowViewIndex;
			switch (e.KeyCode)
			{
				case Keys.Up: MoveFocus(current - 1); break;
				case Keys.Down: MoveFocus(current + 1); break;
				case Keys.PageUp: MoveFocus(current - FullVisibleRowsCount); break;
				case Keys.PageDown: MoveFocus(current + FullVisibleRowsCount); break;
				case Keys.Home: MoveFocus(0); break;
				case Keys.End: MoveFocus(m_FilterDataView.Count - 1); break;
				// Escape closes every open menu.
				case Keys.Escape: DestroyAll(); break;
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// A resize changes both the columns' and the rows' layout.
			IsColumnSizeChanged = true;
			IsCellSizeChanged = true;
			Invalidate();
		}

		/// <summary>
		/// The list navigator's buttons move the focused row; its last button turns the filters off
		/// and on.
		/// </summary>
		private void ListNavigatorClick(Point point)
		{
			foreach (DictionaryEntry entry in m_ListNavigatorButtons)
			{
				if (!((Rectangle)entry.Value).Contains(point))
					continue;
				// With nothing focused, the moves count from position 0.
				int current = Math.Max(0, m_FocusedRowViewIndex);
				switch ((OutlookListState)entry.Key)
				{
					case OutlookListState.DataNavigatorRowRecordFirst: MoveFocus(0); break;
					case OutlookListState.DataNavigatorRowRecordPreviousPage: MoveFocus(current - FullVisibleRowsCount); break;
					case OutlookListState.DataNavigatorRowRecordPrevious: MoveFocus(current - 1); break;
					// Next adds to the raw position, so with nothing focused it goes to 0, where
					// the clamped value would give 1.
					case OutlookListState.DataNavigatorRowRecordNext: MoveFocus(m_FocusedRowViewIndex + 1); break;
					case OutlookListState.DataNavigatorRowRecordNextPage: MoveFocus(current + FullVisibleRowsCount); break;
					case OutlookListState.DataNavigatorRowRecordLast: MoveFocus(m_FilterDataView.Count - 1); break;
					case OutlookListState.DataNavigatorRowFilter:
						// The button turns the filters off and on while every column keeps its
						// settings.
						m_DataNavigatorFilter = !m_DataNavigatorFilter;
						IsFilterChanged = true;
						break;
				}
				Invalidate();
				return;
			}
		}

		/// <summary>
		/// The navigator's buttons tell their localized names as tool tips.
		/// </summary>
		private void UpdateToolTip(Point point)
		{
			// Outside every navigator button the text stays empty.
			string text = string.Empty;
			OutlookListLocalizationListNavigatorRow localization = m_Localization.ListNavigatorRow;
			foreach (DictionaryEntry entry in m_ListNavigatorButtons)
			{
				if (!((Rectangle)entry.Value).Contains(point))
					continue;
				switch ((OutlookListState)entry.Key)
				{
					case OutlookListState.DataNavigatorRowRecordFirst: text = localization.First; break;
					case OutlookListState.DataNavigatorRowRecordPreviousPage: text = localization.PreviousPage; break;
					case OutlookListState.DataNavigatorRowRecordPrevious: text = localization.Previous; break;
					case OutlookListState.DataNavigatorRowRecordNext: text = localization.Next; break;
					case OutlookListState.DataNavigatorRowRecordNextPage: text = localization.NextPage; break;
					case OutlookListState.DataNavigatorRowRecordLast: text = localization.Last; break;
				}
			}
			if (m_ToolTip.GetToolTip(this) != text)
				m_ToolTip.SetToolTip(this, text);
		}

		#endregion

		#region ISupportInitialize

		public void BeginInit()
		{
			m_Initializing = true;
		}

		public void EndInit()
		{
			m_Initializing = false;
			// Forces a fresh layout once all the initial properties are set.
			IsColumnSizeChanged = true;
			Invalidate();
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised when an item changes or items are added or removed.
		/// </summary>
		public event ChangeEventHandler ItemsChange;

		/// <summary>
		/// Raised when a row is selected or loses its selection.
		/// </summary>
		public event ChangeEventHandler SelectionChange;

		public event ItemDeletingEventHandler ItemDeleting;

		public event ItemDeletedEventHandler ItemDeleted;

		/// <summary>
		/// Let other code raise the protected, overridable event methods.
		/// </summary>
		internal void InvokeOnItemDeleting(object sender, ItemDeletingCancelEventArgs e)
		{
			OnItemDeleting(sender, e);
		}

		protected virtual void OnItemDeleting(object sender, ItemDeletingCancelEventArgs e)
		{
			if (ItemDeleting != null)
				ItemDeleting(sender, e);
		}

		internal void InvokeOnItemDeleted(object sender, ItemDeletedEventArgs e)
		{
			OnItemDeleted(sender, e);
		}

		protected virtual void OnItemDeleted(object sender, ItemDeletedEventArgs e)
		{
			if (ItemDeleted != null)
				ItemDeleted(sender, e);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the messages of the list.
		/// </summary>
		[Category("Data")]
		[Description("Gets the items of the list.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(OutlookListItemCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public OutlookListItemCollection Items
		{
			get { return m_Items; }
		}

		/// <summary>
		/// Gets the columns, one for each message field.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public OutlookListColumnCollection Columns
		{
			get { return m_Columns; }
		}

		/// <summary>
		/// The display rows, in the order of the items.
		/// </summary>
		internal OutlookListRowCollection Rows
		{
			get { return m_Rows; }
		}

		/// <summary>
		/// Gets the entries of the flag menu.
		/// </summary>
		[Category("Behavior")]
		[Description("Gets the entries of the flag menu.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public OutlookListFlagItemCollection FlagMenuItems
		{
			get { return m_FlagMenuItems; }
		}

		/// <summary>
		/// Gets the selected items, in the order they were selected.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public OutlookListItem[] SelectedItems
		{
			// Returns a new array on each call, so changing it does not change the selection.
			get { return (OutlookListItem[])m_SelectedItems.ToArray(typeof(OutlookListItem)); }
		}

		/// <summary>
		/// Gets the items the filters let through, in their sorted order.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public OutlookListItem[] VisibleItems
		{
			get
			{
				// Reruns the filter first if anything changed, so the array matches the current
				// filter even before a paint.
				if (IsFilterChanged)
					FilterProcessing();
				OutlookListItem[] items = new OutlookListItem[m_FilterDataView.Count];
				for (int i = 0; i < items.Length; i++)
					items[i] = GetItem(GetRowAtViewIndex(i));
				return items;
			}
		}

		internal OutlookListRow SelectedRow
		{
			get { return m_SelectedRow; }
			set { m_SelectedRow = value; }
		}

		internal OutlookListRow FocusedRow
		{
			get { return m_FocusedRow; }
			set
			{
				m_FocusedRow = value;
				Invalidate();
			}
		}

		internal OutlookListRow InsertRow
		{
			get { return m_InsertRow; }
			set { m_InsertRow = value; }
		}

		/// <summary>
		/// Rows can be inserted while the insert row is shown.
		/// </summary>
		internal bool AllowInserting
		{
			get { return m_ShowInsertRow; }
		}

		/// <summary>
		/// Rows follow their list to a new owner only while the list is alive.
		/// </summary>
		internal bool AllowUpdate
		{
			get { return !m_Disposed; }
		}

		internal DataTable FilterDataTable
		{
			get { return m_FilterDataTable; }
		}

		internal DataView FilterDataView
		{
			get { return m_FilterDataView; }
		}

		internal OutlookListDesigner Designer
		{
			get { return m_Designer; }
			set { m_Designer = value; }
		}

		internal int HoverColumnIndex
		{
			get { return m_HoverColumnIndex; }
		}

		[Category("Appearance")]
		[Description("Gets or sets the style of the list.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public OutlookListStyle Style
		{
			get { return m_Style; }
			set
			{
				// The old style is unhooked before the new one is hooked, so it stops reaching
				// this list. The other settings setters below follow the same pattern.
				if (m_Style != null)
					m_Style.OnInvalidate -= new EventHandler(Style_OnInvalidate);
				m_Style = value;
				if (m_Style != null)
					m_Style.OnInvalidate += new EventHandler(Style_OnInvalidate);
				IsColumnSizeChanged = true;
				Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("Gets or sets the theme of the list.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public OutlookListThemeStyle ThemeStyle
		{
			get { return m_ThemeStyle; }
			set
			{
				if (m_ThemeStyle != null)
					m_ThemeStyle.OnInvalidate -= new EventHandler(ThemeStyle_OnInvalidate);
				m_ThemeStyle = value;
				if (m_ThemeStyle != null)
				{
					m_ThemeStyle.OnInvalidate += new EventHandler(ThemeStyle_OnInvalidate);
					// Bars are created only for a non-null theme.
					CreateScrollBars();
				}
				Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("Gets or sets the texts of the list.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public OutlookListLocalization Localization
		{
			get { return m_Localization; }
			set
			{
				// Localization shares Style's handler, since a text change can alter sizes.
				if (m_Localization != null)
					m_Localization.OnInvalidate -= new EventHandler(Style_OnInvalidate);
				m_Localization = value;
				if (m_Localization != null)
					m_Localization.OnInvalidate += new EventHandler(Style_OnInvalidate);
				Invalidate();
			}
		}

		[Category("Columns")]
		[Description("Gets or sets the captions of the columns.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public OutlookListColumnsName ColumnsName
		{
			get { return m_ColumnsName; }
			set
			{
				if (m_ColumnsName != null)
					m_ColumnsName.InvalidateStyle -= new EventHandler(ColumnSettings_InvalidateStyle);
				m_ColumnsName = value;
				if (m_ColumnsName != null)
					m_ColumnsName.InvalidateStyle += new EventHandler(ColumnSettings_InvalidateStyle);
				// Each column settings setter copies all four settings into the columns again.
				ApplyColumnSettings();
			}
		}

		[Category("Columns")]
		[Description("Gets or sets the widths of the columns.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public OutlookListColumnsWidth ColumnsWidth
		{
			get { return m_ColumnsWidth; }
			set
			{
				if (m_ColumnsWidth != null)
					m_ColumnsWidth.InvalidateStyle -= new EventHandler(ColumnSettings_InvalidateStyle);
				m_ColumnsWidth = value;
				if (m_ColumnsWidth != null)
					m_ColumnsWidth.InvalidateStyle += new EventHandler(ColumnSettings_InvalidateStyle);
				ApplyColumnSettings();
			}
		}

		[Category("Columns")]
		[Description("Gets or sets which columns are shown.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public OutlookListColumnsVisibility ColumnsVisibility
		{
			get { return m_ColumnsVisibility; }
			set
			{
				if (m_ColumnsVisibility != null)
					m_ColumnsVisibility.InvalidateStyle -= new EventHandler(ColumnSettings_InvalidateStyle);
				m_ColumnsVisibility = value;
				if (m_ColumnsVisibility != null)
					m_ColumnsVisibility.InvalidateStyle += new EventHandler(ColumnSettings_InvalidateStyle);
				ApplyColumnSettings();
			}
		}

		[Category("Columns")]
		[Description("Gets or sets the order of the columns.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public OutlookListColumnsBandIndex ColumnsBandIndex
		{
			get { return m_ColumnsBandIndex; }
			set
			{
				if (m_ColumnsBandIndex != null)
					m_ColumnsBandIndex.InvalidateStyle -= new EventHandler(ColumnSettings_InvalidateStyle);
				m_ColumnsBandIndex = value;
				if (m_ColumnsBandIndex != null)
					m_ColumnsBandIndex.InvalidateStyle += new EventHandler(ColumnSettings_InvalidateStyle);
				ApplyColumnSettings();
			}
		}

		[Category("Appearance")]
		[Description("Gets or sets the image list of the column headers and cells.")]
		[DefaultValue(null)]
		public ImageList ImageList
		{
			get { return m_ImageList; }
			set
			{
				m_ImageList = value;
				Invalidate();
			}
		}

		[Category("Data")]
		[Description("Gets or sets the data source.")]
		[DefaultValue(null)]
		[TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design")]
		public object DataSource
		{
			get { return m_DataSource; }
			set
			{
				// At run time binding waits until the next OnPaint, so setting several data
				// properties in a row binds once.
				m_DataSource = value;
				// In the designer only the value is stored, and nothing is bound.
				if (DesignMode)
					return;
				m_BindData = true;
				Invalidate();
			}
		}

		[Category("Data")]
		[Description("Gets or sets the data member.")]
		[DefaultValue("")]
		[Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
		public string DataMember
		{
			get { return m_DataMember; }
			set
			{
				// null is stored as an empty string.
				m_DataMember = value == null ? string.Empty : value;
				if (DesignMode)
					return;
				m_BindData = true;
				Invalidate();
			}
		}

		[Category("Behavior")]
		[Description("Gets or sets how rows are selected.")]
		[DefaultValue(OutlookListSelectionMode.One)]
		public OutlookListSelectionMode SelectionMode
		{
			get { return m_SelectionMode; }
			set
			{
				m_SelectionMode = value;
				// Turning selection off clears every selected row at once.
				if (value == OutlookListSelectionMode.None)
					m_Rows.ClearSelection();
				Invalidate();
			}
		}

		[Category("Behavior")]
		[Description("Gets or sets whether a header click sorts the list.")]
		[DefaultValue(true)]
		public bool AllowSorting
		{
			get { return m_AllowSorting; }
			set { m_AllowSorting = value; Invalidate(); }
		}

		[Category("Behavior")]
		[Description("Gets or sets whether the column headers offer the filter menu.")]
		[DefaultValue(true)]
		public bool AllowFiltering
		{
			get { return m_AllowFiltering; }
			set { m_AllowFiltering = value; Invalidate(); }
		}

		[Category("Behavior")]
		[Description("Gets or sets whether the columns are grouped in bands over several header rows.")]
		[DefaultValue(false)]
		public bool AllowBanding
		{
			get { return m_AllowBanding; }
			set
			{
				m_AllowBanding = value;
				// Only the banding cache is dropped, because the flat order does not depend on
				// banding.
				m_SortedColumnsHeaderBandingAllowed = null;
				IsColumnSizeChanged = true;
				Invalidate();
			}
		}

		[Category("Behavior")]
		[Description("Gets or sets whether equal cells of rows one below the other are shown once.")]
		[DefaultValue(false)]
		public bool AllowRowSpan
		{
			get { return m_AllowRowSpan; }
			set { m_AllowRowSpan = value; Invalidate(); }
		}

		[Category("Behavior")]
		[Description("Gets or sets whether the fixed line is shown even without fixed columns.")]
		[DefaultValue(false)]
		public bool AllowFixedColumnChange
		{
			get { return m_AllowFixedColumnChange; }
			set { m_AllowFixedColumnChange = value; Invalidate(); }
		}

		[Category("Behavior")]
		[Description("Gets or sets how many columns from the left stay in place while the others scroll.")]
		[DefaultValue(0)]
		public int FixedColumns
		{
			get { return m_FixedColumns; }
			set
			{
				// Negative counts become 0. Counts above the number of sized columns are capped by
				// FixedColumnsInternal.
				m_FixedColumns = Math.Max(0, value);
				IsColumnSizeChanged = true;
				Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("Gets or sets whether the grid header with the list's Text is shown.")]
		[DefaultValue(false)]
		public bool ShowHeader
		{
			get { return m_ShowHeader; }
			// The strips that change the rows area force a fresh layout, while ColumnHeaderExtend,
			// ShowInsertRow and the mode settings only repaint.
			set { m_ShowHeader = value; IsColumnSizeChanged = true; Invalidate(); }
		}

		[Category("Appearance")]
		[Description("Gets or sets whether the column header is shown.")]
		[DefaultValue(true)]
		public bool ShowColumnHeader
		{
			get { return m_ShowColumnHeader; }
			set { m_ShowColumnHeader = value; IsColumnSizeChanged = true; Invalidate(); }
		}

		[Category("Appearance")]
		[Description("Gets or sets whether the column header reaches the right edge.")]
		[DefaultValue(true)]
		public bool ColumnHeaderExtend
		{
			get { return m_ColumnHeaderExtend; }
			set { m_ColumnHeaderExtend = value; Invalidate(); }
		}

		[Category("Appearance")]
		[Description("Gets or sets whether the filter row is shown.")]
		[DefaultValue(false)]
		public bool ShowFilterRow
		{
			get { return m_ShowFilterRow; }
			set { m_ShowFilterRow = value; IsColumnSizeChanged = true; Invalidate(); }
		}

		[Category("Appearance")]
		[Description("Gets or sets whether the row headers are shown.")]
		[DefaultValue(false)]
		public bool ShowRowHeader
		{
			get { return m_ShowRowHeader; }
			set { m_ShowRowHeader = value; IsColumnSizeChanged = true; Invalidate(); }
		}

		[Category("Appearance")]
		[Description("Gets or sets whether the empty insert row is shown under the rows.")]
		[DefaultValue(false)]
		public bool ShowInsertRow
		{
			get { return m_ShowInsertRow; }
			set { m_ShowInsertRow = value; Invalidate(); }
		}

		[Category("Appearance")]
		[Description("Gets or sets whether the list navigator is shown.")]
		[DefaultValue(false)]
		public bool ShowListNavigator
		{
			get { return m_ShowListNavigator; }
			set { m_ShowListNavigator = value; IsColumnSizeChanged = true; Invalidate(); }
		}

		[Category("Appearance")]
		[Description("Gets or sets whether the status row is shown.")]
		[DefaultValue(false)]
		public bool ShowStatusRow
		{
			get { return m_ShowStatusRow; }
			set { m_ShowStatusRow = value; IsColumnSizeChanged = true; Invalidate(); }
		}

		[Category("Appearance")]
		[Description("Gets or sets whether the total row is shown.")]
		[DefaultValue(false)]
		public bool ShowTotalRow
		{
			get { return m_ShowTotalRow; }
			set { m_ShowTotalRow = value; IsColumnSizeChanged = true; Invalidate(); }
		}

		[Category("Appearance")]
		[Description("Gets or sets what the status row shows.")]
		[DefaultValue(OutlookListStatusRowMode.StatusRowText)]
		public OutlookListStatusRowMode StatusRowMode
		{
			get { return m_StatusRowMode; }
			set { m_StatusRowMode = value; Invalidate(); }
		}

		[Category("Appearance")]
		[Description("Gets or sets the text of the status row.")]
		[DefaultValue("")]
		public string StatusRowText
		{
			get { return m_StatusRowText; }
			// null is stored as an empty string.
			set { m_StatusRowText = value == null ? string.Empty : value; Invalidate(); }
		}

		[Category("Appearance")]
		[Description("Gets or sets which shadow is drawn.")]
		[DefaultValue(OutlookListShadowMode.None)]
		public OutlookListShadowMode ShadowMode
		{
			get { return m_ShadowMode; }
			set { m_ShadowMode = value; Invalidate(); }
		}

		#endregion
	}
}
