/*
 * A rich text box that takes its background colour from the current theme's BackColorHover and
 * must pass licence validation when it is constructed.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace Fusion.Controls
{
    [LicenseProvider(typeof(SerialLicenceProvider))]
    public class ThemeRichTextBox : System.Windows.Forms.RichTextBox
    {
        private License _License;

        public ThemeRichTextBox()
        {
            InitializeComponent();
            // Validate throws LicenseException when the provider grants no licence, so
            // construction fails.
            _License = LicenseManager.Validate(typeof(ThemeRichTextBox), this);
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // Base background painting is never called; with no theme set, the background is left
            // unpainted.
            if (ThemeManager.Instance.CurrentTheme == null)
            {
                return;
            }

            this.BackColor = ThemeManager.Instance.CurrentTheme.BackColorHover;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {

        }
    }

}
