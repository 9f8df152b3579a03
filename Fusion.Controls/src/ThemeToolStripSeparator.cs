/*
 * A toolstrip separator that paints itself from the current theme with a background fill and a
 * two-tone vertical line. Like the themed rich text box, it checks its licence at construction.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;

namespace Fusion.Controls
{
    [LicenseProvider(typeof(SerialLicenceProvider))]
    public class ThemeToolStripSeparator : ToolStripSeparator
    {
        private License _License;

        public ThemeToolStripSeparator()
        {
            InitializeComponent();
            _License = LicenseManager.Validate(typeof(ThemeToolStripSeparator), this);
        }

        private void CustomToolStripSeparator_Paint(object sender, PaintEventArgs e)
        {
            if (ThemeManager.Instance.CurrentTheme == null)
            {
                return;
            }

            // Filling the background programmatically 
            e.Graphics.FillRectangle(new SolidBrush(ThemeManager.Instance.CurrentTheme.BackColor), e.ClipRectangle);

            float x;
            float y = e.ClipRectangle.Top + 1;
            float x1;
            float y1 = e.ClipRectangle.Bottom - 1;

            // Width / 2 is integer division. For a clip with Left 0, Width 7, Top 0 and Bottom 20,
            // this gives x = 3, and the line runs from y 1 to 19.
            x = x1 = e.ClipRectangle.Left + e.ClipRectangle.Width / 2;

            // Drawing the vertical seperator line. 
            e.Graphics.DrawLine(new Pen(ThemeManager.Instance.CurrentTheme.BackColorHover), x, y, x1, y1);
            // The shadow line sits one pixel left and one pixel up, so in the example it runs from
            // (2, 0) to (2, 18).
            e.Graphics.DrawLine(new Pen(ThemeManager.Instance.CurrentTheme.BackColorBottom), x - 1, y - 1, x1 - 1, y1 - 1);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Paint += new PaintEventHandler(CustomToolStripSeparator_Paint);
        }
    }
}
