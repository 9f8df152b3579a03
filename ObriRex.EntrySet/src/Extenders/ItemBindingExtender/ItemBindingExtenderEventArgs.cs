using System.Windows.Forms;
using ObriRex.EntrySet.Extenders.Design;

namespace ObriRex.EntrySet.Extenders.ItemBindingExtender
{
    /// <summary>
    /// Define the delegat of ItemBindingExtender's OnItemChanging event.
    /// </summary>
    /// <param name="control">The sender.</param>
    /// <param name="args">The ItemChangingEventArgs object, containing old and new Item object.</param>
    public delegate void ItemChangingEventHandler(System.Windows.Forms.Control control, ItemChangingEventArgs args);
    /// <summary>
    /// Define the delegat of ItemBindingExtender's OnItemChanged event.
    /// </summary>
    /// <param name="control">The sender.</param>
    /// <param name="args">The ItemChangedEventArgs object, containing previous and new Item object.</param>
    public delegate void ItemChangedEventHandler(System.Windows.Forms.Control control, ItemChangedEventArgs args);

}
