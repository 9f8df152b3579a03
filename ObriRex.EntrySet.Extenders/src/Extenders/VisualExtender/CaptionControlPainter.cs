/*
 * Paints a caption box for a control with GDI+. It first draws an optional background shape
 * (chamfered, classic rectangle or rounded), filled by a solid or gradient brush and outlined by a
 * dotted, solid or double border. It then draws optional text placed by a ContentAlignment, with
 * hyperlink coloring and underline styles. Callers use one of four PaintLabel overloads; the
 * shorter ones default the missing arguments (no underline or hyperlink, black and blue link
 * colors, zero offset) and forward to the full one. The shape is drawn before the text, so the
 * text lands on top. The result is the measured bounds of the drawn text, or Rectangle.Empty when
 * no caption is painted.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
	/// <summary>
	/// Painter of CaptionControl.
	/// </summary>
	[System.Serializable][System.ComponentModel.ToolboxItem(false)][System.ComponentModel.DesignTimeVisible(false)]
	internal class CaptionControlPainter
	{
		#region Methods

		/// <summary>
		/// Draws caption of control using variables which position datas.
		/// </summary>
		public static System.Drawing.Rectangle PaintLabel(int x, int y, int width, int height, string label, System.Drawing.ContentAlignment textAlign, CaptionControlStyle style, bool paintCaption, bool paintShape, System.Drawing.Graphics graphics, int captionXPositionAdd)
		{
			// With isHyperlink false, the black and blue link colors passed here are never used by
			// OnPaintText.
			return PaintLabel(x, y, width, height, label, textAlign, style, paintCaption, paintShape, graphics, false, false, false, false, System.Drawing.Color.Black, System.Drawing.Color.Blue, captionXPositionAdd);
		}

		/// <summary>
		/// Draws caption of control using variables which position datas.
		/// </summary>
		public static System.Drawing.Rectangle PaintLabel(int x, int y, int width, int height, string label, System.Drawing.ContentAlignment textAlign, CaptionControlStyle style, bool paintCaption, bool paintShape, System.Drawing.Graphics graphics)
		{
			// Same as the first overload but with no horizontal text offset.
			return PaintLabel(x, y, width, height, label, textAlign, style, paintCaption, paintShape, graphics, false, false, false, false, System.Drawing.Color.Black, System.Drawing.Color.Blue, 0);
		}

		/// <summary>
		/// Draws caption of control using variables which position datas.
		/// </summary>
		public static System.Drawing.Rectangle PaintLabel(int x, int y, int width, int height, string label, System.Drawing.ContentAlignment textAlign, CaptionControlStyle style, bool paintCaption, bool paintShape, System.Drawing.Graphics graphics, bool underline, bool isHyperlink, bool hyperlinkActive, bool hyperLinkUnderline, System.Drawing.Color hyperlinkColor, System.Drawing.Color hyperlinkActiveColor)
		{
			return PaintLabel(x, y, width, height, label, textAlign, style, paintCaption, paintShape, graphics, underline, isHyperlink, hyperlinkActive, hyperLinkUnderline, hyperlinkColor, hyperlinkActiveColor, 0);
		}
		/// <summary>
		/// Draws caption of control using variables which position datas.
		/// </summary>
		public static System.Drawing.Rectangle PaintLabel(int x, int y, int width, int height, string label, System.Drawing.ContentAlignment textAlign, CaptionControlStyle style, bool paintCaption, bool paintShape, System.Drawing.Graphics graphics, bool underline, bool isHyperlink, bool hyperlinkActive, bool hyperLinkUnderline, System.Drawing.Color hyperlinkColor, System.Drawing.Color hyperlinkActiveColor, int captionXPositionAdd)
		{
			// Stays empty when paintCaption is false.
			System.Drawing.Rectangle labelsBottomRect = Rectangle.Empty;

			if (paintShape)
			{
				// Any Shape other than Chamfered or Classic falls through to the rounded outline.
				if (style.Shape == Shape.Chamfered)
					OnPaintBackgroundChamfered(x, y, width, height, label, style, graphics);
				else if (style.Shape == Shape.Classic)
					OnPaintBackgroundClassic(x, y, width, height, label, style, graphics);
				else
					OnPaintBackgroundRounded(x, y, width, height, label, style, graphics);
			}
			
			if (paintCaption)
			{
				// Only the text is shifted by captionXPositionAdd; the shape keeps x. For example,
				// x 10 with an offset of 16 passes 26, and MiddleLeft then puts the text at 28.
				labelsBottomRect = OnPaintText(x + captionXPositionAdd, y, width, height, label, style, graphics, textAlign, underline, isHyperlink, hyperlinkActive, hyperLinkUnderline, hyperlinkColor, hyperlinkActiveColor);
			}
			return labelsBottomRect;
		}

		/// <summary>
		/// Draws chamfered label  using desired position with properties stored in object.
		/// </summary>
		private static void OnPaintBackgroundChamfered(int x, int y, int width, int height, string label, CaptionControlStyle style, System.Drawing.Graphics graphics)
		{
			Brush brush = null;
			#region Fill style
			// Gradient rectangles reach one pixel past each side of the box; x 0 with width 100
			// gives a gradient spanning -1 to 101.
			if (style.FillStyle == FillStyle.BackwardDiagonal)
				// Create gradient from top right to bottom left
				brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.BackwardDiagonal);
			else if (style.FillStyle == FillStyle.ForwardDiagonal)
				// Create gradient from top left to bottom right
				brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.ForwardDiagonal);
			else if (style.FillStyle == FillStyle.Normal)
				brush = new SolidBrush(style.BackColor);
			else if (style.FillStyle == FillStyle.Horizontal)
				brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.Horizontal);
			else if (style.FillStyle == FillStyle.Vertical)
				brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.Vertical);
			#endregion
			#region Border style
			if (style.BorderStyle == BorderStyle.Dot)
			{
				// Fillable chamfered border
				GraphicsPath borderPath = new System.Drawing.Drawing2D.GraphicsPath();
				borderPath.StartFigure();

				// Consecutive lines in one figure are joined, so the four diagonals form an
				// octagon with 4-pixel corner cuts. For x 0, y 0, width 100 and height 20, its
				// points are (0,4), (4,0), (95,0), (99,4), (99,15), (95,19), (4,19) and (0,15).
				borderPath.AddLine(x, y + 4, x + 4, y); // lt chamfer
				borderPath.AddLine(x + width - 5, y, x + width - 1, y + 4); // rt chamfer
				borderPath.AddLine(x + width - 1, y + height - 5, x + width - 5, y + height - 1); // rb chamfer
				borderPath.AddLine(x + 4, y + height - 1, x, y + height - 5); // lb chamfer

				borderPath.CloseFigure();

				// The region is filled first, and the outline is drawn over the fill's edge.
				Region r = new Region(borderPath);
				graphics.FillRegion(brush, r);

				Pen chamferBorder = new Pen(style.BorderColor);
				chamferBorder.DashStyle = DashStyle.Dot;
				graphics.DrawPath(chamferBorder, borderPath);
				chamferBorder.Dispose();
			}
			else if (style.BorderStyle == BorderStyle.Solid)
			{
				// Fillable chamfered border
				GraphicsPath borderPath = new System.Drawing.Drawing2D.GraphicsPath();
				borderPath.StartFigure();

				borderPath.AddLine(x, y + 4, x + 4, y); // lt chamfer
				borderPath.AddLine(x + width - 5, y, x + width - 1, y + 4); // rt chamfer
				borderPath.AddLine(x + width - 1, y + height - 5, x + width - 5, y + height - 1); // rb chamfer
				borderPath.AddLine(x + 4, y + height - 1, x, y + height - 5); // lb chamfer

				borderPath.CloseFigure();

				Region r = new Region(borderPath);
				graphics.FillRegion(brush, r);

				Pen chamferBorder = new Pen(style.BorderColor);
				graphics.DrawPath(chamferBorder, borderPath);
				chamferBorder.Dispose();
			}
			else if (style.BorderStyle == BorderStyle.Double)
			{
				// Fillable chamfered border
				GraphicsPath borderPath = new System.Drawing.Drawing2D.GraphicsPath();
				borderPath.StartFigure();

				borderPath.AddLine(x, y + 4, x + 4, y); // lt chamfer
				borderPath.AddLine(x + width - 5, y, x + width - 1, y + 4); // rt chamfer
				// This branch cuts the bottom-right corner one pixel deeper (6 instead of 5) and
				// outlines it with a 2-pixel pen.
				borderPath.AddLine(x + width - 1, y + height - 6, x + width - 6, y + height - 1); // rb chamfer
				borderPath.AddLine(x + 4, y + height - 1, x, y + height - 5); // lb chamfer

				borderPath.CloseFigure();

				Region r = new Region(borderPath);
				graphics.FillRegion(brush, r);

				Pen chamferBorder = new Pen(style.BorderColor, 2);
				graphics.DrawPath(chamferBorder, borderPath);
				chamferBorder.Dispose();
			}
			else if (style.BorderStyle == BorderStyle.None)
			{
				// Fillable chamfered border
				GraphicsPath borderPath = new System.Drawing.Drawing2D.GraphicsPath();
				borderPath.StartFigure();

				// With no border, the chamfered shape is only filled.
				borderPath.AddLine(x, y + 4, x + 4, y); // lt chamfer
				borderPath.AddLine(x + width - 5, y, x + width - 1, y + 4); // rt chamfer
				borderPath.AddLine(x + width - 1, y + height - 5, x + width - 5, y + height - 1); // rb chamfer
				borderPath.AddLine(x + 4, y + height - 1, x, y + height - 5); // lb chamfer

				borderPath.CloseFigure();

				Region r = new Region(borderPath);
				graphics.FillRegion(brush, r);
			}
			#endregion

			brush.Dispose();

		}

		/// <summary>
		/// Draws classical label  using desired position with properties stored in object.
		/// </summary>
		private static void OnPaintBackgroundClassic(int x, int y, int width, int height, string label, CaptionControlStyle style, System.Drawing.Graphics graphics)
		{
			Brush brush = null;
			#region Fill style
			if (style.FillStyle == FillStyle.BackwardDiagonal)
				// Create gradient from top right to bottom left
				brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.BackwardDiagonal);
			else if (style.FillStyle == FillStyle.ForwardDiagonal)
				// Create gradient from top left to bottom right
				brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.ForwardDiagonal);
			else if (style.FillStyle == FillStyle.Normal)
				brush = new SolidBrush(style.BackColor);
			else if (style.FillStyle == FillStyle.Horizontal)
				brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.Horizontal);
			else if (style.FillStyle == FillStyle.Vertical)
				brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.Vertical);

			// The fill covers exactly width by height; border styles other than Dot, Solid and
			// Double add nothing over it.
			graphics.FillRectangle(brush, x, y, width, height);
			brush.Dispose();
			#endregion

			#region Border style
			if (style.BorderStyle == BorderStyle.Dot)
			{
				Pen chamferBorder = new Pen(style.BorderColor);
				chamferBorder.DashStyle = DashStyle.Dot;

				// DrawRectangle covers width+1 pixels, so subtracting one keeps the outline on the
				// filled area's last row and column.
				graphics.DrawRectangle(chamferBorder, x, y, width - 1, height - 1);

				chamferBorder.Dispose();
			}
			else if (style.BorderStyle == BorderStyle.Solid)
			{
				Pen chamferBorder = new Pen(style.BorderColor);

				graphics.DrawRectangle(chamferBorder, x, y, width - 1, height - 1);

				chamferBorder.Dispose();
			}
			else if (style.BorderStyle == BorderStyle.Double)
			{
				Pen chamferBorder = new Pen(style.BorderColor, 2);

				// The rectangle is inset one pixel and shrunk by two, giving the wider pen room
				// inside the box.
				graphics.DrawRectangle(chamferBorder, x + 1, y + 1, width - 2, height - 2);

				chamferBorder.Dispose();
			}
			#endregion
		}

		/// <summary>
		/// Draws rounded label using desired position with properties stored in object.
		/// </summary>
		private static void OnPaintBackgroundRounded(int x, int y, int width, int height, string label, CaptionControlStyle style, System.Drawing.Graphics graphics)
		{
			Brush brush = null;
			#region Fill style
			if (style.FillStyle == FillStyle.BackwardDiagonal)
				// Create gradient from top right to bottom left
				brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.BackwardDiagonal);
			else if (style.FillStyle == FillStyle.ForwardDiagonal)
				// Create gradient from top left to bottom right
				brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.ForwardDiagonal);
			else if (style.FillStyle == FillStyle.Normal)
				brush = new SolidBrush(style.BackColor);
			else if (style.FillStyle == FillStyle.Horizontal)
				brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.Horizontal);
			else if (style.FillStyle == FillStyle.Vertical)
				brush = new LinearGradientBrush(new Rectangle(x - 1, y - 1, width + 2, height + 2), style.BackColor, style.FadeColor, LinearGradientMode.Vertical);
			#endregion

			// The outline steps through short segments to approximate a rounded corner. The
			// top-right corner, for example, goes from (x+width-5,y) to (x+width-4,y+1), then
			// (x+width-2,y+2), then down to (x+width-1,y+4).
			GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
			path.StartFigure();

			//top line
			path.AddLine(x + 4, y, x + width - 5, y);

			//right top line
			path.AddLine(x + width - 4, y + 1, x + width - 3, y + 1);
			path.AddLine(x + width - 2, y + 2, x + width - 2, y + 3);

			//right line
			path.AddLine(x + width - 1, y + 4, x + width - 1, y + height - 5);

			//right bottom line
			path.AddLine(x + width - 2, y + height - 4, x + width - 2, y + height - 3);
			path.AddLine(x + width - 3, y + height - 2, x + width - 4, y + height - 2);

			//bottom line
			path.AddLine(x + width - 5, y + height - 1, x + 4, y + height - 1);

			//left bottom line
			path.AddLine(x + 3, y + height - 2, x + 2, y + height - 2);
			path.AddLine(x + 1, y + height - 3, x + 1, y + height - 4);

			//left line
			path.AddLine(x, y + height - 5, x, y + 4);

			//left top line
			path.AddLine(x + 1, y + 3, x + 1, y + 2);
			path.AddLine(x + 2, y + 1, x + 3, y + 1);

			path.CloseFigure();

			// The same path is filled and then outlined, so the border overlays the fill's edge;
			// the 2-pixel pen is not inset here.
			graphics.FillPath(brush, path);
			brush.Dispose();

			#region Border style
			if (style.BorderStyle == BorderStyle.Dot)
			{
				Pen chamferBorder = new Pen(style.BorderColor);
				chamferBorder.DashStyle = DashStyle.Dot;

				graphics.DrawPath(chamferBorder, path);

				chamferBorder.Dispose();
			}
			else if (style.BorderStyle == BorderStyle.Solid)
			{
				Pen chamferBorder = new Pen(style.BorderColor);

				graphics.DrawPath(chamferBorder, path);

				chamferBorder.Dispose();
			}
			else if (style.BorderStyle == BorderStyle.Double)
			{
				Pen chamferBorder = new Pen(style.BorderColor, 2);

				graphics.DrawPath(chamferBorder, path);

				chamferBorder.Dispose();
			}
			#endregion
		}

		/// <summary>
		/// Draws text using desired position with properties stored in object.
		/// </summary>
		private static System.Drawing.Rectangle OnPaintText(int x, int y, int width, int height, string label, CaptionControlStyle style, System.Drawing.Graphics graphics, System.Drawing.ContentAlignment TextAlign, bool underline, bool isHyperlink, bool hyperlinkActive, bool hyperLinkUnderline, System.Drawing.Color hyperlinkColor, System.Drawing.Color hyperlinkActiveColor)
		{
			Rectangle labelBottomRect = Rectangle.Empty;

			// These defaults equal the TopLeft placement and apply when TextAlign matches none of
			// the branches.
			int textX = x + 2;
			int textY = y + 2;

			// Width is the wrap limit, so long labels wrap and the height grows; the style font is
			// measured even when an underlined hyperlink font is drawn later.
			SizeF labelSize = graphics.MeasureString(label, style.Font, width);

			// With x 0, width 100, height 20 and a 40 by 13 label, BottomCenter gives textX
			// 50-20=30 and textY 20-15=5. Left placements pad by 2 except BottomLeft with 4; right
			// placements pad by 2 except MiddleRight with 4.
			if (TextAlign == ContentAlignment.BottomCenter)
			{
				textX = x + width / 2 - (int)labelSize.Width / 2;
				textY = y + height - (int)(2 + labelSize.Height);
			}
			else if (TextAlign == ContentAlignment.BottomLeft)
			{
				textX = x + 4;
				textY = y + height - (int)(2 + labelSize.Height);
			}
			else if (TextAlign == ContentAlignment.BottomRight)
			{
				textX = x + width - 2 - (int)labelSize.Width;
				textY = y + height - (int)(2 + labelSize.Height);
			}
			else if (TextAlign == ContentAlignment.MiddleCenter)
			{
				textX = x + width / 2 - (int)labelSize.Width / 2;
				// For the same 40 by 13 label in a 20-pixel box, textY is 10-6-1=3, since 13/2
				// truncates to 6.
				textY = y + height / 2 - (int)labelSize.Height / 2 - 1;
			}
			else if (TextAlign == ContentAlignment.MiddleLeft)
			{
				textX = x + 2;
				textY = y + height / 2 - (int)labelSize.Height / 2 - 1;
			}
			else if (TextAlign == ContentAlignment.MiddleRight)
			{
				textX = x + width - 4 - (int)labelSize.Width;
				textY = y + height / 2 - (int)labelSize.Height / 2 - 1;
			}
			else if (TextAlign == ContentAlignment.TopCenter)
			{
				textX = x + width / 2 - (int)labelSize.Width / 2;
				textY = y + 2;
			}
			else if (TextAlign == ContentAlignment.TopLeft)
			{
				textX = x + 2;
				textY = y + 2;
			}
			else if (TextAlign == ContentAlignment.TopRight)
			{
				textX = x + width - 2 - (int)labelSize.Width;
				textY = y + 2;
			}

			System.Drawing.Font useFont = style.Font;
			System.Drawing.Color useColor = style.ForeColor;

			// Hyperlink text uses the active or normal link color instead of ForeColor.
			if (isHyperlink)
			{
				if (hyperlinkActive)
					useColor = hyperlinkActiveColor;
				else
					useColor = hyperlinkColor;
				// The new font takes only the Underline style, so other styles of the style font,
				// such as bold, are not carried over.
				if (hyperLinkUnderline)
					useFont = new Font(useFont, FontStyle.Underline);
			}

			Brush brush = new SolidBrush(useColor);
			// The returned bounds use the measured size, while the drawing rectangle starts at the
			// text origin but keeps the full box width and height.
			labelBottomRect = new Rectangle(textX, textY, (int)labelSize.Width, (int)labelSize.Height);
			graphics.DrawString(label, useFont, brush, new System.Drawing.Rectangle(textX, textY, width, height));
			brush.Dispose();

			#region Underline mode
			// This underline is separate from hyperLinkUnderline: it draws a line in
			// UnderlineColor below the text, shaped by UnderlineStyle.
			if (underline)
			{
				Pen penUnder = new Pen(style.UnderlineColor, 1);
				// The narrower measure can wrap earlier than labelSize, so the straight underline
				// and the zigzag can differ in length.
				SizeF labelSizeUnder = graphics.MeasureString(label, style.Font, width - 4 /* underline offsets */);
				if (style.UnderlineStyle == UnderlineStyle.Zigzag)
				{
					int fromX = textX;
					int toX = textX + (int)labelSize.Width;
					int bottomY = textY + (int)labelSize.Height;
					// Each segment spans 2 pixels and alternates between one pixel above and one
					// pixel below the text's bottom edge. A 40-pixel label gives 20 segments, and
					// an odd width drops its last pixel.
					int numZigs = (toX - fromX) / 2;
					bool down = true;
					GraphicsPath pathZigzag = new GraphicsPath();
					for (int i = 0; i < numZigs; i++)
					{
						if(down)
						{
							pathZigzag.AddLine(fromX + i * 2, bottomY - 1, fromX + i * 2 + 2, bottomY + 1);
						}
						else
						{
							pathZigzag.AddLine(fromX + i * 2, bottomY + 1, fromX + i * 2 + 2, bottomY - 1);
						}
						down = !down;
					}
					graphics.DrawPath(penUnder, pathZigzag);
					pathZigzag.Dispose();
					pathZigzag = null;
				}
				else
				{
					if (style.UnderlineStyle == UnderlineStyle.Dash)
						penUnder.DashStyle = DashStyle.Dash;
					if (style.UnderlineStyle == UnderlineStyle.Dot)
						penUnder.DashStyle = DashStyle.Dot;
					// Solid and any other style keep the pen's default solid line. For a 40 by 13
					// measure at textX 28, the line runs from x 32 to 68, 11 pixels below textY.
					graphics.DrawLine(penUnder, textX + 4, textY + labelSizeUnder.Height - 2, (textX + labelSizeUnder.Width), textY + labelSizeUnder.Height - 2);
				}
				penUnder.Dispose();
				penUnder = null;
			}
			#endregion

			return labelBottomRect;
		}

		#endregion

	}
}
