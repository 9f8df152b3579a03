/*
 * Draws one top-level entry of the ribbon main menu: a 32×32 image at the left and left-aligned,
 * vertically centred text beside it, on a background that has no fill in its first state. When
 * HasSubitems is true, the text rectangle is narrower and a submenu mark image is drawn on the
 * face after the base painting. The mark image and text color are fetched from the VisualManager
 * on each appearance reload.
 */
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.RibbonUI.Elements;
using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI.Windows
{
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisible(false)]
    internal class MenuTopItemButton : RibbonButton
    {
        private bool m_hasSubitems = false;
        /// <summary>
        /// This is loaded in OnReloadAppearance and is only drawn when HasSubitems is true.
        /// </summary>
        private Image m_subImage;

        public MenuTopItemButton()
        {
        }

        internal override Background RetrieveBackground()
        {
            object fill = VisualManager.Instance.GetFill(FillTarget.SelectedMenuItem);
            // The null first fill leaves the resting state unpainted, so only the other two states
            // show the selected-item highlight.
            return new FillObjectBackground(
                (object)null, fill, fill);
        }

        internal override ParagraphFormat GetTextParagraphFormat()
        {
            ParagraphFormat format =
                base.GetTextParagraphFormat();
            format.Alignment = ParagraphAlignment.Left;
            format.VerticalAlignment = ParagraphVerticalAlignment.Center;
            return format;
        }

        protected override Rectangle GetImageRect()
        {
            return new Rectangle(6, 6, 32, 32);
        }

        protected override Rectangle GetTextRect()
        {
            // With subitems, the text ends at x 109 instead of 119, which gives way to the mark
            // drawn from x 107.
            if (HasSubitems)
                return new Rectangle(44, 10, 65, 24);
            else
                return new Rectangle(44, 10, 75, 24);
        }

        protected override void OnReloadAppearance()
        {
            base.OnReloadAppearance();
            this.ForeColor = VisualManager.Instance.GetColor(
                ColorTarget.RibbonMainMenuText);
            this.m_subImage = VisualManager.Instance.GetImage(
                ImageTarget.RibbonMainMenuSubitemsMark);
        }

        protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
        {
            base.OnPaintFace(e, faceIndex);
            // draw drop down mark
            if (HasSubitems)
            {
                // This is drawn after the base face, so the mark sits on top of the background,
                // image and text.
                e.Graphics.DrawImage(this.m_subImage, 107, 18);
            }
        }

        protected override bool AllowAnimation
        {
            get
            {
                return false;
            }
        }

        public bool HasSubitems
        {
            get
            {
                return this.m_hasSubitems;
            }
            set
            {
                this.m_hasSubitems = value;
                // This repaints the control so the new text width and the mark take effect.
                this.Invalidate();
            }
        }
    }
}
