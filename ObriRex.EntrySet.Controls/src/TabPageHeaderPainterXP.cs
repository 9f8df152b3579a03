/*
 * Draws one tab header: a stepped, slanted left edge rises from (x, y) to a flat top 22 pixels
 * above it, and the shape is filled with a vertical gradient, outlined, and labelled to the right
 * of the slant. Selected headers use the selected colours and a bold copy of the style font.
 * Nothing is drawn once RuntimeEngine.EvalEnd is set.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Controls
{
	[DesignTimeVisible(false), ToolboxItemAttribute(false)]
	internal class TabPageHeaderPainterXP
	{
		
		/// <summary>
		/// PaintTabPageHeader
		/// </summary>
		internal static void PaintTabPageHeaderXP(Graphics g, int x, int y, int width, string text, TabControlStyle style, bool selected)
		{
			if (ObriRex.EntrySet.Common.RuntimeEngine.EvalEnd)
			{
				return;
			}
			// path is closed and gives the fill region; path1 repeats the same segments except the
			// first and stays open, so the outline has no line along the baseline y.
			GraphicsPath path = new GraphicsPath();
			path.AddLine(x, y, x + 1, y);
			path.AddLine(x, y - 1, x + 2, y - 1);
			path.AddLine(x + 3, y - 2, x + 4, y - 2);
			path.AddLine(x + 5, y - 3, x + 23, y - 19);
			path.AddLine(x + 24, y - 20, x + 25, y - 20);
			path.AddLine(x + 26, y - 21, x + 27, y - 21);
			path.AddLine(x + 28, y - 22, x + width - 3, y - 22);
			path.AddLine(x + width - 3, y - 22, x + width - 1, y - 20);
			path.AddLine(x + width - 1, y - 20, x + width - 1, y);
			path.CloseFigure();

			GraphicsPath path1 = new GraphicsPath();
			path1.AddLine(x, y - 1, x + 2, y - 1);
			path1.AddLine(x + 3, y - 2, x + 4, y - 2);
			path1.AddLine(x + 5, y - 3, x + 23, y - 19);
			path1.AddLine(x + 24, y - 20, x + 25, y - 20);
			path1.AddLine(x + 26, y - 21, x + 27, y - 21);
			path1.AddLine(x + 28, y - 22, x + width - 3, y - 22);
			path1.AddLine(x + width - 3, y - 22, x + width - 1, y - 20);
			path1.AddLine(x + width - 1, y - 20, x + width - 1, y);

			Region region = new Region(path);

			SmoothingMode sm = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.HighQuality;

			Brush brush = null;
			if (!selected)
			{
				// The gradient rectangle starts at the top edge, y - 22, and is 24 high, running
				// from the fade colour at the top to the back colour at the bottom.
				brush = new LinearGradientBrush(new Rectangle(x, y - 22, width, 24), style.HeaderFadeColor, style.HeaderBackColor, LinearGradientMode.Vertical);
			}
			else
			{
				brush = new LinearGradientBrush(new Rectangle(x, y - 22, width, 24), style.SelectedHeaderFadeColor, style.SelectedHeaderBackColor, LinearGradientMode.Vertical);
			}
			
			g.FillRegion(brush, region);
			brush.Dispose();
			brush = null;

			Pen pen;
			if (!selected)
			{
				pen = new Pen(style.BorderColor);
				g.DrawPath(pen, path1);
			}
			else
			{
				Pen pen1 = new Pen(style.SelectedBorderColor);
				g.DrawPath(pen1, path1);
			}

			// The text is drawn after smoothing is restored, starting at x + 28 where the flat top
			// begins, with its top one font height plus 4 pixels above y: with y = 100 and a
			// 13-pixel font, it starts at 83.
			g.SmoothingMode = sm;
			
			
			Brush headerfg;
			if (!selected)
			{
				headerfg = new SolidBrush(style.HeaderForeColor);
				g.DrawString(text, style.Font, headerfg, x + 28, (y - style.Font.Height) - 4);
				headerfg.Dispose();
				headerfg = null;
			}
			else
			{
				Font font1 = new Font(style.Font, FontStyle.Bold);
				Brush brush1 = new SolidBrush(style.SelectedHeaderForeColor);
				g.DrawString(text, font1, brush1, x + 28, (y - style.Font.Height) - 4);
				font1.Dispose();
				brush1.Dispose();
				brush1 = null;
			}
		}
	}
}
