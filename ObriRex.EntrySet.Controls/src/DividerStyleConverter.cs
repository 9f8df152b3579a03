// Source file contents for Divider
//*****************************************************************************************
using System;
using System.ComponentModel;
using System.Globalization;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel.Design;


namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Lets the designer write a DividerStyle into generated code and show its properties as an
	/// expandable node.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]
	public sealed class DividerStyleConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			 // Claiming support for InstanceDescriptor is what lets designer serialization ask
			 // ConvertTo for a constructor call.
			 if(destinationType == typeof(InstanceDescriptor))
				 return true;

			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			
			// A null destination type throws before any conversion is tried.
			if(destinationType == null)
				throw new ArgumentNullException("null argument");

			if(destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				ConstructorInfo constructorInfo = typeof(DividerStyle).GetConstructor(Type.EmptyTypes);

				// Passing isComplete false makes the serializer emit the parameterless constructor
				// and then set the style's properties one by one.
				if(constructorInfo != null)
					return new InstanceDescriptor(constructorInfo, null, false);
			}

			// Other destination types fall back to the base converter.
			return base.ConvertTo(context,culture, value,destinationType);
		}
	}

}
