using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.ScheduleSet.Calendars
{
    /// <summary>
    /// A calendar day: clicked, selected, hovered or zoomed.
    /// </summary>
    public class CalendarDayEventArgs : EventArgs
    {
        private DateTime m_Date;

        public CalendarDayEventArgs(DateTime date)
        {
            m_Date = date;
        }

        public DateTime Date
        {
            get { return m_Date; }
        }
    }

    /// <summary>
    /// Data dropped on a calendar day.
    /// </summary>
    public class CalendarDayDragEventArgs : DragEventArgs
    {
        private DateTime m_Date;

        public CalendarDayDragEventArgs(DateTime date, IDataObject data, int keyState, int x, int y,
            DragDropEffects allowedEffect, DragDropEffects effect)
            : base(data, keyState, x, y, allowedEffect, effect)
        {
            m_Date = date;
        }

        public DateTime Date
        {
            get { return m_Date; }
        }
    }

    /// <summary>
    /// A week of a calendar, given by the first day of its row.
    /// </summary>
    public class CalendarWeekEventArgs : EventArgs
    {
        private DateTime m_Date;
        private DayOfWeek m_FirstDayOfWeek;

        public CalendarWeekEventArgs(DateTime date, DayOfWeek firstDayOfWeek)
        {
            m_Date = date;
            m_FirstDayOfWeek = firstDayOfWeek;
        }

        /// <summary>
        /// The first date of the week's row.
        /// </summary>
        public DateTime Date
        {
            get { return m_Date; }
        }

        public DayOfWeek FirstDayOfWeek
        {
            get { return m_FirstDayOfWeek; }
        }
    }

    /// <summary>
    /// A week day column of a month, given by its first date in that month.
    /// </summary>
    public class CalendarWeekDayEventArgs : EventArgs
    {
        private DateTime m_Date;

        public CalendarWeekDayEventArgs(DateTime date)
        {
            m_Date = date;
        }

        public DateTime Date
        {
            get { return m_Date; }
        }
    }

    /// <summary>
    /// What a day content painter draws: the day, its cell (2 pixels inside the day's border),
    /// the day's style and its date items.
    /// </summary>
    public class DayContentPaintEventArgs : EventArgs
    {
        private Graphics m_Graphics;
        private Rectangle m_ClipRectangle;
        private DateTime m_Date;
        private Shape m_DayShape;
        private CalendarSpecialDayStyle m_DayStyle;
        private CalendarDateItemCollectionBase m_DateItems;

        /// <summary>
        /// A field, so a painter can widen or narrow the cell it draws in.
        /// </summary>
        public Rectangle DayRectangle;

        public DayContentPaintEventArgs(Graphics graphics, Rectangle clipRectangle, DateTime date, Rectangle dayRectangle,
            Shape dayShape, CalendarSpecialDayStyle dayStyle, CalendarDateItemCollectionBase dateItems)
        {
            m_Graphics = graphics;
            m_ClipRectangle = clipRectangle;
            m_Date = date;
            DayRectangle = dayRectangle;
            m_DayShape = dayShape;
            m_DayStyle = dayStyle;
            m_DateItems = dateItems;
        }

        public Graphics Graphics
        {
            get { return m_Graphics; }
        }

        public Rectangle ClipRectangle
        {
            get { return m_ClipRectangle; }
        }

        public DateTime Date
        {
            get { return m_Date; }
        }

        public Shape DayShape
        {
            get { return m_DayShape; }
        }

        public CalendarSpecialDayStyle DayStyle
        {
            get { return m_DayStyle; }
        }

        public CalendarDateItemCollectionBase DateItems
        {
            get { return m_DateItems; }
        }
    }

    /// <summary>
    /// The part of a control to repaint.
    /// </summary>
    internal class InvalidationEventArgs : EventArgs
    {
        private Rectangle m_Rectangle;

        public InvalidationEventArgs(Rectangle rectangle)
        {
            m_Rectangle = rectangle;
        }

        public Rectangle Rectangle
        {
            get { return m_Rectangle; }
        }
    }

    /// <summary>
    /// A day of a Roster row, with the row's category.
    /// </summary>
    public class RosterDayEventArgs : CalendarDayEventArgs
    {
        private RosterCategory m_Category;

        internal RosterDayEventArgs(DateTime date, RosterCategory category)
            : base(date)
        {
            m_Category = category;
        }

        internal RosterCategory Category
        {
            get { return m_Category; }
        }
    }

    /// <summary>
    /// Data dropped on a day of a Roster row, with the row's category.
    /// </summary>
    public class RosterDayDragEventArgs : CalendarDayDragEventArgs
    {
        private RosterCategory m_Category;

        internal RosterDayDragEventArgs(DateTime date, RosterCategory category, IDataObject data, int keyState, int x, int y,
            DragDropEffects allowedEffect, DragDropEffects effect)
            : base(date, data, keyState, x, y, allowedEffect, effect)
        {
            m_Category = category;
        }

        internal RosterCategory Category
        {
            get { return m_Category; }
        }
    }
}
