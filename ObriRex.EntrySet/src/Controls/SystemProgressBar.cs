using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using ObriRex.EntrySet.Controls.ScrollBarInternal;
using ObriRex.EntrySet.Design;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Controls {
    /// <summary>
    /// Displays progress using a windows visual styles aware system progress bar.
    /// </summary>
    /// <seealso cref="T:ObriRex.EntrySet.Controls.SystemProgressBar" />
    [DefaultEvent("Click")]
    [ToolboxBitmap(typeof(ColorPicker), "EntrySet_Controls.bmp")]
    [DefaultProperty("")]
    [LicenseProvider(typeof(LicenseKit.EncryptedLicenseProvider))]
    [ToolboxItem(true)]
    [DefaultMember("")]
    [Serializable()]
    public class SystemProgressBar : Control {

        private int m_Minimum;
        private int m_Value;
        private int m_Maximum = 100;
        private int m_Step = 1;
        private SystemProgressBarOrientation m_Orientation;

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemProgressBar"/> class.
        /// </summary>
        public SystemProgressBar() {
            RuntimeEngine.Run(this.GetType(), this);
            // The frame and the chunk are drawn in two passes, so double buffering keeps the bar
            // from flickering between them.
            SetStyle(ControlStyles.DoubleBuffer, true);
            // This style must be set before the transparent BackColor below is assigned. Windows
            // Forms rejects a transparent BackColor without it.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            // The bar never takes focus from the keyboard or the mouse.
            SetStyle(ControlStyles.Selectable, false);
            this.BackColor = Color.Transparent;
            this.Size = new Size(100, 12);
        }

        /// <summary>
        /// Advances the current position of the progress bar by the specified amount.
        /// </summary>
        /// <param name="value">Increment value.</param>
        public void Increment(int value) {
            // This goes through the Value setter, so the result is clamped to the range. A
            // negative argument moves the bar back.
            this.Value += value;
        }

        /// <summary>
        /// Advances the current position of the progress bar by the amount of the <see cref="Step"/> property.
        /// </summary>
        public void PerformStep() {
            // Like Increment, the result is clamped by the Value setter.
            this.Value += Step;
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Paint" /> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.PaintEventArgs" /> that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            if (RuntimeEngine.EvalEnd) {
                return;
            }
            // The themed renderer is used only when visual styles are both enabled and supported.
            // Otherwise the classic 3D border and Highlight fill are drawn.
            if (ThemeFactory.VisualStylesEnabled && ThemeFactory.VisualStylesSupported) {
                if (this.m_Orientation == SystemProgressBarOrientation.Horizontal) {
                    ThemeFactory.DrawProgressBar(e.Graphics,
                        new Rectangle(0, 0, this.Width, this.Height),
                        new Rectangle(0, 0, this.Width, this.Height),
                        ProgressBarStates.Normal,
                        ProgressBarParts.Bar);
                    // Fraction of the range that is filled. The chunk is inset 3 px on each side of
                    // the themed frame. For example, Value 50, Maximum 100 and Width 106 give (106
                    // - 6) * 0.5 = 50 px of chunk.
                    float percentageHor = (float)(this.Value - this.Minimum) / (float)(this.Maximum - this.Minimum);
                    int wHor = (int)((this.Width - 6) * percentageHor);
                    ThemeFactory.DrawProgressBar(e.Graphics,
                        new Rectangle(3, 3, wHor, this.Height - 6),
                        new Rectangle(3, 3, wHor, this.Height - 6),
                        ProgressBarStates.Normal,
                        ProgressBarParts.Chunk);
                } else {
                    ThemeFactory.DrawProgressBar(e.Graphics,
                        new Rectangle(0, 0, this.Width, this.Height),
                        new Rectangle(0, 0, this.Width, this.Height),
                        ProgressBarStates.Normal,
                        ProgressBarParts.BarVert);
                    float percentageVer = (float)(this.Value - this.Minimum) / (float)(this.Maximum - this.Minimum);
                    int hVer = (int)((this.Height - 6) * percentageVer);
                    // The vertical chunk grows upward from the bottom edge. For example, Height
                    // 106 and hVer 50 put its top at 106 - 3 - 50 = 53.
                    ThemeFactory.DrawProgressBar(e.Graphics,
                        new Rectangle(3, this.Height - 3 - hVer, this.Width - 6, hVer),
                        new Rectangle(3, this.Height - 3 - hVer, this.Width - 6, hVer),
                        ProgressBarStates.Normal,
                        ProgressBarParts.ChunkVert);
                }
            } else {
                if (this.m_Orientation == SystemProgressBarOrientation.Horizontal) {
                    ControlPaint.DrawBorder3D(e.Graphics, 0, 0, this.Width, this.Height, Border3DStyle.SunkenOuter);
                    float percentage = (float)(this.Value - this.Minimum) / (float)(this.Maximum - this.Minimum);
                    // Without visual styles the sunken 3D border takes 2 px per side, so the fill
                    // is inset by 2. For example, Width 104 at 25% gives 25 px.
                    int w = (int)((this.Width - 4) * percentage);
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, new Rectangle(2, 2, w, this.Height - 4));
                } else {
                    ControlPaint.DrawBorder3D(e.Graphics, 0, 0, this.Width, this.Height, Border3DStyle.SunkenOuter);
                    float percentage = (float)(this.Value - this.Minimum) / (float)(this.Maximum - this.Minimum);
                    int h = (int)((this.Height - 4) * percentage);
                    // The fill is anchored to the bottom, as in the themed vertical branch.
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, new Rectangle(2, this.Height - 2 - h, this.Width - 4, h));
                }
            }
        }

        /// <summary>
        /// Gets or sets the maximum value of the range of the control.
        /// </summary>
        /// <returns>The maximum value of the range of the control. The default is 100.</returns>
        [Description("Gets or sets the maximum value of the range of the control.")]
        [Category("Behavior")]
        [DefaultValue(100)]
        public int Maximum {
            get { return this.m_Maximum; }
            set {
                // There is no check against Minimum or the current Value. The setter only stores
                // the value and repaints.
                this.m_Maximum = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the minimum value of the range of the control.
        /// </summary>
        /// <returns>The lower bound of the range this <see cref="SystemProgressBar" /> is working with. The default is 0.</returns>
        [Category("Behavior")]
        [Description("Gets or sets the minimum value of the range of the control.")]
        [DefaultValue(0)]
        public int Minimum {
            get { return this.m_Minimum; }
            set {
                this.m_Minimum = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the amount by which a call to the <see cref="PerformStep"/> method increases the current position of the progress bar.
        /// </summary>
        /// <returns>The amount by which a call to the <see cref="PerformStep"/> method increases the current position of the progress bar. The default is 1 if not otherwise initialized.</returns>
        [Category("Behavior")]
        [Description("Gets or sets the amount by which a call to the PerformStep method increases the current position of the progress bar.")]
        [DefaultValue(1)]
        public int Step {
            get { return this.m_Step; }
            set {
                // Step only feeds PerformStep and is not clamped. A zero step leaves the bar
                // unchanged, and a negative one moves it back.
                this.m_Step = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the current position of the progress bar.
        /// </summary>
        /// <returns>The current position of the progress bar.</returns>
        [Description("Gets or sets the current position of the progress bar.")]
        [DefaultValue(0)]
        [Category("Behavior")]
        public int Value {
            get { return this.m_Value; }
            set {
                // Values above Maximum or below Minimum are clamped. Changing Maximum or Minimum
                // later does not re-clamp a value that is already stored.
                if (value > this.m_Maximum) {
                    this.m_Value = this.m_Maximum;
                }
                else if (value < this.m_Minimum) {
                    this.m_Value = this.m_Minimum;
                }
                else {
                    this.m_Value = value;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the orientation of the progress bar.
        /// </summary>
        /// <value>The orientation.</value>
        [DefaultValue(SystemProgressBarOrientation.Horizontal)]
        [RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [Description("Gets or sets the orientation of the progress bar.")]
        [Category("Appearance")]
        public SystemProgressBarOrientation Orientation {
            get { return this.m_Orientation; }
            set {
                // Width and Height swap only on a real change of orientation. Assigning the
                // current orientation again leaves the size alone.
                if (value != this.m_Orientation) {
                    if (value == SystemProgressBarOrientation.Vertical) {
                        int width = this.Width;
                        this.Width = this.Height;
                        this.Height = width;
                    } else {
                        int height = this.Height;
                        this.Height = this.Width;
                        this.Width = height;
                    }
                }
                // The field is set after the resize. The Invalidate below then repaints with the
                // new orientation.
                this.m_Orientation = value;
                this.Invalidate();
            }
        }
    }
}
