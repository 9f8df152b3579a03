using System;
using ObriRex.EntrySet.Common;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Shows a ControlsFlag as an expandable object and lets the designer write it as
	/// "new ControlsFlag()" followed by its properties.
	/// </summary>
	internal sealed class FlagConverter : EmptyConstructorConverter<ControlsFlag>
	{
	}
}
