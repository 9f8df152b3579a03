/*
 * Lets the designer serialize a SlidePanelHeaderStyle as a call to its parameterless constructor,
 * with the base converter handling every other target type.
 */
using System;
using System.Reflection;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Resources;
using System.Globalization;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
	// Summary:
	//	define the SlidePanelHeaderStyleConverter class

	[DesignTimeVisible(false),ToolboxItem(false)]
    internal sealed class SlidePanelHeaderStyleConverter : ExpandableObjectConverter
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
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == null) 
			{
				throw new ArgumentNullException("null argument");
			}
			// The descriptor has no arguments and isComplete is false, so the serializer writes
			// the properties afterwards. If the constructor is not found, the base converter
			// handles the request.
			if (destinationType == typeof(InstanceDescriptor))
			{
				ConstructorInfo ci = typeof(SlidePanelHeaderStyle).GetConstructor(Type.EmptyTypes);
				if (ci != null)
				{
					return new InstanceDescriptor(ci, null, false);
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);

		}
	}
}
