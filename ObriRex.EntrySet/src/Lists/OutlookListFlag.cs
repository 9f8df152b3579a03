using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using ObriRex.EntrySet.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Class for OutlookListFlag.
    /// </summary>
    [Serializable, TypeConverter(typeof(OutlookListFlagConverter)), ToolboxItem(false), DesignTimeVisible(false)]
    internal class OutlookListFlag
    {
        /// <summary>
        /// Red is the default colour; ResetColor restores the same value.
        /// </summary>
        private Color m_Color = Color.Red;
        private object m_Data;
        private bool m_Visible;
        private OutlookListFlagAlignment m_FlagAlignment;
        private FlagShape m_FlagStyle;
        internal event EventHandler OnInvalidate;

        /// <summary>
        /// Constructor of OutlookListFlag.
        /// </summary>
        public OutlookListFlag()
        {
            
        }

        ///<overloads>Constructor of OutlookListFlag.</overloads>
        /// <summary>
        /// OutlookListFlag color constructor.
        /// </summary>
        /// <param name="color">Setting flag color.</param>
        public OutlookListFlag(Color color)
        {
            m_Color = color;
        }

        /// <summary>
        /// OutlookListFlag Color and FlagStyle constructor.
        /// </summary>
        /// <param name="color">Setting flag color.</param>
        /// <param name="flagStyle">Setting flag style.</param>
        public OutlookListFlag(Color color, FlagShape flagStyle)
        {
            m_Color = color;
            m_FlagStyle = flagStyle;
        }

        /// <summary>
        /// OutlookListFlag Color and Data constructor.
        /// </summary>
        /// <param name="color">Setting flag color.</param>
        /// <param name="data">Setting flag data.</param>
        public OutlookListFlag(Color color, object data)
        {
            m_Color = color;
            m_Data = data;
        }

        /// <summary>
        /// OutlookListFlag Color, FlagStyle and Data constructor.
        /// </summary>
        /// <param name="color">Setting flag color.</param>
        /// <param name="data">Setting flag data.</param>
        /// <param name="flagStyle">Setting flag style.</param>
        public OutlookListFlag(Color color, FlagShape flagStyle, object data)
        {
            m_Color = color;
            m_Data = data;
            m_FlagStyle = flagStyle;
        }

        /// <summary>
        /// ToString override for OutlookListFlag
        /// </summary>
        /// <returns>String message for ToString when class type.</returns>
        public override string ToString()
        {
            // An empty string keeps the property grid from showing the type name beside the
            // expandable flag.
            return string.Empty;
        }

        private void Invalidate()
        {
            if (OnInvalidate != null) OnInvalidate(this, EventArgs.Empty);
        }

        /// <summary>
        /// Copy the given flag.
        /// </summary>
        /// <param name="flag">Copied flag object.</param>
        public void Copy(OutlookListFlag flag)
        {
            Color = flag.Color;
            Shape = flag.Shape;
            FlagAlignment = flag.FlagAlignment;
            Visible = flag.Visible;
        }

        #region OutlookListFlag Properties
        /// <summary>
        ///  Gets or sets the flag visibility.
        /// </summary>
        [Description("The flag visibility."), DefaultValue(false)]
        public bool Visible
        {
            get
            {
                return m_Visible;
            }
            set
            {
                m_Visible = value;
            }
        }

        /// <summary>
        /// Visible is always written by the designer, even at its default of false.
        /// </summary>
        private bool ShouldSerializeVisible()
        {
            return true;
        }

        private void ResetVisible()
        {
            m_Visible = false;
        }

        /// <summary>
        /// Gets or sets the align flag in the list.
        /// </summary>
        [DefaultValue(OutlookListFlagAlignment.Left), Description("The flag align.")]
        public OutlookListFlagAlignment FlagAlignment
        {
            get
            {
                return m_FlagAlignment;
            }
            set
            {
                m_FlagAlignment = value;
            }
        }

        private void ResetFlagAlignment()
        {
            m_FlagAlignment = OutlookListFlagAlignment.Left;
        }

        /// <summary>
        /// Gets or sets the color of flag.
        /// </summary>
        [Description("The flag color."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color Color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        /// <summary>
        /// Colour, data and shape are written only for a visible flag, so the settings of a hidden
        /// flag are lost on save.
        /// </summary>
        private bool ShouldSerializeColor()
        {
            return m_Visible;
        }

        private void ResetColor()
        {
            m_Color = Color.Red;
        }

        /// <summary>
        /// Gets or sets the value associated with the Flag.
        /// </summary>
        [Description("The value associated with the Flag."), DefaultValue(null), TypeConverter(typeof(StringConverter))]
        public object Data
        {
            get { return m_Data; }
            set { m_Data = value; }
        }

        private bool ShouldSerializeData()
        {
            return m_Visible;
        }

        private void ResetData()
        {
            m_Data = null;
        }

        /// <summary>
        /// Gets or sets style flag of the OutlookListFlag.
        /// </summary>
        [Description("The style of the Flag.")]
        public FlagShape Shape
        {
            get
            {
                return m_FlagStyle;
            }
            set
            {
                m_FlagStyle = value;
            }
        }

        private bool ShouldSerializeShape()
        {
            return m_Visible;
        }

        /// <summary>
        /// The name does not match the Shape property, so the designer does not pick this up as
        /// Shape's reset.
        /// </summary>
        private void ResetFlagStyle()
        {
            m_FlagStyle = FlagShape.Flag;
        }
        #endregion
    }

    /// <summary>
    /// Class for OutlookListFlagConverter
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false), Serializable]
    internal sealed class OutlookListFlagConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Only the exact flag type is described by the parameterless constructor; the designer
            // then sets the properties one by one. Derived types go to the base converter.
            if (destinationType == typeof(InstanceDescriptor) && value.GetType().FullName == "ObriRex.EntrySet.Lists.OutlookListFlag")
            {
                ConstructorInfo ci = typeof(OutlookListFlag).GetConstructor(Type.EmptyTypes);
                return new InstanceDescriptor(ci, null, false);
            }
            else
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }
    }
}
