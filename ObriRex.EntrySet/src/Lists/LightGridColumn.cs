using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// A column of a <see cref="LightGrid"/>: its header, width and place in a band, the type of
	/// its data and how the data is bound, edited, filtered, sorted and totalled. The grid keeps
	/// one filter-table column per grid column, named by the column's GUID.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[TypeConverter(typeof(LightGridColumnConverter))]
	[Designer(typeof(LightGridColumnComponentDesigner))]
	public class LightGridColumn : Component
	{
		#region Members

		private LightGrid m_Parent;
		private Guid m_GUID = Guid.NewGuid();
		private string m_GUIDToString = string.Empty;

		private string m_Text = string.Empty;
		private ContentAlignment m_TextAlignment = ContentAlignment.MiddleLeft;
		private LightGridColumnState m_State = LightGridColumnState.None;
		private int m_InternalWidth = 100;
		private int m_MinWidth = 0;
		private int m_MinWidthLastGridWidth = int.MinValue;
		private bool m_AllowAutomaticColumnResizing = false;
		private bool m_Visible = true;
		private bool m_Expanded = true;
		private LightGridColumn m_ParentColumn;

		private string m_BandName = string.Empty;
		private int m_BandVerticalIndex = 0;
		private int m_RowIndexInBand = 0;
		private int m_LastLesserRowIndexInBand = 0;
		private int m_Height = 0;
		private Rectangle m_Rectangle = Rectangle.Empty;

		private LightGridColumnDataType m_DataType = LightGridColumnDataType.String;
		private Type m_BindedDataType;
		private string m_Format = string.Empty;
		private LightGridColumnBinding m_ColumnBinding;
		private bool m_ReadOnly = false;
		private LightGridEditControlType m_EditControlType = LightGridEditControlType.TextBox;
		private Control m_EditControl;
		private MultiListItemCollection m_ListBoxItems = new MultiListItemCollection();
		private Size m_EditControlSize = Size.Empty;
		private bool m_ThreeState = false;

		private bool m_IsFilterChanged = true;
		private string m_FilteredValue = string.Empty;
		private string m_FilteredText = string.Empty;
		private bool m_AllowFilterMenu = true;
		private bool m_ShowFilterUpDown = true;
		private int m_FilterUpDownMaximum = 1000;
		private Hashtable m_FilterMenuTextFilterItems = new Hashtable();
		private Hashtable m_FilterMenuCheckboxItems = new Hashtable();
		private Hashtable m_OrderFilterMenuCheckboxItems = new Hashtable();

		private bool m_IsSorted = false;
		private SortDirection m_LastSortState = SortDirection.Ascending;

		private LightGridTotalRowFunction m_FxRowFunction = LightGridTotalRowFunction.None;
		private double m_FxRowValue = 0;

		private LightGridColumnStyle m_Style;
		private bool m_UseLocalStyle = false;
		private LightGridColumnButtonCollection m_ColumnButtons;

		#endregion

		#region Constructor

		public LightGridColumn()
		{
			m_ColumnBinding = new LightGridColumnBinding();
			m_ColumnButtons = new LightGridColumnButtonCollection(this);
			this.Style = new LightGridColumnStyle();
		}

		public LightGridColumn(string text, int width) : this()
		{
			m_Text = text;
			m_InternalWidth = width;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Style = null;
			}
			base.Dispose(disposing);
		}

		public override string ToString()
		{
			return m_Text;
		}

		#endregion

		#region Events

		/// <summary>
		/// Occurs when a property that changes the header or the layout changes.
		/// </summary>
		public event LightGrid.ChangeEventHandler ChangedEvent;

		private void OnChanged()
		{
			if (ChangedEvent != null)
				ChangedEvent(this, new LightGrid.ChangeEventArgs(LightGrid.ChangedTypes.ColumnChange, this, null, null));
		}

		/// <summary>
		/// Repaints the grid the column belongs to; the column buttons call this when they change.
		/// </summary>
		internal void Invalidate()
		{
			if (m_Parent != null)
				m_Parent.Invalidate();
		}

		/// <summary>
		/// Asks the grid for a new layout of the columns and repaints it.
		/// </summary>
		private void InvalidateLayout()
		{
			if (m_Parent != null)
			{
				m_Parent.IsColumnSizeChanged = true;
				m_Parent.Invalidate();
			}
		}

		private void InvalidateStyle(object sender, EventArgs e)
		{
			Invalidate();
		}

		#endregion

		#region Identity

		/// <summary>
		/// Gets or sets the grid of the column; the columns collection sets it.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public LightGrid Parent
		{
			get { return m_Parent; }
			set
			{
				m_Parent = value;
				m_ColumnBinding.Parent = value;
			}
		}

		/// <summary>
		/// Gets the fixed id of the column; the filter table names its column after it.
		/// </summary>
		internal Guid GUID
		{
			get { return m_GUID; }
		}

		internal string GUIDToString
		{
			get
			{
				if (m_GUIDToString == string.Empty)
					m_GUIDToString = m_GUID.ToString();
				return m_GUIDToString;
			}
		}

		/// <summary>
		/// Gets the position of the column in the grid's columns; -1 without a grid.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Index
		{
			get
			{
				if (m_Parent == null)
					return -1;
				return m_Parent.Columns.IndexOf(this);
			}
		}

		#endregion

		#region Header

		[Category("Appearance")]
		[DefaultValue("")]
		[Localizable(true)]
		[Description("Gets or sets the text of the column header.")]
		public string Text
		{
			get { return m_Text; }
			set
			{
				m_Text = (value == null) ? string.Empty : value;
				OnChanged();
				Invalidate();
			}
		}

		[Category("Appearance")]
		[DefaultValue(ContentAlignment.MiddleLeft)]
		[Description("Gets or sets the alignment of the header text and of the text of the cells.")]
		public ContentAlignment TextAlignment
		{
			get { return m_TextAlignment; }
			set
			{
				m_TextAlignment = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the mouse state of the header: pressed, hot or none.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public LightGridColumnState State
		{
			get { return m_State; }
			set { m_State = value; }
		}

		[Category("Appearance")]
		[Description("Gets or sets the style of the column; it is used when UseLocalStyle is set.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LightGridColumnStyle Style
		{
			get { return m_Style; }
			set
			{
				if (m_Style != null)
					m_Style.OnInvalidate -= new EventHandler(InvalidateStyle);
				m_Style = value;
				if (m_Style != null)
					m_Style.OnInvalidate += new EventHandler(InvalidateStyle);
				Invalidate();
			}
		}

		[Category("Appearance")]
		[DefaultValue(false)]
		[Description("Gets or sets whether the column draws with its own style.")]
		public bool UseLocalStyle
		{
			get { return m_UseLocalStyle; }
			set
			{
				m_UseLocalStyle = value;
				Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("Gets the buttons shown in the column header.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(LightGridColumnButtonCollectionEditor), typeof(UITypeEditor))]
		public LightGridColumnButtonCollection ColumnButtons
		{
			get { return m_ColumnButtons; }
		}

		#endregion

		#region Layout

		/// <summary>
		/// Gets or sets the width of the column.
		/// </summary>
		[Category("Layout")]
		[DefaultValue(100)]
		[Description("Gets or sets the width of the column.")]
		public int Width
		{
			get { return m_InternalWidth; }
			set
			{
				if (value < m_MinWidth)
					value = m_MinWidth;
				m_InternalWidth = value;
				OnChanged();
				InvalidateLayout();
			}
		}

		/// <summary>
		/// The width as the grid lays it out and resizes it, without the layout request that
		/// Width makes.
		/// </summary>
		internal int InternalWidth
		{
			get { return m_InternalWidth; }
			set { m_InternalWidth = value; }
		}

		[Category("Layout")]
		[DefaultValue(0)]
		[Description("Gets or sets the minimal width of the column.")]
		public int MinWidth
		{
			get { return m_MinWidth; }
			set { m_MinWidth = value; }
		}

		/// <summary>
		/// The grid width at which automatic resizing stopped at MinWidth; int.MinValue while the
		/// column is not held at its minimum.
		/// </summary>
		internal int MinWidth_LastGridWidth
		{
			get { return m_MinWidthLastGridWidth; }
			set { m_MinWidthLastGridWidth = value; }
		}

		[Category("Layout")]
		[DefaultValue(false)]
		[Description("Gets or sets whether the column takes part when the grid shares a width change among its columns.")]
		public bool AllowAutomaticColumnResizing
		{
			get { return m_AllowAutomaticColumnResizing; }
			set { m_AllowAutomaticColumnResizing = value; }
		}

		[Category("Appearance")]
		[DefaultValue(true)]
		[Description("Gets or sets whether the column is shown.")]
		public bool Visible
		{
			get { return m_Visible; }
			set
			{
				m_Visible = value;
				if (m_Parent != null)
					m_Parent.IsFilterChanged = true;
				InvalidateLayout();
			}
		}

		/// <summary>
		/// Gets or sets the column whose expansion shows or hides this column.
		/// </summary>
		[Category("Layout")]
		[DefaultValue(null)]
		[Description("Gets or sets the column whose expansion shows or hides this column.")]
		public LightGridColumn ParentColumn
		{
			get { return m_ParentColumn; }
			set
			{
				m_ParentColumn = value;
				InvalidateLayout();
			}
		}

		[Category("Layout")]
		[DefaultValue(true)]
		[Description("Gets or sets whether the child columns of this column are shown.")]
		public bool Expanded
		{
			get { return m_Expanded; }
			set
			{
				m_Expanded = value;
				InvalidateLayout();
			}
		}

		/// <summary>
		/// Returns true when every parent column up the chain is expanded, so the column takes
		/// part in the layout.
		/// </summary>
		internal bool IsParentExpanded()
		{
			LightGridColumn parentColumn = m_ParentColumn;
			while (parentColumn != null)
			{
				if (!parentColumn.Expanded)
					return false;
				parentColumn = parentColumn.ParentColumn;
			}
			return true;
		}

		[Category("Band")]
		[DefaultValue("")]
		[Description("Gets or sets the name of the band the column belongs to when banding is allowed.")]
		public string BandName
		{
			get { return m_BandName; }
			set
			{
				m_BandName = (value == null) ? string.Empty : value;
				InvalidateLayout();
			}
		}

		[Category("Band")]
		[DefaultValue(0)]
		[Description("Gets or sets the layer of the band the column is shown in when banding is allowed.")]
		public int BandVerticalIndex
		{
			get { return m_BandVerticalIndex; }
			set
			{
				m_BandVerticalIndex = value;
				InvalidateLayout();
			}
		}

		/// <summary>
		/// The 1-based header row of the column in a banded layout, set by the columns
		/// collection.
		/// </summary>
		internal int RowIndexInBand
		{
			get { return m_RowIndexInBand; }
			set { m_RowIndexInBand = value; }
		}

		internal int LastLesserRowIndexInBand
		{
			get { return m_LastLesserRowIndexInBand; }
			set { m_LastLesserRowIndexInBand = value; }
		}

		/// <summary>
		/// The height of the header in a banded layout, set by the columns collection.
		/// </summary>
		internal int Height
		{
			get { return m_Height; }
			set { m_Height = value; }
		}

		/// <summary>
		/// The header rectangle from the grid's last layout, in client coordinates.
		/// </summary>
		internal Rectangle Rectangle
		{
			get { return m_Rectangle; }
			set { m_Rectangle = value; }
		}

		#endregion

		#region Data

		[Category("Data")]
		[DefaultValue(LightGridColumnDataType.String)]
		[Description("Gets or sets the type of the data of the column.")]
		public LightGridColumnDataType DataType
		{
			get { return m_DataType; }
			set
			{
				if (m_DataType == value)
					return;
				m_DataType = value;
				// The filter table keeps the data in the column's type, so it is made again.
				if (m_Parent != null && m_Parent.Columns.Contains(this))
				{
					m_Parent.FilterDataTable = new DataTableEx();
					m_Parent.DataTableInit();
				}
				Invalidate();
			}
		}

		/// <summary>
		/// The type of the bound property; the grid keeps numbers in this type where it can.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Type BindedDataType
		{
			get { return m_BindedDataType; }
			set { m_BindedDataType = value; }
		}

		[Category("Data")]
		[DefaultValue("")]
		[Description("Gets or sets the format of numbers and dates.")]
		public string Format
		{
			get { return m_Format; }
			set
			{
				m_Format = (value == null) ? string.Empty : value;
				Invalidate();
			}
		}

		[Category("Data")]
		[Description("Gets or sets the members of the data source the column shows.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LightGridColumnBinding ColumnBinding
		{
			get { return m_ColumnBinding; }
			set
			{
				m_ColumnBinding = (value == null) ? new LightGridColumnBinding() : value;
				m_ColumnBinding.Parent = m_Parent;
			}
		}

		[Category("Behavior")]
		[DefaultValue(false)]
		[Description("Gets or sets whether the cells of the column can not be edited.")]
		public bool ReadOnly
		{
			get { return m_ReadOnly; }
			set { m_ReadOnly = value; }
		}

		[Category("Behavior")]
		[DefaultValue(LightGridEditControlType.TextBox)]
		[Description("Gets or sets the editor of the cells of the column.")]
		public LightGridEditControlType EditControlType
		{
			get { return m_EditControlType; }
			set
			{
				m_EditControlType = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The editor used when EditControlType is Custom; it must implement
		/// <see cref="ILightGridEditControl"/>.
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(null)]
		[Description("Gets or sets the editor used when EditControlType is Custom.")]
		public Control EditControl
		{
			get { return m_EditControl; }
			set { m_EditControl = value; }
		}

		/// <summary>
		/// The items the list editor of the column offers when EditControlType is ListBox.
		/// </summary>
		[Category("Behavior")]
		[Description("Gets the items of the list editor of the column.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MultiListItemCollection ListBoxItems
		{
			get { return m_ListBoxItems; }
		}

		/// <summary>
		/// The size the list editor of the column was last resized to; empty until then.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Size EditControlSize
		{
			get { return m_EditControlSize; }
			set { m_EditControlSize = value; }
		}

		[Category("Behavior")]
		[DefaultValue(false)]
		[Description("Gets or sets whether a check box cell knows an indeterminate state.")]
		public bool ThreeState
		{
			get { return m_ThreeState; }
			set { m_ThreeState = value; }
		}

		#endregion

		#region Filter

		/// <summary>
		/// Set whenever a cell of the column changes, so the distinct texts of the filter menu are
		/// read again.
		/// </summary>
		internal bool IsFilterChanged
		{
			get { return m_IsFilterChanged; }
			set { m_IsFilterChanged = value; }
		}

		/// <summary>
		/// Gets or sets the value of the filter row cell of the column; empty filters nothing.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string FilteredValue
		{
			get { return m_FilteredValue; }
			set
			{
				m_FilteredValue = (value == null) ? string.Empty : value;
				if (m_Parent != null)
					m_Parent.IsFilterChanged = true;
			}
		}

		/// <summary>
		/// Gets or sets the text the filter row cell of the column shows.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string FilteredText
		{
			get { return m_FilteredText; }
			set
			{
				m_FilteredText = (value == null) ? string.Empty : value;
				Invalidate();
			}
		}

		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Gets or sets whether the header offers the filter menu.")]
		public bool AllowFilterMenu
		{
			get { return m_AllowFilterMenu; }
			set
			{
				m_AllowFilterMenu = value;
				Invalidate();
			}
		}

		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Gets or sets whether the filter lists the distinct texts of the column.")]
		public bool ShowFilterUpDown
		{
			get { return m_ShowFilterUpDown; }
			set { m_ShowFilterUpDown = value; }
		}

		[Category("Behavior")]
		[DefaultValue(1000)]
		[Description("Gets or sets the most distinct texts the filter lists.")]
		public int FilterUpDownMaximum
		{
			get { return m_FilterUpDownMaximum; }
			set { m_FilterUpDownMaximum = value; }
		}

		/// <summary>
		/// The text filters of the filter menu: item type to the menu item holding the text.
		/// </summary>
		internal Hashtable FilterMenuTextFilterItems
		{
			get { return m_FilterMenuTextFilterItems; }
			set
			{
				m_FilterMenuTextFilterItems = (value == null) ? new Hashtable() : value;
				if (m_Parent != null)
					m_Parent.IsFilterChanged = true;
			}
		}

		/// <summary>
		/// The distinct texts of the column in sort order, keyed 0 to Count - 1, as the filter
		/// menu lists them.
		/// </summary>
		internal Hashtable OrderFilterMenuCheckboxItems
		{
			get { return m_OrderFilterMenuCheckboxItems; }
			set { m_OrderFilterMenuCheckboxItems = value; }
		}

		/// <summary>
		/// Gets the texts the filter menu keeps checked, as keys; an empty blanks text stands for
		/// empty cells. When the column has no check box filter the table is empty, or, with
		/// allWhenEmpty, holds every distinct text.
		/// </summary>
		internal void GetFilterMenuCheckboxItems(out Hashtable items, bool allWhenEmpty)
		{
			items = new Hashtable();
			if (m_FilterMenuCheckboxItems.Count == 0)
			{
				if (allWhenEmpty)
				{
					foreach (object text in m_OrderFilterMenuCheckboxItems.Values)
						items[text.ToString()] = true;
				}
				return;
			}
			foreach (object text in m_FilterMenuCheckboxItems.Keys)
				items[text] = true;
		}

		/// <summary>
		/// Keeps the texts checked in the filter menu. The localized select-all text, or an empty
		/// table, clears the check box filter; the localized blanks text stands for empty cells.
		/// </summary>
		internal void SetFilterMenuCheckboxItems(Hashtable checkedItems, string selectAll, string blanks)
		{
			m_FilterMenuCheckboxItems = new Hashtable();
			if (checkedItems != null && !checkedItems.ContainsKey(selectAll))
			{
				foreach (object key in checkedItems.Keys)
				{
					string text = key.ToString();
					m_FilterMenuCheckboxItems[text == blanks ? string.Empty : text] = true;
				}
				// Nothing checked still filters: no row passes.
				if (m_FilterMenuCheckboxItems.Count == 0)
					m_FilterMenuCheckboxItems[Guid.NewGuid().ToString()] = true;
			}
			if (m_Parent != null)
				m_Parent.IsFilterChanged = true;
		}

		/// <summary>
		/// True while the check box filter of the column lets only some texts through.
		/// </summary>
		internal bool HasFilterMenuCheckboxItems
		{
			get { return m_FilterMenuCheckboxItems.Count > 0; }
		}

		#endregion

		#region Sort

		/// <summary>
		/// Gets or sets whether the grid is sorted by this column.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsSorted
		{
			get { return m_IsSorted; }
			set { m_IsSorted = value; }
		}

		/// <summary>
		/// Gets or sets the direction the column was last sorted in.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SortDirection LastSortState
		{
			get { return m_LastSortState; }
			set { m_LastSortState = value; }
		}

		#endregion

		#region Fx row

		[Category("Behavior")]
		[DefaultValue(LightGridTotalRowFunction.None)]
		[Description("Gets or sets the function the fx row shows for the column.")]
		public LightGridTotalRowFunction FxRowFunction
		{
			get { return m_FxRowFunction; }
			set
			{
				m_FxRowFunction = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the value of the fx row; a FxRowCustomCalculation handler stores its result
		/// here.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public double FxRowValue
		{
			get { return m_FxRowValue; }
			set
			{
				m_FxRowValue = value;
				Invalidate();
			}
		}

		#endregion
	}
}
