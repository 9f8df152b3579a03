/*
 * Exercises the ScheduleSet calendar controls through their public properties and a few of their
 * inner fields, checking what day selection, month layout, style merging, dragging and navigation
 * produce. Each test calls LicenceDialogs.CloseWhenShown before building a control and disposes
 * the control, or its form, when done. Tests that depend on layout or hit-testing show a Form and
 * pump messages first. Ui.Raise is given the name of a control's handler and the event arguments
 * to pass to it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ScheduleSet.Calendars;
using Tests.Common;
using Xunit;

namespace Tests.ScheduleSet
{
    public class CalendarTests
    {
        [Fact]
        public void SelectingADayRaisesDateSelectedWithTheDate()
        {
            LicenceDialogs.CloseWhenShown();
            using (RichCalendar calendar = new RichCalendar())
            {
                List<DateTime> selected = new List<DateTime>();
                calendar.DateSelected += delegate(object sender, CalendarDayEventArgs e) { selected.Add(e.Date); };

                DateTime day = DateTime.Today.AddDays(2);
                // Fifteen hours past the day's midnight are added, yet the event, IsSelected and
                // SelectedDates all expect the bare date, so selection works on the date part
                // alone.
                calendar.SelectDate(day.AddHours(15));

                Assert.Equal(new DateTime[] { day }, selected.ToArray());
                Assert.True(calendar.IsSelected(day));
                Assert.Equal(new DateTime[] { day }, calendar.SelectedDates);
            }
        }

        [Fact]
        public void SelectionModesAndMonthRangesLimitWhatCanBeSelected()
        {
            LicenceDialogs.CloseWhenShown();
            using (RichCalendar calendar = new RichCalendar())
            {
                DateTime day = new DateTime(2026, 5, 12);

                // Continuous: only days touching the selection.
                calendar.SelectionMode = CalendarSelectionMode.Continuous;
                // Continuous mode: the 12th and 13th are adjacent and both kept, while the 15th
                // leaves a gap after the 13th and is refused.
                calendar.SelectDate(day);
                calendar.SelectDate(day.AddDays(1));
                calendar.SelectDate(day.AddDays(3));
                Assert.Equal(new DateTime[] { day, day.AddDays(1) }, calendar.SelectionRange);

                // MaxSelectionCount caps the number of selected days.
                calendar.ClearSelection();
                calendar.SelectionMode = CalendarSelectionMode.Random;
                // With a cap of two, three Random picks (the 12th, 17th and 21st) leave exactly
                // two selected; which pick was dropped is not checked here.
                calendar.MaxSelectionCount = 2;
                calendar.SelectDate(day);
                calendar.SelectDate(day.AddDays(5));
                calendar.SelectDate(day.AddDays(9));
                Assert.Equal(2, calendar.SelectedDates.Length);

                // Days of a month range with DatesEnabled off are never selected.
                calendar.ClearSelection();
                // Zero here means no cap, since the August day is still selected below.
                calendar.MaxSelectionCount = 0;
                // A range from 1 June to 1 July covers July 20, which is refused, while 1 August
                // lies outside and is kept.
                CalendarMonthRange range = new CalendarMonthRange(new DateTime(2026, 6, 1), new DateTime(2026, 7, 1), "");
                range.DatesEnabled = false;
                calendar.MonthRanges.Add(range);
                calendar.SelectDate(new DateTime(2026, 7, 20));
                calendar.SelectDate(new DateTime(2026, 8, 1));
                Assert.Equal(new DateTime[] { new DateTime(2026, 8, 1) }, calendar.SelectedDates);
            }
        }

        [Fact]
        public void MonthLayoutStartsOnTheFirstDayOfWeek()
        {
            LicenceDialogs.CloseWhenShown();
            using (LightCalendar calendar = new LightCalendar())
            {
                calendar.ShowMode = CalendarShowMode.DefaultDate;
                calendar.DefaultDate = new DateTime(2026, 4, 15);

                // 1 April 2026 is a Wednesday.
                calendar.FirstDayOfWeek = DayOfWeek.Monday;
                // Monday-first backs up two days from Wednesday 1 April to 30 March. Sunday-first
                // backs up three days, and Wednesday-first starts on the 1st itself.
                Assert.Equal(new DateTime(2026, 3, 30), calendar.FirstVisibleDate);
                calendar.FirstDayOfWeek = DayOfWeek.Sunday;
                Assert.Equal(new DateTime(2026, 3, 29), calendar.FirstVisibleDate);
                calendar.FirstDayOfWeek = DayOfWeek.Wednesday;
                Assert.Equal(new DateTime(2026, 4, 1), calendar.FirstVisibleDate);

                // Six rows of the trailing days; without them the month ends on its last day.
                Assert.Equal(new DateTime(2026, 5, 12), calendar.LastVisibleDate);
                calendar.ShowTrailingDays = false;
                Assert.Equal(new DateTime(2026, 4, 1), calendar.FirstVisibleDate);
                Assert.Equal(new DateTime(2026, 4, 30), calendar.LastVisibleDate);
            }

            // A grid calendar too narrow for its days starts on the same day.
            using (GridCalendar grid = new GridCalendar())
            {
                grid.ShowMode = CalendarShowMode.MinDate;
                grid.MinDate = new DateTime(2026, 4, 1);
                grid.FirstDayOfWeek = DayOfWeek.Monday;
                // MinDate mode places the month the same way a DefaultDate month is placed:
                // Monday-first again gives 30 March.
                Assert.Equal(new DateTime(2026, 3, 30), grid.FirstVisibleDate);
            }
        }

        [Fact]
        public void DateItemStyleKeepsTheDayColorsItLeavesUnset()
        {
            LicenceDialogs.CloseWhenShown();
            using (RichCalendar calendar = new RichCalendar())
            {
                // This must come before StyleName "RedText" is used so that the name resolves. The
                // asserts show it gives red, bold text.
                calendar.InitDefaultDateItemStyles();
                DateTime day = calendar.FirstVisibleDate.AddDays(10);
                CalendarDateItem item = new CalendarDateItem(day);
                item.StyleName = "RedText";
                calendar.DateItems.Add(item);

                // m_DayStyles holds the merged style for each date. Colors the item style leaves
                // unset fall back to Style.DayStyle.
                CalendarSpecialDayStyle style = calendar.m_DayStyles[day];
                Assert.Equal(Color.Red, style.ForeColor);
                Assert.True(style.Bold);
                Assert.Equal(calendar.Style.DayStyle.BackColor, style.BackColor);
                Assert.Equal(calendar.Style.DayStyle.FillStyle, style.FillStyle);

                // Selecting the day lays the selection style over it.
                calendar.SelectDate(day);
                style = calendar.m_DayStyles[day];
                // The selection back color replaces the day's color, but the item's bold survives
                // the merge.
                Assert.Equal(calendar.Style.SelectedDatesStyle.BackColor, style.BackColor);
                Assert.True(style.Bold);
            }
        }

        [Fact]
        public void AppliedCalendarStylesKeepTheStyleOfTheirFont()
        {
            // Bold with Italic at 10 points shows whether ApplyStyle keeps both style flags and
            // the size, instead of rebuilding the font from its family alone.
            Font font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold | FontStyle.Italic);

            CalendarWeekNumberStyle weekNumbers = new CalendarWeekNumberStyle();
            weekNumbers.Font = font;
            CalendarWeekNumberStyle weekNumbersCopy = new CalendarWeekNumberStyle();
            weekNumbersCopy.ApplyStyle(weekNumbers);
            Assert.Equal(font.Style, weekNumbersCopy.Font.Style);
            Assert.Equal(10f, weekNumbersCopy.Font.Size);

            CalendarDayStyle days = new CalendarDayStyle();
            days.Font = font;
            CalendarDayStyle daysCopy = new CalendarDayStyle();
            daysCopy.ApplyStyle(days);
            Assert.Equal(font.Style, daysCopy.Font.Style);
        }

        [Fact]
        public void DragOverACalendarOutsideItsDaysRefusesTheDrop()
        {
            LicenceDialogs.CloseWhenShown();
            using (Form form = new Form())
            {
                RichCalendar calendar = new RichCalendar();
                form.Controls.Add(calendar);
                // Showing the form and pumping messages gives the calendar a handle and a layout,
                // so the hit-test below sees real month areas.
                form.Show();
                Application.DoEvents();

                // The drag comes in at the corner, before the mouse was over any month.
                Point corner = calendar.PointToScreen(new Point(2, 2));
                DragEventArgs e = new DragEventArgs(new DataObject("text"), 0, corner.X, corner.Y, DragDropEffects.All, DragDropEffects.Copy);
                Ui.Raise(calendar, "OnDragOver", e);
                // The arguments allow every effect and suggest Copy. A None result therefore means
                // the calendar itself refused the drop.
                Assert.Equal(DragDropEffects.None, e.Effect);
            }
        }

        [Fact]
        public void MonthClickedFirstSelectsThatMonthOfTheListedYear()
        {
            LicenceDialogs.CloseWhenShown();
            using (MonthSelector selector = new MonthSelector())
            {
                // The third row of the month column, left of the navigation bar, is March.
                int row = selector.Height / 12;
                Ui.Raise(selector, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, selector.Width - 30, 2 * row + row / 2, 0));

                // The click selects the first day of March in the current year.
                Assert.Equal(new DateTime(DateTime.Today.Year, 3, 1), selector.SelectedDate);
            }
        }

        [Fact]
        public void NavigationBarStepsFromTheShownMonth()
        {
            LicenceDialogs.CloseWhenShown();
            using (RichCalendar calendar = new RichCalendar())
            {
                // The start date is reduced to the first of its month, since a step lands on a
                // month boundary.
                DateTime shown = new DateTime(calendar.m_StartDate.Year, calendar.m_StartDate.Month, 1);

                // The bar's buttons are page up, up, down, page down.
                Ui.Raise(calendar.m_Navigation.Control.Controls[2], "OnClick", EventArgs.Empty);

                Assert.Equal(shown.AddMonths(calendar.m_Navigation.SmallChange), calendar.m_StartDate);

                // With the month header hidden, the wheel still scrolls a row of months.
                calendar.ShowMonthHeader = false;
                DateTime before = calendar.m_StartDate;
                // A delta of -120 is one wheel notch downward. It advances by m_Dimensions.Width
                // months, one row of the calendar's month grid.
                Ui.Raise(calendar, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                Assert.Equal(before.AddMonths(calendar.m_Dimensions.Width), calendar.m_StartDate);
            }
        }
    }
}
