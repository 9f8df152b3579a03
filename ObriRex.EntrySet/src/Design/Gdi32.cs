/*
 * P/Invoke declarations for gdi32.dll functions that combine and select clipping regions, read a
 * clip box, paint with a brush, and create, select and delete device contexts and GDI objects,
 * plus two flag enums. RECT and LOGBRUSH are passed by reference. Handles from
 * CreateRectRgnIndirect, CreateBrushIndirect and CreateCompatibleDC are native objects; callers
 * release them with DeleteObject or DeleteDC.
 */
using System;
using System.Runtime.InteropServices;
using ObriRex.EntrySet.Controls.Design;

namespace ObriRex.EntrySet.Design
{
    /// <summary>
    /// Provides a wrapper class for the GDI32.DLL.
    /// </summary>
    [Serializable]
    internal class Gdi32{
        /// <summary>
        /// Writes the combination of src1 and src2 into dest, which must already be a region
        /// handle; flags selects the operation, and the result is the region type or an error.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "CombineRgn", CharSet = CharSet.Auto)]
        internal static extern int CombineRgn(IntPtr dest,IntPtr src1,IntPtr src2,int flags);
        [DllImport("gdi32.dll", EntryPoint = "CreateRectRgnIndirect", CharSet = CharSet.Auto)]
        internal static extern IntPtr CreateRectRgnIndirect(ref RECT rect);
        /// <summary>
        /// Fills rectBox with the smallest rectangle that encloses the device context's current
        /// clip.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "GetClipBox", CharSet = CharSet.Auto)]
        internal static extern int GetClipBox(IntPtr hDC,ref RECT rectBox);
        [DllImport("gdi32.dll", EntryPoint = "SelectClipRgn", CharSet = CharSet.Auto)]
        internal static extern int SelectClipRgn(IntPtr hDC,IntPtr hRgn);
        [DllImport("gdi32.dll", EntryPoint = "CreateBrushIndirect", CharSet = CharSet.Auto)]
        internal static extern IntPtr CreateBrushIndirect(ref LOGBRUSH brush);
        /// <summary>
        /// Fills the rectangle with the brush currently selected into hDC, using the raster
        /// operation given in flags.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "PatBlt", CharSet = CharSet.Auto)]
        internal static extern bool PatBlt(IntPtr hDC,int x,int y,int width,int height,uint flags);
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject", CharSet = CharSet.Auto)]
        internal static extern IntPtr DeleteObject(IntPtr hObject);
        [DllImport("gdi32.dll", EntryPoint = "DeleteDC", CharSet = CharSet.Auto)]
        internal static extern bool DeleteDC(IntPtr hDC);
        /// <summary>
        /// Returns the object that was selected before; it is usually put back before the new
        /// object is deleted.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "SelectObject", CharSet = CharSet.Auto)]
        internal static extern IntPtr SelectObject(IntPtr hDC,IntPtr hObject);
        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC", CharSet = CharSet.Auto)]
        internal static extern IntPtr CreateCompatibleDC(IntPtr hDC);
        /// <summary>
        /// Byte-based, so the values fit the byte fields of a BLENDFUNCTION; AC_SRC_ALPHA marks a
        /// source with per-pixel alpha.
        /// </summary>
        internal enum BLENDFUNCTIONFlags : byte
        {
            AC_SRC_OVER = 0x00,
            AC_SRC_ALPHA = 0x01,
        }
        internal enum UPDATELAYEREDWINDOWINFOFlags
        {
            /// <summary>
            /// Matches ULW_ALPHA for UpdateLayeredWindow, which blends by the given alpha.
            /// </summary>
            Alpha = 0x02,
        }
    }
}
