using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ObriRex.ScheduleSet.Calendars.Common.Common
{
	/// <summary>
	/// Stateless painter of the calendars' areas: a rectangle of the given shape filled in the
	/// given fill style and outlined in the given border style. The Graphics belongs to the
	/// caller: it is drawn on but never disposed, and its SmoothingMode and Clip are restored.
	/// The theme's hue shift and saturation are applied to every color.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class AreaPainter : Object
	{
		public static void PaintRectangle(Graphics graphics, Rectangle rectangle, Shape shape,
			FillStyle fillStyle, Color backColor, Color fadeColor,
			BorderStyle borderStyle, Color borderColor)
		{
			PaintRectangle(graphics, rectangle, shape, fillStyle, backColor, fadeColor, borderStyle, borderColor, 1, 0);
		}

		/// <summary>
		/// saturation 1 and hueShift 0 leave the colors as they are; see VisualManager.AlterColor.
		/// </summary>
		public static void PaintRectangle(Graphics graphics, Rectangle rectangle, Shape shape,
			FillStyle fillStyle, Color backColor, Color fadeColor,
			BorderStyle borderStyle, Color borderColor, double saturation, double hueShift)
		{
			if (rectangle.Width <= 0 || rectangle.Height <= 0)
				return;

			backColor = AlterColor(backColor, hueShift, saturation);
			fadeColor = AlterColor(fadeColor, hueShift, saturation);
			borderColor = AlterColor(borderColor, hueShift, saturation);

			int x = rectangle.X;
			int y = rectangle.Y;
			int width = rectangle.Width;
			int height = rectangle.Height;

			using (GraphicsPath path = GetShapePath(new Rectangle(x, y, width - 1, height - 1), shape))
			{
				Region prevClip = graphics.Clip;
				SmoothingMode prevSmoothingMode = graphics.SmoothingMode;
				if (shape != Shape.Classic)
				{
					// The fill is kept inside the shape's outline.
					Region clip;
					using (GraphicsPath clipPath = GetShapePath(new Rectangle(x, y, width, height), shape))
						clip = new Region(clipPath);
					clip.Intersect(prevClip);
					graphics.Clip = clip;
				}

				OnPaintFill(x, y, width, height, fillStyle, backColor, fadeColor, graphics);

				graphics.Clip = prevClip;
				if (shape != Shape.Classic)
					graphics.SmoothingMode = SmoothingMode.AntiAlias;
				OnPaintBorder(path, new Rectangle(x, y, width, height), shape, borderStyle, borderColor, graphics);
				graphics.SmoothingMode = prevSmoothingMode;
			}
		}

		/// <summary>
		/// Applies the theme's hue shift and saturation to a color.
		/// </summary>
		public static Color AlterColor(Color color, double hueShift, double saturation)
		{
			if (hueShift == 0 && saturation == 1)
				return color;
			return VisualManager.Instance.AlterColor(color, hueShift, saturation);
		}

		private static void OnPaintFill(int x, int y, int width, int height, FillStyle fillStyle,
			Color backColor, Color fadeColor, Graphics graphics)
		{
			switch (fillStyle)
			{
				case FillStyle.VistaFading:
				{
					// Two gradient halves that meet in backColor at the middle, with a faint
					// highlight over the lower half.
					Brush mBrushBackTop = new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height / 2 + 4), fadeColor, backColor, LinearGradientMode.Vertical);
					Brush mBrushBackBottom = new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), backColor, fadeColor, LinearGradientMode.Vertical);
					LinearGradientBrush mBrushForeTop = new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 2),
						Color.FromArgb(50 * backColor.A / 255, ColorManager.ModifyBrightness(backColor, .15)),
						Color.FromArgb(10 * backColor.A / 255, ColorManager.ModifyBrightness(backColor, 1.4)),
						LinearGradientMode.Vertical);
					Blend blend = new Blend();
					blend.Factors = new float[] { 0.0f, 0.0f, 0.05f, 1.0f };
					blend.Positions = new float[] { 0.0f, 0.5f, 0.55f, 1.0f };
					mBrushForeTop.Blend = blend;

					graphics.FillRectangle(mBrushBackTop, x, y, width, height / 2 + 1);
					graphics.FillRectangle(mBrushBackBottom, x, y + height / 2 - 1, width, height - height / 2 + 1);
					graphics.FillRectangle(mBrushForeTop, x + 1, y + height / 2 - 1, width - 3, height - height / 2 + 1);

					mBrushBackTop.Dispose();
					mBrushBackBottom.Dispose();
					mBrushForeTop.Dispose();
					break;
				}
				case FillStyle.VerticalFading2:
				{
					// fadeColor at both edges, backColor in the middle.
					Brush mBrushBackTop = new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height / 2 + 4), fadeColor, backColor, LinearGradientMode.Vertical);
					Brush mBrushBackBottom = new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), backColor, fadeColor, LinearGradientMode.Vertical);
					graphics.FillRectangle(mBrushBackTop, x, y, width, height / 2);
					graphics.FillRectangle(mBrushBackBottom, x, y + height / 2 - 1, width, height - height / 2 + 1);
					mBrushBackTop.Dispose();
					mBrushBackBottom.Dispose();
					break;
				}
				case FillStyle.VerticalFading3:
				{
					// backColor over the upper two thirds, fading to fadeColor at the bottom.
					LinearGradientBrush mBrush = new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height + 2), backColor, fadeColor, LinearGradientMode.Vertical);
					Blend blend = new Blend();
					blend.Factors = new float[] { 0.0f, 0.2f, 1.0f };
					blend.Positions = new float[] { 0.0f, 0.66f, 1.0f };
					mBrush.Blend = blend;
					graphics.FillRectangle(mBrush, x, y, width, height);
					mBrush.Dispose();
					break;
				}
				default:
				{
					Brush mBrush;
					if (fillStyle == FillStyle.DiagonalBackward)
						mBrush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2),
							backColor, fadeColor, LinearGradientMode.BackwardDiagonal);
					else if (fillStyle == FillStyle.DiagonalForward)
						mBrush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2),
							backColor, fadeColor, LinearGradientMode.ForwardDiagonal);
					else if (fillStyle == FillStyle.HorizontalFading)
						mBrush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2),
							backColor, fadeColor, LinearGradientMode.Horizontal);
					else if (fillStyle == FillStyle.VerticalFading)
						mBrush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2),
							backColor, fadeColor, LinearGradientMode.Vertical);
					else
						mBrush = new SolidBrush(backColor);
					graphics.FillRectangle(mBrush, x, y, width, height);
					mBrush.Dispose();
					break;
				}
			}
		}

		private static void OnPaintBorder(GraphicsPath path, Rectangle rect, Shape shape, BorderStyle borderStyle,
			Color borderColor, Graphics graphics)
		{
			if (borderStyle == BorderStyle.Dot)
			{
				Pen pen = new Pen(borderColor);
				pen.DashStyle = DashStyle.Dot;
				graphics.DrawPath(pen, path);
				pen.Dispose();
			}
			else if (borderStyle == BorderStyle.Solid)
			{
				Pen pen = new Pen(borderColor);
				graphics.DrawPath(pen, path);
				pen.Dispose();
			}
			else if (borderStyle == BorderStyle.Double)
			{
				// Two lines, the outer one on the rectangle's edge and the inner one a pixel in.
				Pen pen = new Pen(borderColor);
				graphics.DrawPath(pen, path);
				using (GraphicsPath inner = GetShapePath(new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 3, rect.Height - 3), shape))
					graphics.DrawPath(pen, inner);
				pen.Dispose();
			}
		}

		/// <summary>
		/// The outline of the shape in rect: Classic is the plain rectangle, Rounded has corners
		/// of radius 3, Vista of radius 2 and Chamfered has 3-pixel diagonal cuts.
		/// </summary>
		private static GraphicsPath GetShapePath(Rectangle rct, Shape shape)
		{
			GraphicsPath gp = new GraphicsPath();
			int r = 0;
			switch (shape)
			{
				case Shape.Rounded:
					r = 3;
					break;
				case Shape.Vista:
					r = 2;
					break;
				case Shape.Chamfered:
					int c = Math.Min(3, Math.Min(rct.Width, rct.Height) / 2);
					gp.AddPolygon(new Point[] {
						new Point(rct.Left + c, rct.Top), new Point(rct.Right - c, rct.Top),
						new Point(rct.Right, rct.Top + c), new Point(rct.Right, rct.Bottom - c),
						new Point(rct.Right - c, rct.Bottom), new Point(rct.Left + c, rct.Bottom),
						new Point(rct.Left, rct.Bottom - c), new Point(rct.Left, rct.Top + c) });
					return gp;
			}
			r = Math.Min(r, Math.Min(rct.Width, rct.Height) / 2);
			if (r <= 0)
			{
				gp.AddRectangle(rct);
				return gp;
			}
			// Same outline as RoundRectUtils.AddRoundRect in ActionSet.
			Rectangle arc = new Rectangle(rct.Left, rct.Top, 2 * r, 2 * r);
			gp.StartFigure();
			gp.AddArc(arc, 180, 90);
			arc.X = rct.Right - arc.Width;
			gp.AddArc(arc, 270, 90);
			arc.Y = rct.Bottom - arc.Height;
			gp.AddArc(arc, 0, 90);
			arc.X = rct.Left;
			gp.AddArc(arc, 90, 90);
			gp.CloseFigure();
			return gp;
		}
	}
}
