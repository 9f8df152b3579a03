/*
 * Lets the designer persist a DatePickerCalendarStyle as code. It reports that the object can
 * become an InstanceDescriptor and builds one from the parameterless constructor, while the
 * ExpandableObjectConverter base shows the object's properties as child rows in a property grid.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using ObriRex.EntrySet.Design;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Reflection;

namespace ObriRex.EntrySet.Controls
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal sealed class DatePickerCalendarStyleConverter : ExpandableObjectConverter
    {
        #region Methods

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == null)
            {
                throw new ArgumentNullException("null argument");
            }
            if (destinationType == typeof(InstanceDescriptor))
            {
                ConstructorInfo ctor = typeof(DatePickerCalendarStyle).GetConstructor(Type.EmptyTypes);
                if (ctor != null)
                {
                    // No arguments are passed and isComplete is false, so the serializer emits
                    // only the constructor call and then writes each property that needs
                    // serializing.
                    return new InstanceDescriptor(ctor, null, false);
                }
            }
             
            return base.ConvertTo(context, culture, value, destinationType);
        }

        #endregion
    }
}
