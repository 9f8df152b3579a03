/*
 * Lets the designer expand Caption values in the property grid and serialize them as a call to
 * Caption's public parameterless constructor. Its attributes keep the converter off the toolbox
 * and out of design-time component lists.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Reflection;
using ObriRex.EntrySet.Extenders;
using ObriRex.EntrySet.Extenders.VisualExtender;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
	/// <summary>
	/// Converter for Caption Control
	/// </summary>
	[System.Serializable][System.ComponentModel.ToolboxItem(false)][System.ComponentModel.DesignTimeVisible(false)]
	internal sealed class CaptionConverter : System.ComponentModel.ExpandableObjectConverter
	{
		public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
		{
			// Only InstanceDescriptor is added to the base converter's targets.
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
				ConstructorInfo cInfo = typeof(Caption).GetConstructor(Type.EmptyTypes);
				// Without a public parameterless constructor on Caption, control falls through to
				// the base converter.
				if (cInfo != null)
					return new System.ComponentModel.Design.Serialization.InstanceDescriptor(cInfo, null, false);
			}
			
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
