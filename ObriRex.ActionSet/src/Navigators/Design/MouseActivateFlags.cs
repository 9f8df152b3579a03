/*
 * Holds MA_NOACTIVATE, the Win32 WM_MOUSEACTIVATE reply that declines window activation.
 */
namespace ObriRex.ActionSet.Navigators.Design {
	internal enum MouseActivateFlags {
		MA_NOACTIVATE = 3
		}
}
