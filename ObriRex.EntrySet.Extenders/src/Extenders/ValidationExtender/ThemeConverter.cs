/*
 * Converter for Theme values: the property grid expands them, and code serialization gets an
 * InstanceDescriptor built on Theme's public parameterless constructor. Other conversions go to
 * ExpandableObjectConverter.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{

	[
	#region Attributes
	ToolboxItem(false),
	DesignTimeVisible(false),
	Serializable()
	#endregion
	]
	sealed class ThemeConverter : ExpandableObjectConverter
	{
		#region Converter
		public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType )
		{
			#region CanonversionTo
			// True for InstanceDescriptor is what makes the designer's code serializer call
			// ConvertTo for themes.
			if ( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor ) )
			{
				return true;
			}
			return base.CanConvertTo( context, destinationType );
			#endregion
		}
		public override object ConvertTo( ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType )
		{
			#region ConvertTo
			if ( destinationType == null )
			{
				throw new ArgumentNullException( "null argument" );
			}
			if ( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor ) )
			{
				ConstructorInfo ctor = typeof( Theme ).GetConstructor( Type.EmptyTypes );
				// If Theme has no public parameterless constructor, the request falls through to
				// the base converter.
				if ( ctor != null )
				{
					// The value being converted is not used. Each theme is written as new Theme(),
					// and because isComplete is false, its properties follow as separate
					// assignments.
					return new System.ComponentModel.Design.Serialization.InstanceDescriptor( ctor, null, false );
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
			#endregion
		}
		#endregion
	}
}
