/*
 * Presents a LightGrid's rows as a non-generic IList, while the rows themselves live in the parent
 * grid's m_DataSourceInternal list and in its FilterDataTable, where each row is found by its
 * GUID. Insert, Remove and Clear keep the source list, the filter table, the selection list, the
 * selected and focused row and the virtual-row cache in step. After such a change they raise
 * ChangedEvent with RowCollectionChange. In virtual mode the indexer builds rows lazily in a
 * window around the requested index and caches them by internal index. Every row the indexer
 * returns first has its cells realigned to the grid's current columns. Parent must be assigned
 * before Count or any add, remove or clear is used.
 */
#region Using Directives

using System.ComponentModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using System.Windows.Forms;

#endregion

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Holds no row list of its own: Count and every lookup read through Parent, so two collections
    /// sharing a parent see the same rows.
    /// </summary>
    [System.Serializable()]
    public class LightGridRowCollection : System.Collections.IList
    {
        /// <summary>
        /// Set by Clear(bool) while it removes rows one by one, so each Remove skips
        /// Parent.FilterProcessing; it is reset once the stores are emptied.
        /// </summary>
        private bool m_RowsClearing = false;
        /// <summary>
        /// Only read in OnClear: when true and the parent is in design mode, OnClear returns
        /// without touching any parent state.
        /// </summary>
        private bool _DesignTimeInitialize;
        #region Member Variables

        /// <summary>
        /// The grid that owns the row storage; once set it cannot be cleared, because the Parent
        /// setter ignores null.
        /// </summary>
        private LightGrid					m_Parent;
		/// <summary>
		/// When true, ItemChanged drops row changes instead of forwarding them; ClearSelection
		/// turns it on around each deselect.
		/// </summary>
		private bool						m_bSuspendEvents;
		/// <summary>
		/// Backing delegate for ChangedEvent. OnClear, OnSet, Insert and Remove raise it directly
		/// even while SuspendEvents is set; only ItemChanged honours that flag.
		/// </summary>
		private LightGrid.ChangeEventHandler    m_ChangedEvent;

        /// <summary>
        /// Lock-free subscription: the delegate is rebuilt from the value just read and swapped in
        /// only if m_ChangedEvent is unchanged. If another thread subscribed in between, the loop
        /// rereads and retries, so no handler is lost.
        /// </summary>
        public event LightGrid.ChangeEventHandler ChangedEvent
        {
            add
            {
                LightGrid.ChangeEventHandler previous;
                LightGrid.ChangeEventHandler current = m_ChangedEvent;
                do
                {
                    previous = current;
                    LightGrid.ChangeEventHandler combined = (LightGrid.ChangeEventHandler)Delegate.Combine(previous, value);
                    // CompareExchange returns the value it found in the field; when that equals
                    // previous the swap took place and the loop ends.
                    current = System.Threading.Interlocked.CompareExchange<LightGrid.ChangeEventHandler>(ref m_ChangedEvent, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                LightGrid.ChangeEventHandler previous;
                LightGrid.ChangeEventHandler current = m_ChangedEvent;
                do
                {
                    previous = current;
                    // Delegate.Remove returns the list unchanged when value is not in it, so
                    // removing an absent handler swaps in the same delegate and leaves the loop at
                    // once.
                    LightGrid.ChangeEventHandler combined = (LightGrid.ChangeEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<LightGrid.ChangeEventHandler>(ref m_ChangedEvent, combined, previous);
                }
                while (current != previous);
            }
        }

		/// <summary>
		/// Attached to each row by Insert, OnSet and the virtual indexer; passes the row's change
		/// on with the row's own source, unless SuspendEvents is set.
		/// </summary>
		public void ItemChanged(object source,LightGrid.ChangeEventArgs e)
		{
			if(m_ChangedEvent != null && !SuspendEvents) 				
			{ 
				m_ChangedEvent(source,e);
			}
		}

		/// <summary>
		/// Called last by Remove, after all notifications; detaches this collection's handler and
		/// closes the row, which is by then already out of the source list and filter table.
		/// </summary>
		protected virtual void OnRemove(int index, object value)
		{
			if(value is LightGridRow)
			{
				LightGridRow lgr = (LightGridRow) value;
				lgr.ChangedEvent -= new LightGrid.ChangeEventHandler(ItemChanged);
				lgr.Close();
			}
		}

		/// <summary>
		/// Runs after Clear(true) has emptied the stores; resets the parent's selection, selected
		/// row, filter rows and focus, then raises a single RowCollectionChange.
		/// </summary>
		protected virtual void OnClear()
		{
		    // At design time, while _DesignTimeInitialize is set, the parent's state is left as it
		    // is.
		    if (Parent != null && Parent.IsDesignMode && _DesignTimeInitialize)
		    {
		        return;
		    }

			if(Parent != null)
			{
				if(Parent.SelectedRowsList != null && !Parent.m_Disposed)
				{
					Parent.SelectedRowsList.Clear();
				}
				Parent.SetSelectedRow(null);
				if(Parent.FilterDataTable != null && !Parent.m_Disposed)
				{
					Parent.FilterDataTable.Rows.Clear();
				}
				// Flags the grid so that it rebuilds its filtered view from the now empty table.
				Parent.IsFilterChanged = true;
				if(Parent.FocusedRow != null)
				{
                    Parent.FocusedRow = null;
				}
			}

			if (m_ChangedEvent != null)
			{
				m_ChangedEvent(this, new LightGrid.ChangeEventArgs(LightGrid.ChangedTypes.RowCollectionChange,null,null,null));
			}
		}

        //Hashtable used in virtual mode to store the created rows.
        //The hashtable is cleared on any modification to the virtual rows, 
        //as it stores the internal index, rather then the filtered index
        private System.Collections.Hashtable m_VirtualRows = new System.Collections.Hashtable();

        #endregion Member Variables

        #region Constructors/Destructor

        /// <summary>
        /// Leaves Parent null; the collection is unusable until a parent is assigned.
        /// </summary>
        public LightGridRowCollection()
		{
		}

		/// <summary>
		/// Assigns through the property, so the rows already in the grid's source are reparented
		/// when AllowUpdate is set.
		/// </summary>
		public LightGridRowCollection(LightGrid newParent)
		{
            Parent = newParent;
		}
		#endregion Constructors/Destructor

		#region Properties

        /// <summary>
        /// Gets/sets whether events should be ignored
        /// </summary>
        [Browsable(false), Description("Extra user information."),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public bool SuspendEvents
        {
            get{return m_bSuspendEvents;}
            set{m_bSuspendEvents = value;}
        }

		[Browsable(false),Description("Sets the parent variable so we know what to refresh when there is a change.")] 
		public LightGrid Parent
		{
			get
			{
				return m_Parent;
			}
			set
			{
				// Same parent or null is ignored; a collection cannot be detached from its grid
				// this way.
				if(m_Parent == value || value == null)
				{
					return;
				}

				m_Parent = value;
				
				// Enumeration goes through the indexer, so in virtual mode reparenting also builds
				// and caches every row.
				if(m_Parent != null && m_Parent.AllowUpdate)
				{
				    foreach (LightGridRow lightGridRow in this)
				    {
				        lightGridRow.Parent = m_Parent;
				    }
				}
			}
		}

        /// <summary>
        /// Lets the grid read or replace the virtual-row cache, which is keyed by internal index.
        /// </summary>
        internal System.Collections.Hashtable VirtualRows
        {
            get { return m_VirtualRows; }
            set { m_VirtualRows = value; }
        }

	    #endregion Properties

		#region Indexer
        /// <summary>
        /// In normal mode each source entry is already a LightGridRow and is returned after cell
        /// realignment; in virtual mode rows are created on demand.
        /// </summary>
        [Browsable(true),DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Description("Gets or sets the LightGridRow with the specified item index.")]
        public LightGridRow this[int nItemIndex]
        {
	   	    get
   		    {
			    // Only -1 is rejected here; other out-of-range indexes reach the underlying list
			    // or table.
			    if(nItemIndex == -1) 
			    {
				    throw new System.ArgumentOutOfRangeException(" Index was out of range. Must be non-negative and less than the size of the collection.");
			    }

                // Window example: index 3 with Count 100 gives rows 0 to 13; index 95 gives 85 to
                // 99; with Count 0 the end is clamped from -1 up to 0.
                if (Parent != null && Parent.Mode == LightGridMode.Virtual)
                {
                    // Number of rows built before and after the requested index.
                    int nIndex = 10;
                    int nEnd = 10;
                    int nRealStarrt = 0;
                    int nRealEnd = 0;
                    nRealStarrt = nItemIndex - nIndex;
                    if (nRealStarrt < 0)
                    {
                        nRealStarrt = 0;
                    }
                    nRealEnd = nItemIndex + nEnd;
                    if (nRealEnd >= Count)
                    {
                        nRealEnd = Count - 1;
                    }
                    if(nRealEnd < 0)
                    {
                        nRealEnd = 0;
                    }

                    // A cached row is returned without touching the source or the filter table.
                    if (m_VirtualRows.ContainsKey(nItemIndex))
                    {
                        return CheckCellsInRow((LightGridRow) m_VirtualRows[nItemIndex]);
                    }

                    // Every uncached index in the window is built, so neighbouring rows reached
                    // while scrolling are usually already cached.
                    for (int i = nRealStarrt; i <= nRealEnd; i++)
                    {
                        if (!m_VirtualRows.ContainsKey(i))
                        {
                            LightGridRow lightGridRow = null;
                            // A source entry that is not a row gets a new row: its GUID is written
                            // into the filter row's glGUID column at the same position, the entry
                            // is bound to it and the row is passed to AddNewFilterDataTableRow at
                            // that position.
                            if (!((Parent.m_DataSourceInternal[i]) is LightGridRow))
                            {
	                            lightGridRow = m_Parent.CreateNewRow();
	                            Parent.FilterDataTable.Rows[i]["glGUID"] = lightGridRow.GUID;
	                            lightGridRow.DataBind(Parent.m_DataSourceInternal[i]);
				                Parent.AddNewFilterDataTableRow(lightGridRow, i,false);
                                m_Parent.IsFilterChanged = true;
                            }
                            else
                            {
                                // A source entry that already is a row is reused; only its GUID is
                                // copied into the filter row.
                                lightGridRow = m_Parent.m_DataSourceInternal[i] as LightGridRow;
                                Parent.FilterDataTable.Rows[i]["glGUID"] = lightGridRow.GUID;
			                }

                            // Records the internal index, which can differ from the filtered
                            // position.
                            lightGridRow.VirtualIndex = i;
                            // Each built row forwards its changes through ItemChanged, once even
                            // when a row kept in the source is built again.
                            lightGridRow.ChangedEvent -= new LightGrid.ChangeEventHandler(ItemChanged);
                            lightGridRow.ChangedEvent += new LightGrid.ChangeEventHandler(ItemChanged);
                            // Hashtable.Add throws on an existing key, so any old entry for this
                            // index is removed first.
                            if(m_VirtualRows.Contains(i))
                            {
                                m_VirtualRows.Remove(i);
                            }
                            m_VirtualRows.Add(i, lightGridRow);
                            ((DataRowEx)Parent.FilterDataTable.Rows[i]).LightGridRow = lightGridRow;
                        }
                    }
                    // For any index below Count, the requested index lies inside the window, so it
                    // was cached in the loop above.
                    return CheckCellsInRow((LightGridRow) m_VirtualRows[nItemIndex]);
                }
                return CheckCellsInRow((LightGridRow) Parent.m_DataSourceInternal[nItemIndex]);
            }
	   	    // Setting goes through Insert, so in normal mode the row at that index moves to index
	   	    // + 1 instead of being replaced.
	   	    set
   		    {
				Insert(nItemIndex,value);
   		    }
  	    }

        #endregion Indexer

        #region Enumerator

        /// <summary>
        /// The enumerator reads through the indexer, so each Current realigns cells and may build
        /// rows in virtual mode.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new LightGridRowEnumerator(this);
        }

        /// <summary>
        /// Keeps no snapshot and no version: Count is reread on each MoveNext, so rows added or
        /// removed during enumeration shift what later steps return.
        /// </summary>
        private class LightGridRowEnumerator : IEnumerator
        {
            private LightGridRowCollection _rows;
            private int _index = -1;

            public LightGridRowEnumerator(LightGridRowCollection rows)
            {
                _index = -1;
                _rows = rows;
            }

            public object Current
            {
                get
                {
                    // Before the first MoveNext the index is -1, which the indexer rejects with
                    // ArgumentOutOfRangeException.
                    return _rows[_index];
                }
            }

            public bool MoveNext()
            {
                _index++;
                return (_index < _rows.Count);
            }

            public void Reset()
            {
                _index = -1;
            }
        }

        #endregion Enumerator

        #region Helpers

        /// <summary>
        /// Makes row.Cells follow the grid's Columns. Cells whose column is gone are dropped, and
        /// each column then gets a cell at column.Index, either an existing one moved there or a
        /// blank one. Example: columns A(0), B(1) and cells [B, A]: A is found at 1 and moved to 0,
        /// giving [A, B], and B already sits at 1.
        /// </summary>
        private LightGridRow CheckCellsInRow(LightGridRow row)
        {
            if(row == null) { return null; }
            for (int i = 0; i < row.Cells.Count; i++)
            {
                LightGridCell lightGridCell = row.Cells[i];
                // A cell is dropped when its Column no longer appears in the grid's Columns.
                if(m_Parent.Columns.IndexOf(lightGridCell.Column) == -1)
                {
                    row.Cells.Remove(lightGridCell);
                }
            }


            foreach (LightGridColumn column in m_Parent.Columns)
            {
                LightGridCell cell = GetCellByColumn(row.Cells, column);
                if (cell == null)
                {
                    // No cell carries this column's GUID, so a blank cell fills its position.
                    row.Cells.Insert(column.Index,new LightGridCell());
                    continue;
                }
                // A matching cell at the wrong position is taken out and put back at the column's
                // index.
                if(cell.Index != column.Index)
                {
                    row.Cells.Remove(cell);
                    row.Cells.Insert(column.Index, cell);
                }
            }
            return row;
        }

        /// <summary>
        /// Checks the slot at column.Index first, since cells normally sit at their column's
        /// position; otherwise it scans all cells for the column's GUID and returns null if none
        /// match.
        /// </summary>
        private LightGridCell GetCellByColumn(LightGridCellCollection lightGridCellCollection, LightGridColumn column)
        {
            if(lightGridCellCollection == null || column == null) { return null; }
            if(lightGridCellCollection[column.Index].ColumnGUID == column.GUID)
            {
                return lightGridCellCollection[column.Index];
            }
            foreach (LightGridCell cell in lightGridCellCollection)
            {
                if (cell.ColumnGUID == column.GUID)
                {
                    return cell;
                }
            }
            return null;
        }
		#endregion Helpers

        #region Properties

        /// <summary>
        /// Gets a List of all the indexes of the selected rows.
        /// </summary>
        /// <value>A Generic List of Integer values.</value>
        /// <example>
        /// <code>
        /// // adds the list of indexes to the SelectedItems Property of the ListBox
        /// list1.SelectedItems = list1.Rows.SelectedIndicies;
        /// </code>
        /// </example>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false),Description("Selected Rows Array Of Indicies")] 
        public List<int> SelectedIndicies
        {
            // Built fresh on each get, in the order of the parent's SelectedRowsList, from each
            // row's Index; the list is empty when there is no parent.
            get
            {
                List<int> SelIndicies = new List<int>();

                if (Parent != null)
                {
                    for (int i = 0; i < Parent.SelectedRowsList.Count; i++)
                    {
                        LightGridRow objRow = Parent.SelectedRowsList[i];
                        SelIndicies.Add(objRow.Index);
                    }
                }

                return SelIndicies;
            }
        }

        #endregion Properties

        #region Methods

		/// <summary>
		/// Binds each item's cells to the grid column at the same position, then appends the item.
		/// Example: with 3 columns, a 5-cell row has cells 0 to 2 bound and cells 3 and 4 left as
		/// they were. Nothing is added when the grid has no columns.
		/// </summary>
		public void AddRange(LightGridRow[] items)
		{
            if(Parent.Columns.Count == 0) { return; }
		    
            for (int j = 0; j < items.Length; j++)
            {
                for (int k = 0; k < items[j].Cells.Count; k++)
                {
                    if(m_Parent.Columns.Count <= k) { break; }
                    items[j].Cells[k].SetColumn(m_Parent.Columns[k]);
				}
                Add(items[j]);
			}
		}

        /// <summary>
        /// Adds a new LightGridRow item to the LightGridRowCollection.
        /// </summary>
        /// <param name="strItemText">Text to use for the new item.</param>
        /// <returns>The new LightGridRow added to the LightGridRowCollection.</returns>
        public LightGridRow Add(string strItemText)
        {
            if (Parent.Columns.Count == 0) { return null; }
		    // Index -1 makes Insert append in normal mode.
		    return Insert(-1,strItemText);
		}
        
        /// <summary>
        /// Adds a new LightGridRow to the LightGridRowCollection.
        /// </summary>
        /// <param name="item">LightGridRow to add to the LightGridRowCollection.</param>
        /// <returns>Index of the new LightGridRow.</returns>
        public int Add(LightGridRow item)
		{
            if (Parent.Columns.Count == 0) { return -1; }
		    // Appends at Count and returns the index Insert reports, or -1 when the grid has no
		    // columns.
		    return Insert(Count, item);
		}

        /// <summary>
        /// Adds a new LightGridRow to the LightGridRowCollection.
        /// </summary>
        /// <param name="item">LightGridRow to add to the LightGridRowCollection.</param>
        /// <returns>Index of the new LightGridRow.</returns>
		public int Add(object item)
		{
            // Unlike the typed overloads, this one throws instead of returning quietly, both for a
            // non-row value and for a grid without columns.
            if(!(item is LightGridRow))
			{
				throw new System.InvalidCastException("Specified cast is not valid. Value must be a LightGridRow.");
			}
            if(Parent.Columns.Count == 0)
            {
                throw new System.InvalidCastException("Specified cast is not valid. Value must be a LightGridRow.");
            }
            return Insert(Count, item as LightGridRow);
		}

        /// <summary>
        /// Inserts a new LightGridRow to the LightGridRowCollection.
        /// </summary>
        /// <param name="nIndex">Index to where the LightGridRow should be inserted.</param>
        /// <param name="strItemText">Text to use in the first cell of the new LightGridRow.</param>
        /// <returns>The new LightGridRow added to the LightGridRowCollection.</returns>
        public LightGridRow Insert(int nIndex, string strItemText)
        {
            // Builds the row with CreateNewRow and puts the text into both Text and Value of its
            // first cell; it returns null without adding when the grid has no columns.
            if (Parent.Columns.Count == 0) { return null; }
		    LightGridRow newItem = m_Parent.CreateNewRow();
            newItem.Cells[0].Text = strItemText;
            newItem.Cells[0].Value = strItemText;

			nIndex = Insert(nIndex,newItem);
			Parent.IsFilterChanged = true;
			return newItem;
		}

		/// <summary>
		/// Empty hook, called by Insert after ChangedEvent unless the parent is initializing.
		/// </summary>
		protected virtual void OnInsert(int index, object value)
		{
		}
        
        /// <summary>
        /// Replaces oldValue with newValue. It moves the change handler across, removes the old
        /// row's filter row by GUID together with the source entry at that filter position, then
        /// inserts the new row at index in both stores. Filter rows and source entries are expected
        /// to share positions.
        /// </summary>
        protected virtual void OnSet(int index, object oldValue, object newValue)
		{
		    if (Parent.Columns.Count == 0) { return; }

		    ((LightGridRow)oldValue).ChangedEvent -= new LightGrid.ChangeEventHandler(ItemChanged);
			((LightGridRow)newValue).Parent = Parent;
			((LightGridRow)newValue).ChangedEvent += new LightGrid.ChangeEventHandler(ItemChanged);
			
			//Remove the old filter row
			DataRow objRow = Parent.FilterDataTable.Rows.Find(((LightGridRow) oldValue).GUID);
			if(objRow != null)
			{
				int index2 = Parent.FilterDataTable.Rows.IndexOf(objRow);
				if(index2 > -1)
				{
					// BeginLoadData turns off DataTable notifications, index maintenance and
					// constraints until EndLoadData, around the paired removal.
					Parent.FilterDataTable.BeginLoadData();
					Parent.FilterDataTable.Rows.RemoveAt(index2);
					Parent.m_DataSourceInternal.RemoveAt(index2);
					Parent.FilterDataTable.EndLoadData();
				}
			}
            
            Parent.m_DataSourceInternal.Insert(index, newValue);
            Parent.AddNewFilterDataTableRow((LightGridRow)newValue, index,false);

			Parent.IsFilterChanged = true;
			if (m_ChangedEvent != null)
			{
				m_ChangedEvent(this, new LightGrid.ChangeEventArgs(LightGrid.ChangedTypes.RowCollectionChange,null,null,null));
			}
		}

        /// <summary>
        /// Inserts a new LightGridRow to the LightGridRowCollection.
        /// </summary>
        /// <param name="nIndex">Index to where the LightGridRow should be inserted.</param>
        /// <param name="item">LightGridRow to add to the LightGridRowCollection.</param>
        /// <returns>The new LightGridRow added to the LightGridRowCollection.</returns>
        public int Insert(int nIndex, LightGridRow item)
		{
            // Returns -1 and leaves the row untouched when the grid has no columns. Otherwise the
            // row is reparented and subscribed before it is placed.
            if (Parent.Columns.Count == 0) { return -1; }
			item.Parent = Parent;
			item.ChangedEvent += new LightGrid.ChangeEventHandler(ItemChanged);
			// A negative index appends in normal mode, and nIndex becomes the position returned by
			// Add. In virtual mode the source list is left unchanged and nIndex stays negative.
			if(nIndex < 0) 
			{
                if(m_Parent.Mode != LightGridMode.Virtual)
                {
                    nIndex = Parent.m_DataSourceInternal.Add(item);
			    }
			}
			else
			{
			    // In virtual mode a positional insert only empties the cache, because cached
			    // internal indexes may no longer match.
			    if(m_Parent.Mode == LightGridMode.Virtual)
			    {
			        m_VirtualRows.Clear();
			    }
			    else
			    {
				    Parent.m_DataSourceInternal.Insert(nIndex,item);
			    }
		    }

			
            Parent.IsFilterChanged = true;

			// The filter row is added even in virtual mode, at the final nIndex.
			Parent.AddNewFilterDataTableRow(item, nIndex, true);
			
			// While the parent initializes, ChangedEvent and OnInsert are skipped; the index is
			// still returned.
			if(Parent.Initializing) { return nIndex; }

			if(m_ChangedEvent != null)
			{
				m_ChangedEvent(this, new LightGrid.ChangeEventArgs(
					LightGrid.ChangedTypes.RowCollectionChange,null,item,null));
			}
			OnInsert(nIndex,item);

			return nIndex;
		}

        /// <summary>
        /// Removes the LightGridRow specified by the nIndex parameter.
        /// </summary>
        /// <param name="nItemIndex">Index of the LightGridRow to remove in the LightGridRowCollection.</param>
        public void Remove(int nItemIndex)
		{
			// Out-of-range indexes are ignored silently; a valid index is resolved through the
			// indexer, which builds the row in virtual mode, and then removed by reference.
			if(nItemIndex >= Count || nItemIndex < 0) { return; }

			Remove(this[nItemIndex]);
		}

        /// <summary>
        /// Removes an specific LightGridRow in the LightGridRowCollection.
        /// </summary>
        /// <param name="item">LightGridRow to remove in the LightGridRowCollection.</param>
        public void Remove(object item)
		{
			// Non-row values are ignored rather than rejected.
			if(!(item is LightGridRow)) { return; }

			Remove(item as LightGridRow);
		}

        /// <summary>
        /// Removes an specific LightGridRow in the LightGridRowCollection.
        /// </summary>
        /// <param name="item">LightGridRow to remove in the LightGridRowCollection.</param>
        public void Remove(LightGridRow item)
        {
            Remove(item, true);
        }
        /// <summary>
        /// With events allowed, a RowDeleting handler may cancel the removal or substitute
        /// DeletingRow, and the substituted row is the one removed. RowDeleted then reports the
        /// row's index captured before removal.
        /// </summary>
        internal void Remove(LightGridRow item, bool allowDeleteEvents)
        {
            LightGrid.RowDeletingCancelEventArgs rowDeletingCancelEventArgs = null;
            if(allowDeleteEvents)
            {
	            rowDeletingCancelEventArgs = new LightGrid.RowDeletingCancelEventArgs(item);
	            rowDeletingCancelEventArgs.Cancel = false;

	            if(Parent != null)
	            {
	                Parent.InvokeOnRowDeleting(this, rowDeletingCancelEventArgs);
	                item = rowDeletingCancelEventArgs.DeletingRow;
	            }
	        }

			//Remove the row from the grid
			int nIndex = item.Index;

			// Proceeds when events are off or the deleting handler did not cancel.
			if(!allowDeleteEvents || (allowDeleteEvents && !rowDeletingCancelEventArgs.Cancel))
			{
                // Normal mode removes by reference here; virtual mode removes by position below,
                // and only when the filter row was found.
                if(m_Parent.Mode != LightGridMode.Virtual)
	                {
                    Parent.m_DataSourceInternal.Remove(item);
	            }

				item.ChangedEvent -= new LightGrid.ChangeEventHandler(ItemChanged);

                if(Parent != null)
				{
					// The filter table is keyed by GUID, so the lookup finds this row's filter row
					// regardless of its position.
					DataRow filterrow = Parent.FilterDataTable.Rows.Find(item.GUID);
					if(filterrow != null && Parent.FilterDataTable.Rows.Contains(item.GUID))
					{
						Parent.FilterDataTable.Rows.Remove(filterrow);
                        if(m_Parent.Mode == LightGridMode.Virtual)
                        {
                            Parent.m_DataSourceInternal.RemoveAt(nIndex);
                        }
					}
                    // Indexes shift after a removal, so the whole virtual cache is dropped rather
                    // than patched.
                    if (m_Parent.Mode == LightGridMode.Virtual)
                    {
                        m_VirtualRows.Clear();
                    }


					// A removed row must not stay selected, selected or focused in the grid.
					if(Parent.SelectedRowsList != null && Parent.SelectedRowsList.Contains(item))
					{
						Parent.SelectedRowsList.Remove(item);
					}
					if(Parent.SelectedRow == item)
					{
						Parent.SetSelectedRow(null);
					}
					if(Parent.FocusedRow == item)
					{
                        Parent.FocusedRow = null;
					}

					// During Clear the filter is not reprocessed after every row; Clear empties
					// the stores itself afterwards.
					if(!m_RowsClearing)
					{
						Parent.FilterProcessing();
					}
				}
                if (m_ChangedEvent != null)
                {
                    m_ChangedEvent(this, new LightGrid.ChangeEventArgs(LightGrid.ChangedTypes.RowCollectionChange, null, null, null));
                }

                // RowDeleted carries only the former index, and is skipped once the parent is
                // disposed.
                if (allowDeleteEvents)
                {
	                if(Parent != null && !Parent.m_Disposed)
	                {
                        LightGrid.RowDeletedEventArgs rowDeletedEventArgs = new LightGrid.RowDeletedEventArgs();
						rowDeletedEventArgs.SetDeletedRow(nIndex);
		                Parent.InvokeOnRowDeleted(Parent, rowDeletedEventArgs);
	                }
	            }
                // Runs after every notification, so handlers still see an open row.
                OnRemove(nIndex, item);
            }
		}

        /// <summary>
        /// Removes the LightGridRow specified by the nIndex parameter.
        /// </summary>
        /// <param name="index">Index of the LightGridRow to remove in the LightGridRowCollection.</param>
        public void RemoveAt(int index)
		{
			// Same as Remove(int): out-of-range indexes are ignored.
			Remove(index);
		}

		/// <summary>
		/// Empties the parent's selection, source list and filter table directly, without per-row
		/// deleting events. The following Clear then finds Count at 0 and only runs ClearSelection
		/// and OnClear, which still raises one RowCollectionChange.
		/// </summary>
		public void ClearRaw()
		{
			if(Parent != null)
			{
				if(Parent.SelectedRowsList != null && !Parent.m_Disposed)
				{
					Parent.SelectedRowsList.Clear();
				}
                Parent.m_DataSourceInternal.Clear();
                Parent.SetSelectedRow(null);
				if(Parent.FilterDataTable != null && !Parent.m_Disposed)
				{
					Parent.FilterDataTable.Rows.Clear();
				}
				Parent.IsFilterChanged = true;
				if(Parent.FocusedRow != null)
				{
                    Parent.FocusedRow = null;
				}
			}

			m_VirtualRows.Clear();
			Clear();
		}

        /// <summary>
        /// Clears all the rows in the LightGridRowCollection.
        /// </summary>
        public void Clear()
        {
            // Removal comes first and the parent-state reset in OnClear second, so the reset sees
            // empty stores.
            Clear(true);
            OnClear();
        }
        public void Clear(bool allowDeleteEvents)
        {
            // While the parent is disposing or initializing, rows are dropped wholesale with no
            // deleting or deleted events.
            if(Parent.Disposing || Parent.Initializing)
            {
                allowDeleteEvents = false;
            }
            m_RowsClearing = true;

			// The binding-context flag is restored after each Remove, so every row's removal
			// starts from the value it had before clearing.
			bool boolSave = Parent.m_BindingContextDeletingRow;

			//Remove each row to do deleting event and deleted event
            if(allowDeleteEvents)
	        {
	            // Always takes index 0, because each removal moves the remaining rows up by one.
	            while (Count > 0)
	            {
	                LightGridRow item = this[0];
	                Remove(item);
				
					Parent.m_BindingContextDeletingRow = boolSave;
	            }
	        }
			// Both stores and the cache are emptied unconditionally, which also covers the path
			// without events.
			Parent.FilterDataTable.BeginLoadData();
			Parent.FilterDataTable.Rows.Clear();
			Parent.FilterDataTable.EndLoadData();
			m_VirtualRows.Clear();
			Parent.m_DataSourceInternal.Clear();
			
			m_RowsClearing = false;
            ClearSelection();

        }

        /// <summary>
        /// Clears selection of all the rows in the LightGridRowCollection.
        /// </summary>
        public void ClearSelection()
        {
            // Deselects every row in SelectedRowsList with SuspendEvents on, so deselection does
            // not go out through ItemChanged, and empties the list. m_SelectedCellIndex is put
            // back to the value it had on entry. When ShowInsertRow and AllowEditing are set, the
            // insert row is deselected and the selected row reset too.
            if (Parent == null)
            {
                return;
            }
            int saveIndex = Parent.m_SelectedCellIndex;

            //Clean the internal selected rows
            if (Parent.SelectedRowsList != null)
            {
                int nCount = Parent.SelectedRowsList.Count;
                for(int i=0;i<Parent.SelectedRowsList.Count;i++)
                {
                    LightGridRow objRow = Parent.SelectedRowsList[i];
                    if(objRow.Selected)
                    {
                        SuspendEvents = true;
                        objRow.Selected = false;
                        SuspendEvents = false;
				    }
                    Parent.SelectedRowsList.Remove(objRow);

                    // The list shrinks by one each time, so stepping back keeps i at 0. Example:
                    // [r1, r2] removes r1, i returns to 0 and r2 is read next.
                    i--;
                    nCount = Parent.SelectedRowsList.Count;
                }
            }
            Parent.m_SelectedCellIndex = saveIndex;

            if (Parent.ShowInsertRow && Parent.AllowEditing)
            {
                if (Parent.InsertRow == null)
                {
                    return;
                }
                Parent.InsertRow.Selected = false;
                Parent.SetSelectedRow(null);
            }
        }

        /// <summary>
        /// Clears selection of all the rows in the LightGridRowCollection, except for the one specified.
        /// </summary>
        /// <param name="ignore">The LightGridRow to ignore while clearing selection</param>
        public void ClearSelection(LightGridRow ignore)
        {
            // Like ClearSelection() but keeps ignore selected, raises deselection without
            // suspending events and leaves SelectedRow as it is. Example: [a, b, c] ignoring b: a
            // is removed, b is kept at index 0, c is removed at index 1, leaving [b].
            if (Parent == null)
            {
                return;
            }
            int saveIndex = Parent.m_SelectedCellIndex;

            //Clean the internal selected rows
            int nCount = Parent.SelectedRowsList.Count;
            for(int i=0;i<Parent.SelectedRowsList.Count;i++)
            {
                LightGridRow objRow = Parent.SelectedRowsList[i];
                if (objRow != ignore)
                {
                    Parent.SelectedRowsList.Remove(objRow);
                    objRow.Selected = false;
                    i--;
                }
                nCount = Parent.SelectedRowsList.Count;

            }
            Parent.m_SelectedCellIndex = saveIndex;

            if (Parent.ShowInsertRow && Parent.AllowEditing)
            {
				 if(Parent.InsertRow == null)
				 {
					 return;
				 }
                Parent.InsertRow.Selected = false;

            }
        }

        #endregion Methods

		#region Find

		/// <summary>
		/// Linear scan from nStartIndex comparing the cell text of column nColumn with ordinal
		/// string equality; a start outside 0..Count becomes 0, and -1 means no match. In virtual
		/// mode each step may build rows.
		/// </summary>
		public int FindNextItemIndex(int nStartIndex,int nColumn, string strItemText)
		{
			if(nStartIndex < 0 || nStartIndex > Count) { nStartIndex = 0; }

			for (int i = nStartIndex; i < Count; i++)
			{
				if(strItemText == this[i].Cells[nColumn].Text) { return i; }
			}

			return -1;
		}

		public int GetNextSelectedItemIndex(int nStartIndex)
		{
			// An out-of-range start becomes -1, so the search runs from 0; otherwise it starts
			// just after nStartIndex, for example 6 for a start of 5.
			if(nStartIndex < 0 || nStartIndex > Count) { nStartIndex = -1; }

			for (int i = nStartIndex + 1; i < Count; i++)
			{
				if(this[i].Selected) { return i; }
			}
			return -1;
		}

		/// <summary>
		/// Returns the row's position in FilterDataTable, found by GUID; when Find returns null,
		/// IndexOf gives -1. Contains and IndexOf use this filter position, not the source
		/// position.
		/// </summary>
		public int FindRowIndex(LightGridRow item)
		{
		    return m_Parent.FilterDataTable.Rows.IndexOf(m_Parent.FilterDataTable.Rows.Find(item.GUID));
		}
		#endregion Find

        public override string ToString()
        {
            return string.Empty;
        }

        /// <summary>
        /// The size of the parent's source list; in virtual mode that is the number of source
        /// entries, not the number of cached rows.
        /// </summary>
        public int Count
		{
			get
			{
				return Parent.m_DataSourceInternal.Count;
			}
		}

		/// <summary>
		/// Count is read once, then each entry is read through the indexer and appended, and the
		/// original leading nCount entries are removed. Example: [x, y, z] becomes [x, y, z, rx,
		/// ry, rz] and then [rx, ry, rz], same order.
		/// </summary>
		internal void SetModeToVirtual()
		{
			int nCount = Count;
			for (int i = 0; i < nCount; i++)
			{
				Parent.m_DataSourceInternal.Add(this[i]);
			}
			Parent.m_DataSourceInternal.RemoveRange(0, nCount);
		}


        #region IList Interface

        public void CopyTo(Array array, int index)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool IsSynchronized
        {
            // Offers no locking; SyncRoot is the collection itself.
            get { return false; }
        }

        public object SyncRoot
        {
            get { return this; }
        }

        public bool Contains(object value)
        {
            // Only rows that have a filter row count as contained.
            return (value is LightGridRow) && (FindRowIndex(value as LightGridRow) != (-1));
        }

        public int IndexOf(object value)
        {
            if (value is LightGridRow)
            {
                return FindRowIndex((LightGridRow)value);
            }
            return -1;
        }

        public void Insert(int index, object value)
        {
            if (value is LightGridRow)
            {
                // Non-row values throw here, unlike Remove(object), which ignores them.
                Insert(index, (LightGridRow)value);
            }
            else
            {
                throw new System.InvalidCastException("Specified cast is not valid. Value must be a LightGridRow.");
            }
        }

        public bool IsFixedSize
        {
            get { return true; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// The IList setter also goes through Insert, so it inserts at index rather than replacing.
        /// </summary>
        object IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                if (value is LightGridRow)
                {
                    this[index] = (LightGridRow)value;
                }
                else
                {
                    throw new System.InvalidCastException("Specified cast is not valid. Value must be a LightGridRow.");
                }
            }
        }


        #endregion
    }
}
