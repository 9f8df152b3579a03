/*
 * Parameterless void callback for notifications that carry no data.
 */
namespace ObriRex.ActionSet.Events {
	
	internal delegate void SimpleDelegate();
}
