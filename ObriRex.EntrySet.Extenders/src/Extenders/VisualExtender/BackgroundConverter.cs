/*
 * Lets the designer treat Background values as expandable objects and write them to code. When
 * asked for an InstanceDescriptor, ConvertTo names Background's public parameterless constructor
 * and leaves the property values to the serializer. Any other destination type goes to
 * ExpandableObjectConverter.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Globalization;
using System.Reflection;
using System.Design;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
    /// <summary>
    /// Represents converter that converts Background instances between different data types.
    /// </summary>
    [Serializable()]
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    internal sealed class BackgroundConverter : ExpandableObjectConverter
    {     
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {            
            // Reporting InstanceDescriptor support here is the condition for the serializer to use
            // ConvertTo below.
            if (destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // A null destination type throws before any lookup.
            if (destinationType == null)
            {
                throw new ArgumentNullException("null argument");
            }
            if (destinationType == typeof(InstanceDescriptor)) 
            {
                ConstructorInfo constructor = typeof(Background).GetConstructor (Type.EmptyTypes);
                if (constructor != null) 
                {
                    // Null arguments means a call with no parameters. isComplete false makes the
                    // serializer emit property assignments after new Background(), since value's
                    // contents are not in the descriptor.
                    return new InstanceDescriptor (constructor, null, false);
                }
            }
            return base.ConvertTo (context, culture, value, destinationType);
        }
    }
}
