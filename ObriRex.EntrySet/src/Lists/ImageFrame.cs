/*
 * A framed, state-aware image painter for a ribbon-style list, built from images that ImageStore
 * returns by name. RibbonImageButtonBackground paints one of up to four whole images, chosen by
 * control state. ImageFrame loads a 3×3 grid of images for a prefix and tiles the corners, edges
 * and optional centre around and inside a rectangle. Its Border is measured from the edge images,
 * and Draw uses it to decide how much of the rectangle the corners and edges take before the
 * centre fills the rest.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
    internal class RibbonImageButtonBackground : Background
    {
        /// <summary>
        /// Any of the three images may be null. A disabled image is made only when a normal one
        /// exists, by passing it through VisualManager's AlterImage with both numeric arguments
        /// zero.
        /// </summary>
        public RibbonImageButtonBackground(Image bgrnd, Image hoveredBackground, Image pushedBackground)
        {
            m_background = bgrnd;
            m_hoveredBackground = hoveredBackground;
            m_pushedBackground = pushedBackground;
            if (m_background != null)
                m_disabledBackground = VisualManager.Instance.AlterImage(bgrnd, 0.0, 0.0);

        }

        /// <summary>
        /// Only one image is painted, chosen by state. Normal and Disabled are skipped when their
        /// image is null, and any state other than the four tested paints nothing.
        /// </summary>
        public override void Paint(Graphics gr, Rectangle rect, ControlState state)
        {
            RoundRectUtils.GetInstance();

            if (state == ControlState.Normal && m_background != null)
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

        /// <summary>
        /// A fixed two-pixel inset on every side, independent of the images.
        /// </summary>
        public override Padding Border
        {
            get
            {
                return new Padding(2);
            }
        }

        /// <summary>
        /// Each stays null when the constructor received no image for that state.
        /// </summary>
        private object m_background;
        private object m_hoveredBackground;
        private object m_pushedBackground;
        private object m_disabledBackground;

    }

    /// <summary>
    /// Corners are drawn at their own size, top and bottom edges stretch horizontally, side edges
    /// vertically, and the centre both ways. Every piece is tiled into its area.
    /// </summary>
    internal class ImageFrame : Frame
    {
        /// <summary>
        /// Indexed [col, row], each from 0 to 2. The centre [1,1] stays null unless the frame is
        /// filled, and any null entry leaves its area unpainted.
        /// </summary>
        internal Image[,] m_images;
        private Padding m_border;
        /// <summary>
        /// Neutral defaults: when the hue and saturation arguments both equal these, images are
        /// loaded unaltered.
        /// </summary>
        private static double SATURATION = 1.0;
        private static double HUESHIFT = 0.0;

        public ImageFrame(string prefix, bool filled)
            : this(prefix, filled, HUESHIFT, SATURATION)
        {
        }

        public ImageFrame(string prefix, bool filled, double hue, double saturation)
        {
            m_border = Padding.Empty;
            m_images = new Image[3, 3];
            // Example with prefix "Btn": [0,0] becomes "Btn_TopLeft", [1,0] "Btn_Top", [2,1]
            // "Btn_Right", and [1,1] "Btn_Center" when filled. The middle row and column add no
            // word of their own.
            for (int col = 0; col < 3; col++)
                for (int row = 0; row < 3; row++)
                    if ((col != 1) || (row != 1) || filled)
                    {
                        string id = prefix + "_";
                        switch (row)
                        {
                            case 0: id += "Top"; break;
                            case 2: id += "Bottom"; break;
                        }

                        switch (col)
                        {
                            case 0: id += "Left"; break;
                            case 2: id += "Right"; break;
                        }

                        if (col == 1 && row == 1)
                            id += "Center";

                        // Images are recoloured only if either argument differs from the neutral
                        // defaults, so the common case skips AlterImage.
                        if (hue != HUESHIFT || saturation != SATURATION)
                            m_images[col, row] = AreaPainter.AlterImage(ImageStore.Instance.GetImage(id),
                                                                        hue, saturation);
                        else
                            m_images[col, row] = ImageStore.Instance.GetImage(id);
                    }
        }

        public override void Draw(Graphics gr, Rectangle rect)
        {
            for (int col = 0; col < 3; col++)
            {
                for (int row = 0; row < 3; row++)
                {
                    if (m_images[col, row] != null)
                    {
                        // Example: rect (10, 20, 100, 40) with a border of 4 on each side gives
                        // the right-edge piece [2,1] the area X 106, Y 24, width 4, height 32.
                        Rectangle areaRect = new Rectangle();
                        switch (row)
                        {
                            case 0:
                                areaRect.Y = rect.Top;
                                areaRect.Height = Border.Top;
                                break;

                            case 1:
                                areaRect.Y = rect.Top + Border.Top;
                                areaRect.Height = rect.Height - Border.Vertical;
                                break;

                            case 2:
                                areaRect.Y = rect.Bottom - Border.Bottom;
                                areaRect.Height = Border.Bottom;
                                break;
                        }

                        switch (col)
                        {
                            case 0:
                                areaRect.X = rect.Left;
                                areaRect.Width = Border.Left;
                                break;

                            case 1:
                                areaRect.X = rect.Left + Border.Left;
                                areaRect.Width = rect.Width - Border.Horizontal;
                                break;

                            case 2:
                                areaRect.X = rect.Right - Border.Right;
                                areaRect.Width = Border.Right;
                                break;
                        }
                        DrawUtils.DrawImageTiled(gr, m_images[col, row], areaRect);
                    }
                }
            }
        }

        public override Padding Border
        {
            get
            {
                // Measured once and cached: left and right come from the side images' widths, top
                // and bottom from the top and bottom images' heights. If all four are zero the
                // result equals Padding.Empty and is measured again on the next call.
                if (m_border == Padding.Empty)
                {
                    m_border = new Padding(
                        m_images[0, 1].Width,
                        m_images[1, 0].Height,
                        m_images[2, 1].Width,
                        m_images[1, 2].Height
                        );
                }
                return m_border;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
