/*
 * Paints a tool strip's background as a top-to-bottom gradient in the current theme's colours, and
 * checks a licence when the strip is built. The constructor attaches the paint handler first and
 * then validates the licence, and the size mode is a plain stored value.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
 
namespace Fusion.Controls
{
    [LicenseProviderAttribute(typeof(SerialLicenceProvider))]
    [System.Drawing.ToolboxBitmap("E:\\Mideria\\Projects\\Apps\\Fusion\\Fusion.Controls\\Resources\\ToolboxThemeToolStrip.bmp")]
    public class ThemeToolStrip : ToolStrip
    {
        #region constructor / dispose

        public ThemeToolStrip()
			: base()
		{
			InitializeComponent();
            // LicenseManager.Validate throws a LicenseException when the provider grants no
            // licence, so construction fails instead of returning an unlicensed strip.
            _License = LicenseManager.Validate(typeof(ThemeToolStrip), this);
        }

		private IContainer components;

        private License _License ;

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not when disposing is
            // false.
            if(disposing && components != null)
            {
                components.Dispose();    
            }

            base.Dispose (disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Paint += new System.Windows.Forms.PaintEventHandler(CustomToolStrip_Paint);
            this.ResumeLayout(false);
        }
        #endregion

        #region ToolbarSize


        private ToolbarSize _ToolbarSize;
        public enum ToolbarSize
        {
            Normal,
            Large,
            ExtraLarge
        }

        public ToolbarSize ToolbarSizeMode
        {
            get
            {
                return _ToolbarSize;
            }
            set
            {
                _ToolbarSize = value;
            }
        }
        #endregion

        #region Appearance
        private void CustomToolStrip_Paint(object sender, PaintEventArgs e)
        {
            // With no theme set, nothing is drawn over the base painting.
            if (ThemeManager.Instance.CurrentTheme == null)
            {
                return;
            }
            // An angle of 90 runs the gradient downward, from BackColor at the top of the clip
            // rectangle to BackColorBottom at its bottom.
            e.Graphics.FillRectangle(
                new LinearGradientBrush(
                e.ClipRectangle,
                ThemeManager.Instance.CurrentTheme.BackColor,
                ThemeManager.Instance.CurrentTheme.BackColorBottom,
                90)
                ,e.ClipRectangle);
        }

        #endregion
    }
}
