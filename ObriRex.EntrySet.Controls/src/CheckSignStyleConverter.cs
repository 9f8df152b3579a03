/*
 * Makes a CheckSignStyle property expandable in the designer and serializes it as a parameterless
 * constructor call plus its separately written properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls
{
  [DesignTimeVisibleAttribute( false )]
  [ToolboxItem(false)]
  sealed internal class CheckSignStyleConverter : ExpandableObjectConverter
  {
    /// <summary>
    /// InstanceDescriptor support is claimed up front; the constructor check happens only in
    /// ConvertTo.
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
      // check for any null arguments
      if (destinationType == null) throw new System.ArgumentNullException("null argument");

      // Exceptions thrown inside this block are discarded, and the base converter below handles
      // the request instead.
      try
      {
        if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
        {
          // A null result means there is no public parameterless constructor.
          System.Reflection.ConstructorInfo ctor = typeof(CheckSignStyle).GetConstructor(System.Type.EmptyTypes);
          if (ctor != null)
          {
            // With isComplete false the designer follows the constructor call with the style's
            // property values.
            return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ctor, null, false);
          }
        }
      }
      catch { }

      // Handles every other target type and each case the block above did not return from.
      return base.ConvertTo(context, culture, value, destinationType);
    }
  }
}
