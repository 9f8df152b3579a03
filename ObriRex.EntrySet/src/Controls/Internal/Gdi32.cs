/*
 * Declares P/Invoke bindings to four GDI functions in gdi32.dll, plus three sequential-layout
 * structs whose fields mirror the native POINT, RECT and LOGBRUSH layouts. Together they let
 * managed code create memory device contexts, select GDI objects into them and release both.
 */
namespace ObriRex.EntrySet.Controls.Internal
{
	using System;
	using System.Runtime.InteropServices;
    using System.Security.Permissions;

	internal class Gdi32
	{
		[StructLayout(LayoutKind.Sequential)] internal struct POINT
		{
			public int x;
			public int y;
		}
		[StructLayout(LayoutKind.Sequential)] internal struct RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
		}
		[StructLayout(LayoutKind.Sequential)] internal struct LOGBRUSH
		{
			public uint lbStyle;
			public uint lbColor;
			public uint lbHatch;
		}

		[DllImport("gdi32.dll", EntryPoint="DeleteObject", CharSet=CharSet.Auto)]
		internal static extern IntPtr DeleteObject(IntPtr hObject); 
		[DllImport("gdi32.dll", EntryPoint="DeleteDC", CharSet=CharSet.Auto)]
		internal static extern bool DeleteDC(IntPtr hDC); 
		[DllImport("gdi32.dll", EntryPoint="SelectObject", CharSet=CharSet.Auto)]
		internal static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);
		/// <summary>
		/// Returns a memory DC compatible with the given one. It must later be released with
		/// DeleteDC, and an object selected into it should be selected back out before it is passed
		/// to DeleteObject.
		/// </summary>
		[DllImport("gdi32.dll", EntryPoint="CreateCompatibleDC", CharSet=CharSet.Auto)]
		internal static extern IntPtr CreateCompatibleDC(IntPtr hDC);
	}
}
