/*
 * Lets the Windows Forms designer emit a PictureListItemStyle as a call to its parameterless
 * constructor, and shows the style as an expandable object in the property grid.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Reflection;
using System.Globalization;

namespace ObriRex.EntrySet.Lists
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    sealed class PictureListItemStyleConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }


        /// <summary>
        /// The descriptor is marked incomplete, so the serializer still writes the style's
        /// individual properties after creating it with no arguments. The type test compares the
        /// full type name as a string.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if ((destinationType == typeof(InstanceDescriptor)) && (value.GetType().FullName == "ObriRex.EntrySet.Lists.PictureListItemStyle"))
            {
                return new InstanceDescriptor(typeof(ObriRex.EntrySet.Lists.PictureListItemStyle).GetConstructor(Type.EmptyTypes), null, false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
