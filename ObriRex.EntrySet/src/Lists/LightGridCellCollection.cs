using System;
using System.Collections;
using System.ComponentModel;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// A collection of list cells.
	/// </summary>
	[Serializable()]
	public class LightGridCellCollection : CollectionBase
	{
		private LightGridRow	m_Row		= null;
		private bool			m_IsColumnDeleting	= false;

		/// <summary>
		/// Constructor
		/// </summary>
		public LightGridCellCollection()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public LightGridCellCollection(LightGrid parent)
		{
			m_Parent	= parent;
		}
		
		public event LightGrid.ChangeEventHandler ChangedEvent;

		public void SubItemChanged(object source, LightGrid.ChangeEventArgs e)
		{
			if(ChangedEvent != null)
			{
				ChangedEvent(source, e);
			}
		}

		protected override void OnClear()
		{
			// Clearing raises RowCollectionChange, not CellCollectionChange, and it does so before
			// the cells are removed.
			if(ChangedEvent != null)
			{
				ChangedEvent(	this, 
					new LightGrid.ChangeEventArgs(LightGrid.ChangedTypes.RowCollectionChange,
					null, null, null ) );
			}
			base.OnClear ();
		}

		protected override void OnRemove(int index, object value)
		{
			if(value is LightGridCell)
			{
				LightGridCell cell = (LightGridCell)value;
				// The change handler is detached before the cell is closed, so events the cell
				// raises later no longer reach this collection.
				cell.ChangedEvent		-= new LightGrid.ChangeEventHandler(SubItemChanged);
				cell.Close();
			}

			base.OnRemove (index, value);
		}

		/// <summary>
		///	Returns an empty string.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		private LightGrid m_Parent = null;
		/// <summary>
		/// Gets or Sets the lightgrid
		/// </summary>
		[Browsable(false)]
		public LightGrid Parent
		{
			get
			{
				return m_Parent;
			}
			set
			{
				// A null or unchanged grid is ignored, so this setter never leaves the collection
				// without a grid it already had.
				if(m_Parent == value || value == null)
					return;

				m_Parent = value;

				foreach(LightGridCell cell in this.List)
				{
					cell.Parent = value;
				}
			}
		}

		internal bool IsColumnDeleting
		{
			get
			{
				return m_IsColumnDeleting;
			}
			set
			{
				m_IsColumnDeleting	= value;
			}
		}

		internal  LightGridRow Row
		{
			get
			{
				return m_Row;
			}
			set
			{
				m_Row	= value;
			}
		}

		/// <summary>
		/// Member to access the list item objects from the collection by ordinal.
		/// </summary>
		public LightGridCell this[int nItemIndex]
		{
			get
			{
				// Returns null rather than throwing when no grid or column list is attached.
				if(m_Parent == null)
					return null;
				
				if(m_Parent.Columns == null)
					return null;

				// Lazy fill: when the row has fewer cells than the grid has columns, one cell is
				// appended per column until the counts match. Each cell is added through its row's
				// cell collection, and Insert then sets the cell's column from its index. Example:
				// with 2 cells and 5 columns, 3 cells are added.
				if(IsColumnDeleting == false && List.Count < m_Parent.Columns.Count )
				{
					foreach(LightGridColumn col in m_Parent.Columns)
					{
						LightGridCell newCell = new LightGridCell();
						newCell.Parent	= m_Parent;
						newCell.SetColumn(col);
						newCell.SetRow(this.Row);
						newCell.Row.Cells.Add(newCell);

						if(List.Count == m_Parent.Columns.Count)
							break;
					}
				}

				LightGridCell requestedCell = (LightGridCell)List[nItemIndex];
				return (LightGridCell)requestedCell;
			}
		}

		protected override void OnInsert(int index, object value)
		{
			base.OnInsert (index, value);
		}

		/// <summary>
		/// Method to add an array of ListItemS to this collection. 
		/// </summary>
		public void AddRange( LightGridCell[] listCells)
		{
			// Add each cell.
			for (int nCounter = 0; nCounter < listCells.Length; nCounter++)
			{
				Add(listCells[nCounter]);
			}
		}


		/// <summary>
		/// Method to add one ListItem to this collection.
		/// </summary>
		public LightGridCell Add(string strItemText)
		{
			// Use the insert method to initialize a new ListItem
			// based on one text string.
			return Insert( -1, strItemText);
		}


		/// <summary>
		/// Method to add one ListItem to this collection.
		/// </summary>
		public int Add(LightGridCell listCell)
		{
			listCell.Parent			= m_Parent;
			listCell.SetRow(Row);
			return Insert( -1, listCell );
		}
			
		/// <summary>
		/// Method to insert a new ListItem to this collection, based on a
		/// string input for the item's text only. Will return the item.
		/// </summary>
		public LightGridCell Insert(int nIndex, string strItemText)
		{
			// Create a new ListItem
			LightGridCell newsubItem	= new LightGridCell();
			newsubItem.Parent			= m_Parent;
			newsubItem.SetRow(Row);
			if(m_Parent != null && nIndex >= 0)
			{
				newsubItem.SetColumn(m_Parent.Columns[nIndex]);
			}
			newsubItem.Text	= strItemText;

			Insert( nIndex, newsubItem );
			return newsubItem;
		}
		
		/// <summary>
		/// Returns the index of the specified cell.
		/// </summary>
		public int IndexOf(LightGridCell cell)
		{
			return List.IndexOf(cell);
		}
		/// <summary>
		/// Method to insert a new ListItem to this collection.
		/// </summary>
		public int Insert( int nIndex, LightGridCell listCell)
		{
			listCell.Parent			= m_Parent;
			listCell.SetRow(Row);
			listCell.ChangedEvent   += new LightGrid.ChangeEventHandler(SubItemChanged);

			// A negative index appends, and nIndex becomes the slot List.Add returns, so the
			// column lookup below uses the real position.
			if(nIndex < 0)
			{
				nIndex = List.Add(listCell);
			}
			else
			{
				List.Insert(nIndex, listCell);
			}

			if(m_Parent != null)
			{
				// A cell whose index is past the column count keeps the column it already had.
				if(nIndex < m_Parent.Columns.Count)
				{
					listCell.SetColumn(m_Parent.Columns[nIndex]);
				}
			}

			if(ChangedEvent != null)
			{
				ChangedEvent(	this, 
					new LightGrid.ChangeEventArgs(LightGrid.ChangedTypes.CellCollectionChange,
					null, null, listCell ) );
			}

			return nIndex;
		}

		/// <summary>
		/// Method to remove one ListItem from the collection based on its index.
		/// </summary>
		public void Remove(int nSubItemIndex)
		{
			// Validate the index.
			if( nSubItemIndex >= Count || nSubItemIndex < 0 )
			{
				return;
			}

			// Remove the item.
			List.RemoveAt(nSubItemIndex);
			
			if(ChangedEvent != null)
			{
				ChangedEvent(	this, 
					new LightGrid.ChangeEventArgs(LightGrid.ChangedTypes.CellCollectionChange,
					null, null, null ) );
			}
		}

		/// <summary>
		/// Method to remove one ListItem from the collection.
		/// </summary>
		public void Remove(LightGridCell listCell)
		{
			// Remove the item.
			List.Remove(listCell);

			if(ChangedEvent != null)
			{
				ChangedEvent(	this, 
					new LightGrid.ChangeEventArgs(LightGrid.ChangedTypes.CellCollectionChange,
					null, null, null ) );
			}
		}

		/// <summary>
		/// Method to clear all item selections in this collection.
		/// </summary>
		public void ClearSelection()
		{
			// Set the selected status of all items to false.
			for(int nCounter=0;nCounter < List.Count;nCounter++)
			{
				// The indexer is used here, so missing cells may be created before they are
				// deselected.
				this[nCounter].Selected = false;
			}
		}
	}
}
