/*
 * Implementers receive a slider value as a double, together with the name of its property.
 */
namespace ObriRex.ActionSet.Navigators {
	
	internal interface ISliderUIEditorConsumer { 
		void ReturnSliderValue(double val, string propertyName); 
		}
}
