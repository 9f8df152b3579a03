/*
 * A grid row that stores its cells, selection, validity and bound data item, and raises its
 * ChangedEvent when its cells change. The row and its cell collection point at each other, and the
 * Cells getter resets the collection's parent to the row's Parent on every read, so the Parent
 * setter and most members go through it. Text and Value read and write cell 0 and ask the grid to
 * repaint. Selection state is kept both in m_Selected and in the grid's selected-row lists: the
 * getter clears m_Selected when the grid does not list the row, and the setter adds or removes the
 * row there. Close undoes the constructor's event hookup and detaches the row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// A data structure that contains the properties/methods used for rows within the LightGrid.
	/// </summary>
	[Serializable]
	[TypeConverterAttribute(typeof(LightGridRowConverter))]
    [DesignTimeVisible(true)]
	[ToolboxItem(false)]
	public class LightGridRow
    {
        
		#region Constructors
		/// <summary>
		/// Used by the designer through LightGridRowConverter; here the GUID string stays empty
		/// until GUIDToString first fills it.
		/// </summary>
		public LightGridRow()
		{

            if (this.Parent != null)
            {
                this.m_Cells = new LightGridCellCollection(this.Parent);
            }
            else
            {
                this.m_Cells = new LightGridCellCollection();
            }
            m_Cells.Row = this;
            if (this.Parent != null)
                this.m_Cells.Parent = this.Parent;
            // Cell changes now reach CellCollection_Changed, which raises them as row events.
            Cells.ChangedEvent += new LightGrid.ChangeEventHandler(this.CellCollection_Changed);
        
        }

		/// <summary>
		/// The cell collection is created before Parent is assigned because the Parent setter
		/// writes through the Cells getter, which dereferences m_Cells.
		/// </summary>
		public LightGridRow(LightGrid parent)
		{
            this.m_Cells = new LightGridCellCollection(parent);
            m_Cells.Parent = parent;
            this.Parent = parent;
            m_Cells.Row = this;
			Cells.ChangedEvent += new LightGrid.ChangeEventHandler( this.CellCollection_Changed );
            // Unlike the parameterless constructor, this one caches the GUID string at once.
            this.m_GUIDToString = this.GUID.ToString();
		}

        /// <summary>
        /// Removing a new delegate works because delegates compare equal by target and method;
        /// after Parent is null, the Cells getter also keeps the collection's parent null.
        /// </summary>
        internal void Close()
        {
            Cells.ChangedEvent -= new LightGrid.ChangeEventHandler(this.CellCollection_Changed);
            Cells.Clear();
            this.Parent = null;
        }



        /// <summary>
        /// Databind a data item.
        /// </summary>
        /// <param name="dataObject">The data object.</param>
        public void DataBind(object dataObject)
        {
            DataBind(dataObject, false);
        }

        /// <summary>
        /// Databind a data item.
        /// </summary>
        /// <param name="dataObject">The data object.</param>
        /// <param name="newRow">if set to <c>true</c> [new row].</param>
        internal void DataBind(object dataObject, bool newRow)
        {
            // A new binding manager is built for each call from the row's current Parent, which
            // may be null.
            LightGridBindingManager lgdm = new LightGridBindingManager(this.Parent, false);
            lgdm.UpdateRow(this, dataObject, newRow);
        }
        /// <summary>
        /// Databind the current data item.
        /// </summary>
        public void DataBind()
        {
            // Does nothing when no data item is set; otherwise rebinds the stored DataItem as an
            // existing row.
            if (DataItem != null)
            {
                DataBind(DataItem);
            }
        }
		#endregion

        #region " Properties "

        /// <summary>
        /// This event fires when the value of a cell is changed, the editor is closed, a filter is selected etc.
        /// </summary>
        public event LightGrid.ChangeEventHandler ChangedEvent;

        /// <summary>
        /// Runs for every cell change; it sets e.Row to this row on the shared event args before
        /// raising ChangedEvent.
        /// </summary>
        public void CellCollection_Changed(object source, LightGrid.ChangeEventArgs e)
        {
            if (this.ChangedEvent != null)
            {

                // Nothing is raised while the row is detached, the grid has no row collection, or
                // the collection has SuspendEvents set.
                if (this.Parent != null && this.Parent.Rows != null && !this.Parent.Rows.SuspendEvents)
                {
                    e.Row = this;

                    this.ChangedEvent(this, e);
                }
            }
        }


        [System.ComponentModel.Category("Behavior")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsRowEditing
        {
            get
            {
                // Compares by reference with the grid's single editing row; a detached row is
                // never editing.
                if (this.m_Parent == null)
                    return false;

                if (this.m_Parent.EditingRow == null)
                    return false;

                return this.m_Parent.EditingRow == this;
            }
        }


        private bool m_IsInsertRow = false;

        internal int VirtualIndex
        {
            get { return this.m_VirtualIndex; }
            set { this.m_VirtualIndex = value; }
        }

        [Description("Gets the primary key.")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object PrimaryKey
        {
            get { return this.m_PrimaryKey; }
        }



        /// <summary>
        /// The only way to set PrimaryKey, which is read-only outside the assembly.
        /// </summary>
        internal void SetPrimaryKey(object primaryKey)
        {
            this.m_PrimaryKey = primaryKey;
        }



        #region "Internal variables"

        private Color m_ForeColor = Color.Black;

        private Color m_BackColor = Color.White;

        private bool m_Valid = true;

        private bool m_Selected;

        private string m_Value = String.Empty;

        private string m_Text = String.Empty;

        private object m_Tag;

        private LightGridCellCollection m_Cells =   null;

        private object m_DataItem;

        /// <summary>
        /// Each instance gets a fresh GUID at construction; Visible uses its string form to
        /// identify the row.
        /// </summary>
        private Guid m_GUID = System.Guid.NewGuid();

        private string m_GUIDToString = String.Empty;

        private LightGrid m_Parent;

        private bool m_AllowSelect = true;

        internal Rectangle RectRow;

        private int m_ViewIndex;

        private object m_PrimaryKey ;

        private int m_VirtualIndex;

        #endregion


        public override string ToString()
        {
            return String.Empty;
        }


        /// <summary>
        /// Updates the enabled state of the row by checking the cell values.
        /// </summary>
        internal void UpdateValid()
        {
            // Stops at the first invalid cell; a row with no cells is valid.
            foreach (LightGridCell cell in this.m_Cells)
            {
                if (cell.Valid == false)
                {
                    this.m_Valid = false;
                    return;
                }
            }
            this.m_Valid = true;
        }

        /// <summary>
        /// Gets a value indicating whether the row is enabled.
        /// </summary>
        /// <value>true if this instance is enabled; otherwise, false.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal bool Valid
        {
            get { return this.m_Valid; }
        }

        /// <summary>
        /// Gets a read-only guid.
        /// </summary>
        /// <value>The GUID.</value>
        internal Guid GUID
        {
            get { return this.m_GUID; }
        }


        internal string GUIDToString
        {
            get
            {
                // The empty string marks an uncached value, so the GUID is formatted once and
                // reused.
                if (m_GUIDToString == String.Empty)
                {
                    this.m_GUIDToString = this.GUID.ToString();
                }
                return m_GUIDToString;
            }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        [Description("Gets or sets the value.")]
        [Category("Data")]
        [TypeConverterAttribute(typeof(StringConverter))]
        public object Value
        {
            get
            {
                // The parent is set first so cell 0 reads through the grid; both accessors need at
                // least one cell.
                if (this.Cells.Parent == null)
                    this.Cells.Parent = this.Parent;

                return this.Cells[0].Value;
            }
            set
            {
                if (this.Cells.Parent == null)
                    this.Cells.Parent = this.Parent;

                this.Cells[0].Value = value;

                if (this.Parent != null)
                    this.Parent.Invalidate();
            }
        }

        private void ResetValue()
        {
            // A designer Reset method found by name, like the other private Reset methods here.
            this.Cells[0].Value = null;

            if (this.Parent != null)
                this.Parent.Invalidate();
        }

        /// <summary>
        /// Gets or sets the data item.
        /// </summary>
        /// <value>The data item.</value>
        [Browsable(false)]
        [Description("Gets or sets the data item.")]
        [Category("Data")]
        [DefaultValue(null)]
        public object DataItem
        {
            get
            {
                return this.m_DataItem;
            }
            set
            {
                // Storing a data item does not copy it into the cells; DataBind() does that.
                this.m_DataItem = value;
                if (this.Parent != null)
                    this.Parent.Invalidate();
            }
        }

        private void ResetDataItem()
        {
            this.m_DataItem = null;
            if (this.Parent != null)
                this.Parent.Invalidate();
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is insert row.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is insert row; otherwise, <c>false</c>.
        /// </value>
        [Description("Gets or sets a value indicating whether this instance is insert row.")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsInsertRow
        {
            get { return m_IsInsertRow; }
            set { m_IsInsertRow = value; }
        }

        private void ResetIsInsertRow()
        {
            m_IsInsertRow = false;
        }

        /// <summary>
        /// Gets the index of the row that is drawn on screen
        /// </summary>
        /// <value>The index of the view.</value>
        internal int ViewIndex
        {
            get
            {
                return m_ViewIndex;
            }
            set
            {
                this.m_ViewIndex = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="LightGridRow"/> is visible.
        /// </summary>
        /// <value><c>true</c> if visible; otherwise, <c>false</c>.</value>
        internal bool Visible
        {
            get
            {
                if (this.Parent == null)
                    return false;

                // A linear scan of the rows drawn last, compared by GUID string; a row with no
                // Parent is never visible.
                foreach (LightGridRow row in this.Parent.DrawedRows)
                {
                    if (row.GUIDToString == this.GUIDToString)
                        return true;
                }
                return false;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Data")]
        [Browsable(true)]
        [Description("Gets the cells.")]
        [Editor(typeof(System.ComponentModel.Design.CollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public LightGridCellCollection Cells
        {
            get
            {


                // Resynchronized on every read, so the collection follows the row even when Parent
                // changed elsewhere.
                if (this.m_Cells.Parent != this.Parent)
                    this.m_Cells.Parent = this.Parent;

                return this.m_Cells;
            }
           
        }



        /// <summary>
        /// Gets/sets row/cell 0.text.
        /// </summary>
        /// <value>The text.</value>
        [DefaultValue("")]
        [Category("Data")]
        [Description("Text for cell 0 (added by popular request)")]
        public string Text
        {
            get
            {

                if (this.Cells.Parent == null)
                    this.Cells.Parent = this.Parent;

                return this.Cells[0].Text;
                }
            set
            {
                if (this.Cells.Parent == null)
                    this.Cells.Parent = this.Parent;

                this.Cells[0].Text = value;

                if (this.Parent != null)
                    this.Parent.Invalidate();
            }
        }

        private void ResetText()
        {
            this.Cells[0].Text = "";

            if (this.Parent != null)
                this.Parent.Invalidate();
        }







        /// <summary>
        /// Gets or sets the tag.
        /// </summary>
        /// <value>The tag.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Gets or sets the tag. Extra user information.")]
        [Browsable(false)]
        [DefaultValue(null)]
        [Category("Data")]
        public object Tag
        {
            get
            {
                return this.m_Tag;
            }
            set
            {
                this.m_Tag = value;
            }
        }

        private void ResetTag()
        {
            this.m_Tag = null;

            if (this.Parent != null)
                this.Parent.Invalidate();
        }




        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>The parent.</value>
        [Browsable(false)]
        [Description("Gets or sets the parent.")]
        public LightGrid Parent
        {
            get
            {
                return this.m_Parent;
            }
            set
            {
                this.m_Parent = value;
                // Goes through the Cells getter, which syncs the collection's parent as well.
                this.Cells.Parent = value;
            }
        }

        /// <summary>
        /// Gets/sets if the row is selected/is selected.
        /// </summary>
        [DefaultValue(false)]
        [Description("Gets or sets a value indicating whether this LightGridRow is selected.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool Selected
        {
            get
            {
                if (this.m_Parent == null)
                    return this.m_Selected;

                // The grid's SelectedRows decides: a row it does not list reports false even if
                // m_Selected was true.
                foreach (LightGridRow row in this.m_Parent.SelectedRows)
                {
                    if (row == this)
                    {
                        return this.m_Selected;
                    }
                }
                // Clears the stale flag so a later set to true counts as a change.
                this.m_Selected = false;
                return this.m_Selected;
            }
            set
            {
                // Setting the current value again does nothing and raises no event.
                if (this.m_Selected != value)
                {
                    if (m_Parent != null)
                    {
                        // In One mode, any change, selecting or deselecting, first clears the
                        // whole selection with events suspended. If ClearSelection changes rows
                        // through this setter, the SuspendEvents check stops them from starting
                        // another clear.
                        if (this.m_Parent.SelectionMode == LightGridSelectionMode.One)
                        {
                            if (!this.m_Parent.Rows.SuspendEvents)
                            {
                                this.m_Parent.Rows.SuspendEvents = true;
                                this.m_Parent.Rows.ClearSelection();
                                this.m_Parent.Rows.SuspendEvents = false;
                            }
                        }
                    }
                    this.m_Selected = value;
                    if (this.m_Selected)
                    {
                        // The Contains checks keep the grid's list free of duplicates and make
                        // removal a no-op when the row is absent.
                        if (m_Parent != null && !m_Parent.SelectedRowsList.Contains(this))
                            m_Parent.SelectedRowsList.Add(this);
                    }
                    else
                    {
                        if (m_Parent != null && m_Parent.SelectedRowsList.Contains(this))
                            m_Parent.SelectedRowsList.Remove(this);

                        // Deselecting the row also clears the selection of each of its cells.
                        foreach (LightGridCell subItem in this.Cells)
                        {
                            subItem.Selected = false;
                        }


                    }
                    // Raised directly, so unlike CellCollection_Changed it ignores SuspendEvents;
                    // the args carry SelectionChanged and this row.
                    if( ChangedEvent!=null )
                        this.ChangedEvent(this, new LightGrid.ChangeEventArgs(ObriRex.EntrySet.Lists.LightGrid.ChangedTypes.SelectionChanged, null, this, null));
                }
            }

        }

        /// <summary>
        /// Gets or sets a value indicating whether select is allowed.
        /// </summary>
        /// <value><c>true</c> if [allow select]; otherwise, <c>false</c>.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Gets or sets a value indicating whether select is allowed.")]
        [Category("Behavior")]
        [DefaultValue(true)]
        public bool AllowSelect
        {
            get
            {
                return m_AllowSelect;
            }
            set
            {
                this.m_AllowSelect = value;
                
                // Only a repaint is requested; the flag itself has no effect inside this class.
                if( this.Parent!=null )
                    this.Parent.Invalidate();
            }
        }

        private void ResetAllowSelect()
        {
            this.m_AllowSelect = true;
            
            
            if( this.Parent!=null )
                    this.Parent.Invalidate();
        }



        /// <summary>
        /// Gets the index of this row in the LightGridRowCollection.
        /// </summary>
        /// <value>The index.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Gets the index of the row.")]
        public int Index
        {
            
            get
            {

                if (this.Parent != null)
                {
                    if (this.Parent.Rows != null)
                    {
                       // The position comes from the grid's row collection on each read; a
                       // detached row, or a grid without rows, gives -1.
                       return this.Parent.Rows.FindRowIndex(this);
                        
                    }
                }
                return -1;
            }
        }

        #endregion
    }



    #region Internal classes



    /// <summary>
    /// Same design-time pattern as LightGridImageResourcesConverter: expandable in the property
    /// grid and code-serialized through the parameterless constructor.
    /// </summary>
    internal sealed class LightGridRowConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, System.Type destinationType)
        {
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
        {
            // Exact full-name match only; anything else goes to the base converter.
            if ((destinationType != typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) || (value.GetType().FullName != "ObriRex.EntrySet.Lists.LightGridRow"))
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }
            System.Reflection.ConstructorInfo constructor = typeof(LightGridRow).GetConstructor(System.Type.EmptyTypes);

            // isComplete false makes the serializer emit property assignments after construction.
            return new System.ComponentModel.Design.Serialization.InstanceDescriptor(constructor, null, false);
        }

    }

        #endregion

    }
