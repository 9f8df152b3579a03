using System;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Windows;
using System.Windows.Forms;
using System.Globalization;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Converts a MultiListFlag to code.
    /// </summary>
    [Serializable]
    [DesignTimeVisible(false)]
	[ToolboxItem(false)]
    internal sealed class FlagConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Determines whether this converter can convert an object to the specified type.
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <param name="destinationType">A Type that represents the type to convert this object to.</param>
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Converts this Flag to the specified type.
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <param name="culture">A CultureInfo object. If a null reference (Nothing in Visual Basic) is passed, the current culture is assumed.</param>
        /// <param name="value">The Flag to convert.</param>
        /// <param name="destinationType">A Type that represents the type to convert Flag to.</param>
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The type match uses full names. value must not be null, or GetType throws.
            if ((destinationType == typeof(InstanceDescriptor)) && value.GetType().FullName == typeof(MultiListFlag).FullName)
            {
                ConstructorInfo constructorInfo = typeof(MultiListFlag).GetConstructor(new Type[0]);
                // No arguments, and isComplete false, so the designer also writes the flag's
                // properties separately after the constructor call.
                return new InstanceDescriptor(constructorInfo, null, false);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
