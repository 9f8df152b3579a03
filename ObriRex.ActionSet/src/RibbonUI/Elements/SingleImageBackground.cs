/*
 * Draws a background from one image source, with a separate image for each control state. At
 * construction the six state variants are pulled from ImageStore under the same source key, and
 * Paint only picks one and draws it with the chosen tiling. The selected variants fall back to the
 * pushed image when the store has none for them.
 */
using System.Drawing;

using ObriRex.ActionSet.Common;


namespace ObriRex.ActionSet.RibbonUI.Elements
{
    internal class SingleImageBackground : RibbonUI.Elements.Background
    {
        private string m_source;
        private TilingStyle m_tiling;
        private Image m_imgDef;
        private Image m_imgHov;
        private Image m_imgPsh;
        private Image m_imgSelDef;
        private Image m_imgSelHov;
        private Image m_imgSelPsh;

        public SingleImageBackground(string source)
        {
            m_source = source;
            // Stretch is the tiling when no style is given.
            m_tiling = TilingStyle.Stretch;

            LoadImages();
        }

        public SingleImageBackground(string source, TilingStyle ts)
        {
            m_source = source;
            m_tiling = ts;

            LoadImages();
        }

        private void LoadImages()
        {
            m_imgDef = ImageStore.Instance.GetImageByState(m_source, ControlState.Default);
            m_imgHov = ImageStore.Instance.GetImageByState(m_source, ControlState.Hovered);
            m_imgPsh = ImageStore.Instance.GetImageByState(m_source, ControlState.Pushed);
            m_imgSelDef = ImageStore.Instance.GetImageByState(m_source, ControlState.Selected);
            // The state arguments are combined with bitwise OR, so combined states get their own
            // lookups.
            m_imgSelHov = ImageStore.Instance.GetImageByState(m_source, ControlState.Hovered | ControlState.Selected);
            m_imgSelPsh = ImageStore.Instance.GetImageByState(m_source, ControlState.Pushed | ControlState.Selected);
        }

        public override void Paint(Graphics gr, Rectangle rect, ControlState state)
        {
            switch (state)
            {
                // The default label shares the Default branch, so any state not listed below, such
                // as Hovered|Pushed, draws the plain default image.
                default:
                case ControlState.Default:
                    DrawUtils.DrawImage(gr, m_imgDef, rect, m_tiling);
                    break;
                case ControlState.Hovered:
                    DrawUtils.DrawImage(gr, m_imgHov, rect, m_tiling);
                    break;
                case ControlState.Pushed:
                    DrawUtils.DrawImage(gr, m_imgPsh, rect, m_tiling);
                    break;
                case ControlState.Selected:
                    // Only the selected states have this null fallback, and it always goes to the
                    // pushed image. For example, with no selected-hover image, Hovered|Selected is
                    // drawn with the pushed image. The unselected states pass their images on as
                    // they are.
                    if (m_imgSelDef == null)
                        DrawUtils.DrawImage(gr, m_imgPsh, rect, m_tiling);
                    else
                        DrawUtils.DrawImage(gr, m_imgSelDef, rect, m_tiling);
                    break;
                case ControlState.Hovered | ControlState.Selected:
                    if (m_imgSelHov == null)
                        DrawUtils.DrawImage(gr, m_imgPsh, rect, m_tiling);
                    else
                        DrawUtils.DrawImage(gr, m_imgSelHov, rect, m_tiling);
                    break;
                case ControlState.Pushed | ControlState.Selected:
                    if (m_imgSelPsh == null)
                        DrawUtils.DrawImage(gr, m_imgPsh, rect, m_tiling);
                    else
                        DrawUtils.DrawImage(gr, m_imgSelPsh, rect, m_tiling);
                    break;
            }
        }
    }
}
