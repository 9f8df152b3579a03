/*
 * Lets ListValidator values expand in the property grid and be serialized into code as a
 * parameterless constructor call, with their properties written afterwards.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{

	/// <summary>
	/// Converts ListValidator object to Code Serializable code
	/// </summary>
	[Serializable]
	internal sealed class ListValidatorConverter: ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if(destinationType==typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true;
			return base.CanConvertTo(context,destinationType);
		}

		public override Object ConvertTo(ITypeDescriptorContext context,System.Globalization.CultureInfo culture, Object value,Type destinationType)
		{
			if(destinationType==null)
				throw new ArgumentNullException("null argument");

			// Only InstanceDescriptor is handled here; other targets go to the base converter.
			if(destinationType==typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{

				ConstructorInfo ci=typeof(ListValidator).GetConstructor(new Type[]{});
				if(ci!=null)
					return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci,new object[]{},false);
			}
			return base.ConvertTo(context,culture,value,destinationType);
		}
	}
}
