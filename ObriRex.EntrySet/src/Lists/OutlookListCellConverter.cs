/*
 * Lets designer code serialization rebuild an OutlookListCell by describing it with its
 * parameterless constructor. The incomplete InstanceDescriptor makes the serializer follow the
 * construction with property assignments. Other conversions go to ExpandableObjectConverter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Get instance desctiptor
	/// </summary>
	internal sealed class OutlookListCellConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor)) 
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// The check matches the type by its full name string.
			if (destinationType == typeof(InstanceDescriptor) && value.GetType().FullName == "ObriRex.EntrySet.Lists.OutlookListCell") 
			{		
				ConstructorInfo ctor = typeof(OutlookListCell).GetConstructor(Type.EmptyTypes);					
				return new InstanceDescriptor(ctor, null, false);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
