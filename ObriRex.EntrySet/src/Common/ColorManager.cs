using System;
using System.Drawing;

namespace ObriRex.EntrySet.Common
{
	/// <summary>
	/// Brightness changes of colours, worked in hue, saturation and brightness (lightness) as
	/// Color.GetHue, GetSaturation and GetBrightness give them. The alpha value is kept.
	/// </summary>
	internal class ColorManager
	{
		private ColorManager()
		{
		}

		/// <summary>
		/// Multiplies the brightness of a colour by factor (1.1 is 10 % lighter, 0.8 is 20 % darker),
		/// capped at white.
		/// </summary>
		public static Color ModifyBrightness(Color color, double factor)
		{
			return FromHsl(color.A, color.GetHue(), color.GetSaturation(), Math.Min(1.0, color.GetBrightness() * factor));
		}

		/// <summary>
		/// Gives the colour the brightness given, from 0 (black) to 1 (white), keeping hue and
		/// saturation.
		/// </summary>
		public static Color SetBrightness(Color color, double brightness)
		{
			return FromHsl(color.A, color.GetHue(), color.GetSaturation(), Math.Max(0.0, Math.Min(1.0, brightness)));
		}

		/// <summary>
		/// A colour's hue (0-360), lightness and saturation (0-1).
		/// </summary>
		public struct HLS
		{
			public double H;
			public double L;
			public double S;
		}

		/// <summary>
		/// The hue, lightness and saturation of a colour.
		/// </summary>
		public static HLS RGB_to_HLS(Color color)
		{
			HLS hls;
			hls.H = color.GetHue();
			hls.L = color.GetBrightness();
			hls.S = color.GetSaturation();
			return hls;
		}

		private static Color FromHsl(int alpha, double hue, double saturation, double lightness)
		{
			double q = lightness < 0.5 ? lightness * (1 + saturation) : lightness + saturation - lightness * saturation;
			double p = 2 * lightness - q;
			double h = hue / 360.0;
			return Color.FromArgb(alpha, ToByte(HueToRgb(p, q, h + 1.0 / 3)), ToByte(HueToRgb(p, q, h)), ToByte(HueToRgb(p, q, h - 1.0 / 3)));
		}

		private static double HueToRgb(double p, double q, double t)
		{
			if (t < 0) t += 1;
			if (t > 1) t -= 1;
			if (t < 1.0 / 6) return p + (q - p) * 6 * t;
			if (t < 1.0 / 2) return q;
			if (t < 2.0 / 3) return p + (q - p) * (2.0 / 3 - t) * 6;
			return p;
		}

		private static int ToByte(double v)
		{
			return (int)Math.Round(Math.Max(0, Math.Min(1, v)) * 255);
		}
	}
}
