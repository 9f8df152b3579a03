using System.Windows.Forms;
using System.ComponentModel;
using ObriRex.ActionSet.Common;
using System.Drawing;

namespace ObriRex.ActionSet.Navigators.Helpers
{
    /// <summary>
    /// MenuSectionControl implements a horizontal section element for 
    /// MenuStrip and it's related classes.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    internal class MenuSectionControl : Control
    {
        /// <summary>
        /// Flag that refers to showing images.
        /// </summary>
        bool m_ShowImages = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuSectionControl"/> class.
        /// </summary>
        public MenuSectionControl()
        {
            // Make it transparent
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Double buffering avoids flicker from filling the background before the text on each
            // paint.
            SetStyle(ControlStyles.DoubleBuffer, true);

            // Setting Transparent requires the SupportsTransparentBackColor style enabled above.
            BackColor = Color.Transparent;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuSectionControl"/> class.
        /// </summary>
        /// <param name="showImages"><see langword="true"/> to show images and thus have some spacing on the left; otherwise<see langword="false"/>.</param>
        public MenuSectionControl(bool showImages)
            : this()
        {
            // The flag is stored but this control's painting always uses the full client
            // rectangle.
            m_ShowImages = showImages;
        }

        /// <summary>
        /// Raises the paint event.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color bckcolor = VisualManager.Instance.GetColor(ColorTarget.NavigatorMenuSection);

            // Draw the background
            using (Brush back = new SolidBrush(bckcolor))
            {
                e.Graphics.FillRectangle(back, ClientRectangle);
            }

            // Draw text
            Color textColor = VisualManager.Instance.GetColor(ColorTarget.AccessNavigatorBandText);

            // Text is left aligned, vertically centered and trimmed with an ellipsis when it does
            // not fit.
            StringDrawUtils.Instance.DrawStringInRectangle(e.Graphics,
                Text,
                ClientRectangle,
                new CharacterFormat(VisualManager.Instance.Font, textColor),
                new ParagraphFormat(ParagraphAlignment.Left, ParagraphVerticalAlignment.Center,
                true, false, StringTrimming.EllipsisCharacter, null));

        }
    }
}
