using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;

namespace ObriRex.EntrySet.Common
{
	/// <summary>
	/// Lets the designer write an object of type T through its parameterless constructor; the
	/// changed properties are then written one by one. The converters of the styles, items and
	/// settings that the converter files name derive from it.
	/// </summary>
	internal abstract class EmptyConstructorConverter<T> : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
											object value, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor) && value != null && value.GetType() == typeof(T))
				return new InstanceDescriptor(typeof(T).GetConstructor(Type.EmptyTypes), null, false);
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
