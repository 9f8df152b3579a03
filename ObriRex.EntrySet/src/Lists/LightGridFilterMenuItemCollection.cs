using System.Collections;
namespace ObriRex.EntrySet.Lists
{
	// A collection that stores LightGridFilterMenuItem objects.
	internal class LightGridFilterMenuItemCollection : CollectionBase
	{
		// Initializes a new instance of the LightGridFilterMenuItemCollection class.
		public LightGridFilterMenuItemCollection()
		{
		}

		// Adds a LightGridFilterMenuItem with the specified value to the  LightGridFilterMenuItemCollection.
		public int Add(LightGridFilterMenuItem menuItem)
		{
			// Returns the index at which the item was stored.
			return List.Add(menuItem);
		}

		// Removes a specific LightGridFilterMenuItem from the LightGridFilterMenuItemCollection.
		public void Remove(LightGridFilterMenuItem menuItem)
		{
			// Only the first matching item is removed; if the item is absent, nothing changes.
			List.Remove(menuItem);
		}
	}
}
