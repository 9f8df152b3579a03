/*
 * A typed list of OutlookListMenuItem objects built on CollectionBase, supporting add, remove,
 * insert and indexed read.
 */
using System.Collections;

namespace ObriRex.EntrySet.Lists
{
    internal class OutlookListMenuItemCollection : CollectionBase
	{
        public OutlookListMenuItemCollection()
		{
		}

        public int Add(OutlookListMenuItem menuItem)
        {
            return List.Add(menuItem);
        }

        public void Remove(OutlookListMenuItem menuItem)
        {
            List.Remove(menuItem);
        }

        public int Insert(int nIndex, OutlookListMenuItem item)
        {
            // A negative index appends instead, so with 3 items Insert(-1, x) returns 3. Any other
            // index goes to List.Insert, which throws if it exceeds Count.
            if ( nIndex < 0 )
                nIndex = List.Add(item);
            else
                List.Insert( nIndex, item );
            return nIndex;
        }

        public OutlookListMenuItem this[ int itemIndex ]
        {
            // The as cast yields null for an element of another type.
            get { return List[ itemIndex ] as OutlookListMenuItem; }
        }
    }
}
