/*
 * Sequential mirror of the Win32 POINT structure with integer x and y.
 */
using System.Runtime.InteropServices;

namespace ObriRex.ActionSet.Navigators.Design {
	[StructLayout(LayoutKind.Sequential)]
	internal struct POINT {
		public int x;
		public int y;
		}
	}
