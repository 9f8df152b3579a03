/*
 * Lets the designer serialize a StickyLabel as a call to its parameterless constructor, with the
 * base converter handling other target types.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.EntrySet.Controls
{
	// Summary:
	//	define the StickyLabelConverter class

    [DesignTimeVisible(false), ToolboxItem(false)]
    internal sealed class StickyLabelConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// Reporting InstanceDescriptor support is what makes the code serializer ask ConvertTo for
		/// one.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
			{
				return true;
			}
			return base.CanConvertTo (context, destinationType);
		}
		
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == null) 
			{
				throw new ArgumentNullException("null argument");
			}
			// isComplete is false, so the serializer writes the properties after the constructor
			// call. If the constructor is not found, the base converter handles the request.
			if (destinationType == typeof(InstanceDescriptor))
			{
				ConstructorInfo ci = typeof(StickyLabel).GetConstructor(Type.EmptyTypes);
				if (ci != null)
				{
					return new InstanceDescriptor(ci, null, false);
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
