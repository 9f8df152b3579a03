/*
 * Shows a roster: one horizontal row of day cells for each RosterCategory, covering every day from
 * m_MinDate to m_MaxDate (by default the current month). RecalcLayout sizes the cells, row header,
 * week-day strip, header and footer, then builds one MonthCalendar per visible category. When a
 * row is wider than the control, it adds a horizontal NavigatorHScrollBar whose Value is a 1-based
 * day offset from m_MinDate, while the vertical m_Navigation value picks the first visible
 * category. Painting, hit testing and FirstVisibleDate/LastVisibleDate all read that same offset,
 * so they have to stay consistent with the layout. Day events are raised again with the active
 * row's category, and selection is stored per date and category.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using ObriRex.ScheduleSet.Common;
using ObriRex.ScheduleSet.Calendars.Common;
using ObriRex.ScheduleSet.Calendars.Design;
using LicenseKit;

namespace ObriRex.ScheduleSet.Calendars
{
    /// <summary>
    ///     Roster calendar control.
    /// </summary>
    [DesignerAttribute(typeof(RosterDesigner))]
    [LicenseProvider(typeof(EncryptedLicenseProvider))]
    [DefaultProperty("Style")]
    [DefaultEvent("DayClick")]
    [Serializable]
    [ToolboxBitmapAttribute(typeof(RichCalendar), "Toolbox_ScheduleSet256.bmp")]
    sealed class Roster : RichCalendarBase
    {
        /// <summary>
        ///     Creates a new instance of the Roster control.
        /// </summary>
        public Roster()
        {
            // InitNavigation at the end of the constructor checks m_NavigationMode, so the mode is
            // set before that call.
            m_NavigationMode = CalendarNavigationMode.ScrollBar;
            
            // The default range is the whole current month: in a 30-day month m_MinDate is day 1,
            // and m_MaxDate is one month later minus a day, which is day 30.
            m_MinDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            m_MaxDate = m_MinDate.AddMonths(1).AddDays(-1);

            // Each category is one row, so any change to the category list triggers a full
            // relayout through this handler.
            m_Categories.Invalidate += new EventHandler(m_CategoryList_Invalidate);
            // When the date item collection asks for category names, OnCategoryNamesRequest
            // answers with every entry of m_Categories.
            m_DateItems.CategoryNamesRequest += new ListEventHandler(OnCategoryNamesRequest);
           
            // Assigning through the Style property runs SetNewStyle.
            Style = new GridCalendarStyle();

            // With this on and no custom content painter, OnPaint falls back to a
            // ShortcutContentPainter for the day cells.
            m_ShowDateItemShortcutAndIcon = true;

            m_MonthSelectorFloating = false;
        
            // Runs after the navigation mode is set, so the vertical navigator starts with its
            // range reset to zero.
            InitNavigation();
            Size = new Size(580, 200); // Set default control size

        }
        #region internal region

        /// <summary>
        /// Pixel width of the category column at the left of each row. RecalcLayout uses it as the
        /// month header width, but only when month headers are shown.
        /// </summary>
        int m_RowHeaderWidth = 120;
        /// <summary>
        /// The CategoryMember setter turns null into an empty string, so this field is never null.
        /// </summary>
        string m_CategoryMember = string.Empty;
        RosterCategoryCollection m_Categories = new RosterCategoryCollection();
        /// <summary>
        /// When true, m_DateItems_ItemInvalidate adds a new category for any date item whose
        /// category is not yet in m_Categories.
        /// </summary>
        bool m_CategoryAutoBinding = true;

        /// <summary>
        /// Any invalidation of the category list is answered with a full relayout, because rows are
        /// rebuilt from the categories.
        /// </summary>
        void m_CategoryList_Invalidate(object sender, System.EventArgs e)
        {
            RecalcLayout();
        }
        #region roster grid
        /// <summary>
        /// OnPaint compares this with CalendarGridAlignment.Date to decide whether shortcuts are
        /// painted in the day cells.
        /// </summary>
        CalendarGridAlignment m_GridAlignment;
        #endregion roster grid

        #region scroll bar

        /// <summary>
        /// Horizontal day scroll bar, which is null whenever all days fit. Value is the 1-based
        /// index of the first visible day counted from m_MinDate, LargeChange is the number of
        /// visible days, and Maximum is the total day count.
        /// </summary>
        NavigatorHScrollBar m_DaysScrollBar;
        /// <summary>
        /// The part of the footer left for the footer text after the day scroll bar has taken its
        /// share of the width.
        /// </summary>
        Rectangle m_AvailableFooterRectangle;
        /// <summary>
        /// A strip to the left of the week-day row, as wide as the row header. It holds the month
        /// text, the month selector button and the navigation arrows.
        /// </summary>
        Rectangle m_DateRectangle;
        
        #endregion scroll bar
        #endregion internal region

        #region events
        #region DayClick
        /// <summary>
        /// Occurs when a mouse click is made on a day.
        /// </summary>
        public new event RosterDayEventHandler DayClick;

        /// <summary>
        /// Day events are raised only while a row is active, because the category comes from
        /// m_ActiveMonth. With no active row, the event is dropped even if handlers are attached.
        /// </summary>
        internal override void FireDayClickEvent(CalendarDayEventArgs day)
        {
            if (m_ActiveMonth == null)
                return;
            if (DayClick != null)
                DayClick(this, new RosterDayEventArgs(day.Date, m_ActiveMonth.Category));
        }
        #endregion

        #region DayDoubleClick
        /// <summary>
        /// Occurs when a mouse double click is made on a day.
        /// </summary>
        public new event RosterDayEventHandler DayDoubleClick;

        /// <summary>
        /// Same rule as the click event: nothing is raised without an active row, since the
        /// category would be unknown.
        /// </summary>
        internal override void FireDayDoubleClickEvent(CalendarDayEventArgs day)
        {
            if (m_ActiveMonth == null)
                return;
            if (DayDoubleClick != null)
                DayDoubleClick(this, new RosterDayEventArgs(day.Date, m_ActiveMonth.Category));
        }
        #endregion

        #region DayDragDrop
        /// <summary>
        /// Occurs when a drag and drop operation is completed.
        /// </summary>
        public new event RosterDayDragEventHandler DayDragDrop;

        /// <summary>
        /// The drag data, key state, coordinates and effects are copied unchanged into the roster
        /// arguments; only the active row's category is added.
        /// </summary>
        internal override void FireDayDragDropEvent(CalendarDayDragEventArgs day)
        {
            if (m_ActiveMonth == null)
                return;
            if (DayDragDrop != null)
                DayDragDrop(this, new RosterDayDragEventArgs(day.Date, m_ActiveMonth.Category, day.Data, day.KeyState, day.X, day.Y, day.AllowedEffect, day.Effect));
        }
        #endregion

        #region DayMouseMove
        /// <summary>
        /// Occurs when the mouse is moved over the day.
        /// </summary>
        public new event RosterDayEventHandler DayMouseMove;

        /// <summary>
        /// Raised for every mouse move over a day, but only when a row is active.
        /// </summary>
        internal override void FireDayMouseMoveEvent(CalendarDayEventArgs day)
        {
            if (m_ActiveMonth == null)
                return;
            if (DayMouseMove != null)
                DayMouseMove(this, new RosterDayEventArgs(day.Date, m_ActiveMonth.Category));
        }
        #endregion

        #region DayMouseEnter
        /// <summary>
        /// Occurs when the mouse enters a day.
        /// </summary>
        public new event RosterDayEventHandler DayMouseEnter;

        /// <summary>
        /// The category passed is that of m_ActiveMonth, so it refers to the row the mouse is in
        /// only if the active row has already been updated.
        /// </summary>
        internal override void FireDayMouseEnterEvent(CalendarDayEventArgs day)
        {
            if (m_ActiveMonth == null)
                return;
            if (DayMouseEnter != null)
                DayMouseEnter(this, new RosterDayEventArgs(day.Date, m_ActiveMonth.Category));
        }
        #endregion

        #region DayMouseLeave
        /// <summary>
        /// Occurs when the mouse leaves a day.
        /// </summary>
        public new event RosterDayEventHandler DayMouseLeave;

        /// <summary>
        /// As with the other day events, leaving a day raises nothing when no row is active.
        /// </summary>
        internal override void FireDayMouseLeaveEvent(CalendarDayEventArgs day)
        {
            if (m_ActiveMonth == null)
                return;
            if (DayMouseLeave != null)
                DayMouseLeave(this, new RosterDayEventArgs(day.Date, m_ActiveMonth.Category));
        }

        #endregion
        #endregion
        #region public region

        /// <summary>
        ///     Gets a value indicating whether given day is selected in the Roster calendar control.
        /// </summary>
        public bool IsSelected(DateTime date, RosterCategory category)
        {
            // Selection is looked up by the date part together with the category, so the time of
            // day in the argument is ignored.
            return m_SelectedDays.Contains(date.Date, category);
        }

        /// <summary>
        ///     Gets a value indicating whether given day is selected in the Roster calendar control.
        /// </summary>
        public bool IsSelected(RosterDateItem item)
        {
            // Reads the date and category from the item and checks selection for that pair.
            return IsSelected(item.Date, item.Category);
        }

        /// <summary>
        ///     Selects the given date and category in the control.
        /// </summary>
        /// <param name="date">Date to select.</param>
        public override void SelectDate(DateTime date)
        {
            // This overload has no category, so the date is selected in every category. With an
            // empty category list nothing is selected.
            foreach (RosterCategory category in m_Categories)
                SelectDate(date, category, true);
        }

        /// <summary>
        ///     Selects the given date and category in the control.
        /// </summary>
        /// <param name="date">Date to select.</param>
        /// <param name="category">Category in which date should be selected.</param>
        public void SelectDate(DateTime date, RosterCategory category)
        {
            SelectDate(date, category, true);
        }

        /// <summary>
        ///     Unselects the given date and category in the control.
        /// </summary>
        /// <param name="date">Date to unselect.</param>
        public override void UnselectDate(DateTime date)
        {
            // Unselects the date in each category in turn; with no categories this does nothing.
            foreach (RosterCategory category in m_Categories)
                UnselectDate(date, category, true);
        }

        /// <summary>
        ///     Unselects the given date and category in the control.
        /// </summary>
        /// <param name="date">Date to unselect.</param>
        /// <param name="category">Category in which date should be unselected.</param>
        public void UnselectDate(DateTime date, RosterCategory category)
        {
            UnselectDate(date, category, true);
        }

        /// <summary>
        /// Gets the selected dates in given category
        /// </summary>
        /// <param name="category">Category for which to retrieve the dates.</param>
        /// <returns>Array containing the selected dates.</returns>
        public DateTime[] GetSelectedDates(RosterCategory category)
        {
            // Scans every selected day and keeps those whose category equals the argument. The
            // result follows the order of m_SelectedDays and is empty when nothing matches.
            List<DateTime> results = new List<DateTime>();
            foreach (CalendarDateItem day in m_SelectedDays)
                if (day._Category.Equals(category))
                    results.Add(day.Date);
            return results.ToArray();
        }
        #endregion
        #region internal methods
        /// <summary>
        /// Each row spans the whole range, so the date is ignored. It returns the first laid-out
        /// row for the category, or null if that category currently has no row, for example because
        /// it is scrolled out of view vertically.
        /// </summary>
        internal override MonthCalendar GetMonthFromDate(DateTime date, RosterCategory category)
        {
            foreach (MonthCalendar m in m_MonthCalendars)
            {
                if (m.Category.Equals(category))
                    return m;
            }
            return null;
        }

        /// <summary>
        ///     Gets the first visible date of the calendar.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override DateTime FirstVisibleDate
        {
            get
            {
                // With no scroll bar the whole range is visible, so the first row's first day is
                // used.
                if (m_DaysScrollBar == null)
                    return ((MonthCalendar)m_MonthCalendars[0]).FirstDayOfMonth;
                // Value is 1-based: a Value of 1 gives m_MinDate, and a Value of 5 gives m_MinDate
                // plus 4 days.
                return m_MinDate.AddDays(m_DaysScrollBar.Value - 1);
            }
        }

        /// <summary>
        ///     Gets the last visible date of the calendar.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override DateTime LastVisibleDate
        {
            get
            {
                if (m_DaysScrollBar == null)
                    return ((MonthCalendar)m_MonthCalendars[0]).LastVisibleDate;
                // The last visible day is LargeChange − 1 days after the first one. With Value 5
                // and LargeChange 10, the visible offsets are 4 to 13.
                return m_MinDate.AddDays(m_DaysScrollBar.Value - 1 + m_DaysScrollBar.LargeChange - 1);
            }
        }

        internal override void MoveToDate(DateTime date, ScrollingTimer.ScrollingDirection scrollingDirection)
        {
            if (m_DaysScrollBar == null)
                return;
            // Converts the date to a 1-based day index; m_MinDate plus 9 days gives 10. The index
            // is then clamped to 1 and to Maximum − LargeChange + 1, which keeps the last page
            // full: with Maximum 31 and LargeChange 10, the highest Value is 22, showing days 22
            // to 31.
            int day = (int)(date - m_MinDate).TotalDays + 1;
            if (day < 1)
                day = 1;
            if (day > m_DaysScrollBar.Maximum - m_DaysScrollBar.LargeChange + 1)
                day = m_DaysScrollBar.Maximum - m_DaysScrollBar.LargeChange + 1;
            m_DaysScrollBar.Value = day;
            // Setting Value from code does not raise the WinForms Scroll event, so the handler is
            // called directly to refresh the inner controls and repaint.
            m_DaysScrollBar_Scroll(this, new ScrollEventArgs(ScrollEventType.ThumbPosition, day));
        }

        internal override void InitNavigation()
        {
            // The vertical navigator starts with an empty range. RecalcLayout later sets its
            // Maximum to the category count minus one when not all categories fit.
            base.InitNavigation();
            if (m_NavigationMode != CalendarNavigationMode.None)
            {
                m_Navigation.Minimum = 0;
                m_Navigation.Maximum = 0;
                m_Navigation.Value = 0;
            }
        }

        /// <summary>
        /// The navigator value is the index of the first visible category. RecalcLayout rebuilds
        /// the rows from it, so nothing else is updated here.
        /// </summary>
        internal override void m_Navigator_Scroll(object sender, ScrollEventArgs e)
        {
            RecalcLayout();
        }

        /// <summary>
        /// Nothing is updated here; the navigator range and page size are set at the end of
        /// RecalcLayout.
        /// </summary>
        internal override void UpdateNavigationValues()
        {
        }

        internal override void OnMonthSelectorUsed(object sender, EventArgs e)
        {
            // MoveToDate turns the selected date into the scroll bar's 1-based day index, clamped
            // into its range.
            MoveToDate(m_MonthSelectorButton.MonthSelector.SelectedDate, ScrollingTimer.ScrollingDirection.None);
            // Repaints so the header text follows the newly shown first day.
            Invalidate();
        }

        internal override void m_RightNavigationArrowButton_Click(object sender, EventArgs e)
        {
            // The arrows only move the day scroll bar, so they do nothing when all days are
            // already visible.
            if (m_DaysScrollBar == null)
                return;
            // Takes the first visible date, moves it back to the first of its month, then adds one
            // month; a first visible day of the 20th leads to the 1st of the next month.
            // MoveToDate clamps the result if it lies past the end of the range.
            DateTime date = m_MinDate.AddDays(m_DaysScrollBar.Value - 1);
            date = new DateTime(date.Year, date.Month, 1);
            date = date.AddMonths(1);
            MoveToDate(date, ScrollingTimer.ScrollingDirection.None);
        }

        internal override void m_LeftNavigationArrowButton_Click(object sender, EventArgs e)
        {
            if (m_DaysScrollBar == null)
                return;
            // Moves to the 1st of the month before the one holding the first visible date; this
            // happens even when the first visible date is already the 1st. A target before
            // m_MinDate is clamped to day index 1 by MoveToDate.
            DateTime date = m_MinDate.AddDays(m_DaysScrollBar.Value - 1);
            date = new DateTime(date.Year, date.Month, 1);
            date = date.AddMonths(-1);
            MoveToDate(date, ScrollingTimer.ScrollingDirection.None);
        }
        #endregion internal methods

        #region internal scrolling

        private void m_DaysScrollBar_Scroll(object sender, ScrollEventArgs e)
        {

            // UpdateInnerControls needs a Graphics outside of painting, so one is created from the
            // window handle and disposed afterwards.
            Graphics g = Graphics.FromHwnd(Handle);
            UpdateInnerControls(g);
            Invalidate();
            g.Dispose();
        }



        #endregion internal scrolling

        #region internal mouse wheel

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // The wheel moves the vertical category navigator one step: a positive Delta (wheel
            // up) goes to the previous category and a negative one to the next. A value outside
            // Minimum..Maximum is ignored.
            if (!m_AllowMouseWheel)
                return;
            if (m_Navigation == null)
                return;
            int newValue = m_Navigation.Value + (e.Delta > 0 ? -1 : 1);
            if (newValue >= m_Navigation.Minimum && newValue <= m_Navigation.Maximum)
                m_Navigation.Value = newValue;
        }

        #endregion internal mouse wheel

        #region data binding methods

        internal override RichCalendarBindingManager CreateBindingManager()
        {
            // Data binding for this control goes through a RosterBindingManager tied to this
            // instance.
            return new RosterBindingManager(this);
        }

        #endregion data binding methods

        internal override DateTime GetFirstDayOfMonth(DateTime date)
        {
            // A roster has no calendar months in the usual sense, so the first day for any date is
            // the start of the whole range.
            return m_MinDate;
        }

        #region internal m_DateItems_ItemInvalidate
        internal override void m_DateItems_ItemInvalidate(object sender, CalendarDateItemEventArgs e)
        {
            // A date item with a category not found in m_Categories is a new row, so when auto
            // binding is on the category is added and the layout is rebuilt. Otherwise only the
            // day styles are recomputed and the control is repainted.
            bool recalc = false;
            if (m_CategoryAutoBinding && e.Item._Category != null)
            {
                RosterCategory cat = m_Categories[e.Item._Category.Value];
                if (cat == null)
                {
                    m_Categories.Add(e.Item._Category);
                    recalc = true;
                }
            }
            if (recalc)
                RecalcLayout();
            else
            {
                RecalcDayStyles();
                Invalidate();
            }
        }



        void OnCategoryNamesRequest(object sender, ListEventArgs e)
        {
            // Fills the requested list with every current category, in collection order.
            foreach (RosterCategory category in m_Categories)
                e.List.Add(category);
        }
        #endregion

        #region internal OnPaint
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // When RuntimeEngine.EvalEnd is set, only a red frame and two red diagonals are drawn
            // across the control, and none of the calendar is painted.
            if (RuntimeEngine.EvalEnd)
            {
                e.Graphics.DrawRectangle(Pens.Red, ClientRectangle);
                e.Graphics.DrawLine(Pens.Red, 0, 0, Width, Height);
                e.Graphics.DrawLine(Pens.Red, 0, Height, Width, 0);
                return;
            }
            CalendarPainter.OnPaintBackground(m_Style._BackgroundStyle, new
                Rectangle(Point.Empty, Size), e.Graphics, m_Style.ThemeStyle, Shape.Classic);
            int i = 0;
            bool isActiveRecord;
            CalendarMonthStyleBase monthStyle;
            // Only rows that intersect the clip rectangle are repainted.
            foreach (MonthCalendar month in m_MonthCalendars)
            {
                if (month.Rectangle.IntersectsWith(e.ClipRectangle))
                {
                    isActiveRecord = (month == m_ActiveMonth);
                    monthStyle = GetMonthStyle(month.FirstDayOfMonth);
                    CalendarPainter.OnPaintMonthBackground(month, monthStyle, e.Graphics, m_Style.ThemeStyle, Shape.Classic);
                    if (m_ShowMonthHeader)
                    {
                        Rectangle rectHeader = GetRectangle(month, m_MonthHeaderRectangle);
                        Rectangle rectTextHeader = GetRectangle(month, m_MonthHeaderTextRectangle);
                        CalendarPainter.OnPaintMonthHeader(month, "{0}", monthStyle, rectHeader, rectTextHeader, e.Graphics, m_Style.ThemeStyle, Shape.Classic);
                    }
                    // Zero-based offset of the first visible day, so the days painter starts at
                    // the scrolled position instead of at m_MinDate.
                    int displayIndex = m_DaysScrollBar != null ? m_DaysScrollBar.Value - 1 : 0;
                    // Shortcuts are painted in the cells when a custom painter does not draw the
                    // date, or when the grid is aligned by date and the week-day strip has height.
                    bool paintShortcut = (m_ContentPainter != null && !m_ContentPainter.DrawDate) || (m_GridAlignment == CalendarGridAlignment.Date && m_WeekDaysRectangle.Height > 0);
                    // Only the active row gets m_ActiveDate; every other row gets
                    // DateTime.MinValue, so only one cell is marked active.
                    CalendarPainter.OnPaintDays(month, m_Style, m_CurrentFont,
                        GetRectangle(month, m_DaysRectangle), m_CellSize, m_ZoomedSize,
                        m_DayGap, monthStyle.Shape, m_DayStyles, e.Graphics,
                        isActiveRecord, !ReferenceEquals(m_ActiveMonth, month)? DateTime.MinValue : m_ActiveDate,
                        GetVisibleDayCount(),
                        1, displayIndex, paintShortcut);
                    // Steps through the 1st of each month, from the month of m_MinDate up to
                    // m_MaxDate, and draws a divider on the cell of the day before, which is the
                    // last day of the previous month. For a range from the 15th of one month to
                    // the 10th of the month two months later, the first 1st gives an empty
                    // rectangle because it lies before m_MinDate. The next two 1sts put dividers
                    // on the last days of the first and second months.
                    for (DateTime dateBorder = new DateTime(m_MinDate.Year, m_MinDate.Month, 1); dateBorder <= m_MaxDate && dateBorder.AddDays(-1) < m_MaxDate; dateBorder = dateBorder.AddMonths(1))
                    {
                        Rectangle r = GetDayRectangleInMonth(dateBorder.AddDays(-1), month);
                        if (!r.IsEmpty)
                            CalendarPainter.OnPaintMonthDivider(e.Graphics, m_Style._DayStyle.BorderStyle, m_Style._DayStyle.BorderColor, r);
                    }
                    i++;
                }
            }
            // Highlighted borders are drawn in a second pass, after all rows, so neighbouring rows
            // do not paint over them.
            foreach (MonthCalendar m in m_MonthCalendars)
            {
                if (m.HighlightRatio > 100)
                    CalendarPainter.OnPaintHighlightedBorder(m, GetMonthStyle(m.FirstDayOfMonth), e.Graphics, m_Style.ThemeStyle, Shape.Classic);
            }

            #region draw shortcut and icons
            // The week-day strip lists day names starting at the first visible day. The strip
            // beside it shows the month text for that day.
            if (m_ShowWeekDays)
            {
                int displayIndex = m_DaysScrollBar != null ? m_DaysScrollBar.Value - 1 : 0;
                CalendarPainter.OnPaintWeekDays(m_Style._WeekDayStyle, m_Style._MonthStyle.Shape, m_DayGap,
                        m_DateItemStyles, m_WeekDaysRectangle, m_CellSize, e.Graphics, m_ActiveDate, 
                        m_DateRectangle, m_MinDate.AddDays(displayIndex), false, true, m_Style.ThemeStyle, -1, 0);
                Rectangle r = m_DateRectangle;
                // The month text is placed to the right of the month selector button inside
                // m_DateRectangle.
                r.Width -= m_MonthSelectorButtonRectangle.Width;
                r.X += m_MonthSelectorButtonRectangle.Width;
                StringFormat f = new StringFormat();
                f.LineAlignment = StringAlignment.Center;
                f.Alignment = this.m_Style._MonthStyle.HeaderStyle.TextAlign;
                string headerText;
                // m_MonthText is a format string supplied by the user. If it fails to format, the
                // text falls back to the full month name and four-digit year.
                try
                {
                    headerText = string.Format(m_MonthText, (m_MinDate.AddDays(displayIndex)));
                }
                catch (FormatException)
                {
                    headerText = string.Format("{0:MMMM yyyy}", (m_MinDate.AddDays(displayIndex)));
                }
                SolidBrush brush = new SolidBrush(m_Style._WeekDayStyle.ForeColor);
                e.Graphics.DrawString(headerText, m_Style._WeekDayStyle.Font, brush, r, f);
                brush.Dispose();
            }
            #endregion draw shortcut and icons
            if (m_ShowHeader && m_HeaderRectangle.Height > 0)
                CalendarPainter.OnPaintHeader(Style.HeaderStyle, m_HeaderText, m_HeaderRectangle, m_HeaderTextAndImageRectangle, e.Graphics, m_Style.ThemeStyle, Shape.Classic);
            if (m_ShowFooter)
                CalendarPainter.OnPaintFooter(m_Style.FooterStyle, m_FooterText, m_FooterRectangle, m_AvailableFooterRectangle, m_TodayButtonRectangle,
                    (float)m_Timing.TodayButtonHighlightRatio / 100, e.Graphics, m_Style.ThemeStyle, Shape.Classic);
            #region draw today
            if (m_ShowToday)
            {
                MonthCalendar monthWithToday;
                // A null category makes GetDayRectangle measure in the week-day strip, so the
                // today marker is drawn there. The rectangle is empty when today is outside the
                // range or scrolled out of view.
                Rectangle todayRectangle = GetDayRectangle(DateTime.Today, null, out monthWithToday);
                if (todayRectangle != Rectangle.Empty)
                    CalendarPainter.OnPaintToday(m_Style, GetMonthStyle(DateTime.Today).Shape, todayRectangle, e.Graphics);
            }
            #endregion draw today
            #region draw own controls
            // Uses the custom content painter if one is set, otherwise a shortcut painter when
            // shortcuts are enabled. If neither applies, no day content is painted.
            IDayContentPainter painter = m_ContentPainter;
            if (painter == null && m_ShowDateItemShortcutAndIcon)
            {
                ShortcutContentPainter p = new ShortcutContentPainter();
                p.SetParentControl(this, m_CellSize);
                painter = p;
            }
            if (painter != null)
            {
                DateTime last = LastVisibleDate;
                foreach (MonthCalendar month in m_MonthCalendars)
                {
                    // Fallback style copied from the day style, used for cells that have no style
                    // of their own.
                    CalendarSpecialDayStyle labelStyle = new CalendarDateItemStyle();
                    ((CalendarLabelStyleTemplate)labelStyle).ApplyStyle(m_Style._DayStyle);
                    // Walks every visible day for every row. Cells outside the range, the scroll
                    // window or the clip rectangle are skipped, and each painted cell is shrunk by
                    // 2 pixels on every side.
                    for (DateTime date = FirstVisibleDate; date <= last; date = date.AddDays(1))
                    {
                        Rectangle rectangle = GetDayRectangleInMonth(date, month);
                        if (!rectangle.IsEmpty && rectangle.IntersectsWith(e.ClipRectangle))
                        {
                            // Day styles are kept per category and date, so the same date can look
                            // different in different rows.
                            CalendarSpecialDayStyle dayStyle = m_DayStyles[month.Category, date];
                            if (dayStyle == null)
                                dayStyle = labelStyle;
                            rectangle.Inflate(-2, -2);
                            painter.OnPaint(new DayContentPaintEventArgs(e.Graphics, e.ClipRectangle, date,
                                rectangle, Shape.Classic, dayStyle, GetAllDateItems(date, month.Category, true)));
                        }
                    }
                }
            }
            #endregion draw own controls
            
        }
        #endregion
        #region internal RecalcLayout

        internal override void RecalcLayout(Graphics g)
        {
            // The start date is set before the base layout runs, so the base works from the start
            // of the roster range.
            m_StartDate = m_MinDate;
            base.RecalcLayout(g);
            // Cell size comes from the style and is measured with this Graphics; negative values
            // are clamped to zero by GetCellSize.
            m_CellSize = GetCellSize(m_Style, g, false).ToSize();
            AdjustFontSize(g);
            int borderWidth = CalendarPainter.GetBorderWidth(m_Style._MonthStyle.BorderStyle);
            int borderBackgroundWidth = CalendarPainter.GetBorderWidth(m_Style._BackgroundStyle.BorderStyle);
            // The row header sits at the top-left inside the month border and has zero size unless
            // month headers are shown.
            m_MonthHeaderRectangle = new Rectangle(borderWidth, borderWidth, 0, 0);
            if (m_ShowMonthHeader)
            {
                m_MonthHeaderRectangle.Width = m_RowHeaderWidth;
                SizeF sf = g.MeasureString("A", m_Style._MonthStyle.HeaderStyle.Font);
                int height = (int)sf.Height;
                // 2004.01.21 fix so that text doesn't overlap with border
                height += 4; // +2 for each border + 2 for each end of rectangle
                // If the header text plus 4 pixels is taller than a cell, the cells grow to match,
                // so the row header and the day cells share one height. For example, text 13
                // pixels high gives 17, which beats a 15-pixel cell, so both become 17.
                if (height > m_CellSize.Height)
                {
                    m_CellSize.Height = height;
                    m_MonthHeaderRectangle.Height = height;
                }
                else
                    m_MonthHeaderRectangle.Height = m_CellSize.Height;
            }
            m_MonthHeaderTextRectangle = m_MonthHeaderRectangle;



            // Counts days inclusively: a range from day 1 to day 31 is 30 days apart, plus 1,
            // giving 31. The day area then holds 31 cells and 30 gaps, placed right of the row
            // header and one gap away from it.
            TimeSpan ts = (m_MaxDate - m_MinDate);
            int days = (int)ts.TotalDays + 1;
            m_DaysRectangle = new Rectangle(m_MonthHeaderRectangle.Right + m_DayGap, borderWidth, days * m_CellSize.Width + (days - 1) * m_DayGap, m_CellSize.Height);

            // Full row size: the day area plus the row header, with the border added on the right
            // and at the bottom.
            m_MonthControlSize = new Size(m_DaysRectangle.Width + m_MonthHeaderRectangle.Width, m_DaysRectangle.Bottom);
            m_MonthControlSize.Width += borderWidth;
            m_MonthControlSize.Height += borderWidth;

            #region header layout
            int headerHeight = m_ShowHeader ? m_HeaderHeight : 0;
            #endregion header layout
            #region footer layout
            int footerHeight = m_ShowFooter ? m_FooterHeight : 0;
            #endregion footer layout
            #region shortcut layout
            int shortcutHeight = 0;
            if (m_ShowWeekDays)
            {
                //weekday has header format
                SizeF shortcutSizeF = g.MeasureString("A", m_Style._WeekDayStyle.Font);
                shortcutHeight = (int)shortcutSizeF.Height;
                // 2004.01.21 fix so that text doesn't overlap with border
                shortcutHeight += 4; // +2 for each border + 2 for each end of rectangle
            }
            #endregion shortcut layout
            //
            // Determine how many days will fit into display
            int activeHeight = Width - 2 * m_Padding - 2 * borderBackgroundWidth;
            // activeHeight is the control width minus padding, background borders and 16 more
            // pixels. If a row is wider than that, gridMinHeight reserves a second row height plus
            // a gap.
            activeHeight -= 16;
            int gridMinHeight = m_MonthControlSize.Height;
            if (m_MonthControlSize.Width > activeHeight)
                gridMinHeight += m_MonthControlSize.Height + m_Gap;
            // If the control is too short for the minimum grid, the week-day strip, the gaps and
            // the padding, the strip shrinks, but never below zero.
            if (shortcutHeight > 0)
            {
                if (Height < gridMinHeight + (shortcutHeight == 0 ? 0 : (shortcutHeight + m_Gap)) + 2 * m_Padding)
                {
                    shortcutHeight = Height - (gridMinHeight + 2 * m_Padding + m_Gap);
                    if (shortcutHeight < 0)
                        shortcutHeight = 0;
                }
            }
            // The header then shrinks so that the grid, strip, footer and gaps fit. So the grid is
            // kept first, then the strip, then the header, and the footer is never shrunk here.
            if (headerHeight > 0)
            {
                if (Height < gridMinHeight + (headerHeight == 0 ? 0 : (headerHeight + m_Gap)) +
                     (shortcutHeight == 0 ? 0 : shortcutHeight + m_Gap) + (footerHeight == 0 ? 0 : (footerHeight + m_Gap)) + 2 * m_Padding)
                {
                    headerHeight = Height - (gridMinHeight + (shortcutHeight == 0 ? 0 : (shortcutHeight + m_Gap)) +
                        (footerHeight == 0 ? 0 : (footerHeight + m_Gap)) + 2 * m_Padding + m_Gap);
                    if (headerHeight < 0)
                        headerHeight = 0;
                }
            }
            Size size = new Size();
            // Vertical space left for rows after padding, header, strip, footer and background
            // borders.
            int maxHeight = Height - 2 * m_Padding - (headerHeight == 0 ? 0 : headerHeight - borderBackgroundWidth) -
                (shortcutHeight == 0 ? 0 : (shortcutHeight + m_Gap)) - (footerHeight == 0 ? 0 : (footerHeight - borderBackgroundWidth)) - 2 * borderBackgroundWidth;
            size.Width = 1;
            Size gridStartPoint = new Size();
            // Top-left corner of the first row, below the header and the strip with one gap after
            // each.
            gridStartPoint.Width = borderBackgroundWidth + m_Padding;
            gridStartPoint.Height = borderBackgroundWidth + m_Padding + (headerHeight == 0 ? 0 : (headerHeight + m_Gap)) + (shortcutHeight == 0 ? 0 : (shortcutHeight + m_Gap));
            int footerStartPointHeight;
            // With a footer, the day scroll bar is footerHeight − 3 pixels high (at least 0).
            // Without a footer it is SCROLLBAR_SIZE high, and its space plus a gap is taken from
            // maxHeight.
            if (m_ShowFooter)
            {
                footerStartPointHeight = footerHeight - 3;
                if (footerStartPointHeight < 0)
                    footerStartPointHeight = 0;
            }
            else
            {
                maxHeight = maxHeight - SCROLLBAR_SIZE - m_Gap;
                footerStartPointHeight = SCROLLBAR_SIZE;
            }
            bool addScrollControl = false;
            // Horizontal overflow: offset is the excess width, and columns is the number of hidden
            // days, rounded up. With cells 20 wide, a gap of 1, a 700-pixel row and 500 pixels
            // available, the offset is 200 and ceil(200/21) gives 10 columns. The offset is then
            // recomputed exactly as 10·20 + 9·1 = 209, and the row shrinks by that amount.
            if (activeHeight < m_MonthControlSize.Width)
            {
                gridStartPoint.Width = borderBackgroundWidth + m_Padding;
                int offset = m_MonthControlSize.Width - activeHeight;
                int columns = (int)Math.Ceiling((decimal)offset / (decimal)(m_CellSize.Width + m_DayGap));
                // At least one day stays visible, as in GridCalendar.
                if (columns >= days)
                    columns = days - 1;
                offset = columns * m_CellSize.Width + m_DayGap * (columns - 1);
                m_MonthControlSize.Width -= offset;
                m_DaysRectangle.Width -= offset;
                //
                // Define HScrollBar
                if (m_DaysScrollBar == null)
                {
                    m_DaysScrollBar = new NavigatorHScrollBar();
                    m_DaysScrollBar.Minimum = 1;
                    m_DaysScrollBar.Value = 1;
                    addScrollControl = true;
                }
                else
                {
                    // disable event handling here
                    // otherwise there will be an infinite loop!!!
                    m_DaysScrollBar.Scroll -= new ScrollEventHandler(m_DaysScrollBar_Scroll);
                }
                m_DaysScrollBar.Width = m_DaysRectangle.Width;
                m_DaysScrollBar.Height = footerStartPointHeight;
                // LargeChange is the visible day count and Maximum is the total. For 31 days with
                // 10 hidden, LargeChange is 21 and the highest Value is 11.
                m_DaysScrollBar.LargeChange = days - columns;
                m_DaysScrollBar.Maximum = days;
                // Clamps Value so a shorter range or a wider view still shows a full last page.
                if (m_DaysScrollBar.Value > m_DaysScrollBar.Maximum - m_DaysScrollBar.LargeChange + 1)
                    m_DaysScrollBar.Value = m_DaysScrollBar.Maximum - m_DaysScrollBar.LargeChange + 1;
                maxHeight = maxHeight - SCROLLBAR_SIZE - m_Gap;
                // The handler was detached above for an existing bar and never attached for a new
                // one, so each layout pass leaves exactly one subscription. Removing works with a
                // new delegate because delegates compare by target and method.
                m_DaysScrollBar.Scroll += new ScrollEventHandler(m_DaysScrollBar_Scroll);
            }
            else if (m_DaysScrollBar != null)
            {
                // When all days fit, the scroll bar is unhooked, removed and set to null. Other
                // methods read null as meaning that every day is visible.
                m_DaysScrollBar.Scroll -= new ScrollEventHandler(m_DaysScrollBar_Scroll);
                Controls.Remove(m_DaysScrollBar);
                m_DaysScrollBar = null;
            }
            // Rows that fit: floor((maxHeight + gap) / (row height + gap)), but at least one. For
            // example, maxHeight 120, a gap of 2 and rows 20 high give 122/22, so 5 rows.
            size.Height = (int)Math.Floor((decimal)(maxHeight + m_Gap) / (decimal)(m_MonthControlSize.Height + m_Gap));
            if (size.Height < 1)
                size.Height = 1;
            m_MonthText.Replace("yyyy", "");
            ArrayList categories = new ArrayList();
            categories.AddRange(m_Categories);
            int categoryDays = (int)(m_MaxDate - m_MinDate).TotalDays + 1;
            // Row i shows category i + navigationValue, and rows stop at the end of the category
            // list.
            int navigationValue = m_Navigation == null ? 0 : m_Navigation.Value;
            int lastMonth = 0;
            for (int i = 0; i < size.Height; i++)
            {
                if ((i + navigationValue) >= categories.Count)
                    break;
                Point p = new Point(gridStartPoint.Width, gridStartPoint.Height + (i * m_MonthControlSize.Height) + (i * m_Gap));

                // Each row is a MonthCalendar covering the whole range for one category, stacked
                // one row height plus one gap below the previous row.
                MonthCalendar month = new MonthCalendar(m_MinDate, categoryDays, (RosterCategory)categories[i + navigationValue]);
                month.Rectangle = new Rectangle(new Point(p.X, p.Y), m_MonthControlSize);
                month.Invalidate += new InvalidationEventHandler(OnMonthInvalidate);
                // lastMonth counts the rows actually added and later becomes the navigator's page
                // size.
                if (month.FirstDayOfMonth <= m_MaxDate)
                {
                    lastMonth++;
                    m_MonthCalendars.Add(month);
                }
            }
            if (m_DaysScrollBar != null && m_MonthCalendars.Count > 0)
            {
                // First placement of the scroll bar, just below the last row; it is positioned
                // again further down once the footer is laid out.
                m_DaysScrollBar.Location =
                    new Point(gridStartPoint.Width + m_DaysRectangle.X, ((MonthCalendar)m_MonthCalendars[m_MonthCalendars.Count - 1]).Rectangle.Bottom + m_Gap);
                if (addScrollControl)
                    Controls.Add(m_DaysScrollBar);
            }

            m_NavigationRectangle = new Rectangle();
            // The vertical navigator sits at the right edge, between the header and the footer.
            if (m_NavigationMode != CalendarNavigationMode.None)
            {
                m_NavigationRectangle.X = Width - 1 - SCROLLBAR_SIZE - m_Padding;
                m_NavigationRectangle.Y = headerHeight + m_Padding + m_Gap;
                m_NavigationRectangle.Width = SCROLLBAR_SIZE;
                m_NavigationRectangle.Height = Height - footerHeight - headerHeight - 2 * m_Padding - 2 * m_Gap;
            }
            #region header rectangle layout
            m_HeaderRectangle = new Rectangle();
            m_HeaderTextAndImageRectangle = new Rectangle();
            if (m_ShowHeader)
            {
                m_HeaderRectangle.Y = m_Padding;
                m_HeaderRectangle.Height = headerHeight;
                m_HeaderRectangle.X = m_Padding;
                m_HeaderRectangle.Width = Width - 2 * m_Padding;
                m_HeaderTextAndImageRectangle = m_HeaderRectangle;
                m_HeaderMonthSelectorButtonRectangle = new Rectangle();
                // The header month selector takes the left end of the header, and the header text
                // area shrinks by its width.
                if ((m_HeaderNavigationMode == CalendarHeaderNavigationMode.MonthSelector) && m_ShowHeader)
                {
                    m_HeaderMonthSelectorButtonRectangle = FitButtonToRectangle(m_HeaderMonthSelectorButton, m_HeaderRectangle, StringAlignment.Near);
                    m_HeaderTextAndImageRectangle.Width -= m_HeaderMonthSelectorButtonRectangle.Width;
                    m_HeaderTextAndImageRectangle.X += m_HeaderMonthSelectorButtonRectangle.Width;
                }
            }
            #endregion header rectangle layout
            #region shortcut rectangle
            m_WeekDaysRectangle = new Rectangle();
            // The week-day strip lies over the day cells, with the same X offset and width as the
            // day area.
            if (m_ShowWeekDays && shortcutHeight > 0)
            {
                m_WeekDaysRectangle.Y = m_Padding + borderBackgroundWidth + ((headerHeight == 0) ? 0 : (headerHeight + m_Gap));
                m_WeekDaysRectangle.Height = shortcutHeight;
                m_WeekDaysRectangle.X = borderBackgroundWidth + m_Padding + m_DaysRectangle.X;
                m_WeekDaysRectangle.Width = m_DaysRectangle.Width;
            }
            #endregion shortcut rectangle
            m_DateRectangle = new Rectangle();
            // m_DateRectangle sits left of the week-day strip, over the row header column, and has
            // the strip's height.
            if (m_ShowMonthHeader)
            {
                m_DateRectangle = new Rectangle(m_WeekDaysRectangle.X - m_MonthHeaderRectangle.Width - m_DayGap, m_WeekDaysRectangle.Y, m_MonthHeaderRectangle.Width, m_WeekDaysRectangle.Height);
            }
            m_MonthSelectorButtonRectangle = new Rectangle();
            if (m_MonthSelectorButton != null)
            {
                m_MonthSelectorButtonRectangle = FitButtonToRectangle(m_MonthSelectorButton, m_DateRectangle, StringAlignment.Near);
            }

            #region footer rectangle layout
            m_FooterRectangle = new Rectangle();
            m_TodayButtonRectangle = new Rectangle();
            if (m_ShowFooter)
            {
                m_FooterRectangle.Height = footerHeight;
                m_FooterRectangle.X = m_Padding + borderBackgroundWidth;
                m_FooterRectangle.Width = Width - 2 * m_Padding - 2 * borderBackgroundWidth;
                m_FooterRectangle.Y = Height - m_Padding - m_FooterRectangle.Height - borderBackgroundWidth;
                // The footer is pinned to the bottom but never placed above the minimum grid
                // height plus the header, the strip and the gaps.
                if (m_FooterRectangle.Y < gridMinHeight + m_Padding + borderBackgroundWidth + m_Gap + headerHeight + shortcutHeight)
                    m_FooterRectangle.Y = gridMinHeight + m_Padding + borderBackgroundWidth + m_Gap + headerHeight + shortcutHeight;

                m_AvailableFooterRectangle = m_FooterRectangle;
                string today;
                try
                {
                    // The footer text is formatted with the current time; if it does not format,
                    // the raw text is used.
                    today = string.Format(m_FooterText, DateTime.Now);
                }
                catch (FormatException)
                {
                    today = m_FooterText;
                }
                Size footerSize = g.MeasureString(today, m_Style.FooterStyle.Font, m_FooterRectangle.Width).ToSize();
                if (footerSize.Height > m_FooterRectangle.Height - 2)
                    footerSize.Height = m_FooterRectangle.Height - 2;
                if (footerSize.Height < 0)
                    footerSize.Height = 0;
                int imageWidth = m_Style.FooterStyle.Image == null ? 0 : m_Style.FooterStyle.Image.Width;
                Point p = m_FooterRectangle.Location;
                p.Y += (m_FooterRectangle.Height - footerSize.Height) / 2;
                footerSize.Width += imageWidth + 2;
                // The day scroll bar shares the footer with the text. Its width starts at half the
                // footer, is reduced so the text fits, and is never less than one sixth of the
                // footer. For example, a 600-pixel footer with 350-pixel text: 350 exceeds 600 −
                // 300 − 2, so the width becomes 600 − 350 − 2 = 248, which is at least 100, so 248
                // is kept.
                if (m_DaysScrollBar != null)
                {
                    m_AvailableFooterRectangle.Width = m_FooterRectangle.Right - 1;
                    int center = m_AvailableFooterRectangle.Width / 2;
                    if (footerSize.Width > m_AvailableFooterRectangle.Width - center - 2)
                        center = m_AvailableFooterRectangle.Width - footerSize.Width - 2;
                    if (center < m_AvailableFooterRectangle.Width / 6)
                    {
                        center = m_AvailableFooterRectangle.Width / 6;
                        footerSize.Width = m_AvailableFooterRectangle.Width - center - 2;
                    }
                    m_DaysScrollBar.Width = center;
                    m_AvailableFooterRectangle.Width -= center + 2;
                }
                // Text alignment within the available footer: Near is indented 2 pixels plus a
                // left image, Far is aligned to the right edge minus a right image, and Center is
                // shifted by half the image width toward the image side.
                footerSize.Width -= imageWidth;
                switch (m_Style.FooterStyle.TextAlign)
                {
                    case StringAlignment.Near:
                        p.X += 2;
                        if (imageWidth > 0 && m_Style.FooterStyle.ImageAlign == CalendarHeaderImageAlignment.Left)
                            p.X += imageWidth;
                        break;
                    case StringAlignment.Far:
                        p.X += m_AvailableFooterRectangle.Width - 2 - footerSize.Width;
                        if (imageWidth > 0 && m_Style.FooterStyle.ImageAlign == CalendarHeaderImageAlignment.Right)
                            p.X -= imageWidth;
                        break;
                    case StringAlignment.Center:
                        p.X += (m_AvailableFooterRectangle.Width - footerSize.Width) / 2;
                        if (imageWidth > 0)
                            if (m_Style.FooterStyle.ImageAlign == CalendarHeaderImageAlignment.Left)
                                p.X += imageWidth / 2;
                            else if (m_Style.FooterStyle.ImageAlign == CalendarHeaderImageAlignment.Right)
                                p.X -= imageWidth / 2;
                        break;
                }
                m_TodayButtonRectangle = new Rectangle(p, footerSize);
            }
            #endregion footer rectangle layout
            if (m_DaysScrollBar != null)
            {
                // Without a footer the scroll bar spans the control's inner width. In both cases
                // it leaves room for the vertical navigator on the right and sits at the bottom.
                if (!m_ShowFooter)
                    m_DaysScrollBar.Width = Width - 2 * borderBackgroundWidth - 2 * m_Padding;
                m_DaysScrollBar.Width -= SCROLLBAR_SIZE;
                m_DaysScrollBar.Location =
                            new Point(Width - borderBackgroundWidth - SCROLLBAR_SIZE - m_DaysScrollBar.Width - m_Padding,
                                Height - m_DaysScrollBar.Height - 1 - borderBackgroundWidth - m_Padding);
                if (addScrollControl)
                    Controls.Add(m_DaysScrollBar);
                if (m_MonthCalendars.Count > 0)
                {
                    // If the bar would start above the bottom of the first row, its height is set
                    // to 0 so it does not cover the grid.
                    if (m_DaysScrollBar.Top < ((MonthCalendar)m_MonthCalendars[0]).Rectangle.Bottom)
                        m_DaysScrollBar.Height = 0;
                }
            }
            #region month navigator arrows
            Rectangle r1 = Rectangle.Empty;
            Rectangle r2 = Rectangle.Empty;
            // The month arrows go into m_DateRectangle on the side opposite the month text, and
            // the side named by the text alignment is pushed out by one button width plus 2.
            if (m_LeftNavigationArrowButton != null)
            {
                StringAlignment align;
                align = this.m_Style._MonthStyle.HeaderStyle.TextAlign == StringAlignment.Near ? StringAlignment.Far : StringAlignment.Near;
                r1 = FitButtonToRectangle(m_LeftNavigationArrowButton, m_DateRectangle, align);
                align = this.m_Style._MonthStyle.HeaderStyle.TextAlign == StringAlignment.Far ? StringAlignment.Near : StringAlignment.Far;
                r2 = FitButtonToRectangle(m_RightNavigationArrowButton, m_DateRectangle, align);
                switch (this.m_Style._MonthStyle.HeaderStyle.TextAlign)
                {
                    case StringAlignment.Near:
                        r1.X -= this.m_LeftNavigationArrowButton.Width + 2;
                        break;
                    case StringAlignment.Far:
                        r2.X += this.m_RightNavigationArrowButton.Width + 2;
                        break;
                }
                m_LeftNavigationArrowButton.Location = r1.Location;
                m_RightNavigationArrowButton.Location = r2.Location;
            }
            #endregion month navigator arrows
            #region header navigator arrows
            Rectangle r3 = Rectangle.Empty;
            Rectangle r4 = Rectangle.Empty;
            // The header arrows sit at both ends of the header, so the header text area loses two
            // button widths and moves right by one.
            if (m_HeaderLeftNavigationArrowButton != null)
            {
                Rectangle availableRectangle = m_HeaderRectangle;
                r3 = FitButtonToRectangle(m_HeaderLeftNavigationArrowButton, availableRectangle, StringAlignment.Near);
                r4 = FitButtonToRectangle(m_HeaderRightNavigationArrowButton, availableRectangle, StringAlignment.Far);
                m_HeaderLeftNavigationArrowButton.Location = r3.Location;
                m_HeaderRightNavigationArrowButton.Location = r4.Location;
                m_HeaderTextAndImageRectangle.Width -= 2 * m_HeaderLeftNavigationArrowButton.Width;
                m_HeaderTextAndImageRectangle.X += m_HeaderLeftNavigationArrowButton.Width;
            }
            #endregion header navigator arrows
            if (m_Navigation != null)
            {
                m_Navigation.Control.Location = m_NavigationRectangle.Location;
                m_Navigation.Control.Size = m_NavigationRectangle.Size;
                m_Navigation.SmallChange = 1;
                m_Navigation.LargeChange = 1;

                // The navigator shows only when some categories have no row. With 8 categories and
                // 5 rows, Maximum is 7 and LargeChange is 5.
                if (lastMonth < categories.Count)
                {
                    m_Navigation.Maximum = categories.Count - 1;
                    m_Navigation.LargeChange = lastMonth;
                    m_Navigation.Control.Visible = true;
                }
                else
                {
                    m_Navigation.Control.Visible = false;
                }
            }
            if (m_MonthSelectorButton != null)
            {
                // The month selector is rebuilt to fit its new rectangle.
                m_MonthSelectorButton = InitMonthSelector(null, m_MonthSelectorButton, m_MonthSelectorButtonRectangle);
            }
            RecalcDayStyles();
            UpdateInnerControls(g);
            Invalidate();
            // The row grid is always one column wide, so OnDimensionChanged fires only when the
            // number of visible rows changes.
            if (m_Dimensions != size)
            {
                m_Dimensions = size;
                OnDimensionChanged();
            }
        }
        #endregion internal RecalcLayout

        #region internal GetCellSize
        internal override SizeF GetCellSize(CalendarStyleBase style, Graphics graphics, bool fillMode)
        {
            // Negative sizes from the base measurement are clamped to zero so layout arithmetic
            // never starts from a negative cell.
            SizeF size = base.GetCellSize(style, graphics, fillMode);
            if (size.Width < 0)
                size.Width = 0;
            if (size.Height < 0)
                size.Height = 0;
            return size;
        }
        #endregion internal GetCellSize

        #region internal GetDateAtPoint
        /// <summary>
        /// Walks the cells from left to right, adding each width (the zoomed width at the zoomed
        /// index) plus a gap, and stops at the first cell whose right edge is past x. With cells 20
        /// wide and a gap of 1, x = 45 past the left edge passes 21 and 42 and stops at 63, so it
        /// picks index 2. The scroll offset Value − 1 is then added, and points outside the row
        /// give DateTime.MinValue.
        /// </summary>
        internal override DateTime GetDateAtPoint(MonthCalendar month, int x, int y, CalendarStyleBase style, Graphics graphics)
        {
            Rectangle dayRectangle = GetRectangle(month, m_DaysRectangle);
            Size size = m_CellSize;
            int x1 = dayRectangle.X;
            int horizontalIndex = 0;
            int stop = GetCurrentDayCountInMonth().Width;
            do
            {
                if (month.ZoomedCellHorizontalIndex == horizontalIndex)
                    x1 += m_ZoomedSize.Width;
                else
                    x1 += size.Width;
                x1 += m_DayGap;
                if (x < x1)
                    break;
                horizontalIndex++;
            }
            while (horizontalIndex < stop);
            if (x < dayRectangle.X || x > x1)
                return DateTime.MinValue;
            if (m_DaysScrollBar != null)
                horizontalIndex += m_DaysScrollBar.Value - 1;
            DateTime date = month.StartDate.AddDays(horizontalIndex);
            // Dates outside the row's month bounds count as a hit only if the row shows previous
            // or next month days.
            if (date < month.FirstDayOfMonth && !month.ShowPrevMonthDays)
                return DateTime.MinValue;
            if (date >= month.FirstDayOfNextMonth && !month.ShowNextMonthDays)
                return DateTime.MinValue;
            return date;
        }

        /// <summary>
        /// With a null category, the cell is measured in the week-day strip relative to the first
        /// row, or to a temporary row when none exist. Otherwise it uses the last row with that
        /// category and returns empty if there is no such row. Dates outside m_MinDate..m_MaxDate
        /// always give an empty rectangle.
        /// </summary>
        internal override Rectangle GetDayRectangle(DateTime date, RosterCategory category, out MonthCalendar monthCalendar)
        {
            monthCalendar = null;
            if (date < m_MinDate || date > m_MaxDate)
                return Rectangle.Empty;
            Rectangle dayRectangle;
            if (category == null)
            {
                if (m_MonthCalendars.Count > 0)
                    monthCalendar = (MonthCalendar)m_MonthCalendars[0];
                else
                    monthCalendar = new MonthCalendar(m_MinDate, (int)(m_MaxDate - m_MinDate).TotalDays, null);
                dayRectangle = m_WeekDaysRectangle;
            }
            else
            {
                foreach (MonthCalendar m in m_MonthCalendars)
                {
                    if (m.Category == category)
                        monthCalendar = m;
                }
                if (monthCalendar == null)
                    return Rectangle.Empty;
                dayRectangle = GetRectangle(monthCalendar, m_DaysRectangle);
            }
            dayRectangle.Width = m_CellSize.Width;
            TimeSpan ts = date - monthCalendar.StartDate;
            if (m_DaysScrollBar != null)
            {
                // Offsets are counted from the first visible day. With Value 5 and LargeChange 10,
                // a date at start + 7 gives offset 3, while start + 2 gives −2 and an empty
                // rectangle.
                ts = date - monthCalendar.StartDate.AddDays(m_DaysScrollBar.Value - 1);
                if (ts.Days < 0)
                    return Rectangle.Empty;
                if (ts.TotalDays > m_DaysScrollBar.LargeChange - 1)
                    return Rectangle.Empty;
            }
            dayRectangle.X += dayRectangle.Width * ts.Days + ts.Days * m_DayGap;
            return dayRectangle;
        }

        /// <summary>
        /// Like GetDayRectangle but for a given row, using the full cell size. Days outside the
        /// range or the scroll window give Rectangle.Empty, which callers skip.
        /// </summary>
        Rectangle GetDayRectangleInMonth(DateTime date, MonthCalendar month)
        {
            if (date < m_MinDate || date > m_MaxDate)
                return Rectangle.Empty;
            Rectangle dayRectangle = GetRectangle(month, m_DaysRectangle);
            dayRectangle.Size = m_CellSize;
            TimeSpan ts = date - month.StartDate;
            if (m_DaysScrollBar != null)
            {
                ts = date - month.StartDate.AddDays(m_DaysScrollBar.Value - 1);
                if (ts.Days < 0)
                    return Rectangle.Empty;
                if (ts.TotalDays > m_DaysScrollBar.LargeChange - 1)
                    return Rectangle.Empty;
            }
            dayRectangle.X += dayRectangle.Width * ts.Days + ts.Days * m_DayGap;
            return dayRectangle;
        }
        #endregion  internal GetDateAtPoint

        /// <summary>
        /// Without a scroll bar every day in the range is visible; otherwise the visible count is
        /// the bar's page size.
        /// </summary>
        int GetVisibleDayCount()
        {
            if (m_DaysScrollBar == null)
                return (int)(m_MaxDate - m_MinDate).TotalDays + 1;
            return m_DaysScrollBar.LargeChange;
        }

        /// <summary>
        /// The whole range as one row of cells: the width is the inclusive day count and the height
        /// is 1. GetDateAtPoint uses the width as its loop limit.
        /// </summary>
        internal override Size GetCurrentDayCountInMonth()
        {
            return new Size((int)(m_MaxDate - m_MinDate).TotalDays + 1, 1);
        }

        #region Style
        /// <summary>
        ///     Gets or sets the Style for the control.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the Style for the control.")]
        public GridCalendarStyle Style
        {
            get
            {
                // m_Style is set only through SetNewStyle; the cast expects a GridCalendarStyle.
                return (GridCalendarStyle)m_Style;
            }
            set
            {
                SetNewStyle(value);
            }
        }
        #endregion Style

        #region RowHeaderWidth
        /// <summary>
        /// Gets or sets the row header width.
        /// </summary>
        [DefaultValue(120)]
        [Category("Appearance")]
        [Description("Gets or sets the row header width.")]
        public int RowHeaderWidth
        {
            get { return m_RowHeaderWidth; }
            set
            {
                // The value is not checked; every change triggers a full relayout.
                m_RowHeaderWidth = value;
                RecalcLayout();
            }
        }

        #endregion RowHeaderWidth

        #region CategoryMember
        /// <summary>
        /// Gets or sets a string that specifies the property of the data source whose contents you want to use a category.
        /// </summary> 
        [Category("Data")]
        [DefaultValue("")]
        [Description("Gets or sets a string that specifies the property of the data source whose contents you want to use a category.")]
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor))]
        public string CategoryMember
        {
            get
            {
                return m_CategoryMember;
            }
            set
            {
                // Null becomes an empty string, so readers never see null; the layout is not
                // recalculated.
                if (value == null)
                    value = "";
                m_CategoryMember = value;
            }
        }
        #endregion CategoryMember
        #region Categories
        /// <summary>
        /// Gets the list of defined categories.
        /// </summary>
        [Category("Data")]
        [Editor(typeof(RosterCategoryCollectionEditor), typeof(UITypeEditor))]
        [Description("Gets the list of defined categories.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RosterCategoryCollection Categories
        {
            get
            {
                // The same collection instance is returned each time. Changes to it relayout
                // through the Invalidate handler.
                return m_Categories;
            }
        }
        #endregion Categories

        #region CategoryAutoBinding
        /// <summary>
        /// Gets or sets a value indicating whether categories will be automatically created during data binding.
        /// </summary> 
        [Category("Data")]
        [Description("Gets or sets a value indicating whether categories will be automatically created during data binding.")]
        [DefaultValue(true)]
        public bool CategoryAutoBinding
        {
            get
            {
                return m_CategoryAutoBinding;
            }
            set
            {
                // Changes only affect date items processed later, and the layout is rebuilt
                // straight away.
                m_CategoryAutoBinding = value;
                RecalcLayout();
            }
        }
        #endregion CategoryAutoBinding

        #region DateItems
        /// <summary>
        /// Collection of days with the special style.
        /// </summary>
        [Category("Appearance")]
        [Description("Collection of days with the special style.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(RosterDateItemCollectionEditor), typeof(UITypeEditor))]
        public override CalendarDateItemCollection DateItems
        {
            get
            {
                // Overridden only to attach the roster date item editor and designer attributes;
                // storage stays in the base.
                return base.DateItems;
            }
        }
        #endregion DateItems

        #region NavigationMode
        /// <summary>
        /// Gets or sets the type of month navigation.
        /// </summary> 
        [Category("Behavior")]
        [Description("Gets or sets the type of month navigation.")]
        [DefaultValue(CalendarNavigationMode.ScrollBar)]
        public override CalendarNavigationMode NavigationMode
        {
            get
            {
                return base.NavigationMode;
            }
            set
            {
                base.NavigationMode = value;
            }
        }
        #endregion NavigationMode

        #region ShowDateItem
        /// <summary>
        /// Gets or sets whether icons and text abbreviations are displayed for DateItems.
        /// </summary> 
        [Category("Appearance")]
        [Description("Gets or sets whether icons and text abbreviations are displayed for DateItems.")]
        [DefaultValue(true)]
        public override bool ShowDateItem
        {
            get
            {
                return base.ShowDateItem;
            }
            set
            {
                base.ShowDateItem = value;
            }
        }
        #endregion ShowDateItem

        #region CalendarGap
        /// <summary>
        /// The space between grid cells.
        /// </summary> 
        [Category("Appearance")]
        [Description("The space between grid cells.")]
        [DefaultValue(1)]
        public override int CalendarGap
        {
            get
            {
                return base.CalendarGap;
            }
            set
            {
                // The day spacing follows the grid gap as well, so cells and rows use the same
                // spacing.
                base.CalendarGap = value;
                _DayGap = value;
            }
        }
      
        #endregion

        #region DaysScrollBar
        /// <summary>
        /// Exposes the day scroll bar, which is null whenever every day fits without horizontal
        /// scrolling.
        /// </summary>
        internal NavigatorHScrollBar DaysScrollBar
        {
            get
            {
                return m_DaysScrollBar;
            }
        }
        #endregion DaysScrollBar
    }
}
