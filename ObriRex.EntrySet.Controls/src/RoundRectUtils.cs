/*
 * Draws rounded rectangles and rounded frames with GDI+ and Win32 GDI. It also builds matching
 * GraphicsPath figures and Region objects, and can clip a Windows Forms control to a rounded
 * shape. Callers get the shared instance from GetInstance and pick an overload. Image overloads
 * wrap the bitmap in a Graphics, and Graphics overloads end in DrawRoundRectUponDiameter, which
 * borrows the device context, selects a Win32 pen and a hollow brush, applies the current clip and
 * calls RoundRect. Frame drawing clips that stroke to the inside or outside of a region from
 * GetRoundRectRegion, or, for pens thinner than 1.5, paints single edge pixels found by scanning
 * the region.
 */
using System;

namespace ObriRex.EntrySet
{
    public class RoundRectUtils
    {
        /// <summary>
        /// Win32 style values: PS_SOLID goes to CreatePen, and BS_NULL goes into the LOGBRUSH built
        /// below.
        /// </summary>
        private const int PS_SOLID = 0;
        private const int BS_NULL = 1;
        [System.Runtime.InteropServices.DllImport("GDI32.DLL", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect,
                  int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        [System.Runtime.InteropServices.DllImport("GDI32.DLL", EntryPoint = "RoundRect")]
        private static extern bool RoundRect(IntPtr hdc, int nLeftRect, int nTopRect,
                  int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        [System.Runtime.InteropServices.DllImport("GDI32.DLL", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);

        [System.Runtime.InteropServices.DllImport("GDI32.DLL", EntryPoint = "SelectObject")]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hObj);

        [System.Runtime.InteropServices.DllImport("GDI32.DLL", EntryPoint = "SelectClipRgn")]
        private static extern IntPtr SelectClipRgn(IntPtr hdc, IntPtr hRgn);

        [System.Runtime.InteropServices.DllImport("GDI32.DLL", EntryPoint = "CreatePen")]
        private static extern IntPtr CreatePen(int style, int width, int color);

        [System.Runtime.InteropServices.DllImport("GDI32.DLL", EntryPoint = "CreateBrushIndirect")]
        private static extern IntPtr CreateBrushIndirect(ref LOGBRUSH data);

        /// <summary>
        /// Mirrors the Win32 LOGBRUSH layout field for field, because CreateBrushIndirect reads it
        /// by reference; reordering or retyping the fields would change what GDI reads.
        /// </summary>
        private struct LOGBRUSH
        {
            //UINT
            int lbStyle;
            //COLORREF
            int lbColor;
            //LONG
            IntPtr lbHatch;
            //constructor
            internal LOGBRUSH(int style, int color, IntPtr hatch)
            {
                lbStyle = style;
                lbColor = color;
                lbHatch = hatch;
            }
        }

        //instance (singleton)
        private static RoundRectUtils instance;
        private static LOGBRUSH NULL_BRUSH_STRUCT = new LOGBRUSH(BS_NULL, 0, IntPtr.Zero);

        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static RoundRectUtils GetInstance()
        {
            if (instance == null)
            {
                instance = new RoundRectUtils();
            }
            return instance;
        }

        //constructor
        private RoundRectUtils()
        {
        }

        //adds a roundrect to passed GraphicsPath object
        //if r (ellipse height/2) is <=0 - rectangle is added to GraphicsPath
        public void AddRoundRect(System.Drawing.Drawing2D.GraphicsPath gp, System.Drawing.Rectangle rct, int r)
        {
            // A radius of zero or less adds a plain rectangle as its own closed figure, since a
            // zero-size arc rectangle cannot be traced.
            if (r <= 0)
            {
                gp.StartFigure();
                gp.AddRectangle(rct);
                gp.CloseFigure();
                return;
            }
            // Traces clockwise from the top-left corner: each corner is a quarter arc in a 2r by
            // 2r box, joined by straight edges. For example, rct (0,0,100,50) with r 10 puts arcs
            // at (0,0), (80,0), (80,30) and (0,30), and the top edge runs from (10,0) to (90,0).
            System.Drawing.Rectangle arc = new System.Drawing.Rectangle();
            arc.Width = 2 * r; arc.Height = 2 * r;
            arc.X = rct.Left; arc.Y = rct.Top;
            gp.StartFigure();
            gp.AddArc(arc, 180f, 90f);
            gp.AddLine(rct.Left + r, rct.Top, rct.Right - r, rct.Top);
            arc.X = rct.Right - arc.Width;
            gp.AddArc(arc, 270f, 90f);
            gp.AddLine(rct.Right, rct.Top + r, rct.Right, rct.Bottom - r);
            arc.Y = rct.Bottom - arc.Height;
            gp.AddArc(arc, 0f, 90f);
            gp.AddLine(rct.Right - r, rct.Bottom, rct.Left + r, rct.Bottom);
            arc.X = rct.Left;
            gp.AddArc(arc, 90f, 90f);
            gp.AddLine(rct.Left, rct.Bottom - r, rct.Left, rct.Top + r);
            gp.CloseFigure();
        }

        //Returns a region object representing roundrect
        //Uses Win32
        public System.Drawing.Region GetRoundRectRegion(System.Drawing.Rectangle rct, int r)
        {
            // The Win32 call takes the corner ellipse's width and height, so the radius is doubled
            // here; r 8 gives 16 by 16 corners.
            IntPtr ptr = CreateRoundRectRgn(rct.Left, rct.Top, rct.Right, rct.Bottom, 2 * r, 2 * r);
            try
            {
                // The finally block deletes the GDI handle after FromHrgn returns or throws, so
                // the handle does not outlive this call.
                return System.Drawing.Region.FromHrgn(ptr);
            }
            finally
            {
                DeleteObject(ptr);
            }
        }

        //Main method called from any other method in class
        //Uses Win32
        private void DrawRoundRectUponDiameter(System.Drawing.Graphics gr, System.Drawing.Color clr,
            int width, System.Drawing.Rectangle rct, int d)
        {
            // Packs the colour into a Win32 COLORREF with red in the low byte, green next and blue
            // above it; pure red (255,0,0) gives 255, pure blue gives 16711680.
            IntPtr pen = CreatePen(PS_SOLID, width, clr.R + clr.G * 256 + clr.B * 65536);
            // NULL_BRUSH_STRUCT has the BS_NULL style, so the brush paints nothing; it exists so
            // that RoundRect outlines the shape without filling its interior.
            IntPtr nullBrush = CreateBrushIndirect(ref NULL_BRUSH_STRUCT);
            // Turns the Graphics clip into a GDI region handle, which is selected into the device
            // context below so the RoundRect call is limited to the same area as GDI+ drawing.
            IntPtr hCurrentClip = gr.Clip.GetHrgn(gr);
            if (pen.Equals(0) || nullBrush.Equals(0))
            {
                DeleteObject(pen);
                DeleteObject(nullBrush);
                return;
            }
            IntPtr hdc = gr.GetHdc();
            if (hdc.Equals(0))
            {
                gr.ReleaseHdc(hdc);
                return;
            }
            try
            {
                // The objects previously selected into the device context are kept so they can be
                // reselected, in reverse order, before the context goes back to GDI+.
                IntPtr ptr = SelectObject(hdc, pen);
                IntPtr ptr2 = SelectObject(hdc, nullBrush);

                SelectClipRgn(hdc, hCurrentClip);
                // d is the corner ellipse diameter in both directions; the public overloads pass
                // 2r, and the frame methods pass their own values.
                RoundRect(hdc, rct.Left, rct.Top, rct.Right, rct.Bottom, d, d);

                SelectObject(hdc, ptr2);
                SelectObject(hdc, ptr);
            }
            finally
            {
                // Runs whether or not drawing succeeded, and returns the device context before
                // deleting the pen, brush and clip handle.
                gr.ReleaseHdc(hdc);
                DeleteObject(pen);
                DeleteObject(nullBrush);
                DeleteObject(hCurrentClip);
            }
        }

        //Drawing roundrect onto graphics object
        public void DrawRoundRect(System.Drawing.Graphics gr, System.Drawing.Color clr,
            int width, System.Drawing.Rectangle rct, int r)
        {
            this.DrawRoundRectUponDiameter(gr, clr, width, rct, (2 * r));
        }

        //Drawing roundrect onto image
        public void DrawRoundRect(System.Drawing.Image img, System.Drawing.Color clr,
            int width, System.Drawing.Rectangle rct, int r)
        {
            // The Graphics built on the image is disposed right after drawing, so the image can be
            // used again as soon as this returns.
            System.Drawing.Graphics gr = System.Drawing.Graphics.FromImage(img);
            this.DrawRoundRect(gr, clr, width, rct, r);
            gr.Dispose();
        }

        //Drawing roundrect onto graphics object
        public void DrawRoundRect(System.Drawing.Graphics gr, System.Drawing.Pen pn,
            System.Drawing.Rectangle rct, int r)
        {
            // Pen width is rounded to the nearest integer for GDI, so 2.6 becomes 3.
            this.DrawRoundRect(gr, pn.Color, (int)(pn.Width + 0.5), rct, r);
        }

        //Drawing roundrect onto image
        public void DrawRoundRect(System.Drawing.Image img, System.Drawing.Pen pn,
            System.Drawing.Rectangle rct, int r)
        {
            // This overload truncates the pen width instead, so 2.6 becomes 2.
            this.DrawRoundRect(img, pn.Color, (int)(pn.Width), rct, r);
        }

        //Drawing roundrect onto new image
        public System.Drawing.Image DrawRoundRect(System.Drawing.Color clr, int width,
            System.Drawing.Rectangle rct, int r)
        {
            // The bitmap starts at (0,0) and extends one stroke width past rct's right and bottom
            // edges, leaving room for the stroke that spills past the outline; rct (10,10,100,50)
            // with width 3 gives a 113 by 63 bitmap.
            int outsideMargin = width;	//0 or roundless calculation inaccuracy
            System.Drawing.Image img = new System.Drawing.Bitmap(rct.Right + outsideMargin,
                rct.Bottom + outsideMargin);
            this.DrawRoundRect(img, clr, width, rct, r);
            return img;
        }

        //Drawing roundrect onto new image
        public System.Drawing.Image DrawRoundRect(System.Drawing.Pen pn, System.Drawing.Rectangle rct, int r)
        {
            return this.DrawRoundRect(pn.Color, (int)(pn.Width), rct, r);
        }

        //Setting Control.Region to a roundrect region
        public void SetRoundRectControlRegion(System.Windows.Forms.Control ctl, System.Drawing.Rectangle rct, int r)
        {
            // Control.Region takes coordinates relative to the control's top-left corner, so rct
            // must already be in that space.
            ctl.Region = this.GetRoundRectRegion(rct, r);
        }

        //Setting Control.Region to a roundrect region (automatic size and position)
        // true = size/position is client area size/position
        // false = size/position is entire control size/position
        public void SetRoundRectControlRegion(System.Windows.Forms.Control ctl, int r, bool clientAreaOnly)
        {
            System.Drawing.Rectangle tempBounds;
            if (clientAreaOnly)
            {
                // The client rectangle starts at (0,0), so it is shifted by the screen distance
                // between the client origin and the window origin. For example, a client origin at
                // screen (104,130) and a window origin at (100,100) give an offset of (4,30), the
                // border and caption size.
                tempBounds = ctl.ClientRectangle;
                System.Drawing.Point tempPt = ctl.PointToScreen(new System.Drawing.Point(0, 0));
                // Without a parent, Bounds is taken to be in screen coordinates already; with one,
                // the parent converts the window's location to screen coordinates.
                System.Drawing.Point tempPt2 = ((object)ctl.Parent == null) ? new System.Drawing.Point(ctl.Bounds.Left,
                    ctl.Bounds.Top) : ctl.Parent.PointToScreen(new System.Drawing.Point(ctl.Bounds.Left,
                    ctl.Bounds.Top));
                tempBounds.Offset(tempPt.X - tempPt2.X, tempPt.Y - tempPt2.Y);
            }
            else
            {
                // The whole-window case only moves the bounds to (0,0), because the region is
                // relative to the window itself.
                tempBounds = ctl.Bounds;
                tempBounds.Offset(-tempBounds.Left, -tempBounds.Top);
            }
            this.SetRoundRectControlRegion(ctl, tempBounds, r);
        }

        //Private (high level) draw method - for "inner-frame" on graphics
        private void DrawInnerRoundRectFrame(System.Drawing.Graphics gr, System.Drawing.Pen pn,
            System.Drawing.Rectangle bounds, int r)
        {
            System.Drawing.Rectangle innerFrameBounds = bounds;
            System.Drawing.Pen stdPen = ((System.Drawing.Pen)pn.Clone());
            int diameter = r;
            // Pens thinner than 1.5 are drawn pixel by pixel inside the region, skipping GDI.
            if (stdPen.Width < 1.5)
            {
                System.Drawing.Region frameRegion = GetRoundRectRegion(bounds, r);
                StrokeOutConvexRegion(gr, frameRegion, pn.Color, true);
                frameRegion.Dispose();
            }
            else
            {
                // Shrinking the bounds by one pixel, and passing a diameter of 2r-1 below, keeps
                // the outline one pixel inside the right and bottom edges of bounds.
                innerFrameBounds.Width -= 1;
                innerFrameBounds.Height -= 1;
                // The GDI stroke is centred on the outline and the clip below removes its outer
                // half, so doubling the width leaves a band pn.Width thick inside the shape.
                stdPen.Width = 2 * stdPen.Width;
                int intWidth = (int)pn.Width;
                // rRect and bRect are one-pixel strips along the inner edge of the bottom and
                // right sides, clear of the corners. For example, bounds (0,0,100,50) with width 3
                // and r 5 gives rRect (5,45,89,1) and bRect (95,5,1,39); both are cut out of the
                // clip so the stroke leaves them unpainted.
                System.Drawing.Region rRect = new System.Drawing.Region(new System.Drawing.Rectangle((innerFrameBounds.Left + Math.Max(intWidth, r)),
                    (innerFrameBounds.Top + innerFrameBounds.Height - intWidth) - 1, (innerFrameBounds.Width - 2 * Math.Max(intWidth, r)), 1));
                System.Drawing.Region bRect = new System.Drawing.Region(new System.Drawing.Rectangle((innerFrameBounds.Left + innerFrameBounds.Width - intWidth) - 1,
                    (innerFrameBounds.Top + Math.Max(intWidth, r)), 1, (innerFrameBounds.Height - 2 * Math.Max(intWidth, r))));
                System.Drawing.Region origRegion = gr.Clip;
                System.Drawing.Region newRegion = gr.Clip.Clone();
                newRegion.Exclude(rRect);
                newRegion.Exclude(bRect);
                System.Drawing.Region convexFrameClip = this.GetRoundRectRegion(bounds, r);
                // Intersecting with the round-rect region confines the stroke to the inside of the
                // shape, as well as to the caller's clip.
                newRegion.Intersect(convexFrameClip);
                gr.Clip = newRegion;
                DrawRoundRectUponDiameter(gr, stdPen.Color, (int)(stdPen.Width + 0.5F),
                    innerFrameBounds, (diameter * 2) - 1);
                // The caller's clip is put back before the temporary regions are disposed, so
                // later drawing on gr is unaffected.
                gr.Clip = origRegion;
                newRegion.Dispose();
                rRect.Dispose();
                bRect.Dispose();
                convexFrameClip.Dispose();
            }
        }

        //Private (high level) draw method - for "outer-frame" on graphics
        private void DrawOuterRoundRectFrame(System.Drawing.Graphics gr, System.Drawing.Pen pn,
            System.Drawing.Rectangle bounds, int r)
        {
            System.Drawing.Rectangle outerFrameBounds = bounds;
            System.Drawing.Pen stdPen = ((System.Drawing.Pen)pn.Clone());
            int diameter = r;
            if (stdPen.Width < 1.5)
            {
                System.Drawing.Region frameRegion = GetRoundRectRegion(bounds, r);
                StrokeOutConvexRegion(gr, frameRegion, pn.Color, false);
                frameRegion.Dispose();
            }
            else
            {
                // The clip excludes the round-rect region, so only the outer half of this doubled
                // stroke remains, a band pn.Width thick outside the shape.
                stdPen.Width = 2 * stdPen.Width;
                System.Drawing.Region origRegion = gr.Clip;
                System.Drawing.Region newRegion = gr.Clip.Clone();
                System.Drawing.Region convexFrameClip = this.GetRoundRectRegion(bounds, r);
                newRegion.Exclude(convexFrameClip);
                gr.Clip = newRegion;
                int intWidth = (int)pn.Width;
                System.Drawing.Brush borderBrush = new System.Drawing.SolidBrush(pn.Color);
                // With no corner radius, the frame is a rectangle grown by the pen width on every
                // side with corners rounded to that width, and filling it under the outside-only
                // clip leaves a band around bounds. Bounds (10,10,80,40) with width 3 fills
                // (7,7,86,46).
                if (r == 0)
                {
                    outerFrameBounds.Inflate(intWidth, intWidth);
                    System.Drawing.Region rect = GetRoundRectRegion(outerFrameBounds, intWidth);
                    gr.FillRegion(borderBrush, rect);
                    rect.Dispose();
                }
                else
                {
                    // Shrinking by one pixel puts the outline's right and bottom on the last
                    // column and row of bounds, and the two filled one-pixel strips sit at the
                    // outer edge of the bottom and right bands.
                    outerFrameBounds.Width -= 1;
                    outerFrameBounds.Height -= 1;
                    gr.FillRectangle(borderBrush, (outerFrameBounds.Left + r),
                        (outerFrameBounds.Top + outerFrameBounds.Height) + intWidth - 1,
                        (outerFrameBounds.Width - 2 * r), 1);
                    gr.FillRectangle(borderBrush, (outerFrameBounds.Left + outerFrameBounds.Width + intWidth) - 1,
                        (outerFrameBounds.Top + r), 1, (outerFrameBounds.Height - 2 * r));
                    DrawRoundRectUponDiameter(gr, stdPen.Color, (int)(stdPen.Width + 0.5F),
                        outerFrameBounds, (diameter * 2));
                }
                gr.Clip = origRegion;
                newRegion.Dispose();
                convexFrameClip.Dispose();
                borderBrush.Dispose();
            }
        }

        //Draw "roundrect-framed rectangle" onto graphics
        public void DrawRoundRectFrame(System.Drawing.Graphics gr, System.Drawing.Pen pn, System.Drawing.Rectangle bounds, int r, bool inner)
        {
            if (inner)
            {
                this.DrawInnerRoundRectFrame(gr, pn, bounds, r);
            }
            else
            {
                this.DrawOuterRoundRectFrame(gr, pn, bounds, r);
            }
        }

        //Draw "roundrect-framed rectangle" onto image
        public void DrawRoundRectFrame(System.Drawing.Image img, System.Drawing.Pen pn,
            System.Drawing.Rectangle bounds, int r, bool inner)
        {
            System.Drawing.Graphics gr = System.Drawing.Graphics.FromImage(img);
            this.DrawRoundRectFrame(gr, pn, bounds, r, inner);
            gr.Dispose();
        }

        //Draw "roundrect-framed rectangle" onto new image
        public System.Drawing.Image DrawRoundRectFrame(System.Drawing.Pen pn, System.Drawing.Rectangle bounds, int r, bool inner)
        {
            // The bitmap extends twice the truncated pen width past the bottom-right of bounds,
            // leaving room for an outer frame.
            int outsideMargin = ((int)pn.Width * 2);	//0 or roundless calculation inaccuracy
            System.Drawing.Image img = new System.Drawing.Bitmap(bounds.Right + outsideMargin,
                bounds.Bottom + outsideMargin);
            this.DrawRoundRectFrame(img, pn, bounds, r, inner);
            return img;
        }

        //Determines border spaces of a region and creates a frame around it
        //inside = if true frame is drawn inside border, otherwise is drawn outside border
        private void StrokeOutConvexRegion(System.Drawing.Graphics gr, System.Drawing.Region rgn, System.Drawing.Color clr, bool inside)
        {
            // Scanning covers the region's bounds rounded out to whole pixels plus one extra pixel
            // on every side.
            System.Drawing.RectangleF bounds = rgn.GetBounds(gr);
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(System.Drawing.Point.Truncate(bounds.Location),
                System.Drawing.Size.Ceiling(bounds.Size));
            // The capacity is only a starting size for the list; it grows if more pixels are
            // found.
            System.Collections.ArrayList pts = new System.Collections.ArrayList((rect.Width * 4) + (rect.Height * 3));
            int y, x;
            // Scans each row from the left until the first pixel inside the region. In outside
            // mode, each outside pixel with an inside neighbour above, below or to the right is
            // kept. In inside mode, those inside neighbours are kept instead. Rows with no inside
            // pixel run to the end, which picks up the top and bottom edges.
            for (y = rect.Top - 1; y <= rect.Bottom + 1; y++)
            {
                for (x = rect.Left - 1; x <= rect.Right + 1; x++)
                    if (rgn.IsVisible(x, y, gr))
                        break;
                    else if (inside == false)
                    {
                        if (rgn.IsVisible(x, y - 1, gr) || rgn.IsVisible(x, y + 1, gr) || rgn.IsVisible(x + 1, y, gr))
                            pts.Add(new System.Drawing.Rectangle(x, y, 1, 1));
                    }
                    else
                    {
                        if (rgn.IsVisible(x, y - 1, gr))
                            pts.Add(new System.Drawing.Rectangle(x, y - 1, 1, 1));
                        if (rgn.IsVisible(x, y + 1, gr))
                            pts.Add(new System.Drawing.Rectangle(x, y + 1, 1, 1));
                        if (rgn.IsVisible(x + 1, y, gr))
                            pts.Add(new System.Drawing.Rectangle(x + 1, y, 1, 1));
                    }
            }
            // Mirrors the first pass from the right, using the left neighbour. This finds the
            // right side of each row because a convex shape meets each row in a single span, and a
            // pixel found by both passes is added twice.
            for (y = rect.Top - 1; y <= rect.Bottom + 1; y++)
            {
                for (x = rect.Right + 1; x >= rect.Left + 1; x--)
                    if (rgn.IsVisible(x, y, gr))
                        break;
                    else if (inside == false)
                    {
                        if (rgn.IsVisible(x, y - 1, gr) || rgn.IsVisible(x, y + 1, gr) || rgn.IsVisible(x - 1, y, gr))
                            pts.Add(new System.Drawing.Rectangle(x, y, 1, 1));
                    } else
                    {
                        if (rgn.IsVisible(x, y - 1, gr))
                            pts.Add(new System.Drawing.Rectangle(x, y - 1, 1, 1));
                        if (rgn.IsVisible(x, y + 1, gr))
                            pts.Add(new System.Drawing.Rectangle(x, y + 1, 1, 1));
                        if (rgn.IsVisible(x - 1, y, gr))
                            pts.Add(new System.Drawing.Rectangle(x - 1, y, 1, 1));
                    }
            }
            System.Drawing.Brush sBrush = new System.Drawing.SolidBrush(clr);
            // Each collected pixel is a 1 by 1 rectangle, so one FillRectangles call paints the
            // whole frame.
            gr.FillRectangles(sBrush, (System.Drawing.Rectangle[])pts.ToArray(typeof(System.Drawing.Rectangle)));
            sBrush.Dispose();
        }
    }
}
