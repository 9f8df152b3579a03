/*
 * Draws a label's background shape and caption onto a supplied Graphics using only static methods
 * that share no state. Callers use one of the PaintLabel overloads. The two shorter ones fill in
 * defaults: no underline, no hyperlink, and black and blue link colours. They forward to the full
 * overload, which paints the background chosen by the style's Shape first and the caption second,
 * so text lands on top of the fill. Each background painter either hands the two Office2006 fill
 * styles to AreaPainter or builds its own brush, outline and optional border pen, disposing the
 * brushes and pens it creates.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls
{
	[Serializable]
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class LabelPainter
	{
		/// <summary>
		/// Paints an enabled, plain label with no underline and no hyperlink colouring.
		/// </summary>
		public static void PaintLabel(int x, int y, int width, int height, string label,ContentAlignment textAlign,LabelStyle style,bool paintCaption,bool paintShape,Graphics graphics)
		{
			PaintLabel(x,y,width,height,label,textAlign,style,paintCaption,paintShape,graphics,false,false,false,false,Color.Black,Color.Blue,true);
		}

		/// <summary>
		/// Same as the shortest overload, but passing enabled as false draws the caption in the
		/// disabled look.
		/// </summary>
		public static void PaintLabel(int x, int y, int width, int height, string label,ContentAlignment textAlign,LabelStyle style,bool paintCaption,bool paintShape,Graphics graphics,bool enabled)
		{
			PaintLabel(x,y,width,height,label,textAlign,style,paintCaption,paintShape,graphics,false,false,false,false,Color.Black,Color.Blue,enabled);
		}

		/// <summary>
		/// paintShape controls the background and paintCaption the text independently, so passing
		/// both as false draws nothing. A Shape value other than the four tested here leaves the
		/// background unpainted, while the caption is still drawn.
		/// </summary>
		public static void PaintLabel(int x, int y, int width, int height, string label, ContentAlignment textAlign,LabelStyle style, bool paintCaption, bool paintShape, Graphics graphics, bool underline, bool isHyperlink, bool hyperlinkActive, bool hyperLinkUnderline, Color hyperlinkColor,Color hyperlinkActiveColor,bool enabled)
		{
			if (paintShape == true)
			{	
				if (style.Shape == Shape.Chamfered)
				{
					OnPaintBackgroundChamfered(x,y,width,height,label,style,graphics);
				}
				else
				{
					if (style.Shape == Shape.Classic)
					{
						OnPaintBackgroundClassic(x,y,width,height,label,style,graphics);
					}
					else
					{
						if (style.Shape == Shape.Rounded)
						{
							OnPaintBackgroundRounded(x,y,width,height,label,style,graphics);
						}
						else
						{
							if (style.Shape == Shape.RoundedOffice2006)
							{
								OnPaintBackgroundRoundedOffice2006(x,y,width,height,label,style,graphics);
							}
						}
					}
				}
			}

			if (paintCaption == true)
			{
				OnPaintText(x,y,width,height,label,style,graphics,textAlign,underline,isHyperlink,hyperlinkActive,hyperLinkUnderline,hyperlinkColor,hyperlinkActiveColor,enabled);
			}		
		}

		private static void OnPaintBackgroundRoundedOffice2006(int x, int y, int width, int height, string label,  LabelStyle style, Graphics graphics)
		{
			// This shape has no painting of its own here; every fill style, gradients included, is
			// passed straight to AreaPainter.
			AreaPainter.PaintRectangle(graphics,x,y,width,height,Shape.RoundedOffice2006,style.FillStyle,style.BackColor,style.FadeColor,style.BorderStyle,style.BorderColor);
		}

		private static void OnPaintBackgroundChamfered(int x, int y, int width, int height, string label,  LabelStyle style, Graphics graphics)
		{
			// The two Office2006 fill styles are drawn entirely by AreaPainter, border included,
			// and the method returns before creating a brush of its own.
			if (style.FillStyle == FillStyle.Office2006BarHoverGlow)
			{
				AreaPainter.PaintRectangle(graphics,x,y,width,height,Shape.Chamfered,style.FillStyle,style.BackColor,style.FadeColor,style.BorderStyle,style.BorderColor);
				return;
			}
			if (style.FillStyle == FillStyle.Office2006ShortCutButtonGradient)
			{
				AreaPainter.PaintRectangle(graphics,x,y,width,height,Shape.Chamfered,style.FillStyle,style.BackColor,style.FadeColor,style.BorderStyle,style.BorderColor);
				return;
			}

			System.Drawing.Brush brush=null;
			if (style.FillStyle==FillStyle.Diagonal)
			{
				// The gradient rectangle extends one pixel past the shape on each side so the edge
				// pixels fall inside the gradient's span. Diagonal uses the BackwardDiagonal mode
				// and BackwardDiagonal uses ForwardDiagonal, the same pairing as in the other two
				// painters.
				brush = new LinearGradientBrush(new Rectangle(x-1,y-1,width+2,height+2),style.BackColor,style.FadeColor,LinearGradientMode.BackwardDiagonal);
			}
			else if (style.FillStyle == FillStyle.BackwardDiagonal)
			{
				brush = new LinearGradientBrush(new Rectangle(x-1,y-1,width+2,height+2),style.BackColor,style.FadeColor,LinearGradientMode.ForwardDiagonal);
			}
			else if (style.FillStyle == FillStyle.Fixed)
			{
				// Fixed ignores FadeColor and fills with BackColor alone.
				brush = new SolidBrush(style.BackColor);
			}
			else if (style.FillStyle == FillStyle.Horizontal)
			{
				brush = new LinearGradientBrush(new Rectangle(x-1,y-1,width+2,height+2),style.BackColor,style.FadeColor,LinearGradientMode.Horizontal);
			}
			else if (style.FillStyle == FillStyle.Vertical)
			{
				brush = new LinearGradientBrush(new Rectangle(x-1,y-1,width+2,height+2),style.BackColor,style.FadeColor,LinearGradientMode.Vertical);
			}

			// Builds an octagon whose corners are cut by four-pixel diagonals. Each AddLine joins
			// the previous one, so only the four slanted edges are listed. For x=0, y=0, width=20
			// and height=10, the corners run (0,4)-(4,0), (15,0)-(19,4), (19,5)-(15,9) and
			// (4,9)-(0,5). The right and bottom edges sit at width-1 and height-1, so a one-pixel
			// border stays inside the box.
			GraphicsPath path = new GraphicsPath();
			path.StartFigure();
			path.AddLine(x,y+4,x+4,y);
			path.AddLine(x+width-5,y,x+width-1,y+4);
			path.AddLine(x+width-1,y+height-5,x+width-5,y+height-1);
			path.AddLine(x+4,y+height-1,x,y+height-5);
			path.CloseFigure();

			Region region = new Region(path);
			graphics.FillRegion(brush,region);

			// Dashed is rendered with a dotted pen, and any other BorderStyle draws no outline.
			if (style.BorderStyle == BorderStyle.Solid)
			{
				System.Drawing.Pen pen1 = new Pen(style.BorderColor);
				graphics.DrawPath(pen1,path);
				pen1.Dispose();
			}
			else if (style.BorderStyle == BorderStyle.Dashed)
			{
				System.Drawing.Pen pen1 = new Pen(style.BorderColor);
				pen1.DashStyle = DashStyle.Dot;
				graphics.DrawPath(pen1,path);
				pen1.Dispose();
			}

			brush.Dispose();
		}

		private static void OnPaintBackgroundClassic(int x, int y, int width, int height, string label,  LabelStyle style, Graphics graphics)
		{
			if (style.FillStyle == FillStyle.Office2006BarHoverGlow)
			{
				AreaPainter.PaintRectangle(graphics,x,y,width,height,Shape.Classic,style.FillStyle,style.BackColor,style.FadeColor,style.BorderStyle,style.BorderColor);
				return;
			}
			if (style.FillStyle == FillStyle.Office2006ShortCutButtonGradient)
			{
				AreaPainter.PaintRectangle(graphics,x,y,width,height,Shape.Classic,style.FillStyle,style.BackColor,style.FadeColor,style.BorderStyle,style.BorderColor);
				return;
			}

			System.Drawing.Brush brush=null;
			if (style.FillStyle==FillStyle.Diagonal)
			{
				brush = new LinearGradientBrush(new Rectangle(x-1,y-1,width+2,height+2),style.BackColor,style.FadeColor,LinearGradientMode.BackwardDiagonal);
			}
			else if (style.FillStyle == FillStyle.BackwardDiagonal)
			{
				brush = new LinearGradientBrush(new Rectangle(x-1,y-1,width+2,height+2),style.BackColor,style.FadeColor,LinearGradientMode.ForwardDiagonal);
			}
			else if (style.FillStyle == FillStyle.Fixed)
			{
				brush = new SolidBrush(style.BackColor);
			}
			else if (style.FillStyle == FillStyle.Horizontal)
			{
				brush = new LinearGradientBrush(new Rectangle(x-1,y-1,width+2,height+2),style.BackColor,style.FadeColor,LinearGradientMode.Horizontal);
			}
			else if (style.FillStyle == FillStyle.Vertical)
			{
				brush = new LinearGradientBrush(new Rectangle(x-1,y-1,width+2,height+2),style.BackColor,style.FadeColor,LinearGradientMode.Vertical);
			}

			// Classic fills the whole box with no outline path.
			graphics.FillRectangle(brush,x,y,width,height);
			
			brush.Dispose();

			if (style.BorderStyle == BorderStyle.Solid)
			{
				System.Drawing.Pen pen1 = new Pen(style.BorderColor);
				// DrawRectangle covers width+1 by height+1 pixels, so the minus one keeps the
				// outline inside the filled area.
				graphics.DrawRectangle(pen1,x,y,width-1,height-1);
				pen1.Dispose();
			}
			else if (style.BorderStyle == BorderStyle.Dashed)
			{
				System.Drawing.Pen pen1 = new Pen(style.BorderColor);
				pen1.DashStyle = DashStyle.Dot;
				graphics.DrawRectangle(pen1,x,y,width-1,height-1);
				pen1.Dispose();
			}
		}

		private static void OnPaintBackgroundRounded(int x, int y, int width, int height, string label,  LabelStyle style, Graphics graphics)
		{
			if (style.FillStyle == FillStyle.Office2006BarHoverGlow)
			{
				AreaPainter.PaintRectangle(graphics,x,y,width,height,Shape.Rounded,style.FillStyle,style.BackColor,style.FadeColor,style.BorderStyle,style.BorderColor);
				return;
			}
			if (style.FillStyle == FillStyle.Office2006ShortCutButtonGradient)
			{
				AreaPainter.PaintRectangle(graphics,x,y,width,height,Shape.Rounded,style.FillStyle,style.BackColor,style.FadeColor,style.BorderStyle,style.BorderColor);
				return;
			}

			System.Drawing.Brush brush=null;
			if (style.FillStyle==FillStyle.Diagonal)
			{
				brush = new LinearGradientBrush(new Rectangle(x-1,y-1,width+2,height+2),style.BackColor,style.FadeColor,LinearGradientMode.BackwardDiagonal);
			}
			else if (style.FillStyle == FillStyle.BackwardDiagonal)
			{
				brush = new LinearGradientBrush(new Rectangle(x-1,y-1,width+2,height+2),style.BackColor,style.FadeColor,LinearGradientMode.ForwardDiagonal);
			}
			else if (style.FillStyle == FillStyle.Fixed)
			{
				brush = new SolidBrush(style.BackColor);
			}
			else if (style.FillStyle == FillStyle.Horizontal)
			{
				brush = new LinearGradientBrush(new Rectangle(x-1,y-1,width+2,height+2),style.BackColor,style.FadeColor,LinearGradientMode.Horizontal);
			}
			else if (style.FillStyle == FillStyle.Vertical)
			{
				brush = new LinearGradientBrush(new Rectangle(x-1,y-1,width+2,height+2),style.BackColor,style.FadeColor,LinearGradientMode.Vertical);
			}

			// Traces a rectangle whose corners are rounded by pixel steps rather than arcs. Each
			// corner is a small staircase of one- and two-pixel segments between the four-pixel
			// insets. As with the chamfered shape, the right and bottom edges lie at width-1 and
			// height-1.
			GraphicsPath path = new GraphicsPath();
			path.StartFigure();
			path.AddLine(x+4,y,x+width-5,y);
			path.AddLine(x+width-4,y+1,x+width-3,y+1);
			path.AddLine(x+width-2,y+2,x+width-2,y+3);
			path.AddLine(x+width-1,y+4,x+width-1,y+height-5);
			path.AddLine(x+width-2,y+height-4,x+width-2,y+height-3);
			path.AddLine(x+width-3,y+height-2,x+width-4,y+height-2);
			path.AddLine(x+width-5,y+height-1,x+4,y+height-1);
			path.AddLine(x+3,y+height-2,x+2,y+height-2);
			path.AddLine(x+1,y+height-3,x+1,y+height-4);
			path.AddLine(x,y+height-5,x,y+4);
			path.AddLine(x+1,y+3,x+1,y+2);
			path.AddLine(x+2,y+1,x+3,y+1);
			path.CloseFigure();

			// FillPath fills only inside the stepped outline, so pixels outside the corners keep
			// whatever was drawn underneath.
			graphics.FillPath(brush,path);

			brush.Dispose();

			if (style.BorderStyle == BorderStyle.Solid)
			{
				System.Drawing.Pen pen1 = new Pen(style.BorderColor);
				graphics.DrawPath(pen1,path);
				pen1.Dispose();
			}
			else if (style.BorderStyle == BorderStyle.Dashed)
			{
				System.Drawing.Pen pen1 = new Pen(style.BorderColor);
				pen1.DashStyle = DashStyle.Dot;
				graphics.DrawPath(pen1,path);
				pen1.Dispose();
			}
		}
		
		/// <summary>
		/// Works out a top-left starting point from the alignment and the measured text size, draws
		/// the text there, then optionally draws an underline under it. Sizes are truncated to int
		/// before halving.
		/// </summary>
		private static void OnPaintText(int x, int y, int width, int height, string label, LabelStyle style, Graphics graphics,ContentAlignment TextAlign,bool underline,bool isHyperlink,bool hyperlinkActive,bool hyperLinkUnderline,Color hyperlinkColor,Color hyperlinkActiveColor,bool enabled)
		{
			// The default start point is the same as TopLeft.
			int startPointX = x+2;
			int startPointY = y+2;
			// The box width is the wrap limit, so a long label reports a wrapped, taller size.
			SizeF labelSize = graphics.MeasureString(label,style.Font,width);

			if (TextAlign == ContentAlignment.BottomCenter)
			{
				// Centre: half the box minus half the truncated text width. For x=0, width=100 and
				// a text width of 40.7, (int)40.7/2 is 20, so the text starts at 30.
				startPointX = x+(width / 2)-((int)labelSize.Width / 2);
				startPointY = y+height-2-((int)labelSize.Height);
			}

			else if (TextAlign == ContentAlignment.BottomLeft)
			{
				// BottomLeft uses a four-pixel left inset, unlike the two pixels of the other left
				// alignments.
				startPointX = x+4;
				startPointY = y+height-2-((int)labelSize.Height);
			}

			else if (TextAlign == ContentAlignment.BottomRight)
			{
				startPointX = x+width-2-((int)labelSize.Width);
				startPointY = y+height-2-((int)labelSize.Height);
			}

			else if (TextAlign == ContentAlignment.MiddleCenter)
			{
				startPointX = x+(width / 2)-((int)labelSize.Width / 2);
				// The extra minus one lifts vertically centred text by one pixel. For y=0,
				// height=20 and a text height of 13.8, 10-6-1 gives 3.
				startPointY = y+(height / 2)-((int)labelSize.Height / 2)-1;
			}

			else if (TextAlign == ContentAlignment.MiddleLeft)
			{
				startPointX = x+2;
				startPointY = y+(height / 2)-((int)labelSize.Height / 2)-1;
			}

			else if (TextAlign == ContentAlignment.MiddleRight)
			{
				// MiddleRight leaves four pixels at the right, where BottomRight and TopRight
				// leave two.
				startPointX = x+width-4-((int)labelSize.Width);
				startPointY = y+(height / 2)-((int)labelSize.Height / 2)-1;
			}

			else if (TextAlign == ContentAlignment.TopCenter)
			{
				startPointX = x+(width / 2)-((int)labelSize.Width / 2);
				startPointY = y+2;
			}

			else if (TextAlign == ContentAlignment.TopLeft)
			{
				startPointX = x+2;
				startPointY = y+2;
			}

			else if (TextAlign == ContentAlignment.TopRight)
			{
				startPointX = x+width-2-((int)labelSize.Width);
				startPointY = y+2;
			}

			// Starts from the style's colour and font. The hyperlink settings override them only
			// when isHyperlink is true, so the link colours are otherwise ignored.
			Font useFont = style.Font;
			Color textColor = style.ForeColor;

			if (isHyperlink == true)
			{
				if (hyperlinkActive == true)
				{
					textColor = hyperlinkActiveColor;
				}
				else
				{
					textColor = hyperlinkColor;
				}

				if (hyperLinkUnderline == true)
				{
					// This Font constructor sets the style to Underline alone, so any bold or
					// italic in the style font is not carried into the hyperlink font.
					useFont = new Font(useFont,FontStyle.Underline);
				}
			}

			System.Drawing.Brush fontBrush = new SolidBrush(textColor);
			if (enabled)
			{
				// The layout rectangle starts at the computed point but keeps the full box width
				// and height.
				graphics.DrawString(label,useFont,fontBrush,new System.Drawing.Rectangle(startPointX,startPointY,width,height));
			}
			else
			{
				// Disabled text is drawn by ControlPaint in its disabled look, based on White, and
				// does not use fontBrush or the chosen text colour.
				ControlPaint.DrawStringDisabled(graphics,label,useFont,System.Drawing.Color.White,new RectangleF(startPointX,startPointY,width,height),StringFormat.GenericDefault);
			}
			fontBrush.Dispose();

			// This underline is separate from the hyperlink underline font, so both can appear at
			// once.
			if (underline == true)
			{
				System.Drawing.Pen pen = new Pen(style.UnderlineColor,(float)1);

				// This second measurement uses four pixels less wrap width. Only the straight
				// underline uses it; the wiggle line uses the first measurement.
				SizeF labelSize2 = graphics.MeasureString(label,style.Font,width-4);
				
				if (style.UnderlineStyle == UnderlineStyle.WiggleLine)
				{
					// The zigzag spans the first measured text width along the bottom of the text.
					// Each pass adds a two-pixel segment that alternates between one pixel above
					// and one pixel below y2. For a width of 10, halfWidth is 5 and five segments
					// cover startX to startX+10. An odd width of 11 also gives 5 segments, leaving
					// the last pixel bare.
					int startX = startPointX;
					int endX = startPointX+(int)labelSize.Width;
					int y2 = startPointY+(int)labelSize.Height;
					int halfWidth = (endX - startX)/2;
					bool down = true;

					GraphicsPath wiggleLine = new GraphicsPath();
					for(int lp=0;lp<halfWidth;lp++)
					{
						if (down == true)
						{
							wiggleLine.AddLine(startX+(lp*2),y2-1,startX+((lp+1)*2),y2+1);
						}
						else
						{
							wiggleLine.AddLine(startX+(lp*2),y2+1,startX+((lp+1)*2),y2-1);
						}
						down = !down;
					}

					graphics.DrawPath(pen,wiggleLine);
					wiggleLine.Dispose();
					wiggleLine = null;
				}
				else
				{
					// Any style other than DashedLine or DottedLine keeps the pen's default solid
					// line.
					if (style.UnderlineStyle == UnderlineStyle.DashedLine)
					{
						pen.DashStyle = DashStyle.Dash;
					}

					if (style.UnderlineStyle == UnderlineStyle.DottedLine)
					{
						pen.DashStyle = DashStyle.Dot;
					}

					// underline the text
					graphics.DrawLine(pen,startPointX+4,startPointY+labelSize2.Height-2,startPointX+labelSize2.Width,startPointY+labelSize2.Height-2);
				}
				pen.Dispose();
				pen = null;
			}
		}
	}
}
