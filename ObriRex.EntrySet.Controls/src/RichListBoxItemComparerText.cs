using System.Collections;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Default comparer for RichListBoxItems sorting by Text property
	/// </summary>
	internal class RichListBoxItemComparerText : IComparer 
	{
		/// <summary>
		/// Compares two RichListBoxItems
		/// </summary>
		/// <param name="x">One item</param>
		/// <param name="y">Second item</param>
		/// <returns>Positive number if x greater than y, negative number otherwise</returns>		
		public int Compare(object x, object y)
		{
			// Both arguments must be RichListBoxItem; any other type yields null here and the Text
			// access throws. string.Compare sorts null Text first and uses the current culture.
			RichListBoxItem ix = x as RichListBoxItem;
			RichListBoxItem iy = y as RichListBoxItem;
			return string.Compare(ix.Text, iy.Text);
		}
	}
}
