/*
 * P/Invoke declarations of user32 window, message-loop, painting and layered-window calls, with
 * the structures and constants passed to them. MSG feeds GetMessage, PeekMessage, TranslateMessage
 * and DispatchMessage. PAINTSTRUCT is shared by BeginPaint and EndPaint, and BLENDFUNCTION goes to
 * UpdateLayeredWindow. The enums and constant classes repeat many Win32 values under several
 * names. Each value has to stay equal to its Win32 number.
 */
using System;
using System.Runtime.InteropServices;

namespace ObriRex.EntrySet.Controls.Design
{
	// The user32 wrapper and the message, blend and paint structures and constants that the
	// tooltip windows and the button menu pass to it, beside POINT, SIZE and RECT (Generated.cs).

	/// <summary>
	/// Provides a wrapper class for the USER32.DLL.
	/// </summary>
	internal class User32
	{
		/// <summary>
		/// Show commands as the list tooltips pass them (cast to int).
		/// </summary>
		internal enum WindowShowStyle
		{
			HIDE = 0,
			NOACTIVATE = 4,
		}

		/// <summary>
		/// Two overloads take the show command either as a plain int, such as a WindowShowStyle
		/// cast, or as a ShowWindowStyles value.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern bool ShowWindow(IntPtr hWnd, ShowWindowStyles nCmdShow);
		/// <summary>
		/// Every device context obtained from GetDC must be handed back to ReleaseDC with the same
		/// window handle.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern IntPtr GetDC(IntPtr hWnd);
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
		/// <summary>
		/// Both conversions rewrite the POINT in place through the ref parameter.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern bool ScreenToClient(IntPtr hWnd, ref POINT pt);
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern bool ClientToScreen(IntPtr hWnd, ref POINT pt);
		/// <summary>
		/// Draws a window from a source DC with per-pixel or constant alpha. With the alpha flag
		/// (value 2, as in ULWPARAM and Layered), the blend settings in BLENDFUNCTION are applied.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref POINT pptDst, ref SIZE psize,
			IntPtr hdcSrc, ref POINT pprSrc, int crKey, ref BLENDFUNCTION pblend, int dwFlags);
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern bool GetMessage(ref MSG msg, IntPtr hWnd, uint wFilterMin, uint wFilterMax);
		/// <summary>
		/// With PM.NOREMOVE as wFlag the message is only looked at and stays in the queue.
		/// GetMessage instead removes it and waits when the queue is empty.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern bool PeekMessage(ref MSG msg, IntPtr hWnd, uint wFilterMin, uint wFilterMax, uint wFlag);
		/// <summary>
		/// These overloads take the window handle as an int, so a zero can be passed directly to
		/// read messages of any window of the thread.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern bool GetMessage(ref MSG msg, int hWnd, uint wFilterMin, uint wFilterMax);
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern bool PeekMessage(ref MSG msg, int hWnd, uint wFilterMin, uint wFilterMax, uint wFlag);
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern bool TranslateMessage(ref MSG msg);
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern IntPtr DispatchMessage(ref MSG msg);
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern bool WaitMessage();
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern bool GetWindowRect(IntPtr hWnd, ref RECT rect);
		/// <summary>
		/// Each BeginPaint must be matched by EndPaint on the same window with the same
		/// PAINTSTRUCT.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern IntPtr BeginPaint(IntPtr hWnd, ref PAINTSTRUCT ps);
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern bool EndPaint(IntPtr hWnd, ref PAINTSTRUCT ps);
	}

	/// <summary>
	/// The Win32 MSG as the message loops read it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct MSG
	{
		public IntPtr hwnd;
		public int message;
		public IntPtr wParam;
		public IntPtr lParam;
		public int time;
		/// <summary>
		/// The point is laid out as two separate ints so the structure keeps the native MSG field
		/// order without a nested POINT.
		/// </summary>
		public int pt_x;
		public int pt_y;
	}

	/// <summary>
	/// Pack=1 keeps the four bytes in the order the blend API expects.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct BLENDFUNCTION
	{
		public byte BlendOp;
		public byte BlendFlags;
		public byte SourceConstantAlpha;
		public byte AlphaFormat;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct PAINTSTRUCT
	{
		public IntPtr hdc;
		public int fErase;
		public RECT rcPaint;
		public int fRestore;
		public int fIncUpdate;
		/// <summary>
		/// The reserved block is marshalled as a fixed array of 32 bytes so the managed layout has
		/// the size the native call writes into.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public byte[] rgbReserved;
	}

	/// <summary>
	/// Several enums below repeat the same message numbers under different names, for example A1
	/// for the non-client left button down in four of them. Changing a value in one does not change
	/// the others.
	/// </summary>
	internal enum KeyboardMessages
	{
		WM_ERASEBKGND = 0x0014,
		WM_NCMOUSEMOVE = 0x00A0,
		WM_NCLBUTTONDOWN = 0x00A1,
		WM_NCRBUTTONDOWN = 0x00A4,
		WM_NCMBUTTONDOWN = 0x00A7,
		WM_MOUSEMOVE = 0x0200,
		WM_LBUTTONDOWN = 0x0201,
		WM_RBUTTONDOWN = 0x0204,
		WM_MBUTTONDOWN = 0x0207,
	}

	internal enum Msg
	{
		WM_NCLBUTTONDOWN = 0x00A1,
		WM_NCLBUTTONUP = 0x00A2,
		WM_NCRBUTTONDOWN = 0x00A4,
		WM_NCRBUTTONUP = 0x00A5,
		WM_NCMBUTTONDOWN = 0x00A7,
		WM_NCMBUTTONUP = 0x00A8,
		WM_NCXBUTTONDOWN = 0x00AB,
		WM_NCXBUTTONUP = 0x00AC,
		WM_LBUTTONDOWN = 0x0201,
	}

	internal enum WM
	{
		PAINT = 0x000F,
		ACTIVATEAPP = 0x001C,
		SETCURSOR = 0x0020,
		MOUSEACTIVATE = 0x0021,
		NCHITTEST = 0x0084,
		NCLBUTTONDOWN = 0x00A1,
		NCLBUTTONUP = 0x00A2,
		NCRBUTTONDOWN = 0x00A4,
		NCRBUTTONUP = 0x00A5,
		NCMBUTTONDOWN = 0x00A7,
		NCMBUTTONUP = 0x00A8,
		NCXBUTTONDOWN = 0x00AB,
		NCXBUTTONUP = 0x00AC,
		KEYDOWN = 0x0100,
		MOUSEMOVE = 0x0200,
		LBUTTONDOWN = 0x0201,
		LBUTTONUP = 0x0202,
		RBUTTONDOWN = 0x0204,
		MBUTTONDOWN = 0x0207,
		XBUTTONDOWN = 0x020B,
	}

	internal enum Win32Messages
	{
		WM_MOUSEMOVE = 0x0200,
		WM_LBUTTONUP = 0x0202,
	}

	/// <summary>
	/// Each command is listed twice under two names with equal values, 0 to hide and 4 to show
	/// without activating.
	/// </summary>
	internal enum ShowWindowCommands
	{
		SW_HIDE = 0,
		SW_SHOWNOACTIVATE = 4,
		Hide = 0,
		ShowNoActivate = 4,
	}

	/// <summary>
	/// The window messages the tree view's selector window reads.
	/// </summary>
	internal enum WindowsMessage
	{
		WM_ACTIVATEAPP = 0x001C,
		WM_NCLBUTTONDOWN = 0x00A1,
		WM_NCLBUTTONUP = 0x00A2,
		WM_NCRBUTTONDOWN = 0x00A4,
		WM_NCRBUTTONUP = 0x00A5,
		WM_NCMBUTTONDOWN = 0x00A7,
		WM_NCMBUTTONUP = 0x00A8,
		WM_NCXBUTTONDOWN = 0x00AB,
		WM_NCXBUTTONUP = 0x00AC,
		WM_MOUSEMOVE = 0x0200,
		WM_LBUTTONUP = 0x0202,
	}

	[Flags]
	internal enum WindowStylesEx
	{
		WS_EX_TOPMOST = 0x00000008,
		WS_EX_TOOLWINDOW = 0x00000080,
	}

	internal enum GdiCommands
	{
		AC_SRC_OVER = 0x00,
		AC_SRC_ALPHA = 0x01,
		ULW_ALPHA = 0x02,
	}

	internal enum WINBLENDOP : byte
	{
		AC_SRC_OVER = 0x00,
	}

	internal enum WINBLENDFLAG : byte
	{
		None = 0x00,
	}

	internal enum WINBLENDSOURCE : byte
	{
		AC_SRC_ALPHA = 0x01,
	}

	internal class ULWPARAM
	{
		public const int ULW_ALPHA = 0x02;
	}

	internal class Layered
	{
		public const int ULW_ALPHA = 0x02;
	}

	internal class BL
	{
		public const byte OP_OVER = 0x00;
		public const byte OP_ALPHA = 0x01;
	}

	internal class PM
	{
		public const uint NOREMOVE = 0x0000;
	}

	internal class VK
	{
		public const int ESCAPE = 0x1B;
	}

	internal class MA
	{
		/// <summary>
		/// Returned for WM_MOUSEACTIVATE, 3 tells Windows not to activate the window and to keep
		/// the mouse message.
		/// </summary>
		public const int NOACTIVATE = 3;
	}

	internal class HT
	{
		/// <summary>
		/// Returned for WM_NCHITTEST, -1 lets the mouse pass through to the window underneath.
		/// </summary>
		public const int TRANSPARENT = -1;
	}
}
