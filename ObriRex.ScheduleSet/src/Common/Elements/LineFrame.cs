/*
 * Draws a one-pixel frame in a single color, either as a full outline or as any chosen set of the
 * four sides, and reports the matching border thickness so layout can reserve room for exactly the
 * sides drawn. Draw and Border both read the same Parts flags, so what is painted and what is
 * reserved stay in step. Alter returns a new frame whose color has passed through a color
 * function, leaving this instance unchanged.
 */
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ObriRex.ScheduleSet.Calendars.Common.Common;
using Padding = ObriRex.ScheduleSet.Calendars.Common.Common.Padding;

namespace ObriRex.ScheduleSet.Calendars.Common.Elements {
    internal class LineFrame : Frame, IAlterable {

        private Color m_Color;
        private RectangleParts m_Parts;

        public LineFrame(Color c)
        {
            m_Color = c;
            // With no parts given, all four sides are framed.
            m_Parts = RectangleParts.All;
        }

        public LineFrame(Color color, RectangleParts parts)
        {
            m_Color = color;
            m_Parts = parts;
        }


        #region Frame Members

        public override void Draw(Graphics gr, Rectangle rect)
        {
            using (Pen pen = new Pen(Color))
            {
                if (Parts == RectangleParts.All)
                {
                    // A one-pixel GDI+ outline covers width plus one pixels, so shrinking the size
                    // by one keeps it inside rect; for a 10 by 10 rect at the origin it runs from
                    // pixel 0 to pixel 9.
                    gr.DrawRectangle(pen, new Rectangle(rect.Location, rect.Size - new Size(1, 1)));
                }
                else
                {
                    if ((Parts & RectangleParts.Left) != 0)
                    {
                        gr.DrawLine(pen, rect.Left, rect.Top, rect.Left, rect.Bottom);
                    }
                    if ((Parts & RectangleParts.Right) != 0)
                    {
                        // Right is one past the last column inside rect, so the line is drawn at
                        // Right - 1 to land on the same pixels as the full outline above; the
                        // bottom edge uses Bottom - 1 for the same reason.
                        gr.DrawLine(pen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom);
                    }
                    if ((Parts & RectangleParts.Top) != 0)
                    {
                        gr.DrawLine(pen, rect.Left, rect.Top, rect.Right, rect.Top);
                    }
                    if ((Parts & RectangleParts.Bottom) != 0)
                    {
                        gr.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
                    }
                }
            }
        }

        public override Padding Border
        {
            get
            {
                // Each drawn side adds one pixel; Parts of Left and Top give Left 1, Top 1, Right
                // 0 and Bottom 0, while All gives 1 on every side.
                if (Parts == RectangleParts.All)
                {
                    return new Padding(1);
                }
                else
                {
                    Padding p = new Padding(0);
                    if ((Parts & RectangleParts.Left) != 0)
                    {
                        p.Left = 1;
                    }
                    if ((Parts & RectangleParts.Right) != 0)
                    {
                        p.Right = 1;
                    }
                    if ((Parts & RectangleParts.Top) != 0)
                    {
                        p.Top = 1;
                    }
                    if ((Parts & RectangleParts.Bottom) != 0)
                    {
                        p.Bottom = 1;
                    }
                    return p;
                }
            }
        }

        #endregion
        public Color Color
        {
            get
            {
                return m_Color;
            }
        }

        public RectangleParts Parts
        {
            get
            {
                return m_Parts;
            }
        }

        #region IAlterable Members

        public virtual object Alter(ColorFunction fn)
        {
            // A new frame is built instead of changing this one, so Parts carry over and only the
            // color goes through fn.
            return new LineFrame(fn(Color), Parts);
        }

        #endregion
    }
}
