/*
 * Lets the form designer serialize an Evaluator by building an InstanceDescriptor for its (string,
 * string) constructor, filled from Expression and Format.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.EntrySet
{
	/// <summary>
	/// Shows an Evaluator as an expandable object and lets the designer write it as
	/// "new Evaluator(expression, format)".
	/// </summary>
	internal sealed class EvaluatorConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			Evaluator evaluator = value as Evaluator;
			if (destinationType == typeof(InstanceDescriptor) && evaluator != null)
			{
				// The final true marks the description as complete, so the serializer writes only
				// the constructor call and no property assignments after it. Any other value or
				// target type goes to the expandable converter.
				return new InstanceDescriptor(typeof(Evaluator).GetConstructor(new Type[] { typeof(string), typeof(string) }),
					new object[] { evaluator.Expression, evaluator.Format }, true);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
