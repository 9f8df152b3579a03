/*
 * Keeps an ordered list of navigator menu items, with typed add, insert, remove and indexer access
 * over CollectionBase's inner list. It also supplies the designer collection editor for these
 * items.
 */
using System;
using System.Collections;
using ObriRex.ActionSet.Navigators.Items;

namespace ObriRex.ActionSet.Navigators.Collections
{
	public class NavigatorMenuItemCollection : CollectionBase 
	{
		public NavigatorMenuItemCollection() 
		{
		}

		public int Add(NavigatorMenuItemBase s)
		{
			return List.Add(s);
		}
    
		public void Insert(int i, NavigatorMenuItemBase s)
		{
			List.Insert(i, s);
		}

		public bool Contains(NavigatorMenuItemBase r)
		{
			return List.Contains(r);
		}

		public void Remove(NavigatorMenuItemBase s)
		{
			List.Remove(s);
		}
		
		/// <summary>
		/// Copies the items in order into a new untyped array, and an empty collection yields a
		/// zero-length array.
		/// </summary>
		public object[] ToArray()
		{
			object[] array = new object[Count];
			for(int i=0; i<List.Count; i++)
			{
				array[i] = List[i];
			}
			return array;
		}

		public NavigatorMenuItemBase this[int i] 
		{
			get { return (NavigatorMenuItemBase)List[i]; }
			set { List[i] = value; }
		}
	}

	internal class NavigatorMenuItemCollectionEditor : System.ComponentModel.Design.CollectionEditor
	{
		public NavigatorMenuItemCollectionEditor(Type t) : base(t)
		{
		}

		protected override Type CreateCollectionItemType()
		{
		   return typeof(NavigatorMenuItemBase);
		}

		/// <summary>
		/// The editor's Add list offers exactly these three types, while CreateCollectionItemType
		/// reports their shared base type.
		/// </summary>
		protected override Type[] CreateNewItemTypes()
		{
			return new Type[] { typeof(NavigatorMenuItem), typeof(NavigatorMenuSeparator), typeof(NavigatorMenuSection) }; 
		}
	}
}
