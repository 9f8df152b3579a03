/*
 * Turns a CalendarDateItem into an InstanceDescriptor for designer code serialization and hands
 * every other conversion to ExpandableObjectConverter. Each descriptor is marked incomplete, so
 * the serializer also writes the item's other properties after the constructor call.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;

namespace ObriRex.ScheduleSet.Calendars.Design
{
    /// <summary>
    /// Lets the designer write a date item as a constructor call with its date, followed by its
    /// changed properties.
    /// </summary>
    [Serializable]
    internal sealed class CalendarDateItemConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor) && value is CalendarDateItem)
            {
                // The constructor is looked up on the runtime type, so a derived item is written
                // with its own type.
                ConstructorInfo ci = value.GetType().GetConstructor(new Type[] { typeof(DateTime) });
                if (ci != null)
                    return new InstanceDescriptor(ci, new object[] { ((CalendarDateItem)value).Date }, false);
                // When there is no DateTime constructor, the parameterless one is used with no
                // arguments.
                return new InstanceDescriptor(value.GetType().GetConstructor(Type.EmptyTypes), null, false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
