/*
 * Converts colors between RGB and HSV and lets the user pick a color on a hue and saturation disc
 * plus a brightness bar. GetWheel renders the disc once at full value and caches it until OnResize
 * discards it. OnPaint draws the disc, fills the bar from the current hue and saturation down to
 * black, and places markers computed from m_HSV. OnMouseDown hit-tests to decide what is being
 * dragged, and each move goes to Pick, which maps the point back into m_HSV, repaints and raises
 * ColorChanged. Colors set through the Color property are stored as integer HSV, so reading them
 * back may differ by rounding.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ObriRex.ScheduleSet.Design
{
    /// <summary>
    /// A color picker: a wheel of hues (by angle) and saturations (by distance from the centre)
    /// and, at its right, a bar of brightness. Clicking or dragging in either picks a color and
    /// raises ColorChanged.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class ColorManagerWheel : Control
    {
        /// <summary>
        /// A color in red, green and blue, each 0 to 255.
        /// </summary>
        public struct RGB
        {
            public int Red;
            public int Green;
            public int Blue;

            public RGB(int red, int green, int blue)
            {
                Red = red;
                Green = green;
                Blue = blue;
            }
        }

        /// <summary>
        /// A color in hue (0 to 359 degrees), saturation and value (each 0 to 255).
        /// </summary>
        public struct HSV
        {
            public int Hue;
            public int Saturation;
            public int Value;

            public HSV(int hue, int saturation, int value)
            {
                Hue = hue;
                Saturation = saturation;
                Value = value;
            }
        }

        public delegate void ColorChangedEventHandler(object sender, ColorChangedEventArgs e);

        public event ColorChangedEventHandler ColorChanged;

        private const int BarWidth = 14;
        /// <summary>
        /// Hue 0, saturation 0 and full value is white.
        /// </summary>
        private HSV m_HSV = new HSV(0, 0, 255);
        private Bitmap m_Wheel;
        // 0: nothing dragged, 1: the wheel, 2: the brightness bar.
        private int m_Dragging;

        public ColorManagerWheel()
        {
            // ResizeRedraw is needed because both rectangles are derived from the current size,
            // and double buffering keeps the repaints during a drag from flickering.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Size = new Size(160, 130);
        }

        /// <summary>
        /// Value is the largest channel, and saturation is the spread between the largest and
        /// smallest scaled to 0..255 (0 for black). Example: (255,128,0) gives max 255 and delta
        /// 255, so s is 255. Red is the max, so h = 128/255 ≈ 0.502, times 60 ≈ 30.1, which gives
        /// HSV(30,255,255).
        /// </summary>
        public static HSV RGBtoHSV(RGB rgb)
        {
            int max = Math.Max(rgb.Red, Math.Max(rgb.Green, rgb.Blue));
            int min = Math.Min(rgb.Red, Math.Min(rgb.Green, rgb.Blue));
            int delta = max - min;
            int s = max == 0 ? 0 : delta * 255 / max;
            double h = 0;
            // Grays, including black and white, have delta 0, and their hue stays 0.
            if (delta > 0)
            {
                // When channels tie for the max, the first matching branch in red, green, blue
                // order is taken.
                if (rgb.Red == max)
                    h = (double)(rgb.Green - rgb.Blue) / delta;
                else if (rgb.Green == max)
                    h = 2 + (double)(rgb.Blue - rgb.Red) / delta;
                else
                    h = 4 + (double)(rgb.Red - rgb.Green) / delta;
                h *= 60;
                // Only the red branch can go negative (blue above green), and adding 360 brings it
                // into 0..360.
                if (h < 0)
                    h += 360;
            }
            // The % 360 turns a hue that rounds up to exactly 360, such as 359.6, into 0.
            return new HSV((int)Math.Round(h) % 360, s, max);
        }

        /// <summary>
        /// Hue/60 gives a sector 0..5 and the fraction f inside it. p is the lowest channel, and q
        /// and t are the falling and rising ones. Example: HSV(30,255,255) gives h 0.5, sector 0, f
        /// 0.5, p 0 and t 0.5, so case 0 yields (255,128,0).
        /// </summary>
        public static RGB HSVtoRGB(HSV hsv)
        {
            double s = hsv.Saturation / 255.0;
            double v = hsv.Value / 255.0;
            double h = (hsv.Hue % 360) / 60.0;
            int sector = (int)Math.Floor(h);
            double f = h - sector;
            double p = v * (1 - s);
            double q = v * (1 - s * f);
            double t = v * (1 - s * (1 - f));
            double r, g, b;
            switch (sector)
            {
                case 0: r = v; g = t; b = p; break;
                case 1: r = q; g = v; b = p; break;
                case 2: r = p; g = v; b = t; break;
                case 3: r = p; g = q; b = v; break;
                case 4: r = t; g = p; b = v; break;
                // Sector 5, magenta back toward red, lands here.
                default: r = v; g = p; b = q; break;
            }
            return new RGB((int)Math.Round(r * 255), (int)Math.Round(g * 255), (int)Math.Round(b * 255));
        }

        public static Color HSVtoColor(HSV hsv)
        {
            RGB rgb = HSVtoRGB(hsv);
            return Color.FromArgb(rgb.Red, rgb.Green, rgb.Blue);
        }

        /// <summary>
        /// The color picked.
        /// </summary>
        public Color Color
        {
            get { return HSVtoColor(m_HSV); }
            set
            {
                // Alpha is dropped; the control only handles opaque colors.
                m_HSV = RGBtoHSV(new RGB(value.R, value.G, value.B));
                Invalidate();
            }
        }

        private Rectangle WheelRectangle
        {
            get
            {
                // The disc is square and fits both the height and the width left beside the bar
                // and a 6-pixel gap, with a minimum of 1. Example: at 160x130, min(160-14-6,
                // 130-2) = 128.
                int side = Math.Max(1, Math.Min(Width - BarWidth - 6, Height - 2));
                return new Rectangle(1, 1, side, side);
            }
        }

        private Rectangle BarRectangle
        {
            // Example: at 160x130 the bar is x 145, y 1, 14 wide and 128 high.
            get { return new Rectangle(Width - BarWidth - 1, 1, BarWidth, Math.Max(1, Height - 2)); }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Clearing the cache makes the next GetWheel render at the new size.
            if (m_Wheel != null)
            {
                m_Wheel.Dispose();
                m_Wheel = null;
            }
        }

        /// <summary>
        /// The wheel at full brightness, drawn once per size.
        /// </summary>
        private Bitmap GetWheel()
        {
            // Each pixel inside the circle gets its hue from its angle and its saturation from its
            // distance to the centre. Pixels outside the circle are left unset.
            if (m_Wheel == null)
            {
                Rectangle rect = WheelRectangle;
                m_Wheel = new Bitmap(rect.Width, rect.Height);
                double radius = rect.Width / 2.0;
                for (int y = 0; y < rect.Height; y++)
                {
                    for (int x = 0; x < rect.Width; x++)
                    {
                        double dx = x - radius;
                        double dy = y - radius;
                        double distance = Math.Sqrt(dx * dx + dy * dy);
                        if (distance <= radius)
                        {
                            // dy is negated because screen y grows downward, so hue 0 is at the
                            // right and rises counter-clockwise. Adding 360 before % 360 maps
                            // Atan2's -180..180 degrees onto 0..360.
                            int hue = (int)((Math.Atan2(-dy, dx) * 180 / Math.PI + 360) % 360);
                            // Example: with radius 64, a pixel 32 to the right of the centre has
                            // saturation 127 and hue 0, which gives (255,128,128).
                            m_Wheel.SetPixel(x, y, HSVtoColor(new HSV(hue, (int)(distance / radius * 255), 255)));
                        }
                    }
                }
            }
            return m_Wheel;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle wheel = WheelRectangle;
            e.Graphics.DrawImage(GetWheel(), wheel.Location);

            Rectangle bar = BarRectangle;
            // The top of the bar shows the current hue and saturation at value 255, and the bottom
            // is black, matching the value mapping in Pick.
            using (LinearGradientBrush brush = new LinearGradientBrush(bar, HSVtoColor(new HSV(m_HSV.Hue, m_HSV.Saturation, 255)), Color.Black, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(brush, bar);
            e.Graphics.DrawRectangle(Pens.Gray, bar.X, bar.Y, bar.Width - 1, bar.Height - 1);

            // Markers at the picked hue and saturation and at the picked brightness.
            double radius = wheel.Width / 2.0;
            double angle = m_HSV.Hue * Math.PI / 180;
            double distance = m_HSV.Saturation / 255.0 * radius;
            // These invert the Atan2 mapping: cosine for x, and minus sine for y because screen y
            // points down.
            int mx = wheel.X + (int)(radius + Math.Cos(angle) * distance);
            int my = wheel.Y + (int)(radius - Math.Sin(angle) * distance);
            e.Graphics.DrawEllipse(Pens.Black, mx - 3, my - 3, 6, 6);
            // Example: with a bar height of 128 and value 128, (127/255)*127 ≈ 63, so the line is
            // drawn at row 64.
            int by = bar.Y + (int)((255 - m_HSV.Value) / 255.0 * (bar.Height - 1));
            e.Graphics.DrawLine(Pens.White, bar.X, by, bar.Right - 1, by);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            // The bar is tested first, so it takes precedence wherever both rectangles contain the
            // point.
            if (BarRectangle.Contains(e.Location))
                m_Dragging = 2;
            else if (WheelRectangle.Contains(e.Location))
                m_Dragging = 1;
            // Picking immediately lets a single click change the color without any movement.
            Pick(e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Moves without a drag do nothing, because Pick returns when m_Dragging is 0.
            Pick(e.Location);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing any button ends the drag.
            m_Dragging = 0;
        }

        private void Pick(Point p)
        {
            if (m_Dragging == 1)
            {
                Rectangle wheel = WheelRectangle;
                double radius = wheel.Width / 2.0;
                double dx = p.X - wheel.X - radius;
                double dy = p.Y - wheel.Y - radius;
                // Points outside the circle still pick a color: the hue follows the angle and
                // saturation is capped at 255, so dragging past the edge stays on the rim.
                m_HSV.Hue = (int)((Math.Atan2(-dy, dx) * 180 / Math.PI + 360) % 360);
                m_HSV.Saturation = (int)Math.Min(255, Math.Sqrt(dx * dx + dy * dy) / radius * 255);
            }
            else if (m_Dragging == 2)
            {
                Rectangle bar = BarRectangle;
                // y is clamped to the bar's rows, so dragging above or below it gives 255 or 0.
                int y = Math.Max(bar.Top, Math.Min(bar.Bottom - 1, p.Y));
                // Example: with bar top 1 and height 128, y = 64 gives 63*255/127 ≈ 126.5,
                // truncated to 126, so value is 129.
                m_HSV.Value = 255 - (int)((y - bar.Top) * 255.0 / Math.Max(1, bar.Height - 1));
            }
            else
                return;
            Invalidate();
            // The event carries the new color as both RGB and HSV. Only Pick raises it; the Color
            // setter does not.
            if (ColorChanged != null)
                ColorChanged(this, new ColorChangedEventArgs(HSVtoRGB(m_HSV), m_HSV));
        }
    }
}
