/*
 * Gives CommandButtonMenuStyle the same designer treatment as the item style converter:
 * InstanceDescriptor conversion by its parameterless constructor with isComplete false, so
 * generated code creates the menu style and then sets its changed properties one by one. The type
 * check compares the value's full type name as a string, so a derived type falls to the base
 * converter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Globalization;
using System.Reflection;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Summary description for CommandButtonMenuStyleConverter.
	/// </summary>
	internal sealed class CommandButtonMenuStyleConverter:ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			//it supports only InstanceDescriptor
			if(destinationType == typeof(InstanceDescriptor)) return true;

			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			//check if value type is appropriate
			if(destinationType != typeof(InstanceDescriptor) || value.GetType().FullName != "ObriRex.EntrySet.Controls.CommandButtonMenuStyle")
				return base.ConvertTo (context, culture, value, destinationType);

			return new InstanceDescriptor(typeof(CommandButtonMenuStyle).GetConstructor(new Type[]{}), null, false);		}
	}
}
