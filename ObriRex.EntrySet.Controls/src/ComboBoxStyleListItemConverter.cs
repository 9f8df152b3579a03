/*
 * Lets the designer write a ComboBoxStyleListItem as code. For an InstanceDescriptor request, it
 * returns a call to the public parameterless constructor, flagged incomplete so the serializer
 * adds assignments for the properties the ShouldSerialize methods and DefaultValue attributes
 * report as changed. Other conversions go to ExpandableObjectConverter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Globalization;

namespace ObriRex.EntrySet.Controls
{
	[ToolboxItem(false), DesignTimeVisible(false)]
	sealed class ComboBoxStyleListItemConverter : ExpandableObjectConverter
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
				// If no public parameterless constructor exists, ci is null and the base converter
				// handles the request.
				ConstructorInfo ci = typeof(ComboBoxStyleListItem).GetConstructor(Type.EmptyTypes);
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
