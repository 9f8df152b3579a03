using System;
using ObriRex.EntrySet.Common;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.EntrySet.Extenders.PopupExtender
{
	/// <summary>
	/// Shows a PopupExtenderFadeToolbar as an expandable object and lets the designer write it as
	/// "new PopupExtenderFadeToolbar()" followed by its properties.
	/// </summary>
	internal sealed class PopupExtenderFadeToolbarConverter : EmptyConstructorConverter<PopupExtenderFadeToolbar>
	{
	}
}
