using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// A collection that stores <see cref="MultiListItem"/> objects.
    /// </summary>
    [Serializable]
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class MultiListItemCollection : System.Collections.CollectionBase
    {
       /// <summary>
       /// Shares its backing field with Parent, so assigning either one changes both.
       /// </summary>
       internal MultiList m_List=null;
   
        internal event EventHandler CollectionModified;

        #region Constructors, Destructors

        /// <summary>
        /// Create new collecton that used to store MultiListItem objects.
        /// </summary>
        public MultiListItemCollection()
        {
        }

        #endregion

        #region Collection events
        protected override void OnClearComplete()
        {
            base.OnClearComplete();

            if (CollectionModified != null)
                CollectionModified(this, EventArgs.Empty);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            base.OnInsertComplete(index, value);

            if (CollectionModified != null)
                CollectionModified(this, EventArgs.Empty);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            base.OnRemoveComplete(index, value);

            if (CollectionModified != null)
                CollectionModified(this, EventArgs.Empty);
        }

        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            base.OnSetComplete(index, oldValue, newValue);

            if (CollectionModified != null)
                CollectionModified(this, EventArgs.Empty);
        }

        protected override void OnClear()
        {
            base.OnClear();
        }

        protected override void OnRemove(int index, object value)
        {
           // Items are closed before they leave the list, and this applies to every removal path
           // that goes through List.
           if(value is MultiListItem)
           {
              MultiListItem item = (MultiListItem)value;
              item.Close();
           }
            base.OnRemove(index, value);
        }

        #endregion



        #region Special Methods - Add, Remove, Clear, etc

        /// <summary>
        /// add multilistitem object to list
        /// </summary>
        /// <param name="value">item object</param>
        public MultiListItem Add(MultiListItem value)
        {
           // Going through List rather than InnerList runs the CollectionBase hooks, so
           // OnInsertComplete already raises CollectionModified once before the explicit raise
           // that follows.
           List.Add(@value);

           if (CollectionModified != null)
              CollectionModified(this, EventArgs.Empty);

           // Parent is assigned only after the insert and the events, so a CollectionModified
           // handler still sees the previous Parent on this item.
           value.Parent = m_List;

           return value;
        }

        /// <summary>
        /// add range objects to list
        /// </summary>
        /// <param name="values">item objects</param>
        public void AddRange(MultiListItem[] values)
        {
            foreach (MultiListItem item in values)
            {
                // Parent is set here and set again inside Add. Each item raises CollectionModified
                // twice in Add, and the whole batch raises it once more at the end.
                item.Parent = m_List;
                Add(item);
            }

            if (CollectionModified != null)
                CollectionModified(this, EventArgs.Empty);
        }

        /// <summary>
        /// remove item object from list
        /// </summary>
        /// <param name="value">item object</param>
        public void Remove(MultiListItem value)
        {
            if (value == null)
                return;

            MultiList.ItemDeletingCancelEventArgs e = new MultiList.ItemDeletingCancelEventArgs(value);
           e.Cancel = false;
            
            if(Parent != null)
            {
                Parent.InvokeOnItemDeleting(this, e);
                // A deleting handler may substitute a different item in DeletingItem, and that
                // substituted item is the one removed and compared against the selection below.
                value = e.DeletingItem;
            }
           

            if (!e.Cancel)
            {
                // List.Remove raises OnRemove, which closes the item before it leaves the list,
                // and then OnRemoveComplete, which raises CollectionModified. The explicit raise
                // below fires the event a second time.
                List.Remove(@value);

                if (CollectionModified != null)
                    CollectionModified(this, EventArgs.Empty);

                if (m_List != null && m_List.SelectedItem == value) 
                {
                   m_List.ClearSelectedItem();
                }
                    

                if(Parent != null)
                {
                   Parent.InvokeOnItemDeleted(Parent, new MultiList.ItemDeletedEventArgs());
                   Parent.EnsureScrollBarVisible(true);
                }
            }
        }

        /// <summary>
        /// remove item object from list
        /// </summary>
        /// <param name="index">index position</param>
        public void RemoveAt(int index)
        {
            // An index outside 0..Count-1 is ignored without throwing, unlike the base RemoveAt.
            if (index > -1 && index < List.Count)
                Remove((MultiListItem)List[index]);
        }

        public void Clear()
        {
           // The selection is cleared before any removal, even if every deletion ends up
           // cancelled.
           if (m_List != null)
              m_List.ClearSelectedItem();

           // Runs length passes, one per original item, so every item is offered to Remove exactly
           // once even when some deletions are cancelled.
           int startIndex = 0;

           int length = List.Count;

           int lastKnownCount = List.Count;
           
           for (int i = 0; i < length; i++)
           {
              // Always reads from startIndex, because a removed item shifts the rest down. When a
              // handler cancels, the count stays the same and startIndex steps past the kept item.
              // For example, with 3 items where the middle one is cancelled, the reads are at 0, 0
              // and 1, leaving one item.
              MultiListItem itemToBeRemovedNow = ((MultiListItem)List[startIndex]);

              Remove(itemToBeRemovedNow);

              if (lastKnownCount == List.Count)
                 startIndex++;
              else
              {
                 lastKnownCount = List.Count;
              }
           }

           // The scroll position is reset even when some items remain.
           if (Parent != null && Parent.ScrollBar != null)
              Parent.ScrollBar.Value = 0;
        }


        /// <summary>
        /// insert item object in list at control position
        /// </summary>
        /// <param name="index">index position to insert item</param>
        /// <param name="value">item object to insert</param>
        public void Insert(int index, MultiListItem value)
        {
           List.Insert(index, @value);

           if (CollectionModified != null)
              CollectionModified(this, EventArgs.Empty);

           value.Parent = m_List;
        }


        public bool Contains(MultiListItem value)
        {
            // If value is not found in the List, Contains returns false.
            return List.Contains(@value);
        }

        #endregion

        #region Index, Find, Exists etc

        /// <summary>
        /// gets item object in list
        /// </summary>
        /// <param name="index">index position</param>
        /// <returns>MultiListItem</returns>
        public MultiListItem this[int index]
        {
            get
            {
                // Reads InnerList directly and uses "as", so an element that is not a
                // MultiListItem gives null rather than an exception. An index out of range still
                // throws.
                MultiListItem item = InnerList[index] as MultiListItem;

                return item;
            }
        }

        /// <summary>
        /// Find first item that Value property equal to value
        /// </summary>
        /// <param name="value">Value property</param>
        /// <returns>found MultiListItem object</returns>
        public MultiListItem FindItem(object value)
        {
            // A null value never matches, even if an item has a null Value.
            if (value == null)
                return null;


            foreach (MultiListItem item in InnerList)
            {
                // Matches by string form, so values of different types that print alike are
                // treated as equal. An item whose Value is null is skipped.
                if (item.Value != null && item.Value.ToString() == value.ToString())
                    return item;
            }

            return null;
        }

        /// <summary>
        /// gets the index of the item in the list
        /// </summary>
        /// <param name="value">item object</param>
        /// <returns>index in the list</returns>
        public int IndexOf(MultiListItem value)
        {
            // Find the 0 based index of the MultiListItem in the list.
            // If this item is not in the List, it returns -1.
            return List.IndexOf(value);
        }
        #endregion 
      
        #region Properties, Events

        [System.ComponentModel.Description("Parent")]
        [System.ComponentModel.Browsable(false)]
        public MultiList Parent
        {
           get { return m_List; }
           set { m_List = value; }
       }
        #endregion
    }


    internal class MultiListItemCollectionEditor : CollectionEditor
    {
      public MultiListItemCollectionEditor(Type type)
         : base(type)
        {         
        }
      
        protected override object SetItems(object editValue, object[] value)
        {
           // The items are reparented to the list that owns the edited collection, and the list is
           // refreshed before the base editor stores them. If the collection has no Parent, the
           // refresh throws.
           MultiList list = ((MultiListItemCollection)editValue).Parent;
            foreach (object item in value)
            {
               MultiListItem multiitemlist = (MultiListItem)item;
               multiitemlist.Parent = list;

            }
            list.Refresh();
            return base.SetItems(editValue, value);
        }

        protected override bool CanRemoveInstance(object value)
        {
            return base.CanRemoveInstance(value);
        }

        protected override object CreateInstance(Type itemType)
        {       
            return base.CreateInstance(itemType);

        }

        protected override void DestroyInstance(object instance)
        {                   
            base.DestroyInstance(instance);
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {      
            return base.EditValue(context, provider, value);
        }
    }
}
