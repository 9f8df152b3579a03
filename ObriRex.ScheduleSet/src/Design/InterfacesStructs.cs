/*
 * Declares interop types for native Windows calls: the BLENDFUNCTION, LOGBRUSH and MSG layouts and
 * the constant enums used with them. It also declares small designer interfaces for category
 * names, style names, image lists and applying styles.
 */
using System;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace ObriRex.ScheduleSet.Calendars.Design {
    /// <summary>
    /// The byte base type lets these values be stored directly in the byte fields of BLENDFUNCTION.
    /// </summary>
    internal enum AlphaFlags : byte {
        AC_SRC_OVER = 0x00,
        AC_SRC_ALPHA = 0x01
    }

    /// <summary>
    /// Pack = 1 lays out the four bytes with no padding, giving the 4-byte native layout; the field
    /// order must stay as it is.
    /// </summary>
    [
    StructLayout(LayoutKind.Sequential, Pack = 1)
    ]
    internal struct BLENDFUNCTION {
        public byte BlendOp;        //AC_SRC_OVER
        public byte BlendFlags;     //zero
        public byte SourceConstantAlpha;//AC_SRC_ALPHA
        public byte AlphaFormat;        //zero
    }
    internal enum Cursors : uint {
        IDC_ARROW = 32512,
        IDC_HAND = 32649
    }

    [
    StructLayout(LayoutKind.Sequential)
    ]
    internal struct LOGBRUSH {
        public uint lbStyle;
        public uint lbColor;
        public uint lbHatch;
    }
    [
    StructLayout(LayoutKind.Sequential)
    ]
    internal struct MSG {
        public IntPtr hwnd;
        public int message;
        public IntPtr wParam;
        public IntPtr lParam;
        public int time;
        public int pt_x;
        public int pt_y;
    }

    internal enum MouseActivateFlags {
        MA_NOACTIVATE = 3
    }

    internal enum HitTest {
        HTTRANSPARENT = -1
    }

    internal interface ICategoryNamesProvider {
        object[] EditorCategoryNames { get; }
    }

    internal interface IDesignerStyleManager {
        void ApplyStyle(object sender, EventArgs e);
    }

    internal interface IStyleNamesProvider {
        object[] EditorStyleNames { get; }
    }

    internal interface ImageListProvider {
        ImageList ImageList { get;}
    }
}
