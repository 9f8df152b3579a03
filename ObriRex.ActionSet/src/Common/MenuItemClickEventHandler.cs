/*
 * Callback signature that receives the clicked NavigatorMenuItem, with no sender argument.
 */
using ObriRex.ActionSet.Navigators.Items;

namespace ObriRex.ActionSet.Common
{
	public delegate void MenuItemClickEventHandler(NavigatorMenuItem item);
}
