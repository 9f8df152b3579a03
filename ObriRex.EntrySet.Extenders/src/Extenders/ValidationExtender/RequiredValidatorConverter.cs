/*
 * Lets the designer write a RequiredValidator into generated code: CanConvertTo reports
 * InstanceDescriptor support, so the serializer calls ConvertTo, which returns a descriptor of the
 * parameterless constructor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Globalization;
using System.Reflection;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
	
	/// <summary>
	/// Serializer class for RequiredValidator
	/// </summary>
	[Serializable]
	internal sealed class RequiredValidatorConverter: ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == null)
			{
				// A null target type is rejected before any comparison is made.
				throw new ArgumentNullException("null argument");
			}
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				// The designer emits a call to the parameterless constructor. Because the
				// descriptor is marked incomplete, the properties are then serialized separately.
				ConstructorInfo constructor = typeof(RequiredValidator).GetConstructor(System.Type.EmptyTypes);
				// If RequiredValidator has no public parameterless constructor, GetConstructor
				// returns null and the request falls through to the base converter.
				if (constructor != null)
				{
					return new System.ComponentModel.Design.Serialization.InstanceDescriptor(constructor, null, false);
				}
			}
			// Every other destination type is handled by ExpandableObjectConverter.
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
