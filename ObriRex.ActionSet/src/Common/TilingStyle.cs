/*
 * Image layout modes, from Tile and Stretch to Center, Right and None.
 */
namespace ObriRex.ActionSet.Common {

	internal enum TilingStyle {
		Tile,
		Stretch,
		HTileVStretch,
		Center,
		Right,
		None,
		}
}
