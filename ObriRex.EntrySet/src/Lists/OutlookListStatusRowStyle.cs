/*
 * Holds the status row's appearance (font, colors, fill style, word wrap and height) and raises
 * OnInvalidate whenever one of these is set or reset, so the owner can react. Defaults come from
 * the field initializers. Designer support uses the ShouldSerializeX and ResetX methods that the
 * component model finds by name, together with DefaultValue attributes on Height, WordWrap and
 * FillStyle. No setter compares the old and new values, so assigning an equal value still
 * notifies. SetHeight is the one write path that stays silent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using ObriRex.EntrySet;
using ObriRex.EntrySet.Lists;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Represents the appearance of the status row.
    /// </summary>
    [TypeConverter(typeof(OutlookListStatusRowStyleConverter))]
    [ToolboxItem(false)]
    [Serializable]
    [DesignTimeVisible(false)]
    public class OutlookListStatusRowStyle
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OutlookListStatusRowStyle" /> class.
        /// </summary>
        public OutlookListStatusRowStyle()
        {

        }

        /// <summary>
        /// Returns a <see cref="System.String"></see> that represents the current <see cref="System.Object"></see>.
        /// </summary>
        /// <returns>A <see cref="System.String"></see> that represents the current <see cref="System.Object"></see>.</returns>
        public override string ToString()
        {
            return string.Empty;
        }

        #region Members

        /// <summary>
        /// ShouldSerializeFont compares against this same family and size, so changing the default
        /// here without changing it there would make the default font be persisted.
        /// </summary>
        private Font m_Font = new Font(FontFamily.GenericSansSerif, 8.25F);
        private Color m_BackColor = Color.LightSkyBlue;
        private Color m_FadeColor = Color.SteelBlue;
        private FillStyle m_FillStyle = FillStyle.VerticalFading;
        private Color m_ForeColor = Color.White;
        private Color m_LineColor = Color.SteelBlue;
        private bool m_WordWrap = false;

        /// <summary>
        /// The value 21 also appears in the DefaultValue attribute and in ResetHeight, and all
        /// three must agree.
        /// </summary>
        private int m_Height = 21;

        #endregion

        #region Events

        internal event EventHandler OnInvalidate;
        private void Invalidate()
        {
            if (null != OnInvalidate)
                OnInvalidate(this, EventArgs.Empty);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Changes the height without raising OnInvalidate and without any range check, so zero or
        /// negative values are stored as given.
        /// </summary>
        internal void SetHeight(int height)
        {
            m_Height = height;
        }

        #endregion

        #region Properties

        #region Font

        /// <summary>
        /// Gets or sets the font.
        /// </summary>
        [Description("Gets or sets the font of the header.")]
        public Font Font
        {
            get
            {
                return m_Font;
            }
            set
            {
                // Null is accepted; ShouldSerializeFont then returns false, so a null font is not
                // persisted.
                m_Font = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Returns true as soon as the family name, the size or the style differs from the default.
        /// For example, sans serif at 9 points fails the size test, and bold at 8.25 fails the
        /// style test. Other font attributes, such as the unit, are not compared.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            if (null == m_Font)
                return false;

            if (m_Font.FontFamily.Name != FontFamily.GenericSansSerif.Name)
                return true;

            if (m_Font.Size != 8.25F)
                return true;

            if (m_Font.Style != FontStyle.Regular)
                return true;

            return false;
        }
        #endregion

        #region Height

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(21)]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("Gets or sets the height.")]
        public int Height
        {
            get
            {
                return m_Height;
            }
            set
            {
                // No range check is made; any int is stored and notified.
                m_Height = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Found by name like the other ResetX methods, and it notifies even if the height is
        /// already 21.
        /// </summary>
        private void ResetHeight()
        {
            m_Height = 21;
            Invalidate();
        }
        #endregion

        #region WordWrap

        /// <summary>
        /// Gets or sets a value indicating whether word wrapping within the lines.
        /// </summary>
        [Category("Appearance"),DefaultValue(false), Description("Gets or sets a value indicating whether word wrap is allowed.")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public bool WordWrap
        {
            get
            {
                return m_WordWrap;
            }
            set
            {
                m_WordWrap = value;
                Invalidate();
            }
        }
        private void ResetWordWrap()
        {
            m_WordWrap = false;
            Invalidate();
        }
        #endregion

        #region ForeColor

        /// <summary>
        /// Gets or sets the fore color of the row.
        /// </summary>
        [Category("Appearance"),Description("Gets or sets the fore color of the status row."),Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color ForeColor
        {
            get
            {
                return m_ForeColor;
            }
            set
            {
                m_ForeColor = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Color equality also considers how a color was made, so an ARGB white with the same value
        /// as Color.White still counts as different and is serialized.
        /// </summary>
        private bool ShouldSerializeForeColor()
        {
            return m_ForeColor != Color.White;
        }
        private void ResetForeColor()
        {
            m_ForeColor = Color.White;
            Invalidate();
        }
        #endregion

        #region BackColor

        /// <summary>
        /// Gets or sets the back color of the status header.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the back color of the status row."),Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color BackColor
        {
            get
            {
                return m_BackColor;
            }
            set
            {
                m_BackColor = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Same pattern as ForeColor, with LightSkyBlue as the default that the field initializer
        /// and ResetBackColor also use.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return m_BackColor != Color.LightSkyBlue;
        }
        private void ResetBackColor()
        {
            m_BackColor = Color.LightSkyBlue;
            Invalidate();
        }
        #endregion

        #region FadeColor

        /// <summary>
        /// Gets or sets the fade color of the status header.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the fade color of the status row."),Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color FadeColor
        {
            get
            {
                return m_FadeColor;
            }
            set
            {
                m_FadeColor = value;
                Invalidate();
            }
        }
        /// <summary>
        /// FadeColor and LineColor share SteelBlue as their default, so each comparison and reset
        /// must stay in step with its own field initializer.
        /// </summary>
        private bool ShouldSerializeFadeColor()
        {
            return m_FadeColor != Color.SteelBlue;
        }
        private void ResetFadeColor()
        {
            m_FadeColor = Color.SteelBlue;
            Invalidate();
        }
        #endregion

        #region LineColor

        /// <summary>
        /// Gets or sets the line color of the status header.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the border color of the status row."),Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color LineColor
        {
            get
            {
                return m_LineColor;
            }
            set
            {
                m_LineColor = value;
                Invalidate();
            }
        }
        private bool ShouldSerializeLineColor()
        {
            return m_LineColor != Color.SteelBlue;
        }
        private void ResetLineColor()
        {
            m_LineColor = Color.SteelBlue;
            Invalidate();
        }
        #endregion

        #region FillStyle

        /// <summary>
        /// Gets or sets the fill style of the status header.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the fill style of the status row.")]
        [Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor),typeof(UITypeEditor))]
        [DefaultValue(FillStyle.VerticalFading)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public FillStyle FillStyle
        {
            get
            {
                return m_FillStyle;
            }
            set
            {
                m_FillStyle = value;
                Invalidate();
            }
        }
        /// <summary>
        /// FillStyle has no ShouldSerialize method; the DefaultValue attribute decides persistence,
        /// and this reset restores the same value.
        /// </summary>
        private void ResetFillStyle()
        {
            m_FillStyle = FillStyle.VerticalFading;
            Invalidate();
        }

        #endregion

        #endregion
    }
}
