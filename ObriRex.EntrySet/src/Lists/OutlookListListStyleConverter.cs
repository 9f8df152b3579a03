/*
 * Lets designers expand the style in a property grid and write it into generated code as a call to
 * the parameterless constructor.
 */
namespace ObriRex.EntrySet.Lists
{
	using System;
	using System.Globalization;
	using System.Reflection;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;

	internal sealed class OutlookListListStyleConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if(destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor) && value.GetType().FullName == "ObriRex.EntrySet.Lists.OutlookListListStyle")
				return new InstanceDescriptor((MemberInfo) typeof(OutlookListListStyle).GetConstructor(Type.EmptyTypes), null, false);
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
