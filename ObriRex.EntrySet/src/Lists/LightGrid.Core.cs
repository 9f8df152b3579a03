using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Controls;
using ObriRex.EntrySet.Lists.Design;
using ObriRex.EntrySet.Lists.LightGridInternal;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// The piece of the grid that holds its fields, its constructor and properties, the filter
	/// table behind rows, filtering, sorting and totals, the binding to a data source, the cell
	/// editors and the filter and total row menus. LightGrid.cs holds the selection and total
	/// functions, LightGrid.EventHandlers.cs and LightGrid.Delegates.cs the events,
	/// LightGrid.AutoResizeColumn.cs the automatic column resizing and LightGrid.Paint.cs the
	/// layout, painting, mouse and keyboard.
	/// </summary>
	public partial class LightGrid
	{
		#region Members

		// rows and columns
		private LightGridColumnCollection m_Columns;
		private LightGridRowCollection m_Rows;
		/// <summary>
		/// The rows in their order: LightGridRow objects, or in virtual mode the bound data items.
		/// The filter table holds one line per entry at the same position.
		/// </summary>
		internal ArrayList m_DataSourceInternal = new ArrayList();
		private DataTableEx m_FilterDataTable;
		private DataView m_FilterDataView;
		private LightGridRow m_InsertRow;
		private LightGridRow m_FilterRow;
		private List<LightGridRow> m_DrawedRows = new List<LightGridRow>();

		// selection
		/// <summary>
		/// The index in Rows of the row selected last; it starts at the first row, since the
		/// selection reads the row at this index whenever the rows reach it.
		/// </summary>
		private int m_SelectedRowIndex = 0;
		internal int m_SelectedCellIndex = -1;
		private List<LightGridRow> m_SelectedRows = new List<LightGridRow>();
		private LightGridRow[] m_LastSelectedRows = new LightGridRow[0];
		private LightGridRow m_Selected;
		private LightGridCell m_LastSelectedCell;
		private LightGridRow m_FocusedRow;
		private LightGridCell m_FocusedCell;
		private int m_SelectedRowViewIndex = -1;
		private int m_LastSelectedRowViewIndex = -1;
		private int m_LastSelectedRowWithShiftAndControlKey = -1;
		private bool m_UnselectedRowMode = false;
		private bool m_CancelSelect = false;
		private bool m_CancelEdit = false;
		private bool m_CancelCheck = false;
		private LightGridState m_State = LightGridState.None;

		// editing
		private bool m_ActivateEmbeddedControl = false;
		private int m_ActivateEmbeddedControlColumnIndex = -1;
		private LightGridCell m_ActivateEmbeddedControlCell;
		private LightGridRow m_ActivateEmbeddedControlRow;
		private ILightGridEditControl m_EditControl;
		private LightGridRow m_EditingRow;

		// binding
		private object m_DataSource;
		private string m_DataMember = string.Empty;
		private CurrencyManager m_CurrencyManager;
		private bool m_BindData = false;
		private bool m_BindingSynchronization = true;
		private bool m_BindingContextPositionChanging = false;
		private bool m_BindingContextEditingRow = false;
		internal bool m_BindingContextDeletingRow = false;

		// state
		internal bool m_Disposed = false;
		private bool m_Initializing = false;
		private bool m_IsFilterChanged = true;
		private bool m_IsColumnSizeChanged = true;
		internal int m_LastWidth = 0;

		// styles
		private LightGridStyle m_Style;
		private LightGridThemeStyle m_ThemeStyle;
		private LightGridScrollBarTheme m_LastScrollbarTheme;
		private LightGridLocalization m_Localization;
		private ImageList m_ImageList;

		// scrolling
		private IScrollbar m_ScrollBarH;
		private IScrollbar m_ScrollBarV;
		private int m_ScrollBarHValue = 0;
		private LightGridScrollBarBox m_ScrollBarBox;

		// total and status rows
		private double m_TotalRowValue = Double.MinValue;
		private LightGridTotalRowFunction m_TotalRowFunctionValue = LightGridTotalRowFunction.None;
		private LightGridColumn m_TotalRowColumn;
		private LightGridStatusRowMode m_StatusRowMode = LightGridStatusRowMode.StatusRowText;
		private string m_StatusRowText = string.Empty;

		// menus
		private LightGridFilterMenu m_FilterMenu;
		private bool m_FilterMenuHasCheckboxes = false;
		private LightGridTotalRowFunctionsMenu m_TotalRowFunctionsMenu;
		private TextBox m_RecordSearchTextBox;

		// options
		private bool m_AllowEditing = true;
		private bool m_AllowBanding = false;
		private bool m_AllowUpdate = true;
		private bool m_AllowMultiselect = true;
		private bool m_AllowAutomaticColumnResizing = false;
		private bool m_ShowGridHeader = true;
		private bool m_ShowColumnHeader = true;
		private bool m_ShowFilterRow = true;
		private bool m_ShowInsertRow = false;
		private bool m_ShowFxRow = false;
		private bool m_ShowTotalRow = true;
		private bool m_ShowStatusRow = true;
		private bool m_ShowListNavigator = true;
		private bool m_ShowRowHeader = true;
		private int m_FixedColumns = 0;
		private LightGridSelectionMode m_SelectionMode = LightGridSelectionMode.One;
		private LightGridEditMode m_EditMode = LightGridEditMode.AfterFocus;
		private LightGridMode m_Mode = LightGridMode.Normal;

		private LightGridDesigner m_Designer;

		#endregion

		#region Constructor / Dispose

		/// <summary>
		/// Creates a grid with no columns and no rows. The style is created before the columns so
		/// that the columns collection can read the header height at once.
		/// </summary>
		public LightGrid()
		{
			// Runs the licence check for this control type. RuntimeEngine.EvalEnd, read by the
			// paint and mouse methods, decides whether the grid works outside the designer.
			RuntimeEngine.Run(GetType(), this);

			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.Selectable, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			this.Style = new LightGridStyle();
			this.ThemeStyle = new LightGridThemeStyle();
			this.Localization = new LightGridLocalization();

			m_FilterDataTable = new DataTableEx();
			m_Columns = new LightGridColumnCollection(this);
			m_Columns.ChangedEvent += new ChangeEventHandler(Columns_ChangedEvent);
			m_Rows = new LightGridRowCollection(this);
			m_Rows.ChangedEvent += new ChangeEventHandler(Rows_ChangedEvent);
			DataTableInit();

			m_RecordSearchTextBox = new TextBox();
			m_RecordSearchTextBox.Visible = false;
			m_RecordSearchTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			m_RecordSearchTextBox.KeyDown += new KeyEventHandler(RecordSearchTextBox_KeyDown);
			this.Controls.Add(m_RecordSearchTextBox);

			m_ScrollBarBox = new LightGridScrollBarBox();
			m_ScrollBarBox.Visible = false;
			this.Controls.Add(m_ScrollBarBox);

			CreateScrollBars();

			this.Size = new Size(400, 250);
		}

		protected override void Dispose(bool disposing)
		{
			// Repeated calls do nothing; OnPaint also checks m_Disposed, so a late paint message
			// draws nothing.
			if (!m_Disposed)
			{
				DestroyAll();
				m_Disposed = true;
				if (m_CurrencyManager != null)
				{
					m_CurrencyManager.ListChanged -= new ListChangedEventHandler(CurrencyManager_ListChanged);
					m_CurrencyManager.PositionChanged -= new EventHandler(CurrencyManager_PositionChanged);
					m_CurrencyManager = null;
				}
				this.Style = null;
				this.ThemeStyle = null;
				this.Localization = null;
			}
			base.Dispose(disposing);
		}

		#endregion

		#region ISupportInitialize

		/// <summary>
		/// Between BeginInit and EndInit the designer sets properties; rows added meanwhile raise
		/// no events and nothing is painted.
		/// </summary>
		public void BeginInit()
		{
			m_Initializing = true;
		}

		public void EndInit()
		{
			m_Initializing = false;
			m_IsColumnSizeChanged = true;
			m_IsFilterChanged = true;
			Invalidate();
		}

		[Browsable(false)]
		internal bool Initializing
		{
			get { return m_Initializing; }
		}

		internal bool IsDesignMode
		{
			get { return DesignMode; }
		}

		#endregion

		#region Style properties

		/// <summary>
		/// Repaints the grid on any style change.
		/// </summary>
		private void OnInvalidateStyle(object sender, EventArgs e)
		{
			m_IsColumnSizeChanged = true;
			Invalidate();
		}

		[Category("Appearance")]
		[Description("Gets or sets the style of the grid.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LightGridStyle Style
		{
			get { return m_Style; }
			set
			{
				if (m_Style != null)
					m_Style.OnInvalidate -= new EventHandler(OnInvalidateStyle);
				m_Style = value;
				if (m_Style != null)
					m_Style.OnInvalidate += new EventHandler(OnInvalidateStyle);
				m_IsColumnSizeChanged = true;
				Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("Gets or sets the theme of the grid.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LightGridThemeStyle ThemeStyle
		{
			get { return m_ThemeStyle; }
			set
			{
				if (m_ThemeStyle != null)
					m_ThemeStyle.OnInvalidate -= new EventHandler(OnInvalidateThemeStyle);
				m_ThemeStyle = value;
				if (m_ThemeStyle != null)
				{
					m_ThemeStyle.OnInvalidate += new EventHandler(OnInvalidateThemeStyle);
					OnInvalidateThemeStyle(m_ThemeStyle, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// A new scroll bar theme replaces the scroll bars.
		/// </summary>
		private void OnInvalidateThemeStyle(object sender, EventArgs e)
		{
			if (m_ScrollBarH != null && m_ThemeStyle.ScrollbarTheme != m_LastScrollbarTheme)
				CreateScrollBars();
			Invalidate();
		}

		[Category("Appearance")]
		[Description("Gets or sets the texts of the filter row, the filter menu and the total row.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LightGridLocalization Localization
		{
			get { return m_Localization; }
			set
			{
				if (m_Localization != null)
					m_Localization.OnInvalidate -= new EventHandler(OnInvalidateStyle);
				m_Localization = value;
				if (m_Localization != null)
					m_Localization.OnInvalidate += new EventHandler(OnInvalidateStyle);
				Invalidate();
			}
		}

		[Category("Appearance")]
		[DefaultValue(null)]
		[Description("Gets or sets the images the cells show by their ImageIndex.")]
		public ImageList ImageList
		{
			get { return m_ImageList; }
			set
			{
				m_ImageList = value;
				Invalidate();
			}
		}

		#endregion

		#region Layout properties

		private void SetShow(ref bool field, bool value)
		{
			field = value;
			m_IsColumnSizeChanged = true;
			Invalidate();
		}

		[Category("Appearance"), DefaultValue(true), Description("Gets or sets whether the grid header is shown.")]
		public bool ShowGridHeader
		{
			get { return m_ShowGridHeader; }
			set { SetShow(ref m_ShowGridHeader, value); }
		}

		[Category("Appearance"), DefaultValue(true), Description("Gets or sets whether the column header is shown.")]
		public bool ShowColumnHeader
		{
			get { return m_ShowColumnHeader; }
			set { SetShow(ref m_ShowColumnHeader, value); }
		}

		[Category("Appearance"), DefaultValue(true), Description("Gets or sets whether the filter row is shown.")]
		public bool ShowFilterRow
		{
			get { return m_ShowFilterRow; }
			set { SetShow(ref m_ShowFilterRow, value); }
		}

		[Category("Appearance"), DefaultValue(false), Description("Gets or sets whether the insert row is shown.")]
		public bool ShowInsertRow
		{
			get { return m_ShowInsertRow; }
			set
			{
				if (!value)
					m_InsertRow = null;
				SetShow(ref m_ShowInsertRow, value);
			}
		}

		[Category("Appearance"), DefaultValue(false), Description("Gets or sets whether the fx row with the function of each column is shown.")]
		public bool ShowFxRow
		{
			get { return m_ShowFxRow; }
			set { SetShow(ref m_ShowFxRow, value); }
		}

		[Category("Appearance"), DefaultValue(true), Description("Gets or sets whether the total row is shown.")]
		public bool ShowTotalRow
		{
			get { return m_ShowTotalRow; }
			set { SetShow(ref m_ShowTotalRow, value); }
		}

		[Category("Appearance"), DefaultValue(true), Description("Gets or sets whether the status row is shown.")]
		public bool ShowStatusRow
		{
			get { return m_ShowStatusRow; }
			set { SetShow(ref m_ShowStatusRow, value); }
		}

		[Category("Appearance"), DefaultValue(true), Description("Gets or sets whether the list navigator is shown.")]
		public bool ShowListNavigator
		{
			get { return m_ShowListNavigator; }
			set { SetShow(ref m_ShowListNavigator, value); }
		}

		[Category("Appearance"), DefaultValue(true), Description("Gets or sets whether the row header is shown.")]
		public bool ShowRowHeader
		{
			get { return m_ShowRowHeader; }
			set { SetShow(ref m_ShowRowHeader, value); }
		}

		/// <summary>
		/// Gets or sets the number of columns (bands, when banding is allowed) that stay in place
		/// while the others scroll.
		/// </summary>
		[Category("Layout"), DefaultValue(0), Description("Gets or sets the number of columns that do not scroll.")]
		public int FixedColumns
		{
			get { return m_FixedColumns; }
			set
			{
				if (value < 0)
					value = 0;
				m_FixedColumns = value;
				m_IsColumnSizeChanged = true;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets the number of columns shown: visible ones whose parent columns are expanded.
		/// </summary>
		[Browsable(false)]
		public int VisibleColumns
		{
			get
			{
				int count = 0;
				foreach (LightGridColumn column in m_Columns)
				{
					if (column.Visible && column.IsParentExpanded())
						count++;
				}
				return count;
			}
		}

		/// <summary>
		/// Gets the width of the row header; 0 while it is hidden.
		/// </summary>
		[Browsable(false)]
		public int RowHeaderWidth
		{
			get
			{
				if (!m_ShowRowHeader || m_Style == null)
					return 0;
				return m_Style.RowHeaderStyle.Width;
			}
		}

		[Category("Behavior"), DefaultValue(false), Description("Gets or sets whether columns are grouped in bands.")]
		public bool AllowBanding
		{
			get { return m_AllowBanding; }
			set
			{
				m_AllowBanding = value;
				m_IsColumnSizeChanged = true;
				Invalidate();
			}
		}

		[Category("Behavior"), DefaultValue(false), Description("Gets or sets whether a change of the grid's width is shared among the columns that allow it.")]
		public bool AllowAutomaticColumnResizing
		{
			get { return m_AllowAutomaticColumnResizing; }
			set
			{
				m_AllowAutomaticColumnResizing = value;
				m_LastWidth = this.Width;
			}
		}

		#endregion

		#region Behavior properties

		[Category("Behavior"), DefaultValue(true), Description("Gets or sets whether cells can be edited.")]
		public bool AllowEditing
		{
			get { return m_AllowEditing; }
			set
			{
				m_AllowEditing = value;
				Invalidate();
			}
		}

		/// <summary>
		/// While false, changes of cells are stored without repainting, so many changes can be
		/// made at once; setting it true repaints.
		/// </summary>
		[Browsable(false), DefaultValue(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool AllowUpdate
		{
			get { return m_AllowUpdate; }
			set
			{
				m_AllowUpdate = value;
				if (value)
					Invalidate();
			}
		}

		[Category("Behavior"), DefaultValue(true), Description("Gets or sets whether Shift selects a range of rows in MultiExtended mode.")]
		public bool AllowMultiselect
		{
			get { return m_AllowMultiselect; }
			set { m_AllowMultiselect = value; }
		}

		[Category("Behavior"), DefaultValue(LightGridSelectionMode.One), Description("Gets or sets how rows are selected.")]
		public LightGridSelectionMode SelectionMode
		{
			get { return m_SelectionMode; }
			set
			{
				m_SelectionMode = value;
				if (m_Rows != null)
					m_Rows.ClearSelection();
				Invalidate();
			}
		}

		[Category("Behavior"), DefaultValue(LightGridEditMode.AfterFocus), Description("Gets or sets which click opens the editor of a cell.")]
		public LightGridEditMode EditMode
		{
			get { return m_EditMode; }
			set { m_EditMode = value; }
		}

		/// <summary>
		/// In virtual mode the rows are made only when they are read; the bound items stay in the
		/// filter table until then.
		/// </summary>
		[Category("Behavior"), DefaultValue(LightGridMode.Normal), Description("Gets or sets whether rows are made only when they are read.")]
		public LightGridMode Mode
		{
			get { return m_Mode; }
			set
			{
				if (m_Mode == value)
					return;
				m_Mode = value;
				m_BindData = true;
				Invalidate();
			}
		}

		[Category("Behavior"), DefaultValue(LightGridStatusRowMode.StatusRowText), Description("Gets or sets what the status row shows.")]
		public LightGridStatusRowMode StatusRowMode
		{
			get { return m_StatusRowMode; }
			set
			{
				m_StatusRowMode = value;
				Invalidate();
			}
		}

		[Category("Appearance"), DefaultValue(""), Localizable(true), Description("Gets or sets the text of the status row.")]
		public string StatusRowText
		{
			get { return m_StatusRowText; }
			set
			{
				m_StatusRowText = (value == null) ? string.Empty : value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the column the total row totals; the function comes from TotalRowFunction.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public LightGridColumn TotalRowColumn
		{
			get { return m_TotalRowColumn; }
			set
			{
				m_TotalRowColumn = value;
				TotalRowProcessing();
				Invalidate();
			}
		}

		[Category("Behavior"), DefaultValue(LightGridTotalRowFunction.None), Description("Gets or sets the function the total row shows.")]
		public LightGridTotalRowFunction TotalRowFunction
		{
			get { return m_TotalRowFunctionValue; }
			set { TotalRowFunctionSelected(value); }
		}

		/// <summary>
		/// Gets the value the total row shows; Double.MinValue when it shows none.
		/// </summary>
		[Browsable(false)]
		public double TotalRowValue
		{
			get { return m_TotalRowValue; }
		}

		internal LightGridDesigner Designer
		{
			get { return m_Designer; }
			set { m_Designer = value; }
		}

		internal IScrollbar SystemHScrollBar
		{
			get { return m_ScrollBarH; }
		}

		internal IScrollbar SystemVScrollBar
		{
			get { return m_ScrollBarV; }
		}

		#endregion

		#region Rows and columns

		[Category("Data")]
		[Description("Gets the columns of the grid.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(LightGridColumnCollectionEditor), typeof(UITypeEditor))]
		public LightGridColumnCollection Columns
		{
			get { return m_Columns; }
		}

		[Category("Data")]
		[Description("Gets the rows of the grid.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(System.ComponentModel.Design.CollectionEditor), typeof(UITypeEditor))]
		public LightGridRowCollection Rows
		{
			get { return m_Rows; }
		}

		/// <summary>
		/// Makes a row of this grid with one empty cell per column; the row is not added.
		/// </summary>
		public LightGridRow CreateNewRow()
		{
			LightGridRow row = new LightGridRow(this);
			for (int i = 0; i < m_Columns.Count; i++)
			{
				row.Cells.Add(new LightGridCell());
			}
			return row;
		}

		/// <summary>
		/// Gets or sets the empty row at the top in which new rows are typed. It is made again
		/// when it is read while null, so setting null after a change of the columns renews it.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public LightGridRow InsertRow
		{
			get
			{
				if (m_InsertRow == null && m_ShowInsertRow && m_Columns != null && m_Columns.Count > 0)
				{
					m_InsertRow = CreateNewRow();
					m_InsertRow.IsInsertRow = true;
				}
				return m_InsertRow;
			}
			set { m_InsertRow = value; }
		}

		/// <summary>
		/// The row the filter row editors stand on; it holds no data and is not in Rows.
		/// </summary>
		private LightGridRow FilterRow
		{
			get
			{
				if (m_FilterRow == null || m_FilterRow.Cells.Count != m_Columns.Count)
					m_FilterRow = CreateNewRow();
				return m_FilterRow;
			}
		}

		/// <summary>
		/// Gets the rows painted last, from the first one shown down.
		/// </summary>
		internal List<LightGridRow> DrawedRows
		{
			get { return m_DrawedRows; }
		}

		/// <summary>
		/// Gets the rows that pass the filters, in the order they are shown.
		/// </summary>
		internal LightGridRow[] VisibleRows
		{
			get
			{
				if (m_IsFilterChanged)
					FilterProcessing();
				LightGridRow[] rows = new LightGridRow[m_FilterDataView.Count];
				for (int i = 0; i < m_FilterDataView.Count; i++)
					rows[i] = GetViewRow(i);
				return rows;
			}
		}

		/// <summary>
		/// Returns the row at a position of the filtered, sorted view. In virtual mode the row is
		/// made through the rows collection when it is not made yet.
		/// </summary>
		internal LightGridRow GetViewRow(int viewIndex)
		{
			DataRowEx dataRow = (DataRowEx)m_FilterDataView[viewIndex].Row;
			if (dataRow.LightGridRow == null && m_Mode == LightGridMode.Virtual)
			{
				LightGridRow row = m_Rows[m_FilterDataTable.Rows.IndexOf(dataRow)];
				return row;
			}
			return dataRow.LightGridRow;
		}

		/// <summary>
		/// Keeps the filter table in step with cells changed from code, and reports the change.
		/// </summary>
		private void Rows_ChangedEvent(object sender, ChangeEventArgs e)
		{
			if (e.ChangedType == ChangedTypes.CellChange && e.Row != null && !e.Row.IsInsertRow && m_FilterDataTable.Rows.Find(e.Row.GUID) != null)
			{
				AddNewFilterDataTableRow(e.Row, -1, false);
			}
			OnRowsChange(this, e);
		}

		private void Columns_ChangedEvent(object sender, ChangeEventArgs e)
		{
			m_IsColumnSizeChanged = true;
			OnColumnsChange(this, e);
		}

		#endregion

		#region Filter table

		/// <summary>
		/// Gets or sets the table behind the rows: a "glGUID" key column with each row's GUID and
		/// one column per grid column, named by the column's GUID, holding the cell data in the
		/// column's type. Filters, sorting and totals work on it.
		/// </summary>
		internal DataTableEx FilterDataTable
		{
			get { return m_FilterDataTable; }
			set { m_FilterDataTable = value; }
		}

		/// <summary>
		/// Gets the view of the filter table with the filters and the sort of the grid.
		/// </summary>
		internal DataView FilterDataView
		{
			get { return m_FilterDataView; }
		}

		/// <summary>
		/// Sets the filter table up: its key, a column for each grid column, a line for each row
		/// the grid holds, and the view with the current sort.
		/// </summary>
		internal void DataTableInit()
		{
			if (m_FilterDataTable == null)
				m_FilterDataTable = new DataTableEx();

			m_FilterDataTable.PrimaryKey = new DataColumn[] { m_FilterDataTable.Columns["glGUID"] };

			foreach (LightGridColumn column in m_Columns)
			{
				AddNewFilterDataTableColumn(column);
			}

			if (m_Mode == LightGridMode.Normal)
			{
				for (int i = 0; i < m_DataSourceInternal.Count; i++)
				{
					LightGridRow row = m_DataSourceInternal[i] as LightGridRow;
					if (row != null)
						AddNewFilterDataTableRow(row, i, false);
				}
			}
			else if (m_DataSourceInternal.Count > 0)
			{
				// Virtual rows live only in the filter table, so a new table is filled by binding
				// again.
				m_BindData = true;
			}

			string sort = (m_FilterDataView != null) ? m_FilterDataView.Sort : string.Empty;
			m_FilterDataView = new DataView(m_FilterDataTable);
			try
			{
				m_FilterDataView.Sort = sort;
			}
			catch (Exception)
			{
				m_FilterDataView.Sort = string.Empty;
			}
			m_IsFilterChanged = true;
		}

		/// <summary>
		/// Returns the type the filter table keeps the data of a column in.
		/// </summary>
		private static Type GetFilterDataType(LightGridColumn column)
		{
			switch (column.DataType)
			{
				case LightGridColumnDataType.Number:
					return typeof(double);
				case LightGridColumnDataType.Date:
					return typeof(DateTime);
				case LightGridColumnDataType.Boolean:
					return typeof(bool);
				default:
					return typeof(string);
			}
		}

		internal void AddNewFilterDataTableColumn(LightGridColumn column)
		{
			if (m_FilterDataTable.Columns.Contains(column.GUIDToString))
				return;
			m_FilterDataTable.Columns.Add(new DataColumn(column.GUIDToString, GetFilterDataType(column)));
			m_IsFilterChanged = true;
		}

		internal void RemoveFilterDataTableColumn(LightGridColumn column)
		{
			if (!m_FilterDataTable.Columns.Contains(column.GUIDToString))
				return;

			// A view that still names the column would fail on its next read.
			if (m_FilterDataView != null)
			{
				if (m_FilterDataView.RowFilter.IndexOf(column.GUIDToString) >= 0)
					m_FilterDataView.RowFilter = string.Empty;
				if (m_FilterDataView.Sort.IndexOf(column.GUIDToString) >= 0)
					m_FilterDataView.Sort = string.Empty;
			}
			if (m_FilterDataTable.DefaultView.Sort.IndexOf(column.GUIDToString) >= 0)
				m_FilterDataTable.DefaultView.Sort = string.Empty;
			m_FilterDataTable.Columns.Remove(column.GUIDToString);
			if (m_TotalRowColumn == column)
				m_TotalRowColumn = null;
			m_IsFilterChanged = true;
		}

		/// <summary>
		/// Puts a row's data into the filter table. An existing line of the row, found by its
		/// GUID, is updated; otherwise a line is inserted at index, or added when index is out of
		/// range. newRow tells that the row has just been added to the rows.
		/// </summary>
		internal void AddNewFilterDataTableRow(LightGridRow row, int index, bool newRow)
		{
			DataRowEx dataRow = (DataRowEx)m_FilterDataTable.Rows.Find(row.GUID);
			bool insert = (dataRow == null);
			if (insert)
			{
				dataRow = (DataRowEx)m_FilterDataTable.NewRow();
				dataRow["glGUID"] = row.GUID;
			}

			foreach (LightGridColumn column in m_Columns)
			{
				if (!m_FilterDataTable.Columns.Contains(column.GUIDToString))
					continue;
				object value = GetFilterValue(row.Cells[column.Index], column);
				try
				{
					dataRow[column.GUIDToString] = value;
				}
				catch (Exception)
				{
					dataRow[column.GUIDToString] = DBNull.Value;
				}
				column.IsFilterChanged = true;
			}
			dataRow.LightGridRow = row;

			if (insert)
			{
				if (index < 0 || index >= m_FilterDataTable.Rows.Count)
					m_FilterDataTable.Rows.Add(dataRow);
				else
					m_FilterDataTable.Rows.InsertAt(dataRow, index);
			}
			m_IsFilterChanged = true;
		}

		/// <summary>
		/// The data of a cell as its column keeps it: the text for strings, the value for the
		/// other types, read from the text when the value is not of the type.
		/// </summary>
		private static object GetFilterValue(LightGridCell cell, LightGridColumn column)
		{
			if (cell == null)
				return DBNull.Value;

			switch (column.DataType)
			{
				case LightGridColumnDataType.Number:
				{
					double number;
					if (cell.Value != null && cell.Value != DBNull.Value && !(cell.Value is string))
					{
						try
						{
							return Convert.ToDouble(cell.Value, CultureInfo.InvariantCulture);
						}
						catch (Exception)
						{
						}
					}
					string text = (cell.Value is string) ? (string)cell.Value : cell.Text;
					if (double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out number) ||
						double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out number))
						return number;
					return DBNull.Value;
				}
				case LightGridColumnDataType.Date:
				{
					if (cell.Value is DateTime)
						return cell.Value;
					string text;
					object value;
					if (LightGridHelper.GetDateTimeByObject(cell.Value != null ? cell.Value : cell.Text, column.Format, out text, out value) && value is DateTime)
						return value;
					return DBNull.Value;
				}
				case LightGridColumnDataType.Boolean:
				{
					if (cell.Value is bool)
						return cell.Value;
					bool check;
					if (bool.TryParse(cell.Value != null ? cell.Value.ToString() : cell.Text, out check))
						return check;
					return DBNull.Value;
				}
				default:
					if (cell.Text == string.Empty && cell.Value != null)
						return cell.Value.ToString();
					return cell.Text;
			}
		}

		#endregion

		#region Filter

		/// <summary>
		/// Gets or sets whether the filters must be applied again before the rows are shown.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsFilterChanged
		{
			get { return m_IsFilterChanged; }
			set
			{
				m_IsFilterChanged = value;
				if (value)
					Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets whether the columns must be laid out again.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsColumnSizeChanged
		{
			get { return m_IsColumnSizeChanged; }
			set
			{
				m_IsColumnSizeChanged = value;
				if (value)
					Invalidate();
			}
		}

		/// <summary>
		/// Applies the filters of all columns to the view of the filter table: the filter row
		/// cell, the texts checked in the filter menu and its text filters, joined with AND. The
		/// totals follow the new view.
		/// </summary>
		internal void FilterProcessing()
		{
			try
			{
				m_IsFilterChanged = false;
				List<string> conditions = new List<string>();
				foreach (LightGridColumn column in m_Columns)
				{
					if (!m_FilterDataTable.Columns.Contains(column.GUIDToString))
						continue;
					AddColumnFilter(column, conditions);
				}
				string rowFilter = string.Join(" AND ", conditions.ToArray());
				if (m_FilterDataView.RowFilter != rowFilter)
					m_FilterDataView.RowFilter = rowFilter;

				// Rows filtered out are no longer selected.
				for (int i = m_SelectedRows.Count - 1; i >= 0; i--)
				{
					LightGridRow row = m_SelectedRows[i];
					if (!row.IsInsertRow && FindViewIndex(row) < 0)
						UnselectRow(row);
				}
				if (m_FocusedRow != null && !m_FocusedRow.IsInsertRow && FindViewIndex(m_FocusedRow) < 0)
					m_FocusedRow = null;

				TotalRowProcessing();
				UpdateScrollbars();
			}
			catch (Exception ex)
			{
				ErrorProcessing(ex);
			}
		}

		/// <summary>
		/// Returns the position of a row in the filtered, sorted view; -1 when it is filtered out.
		/// </summary>
		internal int FindViewIndex(LightGridRow row)
		{
			for (int i = 0; i < m_FilterDataView.Count; i++)
			{
				if (((DataRowEx)m_FilterDataView[i].Row).LightGridRow == row)
					return i;
			}
			return -1;
		}

		private static string Quote(string text)
		{
			return "'" + text.Replace("'", "''") + "'";
		}

		/// <summary>
		/// Escapes the wildcard characters of a LIKE pattern.
		/// </summary>
		private static string LikeText(string text)
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			foreach (char c in text)
			{
				if (c == '*' || c == '%' || c == '[' || c == ']')
					builder.Append('[').Append(c).Append(']');
				else if (c == '\'')
					builder.Append("''");
				else
					builder.Append(c);
			}
			return builder.ToString();
		}

		private void AddColumnFilter(LightGridColumn column, List<string> conditions)
		{
			string field = "[" + column.GUIDToString + "]";
			string textField = (column.DataType == LightGridColumnDataType.String) ? field : "CONVERT(" + field + ", 'System.String')";
			string blanks = m_Localization.FilterMenu.Blanks;

			// the filter row cell
			string filteredValue = column.FilteredValue;
			if (filteredValue != string.Empty && filteredValue != m_Localization.FilterMenu.SelectAll)
			{
				if (filteredValue == blanks)
				{
					conditions.Add("(" + field + " IS NULL OR " + textField + " = '')");
				}
				else
				{
					switch (column.DataType)
					{
						case LightGridColumnDataType.Boolean:
							CheckState state = GetCheckState(filteredValue);
							if (state != CheckState.Indeterminate)
								conditions.Add(field + " = " + (state == CheckState.Checked ? "true" : "false"));
							break;
						case LightGridColumnDataType.Number:
							double number;
							if (double.TryParse(filteredValue, NumberStyles.Any, CultureInfo.CurrentCulture, out number))
								conditions.Add(field + " = " + number.ToString("R", CultureInfo.InvariantCulture));
							else
								conditions.Add(textField + " LIKE '" + LikeText(filteredValue) + "*'");
							break;
						case LightGridColumnDataType.Date:
							DateTime date;
							if (DateTime.TryParse(filteredValue, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
								conditions.Add("(" + field + " >= #" + date.Date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "# AND " + field + " < #" + date.Date.AddDays(1).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "#)");
							break;
						default:
							conditions.Add(textField + " LIKE '" + LikeText(filteredValue) + "*'");
							break;
					}
				}
			}

			// the texts checked in the filter menu
			if (column.HasFilterMenuCheckboxItems)
			{
				Hashtable checkedItems;
				column.GetFilterMenuCheckboxItems(out checkedItems, false);
				List<string> texts = new List<string>();
				bool withBlanks = false;
				foreach (object key in checkedItems.Keys)
				{
					if (key.ToString() == string.Empty)
						withBlanks = true;
					else
						texts.Add(Quote(key.ToString()));
				}
				string condition = (texts.Count > 0) ? textField + " IN (" + string.Join(", ", texts.ToArray()) + ")" : "1 = 0";
				if (withBlanks)
					condition = "(" + condition + " OR " + field + " IS NULL OR " + textField + " = '')";
				conditions.Add(condition);
			}

			// the text filters of the filter menu
			foreach (DictionaryEntry entry in column.FilterMenuTextFilterItems)
			{
				LightGridFilterMenuItem item = entry.Value as LightGridFilterMenuItem;
				if (item == null || item.FilterText == string.Empty)
					continue;
				string like = LikeText(item.FilterText);
				switch ((LightGridFilterMenuItemType)entry.Key)
				{
					case LightGridFilterMenuItemType.Equals:
						conditions.Add(textField + " = " + Quote(item.FilterText));
						break;
					case LightGridFilterMenuItemType.DoesNotEqual:
						conditions.Add("(" + field + " IS NULL OR " + textField + " <> " + Quote(item.FilterText) + ")");
						break;
					case LightGridFilterMenuItemType.BeginsWith:
						conditions.Add(textField + " LIKE '" + like + "*'");
						break;
					case LightGridFilterMenuItemType.DoesNotBeginWith:
						conditions.Add("(" + field + " IS NULL OR " + textField + " NOT LIKE '" + like + "*')");
						break;
					case LightGridFilterMenuItemType.Contains:
						conditions.Add(textField + " LIKE '*" + like + "*'");
						break;
					case LightGridFilterMenuItemType.DoesNotContain:
						conditions.Add("(" + field + " IS NULL OR " + textField + " NOT LIKE '*" + like + "*')");
						break;
					case LightGridFilterMenuItemType.EndsWith:
						conditions.Add(textField + " LIKE '*" + like + "'");
						break;
					case LightGridFilterMenuItemType.DoesNotEndWith:
						conditions.Add("(" + field + " IS NULL OR " + textField + " NOT LIKE '*" + like + "')");
						break;
				}
			}
		}

		#endregion

		#region Sort

		/// <summary>
		/// Sorts the rows by a column. The column is marked sorted in that direction and every
		/// other column is marked unsorted.
		/// </summary>
		internal void SortColumnProcessing(int columnIndex, SortDirection direction)
		{
			if (columnIndex < 0 || columnIndex >= m_Columns.Count)
				return;

			foreach (LightGridColumn column in m_Columns)
				column.IsSorted = false;

			LightGridColumn sortColumn = m_Columns[columnIndex];
			sortColumn.IsSorted = true;
			sortColumn.LastSortState = direction;
			m_FilterDataView.Sort = "[" + sortColumn.GUIDToString + "]" + (direction == SortDirection.Ascending ? " ASC" : " DESC");
			Invalidate();
		}

		/// <summary>
		/// Sorts by the column at index, ascending, or the other way when it is sorted ascending
		/// already; -1 removes the sort.
		/// </summary>
		public void SortColumn(int columnIndex)
		{
			if (columnIndex < 0 || columnIndex >= m_Columns.Count)
			{
				foreach (LightGridColumn column in m_Columns)
					column.IsSorted = false;
				if (m_FilterDataView != null)
					m_FilterDataView.Sort = string.Empty;
				Invalidate();
				return;
			}

			LightGridColumn sortColumn = m_Columns[columnIndex];
			if (sortColumn.IsSorted && sortColumn.LastSortState == SortDirection.Ascending)
				SortColumnProcessing(columnIndex, SortDirection.Descending);
			else
				SortColumnProcessing(columnIndex, SortDirection.Ascending);
		}

		/// <summary>
		/// Removes the sort of a column; the rows go back to their own order.
		/// </summary>
		internal void ClearSort(int columnIndex)
		{
			if (columnIndex < 0 || columnIndex >= m_Columns.Count)
				return;
			m_Columns[columnIndex].IsSorted = false;
			m_FilterDataView.Sort = string.Empty;
		}

		/// <summary>
		/// Drops a sort by a column the grid no longer has.
		/// </summary>
		internal void CheckSortedColumns()
		{
			if (m_FilterDataView == null || m_FilterDataView.Sort == string.Empty)
				return;
			foreach (LightGridColumn column in m_Columns)
			{
				if (column.IsSorted && m_FilterDataView.Sort.IndexOf(column.GUIDToString) >= 0 && m_FilterDataTable.Columns.Contains(column.GUIDToString))
					return;
			}
			m_FilterDataView.Sort = string.Empty;
		}

		#endregion

		#region Total row

		/// <summary>
		/// Called by the total row functions menu with the function picked.
		/// </summary>
		internal void TotalRowFunctionSelected(LightGridTotalRowFunction function)
		{
			m_TotalRowFunctionValue = function;
			TotalRowProcessing();
			Invalidate();
		}

		internal void DestroyTotalRowFunctionsMenu()
		{
			if (m_TotalRowFunctionsMenu != null)
			{
				m_TotalRowFunctionsMenu.DestroyPopupContainer();
				this.Controls.Remove(m_TotalRowFunctionsMenu);
				m_TotalRowFunctionsMenu.Dispose();
				m_TotalRowFunctionsMenu = null;
			}
		}

		/// <summary>
		/// Opens the menu of total row functions above the total row.
		/// </summary>
		private void ShowTotalRowFunctionsMenu(Rectangle totalRowRect)
		{
			DestroyAll();
			m_TotalRowFunctionsMenu = new LightGridTotalRowFunctionsMenu(m_TotalRowFunctionValue);
			m_TotalRowFunctionsMenu.Visible = false;
			this.Controls.Add(m_TotalRowFunctionsMenu);
			m_TotalRowFunctionsMenu.Width = Math.Max(totalRowRect.Width, 120);
			m_TotalRowFunctionsMenu.Height = 7 * 22 + 2;
			m_TotalRowFunctionsMenu.Left = totalRowRect.X;
			m_TotalRowFunctionsMenu.Top = totalRowRect.Y - m_TotalRowFunctionsMenu.Height;
			m_TotalRowFunctionsMenu.InitializeControl();
		}

		#endregion

		#region Filter menu

		/// <summary>
		/// Opens the filter menu of a column below its header: sorting, clearing, the text
		/// filters, the fx row function and the distinct texts of the column to check.
		/// </summary>
		internal void ShowFilterMenu(int columnIndex)
		{
			DestroyAll();
			LightGridColumn column = m_Columns[columnIndex];

			Hashtable distinct = new Hashtable();
			Hashtable checks = new Hashtable();
			if (column.ShowFilterUpDown && m_Columns.GetDistinctText(columnIndex, ref distinct, column.FilterUpDownMaximum))
			{
				Hashtable checkedItems;
				column.GetFilterMenuCheckboxItems(out checkedItems, false);
				foreach (object key in distinct.Keys)
				{
					string text = key.ToString();
					checks[text] = !column.HasFilterMenuCheckboxItems || checkedItems.ContainsKey(text);
				}
			}
			else
			{
				column.OrderFilterMenuCheckboxItems = new Hashtable();
			}
			m_FilterMenuHasCheckboxes = checks.Count > 0;

			m_FilterMenu = new LightGridFilterMenu();
			m_FilterMenu.Visible = false;
			this.Controls.Add(m_FilterMenu);
			m_FilterMenu.ColumnIndex = columnIndex;
			m_FilterMenu.Width = Math.Max(column.Rectangle.Width, 200);
			m_FilterMenu.Height = 360;
			m_FilterMenu.Left = Math.Max(0, column.Rectangle.X);
			m_FilterMenu.Top = column.Rectangle.Bottom;
			m_FilterMenu.FilterMenuCheckboxItems = checks;
			m_FilterMenu.FilterMenuButtonOK.Click += new EventHandler(FilterMenuButtonOK_Click);
			m_FilterMenu.FilterMenuButtonCancel.Click += new EventHandler(FilterMenuButtonCancel_Click);
			m_FilterMenu.InitializeControl();
		}

		/// <summary>
		/// OK keeps the checked texts as the column's filter; the menu items that act at once also
		/// close the menu through it.
		/// </summary>
		private void FilterMenuButtonOK_Click(object sender, EventArgs e)
		{
			if (m_FilterMenu == null)
				return;
			LightGridColumn column = m_Columns[m_FilterMenu.ColumnIndex];
			if (m_FilterMenuHasCheckboxes)
			{
				column.SetFilterMenuCheckboxItems(m_FilterMenu.GetCheckedCollection(), m_Localization.FilterMenu.SelectAll, m_Localization.FilterMenu.Blanks);
			}
			DestroyFilterMenu();
			IsFilterChanged = true;
		}

		/// <summary>
		/// Cancel closes the menu; when a text filter was picked, its text is asked for first and
		/// kept in the column, an empty text removing it.
		/// </summary>
		private void FilterMenuButtonCancel_Click(object sender, EventArgs e)
		{
			if (m_FilterMenu == null)
				return;
			LightGridColumn column = m_Columns[m_FilterMenu.ColumnIndex];
			LightGridFilterMenuItem item = m_FilterMenu.MenuTextFilterItem;
			DestroyFilterMenu();

			if (item != null)
			{
				string text = Microsoft.VisualBasic.Interaction.InputBox(item.Text, column.Text, item.FilterText, -1, -1);
				Hashtable items = column.FilterMenuTextFilterItems;
				if (text == string.Empty)
				{
					items.Remove(item.Type);
				}
				else
				{
					item.FilterText = text;
					items[item.Type] = item;
				}
				column.FilterMenuTextFilterItems = items;
				IsFilterChanged = true;
			}
		}

		internal void DestroyFilterMenu()
		{
			if (m_FilterMenu != null)
			{
				LightGridFilterMenu menu = m_FilterMenu;
				m_FilterMenu = null;
				menu.DestroyFilterMenu();
				this.Controls.Remove(menu);
				menu.Dispose();
			}
		}

		/// <summary>
		/// Closes the menus and ends the cell editor.
		/// </summary>
		internal void DestroyAll()
		{
			DestroyFilterMenu();
			DestroyTotalRowFunctionsMenu();
			DestroyActivatedEmbedded();
		}

		#endregion

		#region Selection

		/// <summary>
		/// Gets the rows selected, in the order they were selected.
		/// </summary>
		[Browsable(false)]
		public LightGridRow[] SelectedRows
		{
			get { return m_SelectedRows.ToArray(); }
		}

		/// <summary>
		/// The list of selected rows itself, which the rows and the collection change.
		/// </summary>
		internal List<LightGridRow> SelectedRowsList
		{
			get { return m_SelectedRows; }
		}

		/// <summary>
		/// Gets the row selected last; null when none is.
		/// </summary>
		[Browsable(false)]
		public LightGridRow SelectedRow
		{
			get { return m_Selected; }
		}

		internal void SetSelectedRow(LightGridRow row)
		{
			m_Selected = row;
		}

		/// <summary>
		/// Records the selected cell and raises CellSelected for it; null forgets it.
		/// </summary>
		internal void SetSelectedCell(LightGridCell cell)
		{
			if (cell == null)
			{
				m_SelectedCellIndex = -1;
				m_FocusedCell = null;
				m_LastSelectedCell = null;
				return;
			}
			m_FocusedCell = cell;
			m_SelectedCellIndex = cell.Index;
			CellSelectedEvent(cell);
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public LightGridRow FocusedRow
		{
			get { return m_FocusedRow; }
			set
			{
				m_FocusedRow = value;
				if (value == null)
					m_FocusedCell = null;
				Invalidate();
			}
		}

		[Browsable(false)]
		public LightGridCell FocusedCell
		{
			get { return m_FocusedCell; }
		}

		/// <summary>
		/// Focuses the first cell of the focused row, or of the first row shown.
		/// </summary>
		private void SetFirstCell()
		{
			if (m_Columns.Count == 0)
				return;
			LightGridRow row = m_FocusedRow;
			if (row == null)
			{
				if (m_IsFilterChanged)
					FilterProcessing();
				if (m_FilterDataView.Count == 0)
					return;
				row = GetViewRow(0);
			}
			m_FocusedCell = row.Cells[0];
			m_SelectedCellIndex = 0;
		}

		#endregion

		#region Binding

		[Category("Data")]
		[DefaultValue(null)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[AttributeProvider(typeof(IListSource))]
		[Description("Gets or sets the data source of the grid.")]
		public object DataSource
		{
			get { return m_DataSource; }
			set
			{
				m_DataSource = value;
				m_BindData = true;
				if (value == null)
					this.CurrencyManager = null;
				Invalidate();
			}
		}

		[Category("Data")]
		[DefaultValue("")]
		[Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", typeof(UITypeEditor))]
		[Description("Gets or sets the table or list of the data source the grid shows.")]
		public string DataMember
		{
			get { return m_DataMember; }
			set
			{
				m_DataMember = (value == null) ? string.Empty : value;
				m_BindData = true;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets whether edits, deletes and the selection go back to the bound list, and
		/// changes of the list and its position come to the grid.
		/// </summary>
		[Category("Data"), DefaultValue(true), Description("Gets or sets whether the grid and its data source follow each other.")]
		public bool BindingSynchronization
		{
			get { return m_BindingSynchronization; }
			set { m_BindingSynchronization = value; }
		}

		/// <summary>
		/// The currency manager of the bound list; the binding manager sets it.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CurrencyManager CurrencyManager
		{
			get { return m_CurrencyManager; }
			internal set
			{
				if (m_CurrencyManager == value)
					return;
				if (m_CurrencyManager != null)
				{
					m_CurrencyManager.ListChanged -= new ListChangedEventHandler(CurrencyManager_ListChanged);
					m_CurrencyManager.PositionChanged -= new EventHandler(CurrencyManager_PositionChanged);
				}
				m_CurrencyManager = value;
				if (m_CurrencyManager != null)
				{
					m_CurrencyManager.ListChanged += new ListChangedEventHandler(CurrencyManager_ListChanged);
					m_CurrencyManager.PositionChanged += new EventHandler(CurrencyManager_PositionChanged);
				}
			}
		}

		/// <summary>
		/// Fills the rows from the data source at once; otherwise the next paint does it.
		/// </summary>
		public void DataBind()
		{
			m_BindData = false;
			LightGridBindingManager bindingManager = new LightGridBindingManager(this, true);
			bindingManager.BindData();
			Invalidate();
		}

		/// <summary>
		/// Makes columns for the properties of the bound items, after the columns there are.
		/// </summary>
		public void CreateDataColumns()
		{
			LightGridBindingManager bindingManager = new LightGridBindingManager(this, false);
			bindingManager.CreateColumns();
		}

		/// <summary>
		/// Replaces the columns by one column for each property of the bound items.
		/// </summary>
		public void RetrieveColumns()
		{
			m_Columns.Clear();
			CreateDataColumns();
			m_BindData = true;
			m_IsColumnSizeChanged = true;
			Invalidate();
		}

		/// <summary>
		/// A change of the list from outside the grid is shown: an item changed fills its row
		/// again, any other change binds all rows again. Changes the grid makes itself are not
		/// taken back.
		/// </summary>
		private void CurrencyManager_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (!m_BindingSynchronization || m_BindingContextEditingRow || m_BindingContextDeletingRow)
				return;

			try
			{
				if (e.ListChangedType == ListChangedType.ItemChanged && m_Mode == LightGridMode.Normal &&
					e.NewIndex >= 0 && e.NewIndex < m_Rows.Count && e.NewIndex < m_CurrencyManager.Count)
				{
					LightGridBindingManager bindingManager = new LightGridBindingManager(this, false);
					bindingManager.UpdateRow(m_Rows[e.NewIndex], m_CurrencyManager.List[e.NewIndex], false);
				}
				else if (e.ListChangedType != ListChangedType.PropertyDescriptorAdded &&
					e.ListChangedType != ListChangedType.PropertyDescriptorChanged &&
					e.ListChangedType != ListChangedType.PropertyDescriptorDeleted)
				{
					DataBind();
				}
			}
			catch (Exception ex)
			{
				ErrorProcessing(ex);
			}
		}

		/// <summary>
		/// A new position of the bound list selects its row.
		/// </summary>
		private void CurrencyManager_PositionChanged(object sender, EventArgs e)
		{
			if (!m_BindingSynchronization || m_BindingContextPositionChanging || m_BindingContextEditingRow)
				return;
			int position = m_CurrencyManager.Position;
			if (position < 0 || position >= m_Rows.Count)
				return;
			m_BindingContextPositionChanging = true;
			try
			{
				LightGridRow row = m_Rows[position];
				if (row != m_FocusedRow)
					SelectProcessing(row);
			}
			finally
			{
				m_BindingContextPositionChanging = false;
			}
		}

		#endregion

		#region Editing

		/// <summary>
		/// Gets the row whose cell is being edited; null while none is.
		/// </summary>
		[Browsable(false)]
		public LightGridRow EditingRow
		{
			get { return m_EditingRow; }
			internal set { m_EditingRow = value; }
		}

		/// <summary>
		/// The editor shown over a cell; null while no cell is edited.
		/// </summary>
		internal ILightGridEditControl EditControl
		{
			get { return m_EditControl; }
		}

		/// <summary>
		/// Opens the editor of the filter row cell of a column.
		/// </summary>
		internal void ActivateFilterControl(int columnIndex)
		{
			m_ActivateEmbeddedControl = true;
			m_ActivateEmbeddedControlColumnIndex = columnIndex;
			m_ActivateEmbeddedControlRow = this.FilterRow;
			m_ActivateEmbeddedControlCell = null;
		}

		/// <summary>
		/// Makes the editor of the cell marked by ActivateEmbeddedControl and puts it over the
		/// cell; the paint that follows the click does this, when the cell rectangles are
		/// current. A check box or radio button cell is changed at once, a data cell with the
		/// RowChecking and RowChecked events, and gets no editor.
		/// </summary>
		internal void ShowActivatedEmbedded()
		{
			if (!m_ActivateEmbeddedControl)
				return;
			m_ActivateEmbeddedControl = false;

			LightGridRow row = m_ActivateEmbeddedControlRow;
			LightGridCell cell = m_ActivateEmbeddedControlCell;
			int columnIndex = m_ActivateEmbeddedControlColumnIndex;
			m_ActivateEmbeddedControlRow = null;
			m_ActivateEmbeddedControlCell = null;
			m_ActivateEmbeddedControlColumnIndex = -1;

			if (row == null || columnIndex < 0 || columnIndex >= m_Columns.Count)
				return;

			DestroyActivatedEmbedded();

			LightGridColumn column = m_Columns[columnIndex];
			if (cell != null && column.ReadOnly && !row.IsInsertRow)
				return;

			Control control = CreateEditControl(column, cell == null);
			if (control == null)
				return;
			ILightGridEditControl editControl = (ILightGridEditControl)control;
			control.Visible = false;
			this.Controls.Add(control);
			if (!editControl.InitializeControl(row, cell, column, this))
			{
				this.Controls.Remove(control);
				return;
			}

			if (column.EditControlType == LightGridEditControlType.CheckBox || column.EditControlType == LightGridEditControlType.RadioButton)
			{
				// The editor took the next state when it was initialized; a data cell raises the
				// check events around the change.
				if (cell == null)
				{
					EndEditControl(editControl);
				}
				else
				{
					RowCheckingEvent(editControl);
					if (!m_CancelCheck)
					{
						EndEditControl(editControl);
						RowCheckedEvent(editControl);
					}
				}
				this.Controls.Remove(control);
				if (column.EditControl != control)
					control.Dispose();
				Invalidate();
				return;
			}

			m_EditControl = editControl;
			Rectangle rect = (cell != null) ? cell.LastCellRect : GetFilterCellRectangle(column);
			control.Bounds = rect;
			control.KeyDown += new KeyEventHandler(EditControl_KeyDown);
			control.Visible = true;
			control.BringToFront();
			control.Focus();
		}

		/// <summary>
		/// Makes the editor for a column's type. A filter cell of a check box column cycles
		/// through checked, unchecked and no filter.
		/// </summary>
		private Control CreateEditControl(LightGridColumn column, bool filter)
		{
			switch (column.EditControlType)
			{
				case LightGridEditControlType.None:
					return null;
				case LightGridEditControlType.CheckBox:
					return new LightGridEditControlFilterCheckBox();
				case LightGridEditControlType.RadioButton:
					if (filter)
						return new LightGridEditControlFilterCheckBox();
					return new LightGridEditControlRadioButton();
				case LightGridEditControlType.DateTimePicker:
					return new LightGridEditControlDateTimePicker();
				case LightGridEditControlType.Custom:
					if (column.EditControl is ILightGridEditControl)
						return column.EditControl;
					return null;
				case LightGridEditControlType.ListBox:
					return new LightGridEditControlComboBox();
				default:
					return new LightGridEditControlTextBox();
			}
		}

		private void EditControl_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = true;
				DestroyActivatedEmbedded();
				this.Focus();
			}
			else if (e.KeyCode == Keys.Escape)
			{
				e.Handled = true;
				CancelActivatedEmbedded();
				this.Focus();
			}
		}

		/// <summary>
		/// Ends the editor shown: its value goes into the cell, or into the column's filter, and
		/// the editor is removed.
		/// </summary>
		internal void DestroyActivatedEmbedded()
		{
			ILightGridEditControl editControl = m_EditControl;
			if (editControl == null)
				return;
			m_EditControl = null;
			EndEditControl(editControl);
			RemoveEditControl(editControl);
		}

		/// <summary>
		/// Removes the editor shown and leaves the cell as it was.
		/// </summary>
		internal void CancelActivatedEmbedded()
		{
			ILightGridEditControl editControl = m_EditControl;
			if (editControl == null)
				return;
			m_EditControl = null;
			RemoveEditControl(editControl);
		}

		private void RemoveEditControl(ILightGridEditControl editControl)
		{
			Control control = (Control)editControl;
			control.KeyDown -= new KeyEventHandler(EditControl_KeyDown);
			control.Visible = false;
			this.Controls.Remove(control);
			if (editControl.Column == null || editControl.Column.EditControl != control)
				control.Dispose();
			Invalidate();
		}

		/// <summary>
		/// Takes the value of an editor. A data cell is validated by the editor and by the
		/// RowEditing handlers: a rejected value marks the cell invalid. An accepted one updates
		/// the filter table, and RowEdited writes it back to the bound list; a cell of the insert
		/// row first adds that row to the rows. A filter cell sets the column's filter.
		/// </summary>
		private void EndEditControl(ILightGridEditControl editControl)
		{
			try
			{
				LightGridRow row = editControl.Row;
				LightGridCell cell = editControl.Cell;

				string errorText;
				bool valid = editControl.Validate(out errorText);

				if (cell == null)
				{
					IsFilterChanged = true;
					return;
				}

				RowEditingEventArgs editing = new RowEditingEventArgs(row, cell, errorText);
				editing.Cancel = !valid;
				OnRowEditing(this, editing);
				if (m_CancelEdit)
				{
					row.UpdateValid();
					Invalidate();
					return;
				}
				row.UpdateValid();

				if (row.IsInsertRow)
				{
					row.IsInsertRow = false;
					m_InsertRow = null;
					m_Rows.Add(row);
				}
				else if (m_FilterDataTable.Rows.Find(row.GUID) != null)
				{
					AddNewFilterDataTableRow(row, -1, false);
				}

				OnRowEdited(this, new RowEditedEventArgs(row, cell));
				IsFilterChanged = true;
			}
			catch (Exception ex)
			{
				ErrorProcessing(ex);
			}
		}

		/// <summary>
		/// The rectangle of a column's cell in the filter row.
		/// </summary>
		private Rectangle GetFilterCellRectangle(LightGridColumn column)
		{
			Rectangle columnRect = GetColumnCellRectangle(column, m_FilterRect.Y, m_FilterRect.Height);
			return columnRect;
		}

		#endregion

		#region Search box

		/// <summary>
		/// Enter in the search box of the list navigator focuses the first row shown whose cell of
		/// the focused column, or of the first column, begins with the text.
		/// </summary>
		private void RecordSearchTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				m_RecordSearchTextBox.Visible = false;
				this.Focus();
				return;
			}
			if (e.KeyCode != Keys.Enter)
				return;

			e.Handled = true;
			string text = m_RecordSearchTextBox.Text;
			m_RecordSearchTextBox.Visible = false;
			this.Focus();
			if (text == string.Empty || m_Columns.Count == 0)
				return;

			int columnIndex = (m_SelectedCellIndex >= 0 && m_SelectedCellIndex < m_Columns.Count) ? m_SelectedCellIndex : 0;
			for (int i = 0; i < m_FilterDataView.Count; i++)
			{
				LightGridRow row = GetViewRow(i);
				if (row.Cells[columnIndex].Text.StartsWith(text, StringComparison.CurrentCultureIgnoreCase))
				{
					SelectProcessing(row, row.Cells[columnIndex]);
					EnsureVisible(i);
					return;
				}
			}
		}

		#endregion
	}

	/// <summary>
	/// The text editor of a cell or of a filter row cell. The text is kept as the value too;
	/// numbers, dates and booleans are converted to the column's type, and text that does not
	/// convert is rejected.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class LightGridEditControlTextBox : TextBox, ILightGridEditControl
	{
		private LightGridRow m_Row;
		private LightGridCell m_Cell;
		private LightGridColumn m_Column;
		private LightGrid m_LightGrid;

		public LightGridEditControlTextBox()
		{
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		}

		public LightGridRow Row
		{
			get { return m_Row; }
			set { m_Row = value; }
		}

		public LightGridCell Cell
		{
			get { return m_Cell; }
			set { m_Cell = value; }
		}

		public LightGridColumn Column
		{
			get { return m_Column; }
			set { m_Column = value; }
		}

		public LightGrid LightGrid
		{
			get { return m_LightGrid; }
			set { m_LightGrid = value; }
		}

		public string GetText()
		{
			return this.Text;
		}

		public object GetValue()
		{
			object value;
			string errorText;
			ConvertText(out value, out errorText);
			return value;
		}

		public bool InitializeControl(LightGridRow row, LightGridCell cell, LightGridColumn column, LightGrid lightGrid)
		{
			m_Row = row;
			m_Cell = cell;
			m_Column = column;
			m_LightGrid = lightGrid;
			this.Text = (cell != null) ? cell.Text : column.FilteredText;
			this.TextAlign = HorizontalAlignment.Left;
			SelectAll();
			return true;
		}

		private bool ConvertText(out object value, out string errorText)
		{
			errorText = string.Empty;
			value = this.Text;
			if (this.Text == string.Empty)
			{
				value = null;
				return true;
			}
			switch (m_Column.DataType)
			{
				case LightGridColumnDataType.Number:
					double number;
					if (!double.TryParse(this.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out number))
					{
						errorText = "Please enter a number.";
						return false;
					}
					value = (m_Column.BindedDataType != null && m_Column.BindedDataType.IsPrimitive || m_Column.BindedDataType == typeof(decimal))
						? Convert.ChangeType(number, m_Column.BindedDataType, CultureInfo.CurrentCulture) : (object)number;
					return true;
				case LightGridColumnDataType.Date:
					string text;
					object date;
					if (!LightGridHelper.GetDateTimeByObject(this.Text, m_Column.Format, out text, out date) || !(date is DateTime))
					{
						errorText = "Please enter a date.";
						return false;
					}
					value = date;
					return true;
				case LightGridColumnDataType.Boolean:
					bool check;
					if (!bool.TryParse(this.Text, out check))
					{
						errorText = "Please enter True or False.";
						return false;
					}
					value = check;
					return true;
				default:
					return true;
			}
		}

		/// <summary>
		/// A data cell takes the converted value and its text; a filter cell gives the column its
		/// filter. A value that does not convert leaves the cell and is rejected.
		/// </summary>
		public bool Validate(out string errorValidationText)
		{
			object value;
			if (m_Cell == null)
			{
				errorValidationText = string.Empty;
				m_Column.FilteredValue = this.Text;
				m_Column.FilteredText = this.Text;
				return true;
			}
			if (!ConvertText(out value, out errorValidationText))
				return false;
			m_Cell.Value = value;
			m_Cell.Text = LightGridBindingManager.GetCellText(m_Column, value);
			return true;
		}
	}

	/// <summary>
	/// The date editor of a cell or of a filter row cell.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class LightGridEditControlDateTimePicker : DateTimePicker, ILightGridEditControl
	{
		private LightGridRow m_Row;
		private LightGridCell m_Cell;
		private LightGridColumn m_Column;
		private LightGrid m_LightGrid;

		public LightGridRow Row
		{
			get { return m_Row; }
			set { m_Row = value; }
		}

		public LightGridCell Cell
		{
			get { return m_Cell; }
			set { m_Cell = value; }
		}

		public LightGridColumn Column
		{
			get { return m_Column; }
			set { m_Column = value; }
		}

		public LightGrid LightGrid
		{
			get { return m_LightGrid; }
			set { m_LightGrid = value; }
		}

		public string GetText()
		{
			return LightGridBindingManager.GetCellText(m_Column, this.Value);
		}

		public object GetValue()
		{
			return this.Value;
		}

		public bool InitializeControl(LightGridRow row, LightGridCell cell, LightGridColumn column, LightGrid lightGrid)
		{
			m_Row = row;
			m_Cell = cell;
			m_Column = column;
			m_LightGrid = lightGrid;
			this.Format = DateTimePickerFormat.Short;

			object value = (cell != null) ? cell.Value : column.FilteredValue;
			string text;
			object date;
			if (value is DateTime)
				this.Value = (DateTime)value;
			else if (value != null && LightGridHelper.GetDateTimeByObject(value, column.Format, out text, out date) && date is DateTime)
				this.Value = (DateTime)date;
			return true;
		}

		public bool Validate(out string errorValidationText)
		{
			errorValidationText = string.Empty;
			if (m_Cell == null)
			{
				m_Column.FilteredValue = this.Value.ToString(CultureInfo.CurrentCulture);
				m_Column.FilteredText = GetText();
				return true;
			}
			m_Cell.Value = this.Value;
			m_Cell.Text = GetText();
			return true;
		}
	}
}
