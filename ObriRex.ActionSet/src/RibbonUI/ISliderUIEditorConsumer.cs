/*
 * Matches the Navigators interface of the same name, but is a separate type.
 */
namespace ObriRex.ActionSet.RibbonUI {
	
	internal interface ISliderUIEditorConsumer { 
		void ReturnSliderValue(double val, string propertyName); 
		}
}
