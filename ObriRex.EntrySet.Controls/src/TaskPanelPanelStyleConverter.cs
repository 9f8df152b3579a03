/*
 * Gives TaskPanelPanelStyle an expandable view in the property grid and a path to code
 * serialization: when asked for an InstanceDescriptor, ConvertTo points at the type's public
 * parameterless constructor.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Reflection;

using ObriRex.EntrySet.Design;


namespace ObriRex.EntrySet.Controls
{


	/// <summary>
	/// Summary description for TaskPanelPanelStyleConverter.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal sealed class TaskPanelPanelStyleConverter : ExpandableObjectConverter
	{
		#region Public methods

		public override bool CanConvertTo(ITypeDescriptorContext context, System.Type destinationType)
		{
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
				ConstructorInfo Constructor = (typeof (TaskPanelPanelStyle)).GetConstructor (Type.EmptyTypes);
				// Without a public parameterless constructor, the request falls through to the
				// base converter.
				if (Constructor != null)
				{
					// Null arguments means a call with no parameters. Because isComplete is false,
					// the serializer emits property assignments after new TaskPanelPanelStyle().
					return new InstanceDescriptor (Constructor, null, false);
				}
			}
			return base.ConvertTo (context, culture, value, destinationType);
		}
		#endregion
	}
}
