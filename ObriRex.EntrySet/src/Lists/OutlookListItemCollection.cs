using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.ComponentModel.Design;


namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Collection of OutlookListItem objects.
    /// </summary>
    [Serializable, ToolboxItem(false), DesignTimeVisible(false)]
    public class OutlookListItemCollection : CollectionBase
    {
        internal OutlookList m_List = null;
        private bool m_bSuspendEvents = false;
        /// <summary>
        /// ChangeEventHandler event.
        /// </summary>
        public event OutlookList.ChangeEventHandler ChangedEvent;

        /// <summary>
        /// Creates an empty collection.
        /// </summary>
        public OutlookListItemCollection()
        {
           
        }

        /// <summary>
        /// Called when a collectionItem need to be changed.
        /// </summary>
        /// <param name="source">Item.</param>
        /// <param name="e">Event agrument.</param>
        public void Item_Changed(object source, OutlookList.ChangeEventArgs e)
        {
            // Item change events are forwarded only while SuspendEvents is false; collection-level
            // events raised elsewhere ignore this switch.
            if (ChangedEvent != null && m_bSuspendEvents == false)
                ChangedEvent(source, e);
        }

        /// <summary>
        /// Remove OutlookListItemCollection item.
        /// </summary>
        /// <param name="index">Index of removing item.</param>
        /// <param name="value">Removing item.</param>
        protected override void OnRemove(int index, object value)
        {
            if (value is OutlookListItem)
            {
                // Unsubscribing before Close keeps a removed item from raising changes through
                // this collection.
                OutlookListItem editItem = (OutlookListItem)value;
                //we need to remove the event from the item
                editItem.ChangedEvent -= new OutlookList.ChangeEventHandler(this.Item_Changed);
                editItem.Close();
            }

            base.OnRemove(index, value);
        }

        /// <summary>
        /// If an OutlookList object exists, empty it.
        /// </summary>
        protected override void OnClear()
        {
            // Selection, focus, filter rows and display rows are all reset so none of them keeps
            // pointing at items that are about to go.
            if (null != Parent)
            {
                Parent.SelectedItemsArrayList_Clear();
                Parent.SelectedRow = null;
                // The filter table is skipped once the owning list is disposed, since it may no
                // longer be usable then.
                if (Parent.FilterDataTable != null && !Parent.m_Disposed)
                    Parent.FilterDataTable.Clear();
                Parent.IsFilterChanged = true;
                Parent.Rows.Clear();
                Parent.FocusedRow = null;
            }
            if (ChangedEvent != null)
                ChangedEvent(this, new OutlookList.ChangeEventArgs(OutlookList.ChangedTypes.ItemCollectionChange));

            // ChangedEvent is raised both here and again in OnClearComplete, so handlers see two
            // notifications for one base clear.
            base.OnClear();
        }

        /// <summary>
        /// Gets or sets whether item change events are suppressed.
        /// </summary>
        [Description("Extra user information."), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SuspendEvents
        {
            get
            {
                return m_bSuspendEvents;
            }
            set
            {
                m_bSuspendEvents = value;
            }
        }

        /// <summary>
        /// Raises the change event after the collection is cleared.
        /// </summary>
        protected override void OnClearComplete()
        {
            base.OnClearComplete();
            if (ChangedEvent != null)
                ChangedEvent(this, new OutlookList.ChangeEventArgs(OutlookList.ChangedTypes.ItemCollectionChange));
        }

        /// <summary>
        /// Raises the change event after an insert and binds the flag menu if needed.
        /// </summary>
        /// <param name="index">Index of insert item.</param>
        /// <param name="value">Inserting item.</param>
        protected override void OnInsertComplete(int index, object value)
        {
            base.OnInsertComplete(index, value);
            if (ChangedEvent != null)
                ChangedEvent(this, new OutlookList.ChangeEventArgs(OutlookList.ChangedTypes.ItemCollectionChange));
            // The flag menu is bound the first time items arrive at run time, but not in the
            // designer, not during initialization, and not when menu items already exist.
            if (Parent != null && Parent.Designer == null && Parent.m_Initializing == false && Parent.FlagMenuItems.Count == 0)
                Parent.BindFlagMenu(true); 
        }

        /// <summary>
        /// Raises the change event after an item is removed.
        /// </summary>
        /// <param name="index">Index of removing item.</param>
        /// <param name="value">Removing item.</param>
        protected override void OnRemoveComplete(int index, object value)
        {
            base.OnRemoveComplete(index, value);

            if (ChangedEvent != null)
                ChangedEvent(this, new OutlookList.ChangeEventArgs(OutlookList.ChangedTypes.ItemCollectionChange));

        }

        /// <summary>
        /// Raises the change event after an item is set.
        /// </summary>
        /// <param name="index">Index of seting item.</param>
        /// <param name="oldValue">Set new value into the olvValue.</param>
        /// <param name="newValue">Setting item.</param>
        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            base.OnSetComplete(index, oldValue, newValue);

            if (ChangedEvent != null)
                ChangedEvent(this, new OutlookList.ChangeEventArgs(OutlookList.ChangedTypes.ItemCollectionChange));
        }

        /// <summary>
        /// Add Outlook Item into collection.
        /// </summary>
        /// <param name="value">Inserting Item.</param>
        /// <returns>Return an OutlookListItem item that is inserted.</returns>
        public OutlookListItem Add(OutlookListItem value)
        {
            // The item must be in the list before it is wired to the owner's rows and filter
            // table, which work from the item itself.
            List.Add(value);
            value.ChangedEvent += new OutlookList.ChangeEventHandler(this.Item_Changed);
            if (ChangedEvent != null)
                ChangedEvent(this, new OutlookList.ChangeEventArgs(OutlookList.ChangedTypes.ItemCollectionChange));

            // Parent is assigned after ChangedEvent fires, so handlers of that event still see the
            // previous Parent on the item.
            value.Parent = m_List;
            if (Parent != null)
            {
                // Each added item gets one display row and one filter table row; Remove relies on
                // both existing to undo them.
                Parent.AddNewRowToItem(value);
                Parent.AddNewFilterDataTableRow(value);
            }
            return value;
        }

        /// <summary>
        /// Add a group of items into collection.
        /// </summary>
        /// <param name="values">Inserting OutlookListItem array collection.</param>
        public void AddRange(OutlookListItem[] values)
        {
            // Each Add raises its own change event, and one more follows the loop, so N items give
            // N + 1 notifications.
            foreach (OutlookListItem value in values)
            {
                Add(value);
            }

            if (ChangedEvent != null)
                ChangedEvent(this, new OutlookList.ChangeEventArgs(OutlookList.ChangedTypes.ItemCollectionChange));
        }

        /// <summary>
        /// Removes the specified OutlookListItem from the collection.
        /// </summary>
        /// <param name="value">Removing OutlookListItem value</param>
        public void Remove(OutlookListItem value)
        {
            try
            {
                // Handlers of the deleting event may cancel, or replace the item to delete through
                // DeletingItem; the replacement is what gets removed.
                OutlookList.ItemDeletingCancelEventArgs ee = new OutlookList.ItemDeletingCancelEventArgs(value);
                ee.Cancel = false;
                if (Parent != null)
                {
                    Parent.InvokeOnItemDeleting(this, ee);
                    value = (OutlookListItem)ee.DeletingItem;
                }
                if (ee.Cancel == false)
                {
                    // The row is taken before List.Remove, whose OnRemove closes the item and so
                    // clears its Row.
                    OutlookListRow row = value.Row;
                    // List.Remove on an item not in the list does nothing, but the steps below
                    // still run for it.
                    List.Remove(value);
                    value.ChangedEvent -= new OutlookList.ChangeEventHandler(this.Item_Changed);
                    if (Parent != null)
                    {
                        Parent.Rows.Remove(row);
                        // The filter row is looked up by RowGuid, which needs a primary key on
                        // that column; a missing row is skipped.
                        DataRow dr = Parent.FilterDataTable.Rows.Find(value.RowGuid);
                        if (dr != null)
                            Parent.FilterDataTable.Rows.Remove(dr);
                        // Selection and focus are cleared when they point at the removed row, so
                        // no row outside the list stays selected.
                        if (Parent.SelectedItemsArrayList.Contains(value))
                            Parent.SelectedItemsArrayList_Remove(value);

                        if (Parent.SelectedRow == row)
                            Parent.SelectedRow = null;
                        if (Parent.FocusedRow == row)
                            Parent.FocusedRow = null;
                        // The filter is run again so the visible rows reflect the removal.
                        Parent.FilterProcessing();

                    }
                    if (ChangedEvent != null)
                        ChangedEvent(this, new OutlookList.ChangeEventArgs(OutlookList.ChangedTypes.ItemCollectionChange));

                    // The deleted event goes out only after every structure is updated and only
                    // when not cancelled.
                    if (Parent != null)
                        Parent.InvokeOnItemDeleted(Parent, new OutlookList.ItemDeletedEventArgs());
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Clear collection.
        /// </summary>
        public void Clear()
        {
            // Items are removed one by one through Remove so each can be cancelled. iDeleted moves
            // past an item only when its removal was cancelled (count unchanged). Example: 3
            // items, the first cancelled, gives index 0 then 1, 1, leaving one item.
            int ListCount = List.Count;
            int iDeleted = 0;
            int sum = List.Count;
            for (int i = 0; i < ListCount; i++)
            {
                OutlookListItem editItem = (OutlookListItem)List[iDeleted];
                Remove(editItem);
                if (sum == List.Count)
                    iDeleted++;
                else
                    sum = List.Count;
            }
        }

        /// <summary>
        /// Removes the CollectionItem at the specified index.
        /// </summary>
        /// <param name="index">Index of removing item.</param>
        public void RemoveAt(int index)
        {
            // Indexes out of range are ignored without an exception.
            if (index > -1 && index < List.Count)
            {
                Remove((OutlookListItem)List[index]);
            }
        }

        /// <summary>
        /// Insert a OutlookListItem into the specified index into the collection.
        /// </summary>
        /// <param name="index">Index at which the OutlookListItem is inserted.</param>
        /// <param name="value">Insert OutlookListItem into collection..</param>
        public void Insert(int index, OutlookListItem value)
        {
            // Unlike Add, an insert marks the filter as changed and places the row and filter row
            // at the same index as the item.
            List.Insert(index, value);
            value.ChangedEvent += new OutlookList.ChangeEventHandler(this.Item_Changed);
            value.Parent = m_List;
            if (Parent != null)
            {
                Parent.AddNewRowToItem(value, index);
                Parent.AddNewFilterDataTableRow(value, index);
                Parent.IsFilterChanged = true;
            }
            if (ChangedEvent != null)
                ChangedEvent(this, new OutlookList.ChangeEventArgs(OutlookList.ChangedTypes.ItemCollectionChange));

        }

        /// <summary>
        /// Check the collection for the OutlookListItem.
        /// </summary>
        /// <param name="value">The OutlookListItem value to locate in collection</param>
        /// <returns>Return false of true for a value found in the collection; otherwise, false.</returns>
        public bool Contains(OutlookListItem value)
        {
            return List.Contains(value);
        }

        /// <summary>
        /// Gets the item at the specified index in the collection.
        /// </summary>
        public OutlookListItem this[int index]
        {
            get
            {
                return this.List[index] as OutlookListItem;
            }
        }

        /// <summary>
        /// Find the return the index for the given OutlookListItem
        /// </summary>
        /// <param name="value">Finding OutlookListItem.</param>
        /// <returns>Return integer value of the given OutlookListItem</returns>
        public int IndexOf(OutlookListItem value)
        {
            return List.IndexOf(value);
        }


        /// <summary>
        /// Gets or sets the OutlookList that owns the collection.
        /// </summary>
        [Browsable(false), Description("Parent")]
        public OutlookList Parent
        {
            get
            {
                return m_List;
            }
            set
            {
                m_List = value;
            }
        }
    }

    /// <summary>
    /// Class for OutlookListItemCollectionEditor
    /// </summary>
    internal class OutlookListItemCollectionEditor : CollectionEditor
    {
        /// <summary>
        /// Constructor for editing self.
        /// </summary>
        public OutlookListItemCollectionEditor(Type type) : base(type)
        {
			
        }

        /// <summary>
        /// Sets the specified array of items as the items of the specified collection object. 
        /// Overrides CollectionEditor.SetItems(Object, Object[]) 
        /// </summary>
        protected override object SetItems(object editValue, object[] value)
        {
            // Every edited item is pointed at the owning list before the base collection is
            // updated; the cast fails if the edited value has no OutlookListItemCollection.
            OutlookList grid = ((OutlookListItemCollection)editValue).Parent;
            foreach (object o in value)
            {
                OutlookListItem sndr = (OutlookListItem)o;
                sndr.Parent = grid;
            }

            // Refresh runs before base.SetItems, so it paints the items as they were before the
            // edit is applied.
            grid.Refresh();
            return base.SetItems(editValue, value);
        }


        /// <summary>
        /// Gets a value indicating whether the specified object instance can be removed.
        /// </summary>
        /// <param name="value"></param>
        ///<returns>
        /// true if the object instance can be removed using the collection's  Remove or  RemoveAt methods, otherwise.
        /// </returns>
        protected override bool CanRemoveInstance(object value)
        {
            return base.CanRemoveInstance(value);
        }

        /// <summary>
        /// In derived classes, creates a new instance of the specified collection item type.
        /// </summary>
        /// <param name="itemType"> The type of item to create.</param>
        ///<returns>
        /// A new instance of the specified object.
        /// </returns>
        protected override object CreateInstance(Type itemType)
        {
            return base.CreateInstance(itemType);
        }


        /// <summary>
        /// Destroys the specified instance of the object.  
        /// </summary>
        /// <param name="instance">The  object to destroy. </param>
        protected override void DestroyInstance(object instance)
        {
            base.DestroyInstance(instance);
        }

        /// <summary>
        /// Edits the value of the specified object using the editor style indicated by GetEditStyle.
        /// </summary>
        /// <returns>
        /// The new value of the object. If the value of the object has not changed, this should return the same object it was passed.
        /// </returns>
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            return base.EditValue(context, provider, value);
        }
    }
}
