/*
 * Win32 WS_POPUP style; its high bit needs the uint base type, because 0x80000000 exceeds int.
 */
namespace ObriRex.ActionSet.Navigators.Design {
	internal enum WindowStyles : uint {
		WS_POPUP	= 0x80000000,
		}
	}
