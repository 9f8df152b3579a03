/*
 * Draws a nine-slice frame. A 3x3 grid of images, fetched from ImageStore by name, is tiled into
 * the four corners, the four edges and, when filled, the center of a target rectangle. The
 * constructor loads the images, Border derives the edge thickness from the edge images on first
 * read and caches it, and Draw uses Border to split the rectangle.
 */
using System.Drawing;

namespace ObriRex.ScheduleSet.Calendars.Common.Elements
{
    internal class ImageFrame : Frame
    {
        /// <summary>
        /// Indexed [column, row]: the first index picks Left, middle or Right, and the second picks
        /// Top, middle or Bottom. A null slot is skipped when drawing.
        /// </summary>
        internal Image[,] m_images;

        private ObriRex.ScheduleSet.Calendars.Common.Common.Padding m_border;

        public ImageFrame(string prefix, bool filled)
        {
            // Starts as Empty so that the Border getter computes the border on first access.
            m_border = ObriRex.ScheduleSet.Calendars.Common.Common.Padding.Empty;
            m_images = new Image[3,3];
            ObriRex.ScheduleSet.Calendars.Common.Common.ImageStore imgStore = ObriRex.ScheduleSet.Calendars.Common.Common.ImageStore.Instance;

            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    // The center cell (1,1) is loaded only when filled is true; the other eight
                    // cells always are.
                    if ((i != 1) || (j != 1) || filled)
                    {
                        // The row word comes before the column word. With prefix "Frame", i=0 and
                        // j=0 give "Frame_TopLeft", i=1 and j=0 give "Frame_Top", and the center
                        // gives "Frame_Center".
                        string name = prefix + "_";
                        switch (j)
                        {
                            case 0: name = name + "Top"; break;
                            case 2: name = name + "Bottom"; break;
                        }
                        switch (i)
                        {
                            case 0: name = name + "Left"; break;
                            case 2: name = name + "Right"; break;
                        }
                        if ((i == 1) && (j == 1))
                            name += "Center";
                        m_images[i,j] = imgStore.GetImage(name);
                    }
                }
            }
        }

        public override void Draw(Graphics gr, Rectangle rect)
        {
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    if (m_images[i,j] != null)
                    {
                        // Example: for the top-right cell (i=2, j=0) of rect (10,20,100,50) with
                        // Right=4 and Top=3, the part becomes X=110-4=106, Y=20, Width=4,
                        // Height=3.
                        Rectangle part = new Rectangle();
                        switch (j)
                        {
                            case 0:
                                part.Y = rect.Top;
                                part.Height = Border.Top; 
                                break;
                            case 1:
                                part.Y = rect.Top + Border.Top;
                                part.Height = rect.Height - Border.Vertical;
                                break;
                            case 2:
                                part.Y = rect.Bottom - Border.Bottom;
                                part.Height = Border.Bottom;
                                break;
                        }

                        switch (i)
                        {
                            case 0:
                                part.X = rect.Left;
                                part.Width = Border.Left;
                                break;
                            case 1:
                                part.X = rect.Left + Border.Left;
                                part.Width = rect.Width - Border.Horizontal;
                                break;
                            case 2:
                                part.X = rect.Right - Border.Right;
                                part.Width = Border.Right;
                                break;
                        }

                        ObriRex.ScheduleSet.Calendars.Common.Common.DrawUtils.DrawImageTiled(gr, m_images[i, j], part);
                    }
                }
            }
        }
        public override ObriRex.ScheduleSet.Calendars.Common.Common.Padding Border
        {
            get
            {
                // Thickness comes from the middle edge images only: left and right widths from
                // cells (0,1) and (2,1), top and bottom heights from (1,0) and (1,2). A missing
                // edge image leaves that side at 0.
                if (m_border == ObriRex.ScheduleSet.Calendars.Common.Common.Padding.Empty)
                {
                    m_border = new ObriRex.ScheduleSet.Calendars.Common.Common.Padding(0);
                    if (m_images[0, 1] != null)
                        m_border.Left = m_images[0, 1].Width;
                    if (m_images[1, 0] != null)
                        m_border.Top = m_images[1, 0].Height;
                    if (m_images[2, 1] != null)
                        m_border.Right = m_images[2, 1].Width;
                    if (m_images[1, 2] != null)
                        m_border.Bottom = m_images[1, 2].Height;
                }
                return m_border;
            }
        }
    }
}
