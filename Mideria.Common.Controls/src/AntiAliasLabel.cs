/*
 * A Label that paints its own text with anti-aliasing and offers a Style property that applies one
 * of two preset font and colour pairs. Setting Style replaces Font and ForeColor, then invalidates
 * the control so that OnPaint redraws the text with the new settings.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Mideria.Common.Controls
{
    public partial class AntiAliasLabel : Label
    {
        private License _License;

        public enum AntiAliasLabelStyle
        {
            Normal = 0,
            Heading = 1
        }

        private AntiAliasLabelStyle _Style;

        public AntiAliasLabelStyle Style
        {
            get { return _Style; }
            set
            {
                _Style = value;

                // Each named style overwrites any Font or ForeColor set earlier, while a value
                // outside the enum reaches the default branch and leaves both unchanged.
                switch (_Style)
                {
                    case AntiAliasLabelStyle.Normal:
                        this.Font = new Font("Arial", 9);
                        this.ForeColor = Color.Black;
                        break;

                    case AntiAliasLabelStyle.Heading:
                        this.Font = new Font("Arial", 14);
                        this.ForeColor = Color.DarkBlue;
                        break;

                    default:
                        break;
                }
               
                this.Invalidate();
            }
        }

        public AntiAliasLabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base OnPaint is not called, so the text is drawn only here, always at a fixed offset
        /// of (4, 4) whatever TextAlign says.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            // The brush takes the current ForeColor at each paint and is disposed as soon as the
            // string is drawn.
            using (SolidBrush brush = new SolidBrush(this.ForeColor))
            {
                e.Graphics.DrawString(this.Text, this.Font, brush, 4, 4);
            }
        }
    }
}
