/*
 * Holds the cells of one OutlookListRow, ties each cell to the parent list and to the column at
 * the same position, and relays every cell's change notification through its own ChangedEvent.
 * Cells are subscribed to SubItem_Changed as they are inserted, and they are unsubscribed and
 * closed when removed one at a time. Reading by index first tops the collection up so it holds a
 * cell for every column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ObriRex.EntrySet.Lists
{
    internal class OutlookListCellCollection : System.Collections.CollectionBase
    {
        public OutlookListCellCollection() { }

        public OutlookListCellCollection(OutlookList parent)
        {
            m_Parent = parent;
        }

        private OutlookListRow m_Row;
        private bool m_IsColumnDeleting = false;

        public event OutlookList.ChangeEventHandler ChangedEvent;

        /// <summary>
        /// Each inserted cell's ChangedEvent is wired to this handler, which forwards the original
        /// source and arguments unchanged.
        /// </summary>
        public void SubItem_Changed(object source, OutlookList.ChangeEventArgs e)
        {
            if (this.ChangedEvent != null)
                this.ChangedEvent(source, e);
        }

        /// <summary>
        /// Clear does not go through OnRemove, so cells cleared this way are neither unsubscribed
        /// nor closed.
        /// </summary>
        protected override void OnClear()
        { base.OnClear(); }

        protected override void OnRemove(int index, object value)
        {
            if (value is OutlookListCell)
            {
                OutlookListCell cell = (OutlookListCell)value;
                cell.ChangedEvent -= new OutlookList.ChangeEventHandler(this.SubItem_Changed);
                cell.Close();
            }
            base.OnRemove(index, value);
        }

        private OutlookList m_Parent;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public OutlookList Parent {
            get { return m_Parent; }
            set {
                // A null value or the current parent is ignored; otherwise the new parent is
                // pushed down to every cell already held.
                if (m_Parent == value || value == null) { return; }
                m_Parent = value;
                foreach (OutlookListCell cell in this.List)
                {
                    cell.Parent = value;
                }
            }
        }

        public override string ToString()
        {
            return string.Empty;
        }

        internal bool IsColumnDeleting
        {
            get { return m_IsColumnDeleting; }
            set { m_IsColumnDeleting = value; }
        }

        internal OutlookListRow Row {
            get { return m_Row; }
            set { m_Row = value; }
        }

        public OutlookListCell this[int nItemIndex]
        {
            get
            {
                if (m_Parent == null)
                    return null;
                if (m_Parent.Columns == null)
                    return null;
                // While IsColumnDeleting is set, the top-up is skipped and the list is indexed as
                // it is.
                if (this.IsColumnDeleting == false & this.List.Count < m_Parent.Columns.Count)
                {
                    // Each added cell goes through Insert, which binds it to the column at its
                    // final position. The break tests this collection's own count. For example,
                    // with 1 cell and 3 columns, two cells are appended and bound to columns 1 and
                    // 2, and the loop stops at 3.
                    foreach (OutlookListColumn column in m_Parent.Columns)
                    {
                        OutlookListCell cell = new OutlookListCell();
                        cell.Parent = m_Parent;
                        cell.SetColumn(column);
                        cell.SetRow(this.Row);
                        cell.Row.Cells.Add(cell);
                        if (this.List.Count == m_Parent.Columns.Count)
                            break;
                    }
                }
                return (OutlookListCell)this.List[nItemIndex];
            }
        }

        public void AddRange(OutlookListCell[] listCells)
        {
            lock (this.List.SyncRoot)
            {
                for (int i = 0; i < listCells.Length; i++) { this.Add(listCells[i]); }
            }
        }

        //AddItem
        public OutlookListCell Add(string strItemText)
        {
            return Insert(-1, strItemText);
        }

        //AddCell
        public int Add(OutlookListCell listCell)
        {
            listCell.Parent = m_Parent;
            listCell.SetRow(this.Row);
            return Insert(-1, listCell);
        }

        public OutlookListCell Insert(int nIndex, string strItemText)
        {
            OutlookListCell cell = new OutlookListCell();
            cell.Parent = m_Parent;
            cell.SetRow(this.Row);
            // A column is set early only for an explicit index; Insert sets it again from the
            // final position in any case.
            if (m_Parent != null && nIndex >= 0)
            {
                cell.SetColumn(m_Parent.Columns[nIndex]);
            }
            cell.Text = strItemText;
            Insert(nIndex, cell);
            return cell;
        }

        public int IndexOf(OutlookListCell cell) {
            return this.List.IndexOf(cell);
        }

        public int Insert(int nIndex, OutlookListCell listCell)
        {
            listCell.Parent = m_Parent;
            listCell.SetRow(this.Row);
            listCell.ChangedEvent += new OutlookList.ChangeEventHandler(this.SubItem_Changed);
            // A negative index means append, and List.Add then returns the index actually used.
            if (nIndex < 0)
            {
                nIndex = this.List.Add(listCell);
            }
            else
            {
                this.List.Insert(nIndex, listCell);
            }
            if (m_Parent != null)
            {
                // The cell is bound to the column whose position matches its own.
                listCell.SetColumn(m_Parent.Columns[nIndex]);
            }
            return nIndex;
        }

        public void Remove(int nSubItemIndex)
        {
            // Out-of-range indexes are ignored silently rather than throwing.
            if (nSubItemIndex >= this.Count || nSubItemIndex < 0)
                return;
            this.List.RemoveAt(nSubItemIndex);
        }

        public void Remove(OutlookListCell listCell) { this.List.Remove(listCell); }

        public void ClearSelection()
        {
            // This goes through the indexer, so it may first create cells for any missing columns.
            for (int i = 0; i < this.List.Count; i++) this[i].Selected = false;
        }
    }
}
