using System;
using System.Collections;
namespace ObriRex.EntrySet.Lists
{

	/// <summary>
	/// List items collection for PictureListDropDown
	/// </summary>
	[System.ComponentModel.DesignTimeVisible(false)]
	[System.ComponentModel.ToolboxItem(false)]
	public class PictureListItemCollection : CollectionBase
	{
		///<summary>Parent</summary>
		internal PictureList m_List;
		///<summary>Events</summary>
		internal event EventHandler CollectionModified;
		///<summary>Create new instance</summary>
		public PictureListItemCollection()
		{
			
		}

		/// <see cref="System.Collections.CollectionBase.OnClearComplete()" />
		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			if (CollectionModified != null)
				CollectionModified(this, EventArgs.Empty);

		}

		/// <see cref="System.Collections.CollectionBase.OnInsertComplete(int, object)" />
		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			if (CollectionModified != null)
				CollectionModified(this, EventArgs.Empty);

		}

		/// <see cref="System.Collections.CollectionBase.OnRemoveComplete(int, object)" />
		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			if (CollectionModified != null)
				CollectionModified(this, EventArgs.Empty);

		}

		/// <see cref="System.Collections.CollectionBase.OnSetComplete(int, object, object)" />
		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			base.OnSetComplete(index, oldValue, newValue);
			if (CollectionModified != null)
				CollectionModified(this, EventArgs.Empty);

		}

		/// <see cref="System.Collections.CollectionBase.OnClear()" />
		protected override void OnClear()
		{
			base.OnClear();
		}

		/// <see cref="System.Collections.CollectionBase.OnRemove(int, object)" />
		protected override void OnRemove(int index, object value)
		{
			if (value is PictureListItem)
			{
				PictureListItem i=(PictureListItem)value;
				// Closes the item before CollectionBase takes it out of the list; this runs for
				// every removal path, including RemoveAt and the Remove method here.
				i.Close();
			}
			base.OnRemove(index, value);
		}

		/// <summary>
		/// Adds a new item to collection
		/// </summary>
		/// <param name="value">Item you want to add</param>
		/// <returns>Instance of ListItem in collection</returns>
		public PictureListItem Add(PictureListItem value)
		{
			List.Add(value);
			if (CollectionModified != null)
				CollectionModified(this, EventArgs.Empty);
			// Parent is set after CollectionModified fires, so handlers of that event see the new
			// item without its Parent.
			value.Parent = m_List;
			return value;
		}

		/// <summary>
		/// Add range of items to collection
		/// </summary>
		/// <param name="values">Items</param>
		public void AddRange(PictureListItem[] values)
		{
			foreach (PictureListItem ll in values)
			{
				// Each Add already raises CollectionModified, so a range of n items raises it n +
				// 1 times.
				Add(ll);
			}
			if (CollectionModified != null)
				CollectionModified(this, EventArgs.Empty);
		}

		/// <summary>
		/// Remove item from collection
		/// </summary>
		/// <param name="value">Item you want to remove</param>
		public void Remove(PictureListItem value)
		{
			if (value == null) return;
			PictureList.ItemDeletingCancelEventArgs e1 = new PictureList.ItemDeletingCancelEventArgs(value);
			e1.Cancel = false;
			if (Parent != null)
			{
				// The parent may cancel the deletion or substitute another item through
				// DeletingItem; whatever it returns is what gets removed.
				Parent.InvokeOnItemDeleting(this, e1);
				value = e1.DeletingItem;
			}
			// With no parent the item is always removed and no deleting or deleted events are
			// raised.
			if (e1.Cancel == false)
			{
				List.Remove(value);
				if (CollectionModified != null)
					CollectionModified(this, EventArgs.Empty);
				if (Parent != null)
					Parent.InvokeOnItemDeleted(Parent, new PictureList.ItemDeletedEventArgs());
			}
		}

		/// <summary>
		/// Remove item from collection
		/// </summary>
		/// <param name="index">Index of item you want to remove</param>
		public void RemoveAt(int index)
		{
			
				// An out-of-range index is ignored silently instead of throwing.
				if(index > -1 && index < List.Count)
					Remove((PictureListItem)List[index]);
		}

		/// <summary>
		/// Deletes all items in collection
		/// </summary>
		public void Clear()
		{
			// Removes one by one through Remove so each deletion can be cancelled; a cancelled
			// item stays and the cursor steps past it. Example: with 3 items where the first is
			// cancelled, index becomes 1 and the next two are removed from index 1.
			int startsize = List.Count;
			int index = 0;
			int newSize = List.Count;
			for (int i = 0; i < startsize; i++)
			{
				PictureListItem ll = (PictureListItem)List[index];
				Remove(ll);
				//if ll is not removed
				if (newSize == List.Count)
					index++;
				else
					newSize = List.Count;
			}
		}

		/// <summary>
		/// Inserts an item at index
		/// </summary>
		/// <param name="index">Index where to insert an item</param>
		/// <param name="value">Item you want to add</param>
		public void Insert(int index, PictureListItem value)
		{
			// Parent is assigned before insertion, unlike Add, so insert handlers see it set.
			value.Parent = m_List;
			List.Insert(index, value);
			if (CollectionModified != null)
				CollectionModified(this, EventArgs.Empty);
		}

		/// <summary>
		/// Cheks if there is an item in collcetion
		/// </summary>
		/// <param name="value">Item you are checking for existence</param>
		public bool Contains(PictureListItem value)
		{
			return List.Contains(value);
		}

		/// <summary>
		/// Indexer
		/// </summary>
		public PictureListItem this[int index]
		{
			get
			{
				// Returns null, not an exception, if the slot holds something other than a
				// PictureListItem.
				return (List[index] as PictureListItem);
			}
		}

		/// <summary>
		/// Gets the index of the ListItem within the collection
		/// </summary>
		/// <param name="value">Item you want index for</param>
		/// <returns>Int index</returns>
		public int IndexOf(PictureListItem value)
		{
			return List.IndexOf(value);
		}

		///<summary>Parent</summary>
		[System.ComponentModel.Description("Parent")]
		[System.ComponentModel.Browsable(false)]
		public PictureList Parent
		{
			get { return m_List; }
			set { m_List = value; }
		}

	}
}
