/*
 * Sequential mirror of the Win32 MSG structure, with the cursor point split into separate pt_x and
 * pt_y fields.
 */
using System;
using System.Runtime.InteropServices;

namespace ObriRex.ActionSet.Navigators.Design {

	[StructLayout(LayoutKind.Sequential)]
	internal struct MSG {
		public IntPtr hwnd;
		public int message;
		public IntPtr wParam;
		public IntPtr lParam;
		public int time;
		public int pt_x;
		public int pt_y;
		}
}
