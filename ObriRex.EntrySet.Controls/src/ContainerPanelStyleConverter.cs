/*
 * Lets the designer serialize a ContainerPanelStyle property as a call to the style's
 * parameterless constructor, while the ExpandableObjectConverter base shows its properties as an
 * expandable node in the property grid.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using ObriRex.EntrySet.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Runtime.Serialization.Formatters.Binary;
using System.Globalization;
using System.Resources;

namespace ObriRex.EntrySet.Controls
{

	[DesignTimeVisible(false),
	ToolboxItem(false)]
	internal sealed class ContainerPanelStyleConverter : System.ComponentModel.ExpandableObjectConverter
	{

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
		{
			if (destinationType == typeof(InstanceDescriptor)) {
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) 
		{
			if (destinationType == null) 
			{
				throw new ArgumentNullException("null argument");
			}
			if (destinationType == typeof(InstanceDescriptor)) {
				ConstructorInfo member = 
					typeof(ContainerPanelStyle).GetConstructor(new Type[]{});
				if (member != null) 
				{
					// isComplete is false, so the code serializer writes the new call and then
					// also serializes the style's own properties. When no parameterless
					// constructor is found, conversion falls back to the base converter.
					return new InstanceDescriptor(member, 
							new object[] { }, false);
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
