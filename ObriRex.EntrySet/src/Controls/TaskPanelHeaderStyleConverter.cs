using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Converts a <see cref="TaskPanelHeaderStyle"/> from one data type to another. Access this class through the <see cref="TypeDescriptor"/>.
	/// </summary>
	[
ToolboxItem(false) , 
	DesignTimeVisible(false)
	]
	internal sealed class TaskPanelHeaderStyleConverter : ExpandableObjectConverter 
	{

		/// <summary>
		/// target conversion type
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, System.Type destinationType) 
		{
			// InstanceDescriptor support lets the designer write a constructor call for the style
			// in generated code.
			if (destinationType == typeof(InstanceDescriptor)) 
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// convert to the target type
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, System.Type destinationType) 
		{
			// The type is matched by full name, so a subclass falls through to the base
			// conversion. A null value throws here.
			if (destinationType == typeof(InstanceDescriptor) && value.GetType().FullName == "ObriRex.EntrySet.Controls.TaskPanelHeaderStyle") 
			{
				// Uses the parameterless constructor with no arguments, so generated code creates
				// a default style. Property values are serialized as separate statements.
				ConstructorInfo c = typeof(TaskPanelHeaderStyle).GetConstructor(Type.EmptyTypes);
				// The final false marks the description as incomplete, so the serializer also
				// writes the property values.
				return new InstanceDescriptor(c, null, false);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
