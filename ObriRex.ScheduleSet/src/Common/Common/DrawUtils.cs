/*
 * Static GDI+ drawing helpers for the calendar controls. DrawFillObject paints a rectangle from a
 * fill value of several types, and it sends tiled images through DrawImage and DrawImageTiled. The
 * remaining methods rotate, gray or recolor bitmaps, draw a fading shadow, and outline a region
 * through GDI. BlueToGray chains BlueToGrayFn, the RGB2HSL and HSL2RGB pair, and AlterColors,
 * which runs a color function over every pixel. Methods that return a Bitmap create a new one that
 * the caller must dispose, and no state is shared between calls.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Data;
using ObriRex.ScheduleSet.Calendars.Common.Elements;
using System.Windows.Forms;
namespace ObriRex.ScheduleSet.Calendars.Common.Common
{
    internal class DrawUtils
    {
        /// <summary>
        /// Paints rect according to the runtime type of fo; null draws nothing, and any type not
        /// tested here throws ArgumentException.
        /// </summary>
        public static void DrawFillObject(Graphics gr, object fo, Rectangle rect)
        {
            if (fo == null)
                return;
            if (fo is Image)
                gr.DrawImage((Image)fo, rect);
            else if (fo is BrushDescriptor)
                ((BrushDescriptor)fo).FillRect(gr, rect);
            else if (fo is Color)
            {
                // A boxed Color becomes a temporary solid brush, which is disposed once the fill
                // is done.
                using (Brush brush = new SolidBrush((Color)fo))
                    gr.FillRectangle(brush, rect);
            }
            else if (fo is ObriRex.ScheduleSet.Calendars.Common.Elements.Frame)
                ((ObriRex.ScheduleSet.Calendars.Common.Elements.Frame)fo).Draw(gr, rect);
            else if (fo is TiledImage)
            {
                TiledImage ti = (TiledImage)fo;
                // The padding shrinks the target rectangle before the image is laid out with the
                // entry's tiling style.
                DrawImage(gr, ti.Image, ti.Padding.SubtractFromRect(rect), ti.TilingStyle);
            }
            else if (fo is FillModifier)
                ((ObriRex.ScheduleSet.Calendars.Common.Elements.FillModifier)fo).Draw(gr, rect);
            else if (fo is Array)
            {
                // An array is drawn element by element in index order onto the same rect, so later
                // entries paint over earlier ones; nested arrays recurse and null entries are
                // skipped.
                for (int i = 0; i < ((Array)fo).Length; i++)
                {
                    object entry = ((Array)fo).GetValue(i);
                    DrawFillObject(gr, entry, rect);
                }
            }
            else
                throw new ArgumentException("Given fill object is not of supported type.");
        }

        public static void DrawImageTiled(Graphics gr, Image img, Rectangle rect)
        {
            ImageAttributes imgAttr = new ImageAttributes();
            imgAttr.SetWrapMode(WrapMode.Tile);
            // The whole image, measured in pixels, is drawn into rect through attributes set to
            // WrapMode.Tile.
            gr.DrawImage(img, rect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, imgAttr);
        }

        /// <summary>
        /// Fills the given rectangle by the given image with strategy.
        /// </summary>
        public static void DrawImage(Graphics gr, Image img, Rectangle rect, TilingStyle ts)
        {
            // A null image draws nothing, and a tiling style the switch does not handle also draws
            // nothing.
            if (img == null)
                return;
            switch (ts)
            {
                case TilingStyle.Stretch:
                    gr.DrawImage(img, rect);
                    break;
                case TilingStyle.Tile:
                    DrawImageTiled(gr, img, rect);
                    break;
                case TilingStyle.HTileVStretch:
                    // Stretches the image vertically only, into a temporary bitmap as wide as the
                    // image and as tall as rect, then hands that bitmap to DrawImageTiled and
                    // disposes it.
                    Bitmap bmp = new Bitmap(img.Width, rect.Height);
                    Graphics gr1 = Graphics.FromImage(bmp);
                    gr1.DrawImage(img, new Rectangle(new Point(0, 0), bmp.Size));
                    gr1.Dispose();
                    DrawImageTiled(gr, bmp, rect);
                    bmp.Dispose();
                    break;
                case TilingStyle.Center:
                    gr.DrawImage(img, CommonProcs.CenterRectInRect(rect, img.Size));
                    break;
                case TilingStyle.Right:
                    Rectangle r1 = CommonProcs.CenterRectInRect(rect, img.Size);
                    // Shifts the centered rectangle so its right edge meets rect's right edge
                    // while keeping its centered Y; e.g. rect X 0 width 100 and r1 X 40 width 20
                    // give X = 40 + 100 - 60 = 80.
                    r1.X = r1.X + rect.Right - r1.Right;
                    gr.DrawImage(img, r1);
                    break;
            }
        }

        /// <summary>
        /// Returns a new bitmap with width and height swapped, holding img turned a quarter turn.
        /// </summary>
        public static Bitmap RotateImage(Image img, bool clockwise)
        {
            Bitmap bmp = new Bitmap(img.Height, img.Width);
            Graphics gr = Graphics.FromImage(bmp);
            if (clockwise)
            {
                // After the canvas is rotated 90 degrees about its origin, drawing at (0, -height)
                // brings the image into the visible area of the bitmap.
                gr.RotateTransform(90);
                gr.DrawImage(img, 0, -img.Size.Height);
            }
            else
            {
                gr.RotateTransform(-90);
                gr.DrawImage(img, 1 - img.Size.Width, 0);
            }
            gr.Dispose();
            return bmp;
        }

        /// <summary>
        /// Draws width horizontal black lines from rect.Top downward, each more transparent than
        /// the one above.
        /// </summary>
        public static void DrawPushedButtonShadow(Graphics gr, Rectangle rect, int width, float maxAlpha)
        {
            float alpha = maxAlpha;
            // Alpha falls by maxAlpha / width per line, so width 4 and maxAlpha 0.4 give about
            // 0.4, 0.3, 0.2 and 0.1, i.e. alpha bytes near 102, 76, 51 and 25. alpha * 255 must
            // stay within 0..255 or Color.FromArgb throws, and width 0 draws nothing.
            float delta = maxAlpha / width;
            for (int i = 0; i < width; i++)
            {
                Pen p = new Pen(Color.FromArgb((int)(alpha * 255), Color.Black));
                gr.DrawLine(p, rect.Left, rect.Top + i, rect.Right, rect.Top + i);
                p.Dispose();
                alpha -= delta;
            }
        }

        /// <summary>
        /// Outlines rgn with a one-pixel line of color c, drawn through GDI on the device context
        /// of gr. The color is packed with red in the low byte and blue in the third byte, the GDI
        /// COLORREF layout, so the alpha of c is ignored.
        /// </summary>
        public static void FrameRegion(Graphics gr, Region rgn, Color c)
        {
            // create a brush of the given color
            IntPtr brush = Win32.CreateSolidBrush((uint)(c.R | (c.G << 8) | (c.B << 16)));

            // get the HRGN from the GDI+ Region
            IntPtr hrgn = rgn.GetHrgn(gr);

            // The Graphics must not be used for GDI+ drawing while its HDC is held, so the HDC is
            // released in finally; the brush and region handle created above are deleted there as
            // well.
            IntPtr dc = gr.GetHdc();
            try
            {
                // frame the region
                Win32.FrameRgn(dc, hrgn, brush, 1, 1);
            }
            finally
            {
                gr.ReleaseHdc(dc);
                Win32.DeleteObject(brush);
                Win32.DeleteObject(hrgn);
            }
        }

        /// <summary>
        /// Returns a new gray copy of img, produced by drawing it through a color matrix.
        /// </summary>
        public static Bitmap ToGrayScale(Image img)
        {
            Bitmap bmp = new Bitmap(img.Width, img.Height);
            Graphics g = Graphics.FromImage(bmp);
            // Each output channel gets the same weighted sum of R, G and B, with weights 0.3086,
            // 0.6094 and 0.0820 that add up to 1, so white stays white; alpha passes through
            // unchanged.
            float[][] colorMatrixElements = {
                                               new float[] {0.3086f, 0.3086f, 0.3086f, 0,   0},
                                               new float[] {0.6094f, 0.6094f, 0.6094f, 0,   0},
                                               new float[] {0.0820f, 0.0820f, 0.0820f, 0,   0},
                                               new float[] {     0f,      0f,      0f, 1f,   0f},
                                               new float[] {     0f,      0f,      0f, 0f,   1f}
                                           };

            // set the color matrix attribute
            ColorMatrix flatMatrix = new ColorMatrix(colorMatrixElements);
            ImageAttributes bwAttr = new ImageAttributes();
            bwAttr.SetColorMatrix(flatMatrix);
            g.DrawImage(img, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, bwAttr);
            g.Dispose();
            return bmp;
        }

        /// <summary>
        /// Converts r, g, b in 0..1 to hue, saturation and lightness, all in 0..1, with hue as a
        /// fraction of the color circle.
        /// </summary>
        public static void RGB2HSL(double r, double g, double b, out double h, out double s, out double l)
        {
            h = s = l = 0;
            double max = r > g && r > b ? r : g > b ? g : b;
            double min = r < g && r < b ? r : g < b ? g : b;
            l = (min + max) / 2;
            // Black (l 0) returns here, and any gray (max equal to min) returns below, with h and
            // s left at 0.
            if (l <= 0)
                return;
            double d = max - min;
            s = d;
            if (s > 0)
                s /= (l <= 0.5 ? max + min : 2 - max - min);
            else
                return;
            double r1 = (max - r) / d;
            double g1 = (max - g) / d;
            double b1 = (max - b) / d;
            // Picks the sextant from which channel is max and which is min. Pure red (1,0,0) gives
            // 5 + b1 = 6, so h = 1 rather than 0. Yellow (1,1,0) gives 1 - g1 = 1, so h ≈ 0.167.
            // Green gives 1 + r1 = 2, so h ≈ 0.333, and blue gives 3 + g1 = 4, so h ≈ 0.667.
            h = r == max ? g == min ? 5 + b1 : 1 - g1 :
                g == max ? b == min ? 1 + r1 : 3 - b1 :
                r == min ? 3 + g1 : 5 - r1;
            h /= 6;
        }

        /// <summary>
        /// Converts h, sl, l in 0..1 back to r, g, b in 0..1; when v is 0 (l 0), all three stay
        /// equal to l.
        /// </summary>
        public static void HSL2RGB(double h, double sl, double l, out double r, out double g, out double b)
        {
            r = g = b = l;
            // v is the largest output channel and m, below, is the smallest; with sl 0 both equal
            // l, which gives a gray.
            double v = l <= 0.5 ? l * (1.0 + sl) : l + sl - l * sl;
            if (v > 0)
            {
                double m;
                double sv;
                double sextant;
                double fract, vsf, mid1, mid2;

                m = l + l - v;
                sv = (v - m) / v;
                h *= 6.0;
                // Wraps h = 1 onto 0, so the red that RGB2HSL reports as h 1 comes back as (1, 0,
                // 0): l 0.5 and sl 1 give v 1, m 0, sextant 0 and fract 0.
                if (h >= 6.0)
                    h -= 6.0;
                sextant = (int)h;
                fract = h - sextant;
                vsf = v * sv * fract;
                mid1 = m + vsf;
                mid2 = v - vsf;

                switch ((int)sextant)
                {
                    case 0: r = v; g = mid1; b = m; break;
                    case 1: r = mid2; g = v; b = m; break;
                    case 2: r = m; g = v; b = mid1; break;
                    case 3: r = m; g = mid2; b = v; break;
                    case 4: r = mid1; g = m; b = v; break;
                    case 5: r = v; g = m; b = mid2; break;
                }
            }

        }

        /// <summary>
        /// Removes saturation from each color whose hue lies strictly between 0.3 and 1 and keeps
        /// its lightness. Reds and yellows (h up to 0.3, and pure red at h 1) keep their color,
        /// while green (h ≈ 0.333) and blue (h ≈ 0.667) turn gray.
        /// </summary>
        private static Color BlueToGrayFn(Color c)
        {
            double h, s, l;
            RGB2HSL(c.R / 255.0, c.G / 255.0, c.B / 255.0, out h, out s, out l);
            if (h > 0.3 && h < 1)
                s = 0;
            double r, g, b;
            HSL2RGB(h, s, l, out r, out g, out b);
            // The casts truncate, so 1.0 maps to 255 and 0.999 to 254; the result is opaque, and
            // AlterColors restores the alpha.
            return Color.FromArgb((byte)(r * 255), (byte)(g * 255), (byte)(b * 255));
        }

        /// <summary>
        /// Null gives null, and any Image that is not a Bitmap throws ArgumentException, because
        /// AlterColors needs LockBits.
        /// </summary>
        public static Bitmap BlueToGray(Image img)
        {
            if (img == null)
                return null;
            if (!(img is Bitmap))
                throw new ArgumentException("Given image must be of type Bitmap.");
            Bitmap bmp = (Bitmap)img;
            return AlterColors(bmp, new ColorFunction(BlueToGrayFn));
        }

        /// <summary>
        /// Returns a new bitmap the size of src in which each pixel's RGB has passed through
        /// colorFn and its alpha is copied from src. Both bitmaps are locked as 32bpp ARGB, so each
        /// pixel is four bytes in blue, green, red, alpha order.
        /// </summary>
        unsafe public static Bitmap AlterColors(Bitmap src, ColorFunction colorFn)
        {
            Bitmap bmp = new Bitmap(src.Width, src.Height);
            BitmapData srcData = src.LockBits(new Rectangle(new Point(0, 0), src.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            BitmapData dstData = bmp.LockBits(new Rectangle(new Point(0, 0), bmp.Size), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            try
            {
                int pixelSize = 4;
                int width = srcData.Width;
                int height = srcData.Height;
                byte* pSrc = (byte*)(void*)srcData.Scan0;
                // Number of bytes to skip after the last pixel of a row to reach the start of the
                // next row.
                int srcOffset = srcData.Stride - srcData.Width * pixelSize;
                byte* pDst = (byte*)(void*)dstData.Scan0;
                int dstOffset = srcData.Stride - srcData.Width * pixelSize;

                byte* srcP = pSrc;
                byte* dstP = pDst;

                // Caches the last source pixel, all four bytes read as one int, together with its
                // result, so a run of identical pixels calls colorFn once.
                int prevColor = -1;
                int lastNewColor = -1;
                for (int y = 0; y < height; ++y)
                {
                    for (int x = 0; x < width; ++x)
                    {
                        // speed trick
                        if (*(int*)srcP == prevColor)
                            *(int*)dstP = lastNewColor;
                        else
                        {
                            byte a = *(srcP + 3);
                            byte r = *(srcP + 2);
                            byte g = *(srcP + 1);
                            byte b = *(srcP + 0);
                            // colorFn receives an opaque color; the source alpha is written back
                            // separately below.
                            Color newColor = colorFn(Color.FromArgb(r, g, b));
                            r = newColor.R;
                            g = newColor.G;
                            b = newColor.B;
                            *(dstP + 3) = a;
                            *(dstP + 2) = r;
                            *(dstP + 1) = g;
                            *(dstP + 0) = b;
                            prevColor = *(int*)srcP;
                            lastNewColor = *(int*)dstP;
                        }
                        srcP += pixelSize;
                        dstP += pixelSize;
                    }
                    srcP += srcOffset;
                    dstP += dstOffset;
                }
            }
            finally
            {
                // Unlocking in finally leaves both bitmaps usable even if colorFn throws.
                src.UnlockBits(srcData);
                bmp.UnlockBits(dstData);
            }
            return bmp;
        }
    }//class DrawUtils
}//namespace
