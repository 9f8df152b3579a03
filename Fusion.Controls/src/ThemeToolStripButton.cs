/*
 * A tool strip button that paints itself from ThemeManager's current theme. On paint it fills a
 * vertical gradient, outlines a rounded border, then draws an image and, for text display styles,
 * shadowed text. Mouse enter and leave toggle a hover flag and invalidate the item, so the next
 * paint uses the theme's hover colours. The image comes from one of three properties, chosen by
 * the owning ThemeToolStrip's size mode. It is drawn through a native icon handle that is released
 * afterwards. The constructor wires the handlers before LicenseManager validates the type.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


using System.ComponentModel;
using System.Runtime.InteropServices;
using Utility.Graphics;

namespace Fusion.Controls
{
	/// <summary>
	/// custom toolstrip button.
	/// </summary>
	[ToolboxBitmap("e:\\projects\\fusion\\fusion.controls\\resources\\ToolboxThemeToolStripButton.bmp")]
    [LicenseProvider(typeof(SerialLicenceProvider))]
	public class ThemeToolStripButton : ToolStripButton
	{

		/// <summary>
		/// Licence returned by LicenseManager.Validate in the constructor.
		/// </summary>
		private License _License;
        /// <summary>
        /// One image per toolbar size mode; DrawImage casts the chosen one to Bitmap, so each must
        /// be a Bitmap or null.
        /// </summary>
        private Image _NormalImage;
        private Image _LargeImage;
        private Image _ExtraLargeImage;
        /// <summary>
        /// True between MouseEnter and MouseLeave; selects the hover colour set during paint.
        /// </summary>
        private bool _HoverOver;
      
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image NormalImage
        {
            get { return this._NormalImage; }
            set { this._NormalImage = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image LargeImage
        {
            get { return this._LargeImage; }
            set { this._LargeImage = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image ExtraLargeImage
        {
            get { return this._ExtraLargeImage; }
            set { this._ExtraLargeImage = value; }
        }
       
		/// <summary>
		/// Handlers are wired first; Validate then throws a LicenseException if no licence can be
		/// granted.
		/// </summary>
		public ThemeToolStripButton()
		{
            this.InitializeComponent();
			this._License = LicenseManager.Validate(typeof (ThemeToolStripButton), this);
		}

        /// <summary>
        /// Without a current theme, only the image is drawn into the clip rectangle, with no
        /// gradient, border or text.
        /// </summary>
        private void CustomToolStripButton_Paint(object sender, PaintEventArgs e)
        {
            if (ThemeManager.Instance.CurrentTheme == null)
            {
                DrawImage(e.Graphics, e.ClipRectangle);
                return;
            }
            Rectangle rect = e.ClipRectangle;
            // Shrinking by one pixel keeps the right and bottom border lines inside the clip; a
            // 24x24 clip gives a 23x23 outline.
            rect.Width -= 1; rect.Height -= 1;
            if (this._HoverOver == true)
            {
                // LinearGradientBrush throws for a zero width or height, so a one-pixel clip skips
                // the fill but still gets the border.
                if (rect.Width != 0 && rect.Height != 0)
                {
                    // The 90 degree angle runs the gradient from BackColorHover at the top to
                    // BackColorBottomHover at the bottom.
                    e.Graphics.FillRectangle(new LinearGradientBrush(rect, ThemeManager.Instance.CurrentTheme.BackColorHover, ThemeManager.Instance.CurrentTheme.BackColorBottomHover, 90.0f), rect);
                }
                // Antialiasing is on only for the rounded outline, then reset so it does not carry
                // into later drawing.
                e.Graphics.SmoothingMode =System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                // Rounded outline with a corner value of 2, built to the shrunken rectangle.
                System.Drawing.Drawing2D.GraphicsPath path = RoundedRectangle.Create(rect, 2);
                e.Graphics.DrawPath(new Pen(ThemeManager.Instance.CurrentTheme.BorderColorHover), path);
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            }
            else
            {
                if (rect.Width != 0 && rect.Height != 0)
                {
                    e.Graphics.FillRectangle(new LinearGradientBrush(rect, ThemeManager.Instance.CurrentTheme.BackColor, ThemeManager.Instance.CurrentTheme.BackColorBottom, 90.0f), rect);
                }
                e.Graphics.SmoothingMode =System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                System.Drawing.Drawing2D.GraphicsPath path = RoundedRectangle.Create(rect, 2);
                e.Graphics.DrawPath(new Pen(ThemeManager.Instance.CurrentTheme.BorderColor), path);
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            }
            // Restores the full clip size so the image and text are positioned in the whole area.
            rect.Width += 1; rect.Height += 1;
            DrawImage(e.Graphics, rect);
            // Text is drawn only for Text and ImageAndText styles, antialiased and with the
            // theme's shadow colour.
            if (this.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText || this.DisplayStyle == ToolStripItemDisplayStyle.Text)
            {
                DrawText(e.Graphics, rect, this.Margin, this.Text, this.Font, this.TextAlign, ThemeManager.Instance.CurrentTheme.ForeColor, ThemeManager.Instance.CurrentTheme.ForeColorShadow, true, true);
            }
        }

        private void DrawImage(Graphics g, Rectangle rc)
        {
            if (this.DisplayStyle == ToolStripItemDisplayStyle.Image || this.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
            {
                // The size mode comes from the owning ThemeToolStrip; with any other owner no image is drawn.
                ThemeToolStrip toolstrip = this.Owner as ThemeToolStrip;
                if (toolstrip == null)
                {
                    return;
                }
                Bitmap b = null;
                // A size mode outside these three cases leaves b null, so nothing is drawn.
                switch (toolstrip.ToolbarSizeMode)
                {
                    case ThemeToolStrip.ToolbarSize.Normal:
                        b = (Bitmap)NormalImage; break;
                    case ThemeToolStrip.ToolbarSize.Large:
                        b = (Bitmap)LargeImage; break;
                    case ThemeToolStrip.ToolbarSize.ExtraLarge:
                        b = (Bitmap)ExtraLargeImage; break;
                }
                if (b != null)
                {
                    // GetHicon creates a native handle that Icon.FromHandle does not take
                    // ownership of, so disposing the Icon leaves it alive; the finally block
                    // destroys it.
                    IntPtr hIcon = b.GetHicon();
                    try
                    {
                        using (Icon icon = Icon.FromHandle(hIcon))
                        {
                            DrawImage(g, rc, this.Margin, icon, this.ImageAlign);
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
        }

        /// <summary>
        /// Positions text from its measured size for the three Middle alignments, relative to 0
        /// rather than rc.X and rc.Y. Any other alignment leaves it at (0,0). For example, centring
        /// a 50-wide string in an 80-wide rectangle gives X = 15.
        /// </summary>
        private static void DrawText(System.Drawing.Graphics g, System.Drawing.Rectangle rc, Padding padding, string text, System.Drawing.Font font, ContentAlignment align, System.Drawing.Color color, System.Drawing.Color shadowColor, bool antiAlias, bool shadow)
        {
            if (g == null)
            {
                throw new ArgumentNullException();
            }
            int X = 0, Y = 0;
            SizeF size = g.MeasureString(text, font);
            if (align == ContentAlignment.MiddleCenter)
            {
                X = (rc.Width - (int)size.Width) / 2;
                Y = (rc.Height - (int)size.Height) / 2;
            }
            else if (align == ContentAlignment.MiddleLeft)
            {
                X = padding.Left + 4;
                Y = (rc.Height - (int)size.Height) / 2;
            }
            else if (align == ContentAlignment.MiddleRight)
            {
                X = rc.Width - (int)size.Width - (padding.Right + 4);
                Y = (rc.Height - (int)size.Height) / 2;
            }
            g.SmoothingMode = antiAlias ? System.Drawing.Drawing2D.SmoothingMode.AntiAlias : System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            // The shadow is drawn first, one pixel down and right, so the main text lands on top
            // of it.
            if (shadow)
                g.DrawString(text, font, new SolidBrush(shadowColor), X + 1, Y + 1);
            g.DrawString(text, font, new SolidBrush(color), X, Y);
        }

        /// <summary>
        /// Places the icon for the three Middle alignments; any other alignment draws it at (0,0).
        /// For example, a 16x16 icon centred in a 24x24 rectangle at the origin lands at (4,4).
        /// MiddleLeft uses padding.Left plus 4 without adding rc.X.
        /// </summary>
        private static void DrawImage(Graphics g, Rectangle rc, Padding padding, System.Drawing.Icon icon, ContentAlignment align)
        {
            if (g == null)
            {
                throw new ArgumentNullException();
            }
            int X = 0, Y = 0;
            if (align == ContentAlignment.MiddleLeft)
            {
                X = padding.Left + 4;
                Y = rc.Y + (rc.Height - icon.Height) / 2;
            }
            else if (align == ContentAlignment.MiddleCenter)
            {
                X = rc.X + (rc.Width - icon.Width) / 2;
                Y = rc.Y + (rc.Height - icon.Height) / 2;
            }
            else if (align == ContentAlignment.MiddleRight)
            {
                X = rc.X + rc.Width - (padding.Right + 4);
                Y = rc.Y + (rc.Height - icon.Height) / 2;
            }
            // High-speed smoothing is set before the icon is drawn.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            g.DrawIcon(icon, X, Y);
        }

        /// <summary>
        /// Clears the hover flag and invalidates so the button repaints with normal colours.
        /// </summary>
        private void CustomToolStripButton_MouseLeave(object sender, EventArgs e)
        {
            this._HoverOver = false;
            this.Invalidate();
        }

        /// <summary>
        /// Sets the hover flag and invalidates so the button repaints with hover colours.
        /// </summary>
        private void CustomToolStripButton_MouseEnter(object sender, EventArgs e)
        {
            this._HoverOver = true;
            this.Invalidate();
        }

        /// <summary>
        /// Only defers to the base; the image properties are not disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Native release for handles from Bitmap.GetHicon. Where user32 is unavailable, the call
        /// raises TypeLoadException, which DrawImage catches.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool DestroyIcon(IntPtr hIcon);

        #region Component Designer generated code
        /// <summary>
        ///	Required method for Designer support - do not modify 
        ///	the contents of this method with the code editor.
        ///	</summary>
        private void InitializeComponent()
        {
            // 
            // CustomToolStripButton
            // 
            this.MouseLeave += new System.EventHandler(this.CustomToolStripButton_MouseLeave);
            this.MouseEnter += new System.EventHandler(this.CustomToolStripButton_MouseEnter);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CustomToolStripButton_Paint);

        }
        #endregion
	}

   
}
