using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
#pragma warning disable 0693

namespace ObriRex.EntrySet.Lists
{
    # region ListBoxItemCollection Class
    /// <summary>
    /// Defines a collection containing items that will be contained within the <see cref="ListBox"/>.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [Serializable]
    public class ListBoxItemCollection : CollectionBase
    {
        internal ListBox m_List;
        internal ListBoxCollection m_ListBoxCollection;

        # region Events

        internal event EventHandler CollectionModified;
        
        #endregion


        # region Constructor

        /// <summary>
        /// Instantiate <see cref="ListBoxItemCollection"/>.
        /// </summary>
        /// <param name="parent">Parent control <see cref="ListBox"/>.</param>
        
        public ListBoxItemCollection(ListBox parent) 
        {
            m_List = parent;
            // Each collection owns its own record list, bound to the same parent as the values.
            m_ListBoxCollection = new ListBoxCollection(parent);
        }

        #endregion


        # region Method Overrides

        /// <summary>
        /// Overridden. Defines the operations that should be performed when <b>Clear</b> has been requested.
        /// </summary>
        
        protected override void OnClearComplete()
        {
            // This runs after the inherited CollectionBase.Clear, not the new Clear, so no
            // ItemDeleting or ItemDeleted events are raised. Handlers are notified before the
            // record list is emptied.
            base.OnClearComplete();
            if(CollectionModified != null)
                CollectionModified(this, EventArgs.Empty);
            m_ListBoxCollection.Clear();
        }

        /// <summary>
        /// Overridden. Defines the operations that should be performed when <b>Insert</b> has been completed.
        /// </summary>
        /// <param name="index">Index.</param>
        /// <param name="value">Valuel</param>
        protected override void OnInsertComplete(int index, object value)
        {
            base.OnInsertComplete(index, value);
            if (CollectionModified != null) 
                CollectionModified(this, EventArgs.Empty);
        }

        /// <summary>
        /// Overridden. Defines the operations that should be performed when <b>Remove</b> has been completed.
        /// </summary>
        /// <param name="index">Index.</param>
        /// <param name="value">Valuel</param>
        protected override void OnRemoveComplete(int index, object value)
        {
            base.OnRemoveComplete(index, value);
            if (CollectionModified != null) 
                CollectionModified(this, EventArgs.Empty);
        }

        /// <summary>
        /// Overridden. Defines the operations that should be performed when a value of the index has been set.
        /// </summary>
        /// <param name="index">Index.</param>
        /// <param name="oldValue">Old value.</param>
        /// <param name="newValue">New value.</param>
        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            base.OnSetComplete(index, oldValue, newValue);
            if (CollectionModified != null) 
                CollectionModified(this, EventArgs.Empty);
        }

        #endregion


        # region Methods


        /// <summary>
        /// Adds the specified item to the <see cref="ListBoxItemCollection"/>.
        /// </summary>
        /// <param name="value">Item value.</param>
        
        public object Add(object value)
        {
            // List.Add already raises CollectionModified through OnInsertComplete, so handlers run
            // twice for each Add: once before the record exists and once after.
            List.Add(value);

            ListBoxItem objItem = new ListBoxItem();
            objItem.MainObject = value;
            
            // Adding the record right after the value keeps both collections the same length and
            // order, which the index-based Insert relies on.
            m_ListBoxCollection.Add(objItem);
            
            if (CollectionModified != null)
                CollectionModified(this, EventArgs.Empty);

            return value;
        }


        /// <summary>
        /// Adds the specified item to the <see cref="ListBoxItemCollection"/>.
        /// </summary>
        /// <param name="item">Item <see cref="ListBoxItem"/>.</param>
        
        internal object Add(ListBoxItem item)
        {
            List.Add(item.MainObject);

            m_ListBoxCollection.Add(item);
            
            if (CollectionModified != null)
                CollectionModified(this, EventArgs.Empty);

            return item.MainObject;
        }

        
        /// <summary>
        /// Adds a rane of items into the collection.
        /// </summary>
        /// <param name="values">Valeus to add.</param>
        
        public void AddRange(object[] values)
        {
            // Each item raises its own notifications, and one more is raised after the loop, so
            // handlers see the finished range at least once.
            foreach (object o in values)
            {
                Add(o);
            }
            if (CollectionModified != null)
                CollectionModified(this, EventArgs.Empty);
        }

        /// <summary>
        /// Removes the specified item value from the <see cref="ListBoxItemCollection"/>.
        /// </summary>
        /// <param name="value">Value to remove.</param>
        
        public void Remove(object value)
        {
            // Cancel starts false, so with no Parent, or with handlers that leave it alone, the
            // item is always removed.
            ListBox.ItemDeletingCancelEventArgs objArgs = new ListBox.ItemDeletingCancelEventArgs(value);
            objArgs.Cancel = false;
            
            if (Parent != null)
            {
                Parent.InvokeOnItemDeleting(this, objArgs);
                // An ItemDeleting handler may swap in a different item; from here on, that
                // returned item is the one removed from both lists.
                value = objArgs.DeletingItem;
            }

            if (!objArgs.Cancel)
            {

                List.Remove(value);
                // The matching item record is located by value, so the record list follows the
                // values list even when a handler changed the target.
                m_ListBoxCollection.Remove(m_ListBoxCollection.FindItem(value));

                if (CollectionModified != null)
                    CollectionModified(this, EventArgs.Empty);

                // ItemDeleted is raised only after both lists have dropped the item and
                // CollectionModified has fired.
                if (Parent != null)
                    Parent.InvokeOnItemDeleted(Parent, new ListBox.ItemDeletedEventArgs());
            }
        }


        /// <summary>
        /// Removes the item at the specified index.
        /// </summary>
        /// <param name="index">Index to remove the item.</param>
        
        public void RemoveAt(int index)
        {
            // An index outside 0..Count-1 is ignored rather than throwing; a valid index still
            // goes through the cancellable Remove path.
            if (index > -1 && index < List.Count)
                Remove(List[index]);
        }

        
        /// <summary>
        /// Removes all items from the <see cref="ListBoxItemCollection"/>.
        /// </summary>
        
        public new void Clear()
        {
            // Runs once per item present at the start. iPosition moves forward only when Remove
            // left the count unchanged, meaning an ItemDeleting handler cancelled that item.
            // Cancelled items are stepped over and stay in place. Example: with items A, B, C and
            // B cancelled, A is removed at position 0, B stays and the position becomes 1, then C
            // is removed at position 1, leaving only B.
            int iCount = List.Count;
            int iPosition = 0;
            
            // Holds the count seen after the previous pass, so a drop in List.Count shows whether
            // the last Remove took effect.
            int iClutch = List.Count;
            for (int i = 0; i<iCount; i++)
            {
                object oValue = List[iPosition];
                Remove(oValue);
                if (iClutch == List.Count)
                      iPosition++;
                else
                    iClutch = List.Count;
            }

        }


        /// <summary>
        /// Inserts an item at the specified index.
        /// </summary>
        /// <param name="index">Index to insert the item.</param>
        /// <param name="value">Value of the inserted item.</param>
        
        public void Insert(int index, object value)
        {
            // An invalid index throws here, before a record is created, so both lists stay the
            // same length.
            List.Insert(index, value);

            ListBoxItem objItem = new ListBoxItem();
            objItem.MainObject = value;

            m_ListBoxCollection.Insert(index, objItem);
            if (CollectionModified != null)
                CollectionModified(this, EventArgs.Empty);
        }

        
        /// <summary>
        /// Inserts the specified <see cref="ListBoxItem"/> at the specified index.
        /// </summary>
        /// <param name="index">Index to insert the item.</param>
        /// <param name="item">Item to insert.</param>
        
        internal void Insert(int index, ListBoxItem item)
        {
            // The value is inserted first; the record goes in at the same index so positions in
            // both lists line up.
            List.Insert(index, item.MainObject);

            m_ListBoxCollection.Insert(index, item);
            if (CollectionModified != null)
                CollectionModified(this, EventArgs.Empty);
        }


        /// <summary>
        /// Determines whether the <see cref="ListBoxItemCollection"/> contains the specified value.
        /// </summary>
        /// <param name="value">Value to look for.</param>
        public bool Contains(object value)
        {
            return List.Contains(value);
        }


        /// <summary>
        /// Gets the item by the specified index.
        /// </summary>
        /// <param name="index">Index of the desired item.</param>
        
        public object this[int index]
        {
            get { 
                return List[index];
            }
        }


        /// <summary>
        /// Locates an item based on its string representation.
        /// </summary>
        /// <param name="value">Value to look for.</param>
        
        public object FindItem(object value)
        {
            // A null value always finds nothing.
            if (value == null)
                return null;

            foreach (object o in List)
            {
                // Matching is by ToString text, so distinct objects that render the same text
                // count as equal, and the first one in list order is returned.
                if (o.ToString() == value.ToString())
                    return o;
            }
            return null;
        }


        /// <summary>
        /// Locates an item based on its string representation.
        /// </summary>
        /// <param name="value">Value to look for.</param>
        
        internal ListBoxItem FindItemByValue(object value)
        {
            if (value == null)
                return null;

            foreach (ListBoxItem o in m_ListBoxCollection)
            {
                // This is a reference comparison on object, so a boxed number or struct only
                // matches the very same boxed instance.
                if (o.Value == value)
                    return o;
            }
            return null;
        }
        

        /// <summary>
        /// Returns the index of the specified item value.
        /// </summary>
        /// <param name="value">Value to look up.</param>
        
        public int IndexOf(object value)
        {
            return List.IndexOf(value);
        }
        #endregion


        # region Properties

        /// <summary>
        /// Sets or gets the inner collection of type <see cref="ListBoxCollection"/>.
        /// </summary>
        
        [Browsable(false), Description("ListBoxCollection")]
        internal ListBoxCollection ListBoxCollection
        {
            get
            {
                return m_ListBoxCollection;
            }
        }


        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        
        [Browsable(false), Description("Gets or sets the parent.")]
        public ListBox Parent
        {
            get
            {
                return m_List;
            }
            // Changing Parent only redirects deletion events; the record list stays bound to the
            // parent given in the constructor.
            set
            {
                m_List = value;
            }
        }

        #endregion
    }

    #endregion
}
