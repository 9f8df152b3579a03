/*
 * A transparent control that paints the main-menu separator color as a solid fill over its client
 * area. The fill is offset from the top-left corner by 44 pixels horizontally when images are
 * shown, or by 2 pixels when they are not. The color is read from VisualManager on every paint.
 */
namespace ObriRex.ActionSet.RibbonUI.Windows
{
    using ObriRex.ActionSet.Common;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    [ToolboxItem(false), DesignTimeVisible(false)]
    internal class SeparatorControl : Control
    {
        private bool m_ShowImages = true;

        public SeparatorControl()
        {
            // This style must be enabled before BackColor is set to Color.Transparent, because
            // WinForms rejects a transparent back color otherwise.
            base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            base.BackColor = Color.Transparent;
        }

        public SeparatorControl(bool showImages) : this()
        {
            this.m_ShowImages = showImages;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color color = VisualManager.Instance.GetColor(ColorTarget.RibbonMainMenuSeparator);
            Size size = new Size(44, 0);
            if (!this.m_ShowImages)
            {
                size = new Size(2, 0);
            }
            // The offset has zero height, so only the left edge moves. For example, a 200x2 client
            // area with images shown gives a fill rectangle of (44, 0, 156, 2).
            Rectangle rect = new Rectangle(this.ClientRectangle.Location + size, this.ClientRectangle.Size - size);
            using (Brush brush = new SolidBrush(color))
            {
                e.Graphics.FillRectangle(brush, rect);
            }
        }
    }
}
