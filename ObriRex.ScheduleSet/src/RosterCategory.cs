using System;
using System.Windows.Forms.Design;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

using ObriRex.ScheduleSet.Calendars.Common;
using ObriRex.ScheduleSet.Design;


namespace ObriRex.ScheduleSet.Calendars {
	#region calendar category collection
	/// <summary>
	/// Strongly typed collection of <see cref="RosterCategory"/> objects.
	/// </summary>
    [Serializable]
    [Editor(typeof(RosterCategoryCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
	internal class RosterCategoryCollection : System.Collections.CollectionBase {
		#region private fields
        private EventHandler m_Invalidate;
		#endregion private fields

		#region public interface
        /// <summary>
        /// Creates new instance of the <see cref="RosterCategoryCollection"/> class.
        /// </summary>
        public RosterCategoryCollection()
        {
        }

        /// <summary>
		/// Represents the item at the specified zero-based indexes.
		/// </summary>
		/// <param name="index">The zero-based index</param>
		/// <returns>A <see cref="RosterCategory"/></returns>
		public RosterCategory this[int index] {
			get {
				// Throws for an index outside 0..Count-1, as the underlying list does.
				return(RosterCategory)List[index];
			}
		}
		 
		/// <summary>
		/// Represents the specified item in the collection
		/// </summary>
		/// <param name="value">The string representing the value to find the RosterCategory</param>
		/// <returns>A <see cref="RosterCategory"/></returns>
		public RosterCategory this[string value] {
			get {
				// Linear scan. Returns the first category whose Value equals the given string, or
				// null when none does.
				foreach(RosterCategory ci in List) {
					if(ci.Value == value)
						return ci ;
				}
				return null;
			}
		}
		 
		/// <summary>
		/// Adds an instance of RosterCategory to the end of the collection
		/// </summary>
		/// <param name="item">The RosterCategory to add</param>
		public void Add(RosterCategory item) {
			List.Add(item);
            if(this.m_Invalidate != null)
            {
                m_Invalidate(this, new EventArgs());
            }
		}
		 
		/// <summary>
		/// Removes an instance of RosterCategory from the collection
		/// </summary>
		/// <param name="item">The instance of RosterCategory to remove</param>
		public void Remove(RosterCategory item) {
			// CollectionBase throws when removing an item that is not in the list; the check makes
			// removing an absent item a no-op. A real removal raises Invalidate through
			// OnRemoveComplete.
			if(List.Contains (item))
				List.Remove(item);
		}

        /// <summary>
        /// Performs additional processing after inserting a new element.
        /// </summary>
        protected override void OnInsertComplete(int index, object value)
        {
            // Runs for every insertion through List, including Insert and designer edits, not only
            // Add.
            base.OnInsertComplete (index, value);
            if(this.m_Invalidate != null)
            {
                m_Invalidate(this, new EventArgs());
            }
        }

        /// <summary>
        /// Performs additional processing after removing an element.
        /// </summary>
        protected override void OnRemoveComplete(int index, object value)
        {
            // Subscribers are told after each removal, including RemoveAt.
            base.OnRemoveComplete (index, value);
            if(this.m_Invalidate != null)
            {
                m_Invalidate(this, new EventArgs());
            }
        }

        /// <summary>
        /// Same compare-exchange retry pattern as CheckedChanged on the ribbon button.
        /// </summary>
        internal event EventHandler Invalidate
        {
            add
            {
                EventHandler handler;
                EventHandler newHandler;

                do
                {
                    handler = m_Invalidate;
                    newHandler = (EventHandler)System.Delegate.Combine(handler, value);
                }
                while(handler != System.Threading.Interlocked.CompareExchange(ref m_Invalidate, newHandler, handler));
            }
            remove
            {
                EventHandler handler;
                EventHandler newHandler;

                do
                {
                    handler = m_Invalidate;
                    newHandler = (EventHandler)System.Delegate.Remove(handler, value);
                }
                while(handler != System.Threading.Interlocked.CompareExchange(ref m_Invalidate, newHandler, handler));
            }
        }
        #endregion public interface
	}
	#endregion calendar category collection

	#region category collection editor
	/// <summary>
	/// Linked to the collection through its Editor attribute so the property grid edits it as a
	/// list.
	/// </summary>
	internal class RosterCategoryCollectionEditor : System.ComponentModel.Design.CollectionEditor {
        /// <summary>
		/// Defines the type of collection to create.
		/// </summary>
		/// <param name="t">The collection type</param>
        public RosterCategoryCollectionEditor(Type t) : base(t) 
        {
        }

        /// <summary>
        /// Defines the specific type of item the collection contains.
        /// </summary>
        protected override Type CreateCollectionItemType() 
        {
            // Items the designer adds are created as RosterCategory.
            return typeof(RosterCategory);
        }

        /// <summary>
        /// Retrieves the display text for the given list item.
        /// </summary>
        /// <param name="value">The associated value</param>
        protected override string GetDisplayText(object value) 
        {
            // The list shows each category by its ToString result.
            return value.ToString();
        }
	}
	#endregion category collection editor
}
