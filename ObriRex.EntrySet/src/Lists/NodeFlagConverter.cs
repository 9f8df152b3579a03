using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Converts a NodeFlag to code through its parameterless constructor; the designer then writes
	/// the flag's properties one by one.
	/// </summary>
	internal sealed class NodeFlagConverter : ExpandableObjectConverter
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
			if ((destinationType == typeof(InstanceDescriptor)) && value.GetType().FullName == typeof(NodeFlag).FullName)
			{
				ConstructorInfo constructorInfo = typeof(NodeFlag).GetConstructor(new Type[0]);
				return new InstanceDescriptor(constructorInfo, null, false);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
