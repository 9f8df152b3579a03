/*
 * Sequential mirror of the Win32 RECT, holding edges rather than width and height.
 */
using System.Runtime.InteropServices;

namespace ObriRex.ActionSet.Navigators.Design {
	[StructLayout(LayoutKind.Sequential)]
	internal struct RECT {
		public int left;
		public int top;
		public int right;
		public int bottom;
		}
}
