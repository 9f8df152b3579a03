/*
 * Lets the forms designer expand a CheckBoxStyle property and emit it in generated code as a
 * parameterless constructor call followed by its property settings.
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
  sealed internal class CheckBoxStyleConverter : ExpandableObjectConverter
  {
    /// <summary>
    /// Answers yes for InstanceDescriptor before ConvertTo has checked that the constructor exists.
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

      // Any exception from the lookup is swallowed, and the call then falls through to the base
      // converter.
      try
      {
        if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
        {
          // Looks only for a public parameterless constructor.
          System.Reflection.ConstructorInfo ctor = typeof(CheckBoxStyle).GetConstructor(System.Type.EmptyTypes);
          if (ctor != null)
          {
            // With isComplete false the designer still serializes the style's properties after
            // creating it.
            return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ctor, null, false);
          }
        }
      }
      catch { }

      // Reached for other target types, a missing constructor, or a swallowed exception; this call
      // is outside the try.
      return base.ConvertTo(context, culture, value, destinationType);
    }
  }
}
