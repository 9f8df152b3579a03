/*
 * Holds ULW_ALPHA, the UpdateLayeredWindow flag for blending with a BLENDFUNCTION.
 */
namespace ObriRex.ActionSet.Navigators.Design {

	internal enum UpdateLayeredWindowsFlags {
		ULW_ALPHA				= 0x00000002,
		}
}
