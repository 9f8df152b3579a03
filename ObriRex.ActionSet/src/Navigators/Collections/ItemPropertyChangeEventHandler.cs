/*
 * Internal event signature passing ItemPropertyChangeEventArgs with an object sender.
 */
namespace ObriRex.ActionSet.Navigators.Collections {
	internal delegate void ItemPropertyChangeEventHandler(object sender, ItemPropertyChangeEventArgs e);
	}
