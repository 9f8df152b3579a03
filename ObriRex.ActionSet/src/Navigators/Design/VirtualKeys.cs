/*
 * Win32 virtual key code for the Escape key, value 27.
 */
namespace ObriRex.ActionSet.Navigators.Design {
	internal enum VirtualKeys {
		VK_ESCAPE		= 27
		}
	}
