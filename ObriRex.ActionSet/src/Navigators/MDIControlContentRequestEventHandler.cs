/*
 * Public event signature passing MDIControlContentRequestEventArgs with an object sender.
 */
using ObriRex.ActionSet.Navigators.Items;

namespace ObriRex.ActionSet.Navigators
{
    public delegate void MDIControlContentRequestEventHandler(object sender, MDIControlContentRequestEventArgs e);
}
