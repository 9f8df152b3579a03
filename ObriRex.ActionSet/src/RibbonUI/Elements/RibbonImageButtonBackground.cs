/*
 * Paints a button background from up to three caller-supplied images, one per state, plus a
 * disabled image derived from the normal one. Paint compares the whole state for equality, so a
 * state that combines flags, such as hovered and selected, matches no branch and paints nothing.
 */
using System.Drawing;
using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI.Elements
{
    internal class RibbonImageButtonBackground : Background
    {
        public RibbonImageButtonBackground(Image bgrnd, Image hoveredBackground, Image pushedBackground)
        {
            m_background = bgrnd;
            m_hoveredBackground = hoveredBackground;
            m_pushedBackground = pushedBackground;
            // The disabled image is derived with DrawUtils.AlterImage only when a normal image
            // exists; without one, Disabled paints nothing.
            if (m_background != null)
                m_disabledBackground = DrawUtils.AlterImage(bgrnd, 0.0, 0.0);

        }

        public override void Paint(Graphics gr, Rectangle rect, ControlState state)
        {
            // Default and Disabled are skipped when their image is missing; Hovered and Pushed
            // pass their image on as given.
            if (state == ControlState.Default && m_background != null)
            {
                DrawUtils.DrawFillObject(gr, m_background, rect);
            }
            else if (state == ControlState.Hovered)
                DrawUtils.DrawFillObject(gr, m_hoveredBackground, rect);
            else if (state == ControlState.Disabled && m_disabledBackground != null)
                DrawUtils.DrawFillObject(gr, m_disabledBackground, rect);
            else if (state == ControlState.Pushed)
                DrawUtils.DrawFillObject(gr, m_pushedBackground, rect);
        }

        public override Padding Border
        {
            get
            {
                return new Padding(2);
            }
        }

        private object m_background;
        private object m_hoveredBackground;
        private object m_pushedBackground;
        private object m_disabledBackground;

    }
}
