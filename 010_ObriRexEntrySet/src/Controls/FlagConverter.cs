using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Shows a ControlsFlag as an expandable object and lets the designer write it as
	/// "new ControlsFlag()" followed by its properties. Written from ControlsFlag.
	/// </summary>
	internal sealed class FlagConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor) && value is ControlsFlag)
				return new InstanceDescriptor(typeof(ControlsFlag).GetConstructor(Type.EmptyTypes), null, false);
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
