/*
 * Draws a title banner: a gradient from LeftColor to RightColor, the shield image at (9,9), and
 * Text in white at x=64, centred vertically. Height is fixed at 50. Text is kept in a private
 * field and changing it repaints.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Fusion.Controls
{
    [LicenseProviderAttribute(typeof(SerialLicenceProvider))]
    public partial class ShieldTitleControl : UserControl
    {
        License _License;

        string _Text = "Enter your title";
        Color _LeftColor = Color.FromArgb(2, 69, 120);
        Color _RightColor = Color.FromArgb(21, 109, 123);

        public ShieldTitleControl()
        {
            InitializeComponent();

            //We must instance the license
            _License = LicenseManager.Validate(typeof(ShieldTitleControl), this);
        }

        private void ShieldTitleControl_Load(object sender, EventArgs e)
        {

        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Every resize forces the height back to 50; width stays free.
            Height = 50;
        }

        public override string Text
        {
            // Setting Text invalidates, but LeftColor and RightColor do not, so a colour change
            // shows only on the next repaint.
            set
            {
                _Text = value;
                Invalidate();
            }
            get
            {
                return _Text;
            }
        }

        public Color LeftColor
        {
            set
            {
                _LeftColor = value;
            }
            get
            {
                return _LeftColor;
            }
        }

        public Color RightColor
        {
            set
            {
                _RightColor = value;
            }
            get
            {
                return _RightColor;
            }
        }

        private void ShieldTitleControl_Paint(object sender, PaintEventArgs e)
        {
            //Background
            LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, LeftColor, RightColor, 180);
            e.Graphics.FillRectangle(brush, ClientRectangle);

            //Shield image
            e.Graphics.DrawImage(Properties.Resources.Shield, 9, 9);

            //Text
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            SizeF size = e.Graphics.MeasureString(Text, Font);
            // Vertical centring example: Height 50 with a 14px-high string gives y = 18.
            e.Graphics.DrawString(Text, Font, new SolidBrush(Color.White), 64, (Height - size.Height) / 2);
        }
    }
}
