using System;
using System.ComponentModel;
using System.Reflection;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace ObriRex.EntrySet.Controls {
	/// <summary>
	/// LabelStyleConverter is a type converter for style type.
	/// </summary>
	[Serializable]
	internal sealed class LabelStyleConverter : ExpandableObjectConverter {
		/// <summary>
		/// Gets a value indicating whether this <see cref="CanConvertTo(ITypeDescriptorContext, Type)"/> can perform
        /// the conversion.
		/// </summary>
		/// <param name="context">An <see cref="ITypeDescriptorContext"/> that provides a format context.</param>
		/// <param name="destinationType">A <see cref="Type"/> that represents the type to convert to.</param>
		/// <returns><value>true</value> if this converter can perform the conversion; otherwise, false.</returns>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			// Reporting InstanceDescriptor support lets the forms designer write a LabelStyle
			// value out as a constructor call.
			if (destinationType == typeof(InstanceDescriptor)) return true;

			return base.CanConvertTo (context, destinationType);
		}

		/// <summary>
		/// Converts the value to an <see cref="InstanceDescriptor"/> built on the parameterless constructor.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			if (destinationType == null) throw new ArgumentNullException("null argument");

			if (destinationType == typeof(InstanceDescriptor)) {
				// The descriptor names the parameterless constructor with no arguments and marks
				// itself incomplete, so the property values must be written separately. Without
				// that constructor, the base converter handles the conversion.
				ConstructorInfo ctor = typeof(LabelStyle).GetConstructor(Type.EmptyTypes);
				if (ctor != null) return new InstanceDescriptor(ctor, null, false);
			}

			return base.ConvertTo (context, culture, value, destinationType);
		}
	}
}
