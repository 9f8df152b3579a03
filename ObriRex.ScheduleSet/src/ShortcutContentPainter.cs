/*
 * Paints the contents of a calendar day cell from the items attached to that date. For a day with
 * at least one item, it fills the cell with the day's style. It then draws an image if it can find
 * one, or the first item's text if not. The image comes from the first item that has its own
 * Image, or else from the first non-negative ImageIndex that falls inside ImageList. DrawDate
 * returns false, so the date number comes from the host, not from this painter.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using ObriRex.ScheduleSet.Calendars;

namespace ObriRex.ScheduleSet.Calendars
{
    class ShortcutContentPainter : CustomDayContentPainterBase
    {
        private CalendarStyleBase     m_CalendarStyle = null;
        private StringFormat          m_StringFormat = new StringFormat();
        private ImageList m_ImageList = null;

        public override void RecalcLayout(Graphics g)
        {
            if (m_ParentControl is CalendarBase)
            {
                // The style comes from the parent calendar when there is one. GetStyle may still
                // return null, and the check below covers that case.
                m_CalendarStyle = ((CalendarBase)m_ParentControl).GetStyle();									
            }

            // Without a parent style, a new CalendarStyle is used, so OnPaint can always read
            // _DayStyle and ThemeStyle.
            if (m_CalendarStyle == null)
                m_CalendarStyle = new CalendarStyle();

            // init date formats
            m_StringFormat.Alignment = StringAlignment.Center;
            m_StringFormat.LineAlignment = StringAlignment.Center;
            m_StringFormat.FormatFlags = StringFormatFlags.NoWrap;
        }


        public override void OnPaint(DayContentPaintEventArgs e)
        {
            // If painting starts before any layout pass has run, layout is done here with the
            // paint Graphics.
            if (m_CalendarStyle == null)
                RecalcLayout(e.Graphics);

            // Days with no items are left untouched.
            if (e.DateItems.Count == 0)
                return;

            // The fill has no border: BorderStyle.None with a Transparent colour.
            Common.Common.AreaPainter.PaintRectangle(e.Graphics, 
                e.DayRectangle, 
                e.DayShape,
                e.DayStyle.FillStyle, 
                e.DayStyle.BackColor, 
                e.DayStyle.FadeColor, 
                BorderStyle.None,
                Color.Transparent);

            e.DayRectangle.Inflate(2, 2);

            Image image = null;
            // An item's own Image takes priority over every ImageIndex, even one on an earlier
            // item.
            foreach (CalendarDateItem item in e.DateItems)
            {
                if (item.Image != null)
                {
                    image = item.Image;
                    break;
                }
            }

            if (image == null)
            {
                int imageIndex = -1;
                foreach (CalendarDateItem item in e.DateItems)
                {
                    if (item.ImageIndex >= 0)
                    {
                        imageIndex = item.ImageIndex;
                        break;
                    }
                }

                // An index outside the list, or a missing ImageList, leaves image null, and text
                // is drawn instead. For example, ImageIndex 3 with two images falls back to the
                // text.
                if (imageIndex > -1 && m_ImageList != null && imageIndex < m_ImageList.Images.Count)
                {
                    image = m_ImageList.Images[imageIndex];
                }
            }

            if (image == null)
            {
                // Only the first item's text is drawn, even when several items share the day.
                string text = e.DateItems[0].Text;

                CalendarPainter.OnPaintSpecialDay(text,
                    m_CalendarStyle._DayStyle.Font, e.DayShape, e.DayStyle, m_CalendarStyle._DayStyle, e.DayRectangle,
                    m_StringFormat, e.Graphics, false, true, false, true, m_CalendarStyle.ThemeStyle);
            }
            else
            {
                // DrawImage with a Rectangle scales the image to fit the whole day rectangle.
                e.Graphics.DrawImage(image, e.DayRectangle);
            }
        }

        public override bool DrawDate { get { return false; } }

        /// <summary>
        /// Without an ImageList, ImageIndex values are ignored and only Image or the text is shown.
        /// </summary>
        public ImageList ImageList { get { return m_ImageList; } set { m_ImageList = value; } }
    }
}
