/*
 * Win32 ShowWindow commands for hiding and for showing without activation, stored as short.
 */
namespace ObriRex.ActionSet.Navigators.Design {
	internal enum ShowWindowStyles : short {
		SW_HIDE				= 0,
		SW_SHOWNOACTIVATE	= 4,
		}
}
