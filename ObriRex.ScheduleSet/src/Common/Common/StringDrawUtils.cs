using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace ObriRex.ScheduleSet.Calendars.Common.Common
{
    /// <summary>
    /// Draws text laid out by a character and a paragraph format into a new image.
    /// </summary>
    internal class StringDrawUtils
    {
        private static StringDrawUtils s_instance;

        private StringDrawUtils()
        {
        }

        public static StringDrawUtils GetInstance()
        {
            if (s_instance == null)
                s_instance = new StringDrawUtils();
            return s_instance;
        }

        /// <summary>
        /// Returns a transparent image holding the text, laid out in a rectangle of the given size
        /// and then turned by the character format's angle about the image centre. For a quarter
        /// turn the image takes the size with width and height swapped.
        /// </summary>
        public Image DrawStringInRectangle(string text, SizeF size, CharacterFormat cf, ParagraphFormat pf)
        {
            Size layout = Size.Ceiling(size);
            bool swap = ((int)cf.Angle / 90) % 2 != 0;
            Size imageSize = swap ? new Size(layout.Height, layout.Width) : layout;
            Bitmap bmp = new Bitmap(System.Math.Max(imageSize.Width, 1), System.Math.Max(imageSize.Height, 1));
            using (Graphics gr = Graphics.FromImage(bmp))
            {
                gr.TextRenderingHint = TextRenderingHint.AntiAlias;
                gr.TranslateTransform(imageSize.Width / 2f, imageSize.Height / 2f);
                gr.RotateTransform(cf.Angle);
                RectangleF rect = new RectangleF(-layout.Width / 2f, -layout.Height / 2f, layout.Width, layout.Height);
                if (pf.BackgroundBrush != null)
                    gr.FillRectangle(pf.BackgroundBrush, rect);
                using (StringFormat sf = new StringFormat())
                {
                    sf.Alignment = ToStringAlignment(pf.Alignment);
                    sf.LineAlignment = pf.VerticalAlignment == ParagraphVerticalAlignment.Top ? StringAlignment.Near :
                        pf.VerticalAlignment == ParagraphVerticalAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
                    sf.Trimming = pf.Trimming;
                    if (!pf.MultiLine)
                        sf.FormatFlags |= StringFormatFlags.NoWrap;
                    if (!pf.ShowIncompleteLines)
                        sf.FormatFlags |= StringFormatFlags.LineLimit;
                    gr.DrawString(text, cf.Font, cf.Brush, rect, sf);
                }
            }
            return bmp;
        }

        private static StringAlignment ToStringAlignment(ParagraphAlignment pa)
        {
            switch (pa)
            {
                case ParagraphAlignment.Center:
                    return StringAlignment.Center;
                case ParagraphAlignment.Right:
                    return StringAlignment.Far;
                default:
                    return StringAlignment.Near;
            }
        }
    }
}
