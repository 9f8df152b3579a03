/*
 * Lets the designer write a ComboBoxStyleList as code. For an InstanceDescriptor request, it
 * describes a call to the public parameterless constructor, marked incomplete so the serializer
 * adds assignments for the changed properties. Every other conversion goes to
 * ExpandableObjectConverter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Globalization;

namespace ObriRex.EntrySet.Controls
{
	[ToolboxItem(false), DesignTimeVisible(false)]
	sealed class ComboBoxStyleListConverter : ExpandableObjectConverter
	{
		#region Public Methods
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return true;

			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == null)
				throw new ArgumentNullException("null argument");

			if (destinationType == typeof(InstanceDescriptor))
			{
				// A null ci, meaning no public parameterless constructor, sends the request on to
				// the base converter.
				ConstructorInfo ci = typeof(ComboBoxStyleList).GetConstructor(Type.EmptyTypes);
				if (ci != null)
				{
					return new InstanceDescriptor(ci, null, false);
				}
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}

		#endregion
	}
}
