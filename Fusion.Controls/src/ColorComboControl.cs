/*
 * A button that shows a chosen color as a strip under a painted letter, and opens a floating
 * palette window just below itself. The first click builds the palette and subscribes to its pick
 * event. A click while the palette is visible closes it and drops the reference, so each opening
 * builds a fresh palette. A pick stores the color as fully opaque, repaints and raises
 * ColorChanged.
 */
namespace Fusion.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Windows.Forms;

    public class ColorComboControl : Button
    {
        private const int BS_SPLITBUTTON = 0x0000000c;
        private ColorPaletteForm _Form;
        private System.ComponentModel.License _License;
        private System.Drawing.Color _Color = Color.White;
        private const int WM_NCLBUTTONDOWN = 0xa1;
        private ColorChangedEvent _ColorChanged;
        private System.ComponentModel.IContainer components;

        public ColorComboControl()
        {
            this.InitializeComponent();
            // Validation runs after InitializeComponent; if no license is granted, the constructor
            // throws.
            this._License = LicenseManager.Validate(typeof(ColorComboControl), this);
            this.UseVisualStyleBackColor = true;
            // UserPaint lets OnPaint draw the letter, strip, separator and arrow over the base
            // button.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.Font = new Font("Times New Roman", 12f, FontStyle.Bold);
        }

        public event ColorChangedEvent ColorChanged
        {
            // Synchronized add and remove lock on the instance, so concurrent subscriptions cannot
            // lose a delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._ColorChanged = (ColorChangedEvent) Delegate.Combine(this._ColorChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._ColorChanged = (ColorChangedEvent) Delegate.Remove(this._ColorChanged, value);
            }
        }

        private void ColorComboControl_Click(object sender, EventArgs e)
        {
            if (this._Form == null)
            {
                this._Form = new ColorPaletteForm();
                this._Form.ColorPaletteClicked += new ColorPaletteForm.ColorPaletteClickedEvent(this.ColorPaletteClicked);
            }
            // A palette created just above is not yet visible, so a first click always falls
            // through to Show.
            if (this._Form.Visible)
            {
                this._Form.Close();
                this._Form = null;
            }
            else
            {
                this._Form.Show();
                Point p = this.PointToScreen(new Point(0, 0));
                // Puts the palette's top-left at this control's bottom-left on screen. For
                // example, a control at screen (100, 200) with height 30 places it at (100, 230).
                this._Form.SetDesktopLocation(p.X, p.Y + this.Height);
            }
        }

        private void ColorPaletteClicked(object sender, ColorPaletteControl.ColorEventArgs e)
        {
            // Alpha is forced to 255 while the RGB values are kept, so a translucent pick still
            // paints a solid strip.
            this._Color = Color.FromArgb(0xff, e.SelectedColor);
            this.Invalidate();
            if (this._ColorChanged != null)
            {
                // Only palette picks raise the event; assigning the Color property does not.
                this._ColorChanged(this, new EventArgs());
            }
        }

        [DllImport("user32.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr SendMessage(HandleRef hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr SendMessage(HandleRef hWnd, uint Msg, IntPtr wParam, string lParam);
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.Size = new Size(0xc2, 0x7d);
            this.Text = "A";
            base.Click += new EventHandler(this.ColorComboControl_Click);
            base.ResumeLayout(false);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            Graphics graphics = pevent.Graphics;
            graphics.DrawString("A", this.Font, new SolidBrush(Color.DarkBlue), 4f, 1f);
            // The color strip starts 6 pixels in and 7 up from the bottom, and is 4 pixels tall
            // and Width minus 22 wide; a 194-wide control gives a 172-pixel strip.
            graphics.FillRectangle(new SolidBrush(this._Color), 6f, base.Height - 7f, base.Width - 0x16, 4f);
            // A vertical separator at x = 22 runs from 2 pixels below the top to 3 above the
            // bottom.
            graphics.DrawLine(new Pen(Color.FromArgb(0xdb, 0xcc, 0xa5), 1f), 0x16, 2, 0x16, base.Height - 3);
            // A small downward triangle, 3 pixels wide, with its tip at y = 13.
            PointF[] points = new PointF[] { new PointF(26f, 10f), new PointF(29f, 10f), new PointF(27.5f, 13f) };
            graphics.FillPolygon(new SolidBrush(Color.FromArgb(0x56, 0x7d, 0xb1)), points);
        }

        public Color Color
        {
            get
            {
                return this._Color;
            }
            set
            {
                // Unlike a palette pick, this keeps the value's own alpha.
                this._Color = value;
                this.Invalidate();
            }
        }

        public override string Text
        {
            get
            {
                // Text always reads empty, so the base paint draws no caption under the custom
                // letter.
                return string.Empty;
            }
            set
            {
                base.Text = string.Empty;
                this.Invalidate();
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // The native button is created as a split button.
                createParams.Style |= BS_SPLITBUTTON;
                return createParams;
            }
        }
        protected override void WndProc(ref Message m)
        {
            // A non-client mouse press closes any open palette, and the next click then builds a
            // new one.
            if ((m.Msg == WM_NCLBUTTONDOWN) && (this._Form != null))
            {
                this._Form.Close();
                this._Form = null;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// The sender is the control, and the arguments carry no color; read the Color property
        /// instead.
        /// </summary>
        public delegate void ColorChangedEvent(object sender, EventArgs e);
    }
}
