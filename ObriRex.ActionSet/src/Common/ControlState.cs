/*
 * Combinable control-state flags, with masks for testing groups of bits.
 */
using System;

namespace ObriRex.ActionSet.Common {

	[Flags]
	internal enum ControlState {
		Default				= 0x00,
		Hovered				= 0x01,
		Pushed				= 0x02,
		Pressed				= Pushed,
		Disabled			= 0x04,
		Selected			= 0x10,
		/// <summary>
		/// 0x0F covers Hovered, Pushed and Disabled but leaves out Selected, which is 0x10.
		/// </summary>
		BasicStatesMask		= 0x0F,
		MouseStatesMask		= Hovered | Pushed,
		NoneMask			= 0x00,
		EverythingMask		= 0xFF
	}
}
