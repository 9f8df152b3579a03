/*
 * Declares Win32 interop value types for the design namespace: a mouse-tracking record,
 * layered-window update flags and SetWindowPos z-order values, laid out to match their native
 * counterparts.
 */
using System;

namespace ObriRex.EntrySet.Design
{
    #region Value Types

    // formal value types
    #region TRACKMOUSEEVENTS
    internal struct TRACKMOUSEEVENTS
    {
        public uint cbSize;
        public uint dwFlags;
        public IntPtr hWnd;
        public uint dwHoverTime;
    }
    #endregion

    #region UpdateLayeredWindowsFlags
    internal enum UpdateLayeredWindowsFlags
    {
        ULW_COLORKEY = 0x00000001,
        ULW_ALPHA = 0x00000002,
        ULW_OPAQUE = 0x00000004,
    }
    #endregion

    #region SetWindowPosZ
    internal enum SetWindowPosZ
    {
        HWND_TOP = 0,
        HWND_BOTTOM = 1,
        /// <summary>
        /// Negative values stand for the native pseudo-handles (HWND)-1 and (HWND)-2.
        /// </summary>
        HWND_TOPMOST = -1,
        HWND_NOTOPMOST = -2,
    }
    #endregion
    #endregion
}
