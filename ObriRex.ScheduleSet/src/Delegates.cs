/*
 * Declares the contracts for clock-hand painters, pluggable day-cell content painters and month
 * navigation controls, plus the month size mode for LightCalendar.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ObriRex.ScheduleSet.Calendars.Common.Elements;

namespace ObriRex.ScheduleSet.Calendars {
    internal interface IClockHandPainter {
        void OnPaint(Graphics g, Point centerPoint, double length, double angle, Color color, bool active);
    }
    /// <summary>
    /// The members cover attaching the painter to a host control with a cell size, loading a date
    /// range, layout, painting, click handling and measuring a day. The painter raises Invalidate
    /// and Resize.
    /// </summary>
    public interface IDayContentPainter {
        void SetParentControl(Control parentControl, Size cellSize);

        bool DrawDate { get; }

        void Populate(DateTime dateFrom, DateTime dateTo);

        void RecalcLayout();

        void OnPaint(DayContentPaintEventArgs e);

        /// <summary>
        /// Both click handlers receive the day's date items and return a bool to the caller.
        /// </summary>
        bool OnDayClick(MouseEventArgs mouse, DateTime date, Point location, CalendarDateItemCollectionBase dateItems);
        bool OnDayDoubleClick(MouseEventArgs mouse, DateTime date, Point location, CalendarDateItemCollectionBase dateItems);

        Size GetDayFullSize(DateTime date, CalendarDateItemCollectionBase dateItems);

        event EventHandler Invalidate;
        event EventHandler Resize;
    }
    /// <summary>
    /// Has the same range, value and step members and Scroll event as a Windows Forms scroll bar,
    /// and also exposes the Control behind them.
    /// </summary>
    internal interface IMonthNavigation {
        int Minimum { get; set; }
        int Maximum { get; set; }
        int Value { get; set; }
        int SmallChange { get; set; }
        int LargeChange { get; set; }
        Control Control { get; }

        event ScrollEventHandler Scroll;
    }
    /// <summary>
    /// Specifies the way LightCalendar month size is defined.
    /// </summary>
    public enum LightCalendarSizeMode {
        Integral,
        Center
    }
}
