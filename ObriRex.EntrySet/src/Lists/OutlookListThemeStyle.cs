/*
 * Holds the list's theme settings: the overall theme, the scrollbar theme, and two saturation and
 * two hue-shift values for the theme and the list. It raises OnInvalidate when any of these is set
 * or reset. Each of the four double values passes through CommonProcs.Constraint with bounds 0 and
 * 1 before it is stored. The slider editor sends edited values back through ReturnSliderValue,
 * which routes them by property name into the same setters, so bounding and notification apply
 * there too. ScrollbarTheme is the only setter that skips notification when the value is
 * unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using ObriRex.EntrySet.Design;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Represents the theme of a <see cref="OutlookList"></see>.
    /// </summary>
    [TypeConverter(typeof(OutlookListThemeStyleConverter))]
    [ToolboxItem(false)]
    [Serializable]
    [DesignTimeVisible(false)]
    public class OutlookListThemeStyle: ISliderUIEditorConsumer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OutlookListThemeStyle" /> class.
        /// </summary>
        public OutlookListThemeStyle()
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
        /// The saturations default to 1.0 and the hue shifts to 0.0 (the implicit default for
        /// double). These must match the DefaultValue attributes and the ResetX methods.
        /// </summary>
        private double m_ThemeSaturation = 1.0D;
        private double m_ThemeHueShift;
        private double m_ListSaturation = 1.0D;
        private double m_ListHueShift;

        private OutlookListTheme m_Theme = OutlookListTheme.Flat;
        private ScrollbarTheme m_ScrollbarTheme = ScrollbarTheme.System;

        #endregion

        #region Events

        internal event EventHandler OnInvalidate;
        private void Invalidate()
        {
            if (null != OnInvalidate)
                OnInvalidate(this, EventArgs.Empty);
        }

        #endregion

        #region Properties

        #region ScrollbarTheme

        /// <summary>
        /// Gets or sets the theme.
        /// </summary>
        [Description("Gets or sets the theme.")]
        [DefaultValue(ScrollbarTheme.System)]
        [Category("Appearance")]
        public ScrollbarTheme ScrollbarTheme
        { 
            set
            {
                // Assigning the current scrollbar theme again returns early, so no notification is
                // raised, unlike every other setter here.
                if (m_ScrollbarTheme == value)
                    return;

                m_ScrollbarTheme = value;
                Invalidate();
            }
            get
            {
                return m_ScrollbarTheme;
            }
        }
        private void ResetScrollbarTheme()
        {
            // The reset skips the equality check and notifies even when the value is already
            // System.
            m_ScrollbarTheme = ScrollbarTheme.System;
            Invalidate();
        }
        #endregion

        #region Theme
        /// <summary>
        /// Gets or sets the theme.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        [DefaultValue(OutlookListTheme.Flat)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("Overall look of control")]
        public OutlookListTheme Theme
        {
            get
            {
                return m_Theme;
            }
            set
            {
                // There is no equality check, so reassigning the same theme still raises
                // OnInvalidate.
                m_Theme = value;
                Invalidate();
            }
        }
        private void ResetTheme()
        {
            m_Theme = OutlookListTheme.Flat;
            Invalidate();
        }
        #endregion

        #region ThemeSaturation

        /// <summary>
        /// Gets or sets the theme saturation.
        /// </summary>
        [Editor(typeof(ObriRex.EntrySet.Design.SliderUIEditor),typeof(UITypeEditor))]
        [DefaultValue(1.0D)]
        [Category("Appearance")]
        [Description("Gets or sets the theme saturation of the theme flat.")]
        public double ThemeSaturation
        {
            get
            {
                return m_ThemeSaturation;
            }
            set
            {
                // The value is passed to Constraint with bounds 0 and 1 before it is stored, so
                // the getter returns the stored result, which may differ from what was assigned.
                m_ThemeSaturation = CommonProcs.Constraint(value,0,1);

                Invalidate();
            }
        }
        private void ResetThemeSaturation()
        {
            // The reset writes the field directly and bypasses Constraint; 1.0 is the default and
            // matches the DefaultValue attribute.
            m_ThemeSaturation = 1.0D;
            Invalidate();
        }
        #endregion

        #region ThemeHueShift

        /// <summary>
        /// Gets or sets the theme hue shift.
        /// </summary>
        [DefaultValue(0.0D)]
        [Editor(typeof(ObriRex.EntrySet.Design.SliderUIEditor),typeof(UITypeEditor))]
        [Description("Gets or sets the theme hue of the theme flat.")]
        [Category("Appearance")]
        public double ThemeHueShift
        {
            get
            {
                return m_ThemeHueShift;
            }
            set
            {
                // Hue shift uses the same 0 to 1 bounds as saturation, not a degree range.
                m_ThemeHueShift = CommonProcs.Constraint(value, 0, 1);
                Invalidate();
            }
        }
        private void ResetThemeHueShift()
        {
            m_ThemeHueShift = 0.0D;
            Invalidate();
        }
        #endregion

        #region ListSaturation

        /// <summary>
        /// Gets or sets the list saturation.
        /// </summary>
        [DefaultValue(1.0D)]
        [Description("Gets or sets the theme saturation of the list.")]
        [Editor(typeof(ObriRex.EntrySet.Design.SliderUIEditor),typeof(UITypeEditor))]
        [Category("Appearance")]
        public double ListSaturation
        {
            get
            {
                return m_ListSaturation;
            }
            set
            {
                // The list saturation is bounded the same way as the theme saturation but is
                // stored separately, so the two can differ.
                m_ListSaturation = CommonProcs.Constraint(value,0,1);
                Invalidate();
            }
        }
        private void ResetListSaturation()
        {
            m_ListSaturation = 1.0D;
            Invalidate();
        }
        #endregion

        #region ListHueShift

        /// <summary>
        /// Gets or sets the list hue shift.
        /// </summary>
        [DefaultValue(0.0D)]
        [Editor(typeof(ObriRex.EntrySet.Design.SliderUIEditor),typeof(UITypeEditor))]
        [Description("Gets or sets the theme hue of the list.")]
        [Category("Appearance")]
        public double ListHueShift
        {
            get
            {
                return m_ListHueShift;
            }
            set
            {
                // Bounded like ThemeHueShift and stored in its own field.
                m_ListHueShift = CommonProcs.Constraint(value,0,1);
                Invalidate();
            }
        }
        private void ResetListHueShift()
        {
            m_ListHueShift = 0.0D;
            Invalidate();
        }
        #endregion

        #endregion

        #region ISliderUIEditorConsumer Members

        /// <summary>
        /// Returns the slider value.
        /// </summary>
        /// <param name="val">The val.</param>
        /// <param name="propertyName">Name of the property.</param>
        public void ReturnSliderValue(double val, string propertyName)
        {
            // The string switch matches exactly and is case-sensitive, and an unknown name falls
            // through without effect. Renaming a property without updating its case label makes
            // slider edits to it silently ignored.
            switch (propertyName)
            {
                case "ThemeSaturation":
                    // Assigning through the property rather than the field keeps the Constraint
                    // bounding and the OnInvalidate notification; for example, a slider value of
                    // 0.5 is bounded, stored and notified.
                    ThemeSaturation = val;
                    break;
                case "ThemeHueShift":
                    ThemeHueShift = val;
                    break;
                case "ListSaturation":
                    ListSaturation = val;
                    break;
                case "ListHueShift":
                    ListHueShift = val;
                    break;
            }
        }

        #endregion

    }

}
