using System;
using System.Runtime.InteropServices;

namespace ObriRex.EntrySet.Lists.OutlookListInternal
{
	/// <summary>
	/// The native RECT the theme API takes: left, top, right and bottom edges.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct OutlookListRECT
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;

		public OutlookListRECT(int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}
	}

	/// <summary>
	/// Provides access to the native theme API.
	/// </summary>
	internal sealed class OutlookListSystemTheme
	{
		/// <summary>
		/// The returned handle must be released with CloseThemeData. IntPtr.Zero means no theme
		/// data was found for the class list.
		/// </summary>
		[DllImport("uxtheme.dll")]
		public static extern IntPtr OpenThemeData(IntPtr hWnd, [MarshalAs(UnmanagedType.LPTStr)] string classList);
		[DllImport("uxtheme.dll")]
		public static extern void CloseThemeData(IntPtr hTheme);
		[DllImport("uxtheme.dll")]
		public static extern void DrawThemeBackground(IntPtr hTheme, IntPtr hDC, int partId, int stateId, ref OutlookListRECT rect, ref OutlookListRECT clipRect);

		private OutlookListSystemTheme()
		{
		}
	}
}
