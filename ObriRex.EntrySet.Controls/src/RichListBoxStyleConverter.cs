using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// RichListBoxStyle converter.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal sealed class RichListBoxStyleConverter : ExpandableObjectConverter 
	{
		/// <summary>
		/// Returns whether this converter can convert the object to the given destination type.
		/// </summary>
		/// <param name="context">Context</param>
		/// <param name="destinationType">Conversion type</param>
		/// <returns>Whether the object can be converted to the destination type</returns>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
		{
			// Reporting InstanceDescriptor support is what lets the designer generate constructor
			// code for this style.
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			
			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// Converts from this value into an instance of InstanceDescriptor or the base type 
		/// </summary>
		/// <param name="context">Context</param>
		/// <param name="culture">Culture</param>
		/// <param name="value">RichListBoxStyle instance</param>
		/// <param name="destinationType">Conversion type</param>
		/// <returns>Converted value</returns>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) 
		{
			if (destinationType == null)
				throw new ArgumentNullException("null argument");
			
			if (destinationType == typeof(InstanceDescriptor)) 
			{
				// The style is rebuilt from the parameterless constructor. Because isComplete is
				// false, properties that differ from their defaults are written separately
				// afterwards.
				ConstructorInfo constructor = typeof(RichListBoxStyle).GetConstructor(Type.EmptyTypes);
				if (constructor != null)
					return new InstanceDescriptor(constructor, null, false);
			}
			
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
