/*
 * Lets the designer write a ComboBoxStyle as code. When asked for an InstanceDescriptor, it
 * returns a call to the type's public parameterless constructor, marked incomplete so the
 * serializer also writes out each changed property. Every other conversion, including the
 * expandable property-grid view, is handled by ExpandableObjectConverter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Globalization;

namespace ObriRex.EntrySet.Controls
{
	[ToolboxItem(false), DesignTimeVisible(false)]
	sealed class ComboBoxStyleConverter : ExpandableObjectConverter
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
				// If ComboBoxStyle has no public parameterless constructor, ci is null and the
				// request falls through to the base converter.
				ConstructorInfo ci = typeof(ComboBoxStyle).GetConstructor(Type.EmptyTypes);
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
