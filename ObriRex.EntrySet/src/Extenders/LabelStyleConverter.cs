/*
 * Lets the designer expand a LabelStyle in the property grid and turn it into code through an
 * InstanceDescriptor.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace ObriRex.EntrySet.Extenders {
	[DesignTimeVisible(false)]
	[System.Serializable]
	[ToolboxItem( false )]
	internal sealed class LabelStyleConverter : ExpandableObjectConverter {
		public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType ) {
			if( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor ) ) {
				return true;
			}

			// Always call the base to see if it can perform the conversion.
			return base.CanConvertTo( context, destinationType );
		}
		public override object ConvertTo( ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType ) {
			// The descriptor names the parameterless constructor with no arguments and is marked
			// incomplete. Generated code therefore creates a fresh LabelStyle, and the designer
			// then writes its properties one by one. Any other value or target type goes to the
			// base converter.
			if( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor ) && value.GetType().FullName == "ObriRex.EntrySet.Extenders.LabelStyle" ) {
				ConstructorInfo ci = typeof( LabelStyle ).GetConstructor( Type.EmptyTypes );

				// Return the instance descriptor.
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor( ci, null, false );
			}
			return base.ConvertTo( context, culture, value, destinationType );
		}
	}
}
