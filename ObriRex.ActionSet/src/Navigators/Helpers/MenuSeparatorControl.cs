using System.ComponentModel;
using ObriRex.ActionSet.Common;
using System.Drawing;

namespace ObriRex.ActionSet.Navigators.Helpers
{
    /// <summary>
    /// A Separator control.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    internal class MenuSeparatorControl : System.Windows.Forms.Control
    {
        /// <summary>
        /// Flag that refers to showing images.
        /// </summary>
        bool m_ShowImages = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuSeparatorControl"/> class.
        /// </summary>
        public MenuSeparatorControl()
        {
            // Make it transparent
            SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
            // The transparent back color is only accepted because SupportsTransparentBackColor was
            // enabled on the line before.
            base.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuSeparatorControl"/> class.
        /// </summary>
        /// <param name="showImages"><see langword="true"/> to show images and thus have some spacing on the left; otherwise<see langword="false"/>.</param>
        public MenuSeparatorControl(bool showImages)
            : this()
        {
            // Chained to the default constructor so transparency is set up before the flag is
            // stored.
            m_ShowImages = showImages;
        }

        /// <summary>
        /// Raises the paint event.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            Color sepcolor = VisualManager.Instance.GetColor(ColorTarget.RibbonMainMenuSeparator);

            // Build appropriate rectangle for drawing
            Size space = new Size(28, 0);
            // Without images the line starts 2 pixels in instead of 28, which leaves room for the
            // icon column.
            if (m_ShowImages == false)
                space = new Size(2, 0);

            // The offset is added to the location and subtracted from the size, so the right edge
            // stays put; a 200 by 1 control with images gives a 172 by 1 rectangle starting at x
            // 28.
            Rectangle rect = new Rectangle(ClientRectangle.Location + space, ClientRectangle.Size - space);

            // We just draw a line on the client area
            using (Brush linebrush = new SolidBrush(sepcolor))
            {
                // The whole remaining client height is filled, so the control height sets the line
                // thickness.
                e.Graphics.FillRectangle(linebrush, rect);
            }
        }
    }
}
