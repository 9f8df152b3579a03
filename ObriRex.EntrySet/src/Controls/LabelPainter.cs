/*
 * Paints a label as an optional background shape with an optional caption on top, using only
 * static methods that draw onto a Graphics supplied by the caller. The public PaintLabel overloads
 * all lead into the full overload. That overload chooses one of four background painters by the
 * style's Shape, then passes text placement, hyperlink colouring, the enabled state and
 * underlining to the text painter. The chamfered, classic and rounded painters send the
 * VistaFading and VerticalFading2 fill styles to AreaPainter.PaintRectangle. For other fill styles
 * they build their own brush, fill their own outline and draw a solid or dotted border.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// The class holds no fields, and every member is static and works only on its arguments, so
    /// callers never need an instance.
    /// </summary>
    [Serializable]
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisible(false)]
    class LabelPainter
    {
        #region Statik Methoden

        /// <summary>
        /// Überladene statische Methode zum Zeichnen eines Labels.
        /// </summary>
        /// <param name="x">X-Position des Labels.</param>
        /// <param name="y">Y-Position des Labels.</param>
        /// <param name="width">Breite des Labels.</param>
        /// <param name="height">Höhe des Labels.</param>
        /// <param name="label">Beschriftung des Labels.</param>
        /// <param name="textAlign">Ausrichtung des Textes.</param>
        /// <param name="style">Stil des Labels.</param>
        /// <param name="paintCaption">Zeichnen des Textes.</param>
        /// <param name="paintShape">Zeichnen der Form.</param>
        /// <param name="graphics">Grafik, die gezeichnet werden soll.</param>
        public static void PaintLabel(int x, int y, int width, int height, string label,
                System.Drawing.ContentAlignment textAlign, LabelStyle style, bool paintCaption, bool paintShape, System.Drawing.Graphics graphics, int offset)
        {
            // This overload uses fixed defaults: no underline, no hyperlink, black and blue link
            // colours, and enabled set to true. The caption is therefore always drawn normally in
            // the style's ForeColor.
            PaintLabel(x, y, width, height, label, textAlign, style, paintCaption, paintShape, graphics, false, false, false, false, Color.Black, Color.Blue, true, offset);
        }

        /// <summary>
        /// Überladene statische Methode zum Zeichnen eines Labels.
        /// </summary>
        /// <param name="x">X-Position des Labels.</param>
        /// <param name="y">Y-Position des Labels.</param>
        /// <param name="width">Breite des Labels.</param>
        /// <param name="height">Höhe des Labels.</param>
        /// <param name="label">Beschriftung des Labels.</param>
        /// <param name="textAlign">Ausrichtung des Textes.</param>
        /// <param name="style">Stil des Labels.</param>
        /// <param name="paintCaption">Zeichnen des Textes.</param>
        /// <param name="paintShape">Zeichnen der Form.</param>
        /// <param name="graphics">Grafik, die gezeichnet werden soll.</param>
        public static void PaintLabel(int x, int y, int width, int height, string label,
                System.Drawing.ContentAlignment textAlign, LabelStyle style, bool paintCaption, bool paintShape, System.Drawing.Graphics graphics, bool enabled, int offset)
        {
            // Same defaults as the shorter overload, except that the caller's enabled flag decides
            // between normal drawing and the disabled look.
            PaintLabel(x, y, width, height, label, textAlign, style, paintCaption, paintShape, graphics, false, false, false, false, Color.Black, Color.Blue, enabled, offset);
        }



        /// <summary>
        /// Überladene statische Methode zum Zeichnen eines Labels.
        /// </summary>
        /// <param name="x">X-Position des Labels.</param>
        /// <param name="y">Y-Position des Labels.</param>
        /// <param name="width">Breite des Labels.</param>
        /// <param name="height">Höhe des Labels.</param>
        /// <param name="label">Beschriftung des Labels.</param>
        /// <param name="textAlign">Ausrichtung des Textes.</param>
        /// <param name="style">Stil des Labels.</param>
        /// <param name="paintCaption">Zeichnen des Textes.</param>
        /// <param name="paintShape">Zeichnen der Form.</param>
        /// <param name="graphics">Grafik, die gezeichnet werden soll.</param>
        /// <param name="underline">Zeichnen eines Underlines</param>
        public static void PaintLabel(int x, int y, int width, int height, string label,
                System.Drawing.ContentAlignment textAlign, LabelStyle style, bool paintCaption, bool paintShape, System.Drawing.Graphics graphics, bool underline, bool isHyperlink, bool hyperlinkActive, bool hyperLinkUnderline, Color hyperlinkColor, Color hyperlinkActiveColor, bool enabled, int offset)
        {
            // Hintergrund zeichnen
            if (paintShape)
            {
                // The background is painted first so that the caption, drawn afterwards, lies on
                // top of it. A Shape value other than these four draws no background, but the
                // caption is still painted.
                if (style.Shape == Shape.Chamfered)
                {
                    OnPaintBackgroundChamfered(x, y, width, height, label, style, graphics);
                }
                else if (style.Shape == Shape.Classic)
                {
                    OnPaintBackgroundClassic(x, y, width, height, label, style, graphics);
                }
                else if (style.Shape == Shape.Rounded)
                {
                    OnPaintBackgroundRounded(x, y, width, height, label, style, graphics);
                }
                else if (style.Shape == Shape.Vista)
                {
                    // Shape.Vista goes to a helper that passes every fill style straight to
                    // AreaPainter.
                    OnPaintBackgroundRoundedOffice2006(x, y, width, height, label, style, graphics);
                }
            }

            // Text zeichnen
            if (paintCaption)
            {
                // The text painter measures and places the caption itself. Offset moves
                // left-aligned text to the right, and centred or right-aligned text to the left.
                OnPaintText(x, y, width, height, label, style, graphics, textAlign, underline, isHyperlink, hyperlinkActive, hyperLinkUnderline, hyperlinkColor, hyperlinkActiveColor, enabled, offset);
            }
        }
        #endregion

        #region Hintergrund zeichnen

        /// <summary>
        /// Hilfsmethode zum Zeichnen des Hintergrundes im Stil Office 2006 (gerundet).
        /// </summary>
        /// <param name="x">X-Position des Labels.</param>
        /// <param name="y">Y-Position des Labels.</param>
        /// <param name="width">Breite des Labels.</param>
        /// <param name="height">Höhe des Labels.</param>
        /// <param name="label">Beschriftung des Labels.</param>
        /// <param name="style">Stil des Labels.</param>
        /// <param name="graphics">Grafik, die gezeichnet werden soll.</param>
        static void OnPaintBackgroundRoundedOffice2006(int x, int y, int width, int height, string label, LabelStyle style, System.Drawing.Graphics graphics)
        {
            // Unlike the other three helpers, this one draws nothing itself: shape, fill style,
            // colours and border all go to AreaPainter with Shape.Vista.
            AreaPainter.PaintRectangle(graphics, x, y, width, height, Shape.Vista,
                style.FillStyle, style.BackColor, style.FadeColor, style.BorderStyle, style.BorderColor);
        }

        /// <summary>
        /// Hilfsmethode zum Zeichnen des Hintergrundes im gerundeten Stil (chamfered).
        /// </summary>
        /// <param name="x">X-Position des Labels.</param>
        /// <param name="y">Y-Position des Labels.</param>
        /// <param name="width">Breite des Labels.</param>
        /// <param name="height">Höhe des Labels.</param>
        /// <param name="label">Beschriftung des Labels.</param>
        /// <param name="style">Stil des Labels.</param>
        /// <param name="graphics">Grafik, die gezeichnet werden soll.</param>
        static void OnPaintBackgroundChamfered(int x, int y, int width, int height, string label, LabelStyle style, System.Drawing.Graphics graphics)
        {
            // VistaFading and VerticalFading2 have no brush case below. Both are passed whole to
            // AreaPainter with Shape.Chamfered, and the method returns before any local drawing.
            if (style.FillStyle == FillStyle.VistaFading)
            {
                AreaPainter.PaintRectangle(graphics, x, y, width, height, Shape.Chamfered,
                    style.FillStyle, style.BackColor, style.FadeColor, style.BorderStyle, style.BorderColor);
                return;
            }
            if (style.FillStyle == FillStyle.VerticalFading2)
            {
                AreaPainter.PaintRectangle(graphics, x, y, width, height, Shape.Chamfered,
                    style.FillStyle, style.BackColor, style.FadeColor, style.BorderStyle, style.BorderColor);
                return;
            }

            // Five fill styles get a brush here: two diagonal gradients, a solid BackColor fill,
            // and horizontal and vertical gradients from BackColor to FadeColor. Any other fill
            // style leaves brush null.
            Brush brush = null;

            if (style.FillStyle == FillStyle.DiagonalBackward)
            {
                // The gradient rectangle reaches one pixel past each edge of the label, so the
                // outermost filled pixels lie inside the gradient's range rather than on its
                // boundary, where the brush starts repeating.
                brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor,
                    style.FadeColor, LinearGradientMode.BackwardDiagonal);
            }
            else if (style.FillStyle == FillStyle.DiagonalForward)
            {
                brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor,
                    style.FadeColor, LinearGradientMode.ForwardDiagonal);
            }
            else if (style.FillStyle == FillStyle.Filled)
            {
                brush = new SolidBrush(style.BackColor);
            }
            else if (style.FillStyle == FillStyle.HorizontalFading)
            {
                brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor,
                    style.FadeColor, LinearGradientMode.Horizontal);
            }
            else if (style.FillStyle == FillStyle.VerticalFading)
            {
                brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor,
                    style.FadeColor, LinearGradientMode.Vertical);
            }

            // Octagon outline with 4-pixel corner cuts. The right and bottom edges use width - 1
            // and height - 1 so the outline stays inside the width by height pixels. Example with
            // x = 0, y = 0, width 20 and height 10: the lines run (0,4)-(4,0), (15,0)-(19,4),
            // (19,5)-(15,9) and (4,9)-(0,5). GraphicsPath joins each line's end to the next line's
            // start, which gives the straight edges between them.
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            path.AddLine(x, y + 4, x + 4, y);
            path.AddLine(x + width - 5, y, x + width - 1, y + 4);
            path.AddLine(x + width - 1, y + height - 5, x + width - 5, y + height - 1);
            path.AddLine(x + 4, y + height - 1, x, y + height - 5);
            path.CloseFigure();
            // The fill goes through a Region built from the path, and the border below strokes the
            // same path, so fill and outline share one shape.
            Region region = new Region(path);
            graphics.FillRegion(brush, region);
            region.Dispose();

            // A border style other than Solid or Dot draws no outline. Both pens use the default
            // width of one pixel.
            if (style.BorderStyle == BorderStyle.Solid)
            {
                Pen pen = new Pen(style.BorderColor);
                graphics.DrawPath(pen, path);
                pen.Dispose();
            }
            else if (style.BorderStyle == BorderStyle.Dot)
            {
                Pen pen = new Pen(style.BorderColor);
                pen.DashStyle = DashStyle.Dot;
                graphics.DrawPath(pen, path);
                pen.Dispose();
            }

            region.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// Hilfsmethode zum Zeichnen des Hintergrundes im klassischen Stil (classic).
        /// </summary>
        /// <param name="x">X-Position des Labels.</param>
        /// <param name="y">Y-Position des Labels.</param>
        /// <param name="width">Breite des Labels.</param>
        /// <param name="height">Höhe des Labels.</param>
        /// <param name="label">Beschriftung des Labels.</param>
        /// <param name="style">Stil des Labels.</param>
        /// <param name="graphics">Grafik, die gezeichnet werden soll.</param>
        static void OnPaintBackgroundClassic(int x, int y, int width, int height, string label, LabelStyle style, System.Drawing.Graphics graphics)
        {
            // Same delegation as in the chamfered painter, but with Shape.Classic.
            if (style.FillStyle == FillStyle.VistaFading)
            {
                AreaPainter.PaintRectangle(graphics, x, y, width, height, Shape.Classic,
                    style.FillStyle, style.BackColor, style.FadeColor, style.BorderStyle, style.BorderColor);
                return;
            }
            if (style.FillStyle == FillStyle.VerticalFading2)
            {
                AreaPainter.PaintRectangle(graphics, x, y, width, height, Shape.Classic,
                    style.FillStyle, style.BackColor, style.FadeColor, style.BorderStyle, style.BorderColor);
                return;
            }
            // The brush choice repeats the chamfered painter's five cases exactly.
            Brush brush = null;

            if (style.FillStyle == FillStyle.DiagonalBackward)
            {
                brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor,
                    style.FadeColor, LinearGradientMode.BackwardDiagonal);
            }
            else if (style.FillStyle == FillStyle.DiagonalForward)
            {
                brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor,
                    style.FadeColor, LinearGradientMode.ForwardDiagonal);
            }
            else if (style.FillStyle == FillStyle.Filled)
            {
                brush = new SolidBrush(style.BackColor);
            }
            else if (style.FillStyle == FillStyle.HorizontalFading)
            {
                brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor,
                    style.FadeColor, LinearGradientMode.Horizontal);
            }
            else if (style.FillStyle == FillStyle.VerticalFading)
            {
                brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor,
                    style.FadeColor, LinearGradientMode.Vertical);
            }

            // FillRectangle covers exactly width by height pixels from x, y. The brush is released
            // right away because the border only needs a pen.
            graphics.FillRectangle(brush, x, y, width, height);
            brush.Dispose();

            if (style.BorderStyle == BorderStyle.Solid)
            {
                Pen pen = new Pen(style.BorderColor);
                // DrawRectangle strokes one pixel beyond the given size, so width - 1 and height -
                // 1 keep the border on the last pixel column and row. With x = 0 and width 20, the
                // right border lands on column 19.
                graphics.DrawRectangle(pen, x, y, width - 1, height - 1);
                pen.Dispose();
            }
            else if (style.BorderStyle == BorderStyle.Dot)
            {
                Pen pen = new Pen(style.BorderColor);
                pen.DashStyle = DashStyle.Dot;
                graphics.DrawRectangle(pen, x, y, width - 1, height - 1);
                pen.Dispose();
            }
        }

        /// <summary>
        /// Hilfsmethode zum Zeichnen des Hintergrundes im gerundeten Stil (rounded).
        /// </summary>
        /// <param name="x">X-Position des Labels.</param>
        /// <param name="y">Y-Position des Labels.</param>
        /// <param name="width">Breite des Labels.</param>
        /// <param name="height">Höhe des Labels.</param>
        /// <param name="label">Beschriftung des Labels.</param>
        /// <param name="style">Stil des Labels.</param>
        /// <param name="graphics">Grafik, die gezeichnet werden soll.</param>
        static void OnPaintBackgroundRounded(int x, int y, int width, int height, string label, LabelStyle style, System.Drawing.Graphics graphics)
        {
            // Same delegation as in the other painters, but with Shape.Rounded.
            if (style.FillStyle == FillStyle.VistaFading)
            {
                AreaPainter.PaintRectangle(graphics, x, y, width, height, Shape.Rounded,
                    style.FillStyle, style.BackColor, style.FadeColor, style.BorderStyle, style.BorderColor);
                return;
            }
            if (style.FillStyle == FillStyle.VerticalFading2)
            {
                AreaPainter.PaintRectangle(graphics, x, y, width, height, Shape.Rounded,
                    style.FillStyle, style.BackColor, style.FadeColor, style.BorderStyle, style.BorderColor);
                return;
            }
            Brush brush = null;

            if (style.FillStyle == FillStyle.DiagonalBackward)
            {
                brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor,
                    style.FadeColor, LinearGradientMode.BackwardDiagonal);
            }
            else if (style.FillStyle == FillStyle.DiagonalForward)
            {
                brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor,
                    style.FadeColor, LinearGradientMode.ForwardDiagonal);
            }
            else if (style.FillStyle == FillStyle.Filled)
            {
                brush = new SolidBrush(style.BackColor);
            }
            else if (style.FillStyle == FillStyle.HorizontalFading)
            {
                brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor,
                    style.FadeColor, LinearGradientMode.Horizontal);
            }
            else if (style.FillStyle == FillStyle.VerticalFading)
            {
                brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor,
                    style.FadeColor, LinearGradientMode.Vertical);
            }

            // The rounded outline is built from short steps. Each corner goes from 4 pixels in on
            // one edge to 4 pixels in on the next through two 1-pixel stair steps. Example with x
            // = 0, y = 0, width 20 and height 10: the top edge runs (4,0)-(15,0), then
            // (16,1)-(17,1) and (18,2)-(18,3), and the right edge runs (19,4)-(19,5). The other
            // three corners mirror this.
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            path.AddLine(x + 4, y, x + width - 5, y);
            path.AddLine(x + width - 4, y + 1, x + width - 3, y + 1);
            path.AddLine(x + width - 2, y + 2, x + width - 2, y + 3);
            // The right edge spans y + 4 to y + height - 5. At height 9 it shrinks to a single
            // point, and the left edge does the same.
            path.AddLine(x + width - 1, y + 4, x + width - 1, y + height - 5);
            path.AddLine(x + width - 2, y + height - 4, x + width - 2, y + height - 3);
            path.AddLine(x + width - 3, y + height - 2, x + width - 4, y + height - 2);
            path.AddLine(x + width - 5, y + height - 1, x + 4, y + height - 1);
            path.AddLine(x + 3, y + height - 2, x + 2, y + height - 2);
            path.AddLine(x + 1, y + height - 3, x + 1, y + height - 4);
            path.AddLine(x, y + height - 5, x, y + 4);
            path.AddLine(x + 1, y + 3, x + 1, y + 2);
            path.AddLine(x + 2, y + 1, x + 3, y + 1);
            path.CloseFigure();

            // Filled with FillPath directly rather than through a Region as in the chamfered
            // painter. The border below strokes the same path.
            graphics.FillPath(brush, path);

            brush.Dispose();

            if (style.BorderStyle == BorderStyle.Solid)
            {
                Pen pen = new Pen(style.BorderColor);
                graphics.DrawPath(pen, path);
                pen.Dispose();
            }
            else if (style.BorderStyle == BorderStyle.Dot)
            {
                Pen pen = new Pen(style.BorderColor);
                pen.DashStyle = DashStyle.Dot;
                graphics.DrawPath(pen, path);
                pen.Dispose();
            }
        }
        #endregion



        #region Text zeichnen

        /// <summary>
        /// Hilfsmethode zum Zeichnen des Textes.
        /// </summary>
        /// <param name="x">X-Position des Labels.</param>
        /// <param name="y">Y-Position des Labels.</param>
        /// <param name="width">Breite des Labels.</param>
        /// <param name="height">Höhe des Labels.</param>
        /// <param name="label">Beschriftung des Labels.</param>
        /// <param name="style">Stil des Labels.</param>
        /// <param name="graphics">Grafik, die gezeichnet werden soll.</param>
        /// <param name="TextAlign">Ausrichtung des Textes.</param>
        static void OnPaintText(int x, int y, int width, int height, string label, LabelStyle style, System.Drawing.Graphics graphics, System.Drawing.ContentAlignment
                TextAlign, bool underline, bool isHyperlink, bool hyperlinkActive, bool hyperLinkUnderline, Color hyperlinkColor, Color hyperlinkActiveColor, bool enabled, int offset)
        {
            // Start position 2 pixels inside the top-left corner. It is kept only when TextAlign
            // matches none of the nine cases below.
            int textX = x + 2;
            int textY = y + 2;
            // Passing width as the layout width lets long captions wrap. textSize.Height can then
            // span several lines, and the bottom and middle cases lift the text by that full
            // height.
            SizeF textSize = graphics.MeasureString(label, style.Font, width);

            // Text auf dem Hintergrund positionieren
            // === BOTTOM
            if (TextAlign == System.Drawing.ContentAlignment.BottomCenter)
            {
                // Centring truncates the measured width to int before halving, and both halvings
                // are integer divisions. Example: x = 0, width 100, measured width 40.6 and offset
                // 0 give 0 + 50 - 20 - 0 = 30.
                textX = x + width / 2 - (int)textSize.Width / 2 - offset;
                // Bottom cases keep a 2-pixel margin. With y = 0, height 20 and measured height
                // 13.2, the caption starts at 20 - 2 - 13 = 5.
                textY = y + height - 2 - (int)textSize.Height;
            }
            else if (TextAlign == System.Drawing.ContentAlignment.BottomLeft)
            {
                // BottomLeft uses a 4-pixel left margin, while MiddleLeft and TopLeft use 2.
                textX = x + 4 + offset;
                textY = y + height - 2 - (int)textSize.Height;
            }
            else if (TextAlign == System.Drawing.ContentAlignment.BottomRight)
            {
                // Right alignments subtract the whole truncated text width from a right margin of
                // 2 pixels, or 4 pixels for MiddleRight.
                textX = x + width - 2 - (int)textSize.Width - offset;
                textY = y + height - 2 - (int)textSize.Height;
            }

            // === MIDDLE
            else if (TextAlign == System.Drawing.ContentAlignment.MiddleCenter)
            {
                textX = x + width / 2 - (int)textSize.Width / 2 - offset;
                // Vertical centring sits one pixel above the exact middle. With y = 0, height 20
                // and measured height 13.2: 10 - 6 - 1 = 3.
                textY = y + height / 2 - (int)textSize.Height / 2 - 1;
            }
            else if (TextAlign == System.Drawing.ContentAlignment.MiddleLeft)
            {
                textX = x + 2 + offset;
                textY = y + height / 2 - (int)textSize.Height / 2 - 1;
            }
            else if (TextAlign == System.Drawing.ContentAlignment.MiddleRight)
            {
                textX = x + width - 4 - (int)textSize.Width - offset;
                textY = y + height / 2 - (int)textSize.Height / 2 - 1;
            }

            // === TOP
            else if (TextAlign == System.Drawing.ContentAlignment.TopCenter)
            {
                textX = x + width / 2 - (int)textSize.Width / 2 - offset;
                textY = y + 2;
            }
            else if (TextAlign == System.Drawing.ContentAlignment.TopLeft)
            {
                textX = x + 2 + offset;
                textY = y + 2;
            }
            else if (TextAlign == System.Drawing.ContentAlignment.TopRight)
            {
                textX = x + width - 2 - (int)textSize.Width - offset;
                textY = y + 2;
            }



            // Font and colour start from the style, and only the hyperlink case below replaces
            // them.
            System.Drawing.Font textFont = style.Font;
            System.Drawing.Color textColor = style.ForeColor;

            // A hyperlink takes hyperlinkActiveColor or hyperlinkColor instead of ForeColor. Its
            // underline flag changes the font, which is separate from the drawn underline handled
            // further down.
            if (isHyperlink)
            {
                if (hyperlinkActive)
                {
                    textColor = hyperlinkActiveColor;
                }
                else
                {
                    textColor = hyperlinkColor;
                }
                if (hyperLinkUnderline)
                {
                    // The new Font keeps the style font's family and size, but FontStyle.Underline
                    // becomes its only style, so a bold or italic style font loses those styles
                    // here.
                    textFont = new Font(textFont, FontStyle.Underline);
                }
            }

            // The brush carries the chosen colour, and only the enabled branch uses it.
            Brush finalTextBrush = new SolidBrush(textColor);
            if (enabled)
            {
                // The layout rectangle starts at the computed position but keeps the full label
                // width and height, so wrapping is measured from textX.
                graphics.DrawString(label, textFont, finalTextBrush, new Rectangle(textX, textY, width, height));
            }
            else
            {
                // Disabled captions go through ControlPaint.DrawStringDisabled with Color.White,
                // so neither ForeColor nor a hyperlink colour applies. The hyperlink underline
                // font still does.
                ControlPaint.DrawStringDisabled(graphics, label, textFont, Color.White,
            new RectangleF(textX, textY, width, height), StringFormat.GenericDefault);
            }
            finalTextBrush.Dispose();

            // Underline
            if (underline)
            {
                // The underline pen always uses the style's UnderlineColor at 1 pixel, whatever
                // colour the caption has.
                Pen pen = new Pen(style.UnderlineColor, 1);

                // gemessenen Text
                SizeF sizeF = graphics.MeasureString(label, style.Font, width - 4);

                // Tilde draws a zigzag from textX across the truncated text width, along the line
                // just below the measured text box.
                if (style.UnderlineStyle == UnderlineStyle.Tilde)
                {
                    int underlineXStart = textX;
                    int underlineXEnd = textX + (int)textSize.Width;
                    int underlineY = textY + (int)textSize.Height;
                    // Each zigzag segment is 2 pixels wide, so count is half the span rounded
                    // down. For a measured width of 41.7 the span is 41 pixels, count is 20 and
                    // the zigzag covers 40 of them. Text narrower than 2 pixels gives count 0 and
                    // an empty path.
                    int count = (underlineXEnd - underlineXStart) / 2;
                    bool mark = true;
                    GraphicsPath path = new GraphicsPath();
                    for (int i = 0; i < count; i++)
                    {
                        if (mark)
                        {
                            // Segments alternate between going down from underlineY - 1 to
                            // underlineY + 1 and going back up. Each one starts where the previous
                            // ended, so the single path forms one continuous wave 2 pixels high.
                            path.AddLine(underlineXStart + i * 2, underlineY - 1, underlineXStart + (i + 1) * 2, underlineY + 1);
                        }
                        else
                        {
                            path.AddLine(underlineXStart + i * 2, underlineY + 1, underlineXStart + (i + 1) * 2, underlineY - 1);
                        }
                        mark = !mark;
                    }

                    graphics.DrawPath(pen, path);
                    path.Dispose(); path = null;
                }
                else
                {
                    // Any underline style other than Dash or Dot keeps the pen's default solid
                    // line.
                    if (style.UnderlineStyle == UnderlineStyle.Dash)
                        pen.DashStyle = DashStyle.Dash;

                    if (style.UnderlineStyle == UnderlineStyle.Dot)
                        pen.DashStyle = DashStyle.Dot;

                    // This straight underline uses the second measurement, made with width - 4,
                    // rather than textSize. It runs from 4 pixels right of textX to the measured
                    // width past textX, 2 pixels above the bottom of that measured box.
                    graphics.DrawLine(pen, textX + 4, (textY + sizeF.Height) - 2, textX + sizeF.Width, (textY + sizeF.Height) - 2);
                }
                pen.Dispose(); pen = null;
            }
        }
        #endregion



    }
}
