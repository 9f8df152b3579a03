namespace ObriRex.EntrySet.Design
{
	/// <summary>
	/// An object edited with the slider editor that takes each slider value as the slider moves,
	/// named by the property being edited.
	/// </summary>
	public interface ISliderUIEditorConsumer
	{
		void ReturnSliderValue(double val, string propertyName);
	}
}
