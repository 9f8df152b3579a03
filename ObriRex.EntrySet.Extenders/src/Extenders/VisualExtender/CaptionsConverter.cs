/*
 * Lets the designer write a Captions value as a call to its public parameterless constructor. The
 * descriptor is marked incomplete, so the serializer then writes the changed properties one by
 * one. CanConvertTo announces InstanceDescriptor and ConvertTo builds it, while every other
 * destination goes to ExpandableObjectConverter.
 */
using System;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Serialization;

using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
	/// <summary>
	/// captionsConverter.
	/// </summary>
	[ToolboxItem(false)]
   [DesignTimeVisible(false)]
	[Serializable]
	internal sealed class CaptionsConverter : ExpandableObjectConverter
   {
	  /// <summary>
	  /// CanConvertTo.
	  /// </summary>
      public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
      {
         if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
           return true;
         return base.CanConvertTo(context, destinationType);
      }
      
	  /// <summary>
	  /// ConvertTo.
	  /// </summary>
      public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
      {
         if (destinationType == null)
           throw new ArgumentNullException("null argument");
         if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
         {
           // The value passed in is never read, so every Captions gets the same constructor call
           // and its state travels only in the property assignments. Without a public
           // parameterless constructor, ci is null and the request falls to the base conversion.
           System.Reflection.ConstructorInfo ci = typeof(Captions).GetConstructor(Type.EmptyTypes);
           if (ci != null)
             return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, null, false);
         }
         return base.ConvertTo(context, culture, value, destinationType);
      }

   }
}
