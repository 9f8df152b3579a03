/*
 * A ribbon layout panel for a submenu that draws a bold title strip across its top and moves its
 * content area below that strip. OnPaintFace first paints the base face. It then fills a strip
 * TitleHeight pixels tall with the submenu title fill and draws Title in it, left-aligned,
 * vertically centered and trimmed with an ellipsis. Finally it draws a dark line and then a light
 * line just under the strip. InnerRect shifts down by TitleHeight plus 2 so that content clears
 * the strip and both lines. RetrieveBackground passes the same main-menu fill for all three
 * arguments of FillObjectBackground.
 */
namespace ObriRex.ActionSet.RibbonUI.Windows
{
    using ObriRex.ActionSet.Common;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    [DesignTimeVisible(false), ToolboxItem(false)]
    internal class SubItemsPanel : RibbonLayoutPanel
    {
        private string m_title;
        private Font m_titleFont;

        public SubItemsPanel()
        {
            this.m_title = "";
            // The bold title font is built once from VisualManager's font when the panel is
            // constructed.
            this.m_titleFont = new Font(VisualManager.Instance.Font, FontStyle.Bold);
        }

        internal override ObriRex.ActionSet.RibbonUI.Elements.Background RetrieveBackground()
        {
            object fill = VisualManager.Instance.GetFill(FillTarget.RibbonMainMenuBg);
            return new ObriRex.ActionSet.RibbonUI.Elements.FillObjectBackground(fill, fill, fill);
        }

        protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
        {
            base.OnPaintFace(e, faceIndex);
            Graphics graphics = e.Graphics;
            Rectangle rect = new Rectangle(0, 0, base.Width, this.TitleHeight);
            // The text area starts 5 pixels in to leave a left margin, and is narrowed by the same
            // amount so it still ends at the panel's right edge.
            Rectangle layout = new Rectangle(5, 0, base.Width - 5, this.TitleHeight);
            Color lightColor = VisualManager.Instance.GetColor(ColorTarget.RibbonMainMenuSeparatorLight);
            Color darkColor = VisualManager.Instance.GetColor(ColorTarget.RibbonMainMenuSeparator);
            object fillObject = VisualManager.Instance.GetFill(FillTarget.RibbonSubmenuTitleBg);
            DrawUtils.DrawFillObject(graphics, fillObject, rect);
            StringDrawUtils.Instance.DrawStringInRectangle(graphics, this.Title, layout, new CharacterFormat(this.m_titleFont, VisualManager.Instance.ControlForeColor), new ParagraphFormat(ParagraphAlignment.Left, ParagraphVerticalAlignment.Center, false, true, StringTrimming.EllipsisCharacter, null));
            using (Pen darkPen = new Pen(darkColor))
            {
                // With TitleHeight 25, rect.Bottom is 25, so the dark line is drawn at y=25 and
                // the light line at y=26. These are the 2 extra pixels that InnerRect skips.
                graphics.DrawLine(darkPen, 0, rect.Bottom, base.Width, rect.Bottom);
            }
            using (Pen lightPen = new Pen(lightColor))
            {
                graphics.DrawLine(lightPen, 0, rect.Bottom + 1, base.Width, rect.Bottom + 1);
            }
        }

        protected override void OnReloadAppearance()
        {
            base.OnReloadAppearance();
            // After the base reload, ForeColor is reset to the main-menu text color.
            base.ForeColor = VisualManager.Instance.GetColor(ColorTarget.RibbonMainMenuText);
        }

        public int TitleHeight
        {
            get
            {
                return 0x19;
            }
        }

        [Browsable(false)]
        public override Rectangle InnerRect
        {
            get
            {
                var innerRect = base.InnerRect;
                // For example, a base inner rectangle of (0, 0, 300, 200) becomes (0, 27, 300,
                // 173). Its top moves down by 27 and its height shrinks by the same amount.
                var size = new Size(0, TitleHeight + 2);
                return new Rectangle(innerRect.Location + size, innerRect.Size - size);
            }
        }

        public string Title
        {
            get
            {
                return this.m_title;
            }
            set
            {
                this.m_title = value;
                // Invalidating the panel makes the next paint draw the new title.
                this.Invalidate();
            }
        }
    }
}
