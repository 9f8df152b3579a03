using System;

namespace ObriRex.ScheduleSet.Calendars {
    /// <summary>
    /// Defines the position of calendar grid.
    /// </summary>
    public enum CalendarGridAlignment {
        /// <summary>
        /// Members have no explicit values, so each takes its declaration index. Reordering changes
        /// any stored numeric value.
        /// </summary>
        Date,
        WeekDay
    }

    /// <summary>
    /// Sets the image position in the navigation.
    /// </summary>
    public enum CalendarHeaderImageAlignment {
        Left,
        Right
    }

    /// <summary>
    /// Specifies visibility and behavoiur of calendarheader.
    /// </summary>
    public enum CalendarHeaderMode {
        Snapped,
        Docked
    }

    /// <summary>
    /// Specifies the navigation mode of calendarheader.
    /// </summary>
    public enum CalendarHeaderNavigationMode {
        None,
        MonthSelector,
        Arrows
    }

    /// <summary>
    /// Defines the navigation mode of calendar
    /// </summary>
    public enum CalendarNavigationMode {
        None,
        NavigationBar,
        ScrollBar
    }

    /// <summary>
    /// Determines which days can be selected within calendar control.
    /// </summary>
    public enum CalendarSelectionMode {
        /// <summary>
        /// None is the zero value, so a field of this type that is never assigned holds None.
        /// </summary>
        None,
        Single,
        Continuous,
        Random
    }

    /// <summary>
    /// Specifies the page being displayed, initially. CalendarControl also supports day-based 
    /// zooming and month-based zooming. Modes can be changed to show user defined dates.
    /// </summary>
    public enum CalendarShowMode {
        /// <summary>
        /// Today is the zero value and so the default for an unassigned field.
        /// </summary>
        Today,
        MaxDate,
        MinDate,
        DefaultDate
    }

    /// <summary>
    /// Specifies the way Calendar month size is defined.
    /// </summary>
    public enum CalendarSizeMode {
        /// <summary>
        /// Integral, Fill and Center are 0, 1 and 2. LightCalendarSizeMode reuses 0 and 1 for
        /// Integral and Center.
        /// </summary>
        Integral,
        Fill,
        Center
    }

    public enum CalendarStyleOverrideMode {
        None,
        ForeColor,
        BackColor,
        All
    }

    /// <summary>
    /// Specifies the calendar month-view action triggered by user.
    /// </summary>
    public enum CalendarZoomingMode {
        None,
        Click,
        DoubleClick,
        Hover
    }

    /// <summary>
    /// Specifies the position of day number within the calendar day cell.
    /// </summary>
    public enum ClockDigitsPosition {
        /// <summary>
        /// Hidden is the zero value, so an unassigned position is Hidden.
        /// </summary>
        Hidden,
        Top,
        Clock,
        Bottom
    }

    /// <summary>
    /// Specifies the shape of clock hands.
    /// </summary>
    public enum ClockHandShape {
        /// <summary>
        /// These three members are distinct from the four-member Shape enum in
        /// ObriRex.ScheduleSet; values do not line up by name.
        /// </summary>
        Shape1,
        Shape2,
        Shape3
    }

    /// <summary>
    /// Specifies the image-theme to be used by Roster when 
    /// the day-cell displays clock-view.
    /// </summary>
    public enum ClockImageTheme {
        /// <summary>
        /// Default is the zero value.
        /// </summary>
        Default,
        SimpleClock1,
        SimpleClock2,
        SimpleClock3,
        SimpleClock4,
        GoldenClock,
        WoodenClock
    }
}
