/*
 * Gathers P/Invoke declarations and numeric constants so that managed code can call the Win32 API
 * directly. Nothing here holds state, and each extern passes its arguments straight to the native
 * function. Enum members are cast to int before they are compared with Message.Msg, as the window
 * event filter does with Msgs. Capture is the only managed method and wraps Control.DrawToBitmap.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Common
{
	/// <summary>
	/// The user32 and gdi32 calls, styles and message numbers that the popups, the window event
	/// filter and the transparent text box use.
	/// </summary>
	internal class Win32
	{
		/// <summary>
		/// The private constructor keeps the class from being instantiated, since every member is
		/// static or const.
		/// </summary>
		private Win32()
		{
		}

		internal enum Msgs
		{
			WM_ACTIVATEAPP = 0x001C,
			WM_NCLBUTTONDOWN = 0x00A1,
			WM_NCRBUTTONDOWN = 0x00A4,
			WM_KEYDOWN = 0x0100,
			WM_MOUSEMOVE = 0x0200,
			WM_LBUTTONDOWN = 0x0201,
			WM_RBUTTONDOWN = 0x0204,
		}

		internal enum WinMessages
		{
			WM_MOUSEMOVE = 0x0200,
			WM_LBUTTONUP = 0x0202,
		}

		internal enum AnimateWindowFlags : uint
		{
			AW_BLEND = 0x00080000,
		}

		internal enum WindowShowStyle : uint
		{
			Hide = 0,
			ShowNoActivate = 4,
		}

		internal const int CS_DBLCLKS = 0x0008;
		internal const int CS_SAVEBITS = 0x0800;
		internal const int CS_DROPSHADOW = 0x00020000;

		internal const uint WS_POPUP = 0x80000000;
		internal const int WS_EX_TOPMOST = 0x00000008;
		internal const int WS_EX_TOOLWINDOW = 0x00000080;
		internal const int WS_EX_APPWINDOW = 0x00040000;
		internal const int WS_EX_NOACTIVATE = 0x08000000;

		/// <summary>
		/// A window that answers WM_MOUSEACTIVATE with MA_NOACTIVATE is not activated by a click,
		/// so a popup can take mouse input without taking focus from its owner.
		/// </summary>
		internal const int WM_MOUSEACTIVATE = 0x0021;
		internal const int WM_NCLBUTTONDOWN = 0x00A1;
		internal const int WM_NCRBUTTONDOWN = 0x00A4;
		internal const int WM_LBUTTONDOWN = 0x0201;
		internal const int WM_RBUTTONDOWN = 0x0204;
		internal const int MA_NOACTIVATE = 3;

		internal const uint GA_ROOT = 2;

		/// <summary>
		/// These flags are combined with bitwise OR into the uFlags argument of SetWindowPos.
		/// </summary>
		internal const uint SWP_NOMOVE = 0x0002;
		internal const uint SWP_NOZORDER = 0x0004;
		internal const uint SWP_NOACTIVATE = 0x0010;
		internal const uint SWP_NOCOPYBITS = 0x0100;
		internal const uint SWP_DEFERERASE = 0x2000;
		internal const uint SWP_ASYNCWINDOWPOS = 0x4000;

		[DllImport("user32.dll")]
		internal static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

		[DllImport("user32.dll")]
		internal static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

		[DllImport("user32.dll")]
		internal static extern bool ShowWindow(IntPtr hWnd, WindowShowStyle nCmdShow);

		[DllImport("user32.dll")]
		internal static extern bool AnimateWindow(IntPtr hWnd, int dwTime, AnimateWindowFlags dwFlags);

		[DllImport("user32.dll")]
		internal static extern IntPtr GetAncestor(IntPtr hwnd, uint gaFlags);

		/// <summary>
		/// Once SetWindowRgn succeeds, the system owns the region handle, so the caller must not
		/// delete it afterwards.
		/// </summary>
		[DllImport("user32.dll")]
		internal static extern int SetWindowRgn(IntPtr hWnd, IntPtr hRgn, bool bRedraw);

		/// <summary>
		/// PostMessage queues the message and returns at once, while SendMessage waits until the
		/// target window has processed it.
		/// </summary>
		[DllImport("user32.dll")]
		internal static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll")]
		internal static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll")]
		internal static extern uint GetCaretBlinkTime();

		/// <summary>
		/// The returned brush is a GDI object and must be released with DeleteObject when it is no
		/// longer needed.
		/// </summary>
		[DllImport("gdi32.dll")]
		internal static extern IntPtr CreateSolidBrush(uint crColor);

		[DllImport("gdi32.dll")]
		internal static extern bool FrameRgn(IntPtr hdc, IntPtr hrgn, IntPtr hbr, int nWidth, int nHeight);

		[DllImport("gdi32.dll")]
		internal static extern bool DeleteObject(IntPtr hObject);

		/// <summary>
		/// Draws the control as it paints itself into the bitmap, which must already have the
		/// control's client size.
		/// </summary>
		internal static void Capture(Control control, ref Bitmap bitmap)
		{
			// The target rectangle covers the whole bitmap, so the bitmap's size decides how much
			// of the control is captured. The reference itself is never reassigned.
			control.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
		}
	}
}
