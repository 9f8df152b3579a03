using System;
using System.Collections;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// A collection of RichListBoxItem 
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[Serializable]
	public class RichListBoxItemCollection : CollectionBase
	{
		/// <summary>
		/// The owner to refresh after each change; while null, only CollectionModified is raised.
		/// </summary>
		internal RichListBox ListBox;
	
		/// <summary>
		/// Occurs when the collection of items is modified
		/// </summary>
		internal event EventHandler CollectionModified;

		public RichListBoxItemCollection()
		{
		}

		/// <summary>
		/// These overrides also run for changes made through CollectionBase members such as Clear
		/// and RemoveAt, so those changes notify and refresh too.
		/// </summary>
		protected override void OnClearComplete()
		{
			base.OnClearComplete ();
			if (this.CollectionModified != null)
				this.CollectionModified(this, EventArgs.Empty);
			if (this.ListBox != null)
				ListBox.RefreshFull();
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete (index, value);
			if (this.CollectionModified != null)
				this.CollectionModified(this, EventArgs.Empty);
			if (this.ListBox != null)
				ListBox.RefreshFull();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete (index, value);
			if (this.CollectionModified != null)
				this.CollectionModified(this, EventArgs.Empty);
			if (this.ListBox != null)
				ListBox.RefreshFull();
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			base.OnSetComplete (index, oldValue, newValue);
			if (this.CollectionModified != null)
				this.CollectionModified(this, EventArgs.Empty);
			if (this.ListBox != null)
				ListBox.RefreshFull();
		}

		/// <summary>
		/// Adds a new RichListBoxItem to the collection
		/// </summary>
		/// <param name="value">Item to be added</param>
		/// <returns>The added instance of RichListBoxItem</returns>
		public RichListBoxItem Add(RichListBoxItem value)
		{
			// List.Add runs OnInsertComplete, which raises CollectionModified and refreshes the
			// owner before the lines below do so again. A null value throws ArgumentNullException
			// from CollectionBase validation.
			List.Add(value);
			if (this.CollectionModified != null)
				this.CollectionModified(this, EventArgs.Empty);
			if (this.ListBox != null)
				ListBox.RefreshFull();
			return value;
		}

		/// <summary>
		/// Adds a array of RichListBoxItems to the collection
		/// </summary>
		/// <param name="values">Array of RichListBoxItems to be added to the collection</param>
		public void AddRange(RichListBoxItem[] values)
		{
			// Each Add notifies and refreshes on its own, then one more notice follows the loop. A
			// null array throws before any item is added.
			foreach (RichListBoxItem item in values)
				Add(item);
			
			if (this.CollectionModified != null)
				this.CollectionModified(this, EventArgs.Empty);
			if (this.ListBox != null)
				ListBox.RefreshFull();
		}
		
		/// <summary>
		/// Removes a RichListBoxItem from the collection
		/// </summary>
		/// <param name="value">RichListBoxItem to be removed from the collection</param>
		public void Remove(RichListBoxItem value)
		{
			// CollectionBase throws ArgumentException if the item is not in the collection and
			// ArgumentNullException for null.
			List.Remove(value);
			if (this.CollectionModified != null)
				this.CollectionModified(this, EventArgs.Empty);
			if (this.ListBox != null)
				ListBox.RefreshFull();
		}

		/// <summary>
		/// Inserts a RichListBoxItem in a given zero based index
		/// </summary>
		/// <param name="index">Zero based index in where to add the RichListBoxItem</param>
		/// <param name="value">RichListBoxItem to be added to the collection</param>
		public void Insert(int index, RichListBoxItem value)
		{
			// index must be between 0 and Count; passing Count appends the item.
			List.Insert(index, value);
			if (this.CollectionModified != null)
				this.CollectionModified(this, EventArgs.Empty);
			if (this.ListBox != null)
				ListBox.RefreshFull();
		}

		/// <summary>
		/// Returns true if the RichListBoxItem exists in the collection
		/// </summary>
		/// <param name="value">RichListBoxItem to be seeked in the collection</param>
		/// <returns>True if exists, false otherwise</returns>
		public bool Contains(RichListBoxItem value)
		{
			// RichListBoxItem does not override Equals, so this matches the same instance only,
			// not an item with equal text.
			return List.Contains (value);
		}

		/// <summary>
		/// Gets the RichListBoxItem associated with a given zero based index
		/// </summary>
		public RichListBoxItem this[int index] {get {return List[index] as RichListBoxItem;}}
		
		/// <summary>
		/// Gets the zero based index of a given RichListBoxItem
		/// </summary>
		public int IndexOf(RichListBoxItem value) {return List.IndexOf(value);}
	}
}
