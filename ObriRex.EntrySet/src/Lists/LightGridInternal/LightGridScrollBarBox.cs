/*
 * A small user-painted control. It draws a framed square with a black lower-right triangle and a
 * diagonal line. The light frame color switches from white to amber while the mouse is over it.
 * Mouse moves set the hover flag and force the arrow cursor, and leaving the control clears the
 * flag.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists.LightGridInternal
{
    internal class LightGridScrollBarBox : Control
    {
        private System.ComponentModel.Container components = null;

        public LightGridScrollBarBox()
        {
            // Double buffering plus AllPaintingInWmPaint and UserPaint make OnPaint draw
            // everything off-screen. ResizeRedraw repaints on resize, so the size-based geometry
            // follows.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            // This style must be on before BackColor is set to Transparent below; otherwise that
            // assignment throws an ArgumentException.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            this.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        private bool m_Hover = false;
        /// <summary>
        /// Setting Hover does not request a repaint; the new color appears on the next paint.
        /// </summary>
        public bool Hover
        {
            get { return m_Hover; }
            set { m_Hover = value; }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor.Current = Cursors.Arrow;
            m_Hover = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            m_Hover = false;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // The box is half the control's size plus 4, starting a quarter in minus 2. Example: a
            // 16x16 control gives x=y=2 and width=height=12.
            int x = this.Width / 4 - 2;
            int y = this.Height / 4 - 2;
            int heigth = this.Height / 2 + 4;
            int width = this.Width / 2 + 4;
            // The closed triangle covers the lower-right half inside the inner frame. With the
            // 16x16 example its points are (12,4), (12,12) and (4,12).
            Point[] pt = new Point[]{
                                       new Point(x+width-2,y+2),
                                       new Point(x+width-2,y+heigth-2),
                                       new Point(x+2,y+heigth-2),
                                       new Point(x+width-2,y+2)
                                   };
            System.Drawing.Drawing2D.GraphicsPath myPath = new System.Drawing.Drawing2D.GraphicsPath(System.Drawing.Drawing2D.FillMode.Alternate);
            myPath.AddPolygon(pt);
            Region re = new Region(myPath);
            Brush brush = new SolidBrush(Color.White);
            if (this.Hover) { brush.Dispose(); brush = new SolidBrush(Color.FromArgb(251, 208, 8)); }
            Pen p = new Pen(brush);
            // Three nested rectangles: an outer frame in the hover color, a black middle frame,
            // and an inner frame in the hover color.
            pe.Graphics.DrawRectangle(p, x, y, width, heigth);
            pe.Graphics.DrawRectangle(Pens.Black, x + 1, y + 1, width - 2, heigth - 2);
            pe.Graphics.DrawRectangle(p, x + 2, y + 2, width - 4, heigth - 4);
            pe.Graphics.FillRegion(Brushes.Black, re);
            // The diagonal runs along the triangle's hypotenuse, from top-right to bottom-left.
            pe.Graphics.DrawLine(p, x + width - 2, y + 2, x + 2, y + heigth - 2);
            // The created region, pen, brush and path are disposed here. The stock Pens.Black and
            // Brushes.Black are not.
            re.Dispose();
            p.Dispose();
            p = null;
            brush.Dispose();
            myPath.Dispose();
        }
    }
}
