/*
 * Lets the designer serialize a LightGridBackgroundStyle as a call to its parameterless
 * constructor, while ExpandableObjectConverter keeps its properties expandable in the property
 * grid.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Globalization;

namespace ObriRex.EntrySet.Lists
{
	// Converts an object to some type.
	internal sealed class LightGridBackgroundStyleConverter : ExpandableObjectConverter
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
			// The value is matched by its full type name, and any other value or target type falls
			// through to the base converter. The descriptor is marked incomplete (false), so the
			// designer also writes out the properties whose ShouldSerialize methods report a
			// change.
			if (destinationType == typeof(InstanceDescriptor) &&
				value.GetType().FullName == "ObriRex.EntrySet.Lists.LightGridBackgroundStyle")
			{
				ConstructorInfo ci = typeof(LightGridBackgroundStyle).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
