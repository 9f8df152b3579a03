/*
 * Lets the designer write a Hyperlink as a parameterless constructor call followed by its changed
 * properties. CanConvertTo answers true for InstanceDescriptor so the serializer asks for one,
 * ConvertTo builds it, and every other destination is left to ExpandableObjectConverter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Globalization;
using System.Windows.Forms;
using System.Reflection;
using System.Design;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
    /// <summary>
    /// Represents converter that converts Hyperlink instances between different data types.
    /// </summary>
    [Serializable()]
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    internal sealed class HyperlinkConverter : ExpandableObjectConverter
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
                // The descriptor ignores value and carries no arguments. The false flag marks it
                // incomplete, so the Hyperlink's state is written afterwards as property
                // assignments. A missing public parameterless constructor makes constructor null
                // and sends the call to the base conversion.
                ConstructorInfo constructor = typeof(Hyperlink).GetConstructor (Type.EmptyTypes);
                if (constructor != null) 
                {
                    return new InstanceDescriptor (constructor, null, false);
                }
            }
            return base.ConvertTo (context, culture, value, destinationType);
        }
    }
}
