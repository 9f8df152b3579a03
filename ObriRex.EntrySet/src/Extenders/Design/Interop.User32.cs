/*
 * Collects Win32 constants and plain structs for the extenders: system cursor ids, mouse tracking,
 * brush, rectangle, size and point records, plus flag sets for layered-window updates, alpha
 * blending, mouse activation, message peeking and z-order. Field order and widths follow the
 * native definitions so the structs can be marshaled by value.
 */
using System;

namespace ObriRex.EntrySet.Extenders.Design
{
    #region Value Types

    #region Windows Forms

    // formal value types
    #region CURSORS
    internal enum Cursors : uint
    {
        /// <summary>
        /// Values are the predefined system cursor ids given to LoadCursor with a null instance
        /// handle.
        /// </summary>
        IDC_ARROW = 32512,
        IDC_IBEAM = 32513,
        IDC_WAIT = 32514,
        IDC_CROSS = 32515,
        IDC_UPARROW = 32516,
        IDC_SIZE = 32640,
        IDC_ICON = 32641,
        IDC_SIZENWSE = 32642,
        IDC_SIZENESW = 32643,
        IDC_SIZEWE = 32644,
        IDC_SIZENS = 32645,
        IDC_SIZEALL = 32646,
        IDC_NO = 32648,
        IDC_HAND = 32649,
        IDC_APPSTARTING = 32650,
        IDC_HELP = 32651
    }
    #endregion
    #endregion
    #region Structs

    internal struct TRACKMOUSEEVENTS
    {
        /// <summary>
        /// Must hold the struct's byte size before the native call reads it.
        /// </summary>
        public uint cbSize;
        public uint dwFlags;
        public IntPtr hWnd;
        public uint dwHoverTime;
    }
    #region LOGBRUSH
    internal struct LOGBRUSH
    {
        public uint lbStyle;
        /// <summary>
        /// Holds a COLORREF, packed as 0x00BBGGRR with red in the low byte.
        /// </summary>
        public uint lbColor;
        public uint lbHatch;
    }
    #endregion

    #region RECT
    internal struct RECT
    {
        public int left;
        public int top;
        /// <summary>
        /// Edges, not extents: width is right - left, so left 10 and right 30 give 20.
        /// </summary>
        public int right;
        public int bottom;
    }
    #endregion
    #region SIZE
    internal struct SIZE
    {
        public int cx;
        public int cy;
    }
    #endregion

    #region POINT
    internal struct POINT
    {
        public int x;
        public int y;
    }
    #endregion

    #endregion
    #region Enums

    #region UpdateLayeredWindowsFlags
    internal enum UpdateLayeredWindowsFlags
    {
        /// <summary>
        /// Each value is a single bit, so the flags can be OR-ed together.
        /// </summary>
        ULW_COLORKEY = 0x00000001,
        ULW_ALPHA = 0x00000002,
        ULW_OPAQUE = 0x00000004,
    }
    #endregion

    #region AlphaFlags
    internal enum AlphaFlags : byte
    {
        AC_SRC_OVER = 0x00,
        AC_SRC_ALPHA = 0x01,
    }
    #endregion

    #region MouseActivateFlags
    internal enum MouseActivateFlags
    {
        MA_ACTIVATE = 1,
        MA_ACTIVATEANDEAT = 2,
        MA_NOACTIVATE = 3,
        MA_NOACTIVATEANDEAT = 4
    }
    #endregion

    #region PeekMessageFlags
    internal enum PeekMessageFlags
    {
        PM_NOREMOVE = 0x000,
        PM_REMOVE = 0x001,
        PM_NOYIELD = 0x002
    }
    #endregion

    #region SetWindowPosZ
    internal enum SetWindowPosZ
    {
        HWND_TOP = 0,
        HWND_BOTTOM = 1,
        HWND_TOPMOST = -1,
        HWND_NOTOPMOST = -2,
    }
    #endregion

    #endregion
    #endregion
}
