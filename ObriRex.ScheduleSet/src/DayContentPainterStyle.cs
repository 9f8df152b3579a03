/*
 * Holds the fonts and colors used to paint day content and raises the internal InvalidateStyle
 * event whenever a property setter runs, so subscribers can repaint. A companion
 * ExpandableObjectConverter lets the property grid expand the style. It also gives designer
 * serialization an InstanceDescriptor that rebuilds the style through the parameterless
 * constructor.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;

namespace ObriRex.ScheduleSet.Calendars
{
    [Serializable]
    [TypeConverter(typeof(DayContentPainterStyleConverter))]
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    public class DayContentPainterStyle
    {
        public DayContentPainterStyle()
        {
        }

        #region Members

        /// <summary>
        /// Defaults: date and description text use 7-point generic sans-serif, main text uses
        /// 8-point, and all colors are black.
        /// </summary>
        private Font m_DateFont = new Font(FontFamily.GenericSansSerif, 7.0f);
        private Font m_TextFont = new Font(FontFamily.GenericSansSerif, 8.0f);
        private Font m_DescriptionFont = new Font(FontFamily.GenericSansSerif, 7.0f);

        private Color m_DateColor = Color.Black;
        private Color m_TextColor = Color.Black;
        private Color m_DescriptionColor = Color.Black;
        private Color m_DividerColor = Color.Black;


        #endregion

        #region Events

        /// <summary>
        /// Raised from Invalidate after every property assignment, including an assignment of an
        /// unchanged value.
        /// </summary>
        internal event EventHandler InvalidateStyle;
        protected void Invalidate()
        {
            // Checked for null so that a style with no subscribers can still be changed.
            if (InvalidateStyle != null)
                InvalidateStyle(this, new EventArgs());
        }
        #endregion

        #region Overrides

        public void ApplyStyle(DayContentPainterStyle style)
        {
            Invalidate();


        }
        /// <summary>
        /// Returns an empty string, so the property grid shows no summary text beside the
        /// expandable entry.
        /// </summary>
        public override string ToString()
        {
            return String.Empty;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Each font and color setter stores the value as given, with no null or equality check,
        /// and then calls Invalidate.
        /// </summary>
        public Font DateFont
        {
            get
            {
                return m_DateFont;
            }
            set
            {
                m_DateFont = value;
                Invalidate();
            }
        }
        public Font TextFont
        {
            get
            {
                return m_TextFont;
            }
            set
            {
                m_TextFont = value;
                Invalidate();
            }
        }

        public Font DescriptionFont
        {
            get
            {
                return m_DescriptionFont;
            }
            set
            {
                m_DescriptionFont = value;
                Invalidate();
            }
        }
        /// <summary>
        /// The Editor attribute makes the designer edit this color with ColorUIEditor instead of
        /// the default color editor.
        /// </summary>
        [Editor(typeof(ObriRex.ScheduleSet.Design.ColorUIEditor), typeof(UITypeEditor))]
        public Color DateColor
        {
            get
            {
                return m_DateColor;
            }
            set
            {
                m_DateColor = value;
                Invalidate();
            }
        }
        [Editor(typeof(ObriRex.ScheduleSet.Design.ColorUIEditor), typeof(UITypeEditor))]
        public Color TextColor
        {
            get
            {
                return m_TextColor;
            }
            set
            {
                m_TextColor = value;
                Invalidate();
            }
        }
        [Editor(typeof(ObriRex.ScheduleSet.Design.ColorUIEditor), typeof(UITypeEditor))]
        public Color DescriptionColor
        {
            get
            {
                return m_DescriptionColor;
            }
            set
            {
                m_DescriptionColor = value;
                Invalidate();
            }
        }
        [Editor(typeof(ObriRex.ScheduleSet.Design.ColorUIEditor), typeof(UITypeEditor))]
        public Color DividerColor
        {
            get
            {
                return m_DividerColor;
            }
            set
            {
                m_DividerColor = value;
                Invalidate();
            }
        }
        #endregion

    }

    #region DayContentPainterStyleConverter

    [Serializable]
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal sealed class DayContentPainterStyleConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Reporting InstanceDescriptor support lets the code serializer call ConvertTo to
            // learn how to recreate the style in generated code.
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // The type is matched by its full name string, so a subclass of DayContentPainterStyle
            // falls through to the base converter.
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) &&
                value.GetType().FullName == "ObriRex.ScheduleSet.Calendars.DayContentPainterStyle")
            {
                System.Reflection.ConstructorInfo ci = typeof(ObriRex.ScheduleSet.Calendars.DayContentPainterStyle).GetConstructor(Type.EmptyTypes);
                // The parameterless constructor is used with null arguments and isComplete set to
                // false. The descriptor creates a default instance, and the serializer still
                // writes out the individual property values.
                return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, null, false);
            } 
            return base.ConvertTo(context, culture, value, destinationType);

        }
    }


    #endregion
}
