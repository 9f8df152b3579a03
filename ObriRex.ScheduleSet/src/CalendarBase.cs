/*
 * Abstract Windows Forms base control that shows a grid of month calendars. It keeps the first
 * shown month inside MinDate..MaxDate, turns clicks, double clicks and wheel input into day,
 * month-header and week-day events, and animates month changes. MoveToDate is the central path: it
 * clamps the requested date, then either sets m_StartDate and runs RecalcLayout directly, or hands
 * off to ScrollToDate. ScrollToDate paints before and after bitmaps and lets a ScrollingTimer
 * slide between them. The base RecalcLayout(Graphics) only unhooks and clears m_MonthCalendars;
 * the month list and the layout fields read here are filled by derived classes. Most property
 * setters end with RecalcLayout, so changing one property rebuilds the whole layout.
 */
namespace ObriRex.ScheduleSet.Calendars
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Globalization;
    using System.ComponentModel;
    using System.Collections;

    using ObriRex.ScheduleSet.Calendars.Common;
    using ObriRex.ScheduleSet.Calendars.Common.Events;

    /// <summary>
    /// Derived controls implement hit testing and day rectangles and override
    /// RecalcLayout(Graphics) to rebuild m_MonthCalendars. Navigation, events, scrolling and day
    /// styling here all work off that list, m_Dimensions and the layout rectangles.
    /// </summary>
    [Serializable]
    public abstract class CalendarBase : Control, ISupportInitialize
    {
        #region Private member Variables
        internal const int BORDER_SIZE = 2;
        internal const int MIN_CELL_SIZE = 10;

        /// <summary>
        /// Current style, assigned through SetNewStyle so its change events stay hooked to this
        /// control. GetSize, GetCellSize, InitMonthSelector and RecalcDayStyles dereference it
        /// without a null check, so a style must be set before layout runs.
        /// </summary>
        internal CalendarStyleBase m_Style;

        /// <summary>
        /// Inner padding on every side of the month grid; CalendarPadding keeps it at zero or more.
        /// </summary>
        internal int m_Padding;
        internal bool m_ShowMonthHeader = true;
        internal bool m_ShowWeekDays = true;
        internal bool m_ShowToday = true;
        internal bool m_ShowTrailingDays = true;
        internal bool m_ShowFooter = true;
        /// <summary>
        /// m_Gap is the pixel space between neighbouring months and above the footer. m_DayGap is
        /// the space between day cells; _DayGap keeps it at -1 or more.
        /// </summary>
        internal int m_Gap = 1;
        internal int m_DayGap = 1;

        /// <summary>
        /// First displayed month. The stored value may fall mid-month because MoveToDate stores the
        /// date it was given; comparisons against it mostly use only its year and month.
        /// </summary>
        internal DateTime m_StartDate = DateTime.Today;
        /// <summary>
        /// The setters normalise MinDate to the first day of a month and MaxDate to the last day of
        /// a month, and each setter pushes the other bound when they would cross. The initial
        /// values already have that form.
        /// </summary>
        internal DateTime m_MinDate = new DateTime(1900, 1, 1);
        internal DateTime m_MaxDate = new DateTime(2100, 12, 31);
        internal DayOfWeek m_FirstDayOfWeek = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;

        internal CalendarShowMode m_ShowMode;
        internal CalendarDateItemCollection m_SelectedDays;

        internal DateTime m_DefaultDate = DateTime.Today;
        internal bool m_AllowMouseWheel = true;
        /// <summary>
        /// Per-day styles for the visible range, cleared and rebuilt by RecalcDayStyles.
        /// </summary>
        internal DayStylesCollection m_DayStyles = new DayStylesCollection();
        /// <summary>
        /// MonthCalendar objects in row-major order. ScrollToDate reads the month at row r and
        /// column c as index r * m_Dimensions.Width + c.
        /// </summary>
        internal ArrayList m_MonthCalendars;

        internal int m_FooterHeight = 18;
        /// <summary>
        /// Composite format strings that take a date argument; the footer uses the short date
        /// pattern and the header uses month name and year.
        /// </summary>
        internal string m_FooterText = "Today: {0:d}";
        internal bool m_FooterTextAsTodayButton = true;
        internal string m_MonthText = "{0:MMMM yyyy}";
        internal Size m_MonthControlSize;
        internal Size m_CellSize;

        /// <summary>
        /// Font for day numbers. GetCellSize resets it to the day style's font, and AdjustFontSize
        /// may then shrink it until a two-digit day fits m_CellSize.
        /// </summary>
        internal Font m_CurrentFont;
        /// <summary>
        /// Month grid size: Width is months per row and Height is the number of rows. Their product
        /// is the count of months MoveToDate tries to keep inside the range.
        /// </summary>
        internal Size m_Dimensions;
        /// <summary>
        /// The month header rectangle is relative to a month's origin and is placed with
        /// GetRectangle. The footer and today-button rectangles are in control coordinates and are
        /// tested against mouse locations directly.
        /// </summary>
        internal Rectangle m_WeekDaysRectangle;
        internal Rectangle m_DaysRectangle;
        internal Rectangle m_MonthHeaderRectangle;
        internal Rectangle m_MonthHeaderTextRectangle;
        internal Rectangle m_MonthSelectorButtonRectangle;
        internal Rectangle m_FooterRectangle;
        internal Rectangle m_TodayButtonRectangle;
        /// <summary>
        /// Area invalidated on every scrolling timer tick so OnPaintScrolling can redraw the moving
        /// bitmaps.
        /// </summary>
        internal Rectangle m_ScrollableArea;
        internal MonthCalendar m_ActiveMonth;

        internal DateTime m_ActiveDate = DateTime.MinValue;
        internal bool m_MonthHeaderMouseOver = false;
        /// <summary>
        /// Hover flags. m_TodayButtonMouseOver is compared with the new hover state so the
        /// highlight is only changed on enter and leave.
        /// </summary>
        internal bool m_FooterMouseOver;
        internal bool m_TodayButtonMouseOver;
        /// <summary>
        /// Holds TodayButtonHighlightRatio: 100 when idle and 125 while the mouse is over the today
        /// button.
        /// </summary>
        internal CalendarTiming m_Timing = new CalendarTiming();
        internal ToolTip m_ToolTip;
        /// <summary>
        /// Non-null only while a scroll animation runs. The timer callback and the start of a new
        /// scroll clear it while holding a lock on the instance being cleared.
        /// </summary>
        internal ScrollingTimer m_ScrollingTimer;
        /// <summary>
        /// When true, hover highlight changes are animated through TimingManager; when false, they
        /// are applied at once.
        /// </summary>
        internal bool m_Animate = true;
        internal MonthSelectorButton m_MonthSelectorButton;
        internal MultiFaceButton m_RightNavigationArrowButton;
        internal MultiFaceButton m_LeftNavigationArrowButton;
        /// <summary>
        /// Decides whether InitNavigation creates the arrow pair or the month selector button; both
        /// also need m_ShowMonthHeader.
        /// </summary>
        internal CalendarHeaderNavigationMode m_MonthHeaderNavigationMode = CalendarHeaderNavigationMode.MonthSelector;
        internal IMonthNavigation m_Navigation;

        /// <summary>
        /// True between BeginInit and EndInit.
        /// </summary>
        internal bool m_Initializing;
        #endregion

        #region Abstract Methods
        /// <summary>
        /// Maps a control-coordinate point inside a month to a date. Callers treat
        /// DateTime.MinValue as no day under the point.
        /// </summary>
        internal abstract DateTime GetDateAtPoint(MonthCalendar month, int x, int y, CalendarStyleBase style, Graphics graphics);
        /// <summary>
        /// Returns a day's cell rectangle and, through the out parameter, the month that contains
        /// it.
        /// </summary>
        internal abstract Rectangle GetDayRectangle(DateTime date, RosterCategory category, out MonthCalendar monthCalendar);
        #endregion

        #region Constructor
        /// <summary>
        /// ResizeRedraw repaints the whole control after every resize, and DoubleBuffer draws
        /// off-screen to avoid flicker. ToolTip delays are in milliseconds: a tip appears after one
        /// second and hides after five.
        /// </summary>
        internal CalendarBase()
        {
            //set up the control
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            m_SelectedDays = new CalendarDateItemCollection();

            m_ToolTip = new ToolTip();
            m_ToolTip.AutoPopDelay = 5000;
            m_ToolTip.InitialDelay = 1000;
            m_ToolTip.ReshowDelay = 500;

            m_MonthCalendars = new ArrayList();
        }
        #endregion

        #region Public Methods
        public virtual void BeginInit()
        {
            m_Initializing = true;
        }

        /// <summary>
        /// Clears the initialization flag and rebuilds the layout so it reflects every property set
        /// during initialization.
        /// </summary>
        public virtual void EndInit()
        {
            m_Initializing = false;
            RecalcLayout();
        }
        #endregion

        #region Internal methods
        /// <summary>
        /// Old handlers are removed before the field is replaced. Otherwise the previous style
        /// would keep invalidating and re-laying out this control. A null style is accepted and
        /// simply leaves no handlers attached.
        /// </summary>
        internal virtual void SetNewStyle(CalendarStyleBase style)
        {
            if (m_Style != null)
            {
                m_Style.InvalidateStyle -= new EventHandler(m_Style_InvalidateStyle);
                m_Style.RefreshLayout -= new EventHandler(m_Style_RefreshLayout);
                m_Style.StyleNamesRequest -= new ListEventHandler(OnStyleNamesRequest);
            }

            //assign the new style
            m_Style = style;

            if (m_Style != null)
            {
                m_Style.InvalidateStyle += new EventHandler(m_Style_InvalidateStyle);
                m_Style.RefreshLayout += new EventHandler(m_Style_RefreshLayout);
                m_Style.StyleNamesRequest += new ListEventHandler(OnStyleNamesRequest);
            }

            //refresh whole control
            RecalcLayout();
        }

        /// <summary>
        /// Returns a pointer to the current style.
        /// </summary>
        internal CalendarStyleBase GetStyle()
        {
            return m_Style;
        }
        #endregion

        #region Events
        /// <summary>
        /// Date has been changed
        /// </summary>
        public event EventHandler DateChanged;

        /// <summary>
        /// Day is clicked
        /// </summary>
        public event CalendarDayEventHandler DayClick;

        /// <summary>
        /// Day is double clicked
        /// </summary>
        public event CalendarDayEventHandler DayDoubleClick;

        /// <summary>
        /// Month header is clicked
        /// </summary>
        public event CalendarDayEventHandler MonthHeaderClick;

        /// <summary>
        /// Month header is double clicked
        /// </summary>
        public event CalendarDayEventHandler MonthHeaderDoubleClick;

        /// <summary>
        /// Week day is clicked
        /// </summary>
        public event CalendarWeekDayEventHandler WeekDayClick;

        /// <summary>
        /// Week day is double clicked
        /// </summary>
        public event CalendarWeekDayEventHandler WeekDayDoubleClick;
        #endregion

        #region Public methods
        /// <summary>
        /// Returns the size of the month calendar.
        /// </summary>
        /// <returns>The size of the month.</returns>
        public Size GetMonthControlSize()
        {
            return m_MonthControlSize;
        }

        /// <summary>
        /// Outer size for a grid of months: padding and border on both sides, one
        /// m_MonthControlSize per month, m_Gap between neighbours, the footer with its gap when
        /// shown, and two extra pixels of height. Example: padding 2, border 1, 150x140 months, gap
        /// 1, footer 18, a 2x1 grid gives width 4+2+300+1=307 and height 4+19+2+140+0+2=167.
        /// </summary>
        internal virtual Size GetSize(int horizontalMonthCount, int verticalMonthCount)
        {
            int width = 2 * m_Padding;
            width += 2 * CalendarPainter.GetBorderWidth(m_Style._BackgroundStyle.BorderStyle);
            width += horizontalMonthCount * m_MonthControlSize.Width;
            width += ((horizontalMonthCount - 1) * m_Gap);

            int height = 2 * m_Padding;
            height += (m_ShowFooter ? (m_FooterHeight + m_Gap) : 0);
            height += 2 * CalendarPainter.GetBorderWidth(m_Style._BackgroundStyle.BorderStyle);
            height += (verticalMonthCount * m_MonthControlSize.Height);
            height += ((verticalMonthCount - 1) * m_Gap);

            Size size = new Size(width, height + 2 /* add a two pixel bottom border*/);

            return size;
        }

        /// <summary>
        /// Returns a minimum size of the control.
        /// </summary>
        public Size GetMinimumSize()
        {
            // A single month with no inter-month gaps.
            return GetSize(1, 1);
        }
        #endregion

        #region Protected Event handlers
        /// <summary>
        /// Focus is taken for any button, but only left clicks go further. The footer is tested
        /// before any month. Among months, the loop keeps the last rectangle that contains the
        /// point because it does not stop early.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            //set focus to calendar
            Focus();

            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                return;

            if (m_FooterRectangle.Contains(e.Location))
            {
                OnFooterClick(e);
                return;
            }

            MonthCalendar clickedMonth = null;
            //find out what month was clicked
            foreach (MonthCalendar month in m_MonthCalendars)
            {
                if (month.Rectangle.Contains(e.Location))
                    clickedMonth = month;
            }

            if (clickedMonth != null)
                OnMonthClick(clickedMonth, e);
        }

        /// <summary>
        /// Unlike a single click, there is no button filter and no footer check. The layout is
        /// rebuilt afterwards whether or not a month was hit.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            MonthCalendar mouseDownMonth = null;
            //find out what month was clicked
            foreach (MonthCalendar month in m_MonthCalendars)
            {
                if (month.Rectangle.Contains(e.Location))
                    mouseDownMonth = month;
            }

            if (mouseDownMonth != null)
                OnMonthDoubleClick(mouseDownMonth, e);

            RecalcLayout();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Hover counts only when the footer acts as a today button. Work happens only when
            // this state differs from the stored one, so movement that stays inside or outside
            // costs one rectangle test.
            bool isMouseOverTodayButton = m_FooterTextAsTodayButton &&
                m_TodayButtonRectangle.Contains(e.Location);
            if (m_TodayButtonMouseOver != isMouseOverTodayButton)
            {
                // Animated path: TimingManager steps the ratio toward 125 on enter or 100 on leave
                // over the visual manager's transition time, calling
                // OnTodayButtonHighlightRatioChanged so each step is repainted.
                if (m_Animate)
                    Common.Events.TimingManager.Instance.GraduallyChangeIntProperty(
                        typeof(CalendarTiming).GetProperty("TodayButtonHighlightRatio"),
                        m_Timing,
                        m_Timing.TodayButtonHighlightRatio,
                        isMouseOverTodayButton ? 125 : 100,
                        Common.Common.VisualManager.Instance.TransitionTime,
                        40, null, OnTodayButtonHighlightRatioChanged);
                else
                {
                    m_Timing.TodayButtonHighlightRatio = (isMouseOverTodayButton ? 125 : 100);
                    OnTodayButtonHighlightRatioChanged(this, new EventArgs());
                }

                m_TodayButtonMouseOver = isMouseOverTodayButton;

                Invalidate(m_FooterRectangle);
            }
        }

        /// <summary>
        /// Repaints only the today button for each highlight step.
        /// </summary>
        private void OnTodayButtonHighlightRatioChanged(object source, EventArgs e)
        {
            Invalidate(m_TodayButtonRectangle);
        }

        /// <summary>
        /// A header hit raises MonthHeaderClick but does not stop processing. GetDateAtPoint still
        /// runs, and DayClick also fires whenever it finds a date at that point. The window-handle
        /// Graphics is used only for the hit test and is disposed before DayClick is raised.
        /// </summary>
        internal virtual void OnMonthClick(MonthCalendar month, MouseEventArgs e)
        {
            Graphics graphics = Graphics.FromHwnd(this.Handle);

            //were is the mouse relative to the month header
            Rectangle headerRectangle = GetRectangle(month, m_MonthHeaderRectangle);
            if (headerRectangle.Contains(e.Location))
            {
                OnMonthHeaderClick(month, e);
            }

            //find the date at that position
            DateTime date = GetDateAtPoint(month, e.X, e.Y, m_Style, graphics);
            graphics.Dispose();
            if (date > DateTime.MinValue)
                OnDayClick(e, new CalendarDayEventArgs(date));
        }

        /// <summary>
        /// Raises DayClick with today's date. Nothing here moves the displayed months.
        /// </summary>
        internal virtual void OnFooterClick(MouseEventArgs e)
        {
            //fire Day Click Event
            FireDayClickEvent(new CalendarDayEventArgs(DateTime.Today));
        }

        /// <summary>
        /// Same sequence as OnMonthClick: header double click first, then a day double click if
        /// GetDateAtPoint finds a date.
        /// </summary>
        internal virtual void OnMonthDoubleClick(MonthCalendar month, MouseEventArgs e)
        {
            Graphics graphics = Graphics.FromHwnd(this.Handle);

            Rectangle headerRectangle = GetRectangle(month, m_MonthHeaderRectangle);
            if (headerRectangle.Contains(e.Location))
            {
                OnMonthHeaderDoubleClick(month);
            }

            //find the date at that position
            DateTime date = GetDateAtPoint(month, e.X, e.Y, m_Style, graphics);
            graphics.Dispose();
            if (date > DateTime.MinValue)
                OnDayDoubleClick(e, date);
        }

        /// <summary>
        /// Virtual hook that receives the mouse data. The base simply forwards to
        /// FireDayClickEvent, so overrides can act before, instead of, or after raising the event.
        /// </summary>
        internal virtual void OnDayClick(MouseEventArgs mouse, CalendarDayEventArgs day)
        {
            //fire Day Click Event
            FireDayClickEvent(day);
        }

        internal virtual void FireDayClickEvent(CalendarDayEventArgs day)
        {
            if (DayClick != null)
            {
                DayClick(this, day);
            }
        }

        /// <summary>
        /// Header events report the month's first day rather than a clicked date.
        /// </summary>
        internal void OnMonthHeaderDoubleClick(MonthCalendar month)
        {
            if (MonthHeaderDoubleClick != null)
                MonthHeaderDoubleClick(this, new CalendarDayEventArgs(month.FirstDayOfMonth));
        }

        internal void OnWeekDayDoubleClick(MonthCalendar month, CalendarWeekDayEventArgs e)
        {
            if (WeekDayDoubleClick != null)
                WeekDayDoubleClick(this, e);
        }

        internal virtual void OnDayDoubleClick(MouseEventArgs mouse, DateTime day)
        {
            //fire Day Double Click Event
            FireDayDoubleClickEvent(new CalendarDayEventArgs(day));
        }

        internal virtual void FireDayDoubleClickEvent(CalendarDayEventArgs e)
        {
            if (DayDoubleClick != null)
            {
                DayDoubleClick(this, e);
            }
        }

        internal void OnMonthHeaderClick(MonthCalendar month, MouseEventArgs e)
        {
            if (MonthHeaderClick != null)
                MonthHeaderClick(this, new CalendarDayEventArgs(month.FirstDayOfMonth));
        }

        /// <summary>
        /// Rebuilds the month selector button for a month header, or for the whole control when
        /// month is null. The caller must keep the returned button, because the one passed in is
        /// removed from Controls.
        /// </summary>
        internal virtual MonthSelectorButton InitMonthSelector(
            MonthCalendar month,
            MonthSelectorButton monthSelectorButton,
            Rectangle rectangle)
        {
            // While the dropdown is open nothing is touched and the same button is returned, so an
            // open selector is never replaced under the user.
            if (!monthSelectorButton.SelectorShown)
            {
                Size oldSize = monthSelectorButton.Size;
                // Handlers come off the old button before it is removed so it can no longer move
                // the calendar. The previous month's header is repainted to clear the button's
                // image.
                monthSelectorButton.MonthSelector.DateSelected -= new EventHandler(OnMonthSelectorUsed);
                monthSelectorButton.MouseEnter -= new EventHandler(monthSelectorButton_MouseEnter);

                Controls.Remove(monthSelectorButton);
                if (monthSelectorButton.MonthSelector.Month != null)
                    Invalidate(GetRectangle(monthSelectorButton.MonthSelector.Month, m_MonthHeaderRectangle));

                // A fresh button of the same size takes its place and is wired to the same
                // handlers.
                monthSelectorButton = new MonthSelectorButton();
                monthSelectorButton.Size = oldSize;
                Controls.Add(monthSelectorButton);
                monthSelectorButton.MonthSelector.DateSelected +=
                    new EventHandler(OnMonthSelectorUsed);
                monthSelectorButton.MouseEnter += new EventHandler(monthSelectorButton_MouseEnter);

                if (month == null)
                {
                    monthSelectorButton.Location = rectangle.Location;
                    monthSelectorButton.MonthSelector.SelectedDate = m_StartDate;
                    // The year list starts five years before the shown month, e.g. 2019 for a 2024
                    // month.
                    monthSelectorButton.MonthSelector.StartYear = m_StartDate.Year - 5;
                }
                else
                {
                    monthSelectorButton.Location = GetRectangle(month, rectangle).Location;
                    monthSelectorButton.MonthSelector.SelectedDate = month.FirstDayOfMonth;
                    monthSelectorButton.MonthSelector.StartYear = month.FirstDayOfMonth.Year - 5;
                }

                monthSelectorButton.MonthSelector.Style = m_Style.MonthSelectorStyle;
                monthSelectorButton.MonthSelector.Month = month;

                if (month == null)
                {
                    monthSelectorButton.MonthSelector.MinDate = m_MinDate;
                    monthSelectorButton.MonthSelector.MaxDate = m_MaxDate;
                }
                else
                {
                    // The allowed range shifts by the month's grid position so the whole grid
                    // stays within MinDate..MaxDate. With 3 months, index 1, MinDate Jan 1 1900
                    // and MaxDate Dec 31 2100, the selector gets Feb 1 1900 and Dec 31 2100 minus
                    // one month, which is Nov 30 2100.
                    int index = m_MonthCalendars.IndexOf(month);
                    monthSelectorButton.MonthSelector.MinDate = m_MinDate.AddMonths(index);
                    monthSelectorButton.MonthSelector.MaxDate = m_MaxDate.AddMonths(-m_MonthCalendars.Count + index + 1);
                }

                monthSelectorButton.Show();

            }

            return monthSelectorButton;
        }

        internal virtual void monthSelectorButton_MouseEnter(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// Turns a selector choice into a new start date so the chosen month lands in the same grid
        /// slot as the month whose header was used. Example: start Jan 2024, selector on the third
        /// month (Mar 1). The loop counts Mar to Jan as steps = -2. Picking July moves the start to
        /// May, so July appears third again.
        /// </summary>
        internal virtual void OnMonthSelectorUsed(object sender, EventArgs e)
        {
            MonthSelector selector = sender as MonthSelector;

            if (selector == null)
                return;

            int steps = 0;
            DateTime firstDate = selector.InitialDate;
            int existingIndex = -1;
            if (selector.Month != null)
            {
                firstDate = selector.Month.FirstDayOfMonth;
                existingIndex = m_MonthCalendars.IndexOf(selector.Month);
            }

            // Counts how many months the selector's month lies after m_StartDate; each pass steps
            // back one month.
            while (m_StartDate < firstDate)
            {
                steps--;
                firstDate = firstDate.AddMonths(-1);
            }

            MoveToDate(selector.SelectedDate.AddMonths(steps),
                ScrollingTimer.ScrollingDirection.None);

            // MoveToDate may run RecalcLayout, whose base version clears m_MonthCalendars. The
            // selector is therefore pointed at whatever month now sits at the same index.
            if (existingIndex >= 0 && existingIndex < m_MonthCalendars.Count)
            {
                selector.Month = (MonthCalendar) m_MonthCalendars[existingIndex];
            }


        }

        /// <summary>
        /// Arrows move by exactly one month with a horizontal slide.
        /// </summary>
        internal virtual void m_RightNavigationArrowButton_Click(object sender, EventArgs e)
        {
            MoveToDate(m_StartDate.AddMonths(1), ScrollingTimer.ScrollingDirection.Horizontal);
        }

        internal virtual void m_LeftNavigationArrowButton_Click(object sender, EventArgs e)
        {
            MoveToDate(m_StartDate.AddMonths(-1), ScrollingTimer.ScrollingDirection.Horizontal);
        }

        internal virtual void OnWeekDayClick(MonthCalendar month, CalendarWeekDayEventArgs e)
        {
            //fire WeekDay Click Event
            if (WeekDayClick != null)
                WeekDayClick(this, e);
        }

        /// <summary>
        /// Wheel away from the user (positive delta) moves back one row of months, i.e.
        /// m_Dimensions.Width months; toward the user moves forward by the same amount.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            if (!m_AllowMouseWheel)
                return;

            MoveToDate(m_StartDate.AddMonths(e.Delta > 0 ? -m_Dimensions.Width : m_Dimensions.Width),
                ScrollingTimer.ScrollingDirection.Vertical);
        }

        /// <summary>
        /// 522 is WM_MOUSEWHEEL. While the month selector dropdown is open and the cursor is over
        /// it, the wheel goes to the selector and the message is swallowed; in every other case
        /// normal processing runs.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 522)
            {
                if (m_MonthSelectorButton != null)
                {
                    if (m_MonthSelectorButton.SelectorShown)
                    {
                        Rectangle screenRectangle =
                            m_MonthSelectorButton.MonthSelector.RectangleToScreen(
                            new Rectangle(
                            m_MonthSelectorButton.MonthSelector.Location,
                            m_MonthSelectorButton.MonthSelector.Size));
                        if (screenRectangle.Contains(Cursor.Position))
                        {
                            MouseEventArgs args =
                                new MouseEventArgs(MouseButtons.None, 0,
                                    Cursor.Position.X, Cursor.Position.Y, unchecked((short)((long)m.WParam >> 16)));

                            m_MonthSelectorButton.MonthSelector.PerformMouseWheel(args);
                            return;
                        }
                    }
                }
            }
            base.WndProc(ref m);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
        }

        /// <summary>
        /// Seven day columns by six week rows, enough for any month at any first day of week.
        /// GetCellSize divides the available area by these counts in fill mode.
        /// </summary>
        internal virtual Size GetCurrentDayCountInMonth()
        {
            return new Size(7, 6);
        }

        internal virtual DateTime GetFirstDayOfMonth(DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        /// <summary>
        /// Central navigation. It clamps the date to the range and keeps a full grid of months
        /// inside it. It then either animates to the date or sets it directly, updates navigation,
        /// and raises DateChanged when the year or month differs.
        /// </summary>
        internal virtual void MoveToDate(DateTime date, ScrollingTimer.ScrollingDirection scrollingDirection)
        {
            // Dates in the first month of DateTime's range, and DateTime.MaxValue itself, are
            // ignored without any change.
            if (date < DateTime.MinValue.AddMonths(1) || date == DateTime.MaxValue)
                return;

            DateTime startOfMonth = GetFirstDayOfMonth(date);

            // A month that ends on or before MinDate is redirected to MinDate. Example: MinDate
            // Jan 1 1900, date Dec 15 1899; Dec 1 1899 plus one month is Jan 1 1900, which is not
            // after MinDate.
            if (startOfMonth.AddMonths(1) <= m_MinDate)
            {
                MoveToDate(m_MinDate, scrollingDirection);
                return;
            }

            if (startOfMonth > m_MaxDate)
            {
                MoveToDate(m_MaxDate, scrollingDirection);
                return;
            }

            int monthCount = m_Dimensions.Width * m_Dimensions.Height;

            DateTime firstDateOfTheLastMonth = GetFirstDayOfMonth(m_MaxDate);

            // If the grid would run past MaxDate's month, the start is pulled back so the last
            // month shown is MaxDate's month. Example: 6 months, MaxDate Dec 31 2100, date Oct
            // 2100; Oct plus 5 months passes Dec 1 2100, so the start becomes Jul 1 2100.
            if (startOfMonth.AddMonths(monthCount - 1) > firstDateOfTheLastMonth)
            {
                // When the whole range holds fewer months than the grid, only that many are
                // fitted. Example: MinDate Jan 1 2020, MaxDate Mar 31 2020 counts Jan, Feb and Mar
                // as 3, so the start is Jan 1 2020.
                int nLeft = 0;
                for (DateTime d = m_MinDate; d < m_MaxDate; d = d.AddMonths(1))
                    nLeft++;

                if (nLeft < monthCount)
                    monthCount = nLeft;

                date = firstDateOfTheLastMonth.AddMonths(-monthCount + 1);
            }

            bool dateChanged = false;
            // Decided before m_StartDate changes, because either branch below overwrites it.
            if (m_StartDate.Year != date.Year || m_StartDate.Month != date.Month)
                dateChanged = true;


            // Hook for derived classes, called before the start date is replaced.
            BeforeDateChange();

            // Animation needs a direction and a control with a non-empty size, since ScrollToDate
            // allocates bitmaps of the control's size.
            if (scrollingDirection != ScrollingTimer.ScrollingDirection.None &&
                this.Size != Size.Empty)
                ScrollToDate(date, scrollingDirection);
            else
            {
                m_StartDate = date;
                RecalcLayout();
            }

            UpdateNavigationValues();

            if (dateChanged && DateChanged != null)
                DateChanged(this, new EventArgs());
        }

        internal virtual void BeforeDateChange()
        {
        }

        /// <summary>
        /// Animates a move to date. It paints the months about to leave into one bitmap, applies
        /// the new start date and layout, paints all months into a second bitmap, then starts a
        /// ScrollingTimer that slides between the two.
        /// </summary>
        private void ScrollToDate(DateTime date, ScrollingTimer.ScrollingDirection direction)
        {
            DateTime currentDate = new DateTime(m_StartDate.Year, m_StartDate.Month, 1);

            // Month distance from about 30-day units; negative means moving forward. Example:
            // current Mar 1, date May 1 gives -61/30, rounded to -2.
            int monthDifference = (int)Math.Round((currentDate - date).TotalDays / 30d);

            // Dates inside the current month round to 0 and return without changing anything (Mar
            // 1 to Mar 10 gives -0.3). A nearby date in another month is forced to one step: Mar 1
            // to Feb 20 gives 0.3, rounded to 0, then becomes 1.
            if (monthDifference == 0)
            {
                if (date.Month != currentDate.Month)
                    monthDifference = (date > currentDate) ? -1 : 1;
                else return;
            }

            //create hiding bitmap
            Bitmap hidingBitmap = new Bitmap(this.Width, this.Height);
            Graphics hidingGraphics = Graphics.FromImage(hidingBitmap);

            Rectangle monthsDaysRectangle = Rectangle.Empty;

            int pixelsToScroll;
            // Vertical scrolling covers whole rows: the rectangle spans the months that leave the
            // view, and the scroll distance is their height plus one gap.
            if (direction == ScrollingTimer.ScrollingDirection.Vertical)
            {
                int startMonth = 0;
                int endMonth = 0;

                // Moving forward hides months 0 to -monthDifference-1, e.g. indices 0..2 for a
                // wheel step of 3 months. Moving back hides the last monthDifference months. Both
                // ends are clamped to the list.
                if (currentDate < date)
                {
                    endMonth = -monthDifference - 1;
                    if (endMonth >= m_MonthCalendars.Count)
                        endMonth = m_MonthCalendars.Count - 1;
                }
                else
                {
                    startMonth = m_MonthCalendars.Count - monthDifference;
                    if (startMonth < 0) startMonth = 0;
                    endMonth = m_MonthCalendars.Count - 1;
                }

                for (int i = startMonth; i <= endMonth; i++)
                {
                    MonthCalendar month = (MonthCalendar)m_MonthCalendars[i];
                    if (monthsDaysRectangle.IsEmpty)
                        monthsDaysRectangle = month.Rectangle;
                    else
                        monthsDaysRectangle = Rectangle.Union(monthsDaysRectangle, month.Rectangle);
                }

                pixelsToScroll = monthsDaysRectangle.Height + m_Gap;
            }
            else
            {
                // Horizontal scrolling hides columns: the leftmost -monthDifference columns when
                // moving forward, the rightmost monthDifference columns when moving back. The
                // distance is their combined width plus one gap.
                for (int row = 0; row < m_Dimensions.Height; row++)
                {
                    for (int column = 0; column < m_Dimensions.Width; column++)
                    {
                        bool hidingColumn = monthDifference < 0 ? column < -monthDifference :
                            column >= m_Dimensions.Width - monthDifference;

                        if (hidingColumn)
                        {
                            int index = row * m_Dimensions.Width + column;
                            if (index < m_MonthCalendars.Count)
                            {
                                MonthCalendar month = (MonthCalendar)m_MonthCalendars[index];
                                if (monthsDaysRectangle.IsEmpty)
                                    monthsDaysRectangle = month.Rectangle;
                                else
                                    monthsDaysRectangle = Rectangle.Union(monthsDaysRectangle, month.Rectangle);
                            }
                        }
                    }
                }
                pixelsToScroll = monthsDaysRectangle.Width + m_Gap;
            }

            // Forward moves scroll toward negative offsets, i.e. up or left.
            if (date > currentDate)
                pixelsToScroll = -pixelsToScroll;

            // The hiding bitmap is painted with the old layout, clipped to the leaving months, by
            // calling OnPaint directly on the bitmap's Graphics.
            Region hidingRegion = new Region(monthsDaysRectangle);
            hidingGraphics.Clip = hidingRegion;

            //hide elements
            OnPaint(new PaintEventArgs(hidingGraphics, monthsDaysRectangle));

            // Any running animation is stopped under its own lock. The field is rechecked inside
            // the lock because the timer callback may already have cleared it.
            ScrollingTimer previousTimer = m_ScrollingTimer;
            if (previousTimer != null)
            {
                lock (previousTimer)
                {
                    if (m_ScrollingTimer == previousTimer)
                    {
                        previousTimer.Stop();
                        previousTimer.Dispose();
                        m_ScrollingTimer = null;
                    }
                }
            }

            // The new start date is applied before the second paint so the final bitmap shows the
            // new months.
            m_StartDate = date;
            RecalcLayout();

            Bitmap finalBitmap = new Bitmap(this.Width, this.Height);
            Graphics finalGraphics = Graphics.FromImage(finalBitmap);

            monthsDaysRectangle = Rectangle.Empty;

            for (int i = 0; i < m_MonthCalendars.Count; i++)
            {
                MonthCalendar month = (MonthCalendar)m_MonthCalendars[i];
                if (monthsDaysRectangle.IsEmpty)
                    monthsDaysRectangle = month.Rectangle;
                else
                    monthsDaysRectangle = Rectangle.Union(monthsDaysRectangle, month.Rectangle);
            }

            Region finalRegion = new Region(monthsDaysRectangle);

            finalGraphics.Clip = finalRegion;

            OnPaint(new PaintEventArgs(finalGraphics, monthsDaysRectangle));

            // The two bitmaps are handed to the timer and are not disposed here. The timer fires
            // every 30 ms and invalidates m_ScrollableArea each time.
            m_ScrollingTimer = new ScrollingTimer();
            m_ScrollingTimer.Interval = 30;
            m_ScrollingTimer.ScrollingBitmapHiding = hidingBitmap;
            m_ScrollingTimer.ScrollingBitmapFinal = finalBitmap;
            m_ScrollingTimer.PixelsToScrollTotal = pixelsToScroll;
            m_ScrollingTimer.Direction = direction;
            m_ScrollingTimer.Elapsed += new System.Timers.ElapsedEventHandler(m_ScrollingTimer_Elapsed);
            m_ScrollingTimer.Start();

            // In month selector mode, a selector button tied to a month is hidden during the slide
            // because the header under it is moving.
            switch (m_MonthHeaderNavigationMode)
            {
                case CalendarHeaderNavigationMode.Arrows:
                    break;
                case CalendarHeaderNavigationMode.MonthSelector:
                    if (m_MonthSelectorButton != null && m_MonthSelectorButton.MonthSelector.Month != null)
                        m_MonthSelectorButton.Visible = false;
                    break;
            }

            hidingRegion.Dispose();
            hidingGraphics.Dispose();

            finalRegion.Dispose();
            finalGraphics.Dispose();
        }

        private void m_ScrollingTimer_Elapsed(object sender,
            System.Timers.ElapsedEventArgs e)
        {
            ScrollingTimer timer = m_ScrollingTimer;
            if (timer == null)
                return;

            // This is the same lock OnPaintScrolling takes, so painting never reads the position
            // while Next advances it, or after the timer is disposed. The field is checked again
            // inside because a finished scroll sets it to null and a new scroll replaces it.
            lock (timer)
            {
                if (m_ScrollingTimer != timer)
                    return;

                if (m_ScrollingTimer.Finished)
                {
                    m_ScrollingTimer.Stop();
                    m_ScrollingTimer.Dispose();
                    m_ScrollingTimer = null;
                }
                else
                    m_ScrollingTimer.Next();
            }
            Invalidate(m_ScrollableArea);
        }

        /// <summary>
        /// Draws one animation frame. The hiding bitmap is offset by the current progress and the
        /// final bitmap by progress minus the total, so it reaches offset 0 when progress equals
        /// the total. Example: total -200 and progress -50 put the old months at -50 and the new
        /// ones at 150.
        /// </summary>
        internal void OnPaintScrolling(PaintEventArgs e)
        {
            ScrollingTimer timer = m_ScrollingTimer;
            if (timer == null)
                return;

            int totalDistanceToMove;
            int pixelsToMove;

            lock (timer)
            {
                if (m_ScrollingTimer != timer)
                    return;

                totalDistanceToMove = m_ScrollingTimer.PixelsToScrollTotal;
                pixelsToMove = m_ScrollingTimer.PixelsToScroll;

                if (m_ScrollingTimer.Direction == ScrollingTimer.ScrollingDirection.Vertical)
                {
                    e.Graphics.DrawImage(m_ScrollingTimer.ScrollingBitmapHiding, new Point(0, pixelsToMove));
                    e.Graphics.DrawImage(m_ScrollingTimer.ScrollingBitmapFinal, new Point(0, -totalDistanceToMove + pixelsToMove));
                }
                else
                {
                    e.Graphics.DrawImage(m_ScrollingTimer.ScrollingBitmapHiding, new Point(pixelsToMove, 0));
                    e.Graphics.DrawImage(m_ScrollingTimer.ScrollingBitmapFinal, new Point(-totalDistanceToMove + pixelsToMove, 0));
                }

            }
        }
        #endregion

        #region Style Change handlers
        /// <summary>
        /// Style appearance changes rebuild day styles and repaint; layout changes go through
        /// RecalcLayout instead.
        /// </summary>
        internal void m_Style_InvalidateStyle(object sender, EventArgs e)
        {
            RecalcDayStyles();
            Invalidate();
        }

        internal void m_Style_RefreshLayout(object sender, EventArgs e)
        {
            RecalcLayout();
        }
        #endregion

        #region Getting styles
        /// <summary>
        /// The base returns one month style for every date; derived classes can vary it by date.
        /// </summary>
        internal virtual CalendarMonthStyleBase GetMonthStyle(DateTime date)
        {
            return m_Style._MonthStyle;
        }

        /// <summary>
        /// Keeps the child navigation controls in line with m_MonthHeaderNavigationMode and
        /// m_ShowMonthHeader: it removes whichever set no longer applies, then creates the required
        /// set if missing. Calling it repeatedly is harmless because creation checks for null
        /// first.
        /// </summary>
        internal virtual void InitNavigation()
        {
            if (m_MonthHeaderNavigationMode != CalendarHeaderNavigationMode.Arrows
                || !m_ShowMonthHeader)
            {
                // The arrows are created and removed as a pair, so the right arrow is only handled
                // when the left one exists.
                if (m_LeftNavigationArrowButton != null)
                {
                    m_LeftNavigationArrowButton.Click -= new EventHandler(m_LeftNavigationArrowButton_Click);
                    this.Controls.Remove(m_LeftNavigationArrowButton);
                    m_LeftNavigationArrowButton = null;
                    m_RightNavigationArrowButton.Click -= new EventHandler(m_RightNavigationArrowButton_Click);
                    this.Controls.Remove(m_RightNavigationArrowButton);
                    m_RightNavigationArrowButton = null;
                }
            }

            if (m_MonthHeaderNavigationMode != CalendarHeaderNavigationMode.MonthSelector
                || !m_ShowMonthHeader)
            {
                if (m_MonthSelectorButton != null)
                {
                    Controls.Remove(m_MonthSelectorButton);
                    m_MonthSelectorButton.MonthSelector.DateSelected -= new EventHandler(OnMonthSelectorUsed);
                    m_MonthSelectorButton = null;
                }
            }

            if (m_MonthHeaderNavigationMode == CalendarHeaderNavigationMode.Arrows
                && m_LeftNavigationArrowButton == null
                && m_ShowMonthHeader)
            {
                // Both arrows are 16x16, the same size FitButtonToRectangle uses when placing
                // buttons.
                m_LeftNavigationArrowButton = new MultiFaceButton();
                m_LeftNavigationArrowButton.Size = new System.Drawing.Size(16, 16);
                m_LeftNavigationArrowButton.ImageTarget =
                    Common.Common.ImageTarget.ScrollBarLeft;
                m_LeftNavigationArrowButton.Click += new EventHandler(m_LeftNavigationArrowButton_Click);
                this.Controls.Add(m_LeftNavigationArrowButton);
                m_RightNavigationArrowButton = new MultiFaceButton();
                m_RightNavigationArrowButton.Size = new System.Drawing.Size(16, 16);
                m_RightNavigationArrowButton.ImageTarget =
                    Common.Common.ImageTarget.ScrollBarRight;
                m_RightNavigationArrowButton.Click += new EventHandler(m_RightNavigationArrowButton_Click);
                this.Controls.Add(m_RightNavigationArrowButton);
            }

            if (m_MonthHeaderNavigationMode == CalendarHeaderNavigationMode.MonthSelector
                && m_MonthSelectorButton == null
                && m_ShowMonthHeader)
            {
                // The selector button starts hidden and is positioned and shown elsewhere.
                m_MonthSelectorButton = new MonthSelectorButton();
                m_MonthSelectorButton.Size = new System.Drawing.Size(16, 16);
                m_MonthSelectorButton.Visible = false;
                this.Controls.Add(m_MonthSelectorButton);
                m_MonthSelectorButton.MonthSelector.DateSelected +=
                    new EventHandler(OnMonthSelectorUsed);
            }
        }

        /// <summary>
        /// Hook for derived classes to refresh navigation controls after MinDate, MaxDate or the
        /// start date change.
        /// </summary>
        internal virtual void UpdateNavigationValues()
        {
        }
        #endregion

        #region Methods that need to be overriden in the child classes
        internal virtual void OnStyleNamesRequest(object sender, ListEventArgs e)
        {
        }

        /// <summary>
        /// Every resize rebuilds the layout so the month grid and cell sizes follow the new client
        /// size.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            RecalcLayout();
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Invalidates months whose visible span overlaps dateFrom up to but excluding dateTo. A
        /// month qualifies when its last visible date is on or after dateFrom and its start date is
        /// before dateTo.
        /// </summary>
        internal void Invalidate(DateTime dateFrom, DateTime dateTo)
        {
            Region region = new Region();
            foreach (MonthCalendar calendar in m_MonthCalendars)
            {
                if (calendar.LastVisibleDate >= dateFrom && calendar.StartDate < dateTo)
                    region.Union(calendar.Rectangle);
            }

            Invalidate(region);
        }

        /// <summary>
        /// Reading Handle creates the window handle if it does not exist yet, so this works before
        /// the control is shown. The Graphics object is disposed after the layout pass.
        /// </summary>
        internal void RecalcLayout()
        {
            using (Graphics graphics = Graphics.FromHwnd(Handle))
                RecalcLayout(graphics);
        }

        /// <summary>
        /// Detaches OnMonthInvalidate from every old month before clearing the list, so discarded
        /// months cannot invalidate this control. Derived overrides rebuild the list.
        /// </summary>
        internal virtual void RecalcLayout(Graphics g)
        {
            foreach (MonthCalendar monthCalendar in m_MonthCalendars)
            {
                monthCalendar.Invalidate -= new InvalidationEventHandler(OnMonthInvalidate);
            }

            m_MonthCalendars.Clear();
        }
        /// <summary>
        /// Places a button of at most 16x16 pixels inside rect. Near aligns it one pixel from the
        /// left edge, Far one pixel from the right, and any other alignment leaves X at 0. The
        /// height shrinks to leave a pixel above and below, and the button is centred vertically.
        /// Example: rect height 12 gives height 10 at rect.Top+1. The button's Size is set here,
        /// but its Location is left to the caller.
        /// </summary>
        internal Rectangle FitButtonToRectangle(
            Control button,
            Rectangle rect,
            StringAlignment buttonAlignment)
        {
            Size buttonSize = new Size(16, 16);

            Rectangle rectangle = new Rectangle();
            switch (buttonAlignment)
            {
                case StringAlignment.Near:
                    rectangle.X = rect.X + 1;
                    break;
                case StringAlignment.Far:
                    rectangle.X = rect.Right - buttonSize.Width - 1;
                    break;
            }
            if (buttonSize.Height > rect.Height - 2)
                buttonSize.Height = rect.Height - 2;
            rectangle.Y = rect.Top + (rect.Height - buttonSize.Height) / 2;
            rectangle.Size = buttonSize;
            button.Size = rectangle.Size;

            return rectangle;
        }

        internal void OnMonthInvalidate(object sender, InvalidationEventArgs e)
        {
            Invalidate(e.Rectangle);
        }

        /// <summary>
        /// Rebuilds all day styles for the visible range from scratch.
        /// </summary>
        internal virtual void RecalcDayStyles()
        {
            if (m_MonthCalendars == null)
                return;

            // Clear all current styles
            m_DayStyles.Clear();

            // Set styles for displayable dates
            RecalcDayStyles(FirstVisibleDate, LastVisibleDate);
        }

        /// <summary>
        /// Trailing-day styling only reaches the days before the first month and after the last
        /// month. Dates outside fromDate..toDate are skipped, so a partial refresh leaves other
        /// days alone.
        /// </summary>
        internal virtual void RecalcDayStyles(DateTime fromDate, DateTime toDate)
        {
            m_DayStyles.SetRange(fromDate, toDate);

            // Set buttons for trailing styles
			CalendarTrailingDayStyle trailingDayStyle = new CalendarTrailingDayStyle();
			trailingDayStyle.ApplyStyle(m_Style._TrailingDayStyle);

            if (m_MonthCalendars.Count > 0)
            {
                MonthCalendar firstMonth = (MonthCalendar)m_MonthCalendars[0];
                if (firstMonth.ShowPrevMonthDays)
                {
                    for (DateTime d = firstMonth.StartDate; d < firstMonth.FirstDayOfMonth; d = d.AddDays(1))
                        if (d >= fromDate && d <= toDate)
                            m_DayStyles.ApplyStyle(d, trailingDayStyle, trailingDayStyle);
                }

                MonthCalendar lastMonth = (MonthCalendar)m_MonthCalendars[m_MonthCalendars.Count - 1];
                if (lastMonth.ShowNextMonthDays)
                {
                    for (DateTime d = lastMonth.FirstDayOfMonth.AddMonths(1); d <= lastMonth.LastVisibleDate; d = d.AddDays(1))
                        if (d >= fromDate && d <= toDate)
                            m_DayStyles.ApplyStyle(d, trailingDayStyle, trailingDayStyle);
                }
            }
        }

        /// <summary>
        /// Turns a month-relative rectangle into control coordinates. Example: month at (200, 10)
        /// and header at (0, 0, 150, 20) gives (200, 10, 150, 20).
        /// </summary>
        internal Rectangle GetRectangle(MonthCalendar month, Rectangle relativeRectangle)
        {
            Rectangle monthRect = month.Rectangle;
            return new Rectangle(monthRect.X + relativeRectangle.X,
                month.Rectangle.Y + relativeRectangle.Y,
                relativeRectangle.Width, relativeRectangle.Height);
        }

        /// <summary>
        /// Computes one day cell's size. In fill mode the control area is split evenly among all
        /// day cells. Otherwise the cell is sized to fit a bold two-digit day number and, when
        /// shown, the widest week-day name, plus 4 pixels each way. Either way, m_CurrentFont is
        /// reset to the day style font.
        /// </summary>
        internal virtual SizeF GetCellSize(CalendarStyleBase style, Graphics graphics, bool fillMode)
        {
            SizeF cellSize = Size.Empty;

            if (fillMode)
            {
                Size dayCount = GetCurrentDayCountInMonth();

                int borderWidth = CalendarPainter.GetBorderWidth(
                    this.m_Style._BackgroundStyle.BorderStyle);

                int actualWidth = Width;
                actualWidth -= 2 * borderWidth;
                actualWidth -= 2 * m_Padding;
                actualWidth -= (m_Dimensions.Width - 1) * m_Gap;
                actualWidth -= m_DayGap;
                // The division is on integers, so remainders are dropped. Example: width 300,
                // border 1, padding 0, 2 months across, gap 1, day gap 1: 300-2-0-1-1=296,
                // 296/14=21, minus the day gap gives 20.
                cellSize.Width = actualWidth / (m_Dimensions.Width * dayCount.Width);
                cellSize.Width -= m_DayGap;

                int actualHeight = Height;
                actualHeight -= 2 * borderWidth;
                actualHeight -= 2 * m_Padding;
                actualHeight -= (m_Dimensions.Height - 1) * m_Gap;
                if (m_ShowFooter)
                    actualHeight -= m_FooterHeight + m_Gap;
                actualHeight -= m_DayGap;
                cellSize.Height = actualHeight / (m_Dimensions.Height * dayCount.Height);
                cellSize.Height -= m_DayGap;
            }
            else
            {
                FontStyle fontStyle = FontStyle.Regular;
                fontStyle |= FontStyle.Bold;
                // "26" serves as a representative two-digit day, measured in bold so highlighted
                // days also fit.
                SizeF dayDigitsSize = graphics.MeasureString("26", new Font(style._DayStyle.Font, fontStyle));

                cellSize = new SizeF((float)Math.Ceiling(dayDigitsSize.Width), (float)Math.Ceiling(dayDigitsSize.Height));

                if (m_ShowWeekDays)
                {
                    SizeF weekDaySizeNeeded = GetWeekDaySizeNeeded(style, graphics);
                    if (cellSize.Width < weekDaySizeNeeded.Width)
                        cellSize.Width = weekDaySizeNeeded.Width;
                }

                cellSize.Width += 4;
                cellSize.Height += 4;
            }
            m_CurrentFont = m_Style._DayStyle.Font;

            return cellSize;
        }

        /// <summary>
        /// Returns the largest size among the culture's abbreviated day names, each cut to
        /// WeekDayNameMaxLength characters. Each width is reduced by 2 pixels before comparing, and
        /// both sizes are rounded up.
        /// </summary>
        internal SizeF GetWeekDaySizeNeeded(CalendarStyleBase style, Graphics graphics)
        {
            SizeF size = Size.Empty;
            SizeF textSize = SizeF.Empty;

            string[] daysOfWeek = CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedDayNames;
            int weekDayNameMaxLength = style._WeekDayStyle.WeekDayNameMaxLength;
            string text;

            foreach (string day in daysOfWeek)
            {
                text = day;
                if (day.Length > weekDayNameMaxLength)
                    text = day.Substring(0, weekDayNameMaxLength);

                textSize = graphics.MeasureString(text, style._WeekDayStyle.Font);
                textSize = new SizeF(textSize.Width - 2, textSize.Height);

                if (size.Width < textSize.Width)
                    size.Width = (float)Math.Ceiling(textSize.Width);
                if (size.Height < textSize.Height)
                    size.Height = (float)Math.Ceiling(textSize.Height);
            }

            return size;
        }

        /// <summary>
        /// Shrinks m_CurrentFont one point at a time until "28" fits inside m_CellSize, stopping
        /// once the size is 2 points or less. Example: 10 pt text that fits only at 7 pt takes
        /// three steps and three new Font objects.
        /// </summary>
        internal void AdjustFontSize(Graphics graphics)
        {
            while (m_CurrentFont.Size > 2)
            {
                SizeF size = graphics.MeasureString("28", m_CurrentFont);

                if (size.Width <= m_CellSize.Width && size.Height <= m_CellSize.Height)
                    return;
                else
                    m_CurrentFont = new Font(m_CurrentFont.FontFamily,
                        m_CurrentFont.Size - 1, m_CurrentFont.Style);
            }
        }

        /// <summary>
        /// Finds the month that shows date. A month's own days match first. Trailing days match
        /// only when trailing days are shown and that month displays them. Months are checked in
        /// list order, so an earlier month showing the date as a next-month day is returned before
        /// the month it belongs to.
        /// </summary>
        internal virtual MonthCalendar GetMonthFromDate(DateTime date, RosterCategory category)
        {
            foreach (MonthCalendar monthCalendar in m_MonthCalendars)
            {
                if (monthCalendar.StartDate <= date && monthCalendar.LastVisibleDate >= date)
                {
                    DateTime firstDay = monthCalendar.FirstDayOfMonth;
                    if (firstDay.Month == date.Month)
                        return monthCalendar;

                    if (m_ShowTrailingDays)
                    {
                        if (date < monthCalendar.FirstDayOfMonth)
                        {
                            if (monthCalendar.ShowPrevMonthDays)
                                return monthCalendar;
                        }
                        else
                        {
                            if (date >= monthCalendar.FirstDayOfMonth.AddMonths(1))
                            {
                                if (monthCalendar.ShowNextMonthDays)
                                    return monthCalendar;
                            }
                        }
                    }
                }
            }
            return null;
        }
        #endregion

        #region Public and Internal Properties
        #region Appearance Category
        [Category("Appearance"), DefaultValue(true), Description("Gets or sets whether the today date is highlighted.")]
        public bool ShowToday
        {
            get { return m_ShowToday; }
            set
            {
                m_ShowToday = value;

                // Today highlighting affects layout in derived classes, so the whole layout is
                // rebuilt.
                RecalcLayout();
            }
        }
        [Category("Appearance"), DefaultValue(true),
        Description("Gets or sets whether the footer is shown.")]
        public bool ShowFooter
        {
            get { return m_ShowFooter; }
            set
            {
                m_ShowFooter = value;

                RecalcLayout();
            }
        }

        [Category("Appearance"), DefaultValue(18),
        Description("Gets or sets the height of the footer.")]
        public int FooterHeight
        {
            get { return m_FooterHeight; }
            set
            {
                m_FooterHeight = value;

                RecalcLayout();
            }
        }

        
        /// <summary>
        /// Only the footer is repainted; the text does not affect layout.
        /// </summary>
        [Category("Appearance"),
        Description("Gets or sets the text displayed in the footer.")]
        public virtual string FooterText
        {
            get { return m_FooterText; }
            set
            {
                m_FooterText = value;

                Invalidate(m_FooterRectangle);
            }
        }

        
        /// <summary>
        /// Repaints the whole control without a layout pass.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the text displayed in the month header.")]
        public string MonthText
        {
            get { return m_MonthText; }
            set
            {
                m_MonthText = value;

                Invalidate();
            }
        }

        /// <summary>
        /// Values below -1 become -1; a negative gap lets neighbouring day cells overlap by one
        /// pixel.
        /// </summary>
        internal int _DayGap
        {
            get { return m_DayGap; }
            set
            {
                if (value < -1) value = -1;
                m_DayGap = value;
                RecalcLayout();
            }
        }

        [Category("Appearance"), DefaultValue(0), Description("Calendar padding")]
        public int CalendarPadding
        {
            get
            {
                return m_Padding;
            }
            set
            {
                // Negative padding becomes 0.
                if (value < 0) value = 0;
                m_Padding = value;
                RecalcLayout();
            }
        }
        #endregion

        #region Behavior Category
        /// <summary>
        /// Reading returns a new array of the stored dates. Setting replaces all selected days,
        /// rebuilds day styles and repaints. The array must not be null, since it is enumerated.
        /// </summary>
        [Category("Behavior"), Description("Collection of selected dates.")]
        public DateTime[] SelectedDates
        {
            get
            {
                return m_SelectedDays.ToDateArray();
            }
            set
            {
                m_SelectedDays.Clear();
                foreach (DateTime date in value)
                {
                    CalendarDateItem newDate = new CalendarDateItem(date);
                    m_SelectedDays.Add(newDate);
                }

                RecalcDayStyles();

                Invalidate();
            }
        }
        [Category("Behavior"), Description("Gets or sets the first day of week.")]
        public DayOfWeek FirstDayOfWeek
        {
            get
            {
                return m_FirstDayOfWeek;
            }
            set
            {
                m_FirstDayOfWeek = value;

                RecalcLayout();
            }
        }

        [Category("Behavior"), Description("Gets or sets the start of displayable period.")]
        public DateTime MinDate
        {
            get { return m_MinDate; }
            set
            {
                // Stored as the first of the month. If it passes MaxDate, MaxDate becomes the last
                // day of that month. The view then moves to MinDate in MinDate show mode, or
                // whenever the current start falls before it.
                m_MinDate = new DateTime(value.Year, value.Month, 1);

                if (m_MinDate > m_MaxDate)
                    m_MaxDate = new DateTime(value.Year, value.Month, 1).AddMonths(1).AddDays(-1);

                UpdateNavigationValues();

                if (m_ShowMode == CalendarShowMode.MinDate)
                    MoveToDate(value, ScrollingTimer.ScrollingDirection.None);
                else if (m_StartDate < m_MinDate)
                    MoveToDate(m_MinDate, ScrollingTimer.ScrollingDirection.None);
                RecalcLayout();
            }
        }

        [Category("Behavior"), Description("Gets or sets the end of displayable period.")]
        public DateTime MaxDate
        {
            get { return m_MaxDate; }
            set
            {
                // Capped one month before DateTime.MaxValue so the month arithmetic below cannot
                // overflow. The value is then stored as the last day of its month, e.g. Feb 10
                // 2024 becomes Feb 29 2024.
                if (value > DateTime.MaxValue.AddMonths(-1))
                    value = DateTime.MaxValue.AddMonths(-1);

                m_MaxDate = new DateTime(value.Year, value.Month, 1).AddMonths(1).AddDays(-1);

                if (m_MaxDate < m_MinDate)
                    m_MinDate = new DateTime(value.Year, value.Month, 1);

                UpdateNavigationValues();

                // In MaxDate show mode the start is set so MaxDate's month ends the grid. Example:
                // 3x2 grid and MaxDate Dec 31 2100 give Jul 31 2100, bounded below by MinDate.
                if (m_ShowMode == CalendarShowMode.MaxDate)
                {
                    DateTime maxDate = m_MaxDate.AddMonths(-m_Dimensions.Width * m_Dimensions.Height + 1);
                    if (maxDate < m_MinDate)
                        maxDate = m_MinDate;
                    MoveToDate(maxDate, ScrollingTimer.ScrollingDirection.None);
                }
                else if (m_StartDate > m_MaxDate)
                    MoveToDate(m_MaxDate, ScrollingTimer.ScrollingDirection.None);

                RecalcLayout();
            }
        }

        [Category("Behavior"), Description("Calendar start date when ShowMode is set to Default.")]
        public DateTime DefaultDate
        {
            get { return m_DefaultDate; }
            set
            {
                m_DefaultDate = value;

                // Only moves the view when the show mode uses the default date; otherwise the
                // value is just stored.
                if (m_ShowMode == CalendarShowMode.DefaultDate)
                {
                    MoveToDate(value, ScrollingTimer.ScrollingDirection.None);
                    RecalcLayout();
                }
            }
        }

        [Category("Behavior"), Description("Sets the initial Calendar start date.")]
        public CalendarShowMode ShowMode
        {
            get { return m_ShowMode; }
            set
            {
                m_ShowMode = value;

                // Jumps without animation. For MaxDate, MoveToDate itself pulls the start back so
                // the grid ends at MaxDate's month.
                switch (value)
                {
                    case CalendarShowMode.Today:
                        MoveToDate(DateTime.Today, ScrollingTimer.ScrollingDirection.None);
                        break;
                    case CalendarShowMode.DefaultDate:
                        MoveToDate(m_DefaultDate, ScrollingTimer.ScrollingDirection.None);
                        break;
                    case CalendarShowMode.MinDate:
                        MoveToDate(m_MinDate, ScrollingTimer.ScrollingDirection.None);
                        break;
                    case CalendarShowMode.MaxDate:
                        MoveToDate(m_MaxDate, ScrollingTimer.ScrollingDirection.None);
                        break;
                }
                RecalcLayout();
            }
        }
        #endregion

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual DateTime FirstVisibleDate
        {
            get
            {
                // With no months laid out, MinDate is returned. Otherwise the first month's
                // leading trailing days count only when trailing days are shown.
                if (m_MonthCalendars.Count == 0)
                    return this.MinDate;

                MonthCalendar firstMonth = (MonthCalendar)m_MonthCalendars[0];
                if (m_ShowTrailingDays)
                    return firstMonth.StartDate;
                else
                    return firstMonth.FirstDayOfMonth;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual DateTime LastVisibleDate
        {
            get
            {
                // With no months laid out, MaxDate is returned. Otherwise this is the last month's
                // last visible date, whatever the trailing-day setting.
                if (m_MonthCalendars.Count == 0)
                    return this.MaxDate;

                MonthCalendar lastMonth = (MonthCalendar)m_MonthCalendars[m_MonthCalendars.Count - 1];
                return lastMonth.LastVisibleDate;
            }
        }

        [Category("Behavior"), DefaultValue(true), Description("Enables or disables month navigation with mouse wheel.")]
        public bool AllowMouseWheel
        {
            get { return m_AllowMouseWheel; }
            // Checked by OnMouseWheel before any navigation.
            set { m_AllowMouseWheel = value; }
        }

        [Category("Appearance"), DefaultValue(true), Description("Footer text used as Today button")]
        public virtual bool FooterTextAsTodayButton
        {
            get { return m_FooterTextAsTodayButton; }
            set
            {
                m_FooterTextAsTodayButton = value;

                RecalcLayout();
            }
        }

        internal Control LeftNavigationArrow
        {
            get { return m_LeftNavigationArrowButton; }
        }

        internal Control RightNavigationArrow
        {
            get { return m_RightNavigationArrowButton; }
        }

        internal MonthSelectorButton MonthSelectorButton
        {
            get { return m_MonthSelectorButton; }
        }

        /// <summary>
        /// These appearance overrides keep the base behaviour but hide the properties from the
        /// designer and from serialization; the calendar's look comes from its style instead.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                base.BackgroundImage = value;
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ImageLayout BackgroundImageLayout
        {
            get
            {
                return base.BackgroundImageLayout;
            }
            set
            {
                base.BackgroundImageLayout = value;
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override RightToLeft RightToLeft
        {
            get
            {
                return base.RightToLeft;
            }
            set
            {
                base.RightToLeft = value;
            }
        }
        #endregion
    }
}
