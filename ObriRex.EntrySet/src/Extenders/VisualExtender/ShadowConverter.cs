/*
 * Lets the designer emit code that recreates a Shadow through its parameterless constructor, while
 * keeping the expandable property-grid view that ExpandableObjectConverter provides.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;


namespace ObriRex.EntrySet.Extenders.VisualExtender
{
	[Serializable]
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal sealed class ShadowConverter:ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return true;

			return base.CanConvertTo (context, destinationType);
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor) && value.GetType().FullName == "ObriRex.EntrySet.Extenders.VisualExtender.Shadow")
			{
				// Passing false for isComplete tells the serializer that the constructor alone
				// does not restore the object, so it also writes the shadow's properties.
				return new InstanceDescriptor(typeof(Shadow).GetConstructor(Type.EmptyTypes), null, false);
			}

			return base.ConvertTo (context, culture, value, destinationType);
		}
	}
}
