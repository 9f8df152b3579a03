/*
 * Carries the index, the item object and the name of its changed property, all fixed at
 * construction.
 */
using System;

namespace ObriRex.ActionSet.Navigators.Collections
{
	internal class ItemPropertyChangeEventArgs
	{
		public readonly int Index;
		public readonly object Item;
		public readonly string PropertyName;

		public ItemPropertyChangeEventArgs(int index, object item, 
			string propertyName)
		{
			this.Index = index;
			this.Item = item;
			this.PropertyName = propertyName;
		}
	}
}
