/*
 * A small user-painted box that draws a square frame, a diagonal and a black filled triangle in
 * its lower-right half, with the light strokes in white or, while Hover is set, in the RGB color
 * 251,208,8. Mouse moves set the hover flag and force the arrow cursor, and leaving clears it. All
 * sizes and offsets are computed from Width and Height on each paint, and ResizeRedraw repaints
 * after a resize.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ObriRex.EntrySet.Lists.OutlookListInternal
{
    internal class OutlookListScrollBarBox : Control
    {
        private System.ComponentModel.Container components = null;


        public OutlookListScrollBarBox()
        {
            // Double buffering with AllPaintingInWmPaint and UserPaint draws everything in OnPaint
            // off-screen; ResizeRedraw repaints on every size change.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            InitializeComponent();
            BackColor = Color.Transparent;


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #region "Custom stuff"

        private bool m_Hover;

        public bool Hover
        {
            get { return m_Hover;}
            set { m_Hover = value;}
        }

        /// <summary>
        /// Neither mouse handler calls Invalidate, so a new Hover value appears at the next
        /// repaint.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
            m_Hover = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            m_Hover = false;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {

            // topPadding is used as the x offset and leftPadding as the y offset. For a 16 by 16
            // box both offsets are 2 and both rect sizes are 12.
            int topPadding = (this.Width / 4) -2;
            int leftPadding = (this.Height /4) -2;
            int rectHeight = ((this.Height / 2) +4);
            int rectWidth  = ((this.Width / 2) +4);

            // For 16 by 16 the corners are (12,4), (12,12), (4,12) and back to (12,4): the
            // lower-right triangle inside the inner frame. "+ +" is a unary plus, so the third x
            // is topPadding + 2.
            Point[] corners = 
					{
						new Point(topPadding + rectWidth-2, leftPadding + 2),
						new Point(topPadding + rectWidth-2, leftPadding + rectHeight-2),
						new Point(topPadding + + 2, leftPadding + rectHeight-2),
						new Point(topPadding + rectWidth-2, leftPadding + 2)
					};
            GraphicsPath path = new GraphicsPath(FillMode.Alternate);
            path.AddPolygon(corners);
            Region triangle = new Region(path);

            // The white brush is disposed and replaced when Hover is set, so only one brush is
            // live when the pen is built from it.
            Brush b = new SolidBrush(Color.White);
            if (Hover)
            {
                b.Dispose();
                b = new SolidBrush(Color.FromArgb(251, 208, 8));
            }


            Pen p = new Pen(b);

            // Three nested frames, each one pixel further in: light, black, light. For 16 by 16
            // they start at 2, 3 and 4.
            pe.Graphics.DrawRectangle(p, topPadding ,leftPadding, rectWidth, rectHeight);

            pe.Graphics.DrawRectangle(Pens.Black, topPadding+1, leftPadding+1, rectWidth-2, rectHeight-2);
            pe.Graphics.DrawRectangle(p, topPadding + 2, leftPadding+2, rectWidth-4, rectHeight-4);
            pe.Graphics.FillRegion(Brushes.Black, triangle);
            
            // The diagonal runs from the triangle's top-right corner to its bottom-left, tracing
            // its hypotenuse in the light color.
            pe.Graphics.DrawLine(p, topPadding + rectWidth-2, leftPadding+2, topPadding + 2, leftPadding +rectHeight-2);

            // Every GDI+ object created in this paint is disposed before it returns.
            p.Dispose();
            p = null;
            b.Dispose();
            triangle.Dispose();
            path.Dispose();



        }

        #endregion

    }
}
