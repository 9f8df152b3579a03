using System;

namespace ObriRex.ActionSet
{
	/// <summary>
	/// Border style of a <see cref="ObriRex.ActionSet.RibbonUI.Items.RibbonGroup"/> object.
	/// </summary>
	[Serializable]
	public enum BorderStyle
	{
		/// <summary>
		/// No border.
		/// </summary>
		None,
		/// <summary>
		/// Solid border.
		/// </summary>
		Solid,
		/// <summary>
		/// Dashed border.
		/// </summary>
		Dash,
		/// <summary>
		/// Dotted border.
		/// </summary>
		Dot
	}
}
