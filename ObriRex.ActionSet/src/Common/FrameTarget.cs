/*
 * A one-member set of frame slots, holding the ribbon main menu frame.
 */
namespace ObriRex.ActionSet.Common {

	internal enum FrameTarget {
		RibbonMainMenuFrame,
		}
}
