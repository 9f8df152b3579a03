/*
 * Holds the look of the date picker control, including a nested calendar style and progress style,
 * and raises one Invalidate event whenever the style changes. Every plain property setter raises
 * Invalidate after storing its value. Changes inside the nested calendar style reach the same
 * event through a handler that re-raises it with this object as sender. Field initializers set the
 * defaults that the DefaultValue attributes and ShouldSerialize methods compare against, and
 * DatePickerStyleConverter lets the designer rebuild the object through its parameterless
 * constructor before setting changed properties.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using ObriRex.EntrySet.Design;
using System.Drawing.Design;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;

namespace ObriRex.EntrySet.Controls
{
    [Serializable]
    [TypeConverter(typeof(DatePickerStyleConverter))]
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class DatePickerStyle
    {
        #region Events

        /// <summary>
        /// Internal, so only code in this assembly can subscribe. The sender is always this object,
        /// also for changes that start in the calendar style.
        /// </summary>
        internal event EventHandler Invalidate; 
        #endregion

        #region Construction

        /// <summary>
        /// Field initializers run before the constructor body, so m_CalendarStyle already holds the
        /// default instance when the handler is attached here.
        /// </summary>
        public DatePickerStyle()
        {
            m_CalendarStyle.Invalidate += new EventHandler(m_CalendarStyle_Invalidate);
        }

        #endregion

        #region Methods

        public override string ToString()
        {
            return String.Empty;
        }

        #region Event Handlers

        /// <summary>
        /// Forwards a calendar style change as a change of this style, replacing the sender. A
        /// listener on the outer style therefore needs no subscription on the nested one.
        /// </summary>
        private void m_CalendarStyle_Invalidate(object sender, EventArgs e)
        {
            if (Invalidate != null)
                Invalidate(this, EventArgs.Empty);
        }

        private void m_ItemStyle_Invalidate(object sender, EventArgs e)
        {
            if (Invalidate != null)
                Invalidate(this, EventArgs.Empty);
        }

        #endregion

        #region Properties

        [Description("Gets or sets the style of the calendar.")]
        public DatePickerCalendarStyle CalendarStyle
        {
            get { return m_CalendarStyle; }
            // The handler is removed from the old instance before the swap, so a replaced calendar
            // style no longer raises this object's event. Null is accepted and simply leaves no
            // subscription. Unlike the other setters, this one raises no Invalidate itself.
            set 
            {
                if (m_CalendarStyle != null)
                    m_CalendarStyle.Invalidate -= new EventHandler(m_CalendarStyle_Invalidate);
                m_CalendarStyle = value;
                if (m_CalendarStyle != null)
                    m_CalendarStyle.Invalidate += new EventHandler(m_CalendarStyle_Invalidate);
            }
        }

        [Description("Gets or sets the font of the control.")]
        public Font Font
        {
            get { return m_Font; }
            set 
            {
                m_Font = value;
                if (Invalidate != null)
                    Invalidate(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A null font is never written out. Otherwise the font counts as changed if its family
        /// name, size or style differs from the default built in the field initializer. For
        /// example, the same family at 9 points, or at 8.25 points in bold, returns true, while the
        /// default instance returns false.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            if (m_Font == null)
                return false;
            return (m_Font.FontFamily.Name != FontFamily.GenericSansSerif.Name ||
                    m_Font.Size != 8.25f ||
                    m_Font.Style != FontStyle.Regular);

        }

        [Description("Gets or sets the fore color of the control.")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color ForeColor
        {
            get { return m_ForeColor; }
            set 
            { 
                m_ForeColor = value;
                if (Invalidate != null)
                    Invalidate(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Color equality also compares how the color was made, so Color.FromArgb(0, 0, 0) is not
        /// equal to Color.Black here and is written out.
        /// </summary>
        private bool ShouldSerializeForeColor()
        {
            return (m_ForeColor != Color.Black);
        }

        /// <summary>
        /// DefaultValue must match the field initializer so the designer can tell a changed value
        /// from the default and reset it. Theme, BorderStyle, FillStyle and Shadow use this
        /// attribute instead of a ShouldSerialize method.
        /// </summary>
        [DefaultValue(Theme.Office2003)]
        [Description("Gets or sets the theme of the control.")]
        public Theme Theme
        {
            get { return m_Theme; }
            set 
            { 
                m_Theme = value;
                if (Invalidate != null)
                    Invalidate(this, EventArgs.Empty);
            }
        }

        [Description("Gets or sets the border color of the control.")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color BorderColor
        {
            get { return m_BorderColor; }
            set 
            { 
                m_BorderColor = value;
                if (Invalidate != null)
                    Invalidate(this, EventArgs.Empty);
            }
        }

        private bool ShouldSerializeBorderColor()
        {
            return m_BorderColor != Color.DarkGray;
        }

        [DefaultValue(BorderStyle.ThinLightShadow)]
        [Description("Gets or sets the border style of the control.")]
        public BorderStyle BorderStyle
        {
            get { return m_BorderStyle; }
            set 
            {
                m_BorderStyle = value;
                if (Invalidate != null)
                    Invalidate(this, EventArgs.Empty);
            }
        }

        [Description("Gets or sets the back color of the control.")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color BackColor
        {
            get { return m_BackColor; }
            set 
            {
                m_BackColor = value;
                if (Invalidate != null)
                    Invalidate(this, EventArgs.Empty);
            }
        }

        private bool ShouldSerializeBackColor()
        {
            return m_BackColor != Color.WhiteSmoke;
        }

        [Description("Gets or sets the fade color of the control.")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color FadeColor
        {
            get { return m_FadeColor; }
            set 
            {
                m_FadeColor = value;
                if (Invalidate != null)
                    Invalidate(this, EventArgs.Empty);
            }
        }

        private bool ShouldSerializeFadeColor()
        {
            return m_FadeColor != Color.White;
        }

        [DefaultValue(FillStyle.Solid)]
        [Description("Gets or sets the fill style of the control.")]
        [Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]  
        public FillStyle FillStyle
        {
            get { return m_FillStyle; }
            set 
            {
                m_FillStyle = value;
                if (Invalidate != null)
                    Invalidate(this, EventArgs.Empty);
            }
        }


        [DefaultValue(Shadow.None)]
        [Description("Gets or sets the shadow of the control.")]
        public Shadow Shadow
        {
            get { return m_Shadow; }
            set
            {
                m_Shadow = value;
                if (Invalidate != null)
                    Invalidate(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Content visibility makes the designer write the nested object's own properties rather
        /// than assign a new instance to this property.
        /// </summary>
        [Description("Gets or sets the style of the progress shown behind the value.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ControlProgressStyle ProgressStyle
        {
            get { return m_ProgressStyle; }
            set
            {
                // A null value is replaced with a fresh default instance. Since the field also
                // starts non-null, this property never returns null.
                m_ProgressStyle = value == null ? new ControlProgressStyle() : value;
                if (Invalidate != null)
                    Invalidate(this, EventArgs.Empty);
            }
        }

        #endregion

        #endregion

        #region Apply Style

       
        /// <summary>
        /// Copies seven appearance values from the given style, leaving this object's Font, Shadow,
        /// ProgressStyle and CalendarStyle unchanged. Each assignment goes through a setter, so
        /// Invalidate is raised seven times, even for equal values. A null style throws
        /// NullReferenceException at the first read.
        /// </summary>
        public void ApplyStyle(DatePickerStyle style)
        {
            this.BackColor = style.BackColor;
            this.BorderColor = style.BorderColor;
            this.BorderStyle = style.BorderStyle;
            this.FadeColor = style.FadeColor;
            this.FillStyle = style.FillStyle;
            this.ForeColor = style.ForeColor;
            this.Theme = style.Theme;
        }

        #endregion

        #region Variables

        private Theme m_Theme = Theme.Office2003;
        private Color m_BorderColor = Color.DarkGray;
        private BorderStyle m_BorderStyle = BorderStyle.ThinLightShadow;
        private Color m_BackColor = Color.WhiteSmoke;
        private Color m_FadeColor = Color.White;
        private FillStyle m_FillStyle = FillStyle.Solid;
        private Color m_ForeColor = Color.Black;
        private Font m_Font = new Font(FontFamily.GenericSansSerif, 8.25f);
        private DatePickerCalendarStyle m_CalendarStyle = new DatePickerCalendarStyle(); 
        private Shadow m_Shadow = Shadow.None;
        private ControlProgressStyle m_ProgressStyle = new ControlProgressStyle();

        #endregion
    }
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal sealed class DatePickerStyleConverter : ExpandableObjectConverter
    {
        #region Methods

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == null)
            {
                throw new ArgumentNullException("null argument");
            }
            if (destinationType == typeof(InstanceDescriptor))
            {
                // As in the calendar style converter, the parameterless constructor with
                // isComplete false makes the designer emit a bare constructor call and then set
                // each property that differs from its default.
                ConstructorInfo ctor = typeof(DatePickerStyle).GetConstructor(Type.EmptyTypes);
                if (ctor != null)
                {
                    return new InstanceDescriptor(ctor, null, false);
                }
            }
            
            return base.ConvertTo(context, culture, value, destinationType);
        }

        #endregion
    }
}
