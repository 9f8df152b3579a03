/*
 * Tells the design-time serializer how to rebuild navigator group objects as constructor calls.
 * CanConvertTo adds InstanceDescriptor as a target. ConvertTo accepts three group types only,
 * matched by their exact full type names. For each, it looks up a public constructor by parameter
 * list and packs the group's current property values into an InstanceDescriptor. Anything else,
 * and any case where no matching constructor is found, goes to the base expandable-object
 * conversion.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

using ObriRex.ActionSet.Navigators.Items;

namespace ObriRex.ActionSet.Navigators.Design
{
    internal sealed class GroupInfoConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType )
        {
            // Saying yes here lets the designer ask ConvertTo for a constructor-based description
            // instead of falling back to property-by-property output.
            if( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor ) )
            {
                return true;
            }
            return base.CanConvertTo( context, destinationType );
        }

        public override object ConvertTo( ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType )
        {
            if( destinationType == null )
            {
                throw new ArgumentNullException("null argument");
            }
            // The full-name test is exact, so a subclass of these groups with any other name skips
            // this block and gets the base conversion.
            if( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor ) && 
                ( value.GetType().FullName == "ObriRex.ActionSet.Navigators.Items.NavigatorControlGroup" || 
                value.GetType().FullName == "ObriRex.ActionSet.Navigators.Items.NavigatorGroup" || 
                value.GetType().FullName == "ObriRex.ActionSet.Navigators.Items.NavigatorGroupBase" ) )
            {
                // The tests run from the type with the most constructor arguments down to the base
                // type. If a constructor lookup returns null, control falls through to the next
                // test and finally to the base conversion.
                if( value is NavigatorControlGroup )
                {
                    if( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor ) )
                    {
                        // The array order (string, Image, bool, Control) must match the argument
                        // order on the next lines: Text, Image, Expanded, Control.
                        ConstructorInfo ci = typeof( NavigatorControlGroup ).GetConstructor( new Type[] { typeof( string ), typeof( Image ), typeof( bool ), typeof( Control ) } );
                        if( ci != null )
                        {
                            NavigatorControlGroup c = (NavigatorControlGroup)value;
                            // Passing true marks the descriptor as complete, so the serializer
                            // emits only the constructor call and sets no further properties
                            // afterwards.
                            return new System.ComponentModel.Design.Serialization.InstanceDescriptor( ci, new object[] { c.Text, c.Image, c.Expanded, c.Control }, true );
                        }
                    }
                }

                if( value is NavigatorGroup )
                {
                    if( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor ) )
                    {
                        // Same shape as the control group but without the Control argument, so the
                        // hosted control is not part of this description.
                        ConstructorInfo ci = typeof( NavigatorGroup ).GetConstructor( new Type[] { typeof( string ), typeof( Image ), typeof( bool ) } );
                        if( ci != null )
                        {
                            NavigatorGroup c = (NavigatorGroup)value;
                            return new System.ComponentModel.Design.Serialization.InstanceDescriptor( ci, new object[] { c.Text, c.Image, c.Expanded }, true );
                        }
                    }
                }

                if( value is NavigatorGroupBase )
                {
                    if( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor ) )
                    {
                        ConstructorInfo ci = typeof( NavigatorGroupBase ).GetConstructor( new Type[] { typeof( string ), typeof( Image ), typeof( bool ) } );
                        if( ci != null )
                        {
                            NavigatorGroupBase c = (NavigatorGroupBase)value;
                            // The cast is safe because the is-test above has already passed.
                            return new System.ComponentModel.Design.Serialization.InstanceDescriptor( ci, new object[] { c.Text, c.Image, c.Expanded }, true );
                        }
                    }
                }
            }

            return base.ConvertTo( context, culture, value, destinationType );
        }

    }
}
