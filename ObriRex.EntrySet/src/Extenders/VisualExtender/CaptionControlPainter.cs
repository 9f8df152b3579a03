/*
 * Paints a caption box onto a Graphics supplied by the caller: an optional background shape with
 * fill and border, then optional text placed by a ContentAlignment, with hyperlink colouring and a
 * drawn underline. The shorter PaintLabel overloads fill in defaults and forward to the full
 * overload. The defaults are no underline, not a hyperlink, black and blue link colours and a zero
 * text offset. The full overload picks one of three background routines by style.Shape and then
 * calls OnPaintText, so the text lands on top of the shape. Nothing is kept between calls:
 * colours, font and border come from the CaptionControlStyle and the hyperlink arguments, and the
 * returned rectangle is the measured text area.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
    /// <summary>
    /// The class holds only static methods and no fields, so it is never instantiated. The toolbox
    /// and design-time attributes keep it out of the designer's toolbox and component tray.
    /// </summary>
    [Serializable]
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisible(false)]
    internal class CaptionControlPainter
    {
        /// <summary>
        /// Keeps the plain look but shifts only the text right by captionXPositionAdd pixels; the
        /// shape is not moved.
        /// </summary>
        public static Rectangle PaintLabel(int x,int y,int width,int height,string label,ContentAlignment textAlign,CaptionControlStyle style,bool paintCaption,bool paintShape,Graphics graphics,int captionXPositionAdd)
        {
            return CaptionControlPainter.PaintLabel( x, y, width, height, label, textAlign, style, paintCaption, paintShape, graphics, false, false, false, false, Color.Black, Color.Blue, captionXPositionAdd );
        }
        /// <summary>
        /// Simplest form: no underline, no hyperlink and no text offset.
        /// </summary>
        public static Rectangle PaintLabel(int x,int y,int width,int height,string label,ContentAlignment textAlign,CaptionControlStyle style,bool paintCaption,bool paintShape,Graphics graphics)
        {
            return CaptionControlPainter.PaintLabel( x, y, width, height, label, textAlign, style, paintCaption, paintShape, graphics, false, false, false, false, Color.Black, Color.Blue, 0 );
        }
        /// <summary>
        /// For underlined or hyperlink captions; it forwards 0 as the text offset.
        /// </summary>
        public static Rectangle PaintLabel(int x, int y, int width, int height, string label, ContentAlignment textAlign, CaptionControlStyle style, bool paintCaption, bool paintShape, Graphics graphics, bool underline, bool isHyperlink, bool hyperlinkActive, bool hyperLinkUnderline, Color hyperlinkColor, Color hyperlinkActiveColor)
        {
            return CaptionControlPainter.PaintLabel( x, y, width, height, label, textAlign, style, paintCaption, paintShape, graphics, underline, isHyperlink, hyperlinkActive, hyperLinkUnderline, hyperlinkColor, hyperlinkActiveColor, 0 );
        }
        /// <summary>
        /// paintShape and paintCaption are independent, so a caller can repaint only the
        /// background, or only the text over an existing background. captionXPositionAdd is added
        /// only to the x given to OnPaintText. For example, x=10 with an add of 16 lays the text
        /// out from 26, while the shape still starts at 10.
        /// </summary>
        public static Rectangle PaintLabel( int x, int y, int width, int height, string label, ContentAlignment textAlign, CaptionControlStyle style, bool paintCaption, bool paintShape, Graphics graphics, bool underline, bool isHyperlink, bool hyperlinkActive, bool hyperLinkUnderline, Color hyperlinkColor, Color hyperlinkActiveColor, int captionXPositionAdd )
        {
            // Stays Rectangle.Empty when paintCaption is false, because only OnPaintText produces
            // a text area.
            Rectangle rect=Rectangle.Empty;
            if (paintShape)
            {
                if (style.Shape == Shape.Chamfered)
                {
                    CaptionControlPainter.OnPaintBackgroundChamfered( x, y, width, height, label, style, graphics );
                }
                else if (style.Shape == Shape.Classic)
                {
                    CaptionControlPainter.OnPaintBackgroundClassic( x, y, width, height, label, style, graphics );
                }else
                {
                    // Any shape other than Chamfered or Classic gets the rounded outline.
                    CaptionControlPainter.OnPaintBackgroundRounded(x, y, width, height, label, style, graphics);
                }
            }
            if (paintCaption)
            {
                rect = CaptionControlPainter.OnPaintText( x + captionXPositionAdd, y, width, height, label, style, graphics, textAlign, underline, isHyperlink, hyperlinkActive, hyperLinkUnderline, hyperlinkColor, hyperlinkActiveColor );
            }
            return rect;
        }
        /// <summary>
        /// Fills an octagon whose four corners are cut by 4-pixel diagonals, then outlines it
        /// according to BorderStyle. Coordinates end at x+width-1 and y+height-1, so the outline
        /// stays inside the width by height box. The label argument is not read.
        /// </summary>
        private static void OnPaintBackgroundChamfered( int x, int y, int width, int height, string label, CaptionControlStyle style, Graphics graphics )
        {
            Brush brush = null;
            // Each gradient rectangle is one pixel larger than the box on every side, so the whole
            // painted area lies within the gradient's bounds. SolidBrush ignores FadeColor.
            if (style.FillStyle == FillStyle.DiagonalBackward)
            {
                brush = new LinearGradientBrush( new Rectangle( x - 1, y - 1, width + 2, height + 2 ), style.BackColor, style.FadeColor, LinearGradientMode.BackwardDiagonal );
            }
            else if (style.FillStyle == FillStyle.DiagonalForward)
            {
                brush = new LinearGradientBrush( new Rectangle( x - 1, y - 1, width + 2, height + 2 ), style.BackColor, style.FadeColor, LinearGradientMode.ForwardDiagonal );
            }
            else if (style.FillStyle == FillStyle.Solid)
            {
                brush = new SolidBrush( style.BackColor );
            }
            else if (style.FillStyle == FillStyle.HorizontalFading)
            {
                brush = new LinearGradientBrush( new Rectangle( x - 1, y - 1, width + 2, height + 2 ), style.BackColor, style.FadeColor, LinearGradientMode.Horizontal );
            }
            else if (style.FillStyle == FillStyle.VerticalFading)
            {
                brush = new LinearGradientBrush( new Rectangle( x - 1, y - 1, width + 2, height + 2 ), style.BackColor, style.FadeColor, LinearGradientMode.Vertical );
            }
            // Each border branch builds the same octagon and fills it through a Region made from
            // the path. The border is drawn after the fill so the fill does not cover it.
            if (style.BorderStyle == BorderStyle.Dot)
            {
                GraphicsPath path = new GraphicsPath();
                path.StartFigure();
                // Each AddLine adds one diagonal corner cut. The path joins the end of one segment
                // to the start of the next, which supplies the straight edges. For x=0, y=0,
                // width=20, the top-left cut runs from (0,4) to (4,0), and the path then connects
                // to (15,0) to form the top edge.
                path.AddLine( x, y + 4, x + 4, y );
                path.AddLine( x + width - 5, y, x + width - 1, y + 4 );
                path.AddLine( x + width - 1, y + height - 5, x + width - 5, y + height - 1 );
                path.AddLine( x + 4, y + height - 1, x, y + height - 5 );
                path.CloseFigure();
                Region region = new Region( path );                
                graphics.FillRegion( brush, region );
                Pen pen = new Pen( style.BorderColor );
                pen.DashStyle = DashStyle.Dot;
                graphics.DrawPath( pen, path );
                pen.Dispose();
            }
            else if (style.BorderStyle == BorderStyle.Solid)
            {
                GraphicsPath path = new GraphicsPath();
                path.StartFigure();
                path.AddLine( x, y + 4, x + 4, y );
                path.AddLine( x + width - 5, y, x + width - 1, y + 4 );
                path.AddLine( x + width - 1, y + height - 5, x + width - 5, y + height - 1 );
                path.AddLine( x + 4, y + height - 1, x, y + height - 5 );
                path.CloseFigure();
                Region region = new Region( path );
                graphics.FillRegion( brush, region );
                Pen pen = new Pen( style.BorderColor );
                graphics.DrawPath( pen, path );
                pen.Dispose();
            }
            else if (style.BorderStyle == BorderStyle.Double)
            {
                GraphicsPath path = new GraphicsPath();
                path.StartFigure();
                path.AddLine( x, y + 4, x + 4, y );
                path.AddLine( x + width - 5, y, x + width - 1, y + 4 );
                // In this branch the bottom-right cut goes 6 pixels in instead of 5, and the
                // 2-pixel pen is centred on the path.
                path.AddLine( x + width - 1, y + height - 6, x + width - 6, y + height - 1 );
                path.AddLine( x + 4, y + height - 1, x, y + height - 5 );
                path.CloseFigure();
                Region region = new Region( path );
                graphics.FillRegion( brush, region );
                Pen pen = new Pen( style.BorderColor, 2.0f );
                graphics.DrawPath( pen, path );
                pen.Dispose();
            }
            else if (style.BorderStyle == BorderStyle.None)
            {
                // BorderStyle.None fills the octagon and draws no outline.
                GraphicsPath path = new GraphicsPath();
                path.StartFigure();
                path.AddLine( x, y + 4, x + 4, y );
                path.AddLine( x + width - 5, y, x + width - 1, y + 4 );
                path.AddLine( x + width - 1, y + height - 5, x + width - 5, y + height - 1 );
                path.AddLine( x + 4, y + height - 1, x, y + height - 5 );
                path.CloseFigure();
                Region region = new Region( path );
                graphics.FillRegion( brush, region );
            }
            brush.Dispose();
        }
        /// <summary>
        /// Fills the full rectangle, then draws a border. DrawRectangle with width-1 and height-1
        /// puts a 1-pixel outline on the last column and row of the box rather than one pixel
        /// beyond them. BorderStyle.None draws only the fill. The label argument is not read.
        /// </summary>
        private static void OnPaintBackgroundClassic( int x, int y, int width, int height, string label, CaptionControlStyle style, Graphics graphics )
        {
            Brush brush = null;
            if (style.FillStyle == FillStyle.DiagonalBackward)
            {
                brush = new LinearGradientBrush( new Rectangle( x - 1, y - 1, width + 2, height + 2 ), style.BackColor, style.FadeColor, LinearGradientMode.BackwardDiagonal );
            }
            else if (style.FillStyle == FillStyle.DiagonalForward)
            {
                brush = new LinearGradientBrush( new Rectangle( x - 1, y - 1, width + 2, height + 2 ), style.BackColor, style.FadeColor, LinearGradientMode.ForwardDiagonal );
            }
            else if (style.FillStyle == FillStyle.Solid)
            {
                brush = new SolidBrush( style.BackColor );
            }
            else if (style.FillStyle == FillStyle.HorizontalFading)
            {
                brush = new LinearGradientBrush( new Rectangle( x - 1, y - 1, width + 2, height + 2 ), style.BackColor, style.FadeColor, LinearGradientMode.Horizontal );
            }
            else if (style.FillStyle == FillStyle.VerticalFading)
            {
                brush = new LinearGradientBrush( new Rectangle( x - 1, y - 1, width + 2, height + 2 ), style.BackColor, style.FadeColor, LinearGradientMode.Vertical );
            }
            graphics.FillRectangle( brush, x, y, width, height );
            brush.Dispose();
            if (style.BorderStyle == BorderStyle.Dot)
            {
                Pen pen = new Pen( style.BorderColor );
                pen.DashStyle = DashStyle.Dot;
                graphics.DrawRectangle( pen, x, y, width - 1, height - 1 );
                pen.Dispose();
            }
            else if (style.BorderStyle == BorderStyle.Solid)
            {
                Pen pen = new Pen( style.BorderColor );
                graphics.DrawRectangle( pen, x, y, width - 1, height - 1 );
                pen.Dispose();
            }
            else if (style.BorderStyle == BorderStyle.Double)
            {
                Pen pen = new Pen( style.BorderColor, 2.0f );
                // The 2-pixel pen is centred on its rectangle, so the outline is moved in by one
                // pixel and made two pixels smaller to keep the thick line within the box.
                graphics.DrawRectangle( pen, x + 1, y + 1, width - 2, height - 2 );
                pen.Dispose();
            }
        }
        /// <summary>
        /// Builds a rectangle whose corners step inward pixel by pixel over 4 pixels, which gives a
        /// rounded look drawn with straight segments only. The twelve AddLine calls go clockwise
        /// from the top edge, and the path joins consecutive segments to form the steps. The same
        /// path is used for fill and border, so the outline follows the filled area exactly.
        /// BorderStyle.None leaves only the fill.
        /// </summary>
        private static void OnPaintBackgroundRounded( int x, int y, int width, int height, string label, CaptionControlStyle style, Graphics graphics )
        {
            Brush brush = null;
            if (style.FillStyle == FillStyle.DiagonalBackward)
            {
                brush = new LinearGradientBrush( new Rectangle( x - 1, y - 1, width + 2, height + 2 ), style.BackColor, style.FadeColor, LinearGradientMode.BackwardDiagonal );
            }
            else if (style.FillStyle == FillStyle.DiagonalForward)
            {
                brush = new LinearGradientBrush( new Rectangle( x - 1, y - 1, width + 2, height + 2 ), style.BackColor, style.FadeColor, LinearGradientMode.ForwardDiagonal );
            }
            else if (style.FillStyle == FillStyle.Solid)
            {
                brush = new SolidBrush( style.BackColor );
            }
            else if (style.FillStyle == FillStyle.HorizontalFading)
            {
                brush = new LinearGradientBrush( new Rectangle( x - 1, y - 1, width + 2, height + 2 ), style.BackColor, style.FadeColor, LinearGradientMode.Horizontal );
            }
            else if (style.FillStyle == FillStyle.VerticalFading)
            {
                brush = new LinearGradientBrush( new Rectangle( x - 1, y - 1, width + 2, height + 2 ), style.BackColor, style.FadeColor, LinearGradientMode.Vertical );
            }
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            path.AddLine( x + 4, y, x + width - 5, y );
            path.AddLine( x + width - 4, y + 1, x + width - 3, y + 1 );
            path.AddLine( x + width - 2, y + 2, x + width - 2, y + 3 );
            path.AddLine( x + width - 1, y + 4, x + width - 1, y + height - 5 );
            path.AddLine( x + width - 2, y + height - 4, x + width - 2, y + height - 3 );
            path.AddLine( x + width - 3, y + height - 2, x + width - 4, y + height - 2 );
            path.AddLine( x + width - 5, y + height - 1, x + 4, y + height - 1 );
            path.AddLine( x + 3, y + height - 2, x + 2, y + height - 2 );
            path.AddLine( x + 1, y + height - 3, x + 1, y + height - 4 );
            path.AddLine( x, y + height - 5, x, y + 4 );
            path.AddLine( x + 1, y + 3, x + 1, y + 2 );
            path.AddLine( x + 2, y + 1, x + 3, y + 1 );
            path.CloseFigure();
            graphics.FillPath( brush, path );
            brush.Dispose();
            if (style.BorderStyle == BorderStyle.Dot)
            {
                Pen pen = new Pen( style.BorderColor );
                pen.DashStyle = DashStyle.Dot;
                graphics.DrawPath( pen, path );
                pen.Dispose();
            }
            else if (style.BorderStyle == BorderStyle.Solid)
            {
                Pen pen = new Pen( style.BorderColor );
                graphics.DrawPath( pen, path );
                pen.Dispose();
            }
            else if (style.BorderStyle == BorderStyle.Double)
            {
                Pen pen = new Pen( style.BorderColor, 2.0f );
                graphics.DrawPath( pen, path );
                pen.Dispose();
            }
        }
        /// <summary>
        /// Measures the label wrapped to width, places it by TextAlign, draws it in the foreground
        /// or hyperlink colour and can underline it. Most alignments keep 2 pixels from the edges;
        /// BottomLeft uses 4 from the left and MiddleRight 4 from the right. The returned rectangle
        /// is the measured text size at the computed corner. DrawString gets the full width and
        /// height from that corner, so wrapping matches the measurement.
        /// </summary>
        private static Rectangle OnPaintText( int x, int y, int width, int height, string label, CaptionControlStyle style, Graphics graphics, ContentAlignment TextAlign, bool underline, bool isHyperlink, bool hyperlinkActive, bool hyperLinkUnderline, Color hyperlinkColor, Color hyperlinkActiveColor )
        {
            Rectangle rect = Rectangle.Empty;
            // These start values equal the TopLeft placement and stand when TextAlign matches none
            // of the branches below.
            int x1 = x + 2;
            int y1 = y + 2;
            SizeF sizeF = graphics.MeasureString( label, style.Font, width );
            if (TextAlign == ContentAlignment.BottomCenter)
            {
                // The cast binds before the division, so the truncated width is halved as an
                // integer. For x=0, width=100 and a measured width of 41.6: (int)41.6 is 41, 41/2
                // is 20, and x1 = 50 - 20 = 30.
                x1 = x + width / 2 - (int) sizeF.Width / 2;
                y1 = y + height - 2 - (int) sizeF.Height;
            }
            else if (TextAlign == ContentAlignment.BottomLeft)
            {
                x1 = x + 4;
                y1 = y + height - 2 - (int) sizeF.Height;
            }
            else if (TextAlign == ContentAlignment.BottomRight)
            {
                x1 = x + width - 2 - (int) sizeF.Width;
                y1 = y + height - 2 - (int) sizeF.Height;
            }
            else if (TextAlign == ContentAlignment.MiddleCenter)
            {
                x1 = x + width / 2 - (int) sizeF.Width / 2;
                // The extra -1 lifts vertically centred text by one pixel. For y=0, height=20 and
                // a measured height of 13.8: 10 - 13/2 (which is 6) - 1 gives y1 = 3.
                y1 = y + height / 2 - (int) sizeF.Height / 2 - 1;
            }
            else if (TextAlign == ContentAlignment.MiddleLeft)
            {
                x1 = x + 2;
                y1 = y + height / 2 - (int) sizeF.Height / 2 - 1;
            }
            else if (TextAlign == ContentAlignment.MiddleRight)
            {
                x1 = x + width - 4 - (int) sizeF.Width;
                y1 = y + height / 2 - (int) sizeF.Height / 2 - 1;
            }
            else if (TextAlign == ContentAlignment.TopCenter)
            {
                x1 = x + width / 2 - (int) sizeF.Width / 2;
                y1 = y + 2;
            }
            else if (TextAlign == ContentAlignment.TopLeft)
            {
                x1 = x + 2;
                y1 = y + 2;
            }
            else if (TextAlign == ContentAlignment.TopRight)
            {
                x1 = x + width - 2 - (int) sizeF.Width;
                y1 = y + 2;
            }
            Font font = style.Font;
            Color color = style.ForeColor;
            // Hyperlink colours replace ForeColor, and the active colour wins when hyperlinkActive
            // is set. The underlined font is used only for hyperlinks with hyperLinkUnderline set,
            // and is separate from the drawn underline below.
            if (isHyperlink)
            {
                if (hyperlinkActive)
                    color = hyperlinkActiveColor;
                else
                    color = hyperlinkColor;
                if (hyperLinkUnderline)
                    font = new Font( font, FontStyle.Underline );
            }
            Brush brush = new SolidBrush( color );
            rect = new Rectangle( x1, y1, (int) sizeF.Width, (int) sizeF.Height );
            graphics.DrawString( label, font, brush, (RectangleF) new Rectangle( x1, y1, width, height ) );
            brush.Dispose();
            // The drawn underline does not depend on the hyperlink settings; its colour and
            // pattern come from the style.
            if (underline)
            {
                Pen pen = new Pen( style.UnderlineColor, 1f );
                // The straight underline is sized by a second measurement that wraps at 4 pixels
                // less. The tilde uses the first measurement.
                SizeF sizeF1=graphics.MeasureString( label, style.Font, width - 4 );
                if (style.UnderlineStyle == UnderlineStyle.Tilde)
                {
                    // Zigzag under the text, made of segments each 2 pixels wide. The segments
                    // alternate between running from one pixel above the measured bottom to one
                    // below it, and back. A text 21 pixels wide gives 21/2 = 10 segments covering
                    // 20 pixels.
                    int left = x1;
                    int right = x1 + (int) sizeF.Width;
                    int bottom = y1 + (int) sizeF.Height;
                    int segmentCount = (right - left) / 2;
                    bool descending = true;
                    GraphicsPath path = new GraphicsPath();
                    for (int index = 0; index < segmentCount; ++index)
                    {
                        if (descending)
                            path.AddLine((float) (left + index * 2), (float) (bottom - 1), (float) (left + (index + 1) * 2), (float) (bottom + 1));
                        else
                            path.AddLine((float) (left + index * 2), (float) (bottom + 1), (float) (left + (index + 1) * 2), (float) (bottom - 1));
                        // Flipping after each segment makes each segment start where the previous
                        // one ended, so the path stays continuous.
                        descending = !descending;
                    }
                    graphics.DrawPath( pen, path );
                    path.Dispose();
                    path = null;
                }
                else
                {
                    if (style.UnderlineStyle == UnderlineStyle.Dash)
                        pen.DashStyle = DashStyle.Dash;
                    if (style.UnderlineStyle == UnderlineStyle.Dot)
                        pen.DashStyle = DashStyle.Dot;
                    // The line starts 4 pixels right of the text origin and sits 2 pixels above
                    // the measured bottom. An UnderlineStyle other than Dash, Dot or Tilde draws a
                    // solid line.
                    graphics.DrawLine( pen, (float) (x1 + 4), sizeF1.Height + (float) y1 - 2f, (float) x1 + sizeF1.Width, sizeF1.Height + (float) y1 - 2f );
                }
                pen.Dispose();
                pen = null;
            }
            return rect;
        }
    }
}
