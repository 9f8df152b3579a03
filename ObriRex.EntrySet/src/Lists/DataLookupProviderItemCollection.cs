/*
 * The typed methods never raise CollectionModified themselves: they go through CollectionBase's
 * List, whose completion hooks call OnCollectionModified. Because of this, the inherited Clear and
 * RemoveAt raise it too, and so does a change a caller makes through the IList interface.
 */
using System;
using System.Collections;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// The lookup items of a DataLookupProvider. Every change raises CollectionModified, through
	/// which the provider links the items back to itself.
	/// </summary>
	[System.ComponentModel.DesignTimeVisible(false)]
	[System.ComponentModel.ToolboxItem(false)]
	internal class DataLookupProviderItemCollection : CollectionBase
	{
		internal event EventHandler CollectionModified;

		private void OnCollectionModified()
		{
			if (CollectionModified != null)
				CollectionModified(this, EventArgs.Empty);
		}

		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			OnCollectionModified();
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			OnCollectionModified();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			OnCollectionModified();
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			base.OnSetComplete(index, oldValue, newValue);
			OnCollectionModified();
		}

		public DataLookupProviderItem this[int index]
		{
			get { return (DataLookupProviderItem)List[index]; }
			set { List[index] = value; }
		}

		public int Add(DataLookupProviderItem value)
		{
			return List.Add(value);
		}

		/// <summary>
		/// Adds one item at a time, so CollectionModified fires once per item rather than once for
		/// the whole range; an empty array raises nothing.
		/// </summary>
		public void AddRange(DataLookupProviderItem[] values)
		{
			foreach (DataLookupProviderItem item in values)
				Add(item);
		}

		public void Insert(int index, DataLookupProviderItem value)
		{
			List.Insert(index, value);
		}

		public void Remove(DataLookupProviderItem value)
		{
			// CollectionBase throws ArgumentException when the item is not in the list, so check
			// Contains first if it may be absent.
			List.Remove(value);
		}

		public bool Contains(DataLookupProviderItem value)
		{
			return List.Contains(value);
		}

		public int IndexOf(DataLookupProviderItem value)
		{
			return List.IndexOf(value);
		}
	}
}
