using System;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// The event arguments of the ItemClick event of the task panel class
    /// </summary>
    [Serializable]    
    public class TaskItemClickEventArgs : EventArgs
    {
        TaskPanelItem _item;

        /// <summary>
        /// The task panel item clicked from which these event arguments originated
        /// </summary>
        public TaskPanelItem Item
        {
            // Read-only; the item is fixed at construction and cannot be replaced afterwards.
            get { return _item; }
        }

        /// <summary>
        /// Creates a new instance of the event argument class
        /// </summary>
        /// <param name="item">TaskPanelItem to which this original click process occurred.</param>
        public TaskItemClickEventArgs(TaskPanelItem item)
        {
            // The item is stored as given without a null check, so handlers may receive a null
            // Item.
            _item = item;
        }
    }
}
