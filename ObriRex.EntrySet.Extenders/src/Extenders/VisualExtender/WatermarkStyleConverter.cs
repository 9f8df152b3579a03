/*
 * Lets the designer write a WatermarkStyle as a call to its parameterless constructor followed by
 * property assignments. CanConvertTo announces InstanceDescriptor support, ConvertTo produces the
 * descriptor, and other destination types keep the ExpandableObjectConverter behaviour.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;
using System.Design;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
    /// <summary>
    /// Represents converter that converts WatermarkStyle instances between different data types.
    /// </summary>
    [Serializable()]
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    internal sealed class WatermarkStyleConverter : ExpandableObjectConverter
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
            if (destinationType == null)
            {
                throw new ArgumentNullException("null argument");
            }
            if (destinationType == typeof(InstanceDescriptor)) 
            {
                // Every WatermarkStyle instance gets the same argument-free descriptor, since
                // value is not read here. Because isComplete is false, its settings must come from
                // the properties serialized after it. If no public parameterless constructor
                // exists, the base conversion handles the request.
                ConstructorInfo constructor = typeof(WatermarkStyle).GetConstructor (Type.EmptyTypes);
                if (constructor != null) 
                {
                    return new InstanceDescriptor (constructor, null, false);
                }
            }
            return base.ConvertTo (context, culture, value, destinationType);
        }
    }
}
