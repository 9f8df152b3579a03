/*
 * Four-byte blend descriptor, laid out sequentially with byte packing so it matches the Win32
 * BLENDFUNCTION structure.
 */
using System.Runtime.InteropServices;

namespace ObriRex.ActionSet.Navigators.Design {
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	internal struct BLENDFUNCTION {
		public byte BlendOp;
		public byte BlendFlags;
		public byte SourceConstantAlpha;
		public byte AlphaFormat;
		}
}
