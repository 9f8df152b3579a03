/*
 * Draws a header strip that cannot take focus: a background fill, an optional image, its text, and
 * up to four border lines that can be doubled or tripled and colour-faded. All appearance values
 * come from the HeaderStyle object in m_Style. OnPaint reattaches that style to the control, then
 * draws the image, the text and the border in that order, over the fill laid down by
 * OnPaintBackground. Property setters invalidate so the next paint shows the change. The
 * Set...Style presets first call SetDefaultStyle, which swaps in a fresh style object, and then
 * overwrite single values. Every paint step returns at once while RuntimeEngine.EvalEnd is true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// A designer double-click wires Click, and Style is the property preselected in the property
    /// grid. Colours and font come from Style, not from the inherited Control properties hidden
    /// further down.
    /// </summary>
    [Serializable]
    [ToolboxItem(true)]
    [LicenseProvider(typeof(LicenseKit.EncryptedLicenseProvider))]
    [DefaultEvent("Click")]
    [DefaultProperty("Style")]
    [System.Reflection.DefaultMember("")]
    [Designer(typeof(ObriRex.EntrySet.Design.HeaderDesigner))]
    public class Header : Control
    {
        /// <summary>
        /// Image drawn by OnPaintImage. Null means no image is drawn and left-aligned text is not
        /// pushed right.
        /// </summary>
        private Image m_Image;
        /// <summary>
        /// The one style object that all paint methods read. It is created in the constructor and
        /// replaced by the Style setter or by SetDefaultStyle.
        /// </summary>
        private HeaderStyle m_Style;
        /// <summary>
        /// Default placement for text in OnPaintText. MiddleLeft centres vertically and starts 2 px
        /// from the left.
        /// </summary>
        private ContentAlignment m_TextAlign = ContentAlignment.MiddleLeft;
        private ContentAlignment m_ImageAlign = ContentAlignment.MiddleLeft;

        /// <summary>
        /// RuntimeEngine.Run gets the control's type and instance before any style or size is set
        /// up.
        /// </summary>
        public Header()
        {
            ObriRex.EntrySet.Controls.Design.RuntimeEngine.Run(GetType(), this);

            // Control rejects a transparent BackColor unless this style is on, so it must be set
            // before BackColor is set to Transparent below.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Background, image, text and borders are painted in separate passes. Double buffering
            // shows them as one finished frame.
            SetStyle(ControlStyles.DoubleBuffer, true);

            // Every position is computed from Width and Height, so a resize must repaint the whole
            // control rather than only the newly exposed area.
            SetStyle(ControlStyles.ResizeRedraw, true);
            // The header cannot receive focus by clicking or tabbing.
            SetStyle(ControlStyles.Selectable, false);

            // A fresh style is handed this control at once, so the style has an owner even before
            // the first paint.
            m_Style = new HeaderStyle();
            m_Style.SetHeader(this);

            // Initial size only. SetDefaultStyle and the presets later change Height but never
            // Width.
            Size = new Size(152, 40);
            BackColor = Color.Transparent;
        }

        /// <summary>
        /// Paints the foreground layers in a fixed order, so later layers cover earlier ones.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (ObriRex.EntrySet.Controls.Design.RuntimeEngine.EvalEnd)
            {
                return;
            }

            // Repeated on every paint because the Style setter assigns a new object without
            // calling SetHeader. This is the point where such a style gets the control.
            m_Style.SetHeader(this);

            // The base call raises the Paint event, so subscribers draw under the image, text and
            // borders painted after it.
            base.OnPaint(e);
            OnPaintImage(e);
            OnPaintText(e);
            // Borders come last so their lines sit on top of any image or text that reaches the
            // edges.
            OnPaintBorder(e);
        }

        /// <summary>
        /// Lays down the base background, then the style's fill over the whole client area.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (ObriRex.EntrySet.Controls.Design.RuntimeEngine.EvalEnd)
            {
                return;
            }

            // With the default transparent BackColor, the base call lets the parent show through.
            // That matters when the style fill is transparent too.
            base.OnPaintBackground(e);
            // A solid transparent fill would add nothing, so it is skipped. A gradient with a
            // transparent start colour still paints, because FadeColor may be visible.
            if (Style.BackColor == Color.Transparent && Style.FillStyle == FillStyle.Solid)
            {
                return;
            }

            // Fills the full client rectangle in the style's fill mode. No outline is drawn here
            // because OnPaintBorder draws each side itself.
            AreaPainter.PaintRectangle(e.Graphics, 0, 0, Width, Height,
                Shape.Rectangle, Style.FillStyle, Style.BackColor,
                Style.FadeColor, BorderStyle.None, Color.Transparent);
        }

        /// <summary>
        /// Draws the main line for each side whose Width is above zero, then the extra inner lines
        /// for sides set to Double or Triple. A side with Width 0 gets no lines of any kind.
        /// </summary>
        protected virtual void OnPaintBorder(PaintEventArgs e)
        {
            if (ObriRex.EntrySet.Controls.Design.RuntimeEngine.EvalEnd)
            {
                return;
            }

            // --- Left ---

            if (m_Style.BorderLeft.Width > 0)
            {
                // A vertical line is a pen stroke centred on its x, so x = Width/2 keeps it inside
                // the left edge. For example, width 3 gives x = 1, covering columns 0 to 2.
                PaintLineVertical(
                    e.Graphics,
                    m_Style.BorderLeft,
                    m_Style.BorderLeft.Width / 2, 0,
                    m_Style.BorderLeft.Width / 2, Height);
            }

            // --- Right ---
            if (m_Style.BorderRight.Width > 0)
            {
                // Odd and even widths are placed differently to keep the centred stroke at the
                // right edge. With Width 152: w = 1 gives x = 151, w = 2 gives x = 151, and w = 3
                // gives x = 150.
                if ((m_Style.BorderRight.Width & 1) == 1)
                {
                    PaintLineVertical(
                        e.Graphics,
                        m_Style.BorderRight,
                        Width - 1 - m_Style.BorderRight.Width / 2, 0,
                        Width - 1 - m_Style.BorderRight.Width / 2, Height);
                }
                else
                {
                    PaintLineVertical(
                        e.Graphics,
                        m_Style.BorderRight,
                        Width - m_Style.BorderRight.Width / 2, 0,
                        Width - m_Style.BorderRight.Width / 2, Height);
                }
            }

            // --- Bottom ---
            if (m_Style.BorderBottom.Width > 0)
            {
                // Horizontal lines are filled rectangles that grow downward from y1. Starting at
                // Height − w fills the last w rows; for example, Height 32 and w 3 fill rows 29 to
                // 31.
                PaintLineHorizontal(
                    e.Graphics,
                    m_Style.BorderBottom,
                    0, Height - m_Style.BorderBottom.Width,
                    Width, Height - m_Style.BorderBottom.Width);
            }

            // --- Top ---
            if (m_Style.BorderTop.Width > 0)
            {
                // The top line fills rows 0 through w − 1.
                PaintLineHorizontal(
                    e.Graphics,
                    m_Style.BorderTop,
                    0, 0,
                    Width, 0);
            }

            // ---- Bottom Double Line --
            if (Style.BorderBottom.Width > 0 && (Style.BorderBottom.LineStyle == HeaderLineStyle.Double ||
                Style.BorderBottom.LineStyle == HeaderLineStyle.Triple))
            {
                // The second bottom line starts at Height − 3w, leaving a gap of w rows above the
                // main line. With Height 32 and w 3 it fills rows 23 to 25, leaving 26 to 28
                // empty.
                PaintLineHorizontal(
                    e.Graphics,
                    m_Style.BorderBottom,
                    0, Height - 3 * Style.BorderBottom.Width,
                    Width, Height - 2 - Style.BorderBottom.Width);
            }

            // -------- Bottom Triple line --
            if (Style.BorderBottom.Width > 0 && Style.BorderBottom.LineStyle == HeaderLineStyle.Triple)
            {
                // The third bottom line is one more line-and-gap further up. With Height 32 and w
                // 3 it fills rows 17 to 19.
                PaintLineHorizontal(
                    e.Graphics,
                    m_Style.BorderBottom,
                    0, Height - 5 * Style.BorderBottom.Width,
                    Width, Height - 3 - 2 * Style.BorderBottom.Width);
            }

            // -------- Top Double line --
            if (Style.BorderTop.Width > 0 && (Style.BorderTop.LineStyle == HeaderLineStyle.Double ||
                Style.BorderTop.LineStyle == HeaderLineStyle.Triple))
            {
                // The second top line starts at 2w. With w 2, the main line covers rows 0 to 1,
                // the gap covers 2 to 3, and this line covers 4 to 5.
                PaintLineHorizontal(
                    e.Graphics,
                    m_Style.BorderTop,
                    0, 2 * Style.BorderTop.Width,
                    Width, 2 * Style.BorderTop.Width);
            }

            // -------- Top Triple line --
            if (Style.BorderTop.Width > 0 && Style.BorderTop.LineStyle == HeaderLineStyle.Triple)
            {
                // The third top line starts at 4w, again after a gap of w.
                PaintLineHorizontal(
                    e.Graphics,
                    m_Style.BorderTop,
                    0, 4 * Style.BorderTop.Width,
                    Width, 4 * Style.BorderTop.Width);
            }

            // ---- Left Double Line --
            if (Style.BorderLeft.Width > 0 && (Style.BorderLeft.LineStyle == HeaderLineStyle.Double ||
                Style.BorderLeft.LineStyle == HeaderLineStyle.Triple))
            {
                // The extra left lines are strokes centred at 2w and 4w, so each sits about one
                // line width inside the line before it.
                PaintLineVertical(
                    e.Graphics,
                    m_Style.BorderLeft,
                    2 * m_Style.BorderLeft.Width, 0,
                    2 * m_Style.BorderLeft.Width, Height);
            }

            // -------- Left Triple line --
            if (Style.BorderLeft.Width > 0 && Style.BorderLeft.LineStyle == HeaderLineStyle.Triple)
            {
                // The third left line is centred at 4w.
                PaintLineVertical(
                    e.Graphics,
                    m_Style.BorderLeft,
                    4 * m_Style.BorderLeft.Width, 0,
                    4 * m_Style.BorderLeft.Width, Height);
            }

            // ---- Right Double Line --
            if (Style.BorderRight.Width > 0 && (Style.BorderRight.LineStyle == HeaderLineStyle.Double ||
                Style.BorderRight.LineStyle == HeaderLineStyle.Triple))
            {
                // The extra right lines are centred at Width − 3w and Width − 5w, counting inward
                // from the right edge.
                PaintLineVertical(
                    e.Graphics,
                    m_Style.BorderRight,
                    Width - 3 * m_Style.BorderRight.Width, 0,
                    Width - 3 * m_Style.BorderRight.Width, Height);
            }

            // -------- Right Triple line --
            if (Style.BorderRight.Width > 0 && Style.BorderRight.LineStyle == HeaderLineStyle.Triple)
            {
                // The third right line is centred at Width − 5w.
                PaintLineVertical(
                    e.Graphics,
                    m_Style.BorderRight,
                    Width - 5 * m_Style.BorderRight.Width, 0,
                    Width - 5 * m_Style.BorderRight.Width, Height);
            }
        }

        /// <summary>
        /// Fills a band of style.Width rows that starts at (x1, y1) and spans x2 − x1 pixels. The
        /// brush depends on Fading: a solid LineColor, or a left-to-right gradient between
        /// LineColor and FadeColor.
        /// </summary>
        private void PaintLineHorizontal(Graphics graphics,
            HeaderBorderStyle style,
            int x1,
            int y1,
            int x2,
            int y2)
        {
            if (ObriRex.EntrySet.Controls.Design.RuntimeEngine.EvalEnd)
            {
                return;
            }

            Brush brush = null;
            if (style.Fading == HeaderBorderFading.None)
            {
                brush = new SolidBrush(style.LineColor);
            }
            else if (style.Fading == HeaderBorderFading.CenterFade)
            {
                // The gradient runs from FadeColor at the left to LineColor at the right. The
                // symmetric blend below peaks at the middle, so both ends fade toward FadeColor.
                brush = new LinearGradientBrush(
                    new Rectangle(x1, y1, x2 - x1, style.Width),
                    style.FadeColor, style.LineColor,
                    0f, false);

                Blend blend = new Blend();
                float[] factors = new float[9];
                // A factor is the share of LineColor at that position. Each base factor is raised
                // by FadingSize/200 and capped at 1. FadingSize 20 adds 0.1, giving edges 0.1 and
                // the 0.95 point 1. FadingSize 200 or more makes the whole line LineColor.
                factors[0] = (0 + style.FadingSize / 200f) > 1 ? 1 : (0 + style.FadingSize / 200f);
                factors[1] = (0.1f + style.FadingSize / 200f) > 1 ? 1 : (0.1f + style.FadingSize / 200f);
                factors[2] = (0.7f + style.FadingSize / 200f) > 1 ? 1 : (0.7f + style.FadingSize / 200f);
                factors[3] = (0.95f + style.FadingSize / 200f) > 1 ? 1 : (0.95f + style.FadingSize / 200f);
                factors[4] = 1f;
                factors[5] = (0.95f + style.FadingSize / 200f) > 1 ? 1 : (0.95f + style.FadingSize / 200f);
                factors[6] = (0.7f + style.FadingSize / 200f) > 1 ? 1 : (0.7f + style.FadingSize / 200f);
                factors[7] = (0.1f + style.FadingSize / 200f) > 1 ? 1 : (0.1f + style.FadingSize / 200f);
                factors[8] = (0 + style.FadingSize / 200f) > 1 ? 1 : (0 + style.FadingSize / 200f);
                blend.Factors = factors;
                // Positions mirror each other around 0.5 to match the nine factors. GDI+ needs the
                // same count of factors and positions, starting at 0 and ending at 1.
                blend.Positions = new float[9] { 0f, 0.1f, 0.2f, 0.4f, 0.5f, 0.6f, 0.8f, 0.9f, 1f };
                ((LinearGradientBrush)brush).Blend = blend;
            }
            else if (style.Fading == HeaderBorderFading.SideFade)
            {
                // The gradient runs from LineColor at the left to FadeColor at the right, so the
                // fade happens toward one end only.
                brush = new LinearGradientBrush(
                    new Rectangle(x1, y1, x2 - x1, style.Width),
                    style.LineColor,
                    style.FadeColor,
                    LinearGradientMode.Horizontal);

                Blend blend = new Blend();
                float[] factors = new float[5];
                // Each base factor is lowered by FadingSize/130 and floored at 0, where 0 is pure
                // LineColor. FadingSize 13 gives 0, 0.05, 0.25, 0.85, 1. At 123.5 or more, the
                // first four are 0, so the colour only shifts between positions 0.8 and 1.
                factors[0] = (0 - style.FadingSize / 130f) < 0 ? 0 : (0 - style.FadingSize / 130f);
                factors[1] = (0.15f - style.FadingSize / 130f) < 0 ? 0 : (0.15f - style.FadingSize / 130f);
                factors[2] = (0.35f - style.FadingSize / 130f) < 0 ? 0 : (0.35f - style.FadingSize / 130f);
                factors[3] = (0.95f - style.FadingSize / 130f) < 0 ? 0 : (0.95f - style.FadingSize / 130f);
                factors[4] = 1f;
                blend.Factors = factors;
                blend.Positions = new float[5] { 0f, 0.3f, 0.5f, 0.8f, 1f };
                ((LinearGradientBrush)brush).Blend = blend;
            }
            // Only y1 and style.Width set the band's height. The line always extends downward from
            // y1.
            graphics.FillRectangle(brush, x1, y1, x2 - x1, style.Width);
        }

        /// <summary>
        /// Builds the brush the same way as PaintLineHorizontal, but with a vertical gradient. It
        /// draws a pen stroke of style.Width centred on the x coordinate instead of filling a
        /// rectangle.
        /// </summary>
        private void PaintLineVertical(Graphics graphics,
            HeaderBorderStyle style,
            int x1, int y1,
            int x2, int y2)
        {
            if (ObriRex.EntrySet.Controls.Design.RuntimeEngine.EvalEnd)
            {
                return;
            }

            Brush brush = null;
            if (style.Fading == HeaderBorderFading.None)
            {
                brush = new SolidBrush(style.LineColor);
            }
            else if (style.Fading == HeaderBorderFading.CenterFade)
            {
                // FadeColor is at the top and LineColor at the bottom. The symmetric blend below
                // puts full LineColor at mid-height.
                brush = new LinearGradientBrush(
                    new Rectangle(x1, y1, style.Width, y2 - y1),
                    style.FadeColor, style.LineColor,
                    LinearGradientMode.Vertical);

                Blend blend = new Blend();
                float[] factors = new float[9];
                // Same factor scheme as the horizontal CenterFade: base values plus
                // FadingSize/200, capped at 1.
                factors[0] = (0 + style.FadingSize / 200f) > 1 ? 1 : (0 + style.FadingSize / 200f);
                factors[1] = (0.1f + style.FadingSize / 200f) > 1 ? 1 : (0.1f + style.FadingSize / 200f);
                factors[2] = (0.7f + style.FadingSize / 200f) > 1 ? 1 : (0.7f + style.FadingSize / 200f);
                factors[3] = (0.95f + style.FadingSize / 200f) > 1 ? 1 : (0.95f + style.FadingSize / 200f);
                factors[4] = 1f;
                factors[5] = (0.95f + style.FadingSize / 200f) > 1 ? 1 : (0.95f + style.FadingSize / 200f);
                factors[6] = (0.7f + style.FadingSize / 200f) > 1 ? 1 : (0.7f + style.FadingSize / 200f);
                factors[7] = (0.1f + style.FadingSize / 200f) > 1 ? 1 : (0.1f + style.FadingSize / 200f);
                factors[8] = (0 + style.FadingSize / 200f) > 1 ? 1 : (0 + style.FadingSize / 200f);
                blend.Factors = factors;
                blend.Positions = new float[9] { 0f, 0.1f, 0.2f, 0.4f, 0.5f, 0.6f, 0.8f, 0.9f, 1f };
                ((LinearGradientBrush)brush).Blend = blend;
            }
            else if (style.Fading == HeaderBorderFading.SideFade)
            {
                // LineColor is at the top, fading toward FadeColor at the bottom, using the same
                // floored-subtraction factors as the horizontal SideFade.
                brush = new LinearGradientBrush(
                    new Rectangle(x1, y1, style.Width, y2 - y1),
                    style.LineColor,
                    style.FadeColor,
                    LinearGradientMode.Vertical);

                Blend blend = new Blend();
                float[] factors = new float[5];
                factors[0] = (0 - style.FadingSize / 130f) < 0 ? 0 : (0 - style.FadingSize / 130f);
                factors[1] = (0.15f - style.FadingSize / 130f) < 0 ? 0 : (0.15f - style.FadingSize / 130f);
                factors[2] = (0.35f - style.FadingSize / 130f) < 0 ? 0 : (0.35f - style.FadingSize / 130f);
                factors[3] = (0.95f - style.FadingSize / 130f) < 0 ? 0 : (0.95f - style.FadingSize / 130f);
                factors[4] = 1f;
                blend.Factors = factors;
                blend.Positions = new float[5] { 0f, 0.3f, 0.5f, 0.8f, 1f };
                ((LinearGradientBrush)brush).Blend = blend;
            }
            // The pen takes its colour from the brush. Because the stroke is centred on x1, half
            // its width falls on each side of that coordinate.
            Pen p = new Pen(brush, style.Width);
            graphics.DrawLine(p, x1, y1, x2, y2);
        }

        /// <summary>
        /// Draws Image at its own size, at a spot chosen by ImageAlign with a few pixels of margin.
        /// For example, MiddleCenter with a 152×40 control and a 16×16 image gives x = 76 − 8 = 68
        /// and y = 20 − 8 − 1 = 11.
        /// </summary>
        protected virtual void OnPaintImage(PaintEventArgs e)
        {
            if (ObriRex.EntrySet.Controls.Design.RuntimeEngine.EvalEnd)
            {
                return;
            }

            if (Image == null)
            {
                return;
            }
            Size sz = this.Image.Size;
            // The 2 px top-left position is used unless ImageAlign matches a branch below.
            int x = 2;
            int y = 2;
            if (ImageAlign == ContentAlignment.BottomCenter)
            {
                x = this.Width / 2 - sz.Width / 2;
                y = this.Height - 2 - sz.Height;
            }
            else if (ImageAlign == ContentAlignment.BottomLeft)
            {
                // Bottom-left places the image 4 px from the left, while the top and middle left
                // cases use 2 px.
                x = 4;
                y = this.Height - 2 - sz.Height;
            }
            else if (ImageAlign == ContentAlignment.BottomRight)
            {
                // Right alignments subtract the image width so its right edge ends the margin's
                // width inside the control.
                x = this.Width - 2 - sz.Width;
                y = this.Height - 2 - sz.Height;
            }
            else if (ImageAlign == ContentAlignment.MiddleCenter)
            {
                x = this.Width / 2 - sz.Width / 2;
                // The extra −1 lifts a middle-aligned image one pixel above exact vertical centre.
                y = this.Height / 2 - sz.Height / 2 - 1;
            }
            else if (ImageAlign == ContentAlignment.MiddleLeft)
            {
                x = 2;
                y = this.Height / 2 - sz.Height / 2 - 1;
            }
            else if (ImageAlign == ContentAlignment.MiddleRight)
            {
                // Middle-right uses a 4 px right margin, while the top and bottom right cases use
                // 2 px.
                x = this.Width - 4 - sz.Width;
                y = this.Height / 2 - sz.Height / 2 - 1;
            }
            else if (ImageAlign == ContentAlignment.TopCenter)
            {
                x = this.Width / 2 - sz.Width / 2;
                y = 2;
            }
            else if (ImageAlign == ContentAlignment.TopLeft)
            {
                x = 2;
                y = 2;
            }
            else if (ImageAlign == ContentAlignment.TopRight)
            {
                x = this.Width - 2 - sz.Width;
                y = 2;
            }
            e.Graphics.DrawImage(this.Image, x, y);
        }

        /// <summary>
        /// Measures the text in Style.Font, wrapped at the control width, then places it by
        /// TextAlign. On the aligned edges it is moved inward past that side's border width.
        /// Left-aligned text also moves past a left-aligned image.
        /// </summary>
        protected virtual void OnPaintText(PaintEventArgs e)
        {
            if (ObriRex.EntrySet.Controls.Design.RuntimeEngine.EvalEnd)
            {
                return;
            }

            int x = 2;
            int y = 2;

            // The width limit makes MeasureString return the wrapped size. The later (int) casts
            // truncate it, so fractional pixels are dropped.
            SizeF sz = e.Graphics.MeasureString(this.Text, this.Style.Font, this.Width);
            if (TextAlign == ContentAlignment.BottomCenter)
            {
                // Centre is the control midpoint minus half the truncated text width. The bottom
                // case then moves up by the bottom border width.
                x = this.Width / 2 - (int)sz.Width / 2;
                y = this.Height - 2 - (int)sz.Height;
                y -= this.Style.BorderBottom.Width;
            }
            else if (TextAlign == ContentAlignment.BottomLeft)
            {
                x = 2;
                y = this.Height - 2 - (int)sz.Height;
                // Left-aligned text moves right of a left-aligned image by its width plus a 2 px
                // gap. For example, with a 16 px image, text starts at 2 + 16 + 2 = 20, plus
                // BorderLeft.Width.
                if (Image != null)
                {
                    if (ImageAlign == ContentAlignment.BottomLeft ||
                        ImageAlign == ContentAlignment.MiddleLeft ||
                        ImageAlign == ContentAlignment.TopLeft)
                    {
                        x += Image.Width + 2;
                    }
                }
                // Pushes text clear of the left and bottom borders. With a 3 px bottom line and
                // Height 32, measured height 14 gives y = 32 − 2 − 14 − 3 = 13.
                x += this.Style.BorderLeft.Width;
                y -= this.Style.BorderBottom.Width;
            }
            else if (TextAlign == ContentAlignment.BottomRight)
            {
                x = this.Width - 2 - (int)sz.Width;
                y = this.Height - 2 - (int)sz.Height;
                // Right-aligned text moves left by the right border width and up by the bottom
                // border width.
                y -= this.Style.BorderBottom.Width;
                x -= this.Style.BorderRight.Width;
            }
            else if (TextAlign == ContentAlignment.MiddleCenter)
            {
                x = this.Width / 2 - (int)sz.Width / 2;
                // Vertical centring is done in double and then truncated. For example, Height 40
                // and measured height 14.6 give 20 − 7.3 = 12.7, so y = 12.
                y = (int)(this.Height / 2d - sz.Height / 2d);
            }
            else if (TextAlign == ContentAlignment.MiddleLeft)
            {
                x = 2;
                // Middle-left text uses the same image and left-border offsets as bottom-left, but
                // no bottom-border offset, since it is centred vertically.
                y = (int)(this.Height / 2d - sz.Height / 2d);
                if (Image != null)
                {
                    if (ImageAlign == ContentAlignment.BottomLeft ||
                        ImageAlign == ContentAlignment.MiddleLeft ||
                        ImageAlign == ContentAlignment.TopLeft)
                    {
                        x += Image.Width + 2;
                    }
                }
                x += this.Style.BorderLeft.Width;
            }
            else if (TextAlign == ContentAlignment.MiddleRight)
            {
                // Middle-right keeps 4 px from the right edge, while top-right and bottom-right
                // keep 2 px. The right border width is subtracted as well.
                x = this.Width - 4 - (int)sz.Width;
                y = (int)(this.Height / 2d - sz.Height / 2d);
                x -= this.Style.BorderRight.Width;
            }
            else if (TextAlign == ContentAlignment.TopCenter)
            {
                x = this.Width / 2 - (int)sz.Width / 2;
                y = 2;
                // Top-aligned text moves down by the top border width so it does not overlap the
                // top line.
                y += this.Style.BorderTop.Width;
            }
            else if (TextAlign == ContentAlignment.TopLeft)
            {
                x = 2;
                y = 2;
                if (Image != null)
                {
                    if (ImageAlign == ContentAlignment.BottomLeft ||
                        ImageAlign == ContentAlignment.MiddleLeft ||
                        ImageAlign == ContentAlignment.TopLeft)
                    {
                        x += Image.Width + 2;
                    }
                }
                // Top-left applies both the left-border shift and the top-border shift, after any
                // image offset.
                x += this.Style.BorderLeft.Width;
                y += this.Style.BorderTop.Width;
            }
            else if (TextAlign == ContentAlignment.TopRight)
            {
                // Top-right subtracts the right border width and adds the top border width.
                x = this.Width - 2 - (int)sz.Width;
                y = 2;
                x -= this.Style.BorderRight.Width;
                y += this.Style.BorderTop.Width;
            }

            // Uses Style.ForeColor, not the hidden Control.ForeColor. The brush is disposed right
            // after drawing.
            Brush br = new SolidBrush(Style.ForeColor);
            // The layout rectangle runs from x to the right edge and is a full Height tall, not
            // Height − y. The text wraps inside that width.
            e.Graphics.DrawString(this.Text, this.Style.Font, br,
                new Rectangle(x, y, this.Width - x, this.Height));
            br.Dispose();
        }

        /// <summary>
        /// Text is drawn only by OnPaintText, so a text change must trigger a repaint.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (ObriRex.EntrySet.Controls.Design.RuntimeEngine.EvalEnd)
            {
                return;
            }

            base.OnTextChanged(e);
            Invalidate();
        }

        /// <summary>
        /// Replacing the style repaints at once. The new object is given this control on the next
        /// OnPaint, through SetHeader.
        /// </summary>
        [Category("Appearance")]
        public HeaderStyle Style
        {
            get
            {
                return m_Style;
            }
            set
            {
                m_Style = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The previous image is only dropped, not disposed, so whoever supplied it still owns it.
        /// </summary>
        [Category("Appearance")]
        public Image Image
        {
            get
            {
                return m_Image;
            }
            set
            {
                m_Image = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Follows the Reset&lt;Property&gt; naming that designer reflection looks for, so the
        /// property grid can offer Reset for Image.
        /// </summary>
        private void ResetImage()
        {
            m_Image = null;
            Invalidate();
        }

        /// <summary>
        /// Also affects text placement: a left image alignment shifts left-aligned text to the
        /// right.
        /// </summary>
        [Category("Appearance")]
        public ContentAlignment ImageAlign
        {
            get
            {
                return m_ImageAlign;
            }

            set
            {
                m_ImageAlign = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Each change repaints. Only the left alignments react to the image.
        /// </summary>
        [Category("Appearance")]
        public ContentAlignment TextAlign
        {
            get
            {
                return m_TextAlign;
            }
            set
            {
                m_TextAlign = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Hidden from the property grid and from code completion. The constructor sets it to
        /// Transparent, and the visible fill comes from Style.BackColor instead.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        /// <summary>
        /// Hidden because OnPaintText draws with Style.Font. Changing this value does not change
        /// the painted text.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        /// <summary>
        /// Hidden from the designer. The base OnPaintBackground still draws it if it is set from
        /// code.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                base.BackgroundImage = value;
            }
        }

        /// <summary>
        /// Hidden because none of the paint methods read it. The layout is always left to right.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new RightToLeft RightToLeft
        {
            get
            {
                return base.RightToLeft;
            }
            set
            {
                base.RightToLeft = value;
            }
        }

        /// <summary>
        /// Hidden because text is drawn in Style.ForeColor. Changing this value does not recolour
        /// the text.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }

            set
            {
                base.ForeColor = value;
            }
        }

        /// <summary>
        /// Each preset starts from SetDefaultStyle (fresh style, Height 32, 3 px bottom line) and
        /// then overrides it. This one uses a DarkOrange-to-amber gradient with every border width
        /// set to 0. The border colours only show if a width is raised later.
        /// </summary>
        public void SetOrangeBoxStyle()
        {
            SetDefaultStyle();

            Height = 28;
            // Changes go to the new style's properties. Repainting depends on the invalidation
            // from the Height and Style assignments.
            Style.BackColor = Color.DarkOrange;
            Style.BorderBottom.Width = 0;
            Style.BorderLeft.FadeColor = Color.FromArgb(160, 191, 245);
            Style.BorderLeft.LineColor = Color.FromArgb(160, 191, 245);
            Style.BorderLeft.Width = 0;
            Style.BorderRight.FadeColor = Color.FromArgb(160, 191, 245);
            Style.BorderRight.LineColor = Color.FromArgb(158, 190, 245);
            Style.BorderRight.Width = 0;
            Style.BorderTop.FadeColor = Color.FromArgb(160, 191, 245);
            Style.BorderTop.LineColor = Color.FromArgb(158, 190, 245);
            Style.BorderTop.Width = 0;
            Style.FadeColor = Color.FromArgb(255, 204, 0);
            Style.FillStyle = FillStyle.Gradient;
            Style.Font = new Font("Verdana", 12.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        }

        /// <summary>
        /// Red preset at Height 28 with no borders. FillStyle is left at the fresh style's default,
        /// so FadeColor only shows if that default is a gradient.
        /// </summary>
        public void SetRedAlertStyle()
        {
            SetDefaultStyle();

            Height = 28;
            Style.BackColor = Color.FromArgb(192, 0, 0);
            Style.BorderBottom.Width = 0;
            Style.BorderLeft.FadeColor = Color.FromArgb(160, 191, 245);
            Style.BorderLeft.LineColor = Color.FromArgb(160, 191, 245);
            Style.BorderLeft.Width = 0;
            Style.BorderRight.FadeColor = Color.FromArgb(160, 191, 245);
            Style.BorderRight.LineColor = Color.FromArgb(158, 190, 245);
            Style.BorderRight.Width = 0;
            Style.BorderTop.FadeColor = Color.FromArgb(160, 191, 245);
            Style.BorderTop.LineColor = Color.FromArgb(158, 190, 245);
            Style.BorderTop.Width = 0;
            Style.FadeColor = Color.FromArgb(255, 0, 0);
            Style.Font = new Font("Verdana", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        }

        /// <summary>
        /// Short 19 px bar with a 1 px line on all four sides, in darker and lighter blues.
        /// </summary>
        public void SetLightSkyStyle()
        {
            SetDefaultStyle();
            Height = 19;
            Style.BackColor = Color.DodgerBlue;
            Style.BorderBottom.FadeColor = Color.FromArgb(21, 104, 182);
            Style.BorderBottom.LineColor = Color.FromArgb(21, 104, 182);
            Style.BorderBottom.Width = 1;
            Style.BorderLeft.FadeColor = Color.LightBlue;
            Style.BorderLeft.LineColor = Color.FromArgb(74, 170, 232);
            Style.BorderLeft.Width = 1;
            Style.BorderRight.FadeColor = Color.FromArgb(160, 191, 245);
            Style.BorderRight.LineColor = Color.FromArgb(21, 104, 182);
            Style.BorderRight.Width = 1;
            Style.BorderTop.FadeColor = Color.FromArgb(160, 191, 245);
            Style.BorderTop.LineColor = Color.FromArgb(74, 170, 232);
            Style.BorderTop.Width = 1;
            Style.FadeColor = Color.FromArgb(24, 118, 206);
            Style.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        }

        /// <summary>
        /// Sets only height, border widths (all 0), border colours and font. Background and fade
        /// colours stay at HeaderStyle's defaults.
        /// </summary>
        public void SetRoyalBlueStyle()
        {
            SetDefaultStyle();

            Height = 28;
            Style.BorderBottom.Width = 0;
            Style.BorderLeft.FadeColor = Color.FromArgb(160, 191, 245);
            Style.BorderLeft.LineColor = Color.FromArgb(160, 191, 245);
            Style.BorderLeft.Width = 0;
            Style.BorderRight.FadeColor = Color.FromArgb(160, 191, 245);
            Style.BorderRight.LineColor = Color.FromArgb(158, 190, 245);
            Style.BorderRight.Width = 0;
            Style.BorderTop.FadeColor = Color.FromArgb(160, 191, 245);
            Style.BorderTop.LineColor = Color.FromArgb(158, 190, 245);
            Style.BorderTop.Width = 0;
            Style.Font = new Font("Verdana", 12.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        }

        /// <summary>
        /// 19 px bar with 1 px top, bottom and right lines but no left line. It also sets the text
        /// colour, which most other presets leave at the default.
        /// </summary>
        public void SetMoneyBlueStyle()
        {
            SetDefaultStyle();

            Height = 19;
            Style.BackColor = Color.FromArgb(151, 191, 235);
            Style.BorderBottom.FadeColor = Color.FromArgb(21, 104, 182);
            Style.BorderBottom.LineColor = Color.CornflowerBlue;
            Style.BorderBottom.Width = 1;
            Style.BorderLeft.FadeColor = Color.LightBlue;
            Style.BorderLeft.LineColor = Color.White;
            Style.BorderLeft.Width = 0;
            Style.BorderRight.FadeColor = Color.FromArgb(160, 191, 245);
            Style.BorderRight.LineColor = Color.CornflowerBlue;
            Style.BorderRight.Width = 1;
            Style.BorderTop.FadeColor = Color.FromArgb(160, 191, 245);
            Style.BorderTop.LineColor = Color.White;
            Style.BorderTop.Width = 1;
            Style.FadeColor = Color.FromArgb(174, 204, 239);
            Style.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            Style.ForeColor = Color.FromArgb(43, 71, 151);
        }

        /// <summary>
        /// 20 px bar with 1 px top and bottom lines, regular (not bold) Arial, and black text.
        /// </summary>
        public void SetOutlookSmallStyle()
        {
            SetDefaultStyle();

            Height = 20;
            Style.BackColor = Color.FromArgb(192, 215, 249);
            Style.BorderBottom.FadeColor = Color.FromArgb(0, 45, 150);
            Style.BorderBottom.LineColor = Color.FromArgb(0, 45, 150);
            Style.BorderBottom.Width = 1;
            Style.BorderLeft.FadeColor = Color.FromArgb(160, 191, 245);
            Style.BorderLeft.LineColor = Color.FromArgb(160, 191, 245);
            Style.BorderLeft.Width = 0;
            Style.BorderRight.FadeColor = Color.FromArgb(160, 191, 245);
            Style.BorderRight.LineColor = Color.FromArgb(158, 190, 245);
            Style.BorderRight.Width = 0;
            Style.BorderTop.FadeColor = Color.FromArgb(160, 191, 245);
            Style.BorderTop.LineColor = Color.FromArgb(159, 191, 245);
            Style.BorderTop.Width = 1;
            Style.FadeColor = Color.FromArgb(167, 197, 246);
            Style.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            Style.ForeColor = Color.Black;
        }

        /// <summary>
        /// 24 px dark blue bar with no borders and bold 12 pt Arial.
        /// </summary>
        public void SetOutlookBigStyle()
        {
            SetDefaultStyle();
            Height = 24;
            Style.BackColor = Color.FromArgb(85, 131, 211);
            Style.BorderBottom.Width = 0;
            Style.BorderLeft.FadeColor = Color.FromArgb(160, 191, 245);
            Style.BorderLeft.LineColor = Color.FromArgb(160, 191, 245);
            Style.BorderLeft.Width = 0;
            Style.BorderRight.FadeColor = Color.FromArgb(160, 191, 245);
            Style.BorderRight.LineColor = Color.FromArgb(158, 190, 245);
            Style.BorderRight.Width = 0;
            Style.BorderTop.FadeColor = Color.FromArgb(160, 191, 245);
            Style.BorderTop.LineColor = Color.FromArgb(158, 190, 245);
            Style.BorderTop.Width = 0;
            Style.FadeColor = Color.FromArgb(6, 58, 149);
            Style.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        }

        /// <summary>
        /// Assigns through the Style property, so the control repaints, and any earlier style
        /// customisations are discarded with the old object. Height becomes 32, not the
        /// constructor's 40. Only the bottom line gets a width, 3 px.
        /// </summary>
        public void SetDefaultStyle()
        {
            this.Style = new HeaderStyle();
            this.Height = 32;
            Style.BorderBottom.Width = 3;
            Style.BorderLeft.Width = 0;
            Style.BorderRight.Width = 0;
            Style.BorderTop.Width = 0;
        }
    }
}
