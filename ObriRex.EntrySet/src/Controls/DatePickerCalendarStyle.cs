/*
 * Holds the fonts and colours of a date picker's calendar part as one settings object, which the
 * designer shows as an expandable property. Each property setter stores its value and then raises
 * the internal Invalidate event so a subscriber can repaint. The private ShouldSerialize methods
 * compare colours with the defaults set in the constructor. The converter below has the code
 * serializer rebuild the object with its parameterless constructor and then assign the properties
 * that differ from those defaults.
 */
#region Using

using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Reflection;

#endregion Using

namespace ObriRex.EntrySet.Controls
{
    [Serializable]
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [TypeConverter(typeof(DatePickerCalendarStyleConverter))]
    public class DatePickerCalendarStyle
    {
        /// <summary>
        /// Sets the defaults that the ShouldSerialize methods compare against. The colours are
        /// system colours, so they track the current Windows colour scheme rather than being fixed
        /// ARGB values.
        /// </summary>
        public DatePickerCalendarStyle()
        {
            this.m_Font = new Font(FontFamily.GenericSansSerif, 8.25f);
            this.m_ForeColor = SystemColors.ControlText;
            this.m_MonthBackColor = SystemColors.Window;
            this.m_TitleBackColor = SystemColors.ActiveCaption;
            this.m_TitleForeColor = SystemColors.ActiveCaptionText;
            this.m_TrailingForeColor = SystemColors.GrayText;
        }

        /// <summary>
        /// Returns true only when the month back colour differs from SystemColors.Window.
        /// System.Drawing.Color equality also compares known-colour identity, so an ARGB colour
        /// that matches the current window colour still compares unequal and counts as changed.
        /// </summary>
        private Boolean ShouldSerializeMonthBackColor()
        {
            return this.m_MonthBackColor != SystemColors.Window;
        }
        /// <summary>
        /// These private methods are found by name through reflection by the designer, which writes
        /// a property into generated code only when its method returns true.
        /// </summary>
        private Boolean ShouldSerializeForeColor()
        {
            return this.m_ForeColor != SystemColors.ControlText;
        }
        private Boolean ShouldSerializeTitleBackColor()
        {
            return this.m_TitleBackColor != SystemColors.ActiveCaption;
        }
        private Boolean ShouldSerializeTitleForeColor()
        {
            return this.m_TitleForeColor != SystemColors.ActiveCaptionText;
        }
        private Boolean ShouldSerializeTrailingForeColor()
        {
            return this.m_TrailingForeColor != SystemColors.GrayText;
        }

        /// <summary>
        /// Returns an empty string so the collapsed property-grid row for this object shows no text
        /// instead of the type name.
        /// </summary>
        public override string ToString()
        {
            return String.Empty;
        }

        /// <summary>
        /// Raised by every property setter after the field is stored, with this instance as sender
        /// and EventArgs.Empty. Being internal, it can only be subscribed to from this assembly;
        /// with no subscriber, the setters just store the value.
        /// </summary>
        internal event EventHandler Invalidate;

        /// <summary>
        /// Gets or sets the font of the calendar part
        /// </summary>
        [Description("Gets or sets the font of the calendar part")]
        public Font Font
        {
            get { return this.m_Font; }
            // No comparison is made, so assigning the same font again still raises Invalidate.
            set
            {
                this.m_Font = value;
                if (this.Invalidate != null) this.Invalidate(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the fore color of the calendar part
        /// </summary>
        [Description("Gets or sets the fore color of the calendar part")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color ForeColor
        {
            get { return this.m_ForeColor; }
            set
            {
                this.m_ForeColor = value;
                if (this.Invalidate != null) this.Invalidate(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the month back color of the calendar part
        /// </summary>
        [Description("Gets or sets the month back color of the calendar part")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color BackColor
        {
            get { return this.m_MonthBackColor; }
            set
            {
                this.m_MonthBackColor = value;
                if (this.Invalidate != null) this.Invalidate(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the title back color of the calendar part
        /// </summary>
        [Description("Gets or sets the title back color of the calendar part")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color TitleBackColor
        {
            get { return this.m_TitleBackColor; }
            set
            {
                this.m_TitleBackColor = value;
                if (this.Invalidate != null) this.Invalidate(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the title fore color of the calendar part
        /// </summary>
        [Description("Gets or sets the title fore color of the calendar part")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color TitleForeColor
        {
            get { return this.m_TitleForeColor; }
            set
            {
                this.m_TitleForeColor = value;
                if (this.Invalidate != null) this.Invalidate(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the trailing fore color of the calendar part
        /// </summary>
        [Description("Gets or sets the trailing fore color of the calendar part")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color TrailingForeColor
        {
            get { return this.m_TrailingForeColor; }
            set
            {
                this.m_TrailingForeColor = value;
                if (this.Invalidate != null) this.Invalidate(this, EventArgs.Empty);
            }
        }

        private Font m_Font;
        private Color m_ForeColor;
        /// <summary>
        /// Backs the public BackColor property.
        /// </summary>
        private Color m_MonthBackColor;
        private Color m_TitleBackColor;
        private Color m_TitleForeColor;
        private Color m_TrailingForeColor;
    }

    /// <summary>
    /// Adds the InstanceDescriptor conversion that the designer's code serializer needs, on top of
    /// the expandable child rows that ExpandableObjectConverter gives the property grid.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal sealed class DatePickerCalendarStyleConverter : ExpandableObjectConverter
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
            // Only an object whose runtime type's full name is exactly DatePickerCalendarStyle
            // gets a descriptor; a subclass or any other type goes to the base converter.
            if ((destinationType == typeof(InstanceDescriptor)) && value.GetType().FullName == "ObriRex.EntrySet.Controls.DatePickerCalendarStyle")
            {
                ConstructorInfo ctor = typeof(DatePickerCalendarStyle).GetConstructor(Type.EmptyTypes);
                // The false isComplete flag tells the serializer that calling the parameterless
                // constructor does not fully restore the object, so it also emits assignments for
                // the properties that need serializing.
                return new InstanceDescriptor(ctor, null, false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
