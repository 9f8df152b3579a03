using System;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Resources;
using System.Xml.Serialization;


namespace ObriRex.EntrySet.Lists
{	
	#region OutlookListRowCollection class
	/// <summary>
	/// Row Collection Class
	/// </summary>
	[ListBindable(false)]
	internal class OutlookListRowCollection : CollectionBase
	{
		/// <summary>
		/// Handlers are combined by hand so that Item_Changed can test for null and for
		/// SuspendEvents before raising.
		/// </summary>
		private OutlookList.ChangeEventHandler m_ChangedEvent;
		private OutlookList m_Parent;
		private bool m_bSuspendEvents;

		public event OutlookList.ChangeEventHandler ChangedEvent
		{
			add
			{
				m_ChangedEvent = (OutlookList.ChangeEventHandler)Delegate.Combine(m_ChangedEvent, value); ;
			}
			remove
			{
				m_ChangedEvent = (OutlookList.ChangeEventHandler)Delegate.Remove(m_ChangedEvent, value); ;
			}
		}

		public void Item_Changed(object source, OutlookList.ChangeEventArgs e)
		{
			// While SuspendEvents is true, row changes are dropped rather than queued, so nothing
			// is raised for them when events resume.
			if ((m_ChangedEvent != null) && (!SuspendEvents))
			{
				m_ChangedEvent(source, e);
			}
		}

		protected override void OnRemove(int index, Object value)
		{
			// A removed row is detached from this collection's handler and closed, so it stops
			// forwarding changes once it leaves the list.
			if (value is OutlookListRow)
			{
				OutlookListRow item = (OutlookListRow)value;
				item.ChangedEvent -= new OutlookList.ChangeEventHandler(this.Item_Changed);
				item.Close();
			}
			base.OnRemove(index, value);
		}

		protected override void OnClear()
		{
			base.OnClear();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public OutlookListRowCollection(OutlookList newParent)
			: base()
		{
			Parent = newParent;
		}

		#region Properties

		/// <summary>
		/// Allows to suspend the events of the Collection
		/// </summary>
		[Description("Extra user information.")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool SuspendEvents
		{
			get
			{
				return m_bSuspendEvents;
			}
			set
			{
				m_bSuspendEvents = value;
			}
		}
		#endregion End Properties

		/// <summary>
		/// Parent
		/// </summary>
		[Description("Parent")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public OutlookList Parent
		{
			get { return m_Parent; }
			set
			{
				// A null parent is ignored, so once set, the collection never loses its owner
				// through this setter.
				if ((m_Parent == value) || (value == null))
					return;
				m_Parent = value;
				// Existing rows are re-parented only when the new owner allows updates; otherwise
				// they keep their previous parent.
				if (m_Parent != null && m_Parent.AllowUpdate)
				{
					foreach (OutlookListRow row in this.List)
					{
						row.Parent = m_Parent;
					}
				}
			}
		}

		/// <summary>
		/// Index accessor
		/// </summary>
		[Description("Row Collection")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public OutlookListRow this[int nItemIndex]
		{
			get
			{
				// An index at or past the end returns null instead of throwing, but a negative
				// index still reaches the list and throws.
				if (this.List.Count <= nItemIndex)
					return null;
				OutlookListRow row = (OutlookListRow)this.List[nItemIndex];
				// Unbound rows are bound by the owner on first access and the bound result is
				// returned, so reading an item can change it.
				if (Parent == null || row.IsBound)
					return (OutlookListRow)this.List[nItemIndex];
				else
					return Parent.BindRow(nItemIndex, (OutlookListRow)this.List[nItemIndex]);
			}
			set
			{
				OutlookListRow oldRow = (OutlookListRow)this.List[nItemIndex];
				if (oldRow == value)
					return;
				if (value != null)
				{
					value.Parent = Parent;
					value.ChangedEvent += new OutlookList.ChangeEventHandler(this.Item_Changed);
				}
				this.List[nItemIndex] = value;
				if (oldRow != null)
				{
					oldRow.ChangedEvent -= new OutlookList.ChangeEventHandler(this.Item_Changed);
					oldRow.Close();
				}
			}
		}

		/// <summary>
		/// Method to add a range of items
		/// </summary>
		/// <param name="items"></param>
		public void AddRange(OutlookListRow[] items)
		{
			int nLoop;
			// Holding the list's SyncRoot keeps the whole range together with respect to other
			// code that locks the same root.
			lock (this.List.SyncRoot)
			{
				for (nLoop = 0; nLoop < items.Length; nLoop++)
				{
					Add(items[nLoop]);
				}
			}
		}

		/// <summary>
		/// Method to add an OutlookListRow to the collection
		/// </summary>
		/// <param name="strItemText"></param>
		public OutlookListRow Add(string strItemText)
		{
			return Insert(-1, strItemText);
		}

		/// <summary>
		/// Method to add an OutlookListRow to the collection
		/// </summary>
		/// <param name="item"></param>
		public int Add(OutlookListRow item)
		{
			return Insert(-1, item);
		}

		/// <summary>
		/// Method to insert an OutlookListRow at a given position
		/// </summary>
		/// <param name="nIndex"></param>
		/// <param name="strItemText"></param>
		public OutlookListRow Insert(int nIndex, string strItemText)
		{
			OutlookListRow item = new OutlookListRow(Parent);
			// The text goes into the first cell, so the new row must already have at least one
			// cell when it is built with Parent.
			item.Cells[0].Text = strItemText;

			nIndex = Insert(nIndex, item);
			return item;
		}

		/// <summary>
		/// Method to insert an OutlookListRow at a given position
		/// </summary>
		/// <param name="nIndex"></param>
		/// <param name="item"></param>
		public int Insert(int nIndex, OutlookListRow item)
		{
			// Parent and change handler are set before the row enters the list, so it is fully
			// hooked up when it becomes visible.
			item.Parent = Parent;
			item.ChangedEvent += new OutlookList.ChangeEventHandler(this.Item_Changed);
			// If Index = -1 then add the item to the Collection end
			if (nIndex < 0)
			{
				nIndex = this.List.Add(item);
			}
			else	// else insert the items at the given position
			{
				this.List.Insert(nIndex, item);
			}
			// When appending, this is the position the list reports. When inserting, it is the
			// requested position unchanged.
			return nIndex;
		}

		/// <summary>
		/// Method to remove an OutlookListRow at a given position
		/// </summary>
		/// <param name="nItemIndex"></param>
		public void Remove(int nItemIndex)
		{
			if (nItemIndex >= Count || nItemIndex < 0)
				return;
			this.List.RemoveAt(nItemIndex);
		}

		/// <summary>
		/// Method to remove an OutlookListRow
		/// </summary>
		/// <param name="item"></param>
		public void Remove(OutlookListRow item)
		{
			if (item == null)
				return;
			this.List.Remove(item);
		}

		/// <summary>
		/// Property to get an ArrayList with the indicies of all selected items
		/// </summary>
		[Description("Selected Rows Array Of Indicies")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ArrayList SelectedIndicies
		{
			get
			{
				ArrayList arrSelectedIndicies = new ArrayList();
				if (Parent == null)
					return arrSelectedIndicies;
				// Indices follow the owner's selection order, not row order, so the result is not
				// sorted.
				for (int i = 0; i < Parent.SelectedItemsArrayList.Count; i++)
				{
					OutlookListItem item = (OutlookListItem)Parent.SelectedItemsArrayList[i];
					arrSelectedIndicies.Add(item.Row.Index);
				}
				return arrSelectedIndicies;
			}
		}

		/// <summary>
		/// Method to clear all row selections
		/// </summary>
		public void ClearSelection()
		{
			if (Parent == null)
				return;
			for (int i = 0; i < Parent.SelectedItemsArrayList.Count; i++)
			{
				OutlookListItem item = (OutlookListItem)Parent.SelectedItemsArrayList[i];
				// Removing an entry shifts the next one down to position i, so i is stepped back
				// to read that slot again.
				item.Row.Selected = false;
				Parent.SelectedItemsArrayList_Remove(item);
				i--;
			}
			if (Parent.AllowInserting)
			{
				if (Parent.InsertRow != null)
					Parent.InsertRow.Selected = false;
			}
		}

		internal void ClearSelection(OutlookListRow ignore)
		{
			if (Parent == null)
				return;
			// Only the ignored row keeps its place, so it stays selected while every other
			// selected row is cleared.
			for (int i = 0; i < Parent.SelectedItemsArrayList.Count; i++)
			{
				OutlookListItem item = (OutlookListItem)Parent.SelectedItemsArrayList[i];
				if (item.Row != ignore)
				{
					Parent.SelectedItemsArrayList_Remove(item);
					item.Row.Selected = false;
					i--;
				}
			}
			if (Parent.AllowInserting)
			{
				if (Parent.InsertRow != null)
					Parent.InsertRow.Selected = false;
			}
		}

		public int FindNextItemIndex(int nStartIndex, int nColumn, string strItemText)
		{
			// A start outside 0..Count restarts the search at row 0. Only exact, case-sensitive
			// text in the given column counts as a match.
			if (nStartIndex < 0 || nStartIndex > Count)
				nStartIndex = 0;
			for (int i = nStartIndex; i < Count; i++)
			{
				if (strItemText == this[i].Cells[nColumn].Text)
					return i;
			}
			return -1;
		}

		public int GetNextSelectedItemIndex(int nStartIndex)
		{
			// A start out of range means "from the top". The row at nStartIndex itself is never
			// tested; the search begins after it.
			if (nStartIndex < 0 || nStartIndex > Count)
				nStartIndex = -1;
			for (int i = nStartIndex + 1; i < Count; i++)
			{
				if (this[i].Selected)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Finds the index of a row object
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public int FindRowIndex(OutlookListRow item)
		{
			// Uses plain list lookup, so it does not bind the row and returns -1 when the row is
			// absent.
			return this.List.IndexOf(item);
		}

		/// <summary>
		/// Overridden to prevent the default string representation for a colleciton
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return string.Empty;
		}

	}
	#endregion End OutlookListRowCollection class
}
