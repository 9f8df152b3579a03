/*
 * Screen-tip background that fills the given rectangle with the visual manager's default
 * screen-tip fill, whatever the state, and reports no border padding.
 */
using System.Drawing;
using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI.Elements
{
    class ScreenTipBackground : Background
    {
        public ScreenTipBackground()
        {
            // The fill is read once at construction and reused for every paint.
            m_defBackground = VisualManager.Instance.GetFill(FillTarget.ScreenTipDef_Bg);
        }
        public override void Paint(Graphics gr, Rectangle rect, ControlState state)
        {
            DrawUtils.DrawFillObject(gr, m_defBackground, rect);
        }
        object m_defBackground;
        public override Padding Border
        {
            get
            {
                return new Padding(0);
            }
        }
    }
}
