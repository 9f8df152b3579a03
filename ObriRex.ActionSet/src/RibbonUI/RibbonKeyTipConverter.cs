/*
 * Lets design-time code serialization turn a RibbonKeyTip into an InstanceDescriptor, passing
 * every other conversion to ExpandableObjectConverter. CanConvertTo reports InstanceDescriptor
 * support, and ConvertTo then builds one around the parameterless constructor.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Windows.Forms.Design;
using System.Reflection;

namespace ObriRex.ActionSet.RibbonUI
{
    /// <summary>
    /// A class that performs RibbonKeyTip type conversions
    /// </summary>
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    internal sealed class RibbonKeyTipConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Determines if converting to destinationType is possible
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
        /// Converts the object
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The match is by exact full type name, so a subclass of RibbonKeyTip falls through to
            // the base conversion.
            if (destinationType == typeof(InstanceDescriptor) && value.GetType().FullName == "ObriRex.ActionSet.RibbonUI.RibbonKeyTip")
            {
                // No arguments, and isComplete is false, so the serializer still writes the
                // object's properties after the constructor call.
                return new InstanceDescriptor(typeof(RibbonKeyTip).GetConstructor(Type.EmptyTypes), null, false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
