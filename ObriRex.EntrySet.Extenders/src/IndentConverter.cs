using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.EntrySet
{

    /// <summary>
    /// IndentConverter is a type converter for Indent type.
    /// </summary>
    [Serializable]
    internal sealed class IndentConverter : ExpandableObjectConverter {
        /// <summary>
        /// Gets a value indicating whether this <see cref="CanConvertTo(ITypeDescriptorContext, Type)"/> can perform
        /// the conversion.
        /// </summary>
        /// <param name="context">An <see cref="ITypeDescriptorContext"/> that provides a format context.</param>
        /// <param name="destinationType">A <see cref="Type"/> that represents the type to convert to.</param>
        /// <returns><value>true</value> if this converter can perform the conversion; otherwise, false.</returns>
        public override bool CanConvertTo (ITypeDescriptorContext context, Type destinationType) {
            if (destinationType == typeof (InstanceDescriptor)) return true;

            return base.CanConvertTo (context, destinationType);
        }

        /// <summary>
        /// Converts the value to an <see cref="InstanceDescriptor"/> built on the parameterless constructor.
        /// </summary>
        public override object ConvertTo (ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            if (destinationType == null) throw new ArgumentNullException ("null argument");

            if (destinationType == typeof (InstanceDescriptor)) {
                // Serializes Indent as a parameterless constructor call and marks it incomplete,
                // so X and Y must be written as separate property assignments. Without that
                // constructor, the base converter handles the conversion.
                ConstructorInfo ctor = typeof (Indent).GetConstructor (Type.EmptyTypes);
                if (ctor != null) return new InstanceDescriptor (ctor, null, false);
            }

            return base.ConvertTo (context, culture, value, destinationType);
        }
    }
}