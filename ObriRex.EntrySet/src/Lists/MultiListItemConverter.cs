using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Lets the designer write a MultiListItem through its parameterless constructor; the changed
	/// properties are then written one by one.
	/// </summary>
	internal sealed class MultiListItemConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if ((destinationType != typeof(InstanceDescriptor)) || (value.GetType().FullName != "ObriRex.EntrySet.Lists.MultiListItem"))
				return base.ConvertTo(context, culture, value, destinationType);
			return new InstanceDescriptor(typeof(MultiListItem).GetConstructor(Type.EmptyTypes), null, false);
		}
	}
}
