/*
 * Paints a button's background for the hovered and pushed states. The constructor reads two fills
 * and two frame colours from VisualManager once. Paint clips to a rounded region, fills by state,
 * draws a rounded frame for any state other than Normal, and then puts the caller's clip back.
 */
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet.Lists;
using Padding = ObriRex.EntrySet.Lists.Padding;

namespace ObriRex.EntrySet.Common
{
    /// <summary>
    /// Background of a button painted for the hovered and pushed states
    /// </summary>
    internal class NiceButtonBackground : Background
    {
        #region Private - Fileds

        /// <summary>
        /// Read from VisualManager once, in the constructor, and reused on every Paint.
        /// </summary>
        private object m_hoveredBackground;
        private object m_pushedBackground;

        /// <summary>
        /// The pushed frame colour only draws the correction line; the main frame always uses the
        /// hover colour.
        /// </summary>
        private Color m_frameHovColor;
        private Color m_framePshColor;

        #endregion

        #region Construction
        public NiceButtonBackground()
        {
            m_hoveredBackground = VisualManager.Instance.GetFill(FillTarget.OfficeButtonBgHov);
            m_pushedBackground = VisualManager.Instance.GetFill(FillTarget.OfficeButtonBgPsh);

            m_frameHovColor = VisualManager.Instance.GetColor(ColorTarget.OfficeButtonFrameHov);
            m_framePshColor = VisualManager.Instance.GetColor(ColorTarget.OfficeButtonFramePsh);
        }
        #endregion

        #region Overridden
        public override void Paint(Graphics gr, Rectangle rect, ControlState state)
        {
            RoundRectUtils rectUtils = RoundRectUtils.GetInstance();

            //clip to border region
            Region prevClip = gr.Clip;
            // Clipping to the round-rect region from RoundRectUtils keeps the fill and the pushed
            // shadow inside the frame's rounded outline.
            Region clip = rectUtils.GetRoundRectRegion(rect, 1);
            gr.Clip = clip;

            // Only Hovered and Pushed get a fill; any other state paints nothing here, and Normal
            // leaves the area untouched.
            switch (state)
            {
                case ControlState.Hovered:
                        DrawUtils.DrawFillObject(gr, m_hoveredBackground, rect);
                    break;
                case ControlState.Pushed:
                        DrawUtils.DrawFillObject(gr, m_pushedBackground, rect);
                        DrawUtils.DrawPushedButtonShadow(gr, rect, 3, 0.5f);
                    break;
            }

            //draw border
            if (state != ControlState.Normal)
            {
                // The outer frame uses the hover colour in both states and is one pixel smaller
                // each way, so its right and bottom edges fall inside rect. For a 100x30 rect it
                // is 99x29. The pushed correction below is 99x30 and is drawn over it in the
                // pushed frame colour.
                Color color = m_frameHovColor;
                rectUtils.DrawRoundRect(gr,
                                        color,
                                        1,
                                        new Rectangle(rect.Location, rect.Size -
                                                                     new Size(1, 1)),
                                        1);

                //correction
                if (state == ControlState.Pushed)
                    rectUtils.DrawRoundRect(gr,
                                            m_framePshColor,
                                            1,
                                            new Rectangle(rect.Location, rect.Size -
                                                                         new Size(1, 0)),
                                            1);
            }

            //restore clipping
            gr.Clip = prevClip;
        }

        public override Padding Border
        {
            get
            {
                // The border reported to callers is fixed, built from the value 2, whatever the
                // state.
                return new Padding(2);
            }
        }
        #endregion
    }
}
