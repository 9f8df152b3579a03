using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;

namespace ObriRex.EntrySet.Lists
{
	// The type converters the LightGrid classes name, written after the converters in
	// StyleConverters.cs.

	/// <summary>
	/// Lets the designer write a LightGridStyle through its parameterless constructor; the
	/// changed properties are then written one by one.
	/// </summary>
	internal sealed class LightGridStyleConverter : ExpandableObjectConverter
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
				value.GetType().FullName == "ObriRex.EntrySet.Lists.LightGridStyle")
			{
				ConstructorInfo ci = typeof(LightGridStyle).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Lets the designer write a LightGridRowHeaderStyle through its parameterless constructor; the
	/// changed properties are then written one by one.
	/// </summary>
	internal sealed class LightGridRowHeaderStyleConverter : ExpandableObjectConverter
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
				value.GetType().FullName == "ObriRex.EntrySet.Lists.LightGridRowHeaderStyle")
			{
				ConstructorInfo ci = typeof(LightGridRowHeaderStyle).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Lets the designer write a LightGridThemeStyle through its parameterless constructor; the
	/// changed properties are then written one by one.
	/// </summary>
	internal sealed class LightGridThemeStyleConverter : ExpandableObjectConverter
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
				value.GetType().FullName == "ObriRex.EntrySet.Lists.LightGridThemeStyle")
			{
				ConstructorInfo ci = typeof(LightGridThemeStyle).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Lets the designer write a LightGridLocalization through its parameterless constructor; the
	/// changed properties are then written one by one.
	/// </summary>
	internal sealed class LightGridLocalizationConverter : ExpandableObjectConverter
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
				value.GetType().FullName == "ObriRex.EntrySet.Lists.LightGridLocalization")
			{
				ConstructorInfo ci = typeof(LightGridLocalization).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Lets the designer write a LightGridLocalizationFilterMenu through its parameterless constructor; the
	/// changed properties are then written one by one.
	/// </summary>
	internal sealed class LightGridLocalizationFilterMenuConverter : ExpandableObjectConverter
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
				value.GetType().FullName == "ObriRex.EntrySet.Lists.LightGridLocalizationFilterMenu")
			{
				ConstructorInfo ci = typeof(LightGridLocalizationFilterMenu).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Lets the designer write a LightGridHighlight through its parameterless constructor; the
	/// changed properties are then written one by one.
	/// </summary>
	internal sealed class LightGridHighlightConverter : ExpandableObjectConverter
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
				value.GetType().FullName == "ObriRex.EntrySet.Lists.LightGridHighlight")
			{
				ConstructorInfo ci = typeof(LightGridHighlight).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Lets the designer write a LightGridColumnBinding through its parameterless constructor; the
	/// changed properties are then written one by one.
	/// </summary>
	internal sealed class LightGridColumnBindingConverter : ExpandableObjectConverter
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
				value.GetType().FullName == "ObriRex.EntrySet.Lists.LightGridColumnBinding")
			{
				ConstructorInfo ci = typeof(LightGridColumnBinding).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Lets the designer write a LightGridCellStyle through its parameterless constructor; the
	/// changed properties are then written one by one.
	/// </summary>
	internal sealed class LightGridCellStyleConverter : ExpandableObjectConverter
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
				value.GetType().FullName == "ObriRex.EntrySet.Lists.LightGridCellStyle")
			{
				ConstructorInfo ci = typeof(LightGridCellStyle).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
