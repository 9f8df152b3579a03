using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Columns of an OutlookList, in the order of the row cells. Besides the columns it keeps the
	/// total width of the visible columns and, when banding is on, the band layout: the header rows
	/// in use and each band's start and width. Both are recomputed by InitColumns.
	/// </summary>
	[Serializable]
	[ListBindable(false)]
	public class OutlookListColumnCollection : CollectionBase
	{
		#region Member variables

		private OutlookList m_Parent;
		private int m_Width;
		private List<int> m_BandRowsIndex = new List<int>();
		private Hashtable m_BandX = new Hashtable();
		private Hashtable m_BandWidth = new Hashtable();

		#endregion

		#region Constructors

		public OutlookListColumnCollection()
		{
		}

		public OutlookListColumnCollection(OutlookList parent)
		{
			m_Parent = parent;
		}

		#endregion

		#region Properties

		[Browsable(false)]
		public OutlookList Parent
		{
			get { return m_Parent; }
			set { m_Parent = value; }
		}

		public OutlookListColumn this[int index]
		{
			get { return (OutlookListColumn)List[index]; }
		}

		/// <summary>
		/// Gets the column that shows the given message field, or null.
		/// </summary>
		internal OutlookListColumn this[OutlookListColumnsId id]
		{
			get
			{
				foreach (OutlookListColumn column in List)
				{
					if (column.Id == id)
						return column;
				}
				return null;
			}
		}

		/// <summary>
		/// Gets the width of the visible columns, or with banding of all bands, at the last
		/// InitColumns.
		/// </summary>
		[Browsable(false)]
		public int Width
		{
			get { return m_Width; }
		}

		/// <summary>
		/// Sorted, distinct RowHeaderIndex values of the visible columns: one header row each when
		/// banding is on.
		/// </summary>
		internal List<int> BandRowsIndex
		{
			get { return m_BandRowsIndex; }
		}

		#endregion

		#region Methods

		public override string ToString()
		{
			return string.Empty;
		}

		public int Add(OutlookListColumn column)
		{
			column.Parent = m_Parent;
			int index = List.Add(column);
			OnColumnsChanged();
			return index;
		}

		public void Remove(OutlookListColumn column)
		{
			if (column == null || !List.Contains(column))
				return;
			List.Remove(column);
			column.Parent = null;
			OnColumnsChanged();
		}

		public new void Clear()
		{
			foreach (OutlookListColumn column in List)
				column.Parent = null;
			List.Clear();
			OnColumnsChanged();
		}

		public int IndexOf(OutlookListColumn column)
		{
			return List.IndexOf(column);
		}

		public bool Contains(OutlookListColumn column)
		{
			return List.Contains(column);
		}

		/// <summary>
		/// A new list holding the same columns, for sorting into drawing order.
		/// </summary>
		internal ArrayList GetColumn()
		{
			return new ArrayList(List);
		}

		/// <summary>
		/// Gets the x where a band starts, before scrolling; 0 for an unknown band.
		/// </summary>
		internal int GetBandX(string bandName)
		{
			if (bandName == null || !m_BandX.Contains(bandName))
				return 0;
			return (int)m_BandX[bandName];
		}

		/// <summary>
		/// Gets the width of a band: that of its widest header row; 0 for an unknown band.
		/// </summary>
		internal int GetBandWidth(string bandName)
		{
			if (bandName == null || !m_BandWidth.Contains(bandName))
				return 0;
			return (int)m_BandWidth[bandName];
		}

		/// <summary>
		/// Recomputes the width and the band layout. Bands follow each other in the drawing order of
		/// their first column; inside a band the columns of one header row follow each other.
		/// </summary>
		internal void InitColumns(int startX)
		{
			m_BandRowsIndex = new List<int>();
			m_BandX.Clear();
			m_BandWidth.Clear();

			ArrayList columns = GetColumn();
			bool banding = m_Parent != null && m_Parent.AllowBanding;
			columns.Sort(new OutlookListRowHeaderIndexComparer(banding, m_Parent));

			int width = 0;
			if (!banding)
			{
				foreach (OutlookListColumn column in columns)
					width += column.Width;
				m_Width = width;
				return;
			}

			// Band name to (header row to width of that row).
			List<string> bandNames = new List<string>();
			Hashtable rowWidths = new Hashtable();
			foreach (OutlookListColumn column in columns)
			{
				if (column.Width <= 0)
					continue;
				if (!m_BandRowsIndex.Contains(column.RowHeaderIndex))
					m_BandRowsIndex.Add(column.RowHeaderIndex);
				if (!bandNames.Contains(column.BandName))
				{
					bandNames.Add(column.BandName);
					rowWidths.Add(column.BandName, new Hashtable());
				}
				Hashtable rows = (Hashtable)rowWidths[column.BandName];
				int rowWidth = rows.Contains(column.RowHeaderIndex) ? (int)rows[column.RowHeaderIndex] : 0;
				rows[column.RowHeaderIndex] = rowWidth + column.Width;
			}
			m_BandRowsIndex.Sort();

			int x = startX;
			foreach (string bandName in bandNames)
			{
				int bandWidth = 0;
				foreach (int rowWidth in ((Hashtable)rowWidths[bandName]).Values)
					bandWidth = Math.Max(bandWidth, rowWidth);
				m_BandX[bandName] = x;
				m_BandWidth[bandName] = bandWidth;
				x += bandWidth;
				width += bandWidth;
			}
			m_Width = width;
		}

		private void OnColumnsChanged()
		{
			if (m_Parent != null)
			{
				m_Parent.IsColumnSizeChanged = true;
				m_Parent.Invalidate();
			}
		}

		#endregion
	}
}
