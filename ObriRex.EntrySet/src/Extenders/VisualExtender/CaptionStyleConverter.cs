/*
 * Lets the designer expand a CaptionStyle in the property grid and serialize it as a call to its
 * parameterless constructor. The InstanceDescriptor is marked incomplete, which tells the
 * serializer to write the properties after construction.
 */
namespace ObriRex.EntrySet.Extenders.VisualExtender {
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;
	using System.Globalization;

	[
	Serializable,
	ToolboxItem(false),
	DesignTimeVisible(false)
	]
	internal sealed class CaptionStyleConverter: ExpandableObjectConverter {

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			if(destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			// Matching is by exact full type name, so a derived type falls back to the base
			// conversion; value must not be null when an InstanceDescriptor is requested.
			if(destinationType != typeof(InstanceDescriptor) ||
				value.GetType().FullName != "ObriRex.EntrySet.Extenders.VisualExtender.CaptionStyle")
				return base.ConvertTo(context, culture, value, destinationType);
			return new InstanceDescriptor(typeof(CaptionStyle).GetConstructor(Type.EmptyTypes), (ICollection)null, false);
		}
	}
}
