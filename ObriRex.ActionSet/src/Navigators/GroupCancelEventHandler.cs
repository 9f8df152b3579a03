/*
 * Public event signature carrying GroupCancelEventArgs with an object sender.
 */
namespace ObriRex.ActionSet.Navigators
{
    public delegate void GroupCancelEventHandler(object sender, GroupCancelEventArgs e);
}
