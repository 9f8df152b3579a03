/*
 * Paints a status bar region with one of four fills taken from VisualManager, using the
 * ControlState passed to Paint as a selector: Normal gives the left fill, Hovered the right,
 * Pushed the resize handle and Selected the divider. Border reports zero padding on every side.
 */
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet.Lists;
using Padding = ObriRex.EntrySet.Lists.Padding;

namespace ObriRex.EntrySet.Common
{
    internal class NicePanelStatusBarBackground : Background
    {
        private object m_defBackground;
        private object m_defBackground_right;
        private object m_defBackground_resize;
        private object m_defBackground_divider;

        /// <summary>
        /// The four fills are looked up once here and reused by every later Paint call.
        /// </summary>
        public NicePanelStatusBarBackground()
        {
            this.m_defBackground = VisualManager.Instance.GetFill(FillTarget.StatusBarLeft);
            this.m_defBackground_right = VisualManager.Instance.GetFill(FillTarget.StatusBarRight);
            m_defBackground_resize = VisualManager.Instance.GetFill(FillTarget.StatusBarHandler);
            m_defBackground_divider = VisualManager.Instance.GetFill(FillTarget.StatusBarDivider);
        }

        public override void Paint(Graphics gr, Rectangle rect, ControlState state)
        {
            // A state outside these four paints nothing and leaves rect as it was.
            if (state == ControlState.Normal)
            {
                DrawUtils.DrawFillObject(gr, this.m_defBackground, rect);
            }
            else if (state == ControlState.Hovered)
            {
                DrawUtils.DrawFillObject(gr, this.m_defBackground_right, rect);
            }
            else if (state == ControlState.Pushed)
            {
                DrawUtils.DrawFillObject(gr, m_defBackground_resize, rect);
            }
            else if (state == ControlState.Selected)
            {
                DrawUtils.DrawFillObject(gr, m_defBackground_divider, rect);
            }
        }

        public override Padding Border
        {
            get
            {
                return new Padding(0);
            }
        }
    }
}
