/*
 * Holds the appearance settings for a grid's column headers: font, shadow text and its color,
 * fore, back, fade and line colors, fill style, height and word wrap. Every property setter and
 * every Reset method stores the new value and then raises the internal OnInvalidate event, so a
 * subscriber inside the assembly can repaint with the current values. The designer decides what to
 * persist through DefaultValue attributes or private ShouldSerialize and Reset methods, all tied
 * to the defaults set in the field initializers.
 */
using System;
using Control = System.Windows.Forms.Control;
using DrawingRichTextBox = System.Windows.Forms.RichTextBox;
using FontFamily = System.Drawing.FontFamily;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;
using Message = System.Windows.Forms.Message;
using StringFormat = System.Drawing.StringFormat;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using ObriRex.EntrySet;
using ObriRex.EntrySet.Design;
using System.ComponentModel;
using System.Drawing;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// The attributes keep the type out of the toolbox and hide it as a design-time component, so
    /// it appears only as a nested property. The type converter attribute decides how the property
    /// grid shows and edits it.
    /// </summary>
    [Serializable]
    [ToolboxItem(false)]
    [TypeConverter(typeof(LightGridColumnHeaderStyleConverter))]
    [DesignTimeVisible(false)]
    public class LightGridColumnHeaderStyle : IDisposable
    {
        #region Non - Public Members

        /// <summary>
        /// These initializers are the defaults. The DefaultValue attributes, the ShouldSerialize
        /// comparisons and the Reset methods repeat the same values, so a change here must be made
        /// in all of them or the designer will persist or reset to the wrong value.
        /// </summary>
        private Font m_Font = new Font(FontFamily.GenericSansSerif, (float)8.25);
        private bool m_ShadowText = false;
        private Color m_ShadowColor = Color.Black;
        private Color m_BackColor = Color.AliceBlue;
        private Color m_FadeColor = Color.LightSteelBlue;
        private FillStyle m_FillStyle = FillStyle.VerticalFading;
        private Color m_ForeColor = Color.Black;
        private Color m_LineColor = Color.SteelBlue;
        private int m_Height = 19;
        private bool m_WordWrap = true;

        #endregion

        public LightGridColumnHeaderStyle()
        {
        }

        ~LightGridColumnHeaderStyle()
        {
            Dispose();
            GC.SuppressFinalize(this);
        }

        // Summary:
        //		Returns the text shown for this object.
        // Returns:
        //		An empty System.String.
        public override string ToString()
        {
            return String.Empty;
        }

        internal event EventHandler OnInvalidate;
        /// <summary>
        /// Raises OnInvalidate with this style as the sender and empty arguments. With no
        /// subscriber the event is null and nothing happens, so a style can be changed before any
        /// grid has attached to it.
        /// </summary>
        void Invalidate() { if (OnInvalidate != null) OnInvalidate(this, EventArgs.Empty); }

        #region ShadowColor

        [Description("Gets or sets the shadow color.")]
        [Category("Appearance")]
        [Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color ShadowColor
        {
            get { return m_ShadowColor; }
            set
            {
                m_ShadowColor = value;
                Invalidate();
            }
        }
        // Summary:
        //		Determines whether the ShadowColor property
        //		should be persisted.
        // Returns:
        //		true if the ShadowColor property value is not
        //		its default value, otherwise false.
        private bool ShouldSerializeShadowColor()
        {
            if (m_ShadowColor != Color.Black) return true;
            return false;
        }

        // Summary:
        //		Resets the ShadowColor property to its default value.
        private void ResetShadowColor()
        {
            m_ShadowColor = Color.Black;
            Invalidate();
        }

        #endregion ShadowColor

        #region Font

        // Summary:
        //		Gets or sets the Font used to display text in the column
        //		header(s).
        // Returns:
        //		The Font to apply to the text displayed in the
        //		column header(s). The default is the generic sans serif
        //		font at 8.25 points.
        [Description("Gets or sets the font of the column header.")]
        public Font Font
        {
            get { return m_Font; }
            set
            {
                m_Font = value;
                Invalidate();
            }
        }

        // Summary:
        // Determines whether the Font property should be persisted.
        // Returns:
        // true if the Font property value is not its default value, otherwise
        // false.
        private bool ShouldSerializeFont()
        {
            // A null font returns false, so no font is written.
            if (m_Font == null) return false;
            // Only family name, size and style are compared. For example, Arial at 8.25 regular
            // returns true because the family differs, and the generic sans serif at 9 points
            // returns true because the size differs. A font that differs only in another property,
            // such as its unit, is treated as the default. The size test with != is exact because
            // 8.25 is 33/4 and a float holds it exactly.
            if (
                m_Font.FontFamily.Name != FontFamily.GenericSansSerif.Name ||
                m_Font.Size != (float)8.25 ||
                m_Font.Style != FontStyle.Regular
                ) return true;

            return false;
        }
        #endregion Font

        #region ShadowText

        [Description("Gets or sets the Column Headers 3D text.")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("Appearance")]
        public bool ShadowText
        {
            get { return m_ShadowText; }
            set
            {
                m_ShadowText = value;
                Invalidate();
            }
        }
        private void ResetShadowText()
        {
            m_ShadowText = false;
            Invalidate();
        }
        #endregion ShadowText

        #region Height

        [Browsable(true)]
        [Category("Appearance")]
        [Description("Gets or sets the column header height")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [DefaultValue(19)]
        public int Height
        {
            get { return m_Height; }
            set
            {
                m_Height = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Restores the same 19 that the DefaultValue attribute and the field initializer use.
        /// </summary>
        private void ResetHeight()
        {
            m_Height = 19;
            Invalidate();
        }
        #endregion Height

        #region WordWrap

        [Description("Gets or sets word wrap in column header.")]
        [Browsable(true)]
        [DefaultValue(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("Appearance")]
        public bool WordWrap
        {
            get { return m_WordWrap; }
            set
            {
                m_WordWrap = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Word wrap defaults to true, so the designer persists it only when it is turned off.
        /// </summary>
        private void ResetWordWrap()
        {
            m_WordWrap = true;
            Invalidate();
        }
        #endregion WordWrap

        #region Fill

        [Category("Appearance")]
        [Description("Gets or sets the fore color of the column header.")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color ForeColor
        {
            get { return m_ForeColor; }
            set
            {
                // The value is stored before Invalidate runs, so a handler that reads ForeColor
                // sees the new color.
                m_ForeColor = value; Invalidate();
            }
        }
        /// <summary>
        /// For example, setting ForeColor to Color.Red makes this return true and the designer
        /// writes it. Setting it back to Color.Black stops it from being written.
        /// </summary>
        private bool ShouldSerializeForeColor()
        {
            return (m_ForeColor != Color.Black);
        }
        private void ResetForeColor()
        {
            m_ForeColor = Color.Black;
            Invalidate();
        }

        [Description("Gets or sets the back color of the column header.")]
        [Category("Appearance")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color BackColor
        {
            get { return m_BackColor; }
            set
            {
                m_BackColor = value; Invalidate();
            }
        }
        private bool ShouldSerializeBackColor()
        {
            // Color equality compares more than the ARGB value, so a color built from the same
            // ARGB numbers as AliceBlue is not equal to the named color and is still persisted.
            return (m_BackColor != Color.AliceBlue);
        }
        private void ResetBackColor()
        {
            m_BackColor = Color.AliceBlue;
            Invalidate();
        }

        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("Gets or sets the fade color of the column header.")]
        [Category("Appearance")]
        [Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color FadeColor
        {
            get { return m_FadeColor; }
            set
            {
                m_FadeColor = value; Invalidate();
            }
        }
        private bool ShouldSerializeFadeColor()
        {
            // FadeColor defaults to LightSteelBlue and pairs with BackColor when the fill style
            // fades between two colors.
            return (m_FadeColor != Color.LightSteelBlue);
        }
        private void ResetFadeColor()
        {
            m_FadeColor = Color.LightSteelBlue;
            Invalidate();
        }

        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("Gets or sets the border color of the column header.")]
        [Category("Appearance")]
        [Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color LineColor
        {
            get { return m_LineColor; }
            set
            {
                m_LineColor = value; Invalidate();
            }
        }
        private bool ShouldSerializeLineColor()
        {
            return (m_LineColor != Color.SteelBlue);
        }
        private void ResetLineColor()
        {
            m_LineColor = Color.SteelBlue;
            Invalidate();
        }

        [Description("Gets or sets the fill style of the column header.")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("Appearance")]
        [Editor(typeof(FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue(FillStyle.VerticalFading)]
        public FillStyle FillStyle
        {
            get { return m_FillStyle; }
            set
            {
                m_FillStyle = value; Invalidate();
            }
        }
        private void ResetFillStyle()
        {
            m_FillStyle = FillStyle.VerticalFading;
            Invalidate();
        }
        #endregion Fill

        #region IDisposable Members

        /// <summary>
        /// Dispose drops the reference to the font, after which the Font property returns null
        /// until a new font is assigned.
        /// </summary>
        public void Dispose()
        {
            if (m_Font != null)
            {
                m_Font = null;
            }
        }

        #endregion
    }
}
