using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Summary description for OutlookListRow.
	/// </summary>
	/// 
	#region class OutlookListRow
	[TypeConverter(typeof(OutlookListRowConverter)), 
	DesignTimeVisible(true), 
	ToolboxItem(false)]
	internal class OutlookListRow
	{
		public event OutlookList.ChangeEventHandler ChangedEvent;
		public void CellCollectionChanged(object source, OutlookList.ChangeEventArgs e)
		{

		}
		#region Private member variables.
		private Color m_ForeColor = Color.Black;
		private Color m_BackColor = Color.White;
		private bool m_Valid = true;
		private string m_Value = string.Empty;
		private string m_Text = string.Empty;
		private Guid m_GUID = Guid.NewGuid();
		private bool m_AllowSelect = true;
		#endregion
		#region Constructors
		/// <summary>
		/// The parameterless constructor is used when the designer rebuilds a row; Parent is always
		/// null at this point, so the cells start with no owning list.
		/// </summary>
		public OutlookListRow()
		{
			if(Parent != null)
				m_Cells = new OutlookListCellCollection(Parent);
			else
				m_Cells = new OutlookListCellCollection();
				
			m_Cells.Row = this;
			// The handler is empty; subscribing keeps the collection event wired, and Close
			// removes it again.
			Cells.ChangedEvent+=new ObriRex.EntrySet.Lists.OutlookList.ChangeEventHandler(CellCollectionChanged);
		}
		public OutlookListRow(OutlookList parent)
		{
			m_Cells = new OutlookListCellCollection(parent);
			m_Cells.Parent = parent;

			Parent = parent;
			m_Cells.Row = this;

			Cells.ChangedEvent+=new ObriRex.EntrySet.Lists.OutlookList.ChangeEventHandler(CellCollectionChanged);
		}
		#endregion

		/// <summary>
		/// Detaches the row from its list and clears its cells; Cells is accessed before m_Cells is
		/// nulled, so the row cannot be used afterwards.
		/// </summary>
		internal void Close()
		{
			m_Parent = null;
			Cells.ChangedEvent -= new ObriRex.EntrySet.Lists.OutlookList.ChangeEventHandler(CellCollectionChanged);
			Cells.Clear();
			Cells.Parent = null;
			Cells.Row = null;
			m_Cells = null;
		}
		#region Methods
		internal bool IsBound
		{
			get {return m_IsBound;}
			set{m_IsBound = value;}
		}
		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the current <see cref="object"/>.
		/// </summary>
		/// <returns>A <see cref="System.String"/> that represents the current <see cref="object"/>.</returns>
		public override string ToString()
		{
			return string.Empty;
		}
		/// <summary>
		/// A row is valid only if every cell is valid; the first invalid cell ends the scan.
		/// </summary>
		internal void UpdateValid()
		{
			foreach(OutlookListCell lcell in m_Cells)
			{
				if(lcell.Valid == false)
				{
					m_Valid = false;
					return;
				}
			}
			m_Valid = true;
		}
	
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal bool Valid
		{
			get{return m_Valid;}
		}
		internal Guid GUID
		{
			get{return m_GUID;}
		}

		#endregion

		/// <summary>
		/// Gets or sets the object that contains the value to associate with the current <see cref="OutlookListRow"/>.
		/// </summary>
		/// <value>The object that contains the value to associate with the current <see cref="OutlookListRow"/>. The default value is null.</value>
		/// <remarks>Gets or sets the value of first cell of the current <see cref="OutlookListRow"/></remarks>
		[Category("Data"),
		TypeConverter(typeof(StringConverter))]
		public object Value
		{
			get
			{
				// Value and Text read and write the first cell, so a row with no cells throws
				// here.
				if(Cells.Parent == null)
					Cells.Parent = Parent;
				return Cells[0].Value;

			}
			set
			{
				if(Cells.Parent == null)
					Cells.Parent = Parent;
				Cells[0].Value = value;
				if(Parent != null)
					Parent.Invalidate();
				
			}
		}
		private void ResetValue()
		{
			Cells[0].Value = null;
			if(Parent != null)
				Parent.Invalidate();
				

		}
		internal bool IsInsertRow
		{
			get {return m_IsInsertRow;}
			set{m_IsInsertRow = value;}
		}
		/// <summary>
		/// The filter view is re-sorted by GUID so Find can locate the row, then the previous sort
		/// is restored. This requires a parent and a "glGUID" column in the filter view.
		/// </summary>
		internal bool Visible
		{
			get
			{
				string sort = Parent.FilterDataView.Sort;
				bool isVisible = false;
				Parent.FilterDataView.Sort = "glGUID";
				isVisible = Parent.FilterDataView.Find(GUID)>=0;
				Parent.FilterDataView.Sort = sort;
				return isVisible;
			}
		}
		[Browsable(true), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Editor(typeof(System.ComponentModel.Design.CollectionEditor), typeof (System.Drawing.Design.UITypeEditor)),
		Category("Data"),
		Description("Cell collection")]

		public OutlookListCellCollection Cells
		{
			get
			{
				// The parent is reassigned on every access so the cell collection always follows
				// the row's current list.
				m_Cells.Parent = Parent;
				return m_Cells;
			}
		}
		/// <summary>
		/// Gets or sets the color for the background from the current <see cref="OutlookListRow"/>
		/// </summary>
		/// <value>The color that represents the background color for the  current <see cref="OutlookListRow"/></value>
		/// <remarks>Gets or sets the color for the background from the current <see cref="OutlookListRow"/></remarks>
		[Category("Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Browsable(true),
		Description("Set the back color for an entire row."),
		Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color BackColor
		{
			get{return m_BackColor;}
			set
			{
				m_BackColor = value;
				if(Parent != null)
					Parent.Invalidate();
			}
		}
		
		/// <summary>
		/// The designer serializes the color only when it differs from the White default;
		/// ResetBackColor restores that same default.
		/// </summary>
		private bool ShouldSerializeBackColor()
		{
			return m_BackColor != Color.White;
		}
		private void ResetBackColor()
		{
			m_BackColor = Color.White;
			if(Parent != null)
				Parent.Invalidate();
		}
		/// <summary>
		/// Gets or sets the text associated with this cell.
		/// </summary>
		/// <value>A <see cref="String"/> containing the text for the cell.</value>
		/// <remarks></remarks>
		[DefaultValue(""),
		Category("Data")]
		public string Text
		{
			get
			{
				if(Cells.Parent == null)
					Cells.Parent = Parent;
				return Cells[0].Text;
			}
			set
			{
				if(Cells.Parent == null)
					Cells.Parent = Parent;
				Cells[0].Text = value;
				if(Parent != null)
					Parent.Invalidate();
			}
		}
		private void ResetText()
		{
			Cells[0].Text = "";  
			if(Parent != null)
				Parent.Invalidate();
		}


		/// <summary>
		/// Gets or sets extra information that is not shown in the interface.
		/// </summary>
		/// <value>An <see cref="Object"/> containg extra information.</value>
		/// <remarks>Extra information about the cell. The end user does not see this information.
		/// This information can be important to manage the data in the control.</remarks>
		[Category("Data"), 
		DefaultValue(null),
		Browsable(false),
		Description("Extra user information."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object Tag
		{
			get
			{
				return m_Tag;
			}
			set{m_Tag = value;}
		}
		private void ResetTag()
		{
			m_Tag = null;
			if(Parent != null)
				Parent.Invalidate();
		}
		/// <summary>
		/// Gets and sets the text color for the cell.
		/// </summary>
		/// <value>A <see cref="Color"/> value.</value>
		/// <remarks>The text color for the <see cref="OutlookListRow"/></remarks>
		[Browsable(true), 
		Category("Appearance"),
		Description("Text Color override for item."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color ForeColor
		{
			get{return m_ForeColor;}
			set
			{
				m_ForeColor = value;
				if(Parent != null)Parent.Invalidate();
			}
		}
		
		private bool ShouldSerializeForeColor()
		{
			return m_ForeColor != Color.Black;
		}
		private void ResetForeColor()
		{
			m_ForeColor = Color.Black;
			if(Parent != null)
				Parent.Invalidate();
		}
		/// <summary>
		/// Gets the parent information for this cell.
		/// </summary>
		/// <value>The parent <see cref="OutlookList"/> of the current <see cref="OutlookListRow"/></value>
		/// <remarks></remarks>
		[Browsable(false), 
		Description("Parent")]
		public OutlookList Parent
		{
			get{return m_Parent;}
			set
			{
				m_Parent = value;
				// Cells must already exist here, so this setter can only run after a constructor
				// has created the collection.
				Cells.Parent = value;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether the item should be selected.
		/// </summary>
		/// <value>A value indicating whether the item should be selected.</value>
		/// <remarks>Gets or sets a value indicating whether the item should be selected.</remarks>
		[DefaultValue(false),
		Description(""),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Selected
		{
			get{return this.m_Selected;}
			set
			{
				if(m_Selected != value)
				{
					//--------------------------
					// Check selection mode
					//--------------------------
					if(m_Parent != null)
					{
						// In single-selection modes, all other rows are cleared first.
						// SuspendEvents stops this clearing from recursing when ClearSelection
						// sets Selected on other rows.
						if(m_Parent.SelectionMode == OutlookListSelectionMode.OnePerGroup || m_Parent.SelectionMode == OutlookListSelectionMode.One)
						{
							if(m_Parent.Rows.SuspendEvents == false)
							{
								m_Parent.Rows.SuspendEvents = true;
								m_Parent.Rows.ClearSelection();
								m_Parent.Rows.SuspendEvents = false;
							}
						}
					}
					//--------------------------
					// Set selected value.
					//--------------------------
					if(m_Parent != null)
					{
						// OnePerGroup clears the selection again and also removes this row's item
						// from the selected-items list before the new state is applied.
						if(m_Parent.SelectionMode == OutlookListSelectionMode.OnePerGroup)
						{
							m_Parent.Rows.ClearSelection();
							if(m_Parent.SelectedItemsArrayList.Count > 0)
							{
								OutlookListItem itemSelected = m_Parent.Items[this.Index];
								m_Parent.SelectedItemsArrayList_Remove(itemSelected);
							}
						}
					}

					m_Selected = value;
					if(m_Selected == true)
					{
						// From here on a parent is required, because the item is looked up by this
						// row's index; a row with no parent throws here.
						OutlookListItem item = m_Parent.Items[this.Index];
						// The Contains checks stop the same item from being added twice or removed
						// when it is absent.
						if(!m_Parent.SelectedItemsArrayList.Contains(item))
							m_Parent.SelectedItemsArrayList_Add(item);
					}
					else
					{
						OutlookListItem item = m_Parent.Items[this.Index];
						if(m_Parent.SelectedItemsArrayList.Contains(item))
							m_Parent.SelectedItemsArrayList_Remove(item);
					}

					if(ChangedEvent != null)
					{
						ChangedEvent(this, new ObriRex.EntrySet.Lists.OutlookList.ChangeEventArgs(OutlookList.ChangedTypes.SelectionChanged, Parent.Items[this.Index]));
					}
				}
			}
		}
		/// <summary>
		/// Gets and sets a value indicating if the row is selectable.
		/// </summary>
		/// <value><see cref="Boolean.True"/> if the item is selectable; <see cref="Boolean.False"/> if the item is not selectable.</value>
		/// <remarks></remarks>
		[DefaultValue(true), 
		Category("Behavior"),
		Description("Allow select"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool AllowSelect
		{
			get{return m_AllowSelect;}
			set
			{
				m_AllowSelect = value;
				if(Parent != null)
					Parent.Invalidate();
			}
		}
		private void ResetAllowSelect()
		{
			m_AllowSelect = true;
			if(Parent != null)
				Parent.Invalidate();
		}
		/// <summary>
		/// Gets the zero-based index of the <see cref="OutlookListRow"/> within the <see cref="OutlookListRowCollection"/>
		/// </summary>
		/// <value>A integer value of the index.</value>
		/// <remarks>Gets the zero-based index of the <see cref="OutlookListRow"/> within the <see cref="OutlookListRowCollection"/></remarks>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Index
		{
			// This is a lookup in the parent's rows, so it needs a parent and costs a search on
			// every call.
			get{return this.Parent.Rows.FindRowIndex(this);}
		}
	
		internal int ViewIndex
		{
			get{return m_ViewIndex;}
			set{m_ViewIndex = value;}
		}




		#region Member variables
		internal Rectangle RectRow;
		#endregion
		#region Private member variables
		private OutlookListCellCollection m_Cells;
		private bool m_Selected;
		private object m_Tag;
		private OutlookList m_Parent;
		private bool m_IsInsertRow;
		private int m_ViewIndex;
		private bool m_IsBound;
		
		#endregion

	}
	#endregion
	#region class OutlookListRowConverter
	internal sealed class OutlookListRowConverter : System.ComponentModel.ExpandableObjectConverter
	{
		#region OutlookListRowConverter Methods
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{	
			if(destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}
		public override object ConvertTo(ITypeDescriptorContext context,
			System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			// Comparing the full type name, not the type itself, means subclasses fall through to
			// the base converter.
			if(destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) && value.GetType().FullName == "ObriRex.EntrySet.Lists.OutlookListRow")
			{
				// The designer serializes a row as a call to the parameterless constructor, with
				// its properties set afterwards.
				return new InstanceDescriptor(typeof(OutlookListRow).GetConstructor(System.Type.EmptyTypes), null, false);
			}
			return base.ConvertTo(context,culture,value,destinationType);
		}
		#endregion
	}
	#endregion
}
