/*
 * Win32 window message numbers covering activation, non-client hit testing, painting and clicks,
 * key down, client mouse input, cursor setting and paint.
 */
namespace ObriRex.ActionSet.Navigators.Design {
	internal enum Msgs {
		WM_ACTIVATEAPP			= 0x001C,
		WM_MOUSEACTIVATE		= 0x0021,
		WM_NCHITTEST			= 0x0084,
		WM_NCPAINT				= 0x0085,
		WM_NCACTIVATE			= 0x0086,
		WM_NCLBUTTONDOWN		= 0x00A1,
		WM_NCLBUTTONUP			= 0x00A2,
		WM_NCLBUTTONDBLCLK		= 0x00A3,
		WM_NCRBUTTONDOWN		= 0x00A4,
		WM_NCRBUTTONUP			= 0x00A5,
		WM_NCRBUTTONDBLCLK		= 0x00A6,
		WM_NCMBUTTONDOWN		= 0x00A7,
		WM_NCMBUTTONUP			= 0x00A8,
		WM_NCMBUTTONDBLCLK		= 0x00A9,
		WM_NCXBUTTONDOWN		= 0x00AB,
		WM_NCXBUTTONUP			= 0x00AC,
		WM_KEYDOWN				= 0x0100,
		WM_MOUSEMOVE			= 0x0200,
		/// <summary>
		/// WM_MOUSELEAVE lies outside the 0x0200 to 0x020D block of client mouse messages, so a
		/// range test from WM_MOUSEFIRST does not include it.
		/// </summary>
		WM_MOUSELEAVE			= 0x02A3,
		/// <summary>
		/// WM_MOUSEFIRST shares 0x0200 with WM_MOUSEMOVE, giving two names for one value, and
		/// ToString on that value may return either name.
		/// </summary>
		WM_MOUSEFIRST			= 0x0200,
		WM_LBUTTONDOWN			= 0x0201,
		WM_LBUTTONUP			= 0x0202,
		WM_LBUTTONDBLCLK		= 0x0203,
		WM_RBUTTONDOWN			= 0x0204,
		WM_RBUTTONUP			= 0x0205,
		WM_RBUTTONDBLCLK		= 0x0206,
		WM_MBUTTONDOWN			= 0x0207,
		WM_MBUTTONUP			= 0x0208,
		WM_MBUTTONDBLCLK		= 0x0209,
		WM_MOUSEWHEEL			= 0x020A,
		WM_XBUTTONDOWN			= 0x020B,
		WM_XBUTTONUP			= 0x020C,
		WM_XBUTTONDBLCLK		= 0x020D,
		WM_SETCURSOR			= 0x0020,
		WM_PAINT				= 0x000F
		}
}
