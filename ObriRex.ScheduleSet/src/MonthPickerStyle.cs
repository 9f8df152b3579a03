/*
 * MonthPickerStyle adds a font, a shape and a nested month selector style on top of the base label
 * style's colors, border and fill. A new instance sets its base defaults, then creates its own
 * selector style; ApplyStyle copies another instance's settings into it. MonthPickerStyleConverter
 * lets the designer serialize an instance as a call to its parameterless constructor, with its
 * properties written separately.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

namespace ObriRex.ScheduleSet.Calendars
{
    /// <summary>
    /// Implements style for the MonthPicker control.
    /// </summary>
    [ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisible(false)]
    [System.Serializable()]
    [TypeConverter(typeof(MonthPickerStyleConverter))]
    public class MonthPickerStyle : CalendarLabelStyleTemplate, System.IDisposable
    {
        private MonthSelectorStyle m_SelectorStyle;
        private Font m_Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
        private Shape m_Shape;

        public MonthPickerStyle()
        {
            // The base default color, border and fill fields are assigned before SetDefaults runs.
            this.m_DefaultBackColor = System.Drawing.Color.White;
            this.m_DefaultBorderColor = System.Drawing.Color.Gray;
            this.m_DefaultBorder = BorderStyle.Solid;
            this.m_DefaultFadeColor = System.Drawing.Color.LemonChiffon;
            this.m_DefaultFillStyle = FillStyle.Flat;
            this.m_DefaultForeColor = System.Drawing.Color.Black;
            this.SetDefaults();
            this.MonthSelectorStyle = new MonthSelectorStyle();

        }

        /// <summary>
        /// The Font is rebuilt from the source's font and style, so this style gets its own Font
        /// instance. MonthSelectorStyle is a reference assignment, so afterwards both styles refer
        /// to the same selector object. Fields are set directly, so Refresh is not called for the
        /// font or shape.
        /// </summary>
        public void ApplyStyle(MonthPickerStyle style)
        {
            base.ApplyStyle(style);

            // Copies the family, size and style of the source font into a new Font.
            this.m_Font = new Font(style.Font, style.Font.Style);
            this.m_Shape = style.Shape;

            this.MonthSelectorStyle = style.MonthSelectorStyle;
        }

        /// <summary>
        /// Font for the display text.
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the font of the control.")]
        public Font Font
        {
            get { return m_Font; }
            // Font and Shape call Refresh when set, but MonthSelectorStyle does not.
            set { this.m_Font = value; this.Refresh(); }
        }

        /// <summary>
        /// Gets or sets the style of the MonthPickerStyle Selector.
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the style of the TimePicker clock.")]
        public MonthSelectorStyle MonthSelectorStyle
        {
            get
            {
                return this.m_SelectorStyle;
            }
            set
            {
                this.m_SelectorStyle = value;
            }
        }

        /// <summary>
        /// Gets or sets the shape for the control
        /// </summary>
        [System.ComponentModel.Description("Shape for the control")]
        [DefaultValue(Shape.Classic)]
        public Shape Shape
        {
            get {return this.m_Shape; }
            set { this.m_Shape = value; this.Refresh(); }
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes and clears the selector style, clears the font field, then disposes the base;
        /// after this, Font and MonthSelectorStyle both return null.
        /// </summary>
        public void Dispose()
        {
            if (this.m_SelectorStyle != null)
            {
                this.m_SelectorStyle.Dispose();
                this.m_SelectorStyle = null;
            }

            if (this.m_Font != null)
            {
                this.m_Font = null;
            }


            base.Dispose();
        }

        #endregion
    }

    /// <summary>
    /// Internal Class to Convert This Class.
    /// </summary>

    [ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisible(false)]
    [System.Serializable()]
    internal sealed class MonthPickerStyleConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(
        ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);

        }

        public override object ConvertTo(ITypeDescriptorContext context,
                 CultureInfo culture, object value, Type destinationType)
        {
            // The type is compared by full name, so a subclass instance falls through to the base
            // converter. The InstanceDescriptor has no arguments and isComplete set to false, so
            // the designer emits a constructor call and then serializes the remaining properties
            // itself.
            if (destinationType == typeof(InstanceDescriptor) &&
                (value.GetType().FullName ==
                "ObriRex.ScheduleSet.Calendars.MonthPickerStyle"))
            {
                return new System.ComponentModel.Design.Serialization.
                InstanceDescriptor(typeof(MonthPickerStyle).
                GetConstructor(System.Type.EmptyTypes), null, false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
