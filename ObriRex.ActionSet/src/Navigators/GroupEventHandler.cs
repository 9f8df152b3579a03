/*
 * Public event signature carrying GroupEventArgs with an object sender.
 */
namespace ObriRex.ActionSet.Navigators
{
    public delegate void GroupEventHandler(object sender, GroupEventArgs e);
}
