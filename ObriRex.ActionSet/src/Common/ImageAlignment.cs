/*
 * Public image placement option: Top, Left or BestFit.
 */
namespace ObriRex.ActionSet.Common {
	
	public enum ImageAlignment {
		Top,
		Left,
		BestFit,
		}
}
