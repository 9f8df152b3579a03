/*
 * Lets the designer serialize a grid column by returning an InstanceDescriptor for
 * LightGridColumn's parameterless constructor.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.ComponentModel.Design;
using System.Security.Permissions;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Lets the designer serialize a grid column through its parameterless constructor.
	/// </summary>
	public class LightGridColumnConverter : ExpandableObjectConverter 
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
		{
			// Advertising InstanceDescriptor is what lets the code serializer ask ConvertTo for
			// one.
			if(destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}
  
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) 
		{
			// Is the object a grid column?
			if(destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) && value.GetType().FullName == "ObriRex.EntrySet.Lists.LightGridColumn")
			{
				// isComplete is false, so the serializer still writes the column's properties
				// after the constructor call. The type check above compares the exact full name,
				// so subclasses of LightGridColumn go to the base converter.
				return new InstanceDescriptor(typeof(LightGridColumn).GetConstructor(System.Type.EmptyTypes), null, false);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
