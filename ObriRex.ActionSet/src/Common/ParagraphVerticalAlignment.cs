/*
 * Internal vertical paragraph alignment choices: Top, Center and Bottom.
 */
namespace ObriRex.ActionSet.Common {
	
	internal enum ParagraphVerticalAlignment {
		Top,
		Center,
		Bottom,
		}
}
