/*
 * Win32 extended window styles for topmost, tool window and layered windows.
 */
namespace ObriRex.ActionSet.Navigators.Design {
	internal enum WindowExStyles {
		WS_EX_TOPMOST	= 0x00000008,
		WS_EX_TOOLWINDOW= 0x00000080,
		WS_EX_LAYERED	= 0x00080000,
		}
}
