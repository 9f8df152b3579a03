using System.Drawing;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI;
using ObriRex.ActionSet.RibbonUI.Elements;
using System.Windows.Forms;
using System.ComponentModel;

namespace ObriRex.ActionSet.Navigators.Helpers
{
    /// <summary>
    /// MunuSubItemButton represents a button that can be found in MenuStrip.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    internal class MenuSubItemButton : RibbonButton
    {
        /// <summary>
        /// Holds description.
        /// </summary>
        string m_description;

        /// <summary>
        /// Holds text font.
        /// </summary>
        Font m_textFont;

        /// <summary>
        /// Holds information if image should be shown.
        /// </summary>
        bool m_showImage = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuSubItemButton"/> class.
        /// </summary>
        public MenuSubItemButton()
        {
            // It always has description
            m_description = "";
            // The bold font is the default title font; it is replaced by the plain font when no
            // description is shown.
            m_textFont = new Font(VisualManager.Instance.Font, FontStyle.Bold);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuSubItemButton"/> class without description..
        /// </summary>
        /// <param name="showDescription">if set to <see langword="true"/> [show description].</param>
        public MenuSubItemButton(bool showDescription, bool showImage)
            : this()
        {
            // Controls whether the title starts after the icon column or near the left edge.
            m_showImage = showImage;

            // Without a description the title is drawn in the regular font instead of bold.
            if (showDescription == false)
                m_textFont = VisualManager.Instance.Font;
        }

        /// <summary>
        /// Retrieves background.
        /// </summary>
        /// <returns></returns>
        internal override Background RetrieveBackground()
        {
            // The same fill is passed for both fill arguments, so both use the selected menu item
            // look.
            object fill = VisualManager.Instance.GetFill(FillTarget.SelectedMenuItem);
            return new FillObjectBackground(null, fill, fill);
        }

        /// <summary>
        /// Retrieves image rectangle.
        /// </summary>
        /// <returns></returns>
        protected override Rectangle GetImageRect()
        {
            // The icon is always 16 by 16 at offset 4,4, regardless of the image's own size.
            return new Rectangle(4, 4, 16, 16);
        }

        /// <summary>
        /// Retrieves text rectangle.
        /// </summary>
        /// <returns></returns>
        protected override Rectangle GetTextRect()
        {
            // With an image the title starts at x 27, after the 4 pixel margin and 16 pixel icon;
            // a 200 wide button gives a 173 wide title area.
            if (m_showImage == true)
                return new Rectangle(27, 4, Width - 27, 17);
            else
                return new Rectangle(2, 4, Width - 4, 17);
        }

        /// <summary>
        /// Retrieves description text rectangle.
        /// </summary>
        /// <returns></returns>
        protected virtual Rectangle GetDescriptionRect()
        {
            // The description sits below the title at y 22 and is up to 31 pixels tall, so the
            // button needs a height of about 53 to show it fully.
            return new Rectangle(25, 22, Width - 27, 31);
        }

        /// <summary>
        /// Gets description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get { return m_description; }
            set
            {
                m_description = value;
                // Repaints so the new description shows at once.
                Invalidate();
            }
        }

        /// <summary>
        /// Reloads the appearance.
        /// </summary>
        protected override void OnReloadAppearance()
        {
            base.OnReloadAppearance();
            // Reloaded on each appearance change so the text color follows the current visual
            // style.
            ForeColor = VisualManager.Instance.GetColor(ColorTarget.RibbonMainMenuText);
        }

        /// <summary>
        /// Paints a single face.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        /// <param name="faceIndex">Face index.</param>
        protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
        {
            // The face index is cast straight to a control state, so faces must be numbered like
            // ControlState values.
            ControlState ravestate = (ControlState)faceIndex;
            Graphics g = e.Graphics;

            // Draw background
            Background.Paint(g, ClientRectangle, ravestate);
            // Title and description both use this navigator band color, not the ForeColor set on
            // appearance reload.
            Color textcolor = VisualManager.Instance.GetColor(ColorTarget.AccessNavigatorBandText);

            // Draw text
            StringDrawUtils.Instance.DrawStringInRectangle(g,
                Text,
                GetTextRect(),
                new CharacterFormat(m_textFont, textcolor),
                new ParagraphFormat(ParagraphAlignment.Left, ParagraphVerticalAlignment.Center,
                false, true, StringTrimming.EllipsisCharacter, null));

            // Draw description
            StringDrawUtils.Instance.DrawStringInRectangle(g,
                Description,
                GetDescriptionRect(),
                new CharacterFormat(VisualManager.Instance.Font, textcolor),
                new ParagraphFormat(ParagraphAlignment.Left, ParagraphVerticalAlignment.Top,
                true, false, StringTrimming.EllipsisCharacter, null));

            // If it has image, draw it
            if (Image != null)
                g.DrawImage(Image, GetImageRect());
        }

        /// <summary>
        /// Gets a value indicating whether animation is allowed.
        /// </summary>
        /// <value><see langword="true"/> to allow animation on control (usually on <see cref="RibbonControl"/>); otherwise <see langword="false"/>.</value>
        protected override bool AllowAnimation
        {
            get
            {
                // Animation is switched off, so state changes repaint at once.
                return false;
            }
        }
    }
}
