/*
 * Holds a LightGrid's columns and keeps the grid in step whenever columns are added, removed,
 * replaced or cleared. Each change updates the grid's filter table, marks column sizes as changed,
 * drops the insert row and repaints. Change events from each column are re-raised through the
 * collection's own ChangedEvent. InitColumns computes the header width and height. With banding
 * on, it also groups expanded columns into named bands and stacked layers, gives each column a row
 * index and a pixel height, and records the per-band widths that GetBandWidth returns. Most
 * members dereference Parent, so the collection must be attached to a grid first.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet;

namespace ObriRex.EntrySet.Lists
{

	[Serializable()]
    public class LightGridColumnCollection : CollectionBase
    {

        #region 分組
        /// <summary>
        /// Maps each band name to a list of its expanded columns, in the order UpdateHeight
        /// processed them. It is rebuilt on every banded height update.
        /// </summary>
        private Hashtable m_Band = new Hashtable();
        /// <summary>
        /// 所有Columns底所有Band 的名字
        /// </summary>
        private List<string> m_BandNames = new List<string>();
        /// <summary>
        /// 手動記錄每個Band寬度
        /// </summary>
        private Hashtable m_htBandWidth = new Hashtable();
        /// <summary>
        /// Maps band names to x positions. This class never writes to it, so GetBandX returns 0 for
        /// any band without an entry.
        /// </summary>
        private Hashtable m_htBandX = new Hashtable();

        //找到BandRowIndex, 輔助計算Height
        private List<int> m_alRows = new List<int>();
        /// <summary>
        /// Sorted distinct BandVerticalIndex values of every expanded banded column; its Count is
        /// the number of header rows. UpdateHeight replaces the list instance, so a reference taken
        /// earlier goes stale.
        /// </summary>
        internal List<int> BandRowsIndex
        {
            get { return m_alRows; }
        }
        #endregion


        #region Private Member Variables ..................................................

        /// <summary>
        /// Width and height are written only by UpdateWidth and UpdateHeight, so they hold the
        /// results of the last InitColumns call.
        /// </summary>
        private int m_Width;
        private int m_Height;

        private LightGrid.ChangeEventHandler m_ChangedEvent;
        private LightGrid m_Parent;

        #endregion

        #region Constructor / Destructor ..................................................

        public LightGridColumnCollection()
        { }


        public LightGridColumnCollection(LightGrid parent)
        {
            this.Parent = parent;
        }

        #endregion

        #region Events ....................................................................

        public event LightGrid.ChangeEventHandler ChangedEvent
        {
            add { m_ChangedEvent += value; }
            remove { m_ChangedEvent -= value; }
        }

        #endregion

        #region Methods ...................................................................

        /// <summary>
        /// Attached to every column passed to Add. It re-raises the column's change as this
        /// collection's ChangedEvent, keeping the original source and arguments.
        /// </summary>
        public void ColumnChanged(object source, LightGrid.ChangeEventArgs e)
        {
            if (m_ChangedEvent != null)
            {
                m_ChangedEvent(source, e);
            }
        }

        #endregion

        #region Overriden Methods .........................................................

        public override string ToString()
        {
            // The property grid and any other ToString caller see an empty string for the
            // collection.
            return string.Empty;
        }

        #endregion

        #region Public Properties .........................................................


        [Description("Parent")]
        [Browsable(false)]
        public LightGrid Parent
        {
            get { return m_Parent; }
            set { m_Parent = value; }
        }


        /// <summary>
        /// Returns the index of the column with the given text, or -1 if there is none.
        /// </summary>
        /// <param name="strColumnName"></param>
        /// <returns></returns>
        public int GetColumnIndex(string strColumnName)
        {
            for (int i = 0; i < List.Count; i++)
            {
                LightGridColumn column = (LightGridColumn)List[i];
                if (column.Text == strColumnName)
                {
                    return i;
                }
            }
            return -1;
        }

        public LightGridColumn this[int nColumnIndex]
        {
            get
            {
                // The as cast yields null for a non-column item, but an index out of range still
                // throws.
                return List[nColumnIndex] as LightGridColumn;
            }
        }

        public LightGridColumn this[string strColumnName]
        {
            get
            {
                // An unknown name gives index -1, which the list indexer rejects with an
                // ArgumentOutOfRangeException.
                return (LightGridColumn)List[GetColumnIndex(strColumnName)];
            }
        }

        public int Width
        {
            get
            {
                return m_Width;
            }
        }

        public int Height
        {
            get
            {
                return m_Height;
            }
        }

        /// <summary>
        /// Needs Parent to be set. Both steps read only the current columns and the parent's
        /// banding flag and style.
        /// </summary>
        internal void InitColumns()
        {
            this.UpdateWidth();
            this.UpdateHeight();
        }

        private void UpdateWidth()
        {
            // Without banding, the width is the sum of InternalWidth over every column.
            int width = 0;
            LightGridColumn col;

            #region 分組
            Hashtable htColBand = new Hashtable();
            m_htBandWidth.Clear();
            #endregion

            for (int i = 0; i < List.Count; i++)
            {
                col = (LightGridColumn)List[i];
                #region 分組
                // With banding, only columns whose parent is expanded count. Within a band, widths
                // add up per layer (BandVerticalIndex), and the widest layer becomes the band's
                // width.
                if (Parent.AllowBanding == true)
                {
                    if (col.IsParentExpanded() == true)
                    {
                        if (htColBand.Contains(col.BandName) == false)
                        {
                            htColBand.Add(col.BandName, new Hashtable());
                        }

                        #region 計算各Band每一層的寬度, 最大的即為其總寬度
                        Hashtable htBand = (Hashtable)htColBand[col.BandName];

                        if (htBand.Contains(col.BandVerticalIndex) == true)
                        {
                            // Values are boxed ints; ToString followed by int.Parse reads them
                            // back.
                            htBand[col.BandVerticalIndex] = int.Parse(htBand[col.BandVerticalIndex].ToString()) + col.InternalWidth;
                        }
                        else
                        {
                            htBand.Add(col.BandVerticalIndex, col.InternalWidth);
                        }

                        // The band width follows the largest running layer sum. Example: band A
                        // has widths 50 and 60 on layer 0 and 40 on layer 1. Its layer sums reach
                        // 110 and 40, so the band width ends at 110.
                        if (m_htBandWidth.Contains(col.BandName) == false)
                        {
                            m_htBandWidth.Add(col.BandName, int.Parse(htBand[col.BandVerticalIndex].ToString()));
                        }
                        else if (int.Parse(htBand[col.BandVerticalIndex].ToString()) > int.Parse(m_htBandWidth[col.BandName].ToString()))
                        {
                            m_htBandWidth[col.BandName] = int.Parse(htBand[col.BandVerticalIndex].ToString());
                        }
                        #endregion

                    }
                }
                else
                { width += col.InternalWidth; }
                #endregion
            }

            #region 分組
            // Bands sit side by side, so their widths add up. Example: bands of 110 and 80 give
            // 190.
            if (Parent.AllowBanding == true)
            {
                foreach (string bandName in m_htBandWidth.Keys)
                {
                    width += int.Parse(m_htBandWidth[bandName].ToString());
                }
            }
            #endregion

            m_Width = width;
        }

        private void UpdateHeight()
        {
            // Without banding the header is a single row of the style's height.
            if (!this.Parent.AllowBanding)
            {
                m_Height = this.Parent.Style.ColumnHeaderStyle.Height;
                return;
            }

            #region 新增分組計算邏輯
            if (this.Parent.AllowBanding == true)
            {
                m_Band.Clear();
                m_BandNames.Clear();
                LightGridColumn col;
                Hashtable htBand = new Hashtable();

                // A new instance, not Clear, so lists handed out earlier by BandRowsIndex keep
                // their old contents.
                m_alRows = new List<int>();


                List<LightGridColumn> ColumnArray = new List<LightGridColumn>();

                for (int i = 0; this.Count > i; i = i + 1)
                {
                    // Reads each column through Parent.Columns by position, up to this
                    // collection's Count.
                    col = this.Parent.Columns[i] as LightGridColumn;
                    if (col.IsParentExpanded() == true)
                    {
                        #region 收集Band名稱與層數
                        if (m_BandNames.Contains(col.BandName) == false)
                        {
                            m_BandNames.Add(col.BandName);
                        }
                        //BandRows
                        if (m_alRows.Contains(col.BandVerticalIndex) == false)
                        {
                            m_alRows.Add(col.BandVerticalIndex);
                        }

                        col.RowIndexInBand = 0;

                        ColumnArray.Add(col);

                        // htBand ends up mapping each band name to the highest BandVerticalIndex
                        // among its columns, which is the band's top layer.
                        if (htBand.Contains(col.BandName) == true)
                        {
                            if (int.Parse(htBand[col.BandName].ToString()) < col.BandVerticalIndex)
                            {
                                htBand[col.BandName] = col.BandVerticalIndex;
                            }
                        }
                        else
                        {
                            htBand.Add(col.BandName, col.BandVerticalIndex);
                        }
                        #endregion



                    }
                }

                // Sorting lets IndexOf below turn a vertical index into a layer position.
                m_alRows.Sort();

                // The comparer fixes the processing order. That order matters because each
                // column's height is completed when the next column of its band is processed.
                ColumnArray.Sort(new LightGridRowHeaderIndexComparer(this.Parent.AllowBanding, this.Parent));

                Hashtable htBandIndex2 = new Hashtable();
                int columnsHeight = this.Parent.Style.ColumnHeaderStyle.Height;



                for (int x = 0; x < ColumnArray.Count; x++)
                {
                    col = ColumnArray[x];
                    col.LastLesserRowIndexInBand = 0;

                    LightGridColumn lastCol = null;

                    #region RowIndexInBand置入
                    // One-based position of the column's layer among all bands' layers. Example:
                    // layers {0, 2, 5} give a column at index 2 the value 2.
                    col.RowIndexInBand = m_alRows.IndexOf(col.BandVerticalIndex) + 1;
                    #endregion

                    #region 取出前column
                    // lastCol is the column of the same band processed just before this one, or
                    // null for the band's first column.
                    if (htBandIndex2.Contains(col.BandName) == true)
                    {
                        lastCol = htBandIndex2[col.BandName] as LightGridColumn;
                    }
                    #endregion


                    #region // (band裡最高一層的柱子)
                    // The column is on its band's top layer, so it stretches down to the last
                    // header row.
                    if (int.Parse(htBand[col.BandName].ToString()) == col.BandVerticalIndex)
                    {
                        #region 最高一層用其本身高度, 其餘高度合計算出即可(不用計算LastLesserRowIndexInBand)
                        if (lastCol != null)
                        {
                            // Two columns on the same top layer share a height, running from the
                            // earlier column's LastLesserRowIndexInBand to the bottom.
                            if (lastCol.BandVerticalIndex == col.BandVerticalIndex)
                            {
                                lastCol.Height = (m_alRows.Count - lastCol.LastLesserRowIndexInBand) * columnsHeight;
                                col.Height = (m_alRows.Count - lastCol.LastLesserRowIndexInBand) * columnsHeight;

                                col.LastLesserRowIndexInBand = lastCol.LastLesserRowIndexInBand;
                            }
                            else
                            {

                                // The previous column is closed off at its own row, and this
                                // column runs from its own row to the bottom. Example: header
                                // height 20, layers {0, 1}, P on layer 0 and then Q on layer 1. P
                                // gets (1-0)*20=20, Q gets (2-1)*20=20, and Q's
                                // LastLesserRowIndexInBand becomes 1.
                                lastCol.Height = (lastCol.RowIndexInBand - lastCol.LastLesserRowIndexInBand) * columnsHeight;
                                col.Height = (m_alRows.Count - m_alRows.IndexOf(col.BandVerticalIndex)) * columnsHeight;


                                col.LastLesserRowIndexInBand = lastCol.RowIndexInBand;
                            }
                        }
                        else
                        {
                            // The first column of a band on its top layer fills every row.
                            // Example: 2 rows at 20 give 40.
                            col.Height = (m_alRows.Count - col.LastLesserRowIndexInBand) * columnsHeight;
                        }


                        #endregion
                    }
                    #endregion
                    else
                    {

                        #region

                        // For a lower-layer column, only the previous column's height is finished
                        // here. This column's own height is set when a later column of the band is
                        // processed. A lower-layer column with no predecessor gets no height in
                        // this pass.
                        if (lastCol != null)
                        {

                            lastCol.Height = (lastCol.RowIndexInBand - lastCol.LastLesserRowIndexInBand) * columnsHeight;
                            if (lastCol.BandVerticalIndex == col.BandVerticalIndex)
                            {
                                col.LastLesserRowIndexInBand = lastCol.LastLesserRowIndexInBand;
                            }
                            else
                            {
                                col.LastLesserRowIndexInBand = lastCol.RowIndexInBand;
                            }
                        }
                        #endregion

                    }


                    #region *****新增索引*****
                    // This column becomes lastCol for the next column of the same band.
                    if (htBandIndex2.Contains(col.BandName) == true)
                    {
                        htBandIndex2[col.BandName] = col;
                    }
                    else
                    {
                        htBandIndex2.Add(col.BandName, col);
                    }
                    #endregion


                    #region *****
                    if (m_Band.Contains(col.BandName) == true)
                    {
                        List<LightGridColumn> Columns = m_Band[col.BandName] as List<LightGridColumn>;
                        // The null fallback covers a band key whose stored value is not a column
                        // list.
                        if (Columns == null)
                        {
                            Columns = new List<LightGridColumn>();
                        }
                        Columns.Add(col);

                        m_Band[col.BandName] = Columns;
                    }
                    else
                    {
                        List<LightGridColumn> Columns = new List<LightGridColumn>();
                        Columns.Add(col);
                        m_Band.Add(col.BandName, Columns);
                    }
                    #endregion

                }


                // The total header height counts every layer across all bands, whichever band uses
                // it.
                this.m_Height = this.Parent.Style.ColumnHeaderStyle.Height * m_alRows.Count;

            }
            #endregion
        }
        /// <summary>
        /// Returns 0 for a band unknown to the last UpdateWidth.
        /// </summary>
        internal int GetBandWidth(string bandName)
        {
            if (m_htBandWidth.Contains(bandName) == false)
            {
                return (0);
            }
            else
            {
                return int.Parse(m_htBandWidth[bandName].ToString());
            }
        }

        internal int GetBandX(string bandName)
        {
            if (m_htBandX.Contains(bandName) == false)
            {
                return (0);
            }
            else
            {
                return int.Parse(m_htBandX[bandName].ToString());
            }
        }

        /*
         * 用以解析出各band的x起點
         * 但可能因為推算比較麻煩(預推下一層高度再做計算, 所以無法知道其起點位置, 可以記下該band 的開始位置, 供需求繪製時計算起x位置)
         */
        internal Hashtable BandX
        {
            get { return m_htBandX; }
        }

        // 取得目前有哪些Band。
        public Hashtable Band
        {
            get { return m_Band; }
        }
        public List<string> BandNames
        {
            get { return m_BandNames; }
        }

        #region GetColumn
        /// <summary>
        /// A fresh list: changing it leaves the collection alone, but the column objects are
        /// shared.
        /// </summary>
        internal List<LightGridColumn> GetColumn()
        {
            List<LightGridColumn> result = new List<LightGridColumn>();

            foreach (LightGridColumn col in this.List)
            {
                result.Add(col);
            }
            return (result);
        }


        #endregion

        /// <summary>
        /// add the distinct text, filtered by current state.
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="destinationTable"></param>
        internal bool GetDistinctText(int columnIndex, ref Hashtable destinationTable, int filterCheckboxCollectionMaximum)
        {
            // SelectDistinct fills destinationTable and htFilteredTable from the grid's filter
            // table default view, using the column's GUIDToString key and the given maximum. The
            // second table is stored on the column, and the call's flag is returned unchanged.
            Hashtable htFilteredTable = new Hashtable();
            DataSetHelper dsh = new DataSetHelper();
            bool isFilteredResultTooLong = dsh.SelectDistinct(this.Parent.FilterDataTable.DefaultView, this[columnIndex].GUIDToString,
                    ref destinationTable, ref htFilteredTable, filterCheckboxCollectionMaximum);
            this[columnIndex].OrderFilterMenuCheckboxItems = htFilteredTable;
            return isFilteredResultTooLong;
        }


        internal Hashtable GetDistinctFilteredText(int columnIndex)
        {
            Hashtable destinationTable = new Hashtable();
            return destinationTable;
        }


        /// <summary>
        /// Returns the spanned size for a specified column.
        /// </summary>
        /// <param name="strStartColumnName">Name of the starting column for the span.</param>
        /// <param name="nColumnsSpanned">Number of columns to determine the size for.</param>
        public int GetSpanSize(string strStartColumnName, int nColumnsSpanned)
        {
            int nStartColumn = GetColumnIndex(strStartColumnName);
            int nSpanSize = 0;
            // The span is clipped to the end of the collection. Example: with 5 columns, starting
            // at index 3 and spanning 4 sums the widths of columns 3 and 4 only.
            if (nColumnsSpanned + nStartColumn > this.Count)
                nColumnsSpanned = this.Count - nStartColumn;
            for (int i = nStartColumn; i < nStartColumn + nColumnsSpanned; i++)
                nSpanSize += this[i].InternalWidth;
            return nSpanSize;
        }

        #endregion

        #region Public Methods ............................................................

        /// <summary>
        /// Adds a new LightGridColumn to the collection
        /// </summary>
        /// <param name="newLightGridColumn"></param>
        public void Add(LightGridColumn newLightGridColumn)
        {
            // A null column is ignored.
            if (newLightGridColumn == null)
                return;

            newLightGridColumn.Parent = Parent;
            // Forwards the column's own change events through ColumnChanged.
            newLightGridColumn.ChangedEvent += new LightGrid.ChangeEventHandler(this.ColumnChanged);
            List.Add(newLightGridColumn);
            if (Parent != null)
            {
                // The filter-table column is added after the column joins the list.
                Parent.AddNewFilterDataTableColumn(newLightGridColumn);
            }
            if (m_ChangedEvent != null)
            {
                m_ChangedEvent(this, new LightGrid.ChangeEventArgs(LightGrid.ChangedTypes.ColumnCollectionChanged, newLightGridColumn, null, null));
            }

            // Every add marks column sizes for recalculation, drops the insert row and repaints.
            Parent.IsColumnSizeChanged = true;
            Parent.InsertRow = null;
            Parent.Invalidate();
        }

        public LightGridColumn Add(string strColumnName, int nColumnWidth)
        {
            // The column is fully configured before Add, so ChangedEvent handlers see its text and
            // width.
            LightGridColumn newLightGridColumn = new LightGridColumn();
            newLightGridColumn.Text = strColumnName;
            newLightGridColumn.InternalWidth = nColumnWidth;
            newLightGridColumn.State = LightGridColumnState.None;
            newLightGridColumn.TextAlignment = ContentAlignment.MiddleLeft;
            newLightGridColumn.Parent = Parent;
            Add(newLightGridColumn);

            Parent.IsColumnSizeChanged = true;
            Parent.InsertRow = null;

            Parent.Invalidate();

            return (newLightGridColumn);
        }

        public LightGridColumn Add(string strColumnName, int nColumnWidth, HorizontalAlignment align)
        {
            LightGridColumn newLightGridColumn = new LightGridColumn();
            newLightGridColumn.Text = strColumnName;
            newLightGridColumn.InternalWidth = nColumnWidth;
            newLightGridColumn.State = LightGridColumnState.None;
            // Center maps to MiddleCenter, Right to MiddleRight, and anything else to MiddleLeft.
            newLightGridColumn.TextAlignment = align == HorizontalAlignment.Center ? ContentAlignment.MiddleCenter
                : (align == HorizontalAlignment.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft);
            newLightGridColumn.Parent = Parent;
            Add(newLightGridColumn);

            Parent.IsColumnSizeChanged = true;
            Parent.InsertRow = null;

            Parent.Invalidate();
            return (newLightGridColumn);
        }



        /// <summary>
        /// AddRange is used to add an array of LightGridColumns to the collection
        /// </summary>
        /// <param name="lightGridColumns">An array of LightGridColumns that are to be added to the collection</param>
        public void AddRange(LightGridColumn[] lightGridColumns)
        {
            // Each column goes through Add, so every column raises its own ChangedEvent and gets
            // its own filter-table column.
            for (int k = 0; k < lightGridColumns.Length; k++)
            {
                LightGridColumn lightGridColumn = lightGridColumns[k];
                lightGridColumn.Parent = Parent;
                Add(lightGridColumn);
            }

            Parent.IsColumnSizeChanged = true;
            Parent.InsertRow = null;
            Parent.Invalidate();
        }

        /// <summary>
        /// Remove a specific LightGridColumn from the collection by its index
        /// </summary>
        /// <param name="nColumnIndex">The index of the LightGridColumn to be removed</param>
        public void Remove(int nColumnIndex)
        {
            // An out-of-range index is ignored.
            if (nColumnIndex >= base.Count || nColumnIndex < 0)
                return;

            // Tears down any embedded editor before the column layout changes.
            m_Parent.DestroyActivatedEmbedded();

            if (Parent != null)
            {
                // The filter-table column is removed while the column is still in the list,
                // because it is looked up by index here.
                Parent.RemoveFilterDataTableColumn((LightGridColumn)List[nColumnIndex]);
            }
            // Triggers OnRemove, which unhooks the column and clears its Parent.
            List.RemoveAt(nColumnIndex);
            if (m_ChangedEvent != null)
            {
                m_ChangedEvent(this, new LightGrid.ChangeEventArgs(LightGrid.ChangedTypes.ColumnCollectionChanged, null, null, null));
            }

            Parent.IsColumnSizeChanged = true;
            Parent.InsertRow = null;
            Parent.Invalidate();
        }

        /// <summary>
        /// Removes a specific LightGridColumn from the collection
        /// </summary>
        /// <param name="column">The LightGridColumn to be removed</param>
        public void Remove(LightGridColumn column)
        {
            if (column == null)
                return;

            int index = 0;
            // A column not in the collection is ignored.
            if (Contains(column))
            {
                index = IndexOf(column);
            }
            else
            {
                return;
            }
            m_Parent.DestroyActivatedEmbedded();
            List.RemoveAt(index);

            if (Parent != null)
            {
                // Runs after OnRemove has cleared the column's Parent. It still works because the
                // column object is passed directly.
                Parent.RemoveFilterDataTableColumn(column);
            }

            if (m_ChangedEvent != null)
            {
                m_ChangedEvent(this, new LightGrid.ChangeEventArgs(LightGrid.ChangedTypes.ColumnCollectionChanged, null, null, null));
            }

            Parent.IsColumnSizeChanged = true;
            Parent.InsertRow = null;
            Parent.Invalidate();
        }

        /// <summary>
        /// RemoveAt will remove a specific LightGridColumn from the collection by its index
        /// </summary>
        /// <param name="index">The index of the LightGridColumn to be removed</param>
        public void RemoveAt(int index)
        {
            // Routes through Remove(LightGridColumn), so the editor teardown, filter cleanup and
            // event all happen. An out-of-range index does nothing.
            if (index > -1 && index < List.Count)
            {
                Remove((LightGridColumn)List[index]);
            }
        }

        /// <summary>
        /// Artificial Delegate call on the OnRemove event.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        protected override void OnRemove(int index, object value)
        {
            // CollectionBase calls this before the item leaves the inner list. Unhooking here
            // stops a removed column from raising events through this collection.
            if (value is LightGridColumn)
            {
                LightGridColumn col = (LightGridColumn)value;
                col.ChangedEvent -= new LightGrid.ChangeEventHandler(this.ColumnChanged);
                col.Parent = null;
            }
            base.OnRemove(index, value);
            if (Parent != null)
                Parent.CheckSortedColumns();
        }

        protected override void OnClear()
        {
            base.OnClear();
        }

        protected override void OnSet(int index, object oldValue, object newValue)
        {
            // Replacing a column through the list indexer rebuilds the grid's filter table from
            // scratch rather than patching one column.
            base.OnSet(index, oldValue, newValue);
            if (Parent != null)
            {
                Parent.FilterDataTable = new DataTableEx();
                Parent.DataTableInit();
                Parent.CheckSortedColumns();
            }
        }

        /// <summary>
        /// Clear the collection.
        /// </summary>
        public new void Clear()
        {
            // Listeners are notified before anything is cleared.
            if (m_ChangedEvent != null)
            {
                m_ChangedEvent(this, new LightGrid.ChangeEventArgs(LightGrid.ChangedTypes.ColumnCollectionChanged, null, null, null));
            }

            //clear
            Parent.InsertRow = null;
            Parent.IsColumnSizeChanged = true;
            Parent.FocusedRow = null;

            Parent.SortColumn(-1);
            // The flag is raised only around the row clear.
            Parent.m_BindingContextDeletingRow = true;
            Parent.Rows.Clear(false);
            Parent.m_BindingContextDeletingRow = false;
            List.Clear();
            // Every filter-table column except the first is removed, and the guard skips this for
            // a disposed grid.
            if (Parent.FilterDataTable != null && !Parent.m_Disposed)
            {
                while (Parent.FilterDataTable.Columns.Count > 1)
                    Parent.FilterDataTable.Columns.RemoveAt(1);
            }
            Parent.Invalidate();
        }

        /// <summary>
        /// Find the index of a specific LightGridColumn
        /// </summary>
        /// <param name="lightGridColumn"></param>
        /// <returns></returns>
        public int IndexOf(LightGridColumn lightGridColumn)
        {
            return List.IndexOf(lightGridColumn);
        }

        /// <summary>
        /// Clears the states of all the Columns in the collection
        /// </summary>
        public void ClearStates()
        {
            // Resets every column to None and repaints.
            foreach (LightGridColumn column in List)
            {
                column.State = LightGridColumnState.None;
            }
            Parent.Invalidate();
        }

        /// <summary>
        /// Clears the hot states of all the Columns in the collection
        /// </summary>
        public void ClearHotStates()
        {
            // Only Hot columns are reset, and no repaint is requested.
            foreach (LightGridColumn column in List)
            {
                if (column.State == LightGridColumnState.Hot)
                {
                    column.State = LightGridColumnState.None;
                }
            }
        }

        /// <summary>
        /// Returns true if any of the columns are pressed
        /// </summary>
        /// <returns></returns>
        public bool AnyPressed()
        {
            // Requests a repaint before checking, even though this only queries state.
            Parent.Invalidate();
            foreach (LightGridColumn column in List)
            {
                if (column.State == LightGridColumnState.Pressed)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true if the collection contains the specific LightGridColumn
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Contains(LightGridColumn value)
        {
            return List.Contains(value);
        }

        #endregion

    }
}
