/*
 * Draws a label onto a caller-supplied Graphics. PaintLabel first paints the background shape
 * chosen by the style: chamfered, a classic rectangle, or a rounded rectangle as the fallback. It
 * then draws the caption on top. Each background painter builds a brush from the style's
 * FillStyle, fills the shape and can outline it with a solid or dotted pen. OnPaintText measures
 * the caption to place it by the ContentAlignment, applies the hyperlink color and underline font,
 * and can draw an extra underline in solid, dot, dash or tilde form. All input comes from the
 * parameters and the LabelStyle, and nothing is kept between calls.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
#pragma warning disable 1591

namespace ObriRex.EntrySet.Controls { 
    /// <summary>
    /// Provides methods to paint a common looking label.
    /// </summary>
    [Serializable]
    internal class LabelPainter {
        /// <summary>
        /// Convenience overload that paints with no extra underline, no hyperlink behaviour, and
        /// black and blue as the hyperlink colors, which are then not used.
        /// </summary>
        public static void PaintLabel(int x, int y, int width, int height, string label, ContentAlignment textAlign, LabelStyle style, bool paintCaption, bool paintShape, Graphics graphics) {
            PaintLabel(x, y, width, height, label, textAlign, style, paintCaption, paintShape, graphics, false, false, false, false, Color.Black, Color.Blue);
        }

        /// <summary>
        /// The shape is painted before the caption so the text ends up on top. Either part can be
        /// skipped through paintShape or paintCaption, for example to repaint only the text.
        /// </summary>
        public static void PaintLabel(int x, int y, int width, int height, string label, ContentAlignment textAlign, LabelStyle style, bool paintCaption, bool paintShape, Graphics graphics, bool underline, bool isHyperlink, bool hyperlinkActive, bool hyperLinkUnderline, Color hyperlinkColor, Color hyperlinkActiveColor) {
            if (paintShape) {
                // Chamfered and Classic are tested explicitly; any other Shape value, Rounded
                // included, falls through to the rounded painter.
                if (style.Shape == Shape.Chamfered) OnPaintBackgroundChamfered(x, y, width, height, label, style, graphics);
                else if (style.Shape == Shape.Classic) OnPaintBackgroundClassic(x, y, width, height, label, style, graphics);
                else OnPaintBackgroundRounded(x, y, width, height, label, style, graphics);
            }

            // The hyperlink and underline flags only change how the caption is drawn, never the
            // background.
            if (paintCaption) OnPaintText(x, y, width, height, label, style, graphics, textAlign, underline, isHyperlink, hyperlinkActive, hyperLinkUnderline, hyperlinkColor, hyperlinkActiveColor);
        }

        /// <summary>
        /// Fills and outlines an octagon whose four corners are cut off by 4-pixel diagonals.
        /// </summary>
        private static void OnPaintBackgroundChamfered(int x, int y, int width, int height, string label, LabelStyle style, System.Drawing.Graphics graphics) {
            Brush backgroundBrush = null;
            // The gradient rectangle extends one pixel past every side of the label, so the whole
            // shape, edges included, lies inside the span that runs from BackColor to FadeColor.
            if (style.FillStyle == FillStyle.DiagonalBackward) backgroundBrush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.BackwardDiagonal);
            else if (style.FillStyle == FillStyle.DiagonalForward) backgroundBrush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.ForwardDiagonal);
            else if (style.FillStyle == FillStyle.Flat) backgroundBrush = new SolidBrush(style.BackColor);
            else if (style.FillStyle == FillStyle.HorizontalFading) backgroundBrush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.Horizontal);
            else if (style.FillStyle == FillStyle.VerticalFading) backgroundBrush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.Vertical);
            System.Drawing.Drawing2D.GraphicsPath path = new GraphicsPath();

            // Each AddLine is joined to the previous one within the figure. With x=0, y=0,
            // width=20 and height=10 the points run
            // (0,4)-(4,0)-(15,0)-(19,4)-(19,5)-(15,9)-(4,9)-(0,5), so the right and bottom edges
            // stay inside the 20 by 10 box.
            path.StartFigure();
            path.AddLine(x, y + 4, x + 4, y);
            path.AddLine(x + width - 5, y, x + width - 1, y + 4);
            path.AddLine(x + width - 1, y + height - 5, x + width - 5, y + height - 1);
            path.AddLine(x + 4, y + height - 1, x, y + height - 5);
            path.CloseFigure();

            // The fill goes through a Region built from the same path, while the border is drawn
            // with DrawPath on the path itself.
            Region region = new Region(path);

            graphics.FillRegion(backgroundBrush, region);

            // A border is drawn for the Solid and Dot styles, with a plain or dotted pen in
            // BorderColor, and each pen is disposed right after its single use.
            if (style.BorderStyle == BorderStyle.Solid) {
                System.Drawing.Pen p = new Pen(style.BorderColor);
                graphics.DrawPath(p, path);
                p.Dispose();
            }

            else if (style.BorderStyle == BorderStyle.Dot) {
                System.Drawing.Pen p = new Pen(style.BorderColor);
                p.DashStyle = DashStyle.Dot;
                graphics.DrawPath(p, path);
                p.Dispose();
            }

            backgroundBrush.Dispose();
        }

        /// <summary>
        /// Paints a plain rectangle. The fill covers the full width by height box, and the border
        /// uses width-1 and height-1 because a GDI+ pen rectangle covers one pixel more than its
        /// size; width 20 gives an outline from x to x+19.
        /// </summary>
        private static void OnPaintBackgroundClassic(int x, int y, int width, int height, string label, LabelStyle style, System.Drawing.Graphics graphics) {
            Brush backgroundBrush = null;
            if (style.FillStyle == FillStyle.DiagonalBackward) backgroundBrush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.BackwardDiagonal);
            else if (style.FillStyle == FillStyle.DiagonalForward) backgroundBrush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.ForwardDiagonal);
            else if (style.FillStyle == FillStyle.Flat) backgroundBrush = new SolidBrush(style.BackColor);
            else if (style.FillStyle == FillStyle.HorizontalFading) backgroundBrush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.Horizontal);
            else if (style.FillStyle == FillStyle.VerticalFading) backgroundBrush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.Vertical);

            graphics.FillRectangle(backgroundBrush, x, y, width, height);
            // The brush can be released before the border is drawn because the border uses its own
            // pen.
            backgroundBrush.Dispose();

            if (style.BorderStyle == BorderStyle.Solid) {
                System.Drawing.Pen p = new Pen(style.BorderColor);
                graphics.DrawRectangle(p, x, y, width - 1, height - 1);
                p.Dispose();
            } else if (style.BorderStyle == BorderStyle.Dot) {
                System.Drawing.Pen p = new Pen(style.BorderColor);
                p.DashStyle = DashStyle.Dot;
                graphics.DrawRectangle(p, x, y, width - 1, height - 1);
                p.Dispose();
            }
        }

        /// <summary>
        /// Fills and outlines a rectangle whose corners are each approximated by one-pixel steps,
        /// giving a radius of about four pixels.
        /// </summary>
        private static void OnPaintBackgroundRounded(int x, int y, int width, int height, string label, LabelStyle style, System.Drawing.Graphics graphics) {
            Brush backgroundBrush = null;
            if (style.FillStyle == FillStyle.DiagonalBackward) backgroundBrush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.BackwardDiagonal);
            else if (style.FillStyle == FillStyle.DiagonalForward) backgroundBrush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.ForwardDiagonal);
            else if (style.FillStyle == FillStyle.Flat) backgroundBrush = new SolidBrush(style.BackColor);
            else if (style.FillStyle == FillStyle.HorizontalFading) backgroundBrush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.Horizontal);
            else if (style.FillStyle == FillStyle.VerticalFading) backgroundBrush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.Vertical);

            System.Drawing.Drawing2D.GraphicsPath path = new GraphicsPath();

            path.StartFigure();
            // The path runs clockwise from the top edge. For the top-right corner with x=0, y=0
            // and width 20 it steps (15,0)-(16,1)-(17,1)-(18,2)-(18,3)-(19,4) before the right
            // edge, and the other three corners mirror this.
            path.AddLine(x + 4, y, x + width - 5, y);
            path.AddLine(x + width - 4, y + 1, x + width - 3, y + 1);
            path.AddLine(x + width - 2, y + 2, x + width - 2, y + 3);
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

            // Unlike the chamfered painter, the path is filled directly with FillPath, and the
            // same path then gives the border.
            graphics.FillPath(backgroundBrush, path);
            backgroundBrush.Dispose();

            if (style.BorderStyle == BorderStyle.Solid) {
                System.Drawing.Pen p = new Pen(style.BorderColor);
                graphics.DrawPath(p, path);
                p.Dispose();
            } else if (style.BorderStyle == BorderStyle.Dot) {
                System.Drawing.Pen p = new Pen(style.BorderColor);
                p.DashStyle = DashStyle.Dot;
                graphics.DrawPath(p, path);
                p.Dispose();
            }
        }

        /// <summary>
        /// Shorter overload that draws the caption with no extra underline and no hyperlink
        /// styling.
        /// </summary>
        private static void OnPaintText(int x, int y, int width, int height, string label, LabelStyle style, System.Drawing.Graphics graphics, ContentAlignment TextAlign) {
            OnPaintText(x, y, width, height, label, style, graphics, TextAlign, false, false, false, false, Color.Black, Color.Blue);
        }

        /// <summary>
        /// Draws label text.
        /// </summary>
        private static void OnPaintText(int x, int y, int width, int height, string label, LabelStyle style, System.Drawing.Graphics graphics, ContentAlignment TextAlign, bool underline, bool isHyperlink, bool hyperlinkActive, bool hyperLinkUnderline, Color hyperlinkColor, Color hyperlinkActiveColor) {
            // Default position two pixels in from the top-left; it is kept only if TextAlign
            // matches none of the nine cases below.
            int l = x + 2;
            int t = y + 2;
            // The measurement wraps at the label width, so size.Height grows for multi-line
            // captions and the vertical placement accounts for all of their lines.
            SizeF size = graphics.MeasureString(label, style.Font, width);

            if (TextAlign == ContentAlignment.BottomCenter) {
                // Centering halves the truncated text width. With x=10, width=100 and a measured
                // width of 30.6, l = 10 + 50 - 15 = 45.
                l = x + width / 2 - (int)size.Width / 2;
                t = y + height - 2 - (int)size.Height;
            } else if (TextAlign == ContentAlignment.BottomLeft) {
                // Margins differ per alignment: BottomLeft uses 4 pixels while MiddleLeft and
                // TopLeft use 2, and MiddleRight uses 4 while the other right alignments use 2.
                l = x + 4;
                t = y + height - 2 - (int)size.Height;
            } else if (TextAlign == ContentAlignment.BottomRight) {
                l = x + width - 2 - (int)size.Width;
                t = y + height - 2 - (int)size.Height;
            } else if (TextAlign == ContentAlignment.MiddleCenter) {
                l = x + width / 2 - (int)size.Width / 2;
                // Vertical centering also moves the text up by one pixel. With y=0, height=24 and
                // a text height of 15.3, t = 12 - 7 - 1 = 4.
                t = y + height / 2 - (int)size.Height / 2 - 1;
            } else if (TextAlign == ContentAlignment.MiddleLeft) {
                l = x + 2;
                t = y + height / 2 - (int)size.Height / 2 - 1;
            } else if (TextAlign == ContentAlignment.MiddleRight) {
                l = x + width - 4 - (int)size.Width;
                t = y + height / 2 - (int)size.Height / 2 - 1;
            } else if (TextAlign == ContentAlignment.TopCenter) {
                l = x + width / 2 - (int)size.Width / 2;
                t = y + 2;
            } else if (TextAlign == ContentAlignment.TopLeft) {
                l = x + 2;
                t = y + 2;
            } else if (TextAlign == ContentAlignment.TopRight) {
                l = x + width - 2 - (int)size.Width;
                t = y + 2;
            }

            Font styleFont = style.Font;
            Color styleForeColor = style.ForeColor;

            // Hyperlink mode replaces the style's ForeColor with the active or the normal link
            // color, and can switch to an underlined copy of the style font.
            if (isHyperlink) {

                if (hyperlinkActive)
                    styleForeColor = hyperlinkActiveColor;
                else
                    styleForeColor = hyperlinkColor;

                if (hyperLinkUnderline)
                    styleFont = new Font(styleFont, FontStyle.Underline);
            }

            Brush textBrush = new SolidBrush(styleForeColor);
            // The layout rectangle starts at the computed position but keeps the full label width
            // and height, so the text wraps at the same width used for measuring.
            graphics.DrawString(label, styleFont, textBrush, new Rectangle(l, t, width, height));
            textBrush.Dispose();

            // This extra underline is separate from the hyperlink font underline and is drawn with
            // its own pen in UnderlineColor.
            if (underline) {
                Pen p = new System.Drawing.Pen(style.UnderlineColor, 1);
                // This second measurement uses a width four pixels narrower and feeds only the
                // straight-line underline.
                SizeF us = graphics.MeasureString(label, style.Font, width - 4);

                if (style.UnderlineStyle == UnderlineStyle.Tilde) {
                    int currentLine = l;
                    int textWidth = l + (int)size.Width;
                    int countLine = t + (int)size.Height;
                    // The tilde is a zigzag of 2-pixel-wide segments alternating between one pixel
                    // above and one pixel below the bottom of the text; a text width of 40 gives
                    // 20 segments covering 40 pixels.
                    int x1 = (textWidth - currentLine) / 2;
                    bool flag = true;
                    System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

                    for (int i = 0; i < x1; i++) {
                        // flag decides whether this segment runs downward or upward, and toggling
                        // it on each pass produces the wave.
                        if (flag) path.AddLine(currentLine + i * 2, countLine - 1, currentLine + (i + 1) * 2, countLine + 1);
                        else path.AddLine(currentLine + i * 2, countLine + 1, currentLine + (i + 1) * 2, countLine - 1);
                        flag = !flag;
                    }

                    graphics.DrawPath(p, path);
                    path.Dispose();
                    path = null;
                } else {
                    // Solid keeps the pen's default solid dash style, so only Dot and Dash need to
                    // be set here.
                    if (style.UnderlineStyle == UnderlineStyle.Dot) p.DashStyle = DashStyle.Dot;
                    if (style.UnderlineStyle == UnderlineStyle.Dash) p.DashStyle = DashStyle.Dash;

                    // The straight underline starts four pixels in from the text start and sits
                    // two pixels above the bottom of the narrower measurement.
                    graphics.DrawLine(p, l + 4, t + us.Height - 2, l + us.Width, t + us.Height - 2);
                }
                p.Dispose();
                p = null;
            }
        }
    } 
}

namespace ObriRex.EntrySet {
    /// <summary>
    /// Declare a style of the label.
    /// </summary>
    [Serializable]
    enum BorderStyle {
        /// <summary>
        /// Specifies that the label should be drawn without border.
        /// </summary>
        None = 0,
        
        /// <summary>
        /// Specifies that the label should be drawn in default border style.
        /// </summary>
        Solid = 1,

        /// <summary>
        /// Specifies that the label should be drawn in dot border style.
        /// </summary>
        Dot = 2,

        /// <summary>
        /// Specifies that the label should be drawn in double border style.
        /// </summary>
        Double = 3
    }

    /// <summary>
    /// Declare a fill style of the label.
    /// </summary>
    [Serializable]
    public enum FillStyle {
        /// <summary>
        /// Specifies that the label should be drawn in flat style.
        /// </summary>
        Flat = 0,

        /// <summary>
        /// Specifies that the label should be drawn in vertical fading style.
        /// </summary>
        VerticalFading = 1,

        /// <summary>
        /// Specifies that the label should be drawn in horizontal fading style.
        /// </summary>
        HorizontalFading = 2,

        /// <summary>
        /// Specifies that the label should be drawn in diagonal backward gradient style.
        /// </summary>
        DiagonalBackward = 3,

        /// <summary>
        /// Specifies that the label should be drawn in diagonal forward gradient style.
        /// </summary>
        DiagonalForward = 4
    }

    /// <summary>
    /// Declare a shape of the label.
    /// </summary>
    [Serializable]
    public enum Shape {
        /// <summary>
        /// Specifies that the label should be drawn in classic shape.
        /// </summary>
        Classic = 0,

        /// <summary>
        /// Specifies that the label should be drawn in rounded rectangle shape.
        /// </summary>
        Rounded = 1,

        /// <summary>
        /// Specifies that the label should be drawn in chamfered shape.
        /// </summary>
        Chamfered = 2,
    }

    /// <summary>
    /// Declares an underline style of the label.
    /// </summary>
    [Serializable]
    public enum UnderlineStyle {
        /// <summary>
        /// Specifies that the label should be underlined with a solid line.
        /// </summary>
        Solid = 1,

        /// <summary>
        /// Specifies that the label should be underlined in dot style.
        /// </summary>
        Dot= 2,

        /// <summary>
        /// Specifies that the label should be underlined in dash style.
        /// </summary>
        Dash= 3,

        /// <summary>
        /// Specifies that the label should be underlined in tilde style.
        /// </summary>
        Tilde= 4
    }
}
