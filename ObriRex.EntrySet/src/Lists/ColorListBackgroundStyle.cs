/*
 * Stores the look of a color list's background: shape, border style and color, fill style, back
 * color and fade color. Every setter and Reset method raises OnInvalidate, even when the new value
 * equals the old one, so the owner can react to each edit. The enum properties give the designer
 * their defaults through DefaultValue attributes, while the three colors use ShouldSerialize
 * methods that compare against the same values as the field initializers. ToString always returns
 * an empty string.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet.Design;


namespace ObriRex.EntrySet.Lists
{
    [Serializable]
    [ToolboxItem(false)]
    [TypeConverter(typeof(ColorListBackgroundStyleConverter))]
    [DesignTimeVisible(false)]
    public class ColorListBackgroundStyle
    {
        /// <summary>
        /// Initial values; the DefaultValue attributes, ShouldSerialize and Reset methods below
        /// repeat them, so a change to a default has to be made in every place.
        /// </summary>
        private BorderStyle m_BorderStyle = BorderStyle.Solid;
        private FillStyle m_FillStyle = FillStyle.DiagonalForward;
        private Color m_BorderColor = Color.DarkGray;
        private Color m_BackColor = Color.White;
        private Color m_FadeColor = Color.White;
        private Theme m_Theme = Theme.Vista;

        public ColorListBackgroundStyle()
        {

        }

        public override string ToString()
        {
            return string.Empty;
        }

        internal event EventHandler OnInvalidate;

        /// <summary>
        /// Copying the delegate to a local before the null check means a subscriber removed between
        /// the check and the call cannot leave a null to invoke.
        /// </summary>
        private void Invalidate()
        {
            EventHandler handler = this.OnInvalidate;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        #region Theme
        [Category("Appearance")]
        [DefaultValue(Theme.Vista)]
        [Description("Gets or sets the shape.")]
        public Theme Shape
        {
            get 
            {
                return m_Theme;
            }
            set
            {
                m_Theme = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Restores Theme.Vista and raises OnInvalidate like the setter.
        /// </summary>
        private void ResetTheme()
        {
            m_Theme = Theme.Vista;
            Invalidate();
        }

        #endregion

        #region BordrStyle
        [Description("Gets or sets the style of the border.")]
        [DefaultValue(BorderStyle.Solid)]
        public BorderStyle BorderStyle
        {
            get { return m_BorderStyle; }
            set
            {
                m_BorderStyle = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Returns to BorderStyle.Solid, matching the DefaultValue attribute.
        /// </summary>
        private void ResetBorderStyle()
        {
            m_BorderStyle = BorderStyle.Solid;
            Invalidate();
        }

        #endregion

        #region FillStyle
        [Editor(typeof(FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Gets or sets the fill style.")]
        [DefaultValue(FillStyle.DiagonalForward)]
        public FillStyle FillStyle
        {
            get { return m_FillStyle; }
            set
            {
                m_FillStyle = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Returns to FillStyle.DiagonalForward, matching the DefaultValue attribute.
        /// </summary>
        private void ResetFillStyle()
        {
            m_FillStyle = FillStyle.DiagonalForward;
            Invalidate();
        }
        #endregion

        #region BackColor
        [Description("Gets or sets the back color.")]
        [Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color BackColor
        {
            get { return m_BackColor; }
            set
            {
                m_BackColor = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Color equality also compares how a color was made, so Color.FromArgb(255, 255, 255) does
        /// not equal Color.White and would still be serialized.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return (m_BackColor != Color.White);
        }
        /// <summary>
        /// Resets to the named Color.White, which ShouldSerializeBackColor then reports as not to
        /// be saved.
        /// </summary>
        private void ResetBackColor()
        {
            m_BackColor = Color.White;
            Invalidate();
        }
        #endregion 

        #region FadeColor
        [Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Gets or sets the fade color.")]
        public Color FadeColor
        {
            get { return m_FadeColor; }
            set
            {
                m_FadeColor = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Saved only when different from Color.White, the same default as BackColor.
        /// </summary>
        private bool ShouldSerializeFadeColor()
        {
            return (m_FadeColor != Color.White);
        }
        private void ResetFadeColor()
        {
            m_FadeColor = Color.White;
            Invalidate();
        }
        #endregion 

        #region BorderColor
        [Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Gets or sets the border color.")]
        public Color BorderColor
        {
            get { return m_BorderColor; }
            set
            {
                m_BorderColor = value;
                Invalidate();
            }
        }
        /// <summary>
        /// DarkGray is the default here, unlike the two White colors above, and must match the
        /// initializer and ResetBorderColor.
        /// </summary>
        private bool ShouldSerializeBorderColor()
        {
            return (m_BorderColor != Color.DarkGray);
        }
        private void ResetBorderColor()
        {
            m_BorderColor = Color.DarkGray;
            Invalidate();
        }
        #endregion

    }
}
