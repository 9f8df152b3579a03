using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
	// The type converters the style classes of this folder name, written from them after the
	// converters beside them.

	/// <summary>
	/// Lets the designer write a Hyperlinks through its parameterless constructor; the
	/// changed properties are then written one by one.
	/// </summary>
	internal sealed class HyperlinksConverter : ExpandableObjectConverter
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
			if (destinationType == typeof(InstanceDescriptor) &&
				value.GetType().FullName == "ObriRex.EntrySet.Extenders.VisualExtender.Hyperlinks")
			{
				ConstructorInfo ci = typeof(Hyperlinks).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Lets the designer write a ImageStyle through its parameterless constructor; the
	/// changed properties are then written one by one.
	/// </summary>
	internal sealed class ImageStyleConverter : ExpandableObjectConverter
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
			if (destinationType == typeof(InstanceDescriptor) &&
				value.GetType().FullName == "ObriRex.EntrySet.Extenders.VisualExtender.ImageStyle")
			{
				ConstructorInfo ci = typeof(ImageStyle).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
