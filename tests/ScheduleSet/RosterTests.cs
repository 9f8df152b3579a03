/*
 * Tests the Roster calendar's data binding and month navigation. Binding tests build a DataTable
 * from flat triples, point the member-name properties at its columns, and check the categories and
 * date items that the roster creates. Navigation tests set a date range and width, then call the
 * month selector and arrow handlers directly and check the first and last visible dates.
 */
using System;
using System.Data;
using ObriRex.ScheduleSet.Calendars;
using Tests.Common;
using Xunit;

namespace Tests.ScheduleSet
{
    public class RosterTests
    {
        /// <summary>
        /// Rows come in triples of day, person and shift text. A count that isn't a multiple of
        /// three reads past the end of the array and throws.
        /// </summary>
        static DataTable Shifts(params object[] rows)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Day", typeof(DateTime));
            table.Columns.Add("Who", typeof(string));
            table.Columns.Add("What", typeof(string));
            for (int i = 0; i < rows.Length; i += 3)
                table.Rows.Add(rows[i], rows[i + 1], rows[i + 2]);
            return table;
        }

        [Fact]
        public void RosterBindsCategoriesAndItems()
        {
            LicenceDialogs.CloseWhenShown();
            using (Roster roster = new Roster())
            {
                DateTime day = roster.MinDate;
                roster.CategoryMember = "Who";
                roster.DisplayMemberDate = "Day";
                roster.DisplayMemberText = "What";
                // Three rows but only two distinct names, so Anna's two shifts share one category.
                roster.DataSource = Shifts(day, "Anna", "Early", day.AddDays(1), "Ben", "Late", day.AddDays(2), "Anna", "Night");

                Assert.Equal(2, roster.Categories.Count);
                RosterCategory anna = roster.Categories["Anna"];
                Assert.NotNull(anna);
                Assert.NotNull(roster.Categories["Ben"]);

                Assert.Equal(3, roster.DateItems.Count);
                CalendarDateItemCollection items = roster.DateItems.GetItems(day.AddDays(2));
                Assert.Equal("Night", items[0].Text);
                // The item holds the same category object that the collection returns, not a copy
                // with equal values.
                Assert.Same(anna, items[0]._Category);

                // Selection belongs to a category row.
                roster.SelectDate(day, anna);
                Assert.True(roster.IsSelected(day, anna));
                Assert.False(roster.IsSelected(day, roster.Categories["Ben"]));

                // A new source replaces the items of the last binding.
                roster.DataSource = Shifts(day, "Cleo", "Early");
                // Rebinding clears the old items, so only Cleo's single shift is left.
                Assert.Equal(1, roster.DateItems.Count);
                // Categories are not cleared: Anna and Ben remain and Cleo is added, giving three.
                Assert.Equal(3, roster.Categories.Count);
            }
        }

        [Fact]
        public void RosterMonthNavigationStaysWithinItsDays()
        {
            LicenceDialogs.CloseWhenShown();
            using (Roster roster = new Roster())
            {
                // Two months, about 40 days shown: picking the second month shows the last days
                // the scroll bar reaches.
                roster.Categories.Add(new RosterCategory("Anna"));
                // The range ends on the last day of the second month.
                roster.MaxDate = roster.MinDate.AddMonths(2).AddDays(-1);
                roster.Width = 1000;
                MonthSelector selector = roster.m_MonthSelectorButton.MonthSelector;
                selector.SelectedDate = roster.MinDate.AddMonths(1);
                roster.OnMonthSelectorUsed(selector, EventArgs.Empty);
                // The chosen month cannot scroll past MaxDate, so the view ends on the last day.
                Assert.Equal(roster.MaxDate, roster.LastVisibleDate);

                // Wide enough for all days there is nothing to scroll.
                roster.Width = 3000;
                // Both arrow handlers ignore their sender here, so null is enough. At this width
                // every day fits, so neither click nor the month pick moves the view off MinDate.
                roster.m_RightNavigationArrowButton_Click(null, EventArgs.Empty);
                roster.m_LeftNavigationArrowButton_Click(null, EventArgs.Empty);
                roster.OnMonthSelectorUsed(selector, EventArgs.Empty);
                Assert.Equal(roster.MinDate, roster.FirstVisibleDate);
            }
        }
    }
}
