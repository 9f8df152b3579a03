/*
 * Serializes ErrorModeStyle for the designer as a parameterless constructor call and shows it as
 * an expandable property. Its attributes keep the converter out of the toolbox and out of
 * design-time component lists.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
	[System.Serializable][System.ComponentModel.ToolboxItem(false)][System.ComponentModel.DesignTimeVisible(false)]
	internal sealed class ErrorModeStyleConverter : System.ComponentModel.ExpandableObjectConverter
	{
		public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == null)
				throw new ArgumentNullException("null argument");

			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				ConstructorInfo cInfo = typeof(ErrorModeStyle).GetConstructor(Type.EmptyTypes);
				// If no public parameterless constructor exists, control reaches the base
				// converter.
				if (cInfo != null)
					return new System.ComponentModel.Design.Serialization.InstanceDescriptor(cInfo, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
