/*
 * Defines a grid style that adds nothing to the day style it derives from, plus the converter the
 * designer uses to write it into generated code. For an exact CalendarGridStyle, the converter
 * describes the value as a call to the public parameterless constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.ScheduleSet.Calendars {
    [Serializable]
    [DesignTimeVisible(false)]
    [TypeConverter(typeof(CalendarGridStyleConverter))]
    [ToolboxItem(false)]
    public class CalendarGridStyle : CalendarDayStyle {
        public CalendarGridStyle() {
        }

        public void ApplyStyle(CalendarGridStyle style) {
            base.ApplyStyle(style);
        }
    }

    [Serializable]
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal sealed class CalendarGridStyleConverter : ExpandableObjectConverter {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
            if (destinationType == typeof(InstanceDescriptor)) {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) {
            // The full-name comparison matches only the exact type, so subclasses and every other
            // destination type go to the base converter.
            if (destinationType != typeof(InstanceDescriptor) || value.GetType().FullName != "ObriRex.ScheduleSet.Calendars.CalendarGridStyle") {
                return base.ConvertTo(context, culture, value, destinationType);
            }
            // isComplete is false, so the serializer treats the constructor call as a partial
            // description and goes on to write the properties.
            return new InstanceDescriptor(
                typeof(CalendarGridStyle).GetConstructor(Type.EmptyTypes), null, false);
        }
    }
}
