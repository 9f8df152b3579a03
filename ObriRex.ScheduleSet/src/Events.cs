/*
 * Declares the event handler delegate types for calendar and roster events. Each takes a sender
 * and a matching EventArgs subclass. The public ones can be used by code outside the assembly. The
 * five internal ones, for date item style, month range style, image list, invalidation and list
 * events, serve only this assembly.
 */
using System;
using System.Windows.Forms;

namespace ObriRex.ScheduleSet.Calendars {
    public delegate void CalendarDateItemBindingEventHandler(Object sender, CalendarDateItemBindingEventArgs e);
    public delegate void CalendarDateItemEventHandler(object sender, CalendarDateItemEventArgs e);
    internal delegate void CalendarDateItemStyleEventHandler(object sender, CalendarDateItemStyleEventArgs e);
    public delegate void CalendarDayEventHandler(object sender, CalendarDayEventArgs e);
    public delegate void CalendarDayDragEventHandler(object sender, CalendarDayDragEventArgs e);
    internal delegate void CalendarMonthRangeStyleEventHandler(object sender, CalendarMonthRangeStyleEventArgs e);
    public delegate void CalendarWeekEventHandler(object sender, CalendarWeekEventArgs e);
    public delegate void CalendarWeekDayEventHandler(object sender, CalendarWeekDayEventArgs e);

    internal delegate void ImageListEventHandler(object sender, ImageListEventArgs e);
    internal delegate void InvalidationEventHandler(object sender, InvalidationEventArgs e);
    public delegate void RosterDayEventHandler(object sender, RosterDayEventArgs e);
    public delegate void RosterDayDragEventHandler(object sender, RosterDayDragEventArgs e);
    internal delegate void ListEventHandler(object sender, ListEventArgs e);
}
