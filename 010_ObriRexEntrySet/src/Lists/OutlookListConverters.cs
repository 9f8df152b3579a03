using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;

namespace ObriRex.EntrySet.Lists
{
	// The type converters the OutlookList classes name, written after those in StyleConverters.cs.

	/// <summary>
	/// Lets the designer write a OutlookListStyle through its parameterless constructor; the
	/// changed properties are then written one by one.
	/// </summary>
	internal sealed class OutlookListStyleConverter : ExpandableObjectConverter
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
				value.GetType().FullName == "ObriRex.EntrySet.Lists.OutlookListStyle")
			{
				ConstructorInfo ci = typeof(OutlookListStyle).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Lets the designer write a OutlookListRowHeaderStyle through its parameterless constructor; the
	/// changed properties are then written one by one.
	/// </summary>
	internal sealed class OutlookListRowHeaderStyleConverter : ExpandableObjectConverter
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
				value.GetType().FullName == "ObriRex.EntrySet.Lists.OutlookListRowHeaderStyle")
			{
				ConstructorInfo ci = typeof(OutlookListRowHeaderStyle).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Lets the designer write a OutlookListCellStyle through its parameterless constructor; the
	/// changed properties are then written one by one.
	/// </summary>
	internal sealed class OutlookListCellStyleConverter : ExpandableObjectConverter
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
				value.GetType().FullName == "ObriRex.EntrySet.Lists.OutlookListCellStyle")
			{
				ConstructorInfo ci = typeof(OutlookListCellStyle).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Lets the designer write a OutlookListHighlight through its parameterless constructor; the
	/// changed properties are then written one by one.
	/// </summary>
	internal sealed class OutlookListHighlightConverter : ExpandableObjectConverter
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
				value.GetType().FullName == "ObriRex.EntrySet.Lists.OutlookListHighlight")
			{
				ConstructorInfo ci = typeof(OutlookListHighlight).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Lets the designer write a OutlookListLocalization through its parameterless constructor; the
	/// changed properties are then written one by one.
	/// </summary>
	internal sealed class OutlookListLocalizationConverter : ExpandableObjectConverter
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
				value.GetType().FullName == "ObriRex.EntrySet.Lists.OutlookListLocalization")
			{
				ConstructorInfo ci = typeof(OutlookListLocalization).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Lets the designer write a OutlookListLocalizationFilterRow through its parameterless constructor; the
	/// changed properties are then written one by one.
	/// </summary>
	internal sealed class OutlookListLocalizationFilterRowConverter : ExpandableObjectConverter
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
				value.GetType().FullName == "ObriRex.EntrySet.Lists.OutlookListLocalizationFilterRow")
			{
				ConstructorInfo ci = typeof(OutlookListLocalizationFilterRow).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Lets the designer write a OutlookListColumnsVisibility through its parameterless constructor; the
	/// changed properties are then written one by one.
	/// </summary>
	internal sealed class OutlookListColumnsVisibilityConverter : ExpandableObjectConverter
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
				value.GetType().FullName == "ObriRex.EntrySet.Lists.OutlookListColumnsVisibility")
			{
				ConstructorInfo ci = typeof(OutlookListColumnsVisibility).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Lets the designer write a OutlookListColumnsBandIndex through its parameterless constructor; the
	/// changed properties are then written one by one.
	/// </summary>
	internal sealed class OutlookListColumnsBandIndexConverter : ExpandableObjectConverter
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
				value.GetType().FullName == "ObriRex.EntrySet.Lists.OutlookListColumnsBandIndex")
			{
				ConstructorInfo ci = typeof(OutlookListColumnsBandIndex).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Lets the designer write a OutlookListBackgroundStyle through its parameterless constructor; the
	/// changed properties are then written one by one.
	/// </summary>
	internal sealed class OutlookListBackgroundStyleConverter : ExpandableObjectConverter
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
				value.GetType().FullName == "ObriRex.EntrySet.Lists.OutlookListBackgroundStyle")
			{
				ConstructorInfo ci = typeof(OutlookListBackgroundStyle).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Lets the designer write a OutlookListFlagItem through its parameterless constructor; the
	/// changed properties are then written one by one.
	/// </summary>
	internal sealed class OutlookListFlagItemConverter : ExpandableObjectConverter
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
				value.GetType().FullName == "ObriRex.EntrySet.Lists.OutlookListFlagItem")
			{
				ConstructorInfo ci = typeof(OutlookListFlagItem).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

}
