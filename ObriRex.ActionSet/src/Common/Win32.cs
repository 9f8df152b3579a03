using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ObriRex.ActionSet.Common
{
	/// <summary>
	/// The user32 and gdi32 calls and constants the controls paint and track windows with.
	/// </summary>
	internal class Win32
	{
		private Win32()
		{
		}

		/// <summary>
		/// True when running on Mono, whose Windows Forms has no user32 or gdi32 to call into; the
		/// few paths that call them take a managed route there.
		/// </summary>
		internal static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

		internal enum WM
		{
			PAINT = 0x000F,
		}

		internal enum WS : uint
		{
			CLIPCHILDREN = 0x02000000,
		}

		internal enum Msgs
		{
			WM_MOUSEMOVE = 0x0200,
			WM_LBUTTONUP = 0x0202,
		}

		internal enum TernaryRasterOperations : uint
		{
			SRCCOPY = 0x00CC0020,
		}

		[StructLayout(LayoutKind.Sequential)]
		internal struct RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
		}

		[StructLayout(LayoutKind.Sequential)]
		internal struct PAINTSTRUCT
		{
			public IntPtr hdc;
			public int fErase;
			public RECT rcPaint;
			public int fRestore;
			public int fIncUpdate;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
			public byte[] rgbReserved;
		}

		[DllImport("user32.dll")]
		public static extern IntPtr BeginPaint(IntPtr hWnd, out PAINTSTRUCT lpPaint);

		[DllImport("user32.dll")]
		public static extern bool EndPaint(IntPtr hWnd, ref PAINTSTRUCT lpPaint);

		[DllImport("user32.dll")]
		public static extern IntPtr GetActiveWindow();

		[DllImport("user32.dll")]
		public static extern IntPtr GetAncestor(IntPtr hwnd, uint gaFlags);

		[DllImport("user32.dll")]
		public static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32.dll")]
		public static extern uint MapVirtualKey(uint uCode, uint uMapType);

		[DllImport("gdi32.dll")]
		public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

		[DllImport("gdi32.dll")]
		public static extern bool DeleteDC(IntPtr hdc);

		[DllImport("gdi32.dll")]
		public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

		[DllImport("gdi32.dll")]
		public static extern bool DeleteObject(IntPtr hObject);

		[DllImport("gdi32.dll")]
		public static extern int ExcludeClipRect(IntPtr hdc, int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);

		[DllImport("gdi32.dll")]
		public static extern bool BitBlt(IntPtr hdc, int nXDest, int nYDest, int nWidth, int nHeight,
			IntPtr hdcSrc, int nXSrc, int nYSrc, uint dwRop);

		[DllImport("gdi32.dll")]
		public static extern IntPtr CreateSolidBrush(uint crColor);

		[DllImport("gdi32.dll")]
		public static extern bool FrameRgn(IntPtr hdc, IntPtr hrgn, IntPtr hbr, int nWidth, int nHeight);

		/// <summary>
		/// Paints the background and own face of ctl (not its children) into img, shifted by
		/// offset, so a control drawn above ctl can show what lies under it.
		/// </summary>
		public static void Capture(Control ctl, ref Bitmap img, Point offset)
		{
			using (Graphics g = Graphics.FromImage(img))
			{
				g.TranslateTransform(offset.X, offset.Y);
				PaintEventArgs pe = new PaintEventArgs(g, ctl.ClientRectangle);
				InvokeControlPaint(ctl, "OnPaintBackground", pe);
				InvokeControlPaint(ctl, "OnPaint", pe);
			}
		}

		private static void InvokeControlPaint(Control ctl, string method, PaintEventArgs pe)
		{
			MethodInfo mi = typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(PaintEventArgs) }, null);
			try
			{
				mi.Invoke(ctl, new object[] { pe });
			}
			catch (TargetInvocationException)
			{
			}
		}
	}
}
