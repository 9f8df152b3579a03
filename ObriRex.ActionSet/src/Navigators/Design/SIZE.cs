/*
 * Sequential mirror of the Win32 SIZE structure, with cx and cy extents.
 */
using System.Runtime.InteropServices;

namespace ObriRex.ActionSet.Navigators.Design {
	[StructLayout(LayoutKind.Sequential)]
	internal struct SIZE {
		public int cx;
		public int cy;
		}
}
