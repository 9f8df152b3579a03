/*
 * Typed list of EditBoxButton items on top of CollectionBase that raises the internal
 * CollectionModified event whenever its contents change. The public Add, Insert and Remove methods
 * go through CollectionBase.List. Its OnInsertComplete, OnRemoveComplete, OnSetComplete and
 * OnClearComplete hooks are overridden here to raise the event too, so one call can raise it more
 * than once. Each notification only signals that something changed, not how many items or which
 * ones.
 */
namespace ObriRex.EntrySet.Controls
{
    using System;
    using System.Collections;
    using System.ComponentModel;

    [Serializable, ToolboxItem(false), DesignTimeVisible(false)]
    public class EditBoxButtonCollection : CollectionBase
    {
        /// <summary>
        /// Raised with the collection as sender and EventArgs.Empty, so handlers must re-read the
        /// list to learn what changed; being internal, only this assembly can subscribe.
        /// </summary>
        internal event EventHandler CollectionModified;

        public EditBoxButtonCollection()
        {
        }

        public EditBoxButton Add(EditBoxButton value)
        {
            base.List.Add(value);
            if (this.CollectionModified != null)
            {
                this.CollectionModified(this, EventArgs.Empty);
            }
            return value;
        }

        public void AddRange(EditBoxButton[] values)
        {
            // Every item goes through Add and raises its own notifications before the final one
            // after the loop; a null array throws when enumerated, and items before a failing one
            // stay added.
            foreach (EditBoxButton button in values)
            {
                this.Add(button);
            }
            if (this.CollectionModified != null)
            {
                this.CollectionModified(this, EventArgs.Empty);
            }
        }

        public bool Contains(EditBoxButton value)
        {
            return base.List.Contains(value);
        }

        public int IndexOf(EditBoxButton value)
        {
            return base.List.IndexOf(value);
        }

        public void Insert(int index, EditBoxButton value)
        {
            base.List.Insert(index, value);
            if (this.CollectionModified != null)
            {
                this.CollectionModified(this, EventArgs.Empty);
            }
        }

        protected override void OnClearComplete()
        {
            base.OnClearComplete();
            if (this.CollectionModified != null)
            {
                this.CollectionModified(this, EventArgs.Empty);
            }
        }

        protected override void OnInsertComplete(int index, object value)
        {
            base.OnInsertComplete(index, value);
            if (this.CollectionModified != null)
            {
                this.CollectionModified(this, EventArgs.Empty);
            }
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            base.OnRemoveComplete(index, value);
            if (this.CollectionModified != null)
            {
                this.CollectionModified(this, EventArgs.Empty);
            }
        }

        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            base.OnSetComplete(index, oldValue, newValue);
            if (this.CollectionModified != null)
            {
                this.CollectionModified(this, EventArgs.Empty);
            }
        }

        public void Remove(EditBoxButton value)
        {
            base.List.Remove(value);
            if (this.CollectionModified != null)
            {
                this.CollectionModified(this, EventArgs.Empty);
            }
        }

        public EditBoxButton this[int index]
        {
            get
            {
                // Yields null instead of throwing when the stored element is not an EditBoxButton,
                // since objects added through the IList interface are not type-checked in this
                // class.
                return (base.List[index] as EditBoxButton);
            }
        }
    }
}
