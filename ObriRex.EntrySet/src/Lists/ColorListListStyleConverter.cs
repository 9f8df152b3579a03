/*
 * Lets the designer show a ColorListListStyle as an expandable node and write it into generated
 * code as a call to its parameterless constructor. With isComplete set to false, the changed
 * properties are then written separately.
 */
using System;
using System.ComponentModel;
using System.Reflection;

using System.Globalization;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.EntrySet.Lists
{
	#region ColorListListStyleConverter
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	sealed class ColorListListStyleConverter : ExpandableObjectConverter 
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
		{
			if (destinationType == typeof(InstanceDescriptor)) return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) 
		{
            // The match is on the exact full type name. A subclass instance therefore falls
            // through to the base converter.
            if ((destinationType != typeof(InstanceDescriptor)) || value.GetType().FullName != "ObriRex.EntrySet.Lists.ColorListListStyle") return base.ConvertTo(context, culture, value, destinationType);
			return new InstanceDescriptor(typeof(ColorListListStyle).GetConstructor(System.Type.EmptyTypes), null, false);
		}
	}
	#endregion
}
