using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.EntrySet.Extenders.PopupExtender
{
	/// <summary>
	/// Shows a PopupExtenderFadeToolbar as an expandable object and lets the designer write it as
	/// "new PopupExtenderFadeToolbar()" followed by its properties. Written from
	/// PopupExtenderFadeToolbar.
	/// </summary>
	internal sealed class PopupExtenderFadeToolbarConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor) && value is PopupExtenderFadeToolbar)
				return new InstanceDescriptor(typeof(PopupExtenderFadeToolbar).GetConstructor(Type.EmptyTypes), null, false);
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
