namespace ObriRex.EntrySet.Lists
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.ComponentModel.Design.Serialization;
	using System.Windows.Forms;
	using System.Globalization;
	using System.Reflection;

	/// <summary>
	/// TypeConverter for the <see cref="OutlookListColumnsWidth"/> class.
	/// </summary>
	[
	ToolboxItem(false), 
	DesignTimeVisible(false),
	Serializable()
	]
	internal sealed class OutlookListColumnsWidthConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// Determines whether the specified destination type can convert to.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="destinationType">Type of the destination.</param>
		/// <returns>
		/// <c>true</c> if this instance can convert to the specified destination type; otherwise, <c>false</c>.
		/// </returns>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			// Reporting InstanceDescriptor support lets the designer serialize the value as a
			// constructor call instead of as a resource.
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// Converts the specified context.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="culture">The culture.</param>
		/// <param name="value">The value.</param>
		/// <param name="destinationType">Type of the destination.</param>
		/// <returns></returns>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// The type is matched by full name, so only an OutlookListColumnsWidth value takes
			// this path; any other value falls through to the base converter.
			if (destinationType == typeof(InstanceDescriptor) && value.GetType().FullName == "ObriRex.EntrySet.Lists.OutlookListColumnsWidth")
			{
				// The parameterless constructor with no arguments and isComplete false tells the
				// serializer to emit a new instance and then write each property separately.
				return new InstanceDescriptor(typeof(OutlookListColumnsWidth).GetConstructor(Type.EmptyTypes), null, false);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
