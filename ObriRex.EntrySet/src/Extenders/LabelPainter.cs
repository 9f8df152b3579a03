/*
 * Paints a label's background shape and its caption text onto a Graphics surface. Callers use one
 * of the PaintLabel overloads, and the fullest one fills and borders the chosen shape first, then
 * draws the caption on top of it. Each shape painter hands the VistaFading and VerticalFading2
 * fills to AreaPainter.PaintRectangle and builds every other fill itself from the LabelStyle
 * colors. OnPaintText works out text placement, hyperlink coloring, disabled drawing and the
 * optional underline from the measured caption size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace ObriRex.EntrySet.Extenders
{
	#region Base painter
	/// <summary>
	/// Core painting class
	/// </summary>
	[Serializable]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class LabelPainter
	{
		#region Internal members
		/// <summary>
		/// Plain overload with no underline and no hyperlink, black and blue passed as hyperlink
		/// colors, and the caption always drawn enabled.
		/// </summary>
		public static void PaintLabel(int x, int y, int width, int height, string label, ContentAlignment textAlign, LabelStyle style, bool paintCaption, bool paintShape, Graphics graphics)
		{
			PaintLabel(x, y, width, height, label, textAlign, style, paintCaption, paintShape, graphics, false, false, false, false, Color.Black, Color.Blue, true);
		}

		/// <summary>
		/// Uses the same defaults as the plain overload, but the caller chooses whether the caption
		/// is drawn enabled or greyed out.
		/// </summary>
		public static void PaintLabel(int x, int y, int width, int height, string label, ContentAlignment textAlign, LabelStyle style, bool paintCaption, bool paintShape, Graphics graphics, bool enabled)
		{
			PaintLabel(x, y, width, height, label, textAlign, style, paintCaption, paintShape, graphics, false, false, false, false, Color.Black, Color.Blue, enabled);
		}

		public static void PaintLabel(int x, int y, int width, int height, string label, ContentAlignment textAlign, LabelStyle style, bool paintCaption, bool paintShape, Graphics graphics, bool underline, bool isHyperlink, bool hyperlinkActive, bool hyperLinkUnderline, Color hyperlinkColor, Color hyperlinkActiveColor, bool enabled)
		{
			// The background is painted first so the caption drawn afterwards lies over it. A
			// Shape value outside these four paints no background at all.
			if (paintShape)
			{
				if (style.Shape == Shape.Chamfered)
					OnPaintBackgroundChamfered(x, y, width, height, label, style, graphics);
				else if (style.Shape == Shape.Classic)
					OnPaintBackgroundClassic(x, y, width, height, label, style, graphics);
				else if (style.Shape == Shape.Rounded)
					OnPaintBackgroundRounded(x, y, width, height, label, style, graphics);
				else if (style.Shape == Shape.Vista)
					OnPaintBackgroundRoundedOffice2006(x, y, width, height, label, style, graphics);
			} if (paintCaption)
			{
				// The caption check is a separate if, not an else, so one call can paint the
				// shape, the caption, both or neither.
				OnPaintText(x, y, width, height, label, style, graphics, textAlign, underline, isHyperlink, hyperlinkActive, hyperLinkUnderline, hyperlinkColor, hyperlinkActiveColor, enabled);
			}
		}
		#endregion
		#region Auxiliar methods
		/// <summary>
		/// The Vista shape has no drawing of its own here: every fill style goes straight to
		/// AreaPainter with Shape.Vista.
		/// </summary>
		private static void OnPaintBackgroundRoundedOffice2006(int x, int y, int width, int height, string label, LabelStyle style, Graphics graphics)
		{
			AreaPainter.PaintRectangle(graphics, x, y, width, height, Shape.Vista, style.FillStyle, style.BackColor, style.FadeColor, style.BorderStyle, style.BorderColor);
		}
		private static void OnPaintBackgroundChamfered(int x, int y, int width, int height, string label, LabelStyle style, Graphics graphics)
		{
			// AreaPainter draws these two fill styles, border included, so the method returns
			// before it builds its own brush or path.
			if (style.FillStyle == FillStyle.VistaFading)
			{
				AreaPainter.PaintRectangle(graphics, x, y, width, height, Shape.Chamfered, style.FillStyle, style.BackColor, style.FadeColor, style.BorderStyle, style.BorderColor);
				return;
			} else if (style.FillStyle == FillStyle.VerticalFading2)
			{
				AreaPainter.PaintRectangle(graphics, x, y, width, height, Shape.Chamfered, style.FillStyle, style.BackColor, style.FadeColor, style.BorderStyle, style.BorderColor);
				return;
			}
			Brush brush = null;
			// Gradient brushes span a box one pixel larger on each side than the label. For
			// example, x=10 and width=50 give a brush box from 9 to 61, so the gradient starts and
			// ends just outside the painted edges.
			if (style.FillStyle == FillStyle.DiagonalBackward)
				brush = new LinearGradientBrush(new System.Drawing.Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.BackwardDiagonal);
			else if (style.FillStyle == FillStyle.DiagonalForward)
				brush = new LinearGradientBrush(new System.Drawing.Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.ForwardDiagonal);
			else if (style.FillStyle == FillStyle.Flat)
				brush = new SolidBrush(style.BackColor);
			else if (style.FillStyle == FillStyle.HorizontalFading)
				brush = new LinearGradientBrush(new System.Drawing.Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.Horizontal);
			else if (style.FillStyle == FillStyle.VerticalFading)
				brush = new LinearGradientBrush(new System.Drawing.Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.Vertical);

			// Builds an octagon with 4-pixel corner cuts. GraphicsPath joins each AddLine to the
			// previous one, so only the cut edges are listed. For x=0, y=0, width=20, height=10
			// the cuts are (0,4)-(4,0), (15,0)-(19,4), (19,5)-(15,9) and (4,9)-(0,5), which keeps
			// the outline inside the 20×10 box.
			GraphicsPath gp = new GraphicsPath();
			gp.StartFigure();
			gp.AddLine(x, y + 4, x + 4, y);
			gp.AddLine(x + width - 5, y, x + width - 1, y + 4);
			gp.AddLine(x + width - 1, y + height - 5, x + width - 5, y + height - 1);
			gp.AddLine(x + 4, y + height - 1, x, y + height - 5);
			gp.CloseFigure();
			// The fill goes through a Region built from the path, and the border is then drawn on
			// the same path so the fill and the outline line up.
			Region aux = new Region(gp);
			graphics.FillRegion(brush, aux);
			// Only Solid and Dot produce an outline here and in the other shape painters; any
			// other border style leaves the shape unbordered.
			if (style.BorderStyle == BorderStyle.Solid)
			{
				Pen border = new Pen(style.BorderColor);
				graphics.DrawPath(border, gp);
				border.Dispose();
			} else if (style.BorderStyle == BorderStyle.Dot)
			{
				Pen border = new Pen(style.BorderColor);
				border.DashStyle = DashStyle.Dot;
				graphics.DrawPath(border, gp);
				border.Dispose();
			}
			brush.Dispose();
		}
		private static void OnPaintBackgroundClassic(int x, int y, int width, int height, string label, LabelStyle style, Graphics graphics)
		{
			// Uses the same split as the chamfered painter: these two fills are left wholly to
			// AreaPainter, with Shape.Classic.
			if (style.FillStyle == FillStyle.VistaFading)
			{
				AreaPainter.PaintRectangle(graphics, x, y, width, height, Shape.Classic, style.FillStyle, style.BackColor, style.FadeColor, style.BorderStyle, style.BorderColor);
				return;
			} else if (style.FillStyle == FillStyle.VerticalFading2)
			{
				AreaPainter.PaintRectangle(graphics, x, y, width, height, Shape.Classic, style.FillStyle, style.BackColor, style.FadeColor, style.BorderStyle, style.BorderColor);
				return;
			}
			Brush brush = null;
			if (style.FillStyle == FillStyle.DiagonalBackward)
				brush = new LinearGradientBrush(new System.Drawing.Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.BackwardDiagonal);
			else if (style.FillStyle == FillStyle.DiagonalForward)
				brush = new LinearGradientBrush(new System.Drawing.Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.ForwardDiagonal);
			else if (style.FillStyle == FillStyle.Flat)
				brush = new SolidBrush(style.BackColor);
			else if (style.FillStyle == FillStyle.HorizontalFading)
				brush = new LinearGradientBrush(new System.Drawing.Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.Horizontal);
			else if (style.FillStyle == FillStyle.VerticalFading)
				brush = new LinearGradientBrush(new System.Drawing.Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.Vertical);
			// A plain rectangle fill over the full width×height box. No path is needed for this
			// shape.
			graphics.FillRectangle(brush, x, y, width, height);
			brush.Dispose();
			if (style.BorderStyle == BorderStyle.Solid)
			{
				Pen border = new Pen(style.BorderColor);
				// DrawRectangle outlines width+1 by height+1 pixels, so passing width - 1 and
				// height - 1 puts the border on the last column and row inside the label.
				graphics.DrawRectangle(border, x, y, width - 1, height - 1);
				border.Dispose();
			} else if (style.BorderStyle == BorderStyle.Dot)
			{
				Pen border = new Pen(style.BorderColor);
				border.DashStyle = DashStyle.Dot;
				graphics.DrawRectangle(border, x, y, width - 1, height - 1);
				border.Dispose();
			}
		}
		private static void OnPaintBackgroundRounded(int x, int y, int width, int height, string label, LabelStyle style, Graphics graphics)
		{
			// Uses the same delegation to AreaPainter as the other shapes, here with
			// Shape.Rounded.
			if (style.FillStyle == FillStyle.VistaFading)
			{
				AreaPainter.PaintRectangle(graphics, x, y, width, height, Shape.Rounded, style.FillStyle, style.BackColor, style.FadeColor, style.BorderStyle, style.BorderColor);
				return;
			} else if (style.FillStyle == FillStyle.VerticalFading2)
			{
				AreaPainter.PaintRectangle(graphics, x, y, width, height, Shape.Rounded, style.FillStyle, style.BackColor, style.FadeColor, style.BorderStyle, style.BorderColor);
				return;
			}
			Brush brush = null;
			if (style.FillStyle == FillStyle.DiagonalBackward)
				brush = new LinearGradientBrush(new System.Drawing.Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.BackwardDiagonal);
			else if (style.FillStyle == FillStyle.DiagonalForward)
				brush = new LinearGradientBrush(new System.Drawing.Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.ForwardDiagonal);
			else if (style.FillStyle == FillStyle.Flat)
				brush = new SolidBrush(style.BackColor);
			else if (style.FillStyle == FillStyle.HorizontalFading)
				brush = new LinearGradientBrush(new System.Drawing.Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.Horizontal);
			else if (style.FillStyle == FillStyle.VerticalFading)
				brush = new LinearGradientBrush(new System.Drawing.Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.Vertical);
			// Builds the rounded outline from small steps at each corner. The top edge runs from
			// x+4 to x+width-5, then 1-pixel hops step down to the right edge at y+4, and the same
			// stepping repeats clockwise around the other three corners. The right and bottom
			// edges sit on width-1 and height-1, as in the other shapes.
			GraphicsPath gp = new GraphicsPath();
			gp.StartFigure();
			gp.AddLine(x + 4, y, x + width - 5, y);
			gp.AddLine(x + width - 4, y + 1, x + width - 3, y + 1);
			gp.AddLine(x + width - 2, y + 2, x + width - 2, y + 3);
			gp.AddLine(x + width - 1, y + 4, x + width - 1, y + height - 5);
			gp.AddLine(x + width - 2, y + height - 4, x + width - 2, y + height - 3);
			gp.AddLine(x + width - 3, y + height - 2, x + width - 4, y + height - 2);
			gp.AddLine(x + width - 5, y + height - 1, x + 4, y + height - 1);
			gp.AddLine(x + 3, y + height - 2, x + 2, y + height - 2);
			gp.AddLine(x + 1, y + height - 3, x + 1, y + height - 4);
			gp.AddLine(x, y + height - 5, x, y + 4);
			gp.AddLine(x + 1, y + 3, x + 1, y + 2);
			gp.AddLine(x + 2, y + 1, x + 3, y + 1);
			gp.CloseFigure();
			// Unlike the chamfered shape, this path is filled directly, without a Region.
			graphics.FillPath(brush, gp);
			brush.Dispose();
			if (style.BorderStyle == BorderStyle.Solid)
			{
				Pen border = new Pen(style.BorderColor);
				graphics.DrawPath(border, gp);
				border.Dispose();
			} else if (style.BorderStyle == BorderStyle.Dot)
			{
				Pen border = new Pen(style.BorderColor);
				border.DashStyle = DashStyle.Dot;
				graphics.DrawPath(border, gp);
				border.Dispose();
			}
		}
		/// <summary>
		/// Places the caption in the box by the requested alignment, picks its color and font,
		/// draws it enabled or greyed, and then optionally underlines it.
		/// </summary>
		private static void OnPaintText(int x, int y, int width, int height, string label, LabelStyle style, Graphics graphics, ContentAlignment TextAlign, bool underline, bool isHyperlink, bool hyperlinkActive, bool hyperLinkUnderline, Color hyperlinkColor, Color hyperlinkActiveColor, bool enabled)
		{
			//Calcular margenes
			int x1 = x + 2;
			int y1 = y + 2;
			// Measuring with width as the layout limit lets long captions wrap, so size.Height can
			// cover several lines, and the vertical offsets below use that full height.
			SizeF size = graphics.MeasureString(label, style.Font, width);
			// Offsets are chosen per alignment, mostly with 2-pixel margins (4 for BottomLeft and
			// MiddleRight), and the middle row moves 1 pixel up. Any other value keeps the
			// top-left default of x+2, y+2. For example, MiddleCenter with x=0, y=0, width=100,
			// height=20 and a 40.6×13.8 measure gives x1 = 50 - 40/2 = 30 and y1 = 10 - 13/2 - 1 =
			// 3, because the cast truncates before the halving.
			if (TextAlign == ContentAlignment.BottomCenter)
			{
				x1 = x + width / 2 - (int)size.Width / 2;
				y1 = y + height - 2 - (int)size.Height;
			} else if (TextAlign == ContentAlignment.BottomLeft)
			{
				x1 = x + 4;
				y1 = y + height - 2 - (int)size.Height;
			} else if (TextAlign == ContentAlignment.BottomRight)
			{
				x1 = x + width - 2 - (int)size.Width;
				y1 = y + height - 2 - (int)size.Height;
			} else if (TextAlign == ContentAlignment.MiddleCenter)
			{
				x1 = x + width / 2 - (int)size.Width / 2;
				y1 = y + height / 2 - (int)size.Height / 2 - 1;
			} else if (TextAlign == ContentAlignment.MiddleLeft)
			{
				x1 = x + 2;
				y1 = y + height / 2 - (int)size.Height / 2 - 1;
			} else if (TextAlign == ContentAlignment.MiddleRight)
			{
				x1 = x + width - 4 - (int)size.Width;
				y1 = y + height / 2 - (int)size.Height / 2 - 1;
			} else if (TextAlign == ContentAlignment.TopCenter)
			{
				x1 = x + width / 2 - (int)size.Width / 2;
				y1 = y + 2;
			} else if (TextAlign == ContentAlignment.TopLeft)
			{
				x1 = x + 2;
				y1 = y + 2;
			} else if (TextAlign == ContentAlignment.TopRight)
			{
				x1 = x + width - 2 - (int)size.Width;
				y1 = y + 2;
			}
			//Dibujar texto
			Font f = style.Font;
			Color c = style.ForeColor;
			// For a hyperlink, the active or normal link color replaces the style's foreground
			// color. An underlined font is made only when hyperLinkUnderline is set, apart from
			// the drawn underline further down.
			if (isHyperlink)
			{
				if (hyperlinkActive)
					c = hyperlinkActiveColor;
				else
					c = hyperlinkColor;
				if (hyperLinkUnderline)
					f = new Font(f, FontStyle.Underline);
			}
			Brush b1 = new SolidBrush(c);
			// The layout rectangle starts at the aligned point but keeps the full label width and
			// height, so it reaches past the box by the alignment offset. Disabled text goes
			// through ControlPaint.DrawStringDisabled with white as its color.
			if (enabled)
				graphics.DrawString(label, f, b1, new Rectangle(x1, y1, width, height));
			else
				ControlPaint.DrawStringDisabled(graphics, label, f, System.Drawing.Color.White, new RectangleF(x1, y1, width, height), StringFormat.GenericDefault);
			b1.Dispose();

			// The drawn underline takes style.UnderlineColor and does not depend on hyperlink
			// state.
			if (underline)
			{
				Pen p = new Pen(style.UnderlineColor, 1);
				// Straight underlines use this second measure, taken with 4 pixels less layout
				// width, while the tilde uses the first size.
				SizeF size1 = graphics.MeasureString(label, style.Font, width - 4);
				//Draw underline
				if (style.UnderlineStyle == UnderlineStyle.Tilde)
				{
					// The tilde is a zigzag across the measured text width: each 2-pixel segment
					// alternates between 1 pixel above and 1 pixel below the bottom of the text,
					// and the first segment goes downward. For a 10-pixel-wide caption, j=5
					// segments run from x1 to x1+10.
					int x1a = x1;
					int x2a = x1 + (int)size.Width;
					int ya = y1 + (int)size.Height;
					int j = (x2a - x1a) / 2;
					bool up1;
					System.Drawing.Drawing2D.GraphicsPath gpa;
					up1 = true;
					gpa = new GraphicsPath();
					for (int i = 0; i < j; i++)
					{
						if (up1)
						{
							gpa.AddLine(x1a + i * 2, ya - 1, x1a + (i + 1) * 2, ya + 1);
							up1 = false;
						} else
						{
							gpa.AddLine(x1a + i * 2, ya + 1, x1a + (i + 1) * 2, ya - 1);
							up1 = true;
						}
					}
					graphics.DrawPath(p, gpa);
					gpa.Dispose();
					gpa = null;
				} else
				{
					if (style.UnderlineStyle == UnderlineStyle.Dash)
						p.DashStyle = DashStyle.Dash;
					if (style.UnderlineStyle == UnderlineStyle.Dot)
						p.DashStyle = DashStyle.Dot;
					// The straight underline runs from 4 pixels right of x1 to x1 plus the
					// measured width, 2 pixels above the measured text bottom. Dash and Dot
					// restyle the pen, and any other style stays solid.
					graphics.DrawLine(p, x1 + 4, y1 + size1.Height - 2, x1 + size1.Width, y1 + size1.Height - 2);
				}
				p.Dispose();
				p = null;
			}
		}
		#endregion
	}
	#endregion
}
