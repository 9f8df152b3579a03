/*
 * Draws a resizable background from up to nine images arranged as a 3×3 grid: four corners, four
 * edges and an optional center. The constructor loads each image by a name built from a prefix
 * plus position words. Draw stretches the grid over the target rectangle, tiling the edges and the
 * center into the space left between fixed-size borders. Border is derived lazily from the edge
 * images' sizes. Dispose releases the images, after which Draw paints nothing and Border reports
 * empty.
 */
using System;
using System.Drawing;

using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI.Elements
{
    /// <summary>
    /// Represents background image that is composed out of 9 elements
    /// </summary>
    internal class ImageFrame : Frame, IDisposable
    {
        /// <summary>
        /// Indexed [r, c], where r is the horizontal position (0 left, 1 middle, 2 right) and c the
        /// vertical one (0 top, 1 middle, 2 bottom). Both the constructor and Draw rely on this
        /// layout.
        /// </summary>
        internal Image[,] m_images;
        private Padding m_border;
        private bool m_Disposed;

        public ImageFrame( string prefix, bool filled )
        {
            m_border = Padding.Empty;

            m_images = new Image[3, 3];

            for( int r=0; r<3; r++ )
            {
                for( int c=0; c<3; c++ )
                {
                    // When not filled, the center cell stays null, and Draw skips it, leaving the
                    // middle unpainted.
                    if( r == 1 && c == 1 && !filled )
                        continue;

                    // The name is the prefix, an underscore, the vertical word, then the
                    // horizontal word. With prefix X: r=0,c=0 gives X_TopLeft, r=1,c=0 gives
                    // X_Top, r=2,c=1 gives X_Right, and r=1,c=1 gives X_Center.
                    string imgName = prefix + "_";

                    switch( c )
                    {
                    case 0:
                        imgName += "Top";
                        break;
                    case 2:
                        imgName += "Bottom";
                        break;
                    }

                    switch( r )
                    {
                    case 0:
                        imgName += "Left";
                        break;
                    case 2:
                        imgName += "Right";
                        break;
                    }

                    if( r == 1 && c == 1 )
                    {
                        imgName += "Center";
                    }

                    // Whatever the store returns is kept as is; a null entry is simply skipped by
                    // Draw and counted as zero in Border.
                    m_images[r, c] = ImageStore.Instance.GetImage( imgName );
                }
            }
        }

        public override void Draw( Graphics gr, Rectangle rect )
        {
            for( int r=0; r<3; r++ )
            {
                for( int c=0; c<3; c++ )
                {
                    if( m_images[r, c] != null )
                    {
                        Rectangle rr = new Rectangle();
                        // c picks the vertical band. The top and bottom rows are exactly the
                        // border height, and the middle row takes what is left. For example, with
                        // rect height 40, Border.Top 3 and Border.Vertical 9, the middle row
                        // starts 3 below the top and is 31 high.
                        switch( c )
                        {
                        case 0:
                            rr.Y = rect.Top;
                            rr.Height = Border.Top;
                            break;
                        case 1:
                            rr.Y = rect.Top + Border.Top;
                            rr.Height = rect.Height - Border.Vertical;
                            break;
                        case 2:
                            rr.Y = rect.Bottom - Border.Bottom;
                            rr.Height = Border.Bottom;
                            break;
                        }

                        // r picks the horizontal band in the same way, so corners get border-sized
                        // cells and edges stretch along one axis only.
                        switch( r )
                        {
                        case 0:
                            rr.X = rect.Left;
                            rr.Width = Border.Left;
                            break;
                        case 1:
                            rr.X = rect.Left + Border.Left;
                            rr.Width = rect.Width - Border.Horizontal;
                            break;
                        case 2:
                            rr.X = rect.Right - Border.Right;
                            rr.Width = Border.Right;
                            break;
                        }
                        
                        DrawUtils.DrawImageTiled( gr, m_images[r, c], rr );
                    }
                }
            }
        }

        public override Padding Border
        {
            get
            {
                if( m_Disposed )
                    return Padding.Empty;

                // Cached on first use. If every edge image is missing or zero-sized the result
                // equals Padding.Empty, so it is recomputed on every call.
                if( m_border == Padding.Empty )
                {
                    // Left and right come from the widths of the middle-row side images, top and
                    // bottom from the heights of the middle-column images. Corner sizes are not
                    // consulted, so corners are drawn into cells sized by the edges.
                    m_border = new Padding(
                        m_images[0, 1] == null ? 0 : m_images[0, 1].Width,
                        m_images[1, 0] == null ? 0 : m_images[1, 0].Height,
                        m_images[2, 1] == null ? 0 : m_images[2, 1].Width,
                        m_images[1, 2] == null ? 0 : m_images[1, 2].Height
                        );
                }

                return m_border;
            }
        }

        public void Dispose()
        {
            for( int r=0; r<3; r++ )
            {
                for( int c=0; c<3; c++ )
                {
                    if( m_images[r, c] != null )
                    {
                        m_images[r, c].Dispose();
                        // Entries are nulled so a later Draw or a second Dispose skips them
                        // instead of using disposed images.
                        m_images[r, c] = null;
                    }
                }
            }

            m_Disposed = true;
        }
    }
}
