/*
 * Converts a GlobalErrorTexts value into an InstanceDescriptor pointing at its parameterless
 * constructor, with isComplete false. Generated designer code therefore creates the object with
 * new and then sets each changed text; every other conversion is handled by
 * ExpandableObjectConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
  [Serializable, 
    ToolboxItem(false),
    DesignTimeVisible(false)]
  internal sealed class GlobalErrorTextsConverter : ExpandableObjectConverter
  {
    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
      if (destinationType == typeof(InstanceDescriptor))
        return true;
      return base.CanConvertTo(context, destinationType);
    }

    public override object ConvertTo(ITypeDescriptorContext context, 
      System.Globalization.CultureInfo culture, 
      object value, Type destinationType)
    {
      // The full type name must match exactly; subclasses and other types go to the base
      // conversion.
      if (destinationType == typeof(InstanceDescriptor) && value.GetType().FullName==
        "ObriRex.EntrySet.Extenders.ValidationExtender.GlobalErrorTexts")
        return new InstanceDescriptor(
          typeof(GlobalErrorTexts).GetConstructor(System.Type.EmptyTypes),
          null, false);

      return base.ConvertTo(context, culture, value, destinationType);
    }
  }
}
