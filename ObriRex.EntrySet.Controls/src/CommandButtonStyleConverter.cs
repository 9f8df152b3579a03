/*
 * Lets the Windows Forms designer write a CommandButtonStyle into generated code as a call to its
 * parameterless constructor, while the ExpandableObjectConverter base still shows it as an
 * expandable node in the property grid.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

namespace ObriRex.EntrySet.Controls
{

	/// <summary>
	/// This is the type converter used by CommandButtonStyle
	/// </summary>
	internal sealed class CommandButtonStyleConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}


		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == null)
			{
				throw new ArgumentNullException("null argument");
			}
			if (destinationType == typeof(InstanceDescriptor))
			{
				ConstructorInfo constructor = typeof(CommandButtonStyle).GetConstructor(new Type[0]);

				if (constructor != null)
				{
					// isComplete is false, so the code serializer writes the new call and then
					// also the style's own properties; with no parameterless constructor the base
					// conversion is used.
					return new InstanceDescriptor(constructor, new object[0], false);
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
