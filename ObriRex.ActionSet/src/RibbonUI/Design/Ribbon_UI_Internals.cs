/*
 * Win32 interop layouts and constants for native window, drawing and input calls. Each struct uses
 * sequential layout so its fields match the native structure's memory order. Each enum holds only
 * the few Win32 values it lists, and none is marked [Flags]. Callers combine values such as the
 * extended styles by casting and OR-ing them.
 */
using System;
using System.Runtime.InteropServices;

namespace ObriRex.ActionSet.RibbonUI.Design
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct SIZE
    {
        public int cx;
        public int cy;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct POINT 
    {
        public int x;
        public int y;
    }

    /// <summary>
    /// Holds edge coordinates, not a size: left 10 and right 110 give a width of 100.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct LOGBRUSH
    {
        public uint lbStyle;
        public uint lbColor;
        public uint lbHatch;
    }

    /// <summary>
    /// TrackMouseEvent expects cbSize to be set to the struct's marshalled size before the call.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct TRACKMOUSEEVENTS
    {
        public uint cbSize;
        public uint dwFlags;
        public IntPtr hWnd;
        public uint dwHoverTime;
    }

    /// <summary>
    /// AC_SRC_ALPHA marks source pixels as carrying their own alpha, which Win32 blending expects
    /// premultiplied.
    /// </summary>
    internal enum AlphaFlags : byte
    {
        AC_SRC_OVER = 0x00,
        AC_SRC_ALPHA = 0x01
    }
    
    internal enum Cursors : uint
    {
        IDC_ARROW = 32512,
        IDC_HAND = 32649
    }
    
    /// <summary>
    /// Returning HTTRANSPARENT from WM_NCHITTEST passes the mouse to the window underneath.
    /// </summary>
    internal enum HitTest : int
    {
        HTTRANSPARENT = -1
    }
    
    internal enum MouseActivateFlags : int
    {
        /// <summary>
        /// Returned from WM_MOUSEACTIVATE, this lets a click through without activating the window.
        /// </summary>
        MA_NOACTIVATE = 3
    }

    internal enum PeekMessageFlags : int
    {
        /// <summary>
        /// Leaves the message in the queue so a later call still receives it.
        /// </summary>
        PM_NOREMOVE = 0x0000,
        PM_REMOVE = 0x0001,
        PM_NOYIELD  = 0x0002,
    }

    internal enum ShowWindowStyles : short
    {
        SW_HIDE = 0x00,
        /// <summary>
        /// Shows the window without taking activation from the current one.
        /// </summary>
        SW_SHOWNOACTIVATE = 0x04,
    }
    
    internal enum UpdateLayeredWindowsFlags : int
    {
        ULW_ALPHA = 0x00000002
    }

    internal enum VirtualKeys : int
    {
        VK_ESCAPE = 0x1B
    }
   
    internal enum WindowExStyles : int
    {
        WS_EX_TOPMOST = 0x00000008,
        WS_EX_TOOLWINDOW = 0x00000080,
        WS_EX_LAYERED = 0x00080000
    }

    internal enum WindowStyles : uint
    {
        WS_POPUP = 0x80000000
    }
}
