using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using ObriRex.ScheduleSet.Calendars.Common;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// Hand shape 1: a plain line with a round end, thicker while the hand is dragged.
	/// </summary>
	internal class ClockHandPainterShape1 : IClockHandPainter
	{
		public void OnPaint(Graphics g, Point centerPoint, double length, double angle, Color color, bool active)
		{
			SmoothingMode mode = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (Pen pen = new Pen(color, active ? 3 : 2))
			{
				pen.EndCap = LineCap.Round;
				g.DrawLine(pen, centerPoint, ClockBase.RotatePoint(0, -length, centerPoint, angle));
			}
			g.FillEllipse(new SolidBrush(color), centerPoint.X - 3, centerPoint.Y - 3, 6, 6);
			g.SmoothingMode = mode;
		}
	}

	/// <summary>
	/// Hand shape 2: a slim filled rhombus from a short tail behind the centre to the tip.
	/// </summary>
	internal class ClockHandPainterShape2 : IClockHandPainter
	{
		public void OnPaint(Graphics g, Point centerPoint, double length, double angle, Color color, bool active)
		{
			double width = Math.Max(2, length / 12);
			PointF[] points = new PointF[] {
				ClockBase.RotatePoint(0, -length, centerPoint, angle),
				ClockBase.RotatePoint(width, -length / 5, centerPoint, angle),
				ClockBase.RotatePoint(0, -length / 8, centerPoint, angle + Math.PI),
				ClockBase.RotatePoint(-width, -length / 5, centerPoint, angle) };
			Fill(g, points, color, active);
		}

		internal static void Fill(Graphics g, PointF[] points, Color color, bool active)
		{
			SmoothingMode mode = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			Color fill = active ? CalendarPainter.HighlightColor(color) : color;
			using (Brush brush = new SolidBrush(fill))
				g.FillPolygon(brush, points);
			using (Pen pen = new Pen(color))
				g.DrawPolygon(pen, points);
			g.SmoothingMode = mode;
		}
	}

	/// <summary>
	/// Hand shape 3: an arrow, a shaft with a triangular head.
	/// </summary>
	internal class ClockHandPainterShape3 : IClockHandPainter
	{
		public void OnPaint(Graphics g, Point centerPoint, double length, double angle, Color color, bool active)
		{
			double head = Math.Max(3, length / 6);
			double shaft = Math.Max(1, length / 30);
			PointF[] points = new PointF[] {
				ClockBase.RotatePoint(0, -length, centerPoint, angle),
				ClockBase.RotatePoint(head, -length + 2 * head, centerPoint, angle),
				ClockBase.RotatePoint(shaft, -length + 2 * head, centerPoint, angle),
				ClockBase.RotatePoint(shaft, 0, centerPoint, angle),
				ClockBase.RotatePoint(-shaft, 0, centerPoint, angle),
				ClockBase.RotatePoint(-shaft, -length + 2 * head, centerPoint, angle),
				ClockBase.RotatePoint(-head, -length + 2 * head, centerPoint, angle) };
			ClockHandPainterShape2.Fill(g, points, color, active);
		}
	}

	/// <summary>
	/// Draws a hand from an image of a hand pointing up, its bottom centre on the clock centre,
	/// scaled to the hand length and turned by the angle.
	/// </summary>
	internal class BitmapClockHandPainter : IClockHandPainter
	{
		private Image m_Image;

		public BitmapClockHandPainter(Image image)
		{
			m_Image = image;
		}

		public void OnPaint(Graphics g, Point centerPoint, double length, double angle, Color color, bool active)
		{
			if (m_Image == null || m_Image.Height == 0 || length <= 0)
				return;
			float height = (float)length;
			float width = m_Image.Width * height / m_Image.Height;
			GraphicsState state = g.Save();
			g.TranslateTransform(centerPoint.X, centerPoint.Y);
			g.RotateTransform((float)(angle * 180 / Math.PI));
			g.DrawImage(m_Image, -width / 2, -height, width, height);
			g.Restore(state);
		}
	}
}
