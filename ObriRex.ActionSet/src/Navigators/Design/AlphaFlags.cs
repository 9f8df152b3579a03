/*
 * Byte-sized blend settings matching the Win32 AC_SRC_OVER and AC_SRC_ALPHA constants.
 */
namespace ObriRex.ActionSet.Navigators.Design {
	internal enum AlphaFlags : byte {
		AC_SRC_OVER		= 0x00,
		AC_SRC_ALPHA	= 0x01,
		}
}
