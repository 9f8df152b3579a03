using System;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Represents the event data for the click event raised when
    /// a TaskPanelItem is clicked.
    /// </summary>
    [Serializable]
    public class ItemClickEventArgs : System.EventArgs
    {
        /// <summary>
        /// The item is fixed at construction and only exposed through a getter, so handlers cannot
        /// swap which item the click refers to.
        /// </summary>
        TaskPanelItem _item;
        public TaskPanelItem Item
        {
            get
            {
                return _item;
            }
        }

        /// <summary>
        /// Creates a ItemClickEventArgs object.
        /// </summary>
        public ItemClickEventArgs(TaskPanelItem item)
        {
            // A null item is stored as given; no check is made here.
            _item = item;
        }
    }
}
