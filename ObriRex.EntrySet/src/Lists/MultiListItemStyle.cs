/*
 * Holds the fonts, colors, border and fill settings used to draw list items and their checkboxes,
 * and reports each change through an internal event. Every public setter stores the value and then
 * calls Invalidate, so a subscriber to OnInvalidate can repaint after any edit. The
 * ShouldSerialize and Reset method pairs follow the designer's naming pattern. The property grid
 * and code serializer find them by reflection to decide which values differ from the defaults and
 * to restore those defaults. The class-level TypeConverter lets the object be edited as a nested
 * property, and Serializable marks it for binary serialization.
 */
using System;
using ObriRex.EntrySet.Design;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;

namespace ObriRex.EntrySet.Lists
{
    [
    Serializable,
    DesignTimeVisible(false),
    TypeConverter(typeof(MultiListItemStyleConverter)),
    ToolboxItem(false)
    ]
    public class MultiListItemStyle
    {
		/// <summary>
		/// Both fonts start as 8.25-point generic sans serif regular, which are exactly the values
		/// the ShouldSerializeFont methods test against.
		/// </summary>
		private Font m_FontText;
		private Font m_FontDescription;
        private BorderStyle m_BorderStyle;
        /// <summary>
        /// Each color initializer here is the same value its ShouldSerialize method compares
        /// against, so a freshly built style serializes none of these colors.
        /// </summary>
        private Color m_ForeColor = Color.Black;
        private Color m_BorderColor = Color.Transparent;
        private Color m_DescriptionColor = Color.Black;
		private Color m_FadeColor = Color.Transparent;
		private Color m_BackColor = Color.Transparent;
        private FillStyle m_FillStyle;
		private Color m_CheckBackColor = Color.FromArgb(115, 184, 237);
        private Color m_CheckForeColor = Color.Black;
        private Color m_CheckFadeColor = Color.White;
        private Color m_CheckBorderColor = Color.DimGray;
        private Color m_CheckGlassEffectColor = Color.AliceBlue;
        /// <summary>
        /// Internal, so only code in this assembly can subscribe; it is raised with this style as
        /// sender and empty event args.
        /// </summary>
        internal event EventHandler OnInvalidate;

        public MultiListItemStyle()
        {
            m_FontText = new Font(FontFamily.GenericSansSerif, 8.25F, FontStyle.Regular);
            // The Font(FontFamily, float) overload uses FontStyle.Regular, so this font also
            // passes as the default in ShouldSerializeFontDescription.
            m_FontDescription = new Font(FontFamily.GenericSansSerif, 8.25F);
		}

        public override string ToString()
        {
            // Returns an empty string, so any display that falls back on ToString shows no text
            // for this nested object.
            return string.Empty;
        }

        private void Invalidate()
        {
            // With no subscriber the event field is null, and a change then raises nothing.
            if (OnInvalidate != null)
                OnInvalidate(this, EventArgs.Empty);
        }

        [
        Description("Gets or sets the checkbox glass effect color."),
        Editor(typeof(ColorUIEditor), typeof(UITypeEditor))
        ]
        public Color CheckGlassEffectColor
        {
            get { return m_CheckGlassEffectColor; }
            // Invalidate runs even when the new value equals the old one, so assigning the same
            // color still triggers a repaint.
            set { m_CheckGlassEffectColor = value; Invalidate(); }
        }
        /// <summary>
        /// Returns true only when the color differs from its initial AliceBlue; the designer then
        /// writes the value to code and marks it as changed.
        /// </summary>
        private bool ShouldSerializeCheckGlassEffectColor()
        {
            return m_CheckGlassEffectColor != Color.AliceBlue;
        }
        /// <summary>
        /// Restores the initial value and raises the change event just as the setter would.
        /// </summary>
        private void ResetCheckGlassEffectColor()
        {
            m_CheckGlassEffectColor = Color.AliceBlue;
            Invalidate();
        }

        [
        Description("Gets or sets the checkbox border color."),
        Editor(typeof(ColorUIEditor), typeof(UITypeEditor))
        ]
        public Color CheckBorderColor
        {
            get { return m_CheckBorderColor; }
            set { m_CheckBorderColor = value; Invalidate(); }
        }
        private bool ShouldSerializeCheckBorderColor()
        {
            return m_CheckBorderColor != Color.DimGray;
        }
        private void ResetCheckBorderColor()
        {
            m_CheckBorderColor = Color.DimGray;
            Invalidate();
        }

        [
        Description("Gets or sets the checkbox fore color."),
        Editor(typeof(ColorUIEditor), typeof(UITypeEditor))
        ]
        public Color CheckForeColor
        {
            get { return m_CheckForeColor; }
            set { m_CheckForeColor = value; Invalidate(); }
        }
        private bool ShouldSerializeCheckForeColor()
        {
            return m_CheckForeColor != Color.Black;
        }
        private void ResetCheckForeColor()
        {
            m_CheckForeColor = Color.Black;
            Invalidate();
        }


        [
        Description("Gets or sets the checkbox fade color."),
        Editor(typeof(ColorUIEditor), typeof(UITypeEditor))
        ]
        public Color CheckFadeColor
        {
            get { return m_CheckFadeColor; }
            set { m_CheckFadeColor = value; Invalidate(); }
        }
        private bool ShouldSerializeCheckFadeColor()
        {
            return m_CheckFadeColor != Color.White;
        }
        private void ResetCheckFadeColor()
        {
            m_CheckFadeColor = Color.White;
            Invalidate();
        }


		[
		Description("Gets or sets the checkbox background color.")
        , Editor(typeof(ColorUIEditor), typeof(UITypeEditor))
		]
		public Color CheckBackColor
		{
			get{return m_CheckBackColor;}
			set{m_CheckBackColor = value;Invalidate();}
		}
		private bool ShouldSerializeCheckBackColor()
		{
			// Color equality also compares named-color state, so only an unnamed color built from
			// these same three components counts as the default.
			return m_CheckBackColor != Color.FromArgb(115 , 184 , 237);
		}
		private void ResetCheckBackColor()
		{
            m_CheckBackColor = Color.FromArgb(115, 184, 237); Invalidate();
		}


		[
		Description("Gets or sets the font of the item text.")
		]
		public Font FontText
		{
			get{return m_FontText;}
			set{m_FontText = value;Invalidate();}
		}
		/// <summary>
		/// Example: a 9-point generic sans serif regular font fails the Size test (9 != 8.25) and
		/// is serialized; an 8.25-point bold one fails the Style test.
		/// </summary>
		private bool ShouldSerializeFontText()
		{
			// A null font is never written, so clearing the property leaves nothing in designer
			// code.
			if(m_FontText == null)
				return false;
			if(m_FontText.FontFamily.Name != FontFamily.GenericSansSerif.Name ||
                    m_FontText.Size != 8.25F ||
                    m_FontText.Style != FontStyle.Regular)
				return true;
			return false;
		}


		[
		Description("Gets or sets the font of the item description.")
		]
		public Font FontDescription
		{
			get{return m_FontDescription;}
			set{m_FontDescription = value;Invalidate();}
		}
		private bool ShouldSerializeFontDescription()
		{
			if(m_FontDescription == null)
				return false;
			if(m_FontDescription.FontFamily.Name != FontFamily.GenericSansSerif.Name ||
                    m_FontDescription.Size != 8.25F ||
                    m_FontDescription.Style != FontStyle.Regular)
				return true;
			return false;
		}


		[
		Description("Gets or sets the item border color.")
        , Editor(typeof(ColorUIEditor), typeof(UITypeEditor))
		]
		public Color BorderColor
		{
			get{return m_BorderColor;}
			set{m_BorderColor = value;Invalidate();}
		}
		private bool ShouldSerializeBorderColor()
		{
			// Because Color equality includes named state, FromArgb(0, 255, 255, 255) is not equal
			// to Color.Transparent here and would be serialized.
			return m_BorderColor != Color.Transparent;
		}
		private void ResetBorderColor()
		{
            m_BorderColor = Color.Transparent;
            Invalidate();
		}


		/// <summary>
		/// This property has no ShouldSerialize method; the DefaultValue attribute tells the
		/// designer when the value is the default instead.
		/// </summary>
		[
		Description("Gets or sets the item border style."),
        DefaultValue(BorderStyle.None)
		]
		public BorderStyle BorderStyle
		{
			get{return m_BorderStyle;}
			set{m_BorderStyle = value;Invalidate();}
		}
        /// <summary>
        /// Sets the same None that the DefaultValue attribute names, then raises the change event.
        /// </summary>
        private void ResetBorderStyle()
        {
            m_BorderStyle = BorderStyle.None;
            Invalidate();
        }


		[
		Description("Gets or sets the item fore color.")
        , Editor(typeof(ColorUIEditor), typeof(UITypeEditor))
		]
		public Color ForeColor
		{
			get{return m_ForeColor;}
			set{m_ForeColor = value;Invalidate();}
		}
		private bool ShouldSerializeForeColor()
		{
			return m_ForeColor != Color.Black;
		}
		private void ResetForeColor()
		{
            m_ForeColor = Color.Black;Invalidate();
		}


		[
		Description("Gets or sets the item description color.")
        , Editor(typeof(ColorUIEditor), typeof(UITypeEditor))
		]
		public Color DescriptionColor
		{
			get{return m_DescriptionColor;}
			set{m_DescriptionColor = value;Invalidate();}
		}
		private bool ShouldSerializeDescriptionColor()
		{
			return m_DescriptionColor != Color.Black;
		}
		private void ResetDescriptionColor()
		{
            m_DescriptionColor = Color.Black;Invalidate();
		}


		[
		Description("Gets or sets the item back color.")
        , Editor(typeof(ColorUIEditor), typeof(UITypeEditor))
		]
		public Color BackColor
		{
			get{return m_BackColor;}
			set{m_BackColor = value;Invalidate();}
		}
		private bool ShouldSerializeBackColor()
		{
			return m_BackColor != Color.Transparent;
		}
		private void ResetBackColor()
		{
            m_BackColor = Color.Transparent;
            Invalidate();
		}


        [
        Description("Gets or sets the item fade color.")
        , Editor(typeof(ColorUIEditor), typeof(UITypeEditor))
        ]
        public Color FadeColor
        {
            get { return m_FadeColor; }
            set { m_FadeColor = value; Invalidate(); }
        }
        private bool ShouldSerializeFadeColor()
        {
            return m_FadeColor != Color.Transparent;
        }
        private void ResetFadeColor()
        {
            m_FadeColor = Color.Transparent;
            Invalidate();
        }

        /// <summary>
        /// Like BorderStyle, serialization is decided by DefaultValue(FillStyle.Flat) rather than
        /// by a ShouldSerialize method.
        /// </summary>
        [
        Description("Gets or sets the item fill style."),
        DefaultValue(FillStyle.Flat),
        Editor(typeof(FillStyleEditor), typeof(UITypeEditor))
        ]
        public FillStyle FillStyle
        {
            get { return m_FillStyle; }
            set { m_FillStyle = value; Invalidate(); }
        }
        private void ResetFillStyle()
        {
            m_FillStyle = FillStyle.Flat;
            Invalidate();
        }
    }
}
