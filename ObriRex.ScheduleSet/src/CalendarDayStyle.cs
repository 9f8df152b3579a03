using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Globalization;
using ObriRex.ScheduleSet.Calendars.Common;
using ObriRex.ScheduleSet.Design;

namespace ObriRex.ScheduleSet.Calendars {
	/// <summary>
	/// The style used to format <see cref="Calendar"/> days.
	/// </summary>
    [Serializable]
    [DesignTimeVisible(false)]
    [TypeConverter(typeof(CalendarDayStyleConverter))]
    [ToolboxItem(false)]
    public class CalendarDayStyle : CalendarLabelStyleTemplate
    {
        #region private fields

        private Font m_Font = new Font("Microsoft Sans Serif", 8.25f);
        private Color m_UnderlineColor = Color.Red;
        private UnderlineStyle m_UnderlineStyle = ObriRex.ScheduleSet.UnderlineStyle.Solid;

        #endregion private fields

        #region public constructor

        /// <summary>
        /// Creates new instance of the <see cref="CalendarDayStyle"/> class.
        /// </summary>
        public CalendarDayStyle()
        {
            // These defaults are set before base.SetDefaults is called. Moving them after the call
            // would leave SetDefaults working with whatever the fields held before.
            m_DefaultBackColor = Color.Cornsilk;
            m_DefaultBorderColor = Color.Khaki;
            m_DefaultBorder = ObriRex.ScheduleSet.BorderStyle.Solid;

            m_DefaultFadeColor = Color.Khaki;
            m_DefaultFillStyle = ObriRex.ScheduleSet.FillStyle.VerticalFading;

            m_DefaultForeColor = Color.Black;

            base.SetDefaults();
        }

        #endregion public constructor

        /// <summary>
		/// Applies calendar day style information.
		/// </summary>
		/// <param name="style">A <see cref="CalendarDayStyle"/> used to fill day style information.</param>
		public void ApplyStyle(CalendarDayStyle style)
		{
            // A new Font is made with the source's style, so this style never shares the
            // source's Font object.
            m_Font = new Font(style.Font, style.Font.Style);
            // Fields are written directly, so the Refresh and Invalidate calls in the setters do
            // not run here; only what base.ApplyStyle does follows.
            m_UnderlineColor = style.UnderlineColor;
            m_UnderlineStyle = style.UnderlineStyle;

            base.ApplyStyle((CalendarLabelStyleTemplate)style);
        }

        #region public properties

        /// <summary>
        /// Gets or sets the font of the control.
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the font of the control.")]
        public Font Font
        {
            get
            {
                return m_Font;
            }
            set
            {
                m_Font = value;
                // A font change calls Refresh, while the underline setters only call Invalidate.
                Refresh();
            }
        }

        /// <summary>
        /// Gets or sets the underline color.
        /// </summary>
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Description("Calendar day underline color")]
        public Color UnderlineColor 
        {
            get
            { 
                return m_UnderlineColor;
            }
            set
            {
                m_UnderlineColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Found by name by the designer. Color equality also compares known-color identity, so a
        /// red built with Color.FromArgb(255, 0, 0) is not equal to Color.Red and is still
        /// serialized.
        /// </summary>
        private bool ShouldSerializeUnderlineColor()
        {
            return m_UnderlineColor != Color.Red;
        }

        /// <summary>
        /// Keep this value the same as the field initializer and ShouldSerializeUnderlineColor.
        /// </summary>
        private void ResetUnderlineColor()
        {
            m_UnderlineColor = Color.Red;
        }

        /// <summary>
        /// Gets or sets the underline style.
        /// </summary>
        [DefaultValue(UnderlineStyle.Solid)]
        [Description("Calendar day underline style")]
        public UnderlineStyle UnderlineStyle 
        {
            get
            {
                return m_UnderlineStyle;
            }
            set
            {
                m_UnderlineStyle = value;
                Invalidate();
            }
        }

        #endregion public properties
    }


    /// <summary>
	/// Internal class representing <see cref="CalendarDayStyle"/> converter.
	/// It is designed to reduce serialization overhead.
	/// </summary>
    [Serializable]
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal sealed class CalendarDayStyleConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Returns whether this converter can convert the object to the specified type.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // InstanceDescriptor support lets the designer write the style as constructor code.
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Converts the given value object to the specified type.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only an exact CalendarDayStyle, compared by full type name, gets the descriptor;
            // derived styles fall through to the base conversion.
            if (destinationType == typeof(InstanceDescriptor) &&
                value.GetType().FullName == typeof(CalendarDayStyle).FullName)
            {
                // The parameterless constructor with isComplete false: the generated code creates
                // a new style, then sets each property that differs from its default.
                return new InstanceDescriptor(typeof(CalendarDayStyle).GetConstructor(Type.EmptyTypes), null, false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
