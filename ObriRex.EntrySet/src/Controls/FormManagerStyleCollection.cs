using System;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Specialized Collection class.
	/// </summary>
	[
Serializable,
	ToolboxItem(false), 
	DesignTimeVisible(false),
	ListBindable(false)
	]
	public class FormManagerStyleCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Raised when the collection has been modified.
		/// </summary>
		internal event EventHandler CollectionModified;

		/// <summary>
		/// Constuctor.
		/// </summary>
		public FormManagerStyleCollection()
		{
		}

		/// <summary>
		/// Called when the contents of the collection have been cleared.
		/// </summary>
		protected override void OnClearComplete()
		{
			// Each hook fires after the base call, so handlers see the collection already changed.
			base.OnClearComplete ();
			if (this.CollectionModified != null)
				this.CollectionModified(this, EventArgs.Empty);
		}

		/// <summary>
		/// Called after an element has been added to the collection
		/// </summary>
		/// <param name="index">Index of the added element</param>
		/// <param name="value">Element that has been added.</param>
		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete (index, value);
			if (this.CollectionModified != null)
				this.CollectionModified(this, EventArgs.Empty);
		}

		/// <summary>
		/// Called after an element has been removed from the collection.
		/// </summary>
		/// <param name="index">Index of the removed element</param>
		/// <param name="value">Element that has been removed.</param>
		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete (index, value);
			if (this.CollectionModified != null)
				this.CollectionModified(this, EventArgs.Empty);
		}

		/// <summary>
		/// Called after an element in the collection has changed.
		/// </summary>
		/// <param name="index">Index of the changed element</param>
		/// <param name="oldValue">The old value, that has been changed.</param>
		/// <param name="newValue">The new value, that has been changed.</param>
		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			base.OnSetComplete (index, oldValue, newValue);
			if (this.CollectionModified != null)
				this.CollectionModified(this, EventArgs.Empty);
		}

		/// <summary>
		/// Adds a element to the collection.
		/// </summary>
		/// <param name="value">Element to add.</param>
		/// <returns>Element that has been added.</returns>
		public FormManagerStyle Add(FormManagerStyle value)
		{
			// Insertions made through List also run OnInsertComplete, which raises
			// CollectionModified. Add then raises it once more itself.
			this.List.Add(value);
			if (this.CollectionModified != null)
				this.CollectionModified(this, EventArgs.Empty);
			return value;
		}

		/// <summary>
		/// Adds all elements of the given Array to the collection.
		/// </summary>
		/// <param name="values">Elements array to add to the collection.</param>
		public void AddRange(FormManagerStyle[] values)
		{
			// Each element goes through Add, so handlers are notified per element and then once
			// for the whole range. A null array throws before any element is added.
			foreach (FormManagerStyle f in values)
				this.Add(f);
			if (this.CollectionModified != null)
				this.CollectionModified(this, EventArgs.Empty);
		}

		/// <summary>
		/// Removes the Item from the collection.
		/// </summary>
		/// <param name="value">Element to remove.</param>
		public void Remove(FormManagerStyle value)
		{
			// Removing an element that is absent leaves the list unchanged, but CollectionModified
			// is still raised here.
			this.List.Remove(value);
			if (this.CollectionModified != null)
				this.CollectionModified(this, EventArgs.Empty);
		}

		/// <summary>
		/// Inserts a new element to the collection at the given position.
		/// </summary>
		/// <param name="index">Index where to insert the element.</param>
		/// <param name="value">Element to insert.</param>
		public void Insert(int index, FormManagerStyle value)
		{
			// An index outside 0 to Count throws ArgumentOutOfRangeException before any
			// notification.
			this.List.Insert(index, value);
			if (this.CollectionModified != null)
				this.CollectionModified(this, EventArgs.Empty);
		}

		/// <summary>
		/// Checks whether the elements is in the collection.
		/// </summary>
		/// <param name="value">Element to check whether it is in the collection.</param>
		public bool Contains(FormManagerStyle value)
		{
			return this.List.Contains(value);
		}

		/// <summary>
		/// Gets the element at the given index.
		/// </summary>
		public FormManagerStyle this[int index]
		{
			get
			{
				// The as cast returns null rather than throwing when the stored element is not a
				// FormManagerStyle.
				return this.List[index] as FormManagerStyle;
			}
		}

		/// <summary>
		/// Gets the element with the given name.
		/// </summary>
		public FormManagerStyle this[string name]
		{
			get
			{
				// The names are compared exactly and case-sensitively. The first match wins, and
				// no match returns null.
				foreach (FormManagerStyle f in this.List)
					if (f.Name == name)
						return f;
				return null;
			}
		}

		/// <summary>
		/// Gets the index of the given element.
		/// </summary>
		/// <param name="value">Element to get the index from.</param>
		/// <returns>Index</returns>
		public int IndexOf(FormManagerStyle value)
		{
			return this.List.IndexOf(value);
		}

	}
}
