/*
 * Sequential mirror of the Win32 PAINTSTRUCT; rcPaint uses Rectangle for its four-int layout, and
 * eight Reserved ints fill the trailing reserved bytes.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace ObriRex.ActionSet.Navigators.Design {
	
	[StructLayout(LayoutKind.Sequential)]
	internal struct PAINTSTRUCT {
		public IntPtr hdc;
		public int fErase;
		public Rectangle rcPaint;
		public int fRestore;
		public int fIncUpdate;
		public int Reserved1;
		public int Reserved2;
		public int Reserved3;
		public int Reserved4;
		public int Reserved5;
		public int Reserved6;
		public int Reserved7;
		public int Reserved8;
		}
}
