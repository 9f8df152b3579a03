/*
 * Converts TabButtonStyle values for the designer. The property grid shows them as expandable
 * objects, and code serialization gets an InstanceDescriptor that names the style's public
 * parameterless constructor.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ObriRex.EntrySet.Controls
{

    [DesignTimeVisible(false)]
	[ToolboxItem(false)]
    sealed class TabButtonStyleConverter : ExpandableObjectConverter
	{
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			// Returning true here is what leads the serializer to ask ConvertTo for an
			// InstanceDescriptor.
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			
			return base.CanConvertTo (context, destinationType);
		}

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == null)
				throw new ArgumentNullException ("null argument");

			if (destinationType == typeof(InstanceDescriptor))
			{
				Type type = typeof(TabButtonStyle);

				ConstructorInfo ci;
	
				ci = type.GetConstructor(new Type[0]);

				// The argument array is empty and isComplete is false, so generated code calls new
				// TabButtonStyle() and then sets the properties one by one; value's own state is
				// never put into the descriptor.
				if (ci != null) 
				    return new InstanceDescriptor(ci, new object[0], false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
