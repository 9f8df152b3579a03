using System.Drawing;
using ObriRex.ScheduleSet.Calendars.Common.Common;

namespace ObriRex.ScheduleSet.Calendars.Common
{
    /// <summary>
    /// Changes the brightness or the saturation of a color by a factor, in the HSL model.
    /// </summary>
    internal class ColorManager
    {
        private ColorManager()
        {
        }

        /// <summary>
        /// Multiplies the lightness by factor, capped at 1: 1.25 brightens, 0.8 darkens. Alpha is
        /// kept.
        /// </summary>
        public static Color ModifyBrightness(Color color, double factor)
        {
            double h, s, l;
            DrawUtils.RGB2HSL(color.R / 255.0, color.G / 255.0, color.B / 255.0, out h, out s, out l);
            return FromHSL(color.A, h, s, Limit(l * factor));
        }

        /// <summary>
        /// Multiplies the saturation by factor, capped at 1. Alpha is kept.
        /// </summary>
        public static Color ModifySaturation(Color color, double factor)
        {
            double h, s, l;
            DrawUtils.RGB2HSL(color.R / 255.0, color.G / 255.0, color.B / 255.0, out h, out s, out l);
            return FromHSL(color.A, h, Limit(s * factor), l);
        }

        private static double Limit(double value)
        {
            if (value < 0)
                return 0;
            if (value > 1)
                return 1;
            return value;
        }

        private static Color FromHSL(int alpha, double h, double s, double l)
        {
            double r, g, b;
            DrawUtils.HSL2RGB(h, s, l, out r, out g, out b);
            return Color.FromArgb(alpha, (int)(r * 255), (int)(g * 255), (int)(b * 255));
        }
    }
}
