using System.Drawing;

namespace ObriRex.ActionSet.Navigators.Common
{
	/// <summary>
	/// Colour arithmetic for the painters.
	/// </summary>
	internal class ColorManager
	{
		private ColorManager()
		{
		}

		/// <summary>
		/// The colour with the same hue and saturation and the given brightness (HSL lightness,
		/// 0 black to 1 white); alpha is kept.
		/// </summary>
		public static Color SetBrightness(Color c, double brightness)
		{
			double h, s, l, r, g, b;
			ObriRex.ActionSet.Common.DrawUtils.RGB2HSL(c.R / 255.0, c.G / 255.0, c.B / 255.0, out h, out s, out l);
			if (brightness < 0) brightness = 0;
			if (brightness > 1) brightness = 1;
			ObriRex.ActionSet.Common.DrawUtils.HSL2RGB(h, s, brightness, out r, out g, out b);
			return Color.FromArgb(c.A, (int)(r * 255), (int)(g * 255), (int)(b * 255));
		}
	}
}
