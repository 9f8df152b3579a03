/*
 * Win32 PeekMessage options: keep the message, remove it, or not yield.
 */
namespace ObriRex.ActionSet.Navigators.Design {

	internal enum PeekMessageFlags {
		PM_NOREMOVE	= 0x0000,
		PM_REMOVE	= 0x0001,
		PM_NOYIELD	= 0x0002,
		}
}
