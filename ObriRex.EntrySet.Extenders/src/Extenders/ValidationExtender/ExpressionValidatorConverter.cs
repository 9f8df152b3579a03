/*
 * Handles ExpressionValidator in the designer: the property grid shows its members as expandable
 * sub-properties, and code serialization receives an InstanceDescriptor for the type's public
 * parameterless constructor. The properties of the validator being converted are left to the
 * serializer to write.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Text.RegularExpressions;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Resources;
using System.ComponentModel;
using System.Reflection;
using System.Design;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
    /// <summary>
    /// Represents converter that converts ExpressionValidator instances between different data types.
    /// </summary>
    [Serializable()]
    internal sealed class ExpressionValidatorConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {            
            // Advertising InstanceDescriptor here is what makes the serializer call ConvertTo
            // below for it.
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
                // An empty Type array selects only the public constructor that takes no
                // parameters.
                ConstructorInfo constructor = typeof(ExpressionValidator).GetConstructor (new Type[0]);
                if (constructor != null) 
                {
                    // The descriptor ignores value, and isComplete is false, so each validator is
                    // emitted as new ExpressionValidator() plus its property assignments.
                    return new InstanceDescriptor (constructor, new object[0], false);
                }
            }
            return base.ConvertTo (context, culture, value, destinationType);
        }
    }
}
