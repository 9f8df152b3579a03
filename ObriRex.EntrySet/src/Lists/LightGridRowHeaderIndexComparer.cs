namespace ObriRex.EntrySet.Lists
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Orders banded columns for the header layout: by band row (BandVerticalIndex) when banding
	/// is allowed, then by band (its place in the parent's band names), then by position in the
	/// parent's Columns list.
	/// </summary>
	internal class LightGridRowHeaderIndexComparer : IComparer<LightGridColumn>
	{
		private bool m_AllowBanding;
		private LightGrid m_Parent;

		internal LightGridRowHeaderIndexComparer(bool isBandingAllowed, LightGrid parent)
		{
			m_AllowBanding = isBandingAllowed;
			m_Parent = parent;
		}

		public int Compare(LightGridColumn columnX, LightGridColumn columnY)
		{
			if (m_AllowBanding)
			{
				int result = columnX.BandVerticalIndex.CompareTo(columnY.BandVerticalIndex);
				if (result != 0)
					return result;
			}

			// Bands keep the order in which their first column appears in Columns.
			int bandX = m_Parent.Columns.BandNames.IndexOf(columnX.BandName);
			int bandY = m_Parent.Columns.BandNames.IndexOf(columnY.BandName);
			if (bandX != bandY)
				return bandX.CompareTo(bandY);

			return m_Parent.Columns.IndexOf(columnX).CompareTo(m_Parent.Columns.IndexOf(columnY));
		}
	}
}
