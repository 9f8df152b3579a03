/*
 * Paints the pieces of a status line, with the fill chosen by the state value that the caller
 * passes. The constructor fetches four fills from VisualManager once, and Paint only looks them
 * up.
 */
using System.Drawing;

using ObriRex.ActionSet.Common;


namespace ObriRex.ActionSet.RibbonUI.Elements
{
    internal class RibbonStatusLineBackground : RibbonUI.Elements.Background
    {
        private object m_defBackground;
        private object m_defBackground_right;
        private object m_defBackground_resize;
        private object m_defBackground_divider;

        public RibbonStatusLineBackground()
        {
            m_defBackground = VisualManager.Instance.GetFill(FillTarget.StatusBarLeft);
            m_defBackground_right = VisualManager.Instance.GetFill(FillTarget.StatusBarRight);
            m_defBackground_resize = VisualManager.Instance.GetFill(FillTarget.StatusBarHandler);
            m_defBackground_divider = VisualManager.Instance.GetFill(FillTarget.StatusBarDivider);
        }

        public override void Paint(Graphics gr, Rectangle rect, ControlState state)
        {
            // Each state value stands for a status-bar part, not an interaction look: Default
            // gives the left part, Hovered the right, Pushed the resize handle, and Selected the
            // divider. Any other value, such as combined flags, paints nothing.
            switch (state)
            {
                case ControlState.Default:
                    DrawUtils.DrawFillObject(gr, m_defBackground, rect);
                    break;
                case ControlState.Hovered:
                    DrawUtils.DrawFillObject(gr, m_defBackground_right, rect);
                    break;
                case ControlState.Pushed:
                    DrawUtils.DrawFillObject(gr, m_defBackground_resize, rect);
                    break;
                case ControlState.Selected:
                    DrawUtils.DrawFillObject(gr, m_defBackground_divider, rect);
                    break;
            }
        }

        public override Padding Border
        {
            get
            {
                // Zero padding: the fill covers the whole rectangle with no reserved edge.
                return new Padding(0);
            }
        }
    }
}
