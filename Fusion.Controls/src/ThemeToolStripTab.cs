/*
 * Draws a tool strip button as a themed tab: a vertical gradient fill, switched to hover colours
 * with a rounded border while the mouse is over it, and the image centred on top. MouseEnter and
 * MouseLeave set a shared hover flag and invalidate the item, so the paint handler, which reads
 * that flag, redraws in the new state. The image is drawn through a temporary icon handle that is
 * released with user32's DestroyIcon afterwards. As with the strip, handlers are attached before
 * the licence is validated.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Fusion.Controls
{
    [LicenseProviderAttribute(typeof(SerialLicenceProvider))]
    public class ThemeToolStripTab : ToolStripButton
    {
		#region constructor / dispose

		public ThemeToolStripTab()
	 		: base()
		{
			InitializeComponent();
            _License = LicenseManager.Validate(typeof(ThemeToolStripTab), this);
        }

        private License _License ;
      
        #endregion


        #region Appearance
        private bool _HoverOver;
        private void CustomToolStripTab_Paint(object sender, PaintEventArgs e)
        {
            if (ThemeManager.Instance.CurrentTheme == null)
            {
                return;
            }
            // Shrinking by one pixel keeps the right and bottom strokes of the border inside the
            // clip area; a 24x24 clip becomes 23x23.
            Rectangle r = e.ClipRectangle ;
            r.Width-=1;
            r.Height-=1;
            if (_HoverOver)
            {
                // An empty rectangle is skipped because LinearGradientBrush throws on zero width
                // or height, which happens when the clip was one pixel wide or high.
                if (r.Width != 0 && r.Height != 0)
                {
                    e.Graphics.FillRectangle(
                    new LinearGradientBrush(
                    r,
                    ThemeManager.Instance.CurrentTheme.BackColorHover,
                    ThemeManager.Instance.CurrentTheme.BackColorBottomHover,
                    90),r);
                }
                // Anti-aliasing is switched on only for the rounded border and reset afterwards,
                // so later drawing on this Graphics is not smoothed.
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				GraphicsPath path = Utility.Graphics.RoundedRectangle.Create(r, 2);
				e.Graphics.DrawPath(new Pen(ThemeManager.Instance.CurrentTheme.BorderColor), path);
                e.Graphics.SmoothingMode = SmoothingMode.Default;

            }
            else if (r.Width != 0 && r.Height != 0)
            {
                e.Graphics.FillRectangle(
                new LinearGradientBrush(
                r,
                ThemeManager.Instance.CurrentTheme.BackColor,
                ThemeManager.Instance.CurrentTheme.BackColorBottom,
                90)
                , r);
            }
            if (this.Image != null) {
                // The image must be a Bitmap; any other Image type makes this cast throw.
                Bitmap b = (Bitmap) this.Image;
                // Integer division centres the image: with r 23 wide and a 16-pixel image, x is
                // r.X plus 3.
                int x = r.X + ((r.Width - b.Width) /2);
                int y = r.Y + ((r.Height - b.Height) /2);
                // GetHicon creates an unmanaged handle that Icon.FromHandle does not take
                // ownership of, so the finally block must free it even if drawing fails.
                IntPtr hIcon = b.GetHicon();
                try
                {
                    using (Icon icon = Icon.FromHandle(hIcon))
                    {
                        e.Graphics.DrawIcon(icon,x,y);
                    }
                }
                finally
                {
                    try
                    {
                        DestroyIcon(hIcon);
                    }
                    catch (TypeLoadException)
                    {
                        // Mono has no DestroyIcon; there the handle is not freed.
                    }
                }
            }
        }

        /// <summary>
        /// Frees the icon handle created by GetHicon.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        private void CustomToolStripTab_MouseLeave(object sender, EventArgs e)
        {
            // Clearing the flag and invalidating makes the next paint use the normal colours
            // without a border.
            _HoverOver = false;
            this.Invalidate();
        }

        private void CustomToolStripTab_MouseEnter(object sender, EventArgs e)
        {
            // Setting the flag and invalidating makes the next paint use the hover colours and
            // border.
            _HoverOver = true;
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.MouseLeave += new System.EventHandler(this.CustomToolStripTab_MouseLeave);
            this.MouseEnter += new System.EventHandler(this.CustomToolStripTab_MouseEnter);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CustomToolStripTab_Paint);
        }
        #endregion
    }
}
