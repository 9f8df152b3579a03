using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// One column of an OutlookList. The list builds its columns itself, one for each message field
	/// (OutlookListColumnsId), and takes their caption, width, visibility and band position from its
	/// ColumnsName, ColumnsWidth, ColumnsVisibility and ColumnsBandIndex settings. The column also
	/// keeps its sort and filter state and the rectangles of its last layout.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class OutlookListColumn : Component
	{
		#region Member variables

		private OutlookList m_Parent;
		private OutlookListColumnsId m_Id = OutlookListColumnsId.Subject;
		private Guid m_GUID = Guid.NewGuid();
		private string m_Text = string.Empty;
		private string m_Name = string.Empty;
		private int m_Width = 100;
		private bool m_Visible = true;
		private ContentAlignment m_TextAlignment = ContentAlignment.MiddleLeft;
		private Image m_Image;
		private int m_ImageIndex = -1;
		private HorizontalAlignment m_ImageAlignment = HorizontalAlignment.Left;
		private OutlookListColumnState m_State = OutlookListColumnState.None;

		// Banding
		private string m_BandName = string.Empty;
		private int m_RowHeaderIndex;
		private int m_ColumnBandIndex;

		// Sorting and filtering
		private bool m_IsSorted;
		private SortDirection m_LastSortState = SortDirection.Ascending;
		private bool m_AllowFilterMenu = true;
		private bool m_IsFilterMenuActive;
		private string m_FilteredValue = string.Empty;
		private string m_FilteredText = string.Empty;
		private Hashtable m_FilterMenuCheckboxItems = new Hashtable();
		private Hashtable m_FilterMenuTextFilterItems = new Hashtable();

		#endregion

		#region Member variables (layout)

		private Rectangle m_Rectangle = Rectangle.Empty;
		private Rectangle m_RectangleBand = Rectangle.Empty;
		private Rectangle m_RectangleLastFilter = Rectangle.Empty;

		/// <summary>
		/// Header cell of the last layout. X is absolute; with banding Y is relative to the column
		/// header's top.
		/// </summary>
		internal Rectangle Rectangle
		{
			get { return m_Rectangle; }
			set { m_Rectangle = value; }
		}

		/// <summary>
		/// Caption area of the band the column belongs to, set while the header is drawn.
		/// </summary>
		internal Rectangle RectangleBand
		{
			get { return m_RectangleBand; }
			set { m_RectangleBand = value; }
		}

		/// <summary>
		/// The column's cell in the filter row, where it is drawn.
		/// </summary>
		internal Rectangle RectangleLastFilter
		{
			get { return m_RectangleLastFilter; }
			set { m_RectangleLastFilter = value; }
		}

		#endregion

		#region Constructors

		public OutlookListColumn()
		{
		}

		internal OutlookListColumn(OutlookListColumnsId id)
		{
			m_Id = id;
			m_Name = id.ToString();
			// The icon columns hold a flag, a symbol or an image; their cells are centred.
			if (id == OutlookListColumnsId.Importance || id == OutlookListColumnsId.IconState ||
				id == OutlookListColumnsId.Attachment || id == OutlookListColumnsId.Flag)
			{
				m_TextAlignment = ContentAlignment.MiddleCenter;
				m_Width = 16;
			}
		}

		#endregion

		#region Methods

		public override string ToString()
		{
			return m_Text;
		}

		/// <summary>
		/// Sets the caption without redrawing, for columns the list builds while painting.
		/// </summary>
		internal void SetText(string text)
		{
			m_Text = text;
		}

		/// <summary>
		/// Turns the drop-down arrow of the header on or off without redrawing.
		/// </summary>
		internal void SetAllowFilterMenu(bool allow)
		{
			m_AllowFilterMenu = allow;
		}

		private void Invalidate()
		{
			if (m_Parent != null)
			{
				m_Parent.IsColumnSizeChanged = true;
				m_Parent.Invalidate();
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the list that owns the column.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public OutlookList Parent
		{
			get { return m_Parent; }
			set { m_Parent = value; }
		}

		/// <summary>
		/// The message field the column shows.
		/// </summary>
		internal OutlookListColumnsId Id
		{
			get { return m_Id; }
		}

		internal Guid GUID
		{
			get { return m_GUID; }
		}

		/// <summary>
		/// Name of the column: the name of the message field it shows ("From", "Subject", "Text"...).
		/// </summary>
		[Browsable(false)]
		public string Name
		{
			get { return m_Name; }
		}

		/// <summary>
		/// Gets the position of the column in its list's columns, or -1 without a list.
		/// </summary>
		[Browsable(false)]
		public int Index
		{
			get
			{
				if (m_Parent == null)
					return -1;
				return m_Parent.Columns.IndexOf(this);
			}
		}

		/// <summary>
		/// Gets or sets the caption of the column.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the caption of the column.")]
		[DefaultValue("")]
		public string Text
		{
			get { return m_Text; }
			set
			{
				m_Text = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the width of the column. A hidden column is 0 wide, so it takes no room in
		/// the layout and is not painted.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the width of the column.")]
		[DefaultValue(100)]
		public int Width
		{
			get
			{
				if (!m_Visible)
					return 0;
				return m_Width;
			}
			set
			{
				m_Width = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Height of the column's header cell at the last layout.
		/// </summary>
		internal int Height
		{
			get { return Rectangle.Height; }
		}

		/// <summary>
		/// Gets or sets whether the column is shown.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets whether the column is shown.")]
		[DefaultValue(true)]
		public bool Visible
		{
			get { return m_Visible; }
			set
			{
				m_Visible = value;
				Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("Gets or sets the alignment of the caption and of the cells' text.")]
		[DefaultValue(ContentAlignment.MiddleLeft)]
		public ContentAlignment TextAlignment
		{
			get { return m_TextAlignment; }
			set
			{
				m_TextAlignment = value;
				Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("Gets or sets the image of the column header.")]
		[DefaultValue(null)]
		public Image Image
		{
			get { return m_Image; }
			set
			{
				m_Image = value;
				Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("When ImageList in OutlookList is set, you can choose the image from the List here.")]
		[DefaultValue(-1)]
		[Editor("ObriRex.EntrySet.Lists.Design.OutlookListImageIndexEditor, ObriRex.EntrySet", typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter("ObriRex.EntrySet.Lists.Design.OutlookListImageIndexConverter, ObriRex.EntrySet")]
		public int ImageIndex
		{
			get { return m_ImageIndex; }
			set
			{
				m_ImageIndex = value;
				Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("Gets or sets the side of the header the image is drawn on.")]
		[DefaultValue(HorizontalAlignment.Left)]
		public HorizontalAlignment ImageAlignment
		{
			get { return m_ImageAlignment; }
			set
			{
				m_ImageAlignment = value;
				Invalidate();
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public OutlookListColumnState State
		{
			get { return m_State; }
			set { m_State = value; }
		}

		/// <summary>
		/// Gets or sets the band (caption group) the column is shown in when banding is on.
		/// </summary>
		[Category("Banding")]
		[Description("Gets or sets the band the column belongs to.")]
		[DefaultValue("")]
		public string BandName
		{
			get { return m_BandName; }
			set
			{
				m_BandName = value == null ? string.Empty : value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the header row of the band the column is shown in when banding is on.
		/// </summary>
		[Category("Banding")]
		[Description("Gets or sets the header row of the column inside its band.")]
		[DefaultValue(0)]
		public int RowHeaderIndex
		{
			get { return m_RowHeaderIndex; }
			set
			{
				m_RowHeaderIndex = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets the position of the column from left to right (ColumnsBandIndex of the list).
		/// </summary>
		[Browsable(false)]
		public int ColumnBandIndex
		{
			get { return m_ColumnBandIndex; }
		}

		internal void SetColumnBandIndex(int index)
		{
			m_ColumnBandIndex = index;
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsSorted
		{
			get { return m_IsSorted; }
			set { m_IsSorted = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SortDirection LastSortState
		{
			get { return m_LastSortState; }
			set { m_LastSortState = value; }
		}

		/// <summary>
		/// True when the header shows the drop-down arrow of the filter menu: the list allows
		/// filtering and the column allows its menu.
		/// </summary>
		internal bool AllowFilterMenuAcivate
		{
			get
			{
				return m_AllowFilterMenu && m_Parent != null && m_Parent.AllowFiltering;
			}
		}

		/// <summary>
		/// True while the filter menu's check list leaves some value of the column out.
		/// </summary>
		internal bool IsFilterMenuActive
		{
			get { return m_IsFilterMenuActive; }
			set { m_IsFilterMenuActive = value; }
		}

		/// <summary>
		/// Gets or sets the filter row value of the column: rows whose text starts with it are kept.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string FilteredValue
		{
			get { return m_FilteredValue; }
			set
			{
				m_FilteredValue = value == null ? string.Empty : value;
				if (m_Parent != null)
				{
					m_Parent.IsFilterChanged = true;
					m_Parent.Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets the text shown in the column's filter row cell.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string FilteredText
		{
			get { return m_FilteredText; }
			set { m_FilteredText = value == null ? string.Empty : value; }
		}

		/// <summary>
		/// Values of the column (cell texts, "" for blanks) to true when rows holding them are
		/// shown, false when the filter menu leaves them out.
		/// </summary>
		internal Hashtable FilterMenuCheckboxItems
		{
			get { return m_FilterMenuCheckboxItems; }
			set { m_FilterMenuCheckboxItems = value; }
		}

		/// <summary>
		/// Text filters of the column: OutlookListFilterMenuItemType to the OutlookListFilterMenuItem
		/// that holds its FilterText.
		/// </summary>
		internal Hashtable FilterMenuTextFilterItems
		{
			get { return m_FilterMenuTextFilterItems; }
			set
			{
				m_FilterMenuTextFilterItems = value;
				if (m_Parent != null)
					m_Parent.IsFilterChanged = true;
			}
		}

		#endregion
	}
}
