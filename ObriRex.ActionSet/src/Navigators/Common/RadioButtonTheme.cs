namespace ObriRex.ActionSet.Navigators.Common {

	/// <summary>
	/// Only three themes here, against five for CheckBoxTheme.
	/// </summary>
	internal enum RadioButtonTheme {
		Flat,
		Glass,
		Default,
		}
}
