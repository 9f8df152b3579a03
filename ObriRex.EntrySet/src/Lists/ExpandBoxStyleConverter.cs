/*
 * Lets the designer serialize ExpandBoxStyle values as a call to its parameterless constructor;
 * other types and destinations fall back to ExpandableObjectConverter.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Converter to be used for the ExpandBoxStyle class.
    /// </summary>
    internal sealed class ExpandBoxStyleConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor)) return true;
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The type is matched by full name, so a subclass of ExpandBoxStyle takes the base
            // path; a null value with an InstanceDescriptor destination throws when GetType is
            // called.
            if(destinationType != typeof(InstanceDescriptor) || value.GetType().FullName != "ObriRex.EntrySet.Lists.ExpandBoxStyle")
            {
                return base.ConvertTo(context,culture,value,destinationType);
            }

            ConstructorInfo ci = typeof(ExpandBoxStyle).GetConstructor(Type.EmptyTypes);
            // No arguments and isComplete false: the serializer emits the constructor call, then
            // serializes the remaining properties separately.
            return new InstanceDescriptor(ci, null, false);
        }
    }
}
