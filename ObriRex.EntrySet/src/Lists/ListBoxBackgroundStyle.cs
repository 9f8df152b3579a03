/*
 * Holds a list box's background look: a theme, a border style, a fill style and three colors. Each
 * property setter and each Reset method first stores its value and then raises the internal
 * OnInvalidate event, so a subscriber inside the assembly can repaint. Enum properties declare
 * their defaults with DefaultValue attributes. The Color properties have no such attribute; the
 * designer relies on the name-matched ShouldSerialize and Reset methods, which compare against the
 * same colors the fields start with.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Returns the style of background.
    /// </summary>
    [ToolboxItem(false)]
    [TypeConverter(typeof(ListBoxBackgroundStyleConverter))]
    [DesignTimeVisible(false)]
    [Serializable()]
    public class ListBoxBackgroundStyle
    {
        /*
         * The instance of ListBoxBackgroundStyle determines the various properties of the look and feel 
         * of the control.
         * */
        #region Private Instance Fields

        private BorderStyle m_BorderStyle = BorderStyle.Solid;

        /// <summary>
        /// Must match DefaultValue(FillStyle.DiagonalForward) and ResetFillStyle; otherwise the
        /// designer would treat an unchanged value as modified.
        /// </summary>
        private FillStyle m_FillStyle = FillStyle.DiagonalForward;

        /// <summary>
        /// DarkGray is also the baseline in ShouldSerializeBorderColor and ResetBorderColor, so all
        /// three must change together.
        /// </summary>
        private Color m_BorderColor = Color.DarkGray;

        /// <summary>
        /// White is repeated in ShouldSerializeBackColor and ResetBackColor and must stay in step
        /// with them.
        /// </summary>
        private Color m_BackColor = Color.White;

        /// <summary>
        /// White is repeated in ShouldSerializeFadeColor and ResetFadeColor and must stay in step
        /// with them.
        /// </summary>
        private Color m_FadeColor = Color.White;

        /// <summary>
        /// Backs the public property Shape, whose DefaultValue is Theme.Vista.
        /// </summary>
        private Theme m_Theme = Theme.Vista;

        #endregion

        /// <summary>
        /// A constructor.
        /// </summary>
        public ListBoxBackgroundStyle()
        {

        }

        #region Public Methodss
        /// <summary>
        /// Returns an empty string so that no class name is displayed.
        /// </summary>
        /// <returns>returns an empty string.</returns>
        public override string ToString()
        {
            // An empty string keeps the property grid from printing the type name beside this
            // expandable entry.
            return String.Empty;
        }
        #endregion

        #region Event Invocations
        /// <summary>
        /// Raised after every setter and Reset call; being internal, it can only be subscribed to
        /// from this assembly.
        /// </summary>
        internal event EventHandler OnInvalidate;

        private void Invalidate()
        {

            // With no subscriber the change is stored silently; otherwise the handler receives
            // this style object as sender.
            if (OnInvalidate != null)
                OnInvalidate(this, EventArgs.Empty);
        }


        #endregion

        #region Public Properties

        #region Theme
        /// <summary>
        /// Gets or sets the theme.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(Theme.Vista)]
        [Description("Gets or sets the theme.")]

        public Theme Shape
        {
            get { return m_Theme; }

            // The event fires even when the new value equals the old one.
            set { m_Theme = value; Invalidate(); }
        }

        private void ResetTheme()
        {
            // Restores the field's initial theme and notifies just as the setter does.
            m_Theme = Theme.Vista;
            Invalidate();
        }
        #endregion

        #region BorderStyle
        /// <summary>
        /// Gets or sets the style of the border.
        /// </summary>
        [DefaultValue(BorderStyle.Solid)]
        [Description("Gets or sets the style of the border.")]
        public BorderStyle BorderStyle
        {
            get { return m_BorderStyle; }

            set { m_BorderStyle = value; Invalidate(); }
        }

        private void ResetBorderStyle()
        {
            // Restores Solid, matching the DefaultValue attribute above.
            m_BorderStyle = BorderStyle.Solid;
            Invalidate();

        }
        #endregion

        #region FillStyle
        /// <summary>
        /// Returns or sets the fillstyle used for the control.
        /// </summary>
        [Description("Gets or sets the fill style.")]
        [DefaultValue(FillStyle.DiagonalForward)]
        [Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(UITypeEditor))]
        public FillStyle FillStyle
        {
            get { return m_FillStyle; }

            set { m_FillStyle = value; Invalidate(); }
        }

        private void ResetFillStyle()
        {
            // Restores DiagonalForward, matching the DefaultValue attribute and the field
            // initializer.
            m_FillStyle = FillStyle.DiagonalForward;
            Invalidate();
        }
        #endregion

        #region BackColor
        /// <summary>
        /// Gets or sets the back color.
        /// </summary>
        [Description("Gets or sets the back color.")]

        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
        public Color BackColor
        {
            get { return m_BackColor; }

            set { m_BackColor = value; Invalidate(); }
        }

        private bool ShouldSerializeBackColor()
        {
            // The designer writes BackColor into code only when this is true; for example, White
            // is skipped and Black is written.
            return m_BackColor != Color.White;

        }

        private void ResetBackColor()
        {
            m_BackColor = Color.White;
            // Restores White, after which ShouldSerializeBackColor returns false.
            Invalidate();
        }
        #endregion

        #region FadeColor
        /// <summary>
        /// Gets or sets the fade color.
        /// </summary>
        [Description("Gets or sets the fade color.")]

        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
        public Color FadeColor
        {
            get { return m_FadeColor; }

            set { m_FadeColor = value; Invalidate(); }
        }

        private bool ShouldSerializeFadeColor()
        {
            // Same test as BackColor: any color other than White is serialized.
            return m_FadeColor != Color.White;

        }

        private void ResetFadeColor()
        {
            m_FadeColor = Color.White;
            // Restores White, after which ShouldSerializeFadeColor returns false.
            Invalidate();
        }
        #endregion

        #region BorderColor
        /// <summary>
        /// Gets or sets the border color.
        /// </summary>
        [Description("Gets or sets the border color.")]

        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
        public Color BorderColor
        {
            get { return m_BorderColor; }

            set { m_BorderColor = value; Invalidate(); }
        }

        private bool ShouldSerializeBorderColor()
        {
            // Unlike the two other colors, the baseline here is DarkGray, so White would be
            // serialized.
            return m_BorderColor != Color.DarkGray;

        }

        private void ResetBorderColor()
        {
            m_BorderColor = Color.DarkGray;
            // Restores DarkGray, after which ShouldSerializeBorderColor returns false.
            Invalidate();
        }
        #endregion


        #endregion
    }
}
