/*
 * Sequential mirror of the Win32 LOGBRUSH structure, with style, color and hatch as unsigned ints.
 */
using System.Runtime.InteropServices;

namespace ObriRex.ActionSet.Navigators.Design
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct LOGBRUSH
    {
        public uint lbStyle;
        public uint lbColor;
        public uint lbHatch;
    }

}
