using System;
using ObriRex.EntrySet.Lists;

namespace ObriRex.EntrySet.Lists.LightGridInternal
{
	/// <summary>
	/// Sorting routine for LightGridRow collections.
	/// </summary>
	internal class LightGridQuickSort
	{
    private enum CompareDirection
    {
      GreaterThan,
      LessThan,
    }

		#region [ == Constructors == ]
		public LightGridQuickSort()
		{}
		#endregion

		#region [ == Variables == ]
		private bool m_NumericCompare;
		private bool m_StopRequested;
		private int m_SortColumn;
		private SortDirection m_SortDirection = SortDirection.Descending;
		#endregion

		#region [ == Properties == ]
		public bool NumericCompare
		{
			get { return m_NumericCompare; }
			set { m_NumericCompare = value; }
		}

		public bool StopRequested
		{
			get { return m_StopRequested; }
			set { m_StopRequested = value; }
		}

		public int SortColumn
		{
			get { return m_SortColumn; }
			set { m_SortColumn = value; }
		}

		public SortDirection SortDirection
		{
			get { return m_SortDirection; }
			set { m_SortDirection = value; }
		}
		#endregion

		#region [ == Internal functions == ]
    /// <summary>
    /// Quicksort with median-of-three pivoting; ranges of four items or fewer are left unsorted and
    /// finished by InsertionSort.
    /// </summary>
    private void QuickSort(LightGridRowCollection items, int vleft, int vright)
    {
      int i;

      // With vright - vleft at 4 or less, this method does nothing and leaves the range as it was.
      const int cutoff = 4;
      if ((vright - vleft) > cutoff)
      {
        int m = (vright + vleft) / 2;
        // establish the median of  three
        if (CompareItems(items[vleft], items[m], CompareDirection.GreaterThan))
          Swap(items, vleft, m);
    
        if (CompareItems(items[vleft],items[vright],CompareDirection.GreaterThan))
          Swap(items, vleft, vright);
        
        if (CompareItems(items[m],items[vright],CompareDirection.GreaterThan))
          Swap(items, m, vright);

        // swap median to right; pivot
        i = vright - 1;
        Swap(items, m, i);
        m = vleft;
        LightGridRow pivot = items[i];    
        
        for (;;)
        {
          // find item biger or equal  to pivot
          while(CompareItems(items[++m],pivot,CompareDirection.LessThan));
          // find item smaller or equal  to pivot
          while(CompareItems(items[--i],pivot,CompareDirection.GreaterThan));
          if (i < m)
            break;
          Swap(items, m, i);

          // Returns mid-partition when a stop is requested, leaving the collection only partly
          // ordered.
          if (m_StopRequested) 
            return;
        }
        // Puts the pivot back between the two partitions.
        Swap(items, m, vright - 1);
        QuickSort(items, vleft, i);
        QuickSort(items, m + 1, vright);
      }
    }

    private void Swap(LightGridRowCollection items, int x, int w)
    {
      LightGridRow temp = items[x];
      items[x] = items[w];
      items[w] = temp;
    }

    /// <summary>
    /// Insertion sort over the whole range; it is quick on the nearly sorted output of QuickSort.
    /// </summary>
    private void InsertionSort(LightGridRowCollection items, int nLow0, int nHigh0)
    {
      for (int i = nLow0 + 1 ; i <= nHigh0 ; i++)
      {
        LightGridRow insert = items[i];
        int k;
        for (k = i; k > nLow0 && 
             CompareItems(items[k-1], insert, CompareDirection.GreaterThan); k--)
        {
          items[k] = items[k-1];
        }
        items[k] = insert;
      }
    }
		#endregion

		#region [ == Public functions == ]
		/// <summary>
		/// QuickSort orders all but small runs and InsertionSort finishes them, so both passes are
		/// needed; with an empty collection both get the range 0..-1 and do nothing.
		/// </summary>
		public void Sort(LightGridRowCollection items)
		{
			QuickSort(items, 0, items.Count -1);
			InsertionSort(items, 0, items.Count - 1); 
		}
		#endregion

		#region [ == Private functions == ]
		/// <summary>
		/// GreaterThan means "item1 sorts after item2" in the current direction; Descending flips
		/// the test, so the same partition code serves both orders.
		/// </summary>
		private bool CompareItems(LightGridRow item1, LightGridRow item2, CompareDirection direction)
		{
			bool sortUp = false;
			if (direction == CompareDirection.GreaterThan)
				sortUp = true;

			if (this.SortDirection == SortDirection.Descending)
				sortUp = !sortUp;
		
			if (!this.NumericCompare)
			{
				// Text comparison uses String.CompareTo, which is culture-sensitive.
				if (sortUp)
					return (item1.Cells[this.SortColumn].Text.CompareTo(item2.Cells[this.SortColumn].Text) < 0);
				else
					return (item1.Cells[this.SortColumn].Text.CompareTo(item2.Cells[this.SortColumn].Text) > 0);
			} else
			{
				try
				{
					double d1 = 0;
					double d2 = 0;
					// A cell that does not parse as a number never compares as before or after, so
					// such rows keep no defined order among the numbers.
					if (!double.TryParse(item1.Cells[this.SortColumn].Text, out d1))
						return false;
					if (!double.TryParse(item2.Cells[this.SortColumn].Text, out d2))
						return false;
					if (sortUp)
					{
						if (d1 < d2)
							return (true);
						else
							return (false);
					} else
					{
						if (d1 > d2)
							return (true);
						else
							return (false);
					}
				} catch
				{
					return (false);
				}
			}
		}
		#endregion
	}
}
