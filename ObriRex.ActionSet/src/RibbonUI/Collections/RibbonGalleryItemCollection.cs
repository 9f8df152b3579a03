/*
 * A typed list of gallery items that keeps a PropertyChanged subscription on every item it holds
 * and relays it as ItemPropertyChanged. Add, insert, remove, indexer set and clear each end in a
 * single CollectionChanged.
 */
using System;
using System.Collections;

namespace ObriRex.ActionSet.RibbonUI.Collections
{
	/// <summary>
	/// The items of a gallery; it tells when items come or go (CollectionChanged) and when an
	/// item's text or image changes (ItemPropertyChanged).
	/// </summary>
	public class RibbonGalleryItemCollection : CollectionBase
	{
		public event EventHandler CollectionChanged;

		public event EventHandler ItemPropertyChanged;

		public int Add(RibbonGalleryItem item)
		{
			return List.Add(item);
		}

		public void Insert(int index, RibbonGalleryItem item)
		{
			List.Insert(index, item);
		}

		public void Remove(RibbonGalleryItem item)
		{
			List.Remove(item);
		}

		public bool Contains(RibbonGalleryItem item)
		{
			return List.Contains(item);
		}

		public int IndexOf(RibbonGalleryItem item)
		{
			return List.IndexOf(item);
		}

		public RibbonGalleryItem this[int index]
		{
			get { return (RibbonGalleryItem)List[index]; }
			set { List[index] = value; }
		}

		public object[] ToArray()
		{
			object[] items = new object[Count];
			List.CopyTo(items, 0);
			return items;
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			((RibbonGalleryItem)value).PropertyChanged += new EventHandler(Item_PropertyChanged);
			OnCollectionChanged();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			((RibbonGalleryItem)value).PropertyChanged -= new EventHandler(Item_PropertyChanged);
			OnCollectionChanged();
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			base.OnSetComplete(index, oldValue, newValue);
			((RibbonGalleryItem)oldValue).PropertyChanged -= new EventHandler(Item_PropertyChanged);
			((RibbonGalleryItem)newValue).PropertyChanged += new EventHandler(Item_PropertyChanged);
			OnCollectionChanged();
		}

		protected override void OnClear()
		{
			// Unsubscribes here, before the base clear, because InnerList is already empty by the
			// time OnClearComplete runs.
			foreach (RibbonGalleryItem item in InnerList)
				item.PropertyChanged -= new EventHandler(Item_PropertyChanged);
			base.OnClear();
		}

		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			// Raises one CollectionChanged for the whole clear rather than one per item.
			OnCollectionChanged();
		}

		private void OnCollectionChanged()
		{
			if (CollectionChanged != null)
				CollectionChanged(this, EventArgs.Empty);
		}

		private void Item_PropertyChanged(object sender, EventArgs e)
		{
			// Passes the changed item as sender, so listeners can tell which item changed.
			if (ItemPropertyChanged != null)
				ItemPropertyChanged(sender, EventArgs.Empty);
		}
	}
}
