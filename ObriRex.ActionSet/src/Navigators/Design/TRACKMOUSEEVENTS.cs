/*
 * Sequential mirror of Win32 TRACKMOUSEEVENT; the API requires cbSize to be set to the structure's
 * size before the call.
 */
using System;
using System.Runtime.InteropServices;

namespace ObriRex.ActionSet.Navigators.Design {

	[StructLayout(LayoutKind.Sequential)]
	internal struct TRACKMOUSEEVENTS {
		public uint cbSize;
		public uint dwFlags;
		public IntPtr hWnd;
		public uint dwHoverTime;
		}}
