/*
 * Draws one tab header as a small owner-painted control with a slanted right edge. It switches
 * between a brighter look when selected and a flatter look when not. The constructor validates a
 * license and turns on self-painting with double buffering. The Selected and Text setters only
 * store their value and invalidate, so all drawing happens in the Paint handler. Any resize is
 * snapped back to 80 by 14 pixels, and the paint geometry is laid out around that size.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;

namespace Fusion.Controls
{
    /// <summary>
    /// LicenseManager.Validate in the constructor looks up the provider named in this attribute for
    /// this type.
    /// </summary>
    [global::System.ComponentModel.LicenseProvider(typeof(SerialLicenceProvider))]
    public class TabContainerHeaderItemControl : UserControl
    {
        private bool _Selected = true;
        private string _Text = string.Empty;
        private System.ComponentModel.License _License;
        private System.ComponentModel.IContainer components = null;

        public TabContainerHeaderItemControl()
        {
            InitializeComponent();
             // Validate throws a LicenseException when the provider grants no license, so
             // construction stops before the paint styles below are set.
             _License = System.ComponentModel.LicenseManager.Validate(typeof(TabContainerHeaderItemControl), this);

            // The control paints everything itself in the Paint handler and skips the separate
            // background erase. It draws through an off-screen buffer, which avoids flicker each
            // time Selected or Text invalidates.
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Edge colors of the selected tab; the left edge and the slanted right edge fade from the
        /// light color at the top to the dark color at the bottom.
        /// </summary>
        private Color _LightEdge = Color.FromArgb(114, 114, 144);
        private Color _DarkEdge = Color.FromArgb(30, 30, 30);

        private Color _LightEdgeNotSelected = Color.FromArgb(67, 67, 67);
        private Color _DarkEdgeNotSelected = Color.FromArgb(30, 30, 30);

        /// <summary>
        /// Background gradient colors; the Paint handler fills only the upper half of the tab with
        /// them, starting 2 pixels down.
        /// </summary>
        private Color _TopBackground = Color.FromArgb(60, 60, 60);
        private Color _BottomBackground = Color.FromArgb(11, 11, 11);

        private Color _TopBackgroundNotSelected = Color.FromArgb(45, 45, 45);
        private Color _BottomBackgroundNotSelected = Color.FromArgb(11, 11, 11);

        public bool Selected
        {
            get { return _Selected; }
            set
            {
                _Selected = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The value is kept in _Text instead of the base property, and the Paint handler draws
        /// that value itself. Setting it invalidates so the new text shows on the next paint.
        /// </summary>
        public override string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                _Text = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Forces the size back to 80 by 14 whenever it changes, so sizes set by the designer or by
        /// layout are overridden. The nested change this raises sets the same values again and then
        /// stops.
        /// </summary>
        private void TabContainerHeaderItemControl_SizeChanged(object sender, EventArgs e)
        {
            this.Width = 80;
            this.Height = 14;
        }

        private void TabContainerHeaderItemControl_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void TabContainerHeaderItemControl_MouseUp(object sender, MouseEventArgs e)
        {

        }


        private void TabContainerHeaderItemControl_Paint(object sender, PaintEventArgs e)
        {
            // The fill area starts 2 pixels down and is shortened by the height to leave room for
            // the slanted right edge. It covers only the upper half, so at 80 by 14 it becomes (0,
            // 2, 66, 7).
            Rectangle mainBackgroundRectangle = this.ClientRectangle;
            mainBackgroundRectangle.Y += 2;
            mainBackgroundRectangle.Width -= this.Height;
            mainBackgroundRectangle.Height = mainBackgroundRectangle.Height / 2;

            if (Selected)
            {
                e.Graphics.FillRectangle(new System.Drawing.Drawing2D.LinearGradientBrush(mainBackgroundRectangle, _TopBackground, _BottomBackground, 90), mainBackgroundRectangle);

                

                // One vertical gradient, from y 1 to the bottom, is shared by the left edge and
                // the slanted right edge so both fade the same way.
                Point topLeftSide = new Point(1, 1);
                Point bottomLeftSide = new Point(1, this.Height);
                System.Drawing.Drawing2D.LinearGradientBrush leftSideLinearGradient = new System.Drawing.Drawing2D.LinearGradientBrush(topLeftSide, bottomLeftSide, _LightEdge, _DarkEdge);
                
                // Draw left side
                e.Graphics.FillRectangle(leftSideLinearGradient, topLeftSide.X, topLeftSide.Y, 1, this.Height);

                // Draw top
                e.Graphics.DrawLine(new Pen(_LightEdge, 2), 1, 1, this.Width - this.Height + 1, 1);

                // Draw right side
                Point topRight = new Point(this.Width - this.Height -1, 0);
                // The four corners form a 2-pixel-wide band that leans right from top to bottom;
                // at 80 by 14 they are (65,0), (67,0), (81,14) and (79,14).
                Point topRight1 = new Point(this.Width - this.Height + 1, 0);
                Point bottomRight = new Point(this.Width + 1, this.Height);
                Point bottomRight1 = new Point(this.Width - 1, this.Height);
                e.Graphics.FillPolygon(leftSideLinearGradient, new Point[] { topRight, topRight1, bottomRight, bottomRight1 });
            }
            else
            {
                e.Graphics.FillRectangle(new System.Drawing.Drawing2D.LinearGradientBrush(mainBackgroundRectangle, _TopBackgroundNotSelected, _BottomBackgroundNotSelected, 90), mainBackgroundRectangle);

                // The unselected tab draws the same outline as plain 2-pixel lines in a single
                // color: left edge, top edge, then the slanted right edge.
                e.Graphics.DrawLine(new Pen(_LightEdgeNotSelected, 2), 1, 1, 1, this.Height);
                e.Graphics.DrawLine(new Pen(_LightEdgeNotSelected, 2), 1, 1, this.Width - this.Height + 1, 1);
                e.Graphics.DrawLine(new Pen(_LightEdgeNotSelected, 2), this.Width - this.Height, 0f, this.Width, this.Height);
            }

            // The text is drawn in white at a fixed offset of 24, 2 in both states, after the
            // shape so it lies on top.
            e.Graphics.DrawString(_Text, this.Font, new System.Drawing.SolidBrush(Color.White), 24, 2);
        }

        private void TabContainerHeaderItemControl_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TabContainerHeaderItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TabContainerHeaderItemControl";
            this.Size = new System.Drawing.Size(81, 25);
            this.Load += new System.EventHandler(this.TabContainerHeaderItemControl_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TabContainerHeaderItemControl_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabContainerHeaderItemControl_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TabContainerHeaderItemControl_MouseUp);
            this.SizeChanged += new System.EventHandler(this.TabContainerHeaderItemControl_SizeChanged);
            this.ResumeLayout(false);
        }

    }
}
