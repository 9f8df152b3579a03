/*
 * Draws a custom dark button with a glossy top half, hover and pressed tints, optional text, image
 * and check box, and a translucent overlay when disabled. Property setters and mouse handlers only
 * change state fields and call Invalidate, and the Paint handler rebuilds the whole picture from
 * those fields on every paint. Brushes and the border pen are created lazily on the first paint
 * from the current size and kept in fields. A size change clears the four background brushes so
 * the next paint builds them for the new size. DialogResult only picks the hover tint: OK gives
 * green, anything else red.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Fusion.Controls
{
    public class ThemeButton : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DialogResult _DialogResult;

        public ThemeButton()
        {
            InitializeComponent();

            // The control paints itself in ActButton_Paint, skips the separate background erase,
            // and draws through an off-screen buffer so repeated invalidation from mouse moves
            // does not flicker.
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint |
                 System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
                 System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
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
            // ThemeButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ThemeButton";
            this.Size = new System.Drawing.Size(159, 48);
            this.Load += new System.EventHandler(this.ActButton_Load);
            this.MouseLeave += new System.EventHandler(this.ActButton_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ActButton_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ActButton_MouseDown);
            this.MouseHover += new System.EventHandler(this.ActButton_MouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ActButton_MouseUp);
            this.SizeChanged += new System.EventHandler(this.ActButton_SizeChanged);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Used only to choose the hover color in the Paint handler; OK selects the green tint and
        /// every other value selects the red one.
        /// </summary>
        public System.Windows.Forms.DialogResult DialogResult {
            get { return _DialogResult; } 
            set 
            {
                _DialogResult = value;
                this.Invalidate();
            } 
        }

        private SolidBrush _WhiteBrush = new SolidBrush(Color.White);
        private Color _TopEdgeColor = Color.FromArgb(140, 140, 140);
        private Color _BottomEdgeColor = Color.FromArgb(32, 32, 32);
        private Color _BorderColor = Color.FromArgb(58, 58, 58);
        /// <summary>
        /// The bottom color of each tint has an alpha of 0, so the hover and pressed gradients fade
        /// out across the button and let the gloss underneath show through.
        /// </summary>
        private Color _TopPressedEdgeColor = Color.FromArgb(64, 255, 255, 255);
        private Color _BottomPressedEdgeColor = Color.FromArgb(0, 255, 255, 255);
        private Color _TopHoverRedEdgeColor = Color.FromArgb(255, 177, 51, 0);
        private Color _BottomHoverRedEdgeColor = Color.FromArgb(0, 160, 122, 106);
        private Color _TopHoverGreenEdgeColor = Color.FromArgb(255, 51, 177, 0);
        private Color _BottomHoverGreenEdgeColor = Color.FromArgb(0, 122, 160, 106);
        /// <summary>
        /// Semi-transparent black, painted last over the fill area when the control is disabled,
        /// dims the finished button.
        /// </summary>
        private Color _DisabledColor = Color.FromArgb(150, 0, 0, 0);

       
        /// <summary>
        /// Cached brushes stay null until the first paint, which builds them from the rectangle in
        /// use at that moment.
        /// </summary>
        private System.Drawing.Drawing2D.LinearGradientBrush _BackgroundBrush;
        private System.Drawing.Drawing2D.LinearGradientBrush _PressedBackgroundBrush;
        private System.Drawing.Drawing2D.LinearGradientBrush _HoverRedBackgroundBrush;
        private System.Drawing.Drawing2D.LinearGradientBrush _HoverGreenBackgroundBrush;
        private System.Drawing.SolidBrush _DisabledBrush;
        private Image _Image;
        private bool _CheckVisible;
        private bool _Checked;
        /// <summary>
        /// Text is kept here rather than in the base property; it starts as "Text", and the Paint
        /// handler draws nothing when it is null or empty.
        /// </summary>
        private string _Text = "Text";
        private Color _TextColor = Color.White;
        private Color _TextColorBottom = Color.LightGray;
        private ContentAlignment _ImageAlignment = ContentAlignment.MiddleCenter;
        private ContentAlignment _TextAlignment = ContentAlignment.MiddleCenter;
        private System.Drawing.Drawing2D.LinearGradientBrush _TextBrush;
        private Pen _BorderPen;

        public Image Image
        {
            get { return _Image; }
            set 
            {
                _Image = value;
                this.Invalidate();
            }
        }

        public bool CheckVisible
        {
            get { return _CheckVisible; }
            set 
            {
                _CheckVisible = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Checked is also flipped on every mouse up, whether or not the check box is visible.
        /// </summary>
        public bool Checked
        {
            get { return _Checked; }
            set 
            {
                _Checked = value; 
                this.Invalidate();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Bindable(true), Browsable(true)]
        public override string Text
        {
            get { return _Text; }
            set 
            {
                _Text = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Only MiddleCenter, MiddleLeft and MiddleRight position the text; with any other value
        /// the Paint handler draws no text at all.
        /// </summary>
        public ContentAlignment TextAlignment
        {
            set
            { 
                _TextAlignment = value;
                this.Invalidate();
            }

            get { return _TextAlignment; }
        }

        /// <summary>
        /// Only the three middle alignments are handled; any other value leaves the image at the
        /// top-left corner, 0, 0.
        /// </summary>
        public ContentAlignment ImageAlignment
        {
            set 
            { 
                _ImageAlignment = value;
                this.Invalidate();
            }

            get { return _ImageAlignment; }
        }

        private void ActButton_Paint(object sender, PaintEventArgs e)
        {
            if(e.Graphics == null)
            {
                return;
            }

            
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;

            // The rectangle is inset by one pixel on the top and left so the 2-pixel border falls
            // inside the client area; for the default 159 by 48 it is (1, 1, 158, 47).
            Rectangle mainBackgroundRectangle = this.ClientRectangle;
            mainBackgroundRectangle.X += 1;
            mainBackgroundRectangle.Y += 1;
            mainBackgroundRectangle.Width -= 1;
            mainBackgroundRectangle.Height -= 1;

            if (_BorderPen == null)
            {
                _BorderPen  = new Pen(_BorderColor, 2f);
            }
            e.Graphics.DrawRectangle(_BorderPen, mainBackgroundRectangle);

            // Shrunk once more for the fill areas and the inner border, giving (1, 1, 157, 46) for
            // 159 by 48; the gloss half below is then 23 pixels tall.
            mainBackgroundRectangle.Width -= 1;
            mainBackgroundRectangle.Height -= 1;

            Rectangle topHalofMainBackgroundRectangle = mainBackgroundRectangle;
            topHalofMainBackgroundRectangle.Height = topHalofMainBackgroundRectangle.Height / 2;

            if (_BackgroundBrush == null)
            {
                // Built from the top half only, so the light-to-dark gloss spans just that half;
                // the 90-degree angle runs the gradient vertically.
                _BackgroundBrush = new System.Drawing.Drawing2D.LinearGradientBrush(topHalofMainBackgroundRectangle, _TopEdgeColor, _BottomEdgeColor, 90);
            }

            if (_PressedBackgroundBrush == null)
            {
                _PressedBackgroundBrush = new System.Drawing.Drawing2D.LinearGradientBrush(mainBackgroundRectangle, _TopPressedEdgeColor, _BottomPressedEdgeColor, 270);
            }

            if (_HoverRedBackgroundBrush == null)
            {
                _HoverRedBackgroundBrush = new System.Drawing.Drawing2D.LinearGradientBrush(mainBackgroundRectangle, _TopHoverRedEdgeColor, _BottomHoverRedEdgeColor, 270);
            }

            if (_HoverGreenBackgroundBrush == null)
            {
                _HoverGreenBackgroundBrush = new System.Drawing.Drawing2D.LinearGradientBrush(mainBackgroundRectangle, _TopHoverGreenEdgeColor, _BottomHoverGreenEdgeColor, 270);
            }

            // The text brush is not among the brushes reset in ActButton_SizeChanged, so it keeps
            // the rectangle from the first paint.
            if (_TextBrush == null)
            {
                _TextBrush = new System.Drawing.Drawing2D.LinearGradientBrush(mainBackgroundRectangle, _TextColor, _TextColorBottom, 270);
            }

            if (_DisabledBrush == null)
            {
                _DisabledBrush = new SolidBrush(_DisabledColor);
            }

            // Clearing to black gives the lower half, which the gloss does not cover, its dark
            // background. The later layers paint over it in this order: gloss, hover tint, pressed
            // tint, border, text, check box, image, disabled overlay.
            e.Graphics.Clear(Color.Black);
            e.Graphics.FillRectangle(_BackgroundBrush, topHalofMainBackgroundRectangle);


            // Hover and pressed tints stack, so a pressed button under the mouse gets both
            // overlays.
            if (_Hover && _DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                e.Graphics.FillRectangle(_HoverGreenBackgroundBrush, mainBackgroundRectangle);
            }
            else if (_Hover)
            {
                e.Graphics.FillRectangle(_HoverRedBackgroundBrush, mainBackgroundRectangle);
            }

            if (_Pressed)
            {
                e.Graphics.FillRectangle(_PressedBackgroundBrush, mainBackgroundRectangle);
            }

            e.Graphics.DrawRectangle(_BorderPen, mainBackgroundRectangle);

            if (!string.IsNullOrEmpty(Text))
            {
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                // The measured size centers the text: at width 159 with a 60-pixel-wide string, x
                // is (159 - 60) / 2 = 49.5. The left and right placements keep a 4-pixel margin.
                SizeF size = e.Graphics.MeasureString(Text, this.Font);
                switch (TextAlignment)
                {
                    case ContentAlignment.MiddleCenter:
                        e.Graphics.DrawString(Text, this.Font, _TextBrush, (this.Width - size.Width) / 2, (this.Height - size.Height) / 2);
                        break;
                    case ContentAlignment.MiddleLeft:
                        e.Graphics.DrawString(Text, this.Font, _TextBrush, 4, (this.Height - size.Height) / 2); 
                        break;
                    case ContentAlignment.MiddleRight:
                        e.Graphics.DrawString(Text, this.Font, _TextBrush, this.Width - size.Width - 4, (this.Height - size.Height) / 2);
                        break;
                }
            }

            if (_CheckVisible)
            {
                // The check box is a square inset 12 pixels from the fill rectangle, with a side
                // equal to the fill height minus 24; for 159 by 48 it is (13, 13, 22, 22).
                Rectangle checkBoxRectangle;
                checkBoxRectangle = mainBackgroundRectangle;
                checkBoxRectangle.X += 12;
                checkBoxRectangle.Y += 12;
                checkBoxRectangle.Height -= 24;
                checkBoxRectangle.Width = checkBoxRectangle.Height;
                e.Graphics.FillRectangle(_WhiteBrush, checkBoxRectangle);
                e.Graphics.DrawRectangle(_BorderPen, checkBoxRectangle);
                if (_Checked)
                {
                    // The tick runs from a point 60% down the left side to a joint 30% across near
                    // the bottom, then up to the top right. For the 22-pixel box the points are
                    // (15, 26), (19, 31) and (31, 15).
                    int defX = checkBoxRectangle.X + 2;
                    int defY = checkBoxRectangle.Y + (int)(checkBoxRectangle.Height * 0.6f);
                    int jointx = checkBoxRectangle.X + (int)(checkBoxRectangle.Width * 0.3f);
                    int jointy = checkBoxRectangle.Y + checkBoxRectangle.Height - 4;
                    int ghix = checkBoxRectangle.X + checkBoxRectangle.Width - 4;
                    int ghiy = checkBoxRectangle.Y + 2;
                    // Smoothing is switched on so the diagonal tick lines are anti-aliased; the
                    // setting stays in effect for the rest of this paint.
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    e.Graphics.DrawLine(_BorderPen, defX, defY, jointx, jointy);
                    e.Graphics.DrawLine(_BorderPen, jointx, jointy, ghix, ghiy);
                }
            }

            if (Image != null)
            {
                int imageX = 0;
                int imageY = 0;
                switch (ImageAlignment)
                {
                    case ContentAlignment.MiddleCenter:
                        // A 32 by 32 image on a 159 by 48 button lands at (63, 8) after integer
                        // division.
                        imageX = (this.Width - Image.Width) / 2;
                        imageY = (this.Height - Image.Height) / 2;
                        break;
                    case ContentAlignment.MiddleLeft:
                        imageX = 4; 
                        imageY = (this.Height - Image.Height) / 2;
                        break;
                    case ContentAlignment.MiddleRight:
                        imageX = this.Width - Image.Width - 4;
                        imageY = (this.Height - Image.Height) / 2;
                        break;
                }
                e.Graphics.DrawImage(Image, imageX, imageY);
            }

            
            if (!this.Enabled)
            {
                // The overlay covers the fill rectangle, not the outer border.
                e.Graphics.FillRectangle(_DisabledBrush, mainBackgroundRectangle);
            }
        }

        /// <summary>
        /// MouseHover fires only after the pointer rests over the control, so the tint appears
        /// after a short pause rather than on entry; MouseLeave clears it.
        /// </summary>
        private void ActButton_MouseHover(object sender, EventArgs e)
        {
            _Hover = true;
            this.Invalidate();
        }

        private void ActButton_MouseLeave(object sender, EventArgs e)
        {
            _Hover = false;
            this.Invalidate();
        }

        /// <summary>
        /// The pressed tint lasts until the matching MouseUp clears it.
        /// </summary>
        private void ActButton_MouseDown(object sender, MouseEventArgs e)
        {
            _Pressed = true;
            this.Invalidate();
        }

        private bool _Hover;
        private bool _Pressed;

        /// <summary>
        /// Releasing the mouse ends the pressed tint and toggles Checked directly, without the
        /// Checked setter; the single Invalidate repaints both changes.
        /// </summary>
        private void ActButton_MouseUp(object sender, MouseEventArgs e)
        {
            _Pressed = false;
            _Checked = !_Checked;
            this.Invalidate();
        }

        /// <summary>
        /// Dropping the four brushes tied to the old rectangle makes the next paint rebuild them at
        /// the new size; the text brush, border pen and disabled brush are kept.
        /// </summary>
        private void ActButton_SizeChanged(object sender, EventArgs e)
        {
            _BackgroundBrush = null;
            _HoverGreenBackgroundBrush = null;
            _HoverRedBackgroundBrush = null;
            _PressedBackgroundBrush = null;
            this.Invalidate();
        }

        private void ActButton_Load(object sender, EventArgs e)
        {

        }
    }
}
