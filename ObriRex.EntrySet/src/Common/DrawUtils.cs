/*
 * Static drawing helpers for GDI+ surfaces. DrawFillObject dispatches on a fill object's runtime
 * type and hands images with a tiling style to DrawImage, which in turn uses DrawImageTiled for
 * tiled layouts. AlterColors walks a bitmap's locked pixels and applies a per-pixel color
 * function; BlueToGray drives it with a hue test built on the RGB2HSL and HSL2RGB round trip. The
 * other methods draw fading shadow lines, rotate or gray out images, frame a region through Win32
 * calls and measure a string's drawn width. No method keeps state between calls, and the bitmaps
 * returned are new objects that belong to the caller.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using ObriRex.EntrySet.Lists;

namespace ObriRex.EntrySet.Common
{
    class DrawUtils
    {
        /// <summary>
        /// Paints rect with a fill object chosen by its runtime type; null paints nothing. An array
        /// is painted element by element in index order, so later elements cover earlier ones, and
        /// nested arrays recurse.
        /// </summary>
        public static void DrawFillObject(Graphics gr, object fo, Rectangle rect)
        {
            // Every exception is swallowed by the empty catch, including the ArgumentException for
            // an unsupported type below, so the caller never sees a failure. Each recursive call
            // has its own try, so one bad array element does not stop the rest from being drawn.
            try
            {
                if (fo == null)
                    return;
                if (fo is Image)
                    gr.DrawImage((Image)fo, rect);
                else if (fo is BrushDescriptor)
                    ((BrushDescriptor)fo).FillRect(gr, rect);
                else if (fo is Color)
                {
                    // A boxed Color gets a temporary solid brush that is disposed right after the
                    // fill.
                    using (Brush b = new SolidBrush((Color)fo))
                        gr.FillRectangle(b, rect);
                }
                else if (fo is Frame)
                    ((Frame)fo).Draw(gr, rect);
                else
                    if (fo is TiledImage)
                {
                    TiledImage ti = (TiledImage)fo;
                    // The tiled image is drawn inside rect shrunk by its padding, using the
                    // image's own tiling style.
                    DrawUtils.DrawImage(gr, ti.Image, ti.Padding.SubtractFromRect(rect), ti.TilingStyle);
                }
                else if (fo is FillModifier)
                    ((FillModifier)fo).Draw(gr, rect);
                else if (fo is Array)
                {
                    for (int i = 0; i < ((Array)fo).Length; i++)
                        DrawFillObject(gr, ((Array)fo).GetValue(i), rect);
                }
                else
                {
                    throw new ArgumentException("Given fill object is not of supported type.");
                }
            }
            catch { }
        }

        /// <summary>
        /// Draws the whole image as the source rectangle into rect, with the attributes' wrap mode
        /// set to Tile, which controls how GDI+ samples beyond the image's edges.
        /// </summary>
        public static void DrawImageTiled(Graphics gr, Image img, Rectangle rect)
        {
            ImageAttributes imgAttribs = new ImageAttributes();
            imgAttribs.SetWrapMode(WrapMode.Tile);
            gr.DrawImage(img, rect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, imgAttribs);
        }

        /// <summary>
        /// Lays img out in rect according to ts; a null image or a style not handled below draws
        /// nothing.
        /// </summary>
        public static void DrawImage(Graphics gr, Image img, Rectangle rect, TilingStyle ts)
        {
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
                // Stretches the image vertically only, into a temporary bitmap as wide as the
                // image and as tall as rect, then hands that bitmap to DrawImageTiled for the
                // horizontal direction. For a 10×20 image and a 100×50 rect the temporary bitmap
                // is 10×50. It is disposed once drawn.
                case TilingStyle.HTileVStretch:
                    Bitmap bmp2 = new Bitmap(img.Width, rect.Height);
                    Graphics g2 = Graphics.FromImage(bmp2);
                    g2.DrawImage(img, new Rectangle(new Point(0, 0), bmp2.Size));
                    g2.Dispose();
                    DrawUtils.DrawImageTiled(gr, bmp2, rect);
                    bmp2.Dispose();
                    break;
                case TilingStyle.Center:
                    gr.DrawImage(img, CommonProcs.CenterRectInRect(rect, img.Size));
                    break;
                // Whatever rectangle CenterRectInRect returns, adding rect.Right minus its Right
                // moves its right edge onto rect's right edge and keeps its Y. With rect at X 0
                // and width 100, and a 20-pixel-wide image placed at X 40, the shift is 100 - 60 =
                // 40, giving X 80.
                case TilingStyle.Right:
                    Rectangle imgRect = CommonProcs.CenterRectInRect(rect, img.Size);
                    imgRect.X += rect.Right - imgRect.Right;
                    gr.DrawImage(img, imgRect);
                    break;
            }
        }

        /// <summary>
        /// Returns a new bitmap holding img turned a quarter turn in the direction chosen by
        /// clockwise. Width and height are swapped, so a 30×10 image gives a 10×30 bitmap. The
        /// rotation is about the bitmap's origin, which is why each branch draws at an offset.
        /// </summary>
        public static Bitmap RotateImage(Image img, bool clockwise)
        {
            Bitmap bmp = new Bitmap(img.Height, img.Width);
            Graphics gr = Graphics.FromImage(bmp);
            if (clockwise)
            {
                gr.RotateTransform(90);
                // After a +90° rotation, the image must be shifted by -Height along the rotated Y
                // axis so that it lands inside the bitmap.
                gr.DrawImage(img, 0, -img.Size.Height);
            }
            else
            {
                gr.RotateTransform(-90);
                // The offset is 1 - Width and not -Width, which moves the result by one pixel;
                // changing it shifts the rotated image.
                gr.DrawImage(img, 1 - img.Size.Width, 0);
            }
            // The Graphics is released before the bitmap is returned; the caller owns the bitmap.
            gr.Dispose();
            return bmp;
        }

        /// <summary>
        /// Draws width horizontal lines downward from rect.Top, fading linearly from maxAlpha
        /// toward zero. With width 4 and maxAlpha 0.4 the alphas are about 0.4, 0.3, 0.2 and 0.1,
        /// which become 102, 76, 51 and 25 after scaling by 255 and truncating. maxAlpha must stay
        /// within 0 to 1, since Color.FromArgb rejects alpha above 255; a width of 0 draws nothing.
        /// </summary>
        public static void DrawPushedButtonShadow(Graphics gr, Rectangle rect, int width, float maxAlpha)
        {
            float currAlpha = maxAlpha;
            float alphaDec = maxAlpha / width;
            for (int i = 0; i < width; i++)
            {
                Pen p = new Pen(Color.FromArgb((int)(currAlpha * 255), Color.Black));
                gr.DrawLine(p, rect.Left, rect.Top + i, rect.Right, rect.Top + i);
                p.Dispose();
                currAlpha -= alphaDec;
            }
        }

        /// <summary>
        /// Outlines rgn with a one-pixel border in color c by working on the Graphics' device
        /// context.
        /// </summary>
        public static void FrameRegion(Graphics gr, Region rgn, Color c)
        {
            // Packs the color with red in the low byte, green in the next byte and blue in the
            // third; the alpha of c is dropped.
            IntPtr hBrush = Win32.CreateSolidBrush((uint)(c.R + (c.G << 8) + (c.B << 0x10)));
            // GetHrgn needs the Graphics, so it must run before GetHdc; while the HDC is held, the
            // Graphics cannot be used until ReleaseHdc.
            IntPtr hRegion = rgn.GetHrgn(gr);
            IntPtr hdc = gr.GetHdc();
            try
            {
                Win32.FrameRgn(hdc, hRegion, hBrush, 1, 1);
            }
            finally
            {
                // All three handles are given back even if FrameRgn throws, and the HDC goes first
                // so the Graphics is usable again.
                gr.ReleaseHdc(hdc);
                Win32.DeleteObject(hBrush);
                rgn.ReleaseHrgn(hRegion);
            }
        }

        /// <summary>
        /// Returns a new bitmap holding img in gray. In the color matrix each row is an input
        /// channel and each column an output channel. The first three columns are equal, so red,
        /// green and blue all receive the same weighted sum 0.3086R + 0.6094G + 0.0820B, and alpha
        /// passes through unchanged. The weights add up to 1, so white stays white, while pure red
        /// becomes about 79 in each channel.
        /// </summary>
        public static Bitmap ToGrayScale(Image img)
        {
            Bitmap bmp = new Bitmap(img.Width, img.Height);
            Graphics gr = Graphics.FromImage(bmp);
            ColorMatrix cm = new ColorMatrix(new float[][]
                {
                    new float[] { 0.3086f, 0.3086f, 0.3086f, 0, 0 },
                    new float[] { 0.6094f, 0.6094f, 0.6094f, 0, 0 },
                    new float[] { 0.0820f, 0.0820f, 0.0820f, 0, 0 },
                    new float[] { 0, 0, 0, 1, 0 },
                    new float[] { 0, 0, 0, 0, 1 }
                });
            ImageAttributes imgAttribs = new ImageAttributes();
            imgAttribs.SetColorMatrix(cm);
            gr.DrawImage(img, new Rectangle(0, 0, bmp.Width, bmp.Height),
                0, 0, img.Width, img.Height, GraphicsUnit.Pixel, imgAttribs);
            gr.Dispose();
            return bmp;
        }

        /// <summary>
        /// Converts RGB components in the range 0 to 1 into hue, saturation and lightness, each
        /// also in 0 to 1. Black (l of 0) and grays (max equal to min) return with h and s at 0.
        /// Pure red (1,0,0) gives l 0.5 and s 1, and through the r == max branch with g == min it
        /// gives h = (5 + 1) / 6 = 1.0, not 0. Pure blue gives h = 4/6 and yellow (1,1,0) gives h =
        /// 1/6.
        /// </summary>
        public static void RGB2HSL(double r, double g, double b, out double h, out double s, out double l)
        {
            h = 0;
            s = 0;
            l = 0;
            double max = (r > g && r > b) ? r : (g > b) ? g : b;
            double min = (r < g && r < b) ? r : (g < b) ? g : b;
            l = (max + min) / 2;
            if (l <= 0) return;
            double range = max - min;
            s = range;
            // Saturation divides the range by max + min when lightness is at most one half, and by
            // 2 - max - min above that, so it reaches 1 for any fully saturated color.
            if (s > 0) s /= (l <= 0.5) ? (max + min) : (2.0 - max - min);
            else return;
            // find hue
            double Rc = (max - r) / range;
            double Gc = (max - g) / range;
            double Bc = (max - b) / range;
            // Each branch picks one of six hue segments from which channel is largest and which is
            // smallest; the result is in sixths until the division below.
            if (r == max)
                h = (g == min) ? 5.0 + Bc : 1.0 - Gc;
            else if (g == max)
                h = (b == min) ? 1.0 + Rc : 3.0 - Bc;
            else
                h = (r == min) ? 3.0 + Gc : 5.0 - Rc;
            h /= 6;
        }

        /// <summary>
        /// Converts hue, saturation and lightness back to RGB in the range 0 to 1. All channels
        /// start at l, so zero saturation and v &lt;= 0 both leave the three channels equal to l. h
        /// is scaled to six sextants. v is the largest channel and m the smallest, and mid2 and
        /// mid3 rise or fall between them by the fraction of the way through the sextant. A sextant
        /// outside 0 to 5, such as one from h of 1.0 or more, matches no case and leaves every
        /// channel at l.
        /// </summary>
        public static void HSL2RGB(double h, double sl, double l, out double r, out double g, out double b)
        {
            r = g = b = l;
            double v = l <= 0.5 ? (l * (1.0 + sl)) : (l + sl - l * sl);
            if (v > 0)
            {
                double m;
                double sv;
                double fract;
                double mid1;
                double mid2;
                int sextant;
                m = l + l - v;
                sv = (v - m) / v;
                h *= 6.0;
                sextant = (int)h;
                fract = h - sextant;
                mid1 = v * sv * fract; ;
                mid2 = m + mid1;
                double mid3 = v - mid1;
                // For example, h = 1/6, s = 1 and l = 0.5 give v 1, m 0, and sextant 1 with
                // fraction 0. Then mid3 = 1, and the result is yellow (1,1,0).
                switch (sextant)
                {
                    case 0:
                        r = v;
                        g = mid2;
                        b = m;
                        break;
                    case 1:
                        r = mid3;
                        g = v;
                        b = m;
                        break;
                    case 2:
                        r = m;
                        g = v;
                        b = mid2;
                        break;
                    case 3:
                        r = m;
                        g = mid3;
                        b = v;
                        break;
                    case 4:
                        r = mid2;
                        g = m;
                        b = v;
                        break;
                    case 5:
                        r = v;
                        g = m;
                        b = mid3;
                        break;
                }
            }
        }

        /// <summary>
        /// Removes all saturation from colors whose hue lies strictly between 0.3 and 1.0 and keeps
        /// the rest. Blue (hue 4/6) comes back as the gray of its lightness, pure green (2/6) sits
        /// just above 0.3 and is grayed too, and yellow (1/6) is kept. The result is opaque;
        /// AlterColors keeps the source alpha. The byte casts truncate.
        /// </summary>
        private static Color BlueToGrayFn(Color c)
        {
            double h, s, l;
            double r, g, b;
            DrawUtils.RGB2HSL(c.R / 255.0, c.G / 255.0, c.B / 255.0, out h, out s, out l);
            if ((h > 0.3) && (h < 1.0))
                s = 0.00;
            DrawUtils.HSL2RGB(h, s, l, out r, out g, out b);
            return Color.FromArgb((byte)(r * 255), (byte)(g * 255), (byte)(b * 255));
        }

        /// <summary>
        /// Returns null for null and rejects any image that is not a Bitmap. Otherwise it returns a
        /// new bitmap from AlterColors with BlueToGrayFn.
        /// </summary>
        public static Bitmap BlueToGray(Image img)
        {
            if (img == null)
                return null;
            if (!(img is Bitmap))
                throw new ArgumentException("Given image must be of type Bitmap.");
            Bitmap src = (Bitmap)img;
            return DrawUtils.AlterColors(src, BlueToGrayFn);
        }

        /// <summary>
        /// Returns a new bitmap the size of src in which each pixel is colorFn applied to the
        /// source RGB, with the source alpha copied unchanged. Both bitmaps are locked as 32bpp
        /// ARGB and walked with pointers, so the method needs unsafe code. The finally unlocks both
        /// bitmaps even if colorFn throws.
        /// </summary>
        public static unsafe Bitmap AlterColors(Bitmap src, ColorFunction colorFn)
        {
            Bitmap res = new Bitmap(src.Width, src.Height);
            BitmapData data1 = src.LockBits(new Rectangle(new Point(0, 0), src.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            BitmapData data2 = res.LockBits(new Rectangle(new Point(0, 0), res.Size), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            try
            {
                int pixelSize = 4;
                int width = data1.Width;
                int height = data1.Height;

                byte* pSrc = (byte*)(void*)data1.Scan0;
                // Stride can exceed width × 4 because of row padding; this offset skips that
                // padding at the end of each row.
                int srcOffset = data1.Stride - data1.Width * pixelSize;

                byte* pDst = (byte*)(void*)data2.Scan0;
                int dstOffset = data1.Stride - data1.Width * pixelSize;

                byte* currSRC = pSrc;
                byte* currDST = pDst;

                // A one-entry cache: when a source pixel's 32-bit value equals the last one
                // converted, the last result is reused without calling colorFn, which saves work
                // on runs of equal pixels. Both values start with all bits set, so a source pixel
                // with that value, before any other pixel is converted, is written as the same
                // value.
                int prevARGB = unchecked((int)0xFFFFFFFF);
                int prevRes = unchecked((int)0xFFFFFFFF);
                for (int y = 0; y < height; ++y)
                {
                    for (int x = 0; x < width; ++x)
                    {
                        if (*((Int32*)currSRC) == prevARGB)
                            *((Int32*)currDST) = prevRes;
                        else
                        {
                            // In memory a 32bpp ARGB pixel is stored as blue, green, red and alpha
                            // from the lowest byte up, so offset 3 is alpha and offset 0 is blue.
                            byte aIn = *(currSRC + 3);
                            byte rIn = *(currSRC + 2);
                            byte gIn = *(currSRC + 1);
                            byte bIn = *(currSRC + 0);
                            // colorFn receives an opaque color, and the alpha of its result is
                            // ignored.
                            Color colorOut = colorFn(Color.FromArgb(rIn, gIn, bIn));
                            byte rOut = colorOut.R;
                            byte gOut = colorOut.G;
                            byte bOut = colorOut.B;

                            *(currDST + 3) = aIn;
                            *(currDST + 2) = rOut;
                            *(currDST + 1) = gOut;
                            *(currDST + 0) = bOut;

                            // The cache is updated only after the destination bytes are written,
                            // so prevRes reads back the finished pixel.
                            prevARGB = *((Int32*)currSRC);
                            prevRes = *((Int32*)currDST);
                        }
                        currSRC += pixelSize;
                        currDST += pixelSize;
                    }
                    currSRC += srcOffset;
                    currDST += dstOffset;
                }
            }
            finally
            {
                src.UnlockBits(data1);
                res.UnlockBits(data2);
            }
            return res;
        }

        /// <summary>
        /// Draws six one-pixel vertical lines from x = left rightward, with alpha 80, 60, 40, 30,
        /// 20 and 10, so the shadow fades away from left. Each line spans top to top + height.
        /// </summary>
        public static void DrawShadowLeft(Graphics g, int left, int top, int height, Color baseColor)
        {
            Color color = baseColor;

            color = Color.FromArgb(80, baseColor);
            g.DrawLine(new Pen(color), left, top, left, top + height);
            color = Color.FromArgb(60, baseColor);
            g.DrawLine(new Pen(color), left + 1, top, left + 1, top + height);
            color = Color.FromArgb(40, baseColor);
            g.DrawLine(new Pen(color), left + 2, top, left + 2, top + height);
            color = Color.FromArgb(30, baseColor);
            g.DrawLine(new Pen(color), left + 3, top, left + 3, top + height);
            color = Color.FromArgb(20, baseColor);
            g.DrawLine(new Pen(color), left + 4, top, left + 4, top + height);
            color = Color.FromArgb(10, baseColor);
            g.DrawLine(new Pen(color), left + 5, top, left + 5, top + height);
        }

        /// <summary>
        /// Mirrors DrawShadowLeft: the lines run from x = left - 5 to left, with alpha rising from
        /// 10 to 80, so the darkest line is at left.
        /// </summary>
        public static void DrawShadowRight(Graphics g, int left, int top, int height, Color baseColor)
        {
            Color color = baseColor;

            color = Color.FromArgb(10, baseColor);
            g.DrawLine(new Pen(color), left - 5, top, left - 5, top + height);
            color = Color.FromArgb(20, baseColor);
            g.DrawLine(new Pen(color), left - 4, top, left - 4, top + height);
            color = Color.FromArgb(30, baseColor);
            g.DrawLine(new Pen(color), left - 3, top, left - 3, top + height);
            color = Color.FromArgb(40, baseColor);
            g.DrawLine(new Pen(color), left - 2, top, left - 2, top + height);
            color = Color.FromArgb(60, baseColor);
            g.DrawLine(new Pen(color), left - 1, top, left - 1, top + height);
            color = Color.FromArgb(80, baseColor);
            g.DrawLine(new Pen(color), left, top, left, top + height);
        }

        /// <summary>
        /// Draws six horizontal lines from y = top downward, with alpha falling from 80 to 10. Each
        /// runs from x = left to x equal to the width argument, which is used as an end coordinate.
        /// </summary>
        public static void DrawShadowTop(Graphics g, int left, int top, int width, Color baseColor)
        {
            Color color = baseColor;

            color = Color.FromArgb(80, baseColor);
            g.DrawLine(new Pen(color), left, top, width, top);
            color = Color.FromArgb(60, baseColor);
            g.DrawLine(new Pen(color), left, top + 1, width, top + 1);
            color = Color.FromArgb(40, baseColor);
            g.DrawLine(new Pen(color), left, top + 2, width, top + 2);
            color = Color.FromArgb(30, baseColor);
            g.DrawLine(new Pen(color), left, top + 3, width, top + 3);
            color = Color.FromArgb(20, baseColor);
            g.DrawLine(new Pen(color), left, top + 4, width, top + 4);
            color = Color.FromArgb(10, baseColor);
            g.DrawLine(new Pen(color), left, top + 5, width, top + 5);
        }

        /// <summary>
        /// Mirrors DrawShadowTop upward: the lines run from top - 5 to top, with alpha rising from
        /// 10 to 80, so the darkest line is at top.
        /// </summary>
        public static void DrawShadowBottom(Graphics g, int left, int top, int width, Color baseColor)
        {
            Color color = baseColor;

            color = Color.FromArgb(10, baseColor);
            g.DrawLine(new Pen(color), left, top - 5, width, top - 5);
            color = Color.FromArgb(20, baseColor);
            g.DrawLine(new Pen(color), left, top - 4, width, top - 4);
            color = Color.FromArgb(30, baseColor);
            g.DrawLine(new Pen(color), left, top - 3, width, top - 3);
            color = Color.FromArgb(40, baseColor);
            g.DrawLine(new Pen(color), left, top - 2, width, top - 2);
            color = Color.FromArgb(60, baseColor);
            g.DrawLine(new Pen(color), left, top - 1, width, top - 1);
            color = Color.FromArgb(80, baseColor);
            g.DrawLine(new Pen(color), left, top, width, top);
        }

        /// <summary>
        /// Measures text laid out in a width × height box and returns a Point whose X is the drawn
        /// width and whose Y is the height. regionOut receives the region covered by the
        /// characters. Empty text returns (0, 0) and leaves regionOut null.
        /// </summary>
        public static Point MeasureDisplayString(Graphics graphics, string text,
            Font font, int width, int height, out Region regionOut)
        {
            regionOut = null;
            if (text == String.Empty)
                return new Point(0, 0);

            StringFormat strFormat = new StringFormat();
            // Declare variable
            int hMargin = 2;

            // Determine the size of the string
            SizeF textSize = graphics.MeasureString(text, font, width);
            // The layout box starts hMargin pixels in from the left.
            RectangleF layoutRectangle = (RectangleF)new Rectangle(hMargin, 0, width - hMargin, height);

            // Define the ranges of text to be displayed (all of the text)
            CharacterRange[] strFormatRanges = new CharacterRange[1];
            // Set the first character range Start=0, Length=text.Length
            strFormatRanges[0] = new CharacterRange(0, text.Length);
            // Set the measurable character ranges
            strFormat.SetMeasurableCharacterRanges(strFormatRanges);

            // Determine the regions filled by the layout rectangle
            Region[] regions = graphics.MeasureCharacterRanges(text,
                                                                font,
                                                                layoutRectangle,
                                                                strFormat);
            // A measured area under one pixel in either direction returns (0, 0), but the region
            // is still handed back.
            layoutRectangle = regions[0].GetBounds(graphics);
            if (layoutRectangle.Width < 1 || layoutRectangle.Height < 1)
            {
                regionOut = regions[0];
                return new Point(0, 0);
            }
            // The region is painted red on a bitmap the size of its bounds, and the bottom row is
            // scanned from the right for the first red pixel. resultWidth ends as that pixel's x
            // plus 1, the extent of the last line. With bounds 50 wide and the rightmost red pixel
            // at x 37, twelve steps bring resultWidth from 50 down to 38.
            Bitmap bmp = new Bitmap((int)layoutRectangle.Width, (int)layoutRectangle.Height, graphics);
            Graphics measureGr = Graphics.FromImage(bmp);
            measureGr.FillRegion(Brushes.Red, regions[0]);
            regionOut = regions[0];
            int resultWidth = (int)layoutRectangle.Width;
            for (int x = (int)layoutRectangle.Width - 1; x >= 0; x--)
            {
                Color c = bmp.GetPixel(x, bmp.Height - 1);
                if ((c.R == 255) && (c.G == 0) && (c.B == 0))
                    break;
                resultWidth--;
            }
            // When the bounds are no taller than one font line plus one pixel, hMargin plus 2 is
            // added, so the example's 38 becomes 42. Taller, multi-line text returns the scanned
            // width as it is.
            return new Point(((layoutRectangle.Height - 1) <= (int)font.GetHeight()) ? resultWidth + hMargin + 2 : resultWidth, (int)layoutRectangle.Height);
        }
    }
}
