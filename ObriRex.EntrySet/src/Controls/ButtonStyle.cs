/*
 * Holds a button's colours, fill, font and theme, derives a hover style from the colours, and
 * raises OnInvalidate after each change so the owning control can repaint. Every colour setter and
 * the Theme setter recompute the hover style before raising the event, so a repaint sees matching
 * hover colours. The ShouldSerialize methods and DefaultValue attributes compare against the field
 * initialisers, so those must change together. ButtonStyleConverter lets the Windows Forms
 * designer recreate the object with the parameterless constructor and then write its properties.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Drawing;
using System.Drawing.Design;

using ObriRex.EntrySet.Design;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Controls
{
	#region ButtonStyle
    /// <summary>
    /// Style of the Button control.
    /// </summary>
	[Serializable]
    [TypeConverter(typeof(ButtonStyleConverter))]
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class ButtonStyle
	{
        #region Events
        /// <summary>
        /// Internal, so only code in this assembly can subscribe; a style with no subscribers
        /// changes without notifying anyone.
        /// </summary>
        internal event EventHandler OnInvalidate;
        /// <summary>
        /// Raises the OnInvalidate event
        /// </summary>
        protected void Invalidate()
        {
            // The null check lets a style be changed before any control has subscribed.
            if (this.OnInvalidate != null)
                this.OnInvalidate(this, EventArgs.Empty);
        }
        #endregion

		#region Fields
        /// <summary>
        /// Border color of the button
        /// </summary>
        protected Color m_BorderColor = Color.Black;
        /// <summary>
        /// Back color of the button
        /// </summary>
        protected Color m_BackColor = Color.SkyBlue;
        /// <summary>
        /// Fore color of the button
        /// </summary>
        protected Color m_ForeColor = Color.Black;
        /// <summary>
        /// Fade color of the button (if FillStyle is VerticalFade)
        /// </summary>
        protected Color m_FadeColor = Color.White;
        /// <summary>
        /// Fill style of the button
        /// </summary>
        protected FillStyle m_FillStyle = FillStyle.VerticalFading;
        /// <summary>
        /// Theme of the button
        /// </summary>
        protected ButtonTheme m_Theme = ButtonTheme.Vista;
        /// <summary>
        /// Font of the button
        /// </summary>
        protected Font m_Font = new Font("Microsoft Sans Serif", 8.25f);

        /// <summary>
        /// Hover style for the button
        /// </summary>
        internal ButtonStateStyle m_HoverStyle = new ButtonStateStyle();
        /// <summary>
        /// Disabled style for the button
        /// </summary>
        internal ButtonStateStyle m_DisableStyle = new ButtonStateStyle();
		#endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ButtonStyle()
        {
            // The hover style from the field initialiser is replaced by a fresh one and filled
            // from the default colours. With the default Vista theme, its four colours equal
            // BackColor, BorderColor, FadeColor and ForeColor. The disabled style is only created
            // here; nothing in this class fills it.
            m_HoverStyle = new ButtonStateStyle();
            CalculateHoverStyle();
            m_DisableStyle = new ButtonStateStyle();
        }
        #endregion

        #region Public - Methods
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString() 
        { 
            // An empty string leaves the property grid's summary text for the expandable style
            // blank, since the converter's string conversion falls back to ToString.
            return String.Empty; 
        }

        #endregion

		#region Public - Properties
        /// <summary>
        /// BorderColor
        /// </summary>
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Description("Gets or sets the BorderColor of the button.")]
        public Color BorderColor
        {
            get { return m_BorderColor; }
            set 
            { 
                m_BorderColor = value;
                // The hover colours are recomputed before Invalidate, so the repaint already uses
                // the new derived values; the other colour setters and Theme keep the same order.
                CalculateHoverStyle();

                Invalidate();
            }
        }
        bool ShouldSerializeBorderColor()
        {
            // Color equality also compares how a colour was created, so Color.FromArgb(0, 0, 0)
            // differs from Color.Black and is still serialized.
            return m_BorderColor != Color.Black;
        }
        /// <summary>
        /// BackColor
        /// </summary>
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Description("Gets or sets the BackColor of the button.")]
        public Color BackColor
        {
            get { return m_BackColor; }
            set 
            { 
                m_BackColor = value;
                CalculateHoverStyle();

                Invalidate();
            }
        }
        bool ShouldSerializeBackColor()
        {
            return m_BackColor != Color.SkyBlue;
        }
        /// <summary>
        /// ForeColor
        /// </summary>
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Description("Gets or sets the ForeColor of the button.")]
        public Color ForeColor
        {
            get { return m_ForeColor; }
            set 
            { 
                m_ForeColor = value; 
                CalculateHoverStyle();

                Invalidate();
            }
        }
        bool ShouldSerializeForeColor()
        {
            return m_ForeColor != Color.Black;
        }
        /// <summary>
        /// FadeColor
        /// </summary>
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Description("Gets or sets the FadeColor of the button.")]
        public Color FadeColor
        {
            get { return m_FadeColor; }
            set 
            { 
                m_FadeColor = value;
                CalculateHoverStyle();

                Invalidate();
            }
        }
        bool ShouldSerializeFadeColor()
        {
            return m_FadeColor != Color.White;
        }
        /// <summary>
        /// FillStyle
        /// </summary>
        [Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]
        [DefaultValue(FillStyle.VerticalFading)]
        [Description("Gets or sets the FillStyle of the button.")]
        public FillStyle FillStyle
        {
            get { return m_FillStyle; }
            set 
            { 
                // FillStyle does not feed the hover style, so only Invalidate follows.
                m_FillStyle = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Font
        /// </summary>
        [Description("Gets or sets the Font of the button.")]
        public Font Font
        {
            get { return m_Font; }
            set 
            { 
                // A null font is stored as given; nothing here checks it.
                m_Font = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Theme
        /// </summary>
        [Description("Gets or sets the Theme of the button.")]
        [DefaultValue(ButtonTheme.Vista)]
        public ButtonTheme Theme
        {
            get { return m_Theme; }
            set 
            { 
                // Switching away from Vista restores the lighter hover colours.
                m_Theme = value;
                // Theme decides which branch CalculateHoverStyle takes, so the hover colours are
                // rebuilt from the current base colours.
                CalculateHoverStyle();

                Invalidate(); }
        }
        /// <summary>
        /// HoverStyle
        /// </summary>
        [Browsable(false)]
        internal ButtonStateStyle HoverStyle
        {
            get { return m_HoverStyle; }
            set 
            { 
                // After a replacement, later colour or theme changes write their derived values
                // into the new instance.
                m_HoverStyle = value;
                Invalidate();
            }
        }
        /// <summary>
        /// DisableStyle
        /// </summary>
        [Browsable(false)]
        internal ButtonStateStyle DisableStyle
        {
            get { return m_DisableStyle; }
            set 
            { 
                // The disabled style is only stored; no colour change updates it.
                m_DisableStyle = value;
                Invalidate();
            }
        }
		#endregion

        #region Private - Methods
        /// <summary>
        /// Derives the hover style from the four current colours.
        /// </summary>
        private void CalculateHoverStyle()
        {
            // Outside the Vista theme, the back and border colours are brightened with factor 1.1
            // and the fade colour is passed with factor 1. The hover ForeColor is left as it was,
            // possibly from an earlier Vista pass. Under Vista the four base colours are copied
            // over these values, so with the defaults the hover back colour is SkyBlue itself.
            m_HoverStyle.BackColor = ColorManager.ModifyBrightness(m_BackColor, 1.1f);
            m_HoverStyle.BorderColor = ColorManager.ModifyBrightness(m_BorderColor, 1.1f);
            m_HoverStyle.FadeColor = ColorManager.ModifyBrightness(m_FadeColor, 1);
            if (m_Theme == ButtonTheme.Vista)
            {
                m_HoverStyle.BackColor = m_BackColor;
                m_HoverStyle.BorderColor = m_BorderColor;
                m_HoverStyle.FadeColor = m_FadeColor;
                m_HoverStyle.ForeColor = m_ForeColor;
            }
        }
        #endregion
    }
    #endregion

    #region ButtonStyleConverter
    /// <summary>
    /// Type converter of the ButtonStyle type
    /// </summary>
    internal sealed class ButtonStyleConverter : ExpandableObjectConverter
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
            // Reporting InstanceDescriptor lets the CodeDOM serializer emit a constructor call for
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
            // The full type name must match exactly, so a subclass of ButtonStyle falls through to
            // the base conversion; value must not be null here, because GetType is called on it.
            if (destinationType == typeof(InstanceDescriptor) &&
                value.GetType().FullName == "ObriRex.EntrySet.Controls.ButtonStyle")
            {
                // The false isComplete flag tells the serializer that the constructor alone does
                // not restore the object, so it goes on to serialize the style's properties.
                return new InstanceDescriptor(typeof(ButtonStyle).GetConstructor(Type.EmptyTypes), null, false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
        #endregion
    }
    #endregion
}
