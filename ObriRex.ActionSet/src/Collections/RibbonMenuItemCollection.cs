using System;
using System.Collections;
using System.Windows.Forms;

using ObriRex.ActionSet.Items;
using ObriRex.ActionSet.Navigators;

namespace ObriRex.ActionSet.Collections
{
	/// <summary>
	/// Contains ribbon menu items.
	/// </summary>
	public class RibbonMenuItemCollection : CollectionBase
	{
		/// <summary>
		/// Constructor
		/// 
		/// </summary>
		public RibbonMenuItemCollection()
		{
		}

		/// <summary>
		/// Add a new RibbonMenuItemBase to the collection.
		/// </summary>
        public int Add(RibbonMenuItemBase s)
		{
			// Returns the index the item was stored at.
			return List.Add(s);
		}

		/// <summary>
		/// Insert a new RibbonMenuItemBase of a given index.
		/// </summary>
		/// <param name="i">Index of this item.</param>
		/// <param name="s">RibbonMenuItemBase objecto to insert.</param>
        public void Insert(int i, RibbonMenuItemBase s)
		{
			List.Insert(i, s);
		}

        public bool Contains(RibbonMenuItemBase r)
        {
            return List.Contains(r);
        }

		/// <summary>
		/// Removes a specified RibbonMenuItemBase constant from the collection.
		/// </summary>
		/// <param name="s">RibbonMenuItemBase objecto to remove.</param>
        public void Remove(RibbonMenuItemBase s)
		{
			// CollectionBase throws ArgumentException if the item is not in the list.
			List.Remove(s);
		}

		/// <summary>
		/// Returns the collection as an array of RibbonMenuItemBase objects.
		/// </summary>
		public object[] ToArray()
		{
			// A new array each call; elements are typed object, so callers cast them to
			// RibbonMenuItemBase.
			object[] s = new object [Count];

			for (int i=0; i<List.Count; i++)
				s[i] = List[i];

			return s;
		}

		/// <summary>
		/// indexer.
		/// </summary>
		public RibbonMenuItemBase this[int i]
		{
			get
			{
                // An index outside 0..Count-1 throws ArgumentOutOfRangeException.
                return (RibbonMenuItemBase)List[i];
			}
			set
			{
				List[i] = value;
			}
		}
	}
}
