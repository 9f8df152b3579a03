/*
 * Two void delegates in the (sender, args) event pattern, one for popup closing arguments and one
 * for popup showing arguments.
 */
namespace ObriRex.EntrySet.Lists
{
    public delegate void PopupClosingHandler(object sender, PopupClosingEventArgs e);

    public delegate void PopupShowingHandler(object sender, PopupShowingEventArgs e);
}
