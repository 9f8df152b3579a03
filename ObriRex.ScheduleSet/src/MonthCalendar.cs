using System;
using System.Drawing;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// The layout of one month (or one Roster row) in a calendar: the month it shows, the date of
	/// its first grid cell, whether it shows the days of the previous and next month, the
	/// rectangle it takes in the control and its highlight.
	/// </summary>
	internal class MonthCalendar
	{
		private DateTime m_StartDate;
		private DateTime m_FirstDayOfMonth;
		private DateTime m_FirstDayOfNextMonth;
		private DateTime m_LastVisibleDate;
		private bool m_ShowPrevMonthDays;
		private bool m_ShowNextMonthDays;
		private RosterCategory m_Category;
		private Rectangle m_Rectangle;
		private int m_HighlightRatio = 100;
		private int m_ZoomedCellHorizontalIndex = -1;
		private int m_ZoomedCellVerticalIndex = -1;

		/// <summary>
		/// A month laid out in weeks of 7 days, 6 rows. The grid starts on the last
		/// firstDayOfWeek on or before the first of the month.
		/// </summary>
		public MonthCalendar(DateTime date, bool showPrevMonthDays, bool showNextMonthDays, DayOfWeek firstDayOfWeek)
		{
			SetMonth(date);
			m_StartDate = GetWeekStart(m_FirstDayOfMonth, firstDayOfWeek);
			SetTrailing(showPrevMonthDays, showNextMonthDays, 42);
		}

		/// <summary>
		/// A month laid out in one row (GridCalendar). Aligned by week day, the row starts on the
		/// last firstDayOfWeek on or before the first of the month, so each column is one day of
		/// week (37 columns); aligned by date, it starts on the first (31 columns).
		/// </summary>
		public MonthCalendar(DateTime date, CalendarGridAlignment alignment, DayOfWeek firstDayOfWeek)
		{
			SetMonth(date);
			if (alignment == CalendarGridAlignment.WeekDay)
			{
				m_StartDate = GetWeekStart(m_FirstDayOfMonth, firstDayOfWeek);
				SetTrailing(false, false, 37);
			}
			else
			{
				m_StartDate = m_FirstDayOfMonth;
				SetTrailing(false, false, 31);
			}
		}

		/// <summary>
		/// A Roster row: the days from startDate on, for one category.
		/// </summary>
		public MonthCalendar(DateTime startDate, int days, RosterCategory category)
		{
			m_StartDate = startDate.Date;
			m_FirstDayOfMonth = m_StartDate;
			m_FirstDayOfNextMonth = m_StartDate.AddDays(days);
			m_LastVisibleDate = m_FirstDayOfNextMonth.AddDays(-1);
			m_Category = category;
		}

		private void SetMonth(DateTime date)
		{
			m_FirstDayOfMonth = new DateTime(date.Year, date.Month, 1);
			m_FirstDayOfNextMonth = m_FirstDayOfMonth.AddMonths(1);
		}

		private static DateTime GetWeekStart(DateTime firstDayOfMonth, DayOfWeek firstDayOfWeek)
		{
			// Steps back 0 to 6 days: a month starting on a Wednesday with Monday as the first day
			// of week starts its grid two days earlier.
			int offset = ((int)firstDayOfMonth.DayOfWeek - (int)firstDayOfWeek + 7) % 7;
			return firstDayOfMonth.AddDays(-offset);
		}

		private void SetTrailing(bool showPrevMonthDays, bool showNextMonthDays, int cells)
		{
			m_ShowPrevMonthDays = showPrevMonthDays;
			m_ShowNextMonthDays = showNextMonthDays;
			// Without the next month's days the month ends on its last day; with them, on the last
			// cell of the grid.
			if (showNextMonthDays)
				m_LastVisibleDate = m_StartDate.AddDays(cells - 1);
			else
				m_LastVisibleDate = m_FirstDayOfNextMonth.AddDays(-1);
		}

		/// <summary>
		/// Raised when the month needs repainting (its highlight changed).
		/// </summary>
		public event InvalidationEventHandler Invalidate;

		/// <summary>
		/// The text of the month header: monthText formatted with the Roster category, or with the
		/// first day of the month. Text that is not a valid format string gives month and year.
		/// </summary>
		public string GetHeaderString(string monthText)
		{
			object value = m_Category != null ? (object)m_Category : (object)m_FirstDayOfMonth;
			try
			{
				return string.Format(monthText, value);
			}
			catch (FormatException)
			{
				return string.Format("{0:MMMM yyyy}", m_FirstDayOfMonth);
			}
		}

		/// <summary>
		/// The date of the first grid cell.
		/// </summary>
		public DateTime StartDate
		{
			get { return m_StartDate; }
		}

		public DateTime FirstDayOfMonth
		{
			get { return m_FirstDayOfMonth; }
		}

		public DateTime FirstDayOfNextMonth
		{
			get { return m_FirstDayOfNextMonth; }
		}

		/// <summary>
		/// The last date the month shows.
		/// </summary>
		public DateTime LastVisibleDate
		{
			get { return m_LastVisibleDate; }
		}

		public bool ShowPrevMonthDays
		{
			get { return m_ShowPrevMonthDays; }
		}

		public bool ShowNextMonthDays
		{
			get { return m_ShowNextMonthDays; }
		}

		/// <summary>
		/// The Roster category of the row; null for the months of the other calendars.
		/// </summary>
		public RosterCategory Category
		{
			get { return m_Category; }
		}

		public Rectangle Rectangle
		{
			get { return m_Rectangle; }
			set { m_Rectangle = value; }
		}

		/// <summary>
		/// The highlight in percent (100 plain, 125 under the mouse). Set by TimingManager during
		/// the highlight animation; every change asks the control to repaint the month.
		/// </summary>
		public int HighlightRatio
		{
			get { return m_HighlightRatio; }
			set
			{
				m_HighlightRatio = value;
				if (Invalidate != null)
				{
					Rectangle rect = m_Rectangle;
					rect.Inflate(1, 1);
					Invalidate(this, new InvalidationEventArgs(rect));
				}
			}
		}

		/// <summary>
		/// The column of the zoomed cell in this month, or -1.
		/// </summary>
		public int ZoomedCellHorizontalIndex
		{
			get { return m_ZoomedCellHorizontalIndex; }
			set { m_ZoomedCellHorizontalIndex = value; }
		}

		/// <summary>
		/// The row of the zoomed cell in this month, or -1.
		/// </summary>
		public int ZoomedCellVerticalIndex
		{
			get { return m_ZoomedCellVerticalIndex; }
			set { m_ZoomedCellVerticalIndex = value; }
		}
	}
}
