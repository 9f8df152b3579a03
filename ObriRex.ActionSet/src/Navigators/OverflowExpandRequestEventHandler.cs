/*
 * Internal event signature passing OverflowExpandRequestEventArgs with an object sender.
 */
using ObriRex.ActionSet.Navigators.Items;

namespace ObriRex.ActionSet.Navigators
{
    internal delegate void OverflowExpandRequestEventHandler(object sender, OverflowExpandRequestEventArgs e);
}
