using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Globalization;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Provides the converter between object properties and information for Windows Forms Designer.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	sealed class RichListBoxStyleConverter:ExpandableObjectConverter
	{
		/// <summary>
		/// Provides converter object to property grid and resource builder.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="destinationType"></param>
		/// <returns></returns>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
		{
			// Declaring InstanceDescriptor support lets the designer generate code that creates
			// the style with its parameterless constructor.
			if (destinationType == typeof(InstanceDescriptor)) 
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// Provides converter object to property grid and resource builder.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="culture"></param>
		/// <param name="value"></param>
		/// <param name="destinationType"></param>
		/// <returns></returns>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) 
		{
			// Only an exact RichListBoxStyle, checked by full type name, is converted; subclasses
			// and other targets fall back to the base converter.
			if (destinationType != typeof(InstanceDescriptor) || value.GetType().FullName!="ObriRex.EntrySet.Controls.RichListBoxStyle") 
			{
				return base.ConvertTo(context, culture, value, destinationType);
			}
			// The descriptor is marked incomplete, so the designer also writes each serializable
			// property after constructing the object.
			return new InstanceDescriptor(typeof(RichListBoxStyle).GetConstructor(Type.EmptyTypes), null, false);
			}
		}
	}
