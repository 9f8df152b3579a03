using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Attributes sit above the XML summary here; the summary still applies to the class.
	/// </summary>
	[
	Serializable(),
	ToolboxItem(false), 
	DesignTimeVisible(false)
	]
	/// <summary>
	/// A collection of <see cref="ListBoxItem"/>.
	/// </summary>
	internal class ListBoxCollection:CollectionBase
	{
		#region Fields
		private ListBox m_Parent;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ListBoxCollection"/> class.
		/// </summary>
		/// <param name="parent">The parent.</param>
		internal ListBoxCollection(ListBox parent)
		{
			m_Parent = parent;
		}
		#endregion

		#region Events
		/// <summary>
		/// Clears the contents of the instance.
		/// </summary>
		protected override void OnClear()
		{
			base.OnClear();
		}

		/// <summary>
		/// Performs additional custom processes when removing a value from the instance.
		/// </summary>
		/// <param name="index">The zero-based index at which value can be found.</param>
		/// <param name="value">The value of the element to remove from the instance.</param>
		protected override void OnRemove(int index, object value)
		{
			// Items are closed before the base removal runs, so each removed item is released
			// while it is still in the list.
			if (value is ListBoxItem) 
			{
				ListBoxItem item = (ListBoxItem)value;
				item.Close();
			}
			
			base.OnRemove(index, value);
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Adds the specified value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		public ListBoxItem Add(ListBoxItem value) 
		{
			// The parent is set before the item enters the list, so the item already has its owner
			// when the insertion handlers run.
			value.Parent = m_Parent;
			List.Add(value);
			return value;
		}

		/// <summary>
		/// Adds the range.
		/// </summary>
		/// <param name="values">The values.</param>
		public void AddRange(ListBoxItem[] values) 
		{
			foreach ( ListBoxItem value in values )
			{
			    Add(value) ;
			}

		}

		/// <summary>
		/// Removes the specified value.
		/// </summary>
		/// <param name="value">The value.</param>
		public void Remove(ListBoxItem value) 
		{
			// A null argument is ignored here rather than passed to the underlying list.
			if (value !=  null) 
			{
				List.Remove(value);
			}

		}

		/// <summary>
		/// Inserts the specified index.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="value">The value.</param>
		public void Insert(int index, ListBoxItem value) 
		{
			// As in Add, the parent is assigned before insertion.
			value.Parent = m_Parent;
			List.Insert(index, value);
		}

		/// <summary>
		/// Determines whether the specified value contains value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// 	<c>true</c> if the specified value contains value; otherwise, <c>false</c>.
		/// </returns>
		public bool Contains(ListBoxItem value) 
		{
			return List.Contains(value);
		}
        #endregion

        #region Indexer

        /// <summary>
        /// Gets the <see cref="ListBoxItem"/> at the specified index.
        /// </summary>
        public ListBoxItem this[int index]
		{
			get
			{
				// An index of -1 (no selection) yields null instead of an out-of-range exception;
				// any other invalid index still throws.
				if(index == -1)
					return null;
                
				return List[index] as ListBoxItem;
			}
		}

        /// <summary>
        /// Find item by a main object.
        /// </summary>
        /// <param name="mainObject">Identifier of an item to find.</param>
        /// <returns></returns>
        public ListBoxItem FindItem(object mainObject)
        {
            if (mainObject == null)
            {
                return null;
            }

            foreach (ListBoxItem item in List)
            {
                // This compares references, so two equal strings that are different instances do
                // not match.
                if (item.MainObject == mainObject)
                {
                    return item;
                }
            }

            return null;
        }
		#endregion

		/// <summary>
		/// Searches for the specified ListBoxItem and returns the zero-based index of the first occurrence within the entire CollectionBase.
		/// </summary>
		/// <param name="value">The name of "value".</param>
		/// <returns></returns>
		public int IndexOf(ListBoxItem value)
		{
			return List.IndexOf(value);
		}

	}
}
