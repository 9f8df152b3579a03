/*
 * Item sizes carry explicit values 19, 26 and 34 rather than zero-based positions.
 */
namespace ObriRex.ActionSet.Navigators {
	
	public enum NavigatorItemSize {
		Small = 19,
		Normal = 26,
		Large = 34
		}
}
