/*
 * Wraps CollectionBase so that each way a group enters or leaves the list, the indexer and Clear
 * included, passes through OnInsertComplete or OnRemoveComplete. Those two hooks attach or detach
 * the collection's handler on the group's PropertyChanged and raise CollectionChange, so listeners
 * see a Remove for each group that had an Add, and property changes are forwarded only for groups
 * currently held.
 */
using System.Collections;
using System.ComponentModel;
using ObriRex.ActionSet.Navigators.Items;

namespace ObriRex.ActionSet.Navigators.Collections
{
    /// <summary>
    /// Collection of navigator groups owned by a group (or by a navigator, with no parent). It
    /// reports added and removed groups through CollectionChange and property changes of the
    /// groups it holds through ItemPropertyChange.
    /// </summary>
    public class NavigatorGroupBaseCollection : CollectionBase
    {
        protected NavigatorGroupBase m_Parent;

        public NavigatorGroupBaseCollection(NavigatorGroupBase parent)
        {
            m_Parent = parent;
        }

        public event CollectionChangeEventHandler CollectionChange;

        internal event ItemPropertyChangeEventHandler ItemPropertyChange;

        public virtual int Add(NavigatorGroupBase s)
        {
            return List.Add(s);
        }

        public virtual void Insert(int i, NavigatorGroupBase s)
        {
            List.Insert(i, s);
        }

        /// <summary>
        /// CollectionBase throws ArgumentException when the group is not in the list, and no event
        /// is raised.
        /// </summary>
        public void Remove(NavigatorGroupBase s)
        {
            List.Remove(s);
        }

        public bool Contains(NavigatorGroupBase s)
        {
            return List.Contains(s);
        }

        public int IndexOf(NavigatorGroupBase s)
        {
            return List.IndexOf(s);
        }

        public NavigatorGroupBase this[int i]
        {
            get { return (NavigatorGroupBase)List[i]; }
            set { List[i] = value; }
        }

        /// <summary>
        /// Attaching after the insert ties the PropertyChanged subscription to membership;
        /// OnRemoveComplete detaches it again.
        /// </summary>
        protected override void OnInsertComplete(int index, object value)
        {
            base.OnInsertComplete(index, value);
            ((NavigatorGroupBase)value).PropertyChanged += Item_PropertyChanged;
            OnCollectionChange(new CollectionChangeEventArgs(CollectionChangeAction.Add, value));
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            base.OnRemoveComplete(index, value);
            ((NavigatorGroupBase)value).PropertyChanged -= Item_PropertyChanged;
            OnCollectionChange(new CollectionChangeEventArgs(CollectionChangeAction.Remove, value));
        }

        /// <summary>
        /// A replacement is reported as a Remove of the old group followed by an Add of the new
        /// one, and the handler moves from the old group to the new.
        /// </summary>
        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            base.OnSetComplete(index, oldValue, newValue);
            OnRemoveComplete(index, oldValue);
            OnInsertComplete(index, newValue);
        }

        /// <summary>
        /// Groups are removed from the end one at a time, so listeners get one Remove per group,
        /// last first, and base.OnClear then runs on an empty list.
        /// </summary>
        protected override void OnClear()
        {
            // Each group leaves through Remove, so the navigator drops its row for every one.
            while (Count > 0)
                RemoveAt(Count - 1);
            base.OnClear();
        }

        protected virtual void OnCollectionChange(CollectionChangeEventArgs e)
        {
            if (CollectionChange != null)
                CollectionChange(this, e);
        }

        /// <summary>
        /// Only groups held directly here are subscribed, so changes inside nested collections are
        /// not forwarded; the index is looked up when the change fires, giving the group's current
        /// position.
        /// </summary>
        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (ItemPropertyChange != null)
                ItemPropertyChange(this, new ItemPropertyChangeEventArgs(List.IndexOf(sender), sender, e.PropertyName));
        }
    }
}
