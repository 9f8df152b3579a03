/*
 * Builds rounded-rectangle outlines, regions and frames for controls and images, using GDI calls
 * on Windows and GDI+ paths under Mono. One shared instance from GetInstance keeps an MRU cache of
 * native round-rect region handles keyed by rectangle and radius, which GetRoundRectRegion, the
 * frame helpers and the control-region helpers reuse. The outline overloads end in
 * DrawRoundRectUponDiameter, which selects a GDI pen and hollow brush into the Graphics' device
 * context under the Graphics clip. Frame drawing clips to the inside or outside of the rounded
 * region and doubles the pen so only one half of the stroke shows; pens thinner than 1.5 go to
 * StrokeOutConvexRegion, which paints edge pixels one by one.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace ObriRex.ActionSet.Common
{
	internal class RoundRectUtils
	{
		private const int PS_SOLID = 0;
		private const int BS_NULL = 1;

		/// <summary>
		/// Holds at most 32 native region handles keyed by (rectangle, radius); the delegate passed
		/// in the constructor deletes a handle when the cache drops it.
		/// </summary>
		private MRUCache<Pair<Rectangle, int>, IntPtr> m_RoundRegionCache;

		private struct LOGBRUSH
		{
			private int lbStyle;
			private Int32 lbColor;
			private IntPtr lbHatch;

			internal LOGBRUSH(int style, Int32 color, IntPtr hatch)
			{
				lbStyle = style;
				lbColor = color;
				lbHatch = hatch;
			}
		}

		/// <summary>
		/// Hollow brush description: selected during RoundRect so the shape is outlined but its
		/// interior is left unpainted.
		/// </summary>
		private static LOGBRUSH NULL_BRUSH_STRUCT = new LOGBRUSH(BS_NULL,0,(IntPtr)0);

		[DllImport("GDI32.DLL")]
		private static extern IntPtr CreateRoundRectRgn(
			int nLeftRect, 
			int nTopRect, 
			int nRightRect, 
			int nBottomRect, 
			int nWidthEllipse, 
			int nHeightEllipse
			);

		[DllImport("GDI32.DLL")]
		private static extern bool RoundRect(
			IntPtr hdc, 
			int nLeftRect, 
			int nTopRect, 
			int nRightRect, 
			int nBottomRect, 
			int nWidthEllipse, 
			int nHeightEllipse
			);

		[DllImport("GDI32.DLL")]
		private static extern bool DeleteObject(
			IntPtr	hObject 
			);
		
		[DllImport("GDI32.DLL")]
		private static extern IntPtr SelectObject(
			IntPtr	hdc,	
			IntPtr	hObj	
			);

		[DllImport("GDI32.DLL")]
		private static extern IntPtr SelectClipRgn(
			IntPtr	hdc,	
			IntPtr	hRgn	
			);

		[DllImport("GDI32.DLL")]
		private static extern IntPtr CreatePen(
			int	style,	
			int width,
			int color
			);

		[DllImport("GDI32.DLL")]
		private static extern IntPtr CreateBrushIndirect(
			ref LOGBRUSH data
			);


		



		private RoundRectUtils()
		{
			m_RoundRegionCache = new MRUCache<Pair<Rectangle, int>, IntPtr>(
				32, 
				delegate(Pair<Rectangle, int> key, IntPtr val)
				{
					Win32.DeleteObject(val);
				}
			);
		}


		private static RoundRectUtils instance;

		/// <summary>
		/// Creates the instance on the first call and returns that same object afterwards, so every
		/// caller shares one region cache.
		/// </summary>
		public static RoundRectUtils GetInstance()
		{
			if(instance==null)
			{
				instance = new RoundRectUtils();
			}

			return instance;
		}

		/// <summary>
		/// Adds a closed figure to gp whose corners are quarter arcs of radius r, drawn clockwise
		/// from the top-left corner and joined by straight edges. For rct (0,0,100,50) and r 10,
		/// the 20x20 arc box sits at (0,0), (80,0), (80,30) and (0,30) in turn.
		/// </summary>
		public void AddRoundRect(GraphicsPath gp, Rectangle rct, int r)
		{
			// A zero or negative radius gives a plain rectangle figure.
			if(r<=0)
			{
				gp.StartFigure();
				gp.AddRectangle(rct);
				gp.CloseFigure();
				return;
			}

			Rectangle arc = new Rectangle();
			arc.Width = 2*r;
			arc.Height = 2*r;
			arc.X = rct.Left;
			arc.Y = rct.Top;

			gp.StartFigure();

			gp.AddArc(arc,180,90);
			gp.AddLine(rct.Left+r,rct.Top,rct.Right-r,rct.Top);

			// Only the arc box's X or Y changes between corners; its size stays 2r by 2r.
			arc.X = rct.Right-arc.Width;
			gp.AddArc(arc,270,90);
			gp.AddLine(rct.Right,rct.Top+r,rct.Right,rct.Bottom-r);
	
			arc.Y = rct.Bottom-arc.Height;
			gp.AddArc(arc,0,90);
			gp.AddLine(rct.Right-r,rct.Bottom,rct.Left+r,rct.Bottom);

			arc.X = rct.Left;
			gp.AddArc(arc,90,90);
			gp.AddLine(rct.Left,rct.Bottom-r,rct.Left,rct.Top+r);

			gp.CloseFigure();
		}

		/// <summary>
		/// Under Mono the region is built from a path. Otherwise the native handle for this
		/// rectangle and radius is taken from the cache or created and stored, and a GDI+ Region is
		/// made from it.
		/// </summary>
		public Region GetRoundRectRegion(Rectangle rct, int r)
		{
			// Mono has no gdi32 to build the native region; the same shape is built from a path.
			if (Win32.IsMono)
			{
				using (GraphicsPath gp = new GraphicsPath())
				{
					AddRoundRect(gp, rct, r);
					return new Region(gp);
				}
			}
			IntPtr roundRectRgn;
			Pair<Rectangle, int> rrKey = new Pair<Rectangle,int>(rct, r);
			if (m_RoundRegionCache.Contains(rrKey))
				roundRectRgn = m_RoundRegionCache[rrKey];
			else
			{
				// CreateRoundRectRgn expects the corner ellipse size, which is the diameter, so
				// the radius is doubled.
				roundRectRgn =  CreateRoundRectRgn(rct.Left,rct.Top,rct.Right,rct.Bottom,2*r,2*r);
				m_RoundRegionCache.Store(rrKey, roundRectRgn);
			}
			return Region.FromHrgn(roundRectRgn);
		}

		/// <summary>
		/// d is the corner diameter, not the radius. The Mono path halves it with integer division,
		/// so d 5 gives radius 2.
		/// </summary>
		private void DrawRoundRectUponDiameter(Graphics gr, Color clr, int width, Rectangle rct, int d)
		{
			// Mono has no gdi32; the same outline is drawn as a path.
			if (Win32.IsMono)
			{
				using (Pen pen = new Pen(clr, width))
				using (GraphicsPath gp = new GraphicsPath())
				{
					AddRoundRect(gp, rct, d / 2);
					gr.DrawPath(pen, gp);
				}
				return;
			}
			try
			{
				// GDI colours are packed as red in the low byte, then green, then blue; red 255,
				// green 0, blue 0 gives 255.
				IntPtr hPen = CreatePen(PS_SOLID,width,clr.R + 256*clr.G + 65536*clr.B);
				IntPtr hBrush = CreateBrushIndirect(ref NULL_BRUSH_STRUCT);
				IntPtr rgn = IntPtr.Zero;

				// The clip is converted to an HRGN before GetHdc because the Graphics cannot be
				// used while its device context is held.
				try
				{
					rgn = gr.Clip.GetHrgn(gr);
				}
				catch
				{
					DeleteObject(hPen);
					DeleteObject(hBrush);
					return;
				}

				if(hPen.Equals(IntPtr.Zero) || hBrush.Equals(IntPtr.Zero))
				{
					DeleteObject(hPen);
					DeleteObject(hBrush);
					return;
				}

				IntPtr hdc = IntPtr.Zero;

				try
				{
					hdc = gr.GetHdc();
				}
				catch
				{
					DeleteObject(hPen);
					DeleteObject(hBrush);
					return;
				}

				// Each early exit deletes the pen and brush so no GDI objects are left behind.
				if(hdc.Equals(IntPtr.Zero))
				{
					DeleteObject(hPen);
					DeleteObject(hBrush);
					gr.ReleaseHdc(hdc);
					return;
				}

				try
				{
					// working with Gdi
					IntPtr hOldPen = SelectObject(hdc,hPen);
					IntPtr hOldBrush = SelectObject(hdc,hBrush);
					// Applying the converted clip makes the GDI drawing honour the Graphics'
					// current clip region.
					SelectClipRgn(hdc,rgn);
					RoundRect(hdc,rct.Left,rct.Top,rct.Right,rct.Bottom,d,d);
					// The previous pen and brush are selected back before the context is released,
					// so hPen and hBrush are no longer selected when they are deleted.
					SelectObject(hdc,hOldBrush);
					SelectObject(hdc,hOldPen);
				}
				finally // releasing resources
				{
					gr.ReleaseHdc(hdc);
					DeleteObject(hPen);
					DeleteObject(hBrush);
					DeleteObject(rgn);
				}
			}
			catch(Exception ex)
			{
				// Any failure is written to the trace output instead of being thrown to the
				// caller.
				System.Diagnostics.Trace.WriteLine( ex.ToString() );
			}
		}
		
		public void DrawRoundRect(Graphics gr, Color clr, int width, Rectangle rct, int r)
		{
			DrawRoundRectUponDiameter(gr, clr, width, rct, r*2);
		}
		
		public void DrawRoundRect(Image img, Color clr, int width, Rectangle rct, int r)
		{
			Graphics gr = Graphics.FromImage(img);
			DrawRoundRect(gr, clr, width, rct, r);
			gr.Dispose();
		}

		public void DrawRoundRect(Graphics gr, Pen pn, Rectangle rct, int r)
		{
			// Pen widths are rounded to the nearest whole pixel here, while the Image overloads
			// that take a Pen truncate the width.
			DrawRoundRect(gr, pn.Color, (int)(pn.Width+.5), rct, r);
		}

		public void DrawRoundRect(Image img, Pen pn, Rectangle rct, int r)
		{
			DrawRoundRect(img, pn.Color, (int)pn.Width, rct, r);
		}
		
		/// <summary>
		/// Returns a new bitmap that runs from the origin to the rectangle's right and bottom plus
		/// the stroke width; rct (10,10,100,50) with width 2 gives a 112x62 image.
		/// </summary>
		public Image DrawRoundRect(Color clr, int width, Rectangle rct, int r)
		{
			int inflate = width;
			Image img = new Bitmap((rct.Right)+inflate,(rct.Bottom)+inflate);
			DrawRoundRect(img, clr, width, rct, r);
			return img;
		}
		
		public Image DrawRoundRect(Pen pn, Rectangle rct, int r)
		{
			return DrawRoundRect(pn.Color, (int)pn.Width, rct, r);
		}

		public void SetRoundRectControlRegion(Control ctl, Rectangle rct, int r)
		{
			ctl.Region = GetRoundRectRegion(rct, r);
		}

		/// <summary>
		/// Region coordinates are relative to the control's window origin. With clientAreaOnly the
		/// client rectangle is shifted by the distance on screen from the control's top-left to its
		/// client origin; otherwise the full bounds are moved to (0,0).
		/// </summary>
		public void SetRoundRectControlRegion(Control ctl, int r, bool clientAreaOnly)
		{
			Rectangle bounds;
			if(clientAreaOnly)
			{
				bounds = ctl.ClientRectangle;
				Point clientStart = ctl.PointToScreen(new Point(0,0));
				Point parentPtScr;
				// With no parent, the control's Bounds are treated as screen coordinates.
				if((ctl.Parent==null))
					parentPtScr = new Point(ctl.Bounds.Left,ctl.Bounds.Top);
				else
					parentPtScr = ctl.Parent.PointToScreen(new Point(ctl.Bounds.Left,ctl.Bounds.Top));

				bounds.Offset(clientStart.X - parentPtScr.X, clientStart.Y - parentPtScr.Y);
			}
			else
			{
				bounds = ctl.Bounds;
				bounds.Offset(-bounds.Left,-bounds.Top);
			}

			SetRoundRectControlRegion(ctl, bounds, r);
		}

		/// <summary>
		/// Draws a frame that lies inside the rounded shape. The pen is doubled and the drawing is
		/// clipped to the rounded region, so only the inner half of the stroke remains.
		/// </summary>
		private void DrawInnerRoundRectFrame(Graphics gr, Pen pn, Rectangle bounds, int r)
		{
			Rectangle bnds = bounds;
			Pen pnl = (Pen)pn.Clone();

			int rr = r;

			// Pens thinner than 1.5 trace the one-pixel inner edge instead.
			if((((double)pnl.Width)<1.5))
			{
				Region rgn0 = GetRoundRectRegion(bounds, r);
				StrokeOutConvexRegion(gr,rgn0, pn.Color, true);
				rgn0.Dispose();
				return;
			}

			// The outline rectangle loses one pixel of width and height, so its right and bottom
			// edges stay inside the region.
			bnds.Width -= 1;
			bnds.Height -= 1;

			pnl.Width = 2.0f*pnl.Width;

			int penW  = (int)pn.Width;

			// One-pixel strips one pen width in from the bottom and right edges, stopping
			// max(penW, r) short of each corner; they are removed from the clip, so those lines
			// stay unpainted.
			Region rgnBtm = new Region(new Rectangle(bnds.Left+Math.Max(penW,r),bnds.Top+bnds.Height-penW-1,bnds.Width-2*Math.Max(penW,r),1));
			Region rgnRgt = new Region(new Rectangle(bnds.Left+bnds.Width-penW-1,bnds.Top+Math.Max(penW,r),1,bnds.Height-2*Math.Max(penW,r)));

			// The clip getter gives back a separate region, so rgnClip0 keeps the original for
			// restoring and rgnClip1 can be changed freely.
			Region rgnClip0 = gr.Clip;
			Region rgnClip1 = gr.Clip.Clone();

			rgnClip1.Exclude(rgnBtm);
			rgnClip1.Exclude(rgnRgt);

			Region rr0 = GetRoundRectRegion(bounds,r);

			rgnClip1.Intersect(rr0);
			gr.Clip = rgnClip1;

			// The corner diameter is 2r-1 to match the outline that was made one pixel smaller.
			DrawRoundRectUponDiameter(gr, pnl.Color,(int)(pnl.Width+.5f), bnds, rr*2-1);
			gr.Clip = rgnClip0;

			rgnClip1.Dispose();
			rgnBtm.Dispose();
			rgnRgt.Dispose();
			rr0.Dispose();
		}

		/// <summary>
		/// Draws a frame outside the rounded shape: the clip excludes the region itself, so
		/// anything painted inside it is discarded.
		/// </summary>
		private void DrawOuterRoundRectFrame(Graphics gr, Pen pn, Rectangle bounds, int r)
		{
			Rectangle bnds = bounds;
			Pen pnl = (Pen)pn.Clone();

			int rr = r;

			if((((double)pnl.Width)<1.5))
			{
				Region rgn0 = GetRoundRectRegion(bounds, r);
				StrokeOutConvexRegion(gr,rgn0, pn.Color,false);
				rgn0.Dispose();
				return;
			}

			pnl.Width = 2.0f*pnl.Width;

			Region rgnClip0 = gr.Clip;
			Region rgnClip1 = gr.Clip.Clone();


			Region rr0 = GetRoundRectRegion(bounds,r);

			rgnClip1.Exclude(rr0);
			gr.Clip = rgnClip1;

			int penW  = (int)pn.Width;
			Brush brsh = new SolidBrush(pn.Color);

			// With square corners the frame is a rounded rectangle grown by the pen width, whose
			// part inside the original shape is clipped off, leaving a band penW wide.
			if(r==0)
			{
				bnds.Inflate(penW,penW);
				Region pnRgn = GetRoundRectRegion(bnds, penW);
				gr.FillRegion(brsh,pnRgn);
				pnRgn.Dispose();
			}
			else
			{
				bnds.Width -= 1;
				bnds.Height -= 1;

				// Fills one-pixel lines penW-1 beyond the bottom and right edges of the reduced
				// outline, between the corners.
				gr.FillRectangle(brsh,bnds.Left+r,bnds.Top+bnds.Height+penW-1,bnds.Width-2*r,1);
				gr.FillRectangle(brsh,bnds.Left+bnds.Width+penW-1,bnds.Top+r,1,bnds.Height-2*r);

				// With the pen doubled and the inside clipped away, only the outer half of the
				// stroke shows.
				DrawRoundRectUponDiameter(gr, pnl.Color,(int)(pnl.Width+.5f), bnds, rr*2);
			}

			gr.Clip = rgnClip0;

			rgnClip1.Dispose();
			rr0.Dispose();
			brsh.Dispose();
		}

		public void DrawRoundRectFrame(Graphics gr, Pen pn, Rectangle bounds, int r, bool inner)
		{
			if(inner)
				DrawInnerRoundRectFrame(gr,pn,bounds,r);
			else
				DrawOuterRoundRectFrame(gr,pn,bounds,r);
		}

		public void DrawRoundRectFrame(Image img, Pen pn, Rectangle bounds, int r, bool inner)
		{
			Graphics gr =Graphics.FromImage(img);
			DrawRoundRectFrame(gr,pn,bounds,r,inner);
			gr.Dispose();
		}

		public Image DrawRoundRectFrame(Pen pn, Rectangle bounds, int r, bool inner)
		{
			// Leaves room of twice the pen width beyond the right and bottom edges for an outer
			// frame.
			int inflate = ((int)pn.Width)*2;
			Image img = new Bitmap((bounds.Right)+inflate,(bounds.Bottom)+inflate);
			DrawRoundRectFrame(img,pn, bounds,r,inner);
			return img;
		}

		/// <summary>
		/// Paints single pixels along the edge of rgn, assuming each row and column crosses it in
		/// one run. With inside set these are the region's outermost pixels; otherwise they are the
		/// pixels just outside it.
		/// </summary>
		public void StrokeOutConvexRegion(Graphics gr, Region rgn, Color clr, bool inside)
		{
			RectangleF rctf = rgn.GetBounds(gr);
			// Location is truncated and size rounded up so the scan bounds cover the whole region;
			// each scan then goes one pixel beyond them.
			Rectangle bnds = new Rectangle(Point.Truncate(rctf.Location),Size.Ceiling(rctf.Size) );

			ArrayList points = new ArrayList(bnds.Width*4+bnds.Height*3);

			// Four scans find the first visible pixel in each row from the left, each column from
			// the top, each row from the right and each column from the bottom.
			if(inside)
			{
				// Horizontal lines
				for(int row=bnds.Top-1;row<=bnds.Bottom+1;row++)
				{
					for(int col=bnds.Left-1;col<=bnds.Right+1;col++)
					{
						// Every test asks the region about one pixel, so cost grows with the
						// bounding box area.
						if(rgn.IsVisible(col,row,gr))
						{
							points.Add(new Rectangle(col,row,1,1));
							break;
						}
					}
				}

				// Vertical lines
				for(int col=bnds.Left-1;col<=bnds.Right+1;col++)
				{
					for(int row=bnds.Top-1;row<=bnds.Bottom+1;row++)
					{
						if(rgn.IsVisible(col,row,gr))
						{
							points.Add(new Rectangle(col,row,1,1));
							break;
						}
					}
				}
			
			
				// Horizontal lines
				for(int row=bnds.Top-1;row<=bnds.Bottom+1;row++)
				{
					for(int col=bnds.Right+1;col>=bnds.Left+1;col--)
					{
						if(rgn.IsVisible(col,row,gr))
						{
							points.Add(new Rectangle(col,row,1,1));
							break;
						}
					}
				}
			
				// Vertical lines
				for(int col=bnds.Left-1;col<=bnds.Right+1;col++)
				{
					for(int row=bnds.Bottom+1;row>=bnds.Top-1;row--)
					{
						if(rgn.IsVisible(col,row,gr))
						{
							points.Add(new Rectangle(col,row,1,1));
							break;
						}
					}
				}
			}
			else
			{
				// Horizontal lines
				for(int row=bnds.Top-1;row<=bnds.Bottom+1;row++)
				{
					// Walks in from the left and keeps outside pixels that touch the region above,
					// below or to the right, stopping at the first pixel inside. The rows above
					// and below the shape are covered by the up and down checks, so no vertical
					// scan is needed.
					for(int col=bnds.Left-1;col<=bnds.Right+1;col++)
					{
						if(!rgn.IsVisible(col,row,gr))
						{
							if(rgn.IsVisible(col,row-1,gr) || rgn.IsVisible(col,row+1,gr) || rgn.IsVisible(col+1,row,gr))
								points.Add(new Rectangle(col,row,1,1));
						}
						else
							break;
					}
				}

				// Horizontal lines
				for(int row=bnds.Top-1;row<=bnds.Bottom+1;row++)
				{
					// The same walk from the right, testing the left neighbour instead of the
					// right one.
					for(int col=bnds.Right+1;col>=bnds.Left+1;col--)
					{
						if(!rgn.IsVisible(col,row,gr))
						{
							if(rgn.IsVisible(col,row-1,gr) || rgn.IsVisible(col,row+1,gr) || rgn.IsVisible(col-1,row,gr))
								points.Add(new Rectangle(col,row,1,1));
						}
						else
							break;
					}
				}
			}

			#region Draw
			
			// All collected pixels are filled in one call as 1x1 rectangles.
			Brush brush = new SolidBrush( clr );
			gr.FillRectangles(brush,(Rectangle[])points.ToArray(typeof(Rectangle)));
			brush.Dispose();
			
			#endregion
		}
	}
}
