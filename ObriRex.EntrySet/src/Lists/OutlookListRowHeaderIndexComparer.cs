/*
 * Orders OutlookListColumn objects for sorting. When banding is allowed, columns are ordered by
 * row header index, then by band index, then by their position in the owning list's Columns
 * collection. The list passed to the constructor is written onto each compared column before that
 * position is read.
 */
namespace ObriRex.EntrySet.Lists {
	using System;
	using System.Collections;

	internal class OutlookListRowHeaderIndexComparer: IComparer {
		private bool m_AllowBanding;
		private OutlookList m_Parent;

		//constructor
		internal OutlookListRowHeaderIndexComparer(bool isBandingAllowed, OutlookList parent) {
			m_AllowBanding = isBandingAllowed;
			m_Parent = parent;
		}

		#region IComparer Members
		public int Compare(object x, object y) {
			OutlookListColumn ColumnX = x as OutlookListColumn;
			OutlookListColumn ColumnY = y as OutlookListColumn;

			// Assigning the parent here is what lets the final tie-break read positions from this
			// list's Columns collection.
			ColumnX.Parent = m_Parent;
			ColumnY.Parent = m_Parent;

			if (ColumnX != null && ColumnY == null) {
				return 0;
			} else if (ColumnX == null && ColumnY != null) {
				return 0;
			} else {
				// Example with banding: row header indexes 0 and 1 give -1 at once. Equal row
				// header indexes fall through to band index, and equal band indexes fall through
				// to collection position.
				if (m_AllowBanding) {
					Int32 IndexX = ColumnX.RowHeaderIndex;
					Int32 IndexY = ColumnY.RowHeaderIndex;

					if (IndexX > IndexY) {
						return 1;
					} else if (IndexX == IndexY) {
						IndexX = ColumnX.ColumnBandIndex;
						IndexY = ColumnY.ColumnBandIndex;

						if (IndexX > IndexY ) {
							return 1;
						} else if (IndexX == IndexY) {
								IndexX = ColumnX.Parent.Columns.IndexOf(ColumnX);
								IndexY = ColumnY.Parent.Columns.IndexOf(ColumnY);
								if (IndexX > IndexY) {
									return 1;
								} else if (IndexX == IndexY) {
									return 0;
								} else {
									return -1;
								}

						} else {
							return -1;
						}
					} else {
						return -1;
					}
				} else {
					// Without banding, the row header index is ignored and columns order by band
					// index, then by collection position.
					Int32 IndexX = ColumnX.ColumnBandIndex;
					Int32 IndexY = ColumnY.ColumnBandIndex;

					if (IndexX > IndexY ) {
						return 1;
					} else if (IndexX == IndexY) {
						IndexX = ColumnX.Parent.Columns.IndexOf(ColumnX);
						IndexY = ColumnY.Parent.Columns.IndexOf(ColumnY);
						if (IndexX > IndexY) {
							return 1;
						} else if (IndexX == IndexY) {
							return 0;
						} else {
							return -1;
						}

					} else {
						return -1;
					}
				}
			}
		}
		#endregion
	}
}
