/*
 * A narrow ribbon button that scrolls ribbon pages left or right. Its arrow image is reloaded from
 * VisualManager according to IsLeft, and it is drawn centred over a themed background.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Items;
using System.Drawing.Drawing2D;

namespace ObriRex.ActionSet.RibbonUI
{
    [ToolboxItem(false)]
    internal class RibbonPageScrollButton : RibbonButton
    {
        private bool m_isLeft = false;

        public RibbonPageScrollButton(bool isLeft)
            : base()
        {
            m_isLeft = isLeft;
            // Fixed 11-pixel width; the arrow image is centred rather than stretched within it.
            Width = 11;
        }

        protected override System.Drawing.Rectangle GetImageRect()
        {
            // The image is centred at its natural size; Image is dereferenced here, so it must
            // already be set.
            return CommonProcs.CenterRectInRect(ClientRectangle, Image.Size);
        }

        protected override void OnReloadAppearance()
        {
            base.OnReloadAppearance();
            if (IsLeft)
                Image = VisualManager.Instance.GetImage(ImageTarget.RibbonPageLeft);
            else Image = VisualManager.Instance.GetImage(ImageTarget.RibbonPageRight);
        }

        protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
        {
            // The background is one pixel shorter than the client area, leaving the bottom row
            // unpainted; faceIndex is cast directly to ControlState.
            Background.Paint(e.Graphics, new Rectangle(ClientRectangle.Location, ClientRectangle.Size - new Size(0,1)), (ControlState)faceIndex);
            e.Graphics.DrawImage(Image, GetImageRect());
        }


        public bool IsLeft
        {
            get { return m_isLeft; }
        }
    }
}
