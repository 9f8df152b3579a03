/*
 * Internal set of five check box drawing themes, Flat through Classic3D.
 */
namespace ObriRex.ActionSet.Navigators.Common {

	internal enum CheckBoxTheme {
		Flat,
		Glass,
		Bold,
		XP,
		Classic3D,
		}
}
