/*
 * Lets the designer expand TaskPanelStyle values and serialize them as a parameterless constructor
 * call, with the style's properties written separately.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Globalization;


namespace ObriRex.EntrySet.Controls
{


	/// <summary>
	/// Summary description for TaskPanelStyleConverter.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal sealed class TaskPanelStyleConverter : ExpandableObjectConverter
	{

		public override bool CanConvertTo(ITypeDescriptorContext context, System.Type destinationType)
		{
			// Claiming InstanceDescriptor support makes the code serializer route TaskPanelStyle
			// through ConvertTo.
			if (destinationType == typeof (InstanceDescriptor))
			{
				return true;
			}
			return base.CanConvertTo (context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, System.Type destinationType)
		{
			if (destinationType == null)
			{
				throw new ArgumentNullException ("null argument");
			}
			if (destinationType == typeof (InstanceDescriptor))
			{
				ConstructorInfo Constructor = (typeof (TaskPanelStyle)).GetConstructor (Type.EmptyTypes);
				if (Constructor != null)
				{
					// Value is not encoded here. isComplete false leaves the property values for
					// the serializer to add after new TaskPanelStyle().
					return new InstanceDescriptor (Constructor, null, false);
				}
			}
			return base.ConvertTo (context, culture, value, destinationType);
		}
	}
}
