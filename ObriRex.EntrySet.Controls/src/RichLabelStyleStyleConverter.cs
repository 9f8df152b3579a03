/*
 * Lets the property grid expand a RichLabelStyle into its sub-properties, and lets code
 * serialization describe one as a call to its public parameterless constructor. CanConvertTo
 * offers InstanceDescriptor, and ConvertTo builds that descriptor; every other target type goes to
 * ExpandableObjectConverter.
 */
namespace ObriRex.EntrySet.Controls
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Reflection;
	using System.Windows.Forms;
	using ObriRex.EntrySet.Controls.Design;

	[DesignTimeVisible(false),ToolboxItem(false)]
	internal sealed class RichLabelStyleStyleConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo (context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			// A null destination type is rejected before any type comparison.
			if (destinationType == null)
				throw new ArgumentNullException("null argument");

			if(destinationType == typeof (InstanceDescriptor))
			{
				ConstructorInfo oConstructorInfo = typeof(RichLabelStyle).GetConstructor(Type.EmptyTypes);
				if(oConstructorInfo != null)
				{
					// The descriptor ignores value, so every style is recreated as new
					// RichLabelStyle(). Passing false for isComplete makes the serializer write
					// the object's properties after that constructor call.
					return new InstanceDescriptor(oConstructorInfo, null, false);
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}	
	}
}
