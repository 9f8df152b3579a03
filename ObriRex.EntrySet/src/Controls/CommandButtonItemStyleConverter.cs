/*
 * Lets the forms designer write a CommandButtonItemStyle into generated code. CanConvertTo
 * advertises InstanceDescriptor, and ConvertTo answers it with the parameterless constructor and
 * isComplete false. The serializer then emits a new instance and assigns only the properties whose
 * ShouldSerialize or DefaultValue check reports a change. Other targets fall through to
 * ExpandableObjectConverter.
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
	/// Summary description for CommandButtonItemStyleConverter.
	/// </summary>
	internal sealed class CommandButtonItemStyleConverter:ExpandableObjectConverter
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
			if(destinationType != typeof(InstanceDescriptor) || value.GetType().FullName != "ObriRex.EntrySet.Controls.CommandButtonItemStyle")
				return base.ConvertTo (context, culture, value, destinationType);

			return new InstanceDescriptor(typeof(CommandButtonItemStyle).GetConstructor(new Type[]{}), null, false);		}
	}
}
