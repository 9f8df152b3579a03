/*
 * Declares P/Invoke bindings to gdi32.dll for clipping regions, brushes, pattern fills and memory
 * device contexts, so callers can work with raw GDI handles. The caller owns the returned handles.
 * Objects from CreateRectRgnIndirect and CreateBrushIndirect need DeleteObject, and a DC from
 * CreateCompatibleDC needs DeleteDC. SelectObject returns the previously selected object, so it
 * can be selected back before the new one is deleted.
 */
using System;
using System.Runtime.InteropServices;
using ObriRex.ActionSet.Navigators.Design;

namespace ObriRex.ActionSet.RibbonUI.Design
{
	[Serializable]
	internal class Gdi32
	{
		/// <summary>
		/// CombineRgn writes its result into the existing dest region. The flags choose the
		/// combining mode, and the return value reports the kind of region produced or an error.
		/// </summary>
		[DllImport("gdi32.dll", CharSet=CharSet.Auto)]
		internal static extern int CombineRgn(IntPtr dest, IntPtr src1, IntPtr src2, int flags);

		[DllImport("gdi32.dll", CharSet=CharSet.Auto)]
		internal static extern IntPtr CreateRectRgnIndirect(ref RECT rect);

		[DllImport("gdi32.dll", CharSet=CharSet.Auto)]
		internal static extern int GetClipBox(IntPtr hDC, ref RECT rectBox);

		[DllImport("gdi32.dll", CharSet=CharSet.Auto)]
		internal static extern int SelectClipRgn(IntPtr hDC, IntPtr hRgn);

		[DllImport("gdi32.dll", CharSet=CharSet.Auto)]
		internal static extern IntPtr CreateBrushIndirect(ref LOGBRUSH brush);

		[DllImport("gdi32.dll", CharSet=CharSet.Auto)]
		internal static extern bool PatBlt(IntPtr hDC, int x, int y, int width, int height, uint flags);

		[DllImport("gdi32.dll", CharSet=CharSet.Auto)]
		internal static extern IntPtr DeleteObject(IntPtr hObject);

		[DllImport("gdi32.dll", CharSet=CharSet.Auto)]
		internal static extern bool DeleteDC(IntPtr hDC);

		[DllImport("gdi32.dll", CharSet=CharSet.Auto)]
		internal static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);

		[DllImport("gdi32.dll", CharSet=CharSet.Auto)]
		internal static extern IntPtr CreateCompatibleDC(IntPtr hDC);
	}

}
