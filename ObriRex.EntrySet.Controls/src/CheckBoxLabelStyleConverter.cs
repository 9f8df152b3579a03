/*
 * Lets the forms designer show a CheckBoxLabelStyle as an expandable property and write it into
 * generated code as a call to its parameterless constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls
{

  [ToolboxItem(false)]
  [DesignTimeVisibleAttribute( false )]
  sealed internal class CheckBoxLabelStyleConverter : ExpandableObjectConverter
  {
    /// <summary>
    /// Reports InstanceDescriptor support without looking for the constructor; ConvertTo performs
    /// that lookup.
    /// </summary>
    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
      if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
      {
        return true;
      }
      return base.CanConvertTo(context, destinationType);
    }

    public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
    {
      if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
      {
        // Only a public parameterless constructor is found; otherwise ctor is null.
        System.Reflection.ConstructorInfo ctor = typeof(CheckBoxLabelStyle).GetConstructor(System.Type.EmptyTypes);
        if (ctor != null)
        {
          // No constructor arguments; with isComplete false the serializer also writes the
          // object's properties after the constructor call.
          return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ctor, null, false);
        }
      }
      // Other target types, or a missing constructor, fall back to the base converter.
      return base.ConvertTo(context, culture, value, destinationType);
    }
  }
}
