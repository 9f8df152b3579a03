using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace  ObriRex.EntrySet
{
	/// <summary>
	/// Summary description for RoundRectUtils.
	/// </summary>
	internal class RoundRectUtils
	{
		[DllImport("GDI32.DLL", EntryPoint = "CreateRoundRectRgn")]
		private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, 
			int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);
		[DllImport("GDI32.DLL", EntryPoint = "RoundRect")]
		private static extern bool RoundRect(IntPtr hdc, int nLeftRect, int nTopRect, 
			int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

		[DllImport("GDI32.DLL", EntryPoint = "DeleteObject")]
		private static extern bool DeleteObject(IntPtr hObject);
		[DllImport("GDI32.DLL", EntryPoint = "SelectObject")]
		private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hObj);
		[DllImport("GDI32.DLL", EntryPoint = "SelectClipRgn")]
		private static extern IntPtr SelectClipRgn(IntPtr hdc, IntPtr hRgn);

		[DllImport("GDI32.DLL", EntryPoint = "CreatePen")]
		private static extern IntPtr CreatePen(int style, int width, int color);
		private const int PS_SOLID = 0x00000000;

		private struct LOGBRUSH 
		{
			private int lbStyle;
			private int lbColor;
			private IntPtr lbHatch;
			internal LOGBRUSH(int style, int color, IntPtr hatch)
			{
				lbStyle = style;
				lbColor = color;
				lbHatch = hatch;
			}
		}
		private static LOGBRUSH NULL_BRUSH_STRUCT = new LOGBRUSH(BS_NULL, 0, IntPtr.Zero);
		private const int BS_NULL = 1;
		[DllImport("GDI32.DLL", EntryPoint = "CreateBrushIndirect")]
		private static extern IntPtr CreateBrushIndirect(ref LOGBRUSH data);


		// singleton instance
		static RoundRectUtils instance;
		// static getter
		public static RoundRectUtils GetInstance()
		{
			if(instance == null)
			{
				instance = new RoundRectUtils();
			}
			return instance;
		}

		// Hide constructor to void create redundant instance
		private RoundRectUtils(){}

		// $$ExComment$$ Appends a round rectangle to an existing graph path.
		public void AddRoundRect(GraphicsPath gp, Rectangle rct, int r)
		{
			// Zero or a negative radius gives a plain rectangle, which also keeps the arc size
			// from being zero or negative.
			if(r <= 0)
			{
				// right angle
				gp.StartFigure();
				gp.AddRectangle(rct);
				gp.CloseFigure();
				return;
			}

			// Each corner arc is inscribed in a 2r by 2r square. The square is moved to each
			// corner in turn, clockwise from the top-left, so the arcs and lines join into one
			// closed figure.
			Rectangle corner = new Rectangle();
			corner.Width = r * 2; 
			corner.Height = r * 2;
			corner.X = rct.Left;
			corner.Y = rct.Top;

			gp.StartFigure();

			// roundconer LT
			gp.AddArc(corner, 180, 90);
			// line top
			gp.AddLine(rct.Left+r, rct.Top, rct.Right-r, rct.Top);

			// roundconer RT
			corner.X = rct.Right - corner.Width;
			gp.AddArc(corner, 270, 90);
			// line right
			gp.AddLine(rct.Right, rct.Top+r, rct.Right, rct.Bottom-r);

			// roundconer RB
			corner.Y = rct.Bottom - corner.Height;
			gp.AddArc(corner, 0, 90);
			// line bottom
			gp.AddLine(rct.Right-r, rct.Bottom, rct.Left+r, rct.Bottom);

			// roundconer LB
			corner.X = rct.Left;
			gp.AddArc(corner, 90, 90);
			// line left
			gp.AddLine(rct.Left, rct.Bottom-r, rct.Left, rct.Top+r);

			gp.CloseFigure();
		}

		// $$ExComment$$ Creates a round rectangle region.
		public Region GetRoundRectRegion(Rectangle rct, int r)
		{
			// GDI takes the ellipse width and height, so the radius is doubled. The right and
			// bottom edges are exclusive.
			IntPtr hRgn;
			try
			{
				hRgn = CreateRoundRectRgn(rct.Left, rct.Top, rct.Right, rct.Bottom, r*2, r*2);
			}
			catch (DllNotFoundException)
			{
				// No gdi32 (Mono): the same rounded rectangle as a managed path.
				GraphicsPath path = new GraphicsPath();
				AddRoundRect(path, rct, r);
				return new Region(path);
			}
			Region rgn = null;
			try
			{
				rgn = Region.FromHrgn(hRgn);
			}
			catch
			{
			}
			finally
			{
				// Region.FromHrgn makes its own copy, so the GDI handle is always deleted here. If
				// FromHrgn throws, the method returns null and callers then get a null Region.
				DeleteObject(hRgn);	
			}

			return rgn;
		}

		private void DrawRoundRectUponDiameter(Graphics gr, Color clr, int width, Rectangle rct, int d)
		{
			// GDI expects a COLORREF with red in the low byte, green in the next and blue in the
			// third, so Color.R+(G<<8)+(B<<16) packs it; alpha is dropped. Example: R=0x10,
			// G=0x20, B=0x30 gives 0x302010.
			IntPtr hPen = CreatePen(PS_SOLID, width, clr.R+(clr.G<<8)+(clr.B<<16));
			// A BS_NULL brush makes RoundRect draw only the outline and leave the interior
			// untouched.
			IntPtr hNullBrush = CreateBrushIndirect(ref NULL_BRUSH_STRUCT);
			// GetHrgn must run before GetHdc, since the Graphics cannot be used while its HDC is
			// held. The handle it returns is owned here and deleted in the finally block.
			IntPtr hClipRgn = gr.Clip.GetHrgn(gr);
			if(hPen == IntPtr.Zero || hNullBrush == IntPtr.Zero)
			{
				DeleteObject(hPen);
				DeleteObject(hNullBrush);
				return;
			}

			IntPtr hDC = gr.GetHdc();
			if(hDC == IntPtr.Zero)
			{
				gr.ReleaseHdc(hDC);
				return;
			}
			
			try
			{
				IntPtr hOldPen = SelectObject(hDC, hPen);
				IntPtr hOldBrush = SelectObject(hDC, hNullBrush);
				// GetHdc does not carry the managed clip over to the raw DC, so the Graphics clip
				// is reapplied by hand. Without it, callers that narrow gr.Clip would see no
				// effect.
				SelectClipRgn(hDC, hClipRgn);
				RoundRect(hDC, rct.Left, rct.Top, rct.Right, rct.Bottom, d, d);
				// The original pen and brush are put back before the DC is released, so the DC
				// never keeps handles that are deleted just below.
				SelectObject(hDC, hOldBrush);
				SelectObject(hDC, hOldPen);
			}
			finally
			{
				gr.ReleaseHdc(hDC);
				DeleteObject(hPen); 
				DeleteObject(hNullBrush);
				DeleteObject(hClipRgn);
			}			
		}
		
		// $$ExComment$$ Draws a round rectangle using pen.
		public void DrawRoundRect(Graphics gr, Color clr, int width, Rectangle rct, int r)
		{
			DrawRoundRectUponDiameter(gr, clr, width, rct, r*2);
		}

		// $$ExComment$$ Draws a round rectangle on to the image.
		public void DrawRoundRect(Image img, Color clr, int width, Rectangle rct, int r)
		{
			Graphics gr = Graphics.FromImage(img);
			DrawRoundRect(gr, clr, width, rct, r);
			gr.Dispose();
		}

		// $$ExComment$$ Draws a round rectangle using pen.
		public void DrawRoundRect(Graphics gr, Pen pn, Rectangle rct, int r)
		{
			// The pen width is rounded to the nearest pixel. Example: 1.6 gives 2. The Image
			// overload below truncates instead.
			DrawRoundRect(gr, pn.Color, (int)(pn.Width+0.5), rct, r);
		}

		// $$ExComment$$ Draws round rectangle using pen on to the image.
		public void DrawRoundRect(Image img, Pen pn, Rectangle rct, int r)
		{
			DrawRoundRect(img, pn.Color, (int)(pn.Width), rct, r);
		}

		// $$ExComment$$ Draws a round rectangle and returns back the image containing the region.
		public Image DrawRoundRect(Color clr, int width, Rectangle rct, int r)
		{
			int bw = (int)(width);
			// The bitmap is grown by the pen width past the right and bottom edges so a thick
			// stroke centred on those edges still fits.
			Image	img = new Bitmap(rct.Right + bw, rct.Bottom + bw);
			DrawRoundRect(img, clr, width, rct, r);
			return img;
		}

		// $$ExComment$$ Draws a round rectangle using pen and returns back the image.
		public Image DrawRoundRect(Pen pn, Rectangle rct, int r)
		{
			return DrawRoundRect(pn.Color, (int)(pn.Width), rct, r);	
		}


		// $$ExComment$$ Sets tshe round rectangle region to a control.
		public void SetRoundRectControlRegion(Control ctl, Rectangle rct, int r)
		{
			ctl.Region = GetRoundRectRegion(rct, r);
		}

		// $$ExComment$$ Sets tshe round rectangle region to a control.
		public void SetRoundRectControlRegion(Control ctl, int r, bool clientAreaOnly)
		{
			Rectangle rct;
			if(clientAreaOnly)
			{
				rct = ctl.ClientRectangle;
				Point pt = ctl.PointToScreen(new Point(0,0));
				// The client rectangle is moved by the gap between the client origin and the
				// window's top-left corner on screen, that is, the border and caption size,
				// because a control Region is in window coordinates.
				rct.Offset(pt.X - (ctl.Parent == null ? ctl.Bounds.Left : ctl.Parent.PointToScreen(new Point(ctl.Bounds.Left, ctl.Bounds.Top)).X),
					pt.Y - (ctl.Parent == null ? ctl.Bounds.Top : ctl.Parent.PointToScreen(new Point(ctl.Bounds.Left, ctl.Bounds.Top)).Y));
			}
			else
			{
				rct = ctl.Bounds;
				// The Region is relative to the control itself, so Bounds is shifted to start at
				// 0,0.
				rct.Offset(-rct.Left, -rct.Top);
			}

			SetRoundRectControlRegion(ctl, rct, r);
		}
		
		private void DrawInnerRoundRectFrame(Graphics gr, Pen pn, Rectangle bounds, int r)
		{
			Rectangle rct = bounds;
			Pen clipPen = (Pen)(pn.Clone());
			int d = (int)(r);
			const float CritialWidth = 1.5f;

			// Below 1.5 pixels the pen stroke cannot be clipped to one side reliably, so the edge
			// pixels of the region are painted one by one instead.
			if(clipPen.Width < CritialWidth)
			{
				Region frameRgn = GetRoundRectRegion(bounds, r);
				StrokeOutConvexRegion(gr, frameRgn, pn.Color, true);
				frameRgn.Dispose();
				return;
			}

			rct.Width -= 1; 
			rct.Height -= 1;
			// The pen is doubled and clipped to the round-rect region, so only the inner half
			// shows and its visible width equals the original pen width.
			clipPen.Width = (2 * clipPen.Width);

			// calculate the clipping area
			int lw = (int)(pn.Width);
			// generate clipping areas that surpass the clipping region
			Region bottomRegion = new Region(new Rectangle(rct.Left + Math.Max(lw, r), rct.Top + rct.Height - lw - 1, rct.Width - 2 * Math.Max(lw, r), 1));
			Region rightRegion = new Region(new Rectangle(rct.Left + rct.Width - lw - 1, rct.Top + Math.Max(lw, r), 1, rct.Height - 2 * Math.Max(lw, r)));

			// set the new clipping
			Region oldClipRgn = gr.Clip;

			Region clipRgn = gr.Clip.Clone();
			clipRgn.Exclude(bottomRegion);
			clipRgn.Exclude(rightRegion);
			//intersect the roundRect to avoid drawing outside the roundRect
			Region rgn = GetRoundRectRegion(bounds, r);
			clipRgn.Intersect(rgn);

			gr.Clip = clipRgn;
			// draw the rect outer half-outside-half-inside portion
			DrawRoundRectUponDiameter(gr, clipPen.Color, (int)(clipPen.Width+0.5f), rct, d*2-1);

			// restore clipping
			gr.Clip = oldClipRgn;
			clipRgn.Dispose();

			bottomRegion.Dispose();
			rightRegion.Dispose();
			rgn.Dispose();
		}

		private void DrawOuterRoundRectFrame(Graphics gr, Pen pn, Rectangle bounds, int r)
		{
			Rectangle rct = bounds;
			Pen clipPen = (Pen)(pn.Clone());
			int d = (int)(r);
			const float CritialWidth = 1.5f;

			if(clipPen.Width < CritialWidth)
			{
				Region frameRgn = GetRoundRectRegion(bounds, r);
				StrokeOutConvexRegion(gr, frameRgn, pn.Color, false);
				frameRgn.Dispose();
				return;
			}

			// The outer frame does the reverse: it clips out the round-rect region so only the
			// outer half of the doubled stroke shows.
			clipPen.Width = 2 * clipPen.Width;

			// preserve clip region
			Region oldClipRgn = gr.Clip;
			// set the new clipping
			Region clipRgn = gr.Clip.Clone();
			Region rgn = GetRoundRectRegion(bounds, r);
			clipRgn.Exclude(rgn);
			gr.Clip = clipRgn;

			int lw = (int)(pn.Width);

			// fill the not reached portion
			Brush brush = new SolidBrush(pn.Color);
			// With no radius the frame is drawn as a filled rectangle grown by the pen width,
			// because the clip already leaves out the inner part.
			if(r == 0)
			{
				rct.Inflate(lw, lw);
				Region brRgn = GetRoundRectRegion(rct, lw);
				gr.FillRegion(brush, brRgn);
				brRgn.Dispose();
			}
			else
			{
				rct.Width -= 1; 
				rct.Height -= 1;
				// These 1-pixel lines fill the bottom and right edge pixels that the stroke on the
				// one-pixel-smaller rectangle does not reach.
				gr.FillRectangle(brush, rct.Left+r, rct.Top+rct.Height+lw-1, rct.Width-2*r, 1);
				gr.FillRectangle(brush, rct.Left+rct.Width+lw-1, rct.Top+r, 1, rct.Height-2*r);
				// draw the rect outer half-outside-half-inside portion
				DrawRoundRectUponDiameter(gr, clipPen.Color, (int)(clipPen.Width+0.5f), rct, d*2);
			}

			// restore clipping
			gr.Clip = oldClipRgn;
			clipRgn.Dispose();
			rgn.Dispose();
			brush.Dispose();

		}

		/// $$ExComment$$ Draws a frame for a round rectangle.
		public void DrawRoundRectFrame(Graphics gr, Pen pn, Rectangle bounds, int r, bool inner)
		{
			if(inner)
				DrawInnerRoundRectFrame(gr, pn, bounds, r);
			else
				DrawOuterRoundRectFrame(gr, pn, bounds, r);
		}

		/// $$ExComment$$ Draws a frame for a round rectangle.
		public void DrawRoundRectFrame(Image img, Pen pn, Rectangle bounds, int r, bool inner)
		{
			Graphics gr = Graphics.FromImage(img);
			DrawRoundRectFrame(gr, pn, bounds, r, inner);
			gr.Dispose();
		}

		/// $$ExComment$$ Draws a frame for a round rectangle and returns back the image.
		public Image DrawRoundRectFrame(Pen pn, Rectangle bounds, int r, bool inner)
		{
			// Pen width times two is added so an outer frame still fits inside the bitmap.
			int bw = (int)(pn.Width) * 2;
			Image img = new Bitmap(bounds.Right + bw, bounds.Bottom + bw);
			DrawRoundRectFrame(img, pn, bounds, r, inner);
			return img;
		}

		public void StrokeOutConvexRegion(Graphics gr, Region rgn, Color clr, bool inside)
		{
			// The bounds are truncated and rounded up, and every scan goes one pixel past them so
			// edge pixels are not missed.
			RectangleF bounds = rgn.GetBounds(gr);
			Rectangle rct = new Rectangle(Point.Truncate(bounds.Location), Size.Ceiling(bounds.Size));
			List<Rectangle> rctList = new List<Rectangle>();

			if(inside)
			{
				// scan from top to bottom
				for (int y = rct.Top-1; y <= rct.Bottom+1; y ++)
				{
					for (int x = rct.Left-1; x <= rct.Right+1; x ++)
					{
						if (rgn.IsVisible(x, y, gr))
						{
							rctList.Add(new Rectangle(x, y, 1, 1));
							break;
						}
					}
				}

				// scan from left to right
				for (int x = rct.Left-1; x <= rct.Right+1; x ++)
				{
					for (int y = rct.Top-1; y <= rct.Bottom+1; y ++)
					{
						if (rgn.IsVisible(x, y, gr))
						{
							rctList.Add(new Rectangle(x, y, 1, 1));
							break;
						}
					}
				}

				// scan from top to bottom
				for (int y = rct.Top-1; y <= rct.Bottom+1; y ++)
				{
					for (int x = rct.Right+1; x >= rct.Left+1; x --)
					{
						if (rgn.IsVisible(x, y, gr))
						{
							rctList.Add(new Rectangle(x, y, 1, 1));
							break;
						}
					}
				}

				// scan from left to right
				for (int x = rct.Left-1; x <= rct.Right+1; x ++)
				{
					for (int y = rct.Bottom+1; y >= rct.Top-1; y --)
					{
						if (rgn.IsVisible(x, y, gr))
						{
							rctList.Add(new Rectangle(x, y, 1, 1));
							break;
						}
					}
				}
				
			}
			else
			{
				// scan from top-left to bottom-right
				for (int y = rct.Top - 1; y <= rct.Bottom + 1; y ++)
				{
					// For an outside stroke, pixels outside the region that touch it are recorded
					// until the scan reaches the region. Two horizontal passes, one from each
					// side, cover a convex shape.
					for (int x = rct.Left - 1; x <= rct.Right + 1; x ++)
					{
						if(rgn.IsVisible(x, y, gr)) break;
						if(rgn.IsVisible(x, y-1, gr) ||
							rgn.IsVisible(x, y+1, gr) ||
							rgn.IsVisible(x+1, y, gr)) rctList.Add(new Rectangle(x, y, 1, 1));
					}
				}

				// scan from top-right to bottom-left
				for (int y = rct.Top - 1; y <= rct.Bottom + 1; y ++)
				{
					for (int x = rct.Right + 1; x >= rct.Left + 1; x --)
					{
						if(rgn.IsVisible(x, y, gr)) break;
						if(rgn.IsVisible(x, y-1, gr) ||
							rgn.IsVisible(x, y+1, gr) ||
							rgn.IsVisible(x-1, y, gr)) rctList.Add(new Rectangle(x, y, 1, 1));
					}
				}

			}
			
			Brush br = new SolidBrush(clr);
			gr.FillRectangles(br, rctList.ToArray());
			br.Dispose();
		}
	}
}
