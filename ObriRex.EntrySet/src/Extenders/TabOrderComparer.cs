using System;
using System.Windows.Forms;
using System.Collections;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Extenders
{
	/// <summary>
	/// Implements a comparer for sorting the tab order.
	/// </summary>
	[Serializable]
	internal class TabOrderComparer : IComparer
	{
		#region IComparer Members

		/// <summary>
		/// Implementation of IComparer.Compare.
		/// </summary>
		/// <param name="x">The first control to compare.</param>
		/// <param name="y">The second control to compare.</param>
		public int Compare(object x, object y)
		{
			// A non-Control argument or a null gives a null here, and the TabIndex read below then
			// throws.
			Control first = x as Control;
			Control second = y as Control;

			// Controls are ordered by ascending TabIndex only, and equal indexes count as equal. A
			// sort using this comparer is not stable, so ties may come back in any order.
			if(first.TabIndex < second.TabIndex)
				return -1;
			else if(first.TabIndex > second.TabIndex)
				return 1;
			else
				return 0;
		}

		#endregion
	}
}
