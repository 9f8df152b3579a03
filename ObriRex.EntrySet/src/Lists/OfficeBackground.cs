/*
 * Paints a themed button background for each control state. Paint picks the hovered, pushed or
 * default image for the current theme, recolors it with AreaPainter.AlterImage when the hue shift
 * or saturation differs from the neutral values, and draws it into the given rectangle. The pushed
 * state also gets a shadow drawn over the image. The images are looked up by name in ImageStore,
 * and only the Black and Blue themes map to a name.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
    class OfficeBackground : Background
    {
        #region Private variables
        /// <summary>
        /// SATURATION and HUESHIFT hold the neutral values that Paint compares against. With the
        /// default hue shift 0.0 and saturation 1.0, both comparisons match, so AlterImage is
        /// skipped and the stored image is drawn as it is.
        /// </summary>
        private static double SATURATION = 1;
        private static double HUESHIFT = 0;
        private OfficeBackgroundTheme m_Theme;
        private double m_ThemeHueShift = 0.0;
        private double m_ThemeSaturation = 1.0;
        #endregion

        /// <summary>
        /// m_Theme keeps its enum default here, and hue and saturation stay neutral.
        /// </summary>
        public OfficeBackground()
            : base()
        {
        }

        public OfficeBackground(double hue, double saturation)
             : base()
        {
            m_ThemeHueShift = hue;
            m_ThemeSaturation = saturation;
        }

        public OfficeBackground(OfficeBackgroundTheme theme)
            : base()
        {
            m_Theme = theme;
        }

        public OfficeBackground(OfficeBackgroundTheme theme, double hue, double saturation)
            : base()
        {
            m_Theme = theme;
            m_ThemeHueShift = hue;
            m_ThemeSaturation = saturation;
        }

        /// <summary>
        /// Only the Hovered, Pushed and Default states draw anything; any other state leaves the
        /// rectangle untouched.
        /// </summary>
        public override void Paint(Graphics gr, Rectangle rect, ControlState state)
        {
            Image img = null;

            if (state == ControlState.Hovered)
            {
                img = HoveredBackground;

                // alter if needed
                if ((m_ThemeHueShift != HUESHIFT) || (m_ThemeSaturation != SATURATION))
                {
                    // The image returned by AlterImage replaces img, so DrawImage uses the
                    // recolored result.
                    img = AreaPainter.AlterImage(img, m_ThemeHueShift, m_ThemeSaturation);
                }

                gr.DrawImage(img, rect);
            }
            else if (state == ControlState.Pushed)
            {
                img = this.PushedBackground;

                // alter if needed
                if ((m_ThemeHueShift != HUESHIFT) || (m_ThemeSaturation != SATURATION))
                {
                    img = AreaPainter.AlterImage(img, m_ThemeHueShift, m_ThemeSaturation);
                }

                gr.DrawImage(img, rect);
                // The shadow is drawn after the background image so that it lies on top of it.
                DrawUtils.DrawPushedButtonShadow(gr, rect, 3, 0.5f);
            }
            else if (state == ControlState.Default)
            {
                img = DefaultBackground;

                // alter if needed
                if ((m_ThemeHueShift != HUESHIFT) || (m_ThemeSaturation != SATURATION))
                {
                    img = AreaPainter.AlterImage(img, m_ThemeHueShift, m_ThemeSaturation);
                }

                gr.DrawImage(img, rect);
            }
        }

        /// <summary>
        /// The border is a fixed padding of 2 on every side, whatever the theme or state.
        /// </summary>
        public override Padding Border
        {
            get
            {
                return new Padding(2);
            }
        }

        /// <summary>
        /// The background getters map the theme to an image name; any theme other than Black or
        /// Blue returns null.
        /// </summary>
        public Image HoveredBackground
        {
            get
            {
                if (m_Theme == OfficeBackgroundTheme.Black)
                {
                    return ImageStore.Instance.GetImage("offButtonBgBlackHover");
                }
                else if (m_Theme == OfficeBackgroundTheme.Blue)
                {
                    return ImageStore.Instance.GetImage("offButtonBgHover");
                }

                return null;
            }
        }

        public Image DefaultBackground
        {
            get
            {
                if (m_Theme == OfficeBackgroundTheme.Black)
                {
                    return ImageStore.Instance.GetImage("offButtonBgBlackDefault");
                }
                else if (m_Theme == OfficeBackgroundTheme.Blue)
                {
                    return ImageStore.Instance.GetImage("offButtonBgDefault");
                }

                return null;
            }
        }

        public Image PushedBackground
        {
            get
            {
                if (m_Theme == OfficeBackgroundTheme.Black)
                {
                    return ImageStore.Instance.GetImage("offButtonBgBlackPushed");
                }
                else if (m_Theme == OfficeBackgroundTheme.Blue)
                {
                    return ImageStore.Instance.GetImage("offButtonBgPushed");
                }

                return null;
            }
        }
    }
}
