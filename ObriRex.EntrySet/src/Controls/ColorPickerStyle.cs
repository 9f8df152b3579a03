/*
 * Holds the colour picker's theme, colours, border, fill, font, shadow and progress style, raising
 * Invalidate from every setter so the owning control repaints. ApplyStyle copies one style onto
 * another through those setters, so each copied value also raises the event. Field initialisers,
 * DefaultValue attributes and the ShouldSerialize methods encode the same defaults and must stay
 * in step. ColorPickerStyleConverter makes the designer recreate the style through its
 * parameterless constructor.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Drawing;
using System.Drawing.Design;

using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
	#region ColorPickerStyle
	/// <summary>
    /// Style of the ColorPicker control
	/// </summary>
	[Serializable]
    [TypeConverter(typeof(ColorPickerStyleConverter))]
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class ColorPickerStyle
	{
        #region Events
        /// <summary>
        /// Raised with this instance as sender after each property set, even when the new value
        /// equals the old one; handlers are not told what changed.
        /// </summary>
        internal event EventHandler Invalidate;
        #endregion

		#region Fields
		Theme m_Theme = Theme.Vista;
		Color m_BorderColor = Color.DarkGray;
		BorderStyle m_BorderStyle = BorderStyle.Solid;
		Color m_BackColor = Color.WhiteSmoke;
		Color m_FadeColor = Color.White;
		FillStyle m_FillStyle = FillStyle.VerticalFading;
		Color m_ForeColor = Color.Black;
		/// <summary>
		/// GenericSansSerif at 8.25 with regular style is the default that ShouldSerializeFont
		/// checks against.
		/// </summary>
		Font m_Font = new Font(FontFamily.GenericSansSerif, 8.25f);
		/// <summary>
		/// Only replacing this object raises Invalidate; this class does not listen to changes
		/// inside it.
		/// </summary>
		ControlProgressStyle m_ProgressStyle = new ControlProgressStyle();
		Shadow m_Shadow = Shadow.None;
		#endregion

        #region Constructor
        /// <summary>
        /// ColorPickerStyle
        /// </summary>
        public ColorPickerStyle()
        {

        }
        #endregion

        #region Public - Methods
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString() 
        { 
            return String.Empty; 
        }

        #endregion

		#region Event handlers
		/// <summary>
		/// Re-raises Invalidate with this style as the sender in place of the original one.
		/// </summary>
		void m_CalendarStyle_Invalidate(object sender, EventArgs e)
		{
			if (this.Invalidate != null)
				this.Invalidate(this, EventArgs.Empty);
		}

		void m_ItemStyle_Invalidate(object sender, EventArgs e)
		{
			if (this.Invalidate != null)
				this.Invalidate(this, EventArgs.Empty);
		}
		#endregion

		#region Public - Properties
		/// <summary>
		/// Gets or sets the shadow
		/// </summary>
		[Description("Gets or sets the shadow.")]
		[DefaultValue(Shadow.None)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Shadow Shadow
		{
			get { return m_Shadow; }
			set 
			{ 
				m_Shadow = value;
				if (this.Invalidate != null)
					this.Invalidate(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Gets or sets the progress style
		/// </summary>
		[Description("Gets or sets the progress style.")]
        public ControlProgressStyle ProgressStyle
		{
			get { return m_ProgressStyle; }
			set 
			{ 
				m_ProgressStyle = value;
				if (this.Invalidate != null)
					this.Invalidate(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Gets or sets the font of the control
		/// </summary>
		[Description("Gets or sets the font of the control.")]
		public Font Font
		{
			get { return m_Font; }
			set 
			{ 
				m_Font = value;
				if (this.Invalidate != null)
					this.Invalidate(this, EventArgs.Empty);
			}
		}
		private bool ShouldSerializeFont()
		{
			// A null font is never serialized. Otherwise the family name, size and style are each
			// compared, so an 8.25 Bold GenericSansSerif font is written because its style differs
			// from Regular, which is 0.
			if (m_Font == null)
				return false;
			if (m_Font.FontFamily.Name != FontFamily.GenericSansSerif.Name ||
				m_Font.Size != 8.25f ||
				m_Font.Style != 0)
				return true;

			return false;
		}
		/// <summary>
		/// Gets or sets the fore color of the control
		/// </summary>
		[Description("Gets or sets the fore color of the control.")]
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color ForeColor
		{
			get { return m_ForeColor; }
			set 
			{ 
				m_ForeColor = value;
				if (this.Invalidate != null)
					this.Invalidate(this, EventArgs.Empty);
			}
		}
		private bool ShouldSerializeForeColor()
		{
			// Compared with the initialiser value; the same rule holds for BorderColor, BackColor
			// and FadeColor below, whose defaults are DarkGray, WhiteSmoke and White.
			return m_ForeColor != Color.Black;
		}
		/// <summary>
		/// Gets or sets the theme of the control
		/// </summary>
		[Description("Gets or sets the theme of the control.")]
		[DefaultValue(Theme.Vista)]
        public Theme Theme
		{
			get { return m_Theme; }
			set 
			{ 
				// Theme only raises Invalidate; nothing else in this style depends on it.
				m_Theme = value;
				if (this.Invalidate != null)
					this.Invalidate(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Gets or sets the border color of the control
		/// </summary>
		[Description("Gets or sets the border color of the control.")]
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color BorderColor
		{
			get { return m_BorderColor; }
			set 
			{ 
				m_BorderColor = value;
				if (this.Invalidate != null)
					this.Invalidate(this, EventArgs.Empty);
			}
		}
		private bool ShouldSerializeBorderColor()
		{
			return m_BorderColor != Color.DarkGray;
		}
		/// <summary>
		/// Gets or sets the border style of the control
		/// </summary>
		[Description("Gets or sets the border style of the control.")]
		[DefaultValue(BorderStyle.Solid)]
        public BorderStyle BorderStyle
		{
			get { return m_BorderStyle; }
			set 
			{ 
				m_BorderStyle = value;
				if (this.Invalidate != null)
					this.Invalidate(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Gets or sets the back color of the control
		/// </summary>
		[Description("Gets or sets the back color of the control.")]
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color BackColor
		{
			get { return m_BackColor; }
			set 
			{ 
				m_BackColor = value;
				if (this.Invalidate != null)
					this.Invalidate(this, EventArgs.Empty);
			}
		}
		private bool ShouldSerializeBackColor()
		{
			return m_BackColor != Color.WhiteSmoke;
		}
		/// <summary>
		/// Gets or sets the fade color of the control
		/// </summary>
		[Description("Gets or sets the fade color of the control.")]
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color FadeColor
		{
			get { return m_FadeColor; }
			set 
			{ 
				m_FadeColor = value;
				if (this.Invalidate != null)
					this.Invalidate(this, EventArgs.Empty);
			}
		}
		private bool ShouldSerializeFadeColor()
		{
			return m_FadeColor != Color.White;
		}
		/// <summary>
		/// Gets or sets the fill style of the control
		/// </summary>
		[Description("Gets or sets the fill style of the control.")]
		[DefaultValue(FillStyle.VerticalFading)]
		[Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]
        public FillStyle FillStyle
		{
			get { return m_FillStyle; }
			set 
			{ 
				m_FillStyle = value;
				if (this.Invalidate != null)
					this.Invalidate(this, EventArgs.Empty);
			}
		}
		#endregion

        /// <summary>
        /// ApplyStyle
        /// </summary>
        /// <param name="style"></param>
        public void ApplyStyle(ColorPickerStyle style)
        {
            // Seven properties are copied, each through its setter, so the target raises
            // Invalidate seven times per call when it has subscribers; Font, ProgressStyle and
            // Shadow keep the target's values. A null style throws NullReferenceException at the
            // first read.
            this.BackColor = style.BackColor;
            this.BorderColor = style.BorderColor;
            this.BorderStyle = style.BorderStyle;
            this.FadeColor = style.FadeColor;
            this.FillStyle = style.FillStyle;
            this.ForeColor = style.ForeColor;
            this.Theme = style.Theme;
        }
    }
    #endregion

    #region ColorPickerStyleConverter
    /// <summary>
    /// Type converter of the ColorPicker type
    /// </summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    internal sealed class ColorPickerStyleConverter : ExpandableObjectConverter
    {
        #region Public - Methods

        /// <summary>
        /// CanConvertTo
        /// </summary>
        /// <param name="context"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // InstanceDescriptor support lets the CodeDOM serializer write a constructor call for
            // the style.
            if (destinationType == typeof(InstanceDescriptor))
                return true;

            return base.CanConvertTo(context, destinationType);
        }
        /// <summary>
        /// ConvertTo
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context,
            CultureInfo culture, object value, Type destinationType)
        {
            // The type is matched by its full name, so subclasses go to the base conversion; value
            // must be non-null here.
            if (destinationType == typeof(InstanceDescriptor) &&
                value.GetType().FullName == "ObriRex.EntrySet.Controls.ColorPickerStyle")
            {
                // The two-argument InstanceDescriptor constructor marks the descriptor complete,
                // unlike ButtonStyleConverter, which passes false.
                return new InstanceDescriptor(typeof(ColorPickerStyle).GetConstructor(Type.EmptyTypes), null);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
        #endregion
    }
    #endregion
}
