using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Text;
using System.Windows.Forms;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// Base for all rich calendar implementations having rich features such
	/// as date item styles, day content providers and so on.
	/// Implements much of the calendar logic. 
	/// </summary>
	[Serializable()]
	public abstract class RichCalendarBase : CalendarBase
	{
		/// <summary>
		/// Holds the width of the arrow buttons for header navigation.
		/// </summary>
		internal const int SCROLLBAR_SIZE = 16;

		/// <summary>
		/// Holds the height of the calendar header.
		/// </summary>
		internal int m_HeaderHeight = 20;

		/// <summary>
		/// Holds the navigation mode of the calendar control.
		/// </summary>
		internal CalendarNavigationMode m_NavigationMode = CalendarNavigationMode.NavigationBar;

		/// <summary>
		/// Holds a value indicating whether the month selector button floats over the active month.
		/// </summary>
		internal bool m_MonthSelectorFloating = true;

		/// <summary>
		/// Holds holiday dates.
		/// </summary>
		internal CalendarDateItemCollection m_Holidays;

		/// <summary>
		/// Holds date items.
		/// </summary>
		internal CalendarDateItemCollection m_DateItems;

		/// <summary>
		/// Holds date item styles.
		/// </summary>
		internal CalendarDateItemStyleCollection m_DateItemStyles;

		/// <summary>
		/// Holds month ranges.
		/// </summary>
		internal CalendarMonthRangeCollection m_MonthRanges;

		/// <summary>
		/// Holds month range styles.
		/// </summary>
		internal CalendarMonthRangeStyleCollection m_MonthRangeStyles;

		/// <summary>
		/// Holds the calendar header text.
		/// </summary>
		internal string m_HeaderText;

		/// <summary>
		/// Holds a value indicating whether the calendar header is shown.
		/// </summary>
		internal bool m_ShowHeader;

		/// <summary>
		/// Holds header rectangle.
		/// </summary>
		internal Rectangle m_HeaderRectangle;

		/// <summary>
		/// Holds representation of the calendar header's rectangle
		/// for text and image.
		/// </summary>
		internal Rectangle m_HeaderTextAndImageRectangle;

		/// <summary>
		/// Holds value indicating whether is mouse over header.
		/// </summary>
		internal bool m_HeaderMouseOver;

		/// <summary>
		/// Holds the rectangle of the navigation.
		/// </summary>
		internal Rectangle m_NavigationRectangle;

		/// <summary>
		/// Holds the button for displaying the month selector.
		/// </summary>
		internal MonthSelectorButton m_HeaderMonthSelectorButton;

		/// <summary>
		/// Holds the rectangle of the month selector button on month header.
		/// </summary>
		internal Rectangle m_HeaderMonthSelectorButtonRectangle;

		/// <summary>
		/// Holds the button for navigating to the next month.
		/// </summary>
		internal MultiFaceButton m_HeaderRightNavigationArrowButton;

		/// <summary>
		/// Holds the button for navigating to the previous month.
		/// </summary>
		internal MultiFaceButton m_HeaderLeftNavigationArrowButton;

		/// <summary>
		/// Holds the header navigation mode.
		/// </summary>
		internal CalendarHeaderNavigationMode m_HeaderNavigationMode;

		/// <summary>
		/// Holds the selection mode of the calendar control.
		/// </summary>
		internal CalendarSelectionMode m_SelectionMode = CalendarSelectionMode.Random;

		/// <summary>
		/// Holds the count of allowed selected days.
		/// </summary>
		internal int m_MaxSelectionCount;

		/// <summary>
		/// Holds the start date from which the mouse was pressed.
		/// </summary>
		internal CalendarDateItem m_MouseSelectionStartDate;

		/// <summary>
		/// Points the start of the mouse selection.
		/// </summary>
		internal Point m_MouseSelectionStartPoint;

		/// <summary>
		/// Holds the last selection start date.
		/// </summary>
		internal CalendarDateItem m_LastSelectionStartDate;

		/// <summary>
		/// Holds temporary selection.
		/// </summary>
		internal CalendarDateItemCollection m_TemporarySelection = new CalendarDateItemCollection();

        /// <summary>
        /// Holds the current selected date.
        /// </summary>
        internal DateTime m_ActiveWeekDay;

		/// <summary>
		/// Holds the object drawing the calendar day content.
		/// </summary>
		internal IDayContentPainter m_ContentPainter;

		/// <summary>
		/// Holds the object drawing the calendar day content in tooltips.
		/// </summary>
		internal IDayContentPainter m_TooltipContentPainter;

		/// <summary>
		/// Holds the dimensions of a single day draw using content painter.
		/// </summary>
		internal Size m_ContentPainterCellSize = new Size(60, 50);

		/// <summary>
		/// Holds the object drawing the calendar day content of the zoomed day.
		/// </summary>
		internal IDayContentPainter m_ZoomedContentPainter;

		// stores the last first visible date
		private DateTime m_previousFirstDate;
		// stores the last last visible date
		private DateTime m_previousLastDate;

		// data source
		internal bool m_ShowDateItemShortcutAndIcon;
		internal ImageList m_ImageList;
		private RichCalendarBindingManager m_BindingManager;
		private object m_DataSource;
		private string m_DataMember = string.Empty;
		private string m_DisplayMemberDate = string.Empty;
		private string m_DisplayMemberText = string.Empty;
		private string m_DisplayMemberDescription = string.Empty;
		private string m_DisplayMemberStyle = string.Empty;
		private string m_DisplayMemberImage = string.Empty;
		private string m_DisplayMemberImageIndex = string.Empty;

		// identifies whether the mouse up event should raise the day click event
		private bool m_DoubleClick;
		// signalizes whether the mouseclick event was raised by the content painter
		private bool m_ContentPainterClickHandled = false;

		// timer to delay tooltips
		private Timer m_ToolTipTimer;
		// tooltip
		private Common.Windows.PopupContainer m_ToolTipPopup;
		// location to show the tooltip
		private Point m_ToolTipLocation;

		// holds the zooming mode
		private CalendarZoomingMode m_ZoomingMode;
		// holds the zoomed calendar cell size
		internal Size m_ZoomedSize = new Size(40,80);
		// holds the zoomed date
		internal DateTime m_ZoomedDate = DateTime.MinValue;

		/// <summary>
		/// Constructs the base calendar class.
		/// </summary>
		internal RichCalendarBase()
			: base()
		{
			// Holidays and date items share the same handlers, so either collection changing
			// restyles the control and serves style names and images.
			m_Holidays = new CalendarDateItemCollection();
			m_Holidays.ItemInvalidate += new CalendarDateItemEventHandler(m_DateItems_ItemInvalidate);
			m_Holidays.StyleNamesRequest += new ListEventHandler(this.OnStyleNamesRequest);
			m_Holidays.ImageListRequest += new ImageListEventHandler(m_DateItems_ImageListRequest);

			m_DateItems = new CalendarDateItemCollection();
			m_DateItems.ItemInvalidate += new CalendarDateItemEventHandler(m_DateItems_ItemInvalidate);
			m_DateItems.StyleNamesRequest += new ListEventHandler(this.OnStyleNamesRequest);
			m_DateItems.ImageListRequest += new ImageListEventHandler(m_DateItems_ImageListRequest);

			m_DateItemStyles = new CalendarDateItemStyleCollection();
			// Adding a style attaches its InvalidateStyle and RefreshLayout events, and removing
			// it detaches them, so detached styles no longer repaint this control.
			m_DateItemStyles.ItemAdd += new CalendarDateItemStyleEventHandler(m_DateItemStyles_ItemAdd);
			m_DateItemStyles.ItemRemove += new CalendarDateItemStyleEventHandler(m_DateItemStyles_ItemRemove);

			m_MonthRanges = new CalendarMonthRangeCollection();
			m_MonthRanges.InvalidateStyle += new EventHandler(this.m_Style_InvalidateStyle);
			m_MonthRanges.StyleNamesRequest += new ListEventHandler(this.OnMonthRangeStyleNamesRequest);

			m_MonthRangeStyles = new CalendarMonthRangeStyleCollection();
			m_MonthRangeStyles.ItemAdd += new CalendarMonthRangeStyleEventHandler(m_MonthRangeStyles_ItemAdd);
			m_MonthRangeStyles.ItemRemove += new CalendarMonthRangeStyleEventHandler(m_MonthRangeStyles_ItemRemove);

			m_ToolTipTimer = new Timer();
			// Tooltips wait 1500 ms after the pointer enters a day. Moving to another day restarts
			// the wait.
			m_ToolTipTimer.Interval = 1500;
			m_ToolTipTimer.Tick += new EventHandler(OnTooltipTimerTick);

			m_ToolTipPopup = new Common.Windows.PopupContainer();
			m_ToolTipPopup.Hidden += new EventHandler(m_ToolTipPopup_Hidden);

			this.m_HeaderText = "ObriRex Calendar";
		}

		/// <summary>
		/// Initializes default date item styles.
		/// </summary>
		public void InitDefaultDateItemStyles()
		{
			// The defaults are added only to an empty collection, so any existing style prevents
			// all of them. Each Add raises ItemAdd, which restyles and repaints the control for
			// every one of the 35 styles.
			if(m_DateItemStyles.Count == 0)
			{
				CalendarDateItemStyle style = new CalendarDateItemStyle("BlueBox");
				style.BackColor = Color.RoyalBlue;
				style.FadeColor = Color.LightSteelBlue;
				style.FillStyle = FillStyle.VerticalFading2;
				style.ForeColor = Color.White;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("RedBox");
				style.BackColor = Color.Crimson;
				style.FadeColor = Color.Pink;
				style.FillStyle = FillStyle.VerticalFading2;
				style.ForeColor = Color.White;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("GreenBox");
				style.BackColor = Color.MediumSeaGreen;
				style.FadeColor = Color.PaleGreen;
				style.FillStyle = FillStyle.VerticalFading2;
				style.ForeColor = Color.White;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("OrangeBox");
				style.BackColor = Color.DarkOrange;
				style.FadeColor = Color.Khaki;
				style.FillStyle = FillStyle.VerticalFading2;
				style.ForeColor = Color.White;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("PurpleBox");
				style.BackColor = Color.Purple;
				style.FadeColor = Color.Plum;
				style.FillStyle = FillStyle.VerticalFading2;
				style.ForeColor = Color.White;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("BlueText");
				style.ForeColor = Color.RoyalBlue;
				style.Bold = true;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("RedText");
				style.ForeColor = Color.Red;
				style.Bold = true;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("GreenText");
				style.ForeColor = Color.MediumSeaGreen;
				style.Bold = true;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("OrangeText");
				style.ForeColor = Color.DarkOrange;
				style.Bold = true;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("PurpleText");
				style.ForeColor = Color.DarkViolet;
				style.Bold = true;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("BlueBorder");
				style.BorderColor = Color.RoyalBlue;
				style.BorderStyle = BorderStyle.Double;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("RedBorder");
				style.BorderColor = Color.Red;
				style.BorderStyle = BorderStyle.Double;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("GreenBorder");
				style.BorderColor = Color.MediumSeaGreen;
				style.BorderStyle = BorderStyle.Double;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("OrangeBorder");
				style.BorderColor = Color.DarkOrange;
				style.BorderStyle = BorderStyle.Double;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("PurpleBorder");
				style.BorderColor = Color.DarkViolet;
				style.BorderStyle = BorderStyle.Double;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("RedCross");
				style.Cross = true;
				style.CrossColor = Color.Red;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("BlueCross");
				style.Cross = true;
				style.CrossColor = Color.Blue;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("GreenCross");
				style.Cross = true;
				style.CrossColor = Color.SeaGreen;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("OrangeCross");
				style.Cross = true;
				style.CrossColor = Color.DarkOrange;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("PurpleCross");
				style.Cross = true;
				style.CrossColor = Color.DarkMagenta;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("BlueMark");
				style.Marked = true;
				style.MarkColor = Color.Blue;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("RedMark");
				style.Marked = true;
				style.MarkColor = Color.Red;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("GreenMark");
				style.Marked = true;
				style.MarkColor = Color.SeaGreen;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("OrangeMark");
				style.Marked = true;
				style.MarkColor = Color.DarkOrange;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("PurpleMark");
				style.Marked = true;
				style.MarkColor = Color.DarkMagenta;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("BlueTriangle");
				style.Triangle = true;
				style.TriangleColor = Color.Blue;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("RedTriangle");
				style.Triangle = true;
				style.TriangleColor = Color.Red;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("GreenTriangle");
				style.Triangle = true;
				style.TriangleColor = Color.SeaGreen;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("OrangeTriangle");
				style.Triangle = true;
				style.TriangleColor = Color.DarkOrange;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("PurpleTriangle");
				style.Triangle = true;
				style.TriangleColor = Color.DarkMagenta;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("BlueCircle");
				style.Circle = true;
				style.CircleColor = Color.Blue;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("RedCircle");
				style.Circle = true;
				style.CircleColor = Color.Red;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("GreenCircle");
				style.Circle = true;
				style.CircleColor = Color.SeaGreen;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("OrangeCircle");
				style.Circle = true;
				style.CircleColor = Color.DarkOrange;
				m_DateItemStyles.Add(style);

				style = new CalendarDateItemStyle("PurpleCircle");
				style.Circle = true;
				style.CircleColor = Color.DarkMagenta;
				m_DateItemStyles.Add(style);
			}
		}
		#region Processing dates

		private void m_ToolTipPopup_Hidden(object sender, EventArgs e)
		{
			e.ToString();
		}

		/// <summary>
		/// Selects a date.
		/// </summary>
		/// <param name="date">Date to be selected.</param>
		public virtual void SelectDate(DateTime date)
		{
			this.SelectDate(date, null, true);
		}

		private bool CanBeSelected(DateTime date, RosterCategory category, bool useTemporarySelection)
		{
			int selectionCount = m_SelectedDays.Count;
			int selectionMax = m_MaxSelectionCount;
			if(m_SelectionMode == CalendarSelectionMode.Single)
			{
				selectionMax = 1;
			}

			if(useTemporarySelection)
			{
				selectionCount += m_TemporarySelection.Count;
			}

			// check count
			if(selectionMax == 0 || selectionCount < selectionMax)
			{
				// check range
				if(m_SelectionMode == CalendarSelectionMode.Continuous)
				{
					DateTime[] range = this.SelectionRange;
					if(range != null)
					{
						// In Continuous mode a new day must touch the current range or lie inside
						// it. For example, with the range from the 10th to the 12th, the 9th and
						// the 13th are accepted and the 14th is rejected.
						if(range[0].AddDays(-1) > date ||
							range[1].AddDays(1) < date)
						{
							return false;
						}
					}
				}

				// check already selected && temporary
				if(!m_SelectedDays.Contains(date, category) &&
					(!useTemporarySelection ||
					m_MouseSelectionStartDate == null ||
					!m_TemporarySelection.Contains(date, m_MouseSelectionStartDate._Category)))
				{

					// check month range
					CalendarMonthRange range = m_MonthRanges.GetRange(date);
					// Days in a month range with DatesEnabled off, and days whose special style
					// has DateEnabled off, can never be selected.
					if(range == null || range.DatesEnabled)
					{
						// check date item enabled
						CalendarSpecialDayStyle style = m_DayStyles[date];
						if(style == null || style.DateEnabled)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Selects a date.
		/// </summary>
		/// <param name="date">Date to be selected.</param>
		/// <param name="performInvalidate">A value indicating whether
		/// RecalcDayStyles and Invalidate methods are called.</param>
		internal void SelectDate(DateTime date, RosterCategory category, bool performInvalidate)
		{
			// Time of day is removed, so selections are stored as whole days.
			date = date.Date;

			if(CanBeSelected(date, category, false))
			{
				m_SelectedDays.Add(new CalendarDateItem(date, category));

				if(DateSelected != null)
				{
					DateSelected(this, new CalendarDayEventArgs(date));
				}

				if(performInvalidate)
				{
					MonthCalendar month = this.GetMonthFromDate(date, category);
					// A date outside every visible month still gets selected, but styles are not
					// recalculated and nothing is repainted.
					if(month != null)
					{
						this.RecalcDayStyles();
						Invalidate(month.Rectangle);
					}
				}
			}
		}

		/// <summary>
		/// Deselects a date.
		/// </summary>
		/// <param name="date">Date to be deselected.</param>
		public virtual void UnselectDate(DateTime date)
		{
			this.UnselectDate(date, null, true);
		}

		/// <summary>
		/// Deselects a date.
		/// </summary>
		/// <param name="date">Date to be deselected.</param>
		/// <param name="performInvalidate">A value indicating whether
		/// RecalcDayStyles and Invalidate methods are called.</param>
		internal void UnselectDate(DateTime date, RosterCategory category, bool performInvalidate)
		{
			date = date.Date;

			if(m_SelectedDays.Contains(date, category))
			{
				m_SelectedDays.Remove(date, category);

				if(DateUnSelected != null)
				{
					DateUnSelected(this, new CalendarDayEventArgs(date));
				}

				if(performInvalidate)
				{
					MonthCalendar month = this.GetMonthFromDate(date, category);
					if(month != null)
					{
						// Unselecting restyles only that day, while SelectDate recalculates every
						// style.
						this.RecalcDayStyles(date, date);
						Invalidate(month.Rectangle);
					}
				}
			}
		}

		/// <summary>
		/// Deselects all dates.
		/// </summary>
		public void ClearSelection()
		{
			// The selection is cloned because UnselectDate removes from m_SelectedDays while this
			// loop runs. The bounds are restyled once at the end instead of once per day.
			CalendarDateItemCollection colEarlierSelection = (CalendarDateItemCollection)m_SelectedDays.Clone();
			if(colEarlierSelection.Count > 0)
			{
				DateTime minDate = DateTime.MaxValue;
				DateTime maxDate = DateTime.MinValue;

				foreach(CalendarDateItem dateItem in colEarlierSelection)
				{
					// The category passed is null, so the removal is done through UnselectDate's
					// lookup of the date with a null category.
					this.UnselectDate(dateItem.Date, null, false);

					if(dateItem.Date < minDate)
						minDate = dateItem.Date;
					if(dateItem.Date > maxDate)
						maxDate = dateItem.Date;
				}

				this.RecalcDayStyles(minDate, maxDate);
				this.Invalidate();
			}
		}

		/// <summary>
		/// Selects a range of dates.
		/// </summary>
		/// <param name="dateFrom">First date.</param>
		/// <param name="dateTo">Last date.</param>
		public void SelectRange(DateTime dateFrom, DateTime dateTo)
		{
			// Nothing is selected when dateFrom is after dateTo. Each day is added without
			// repaint, and the range is restyled once.
			for(DateTime date = dateFrom.Date; date <= dateTo.Date; date = date.AddDays(1))
			{
				this.SelectDate(date, null, false);
			}
			this.RecalcDayStyles(dateFrom.Date, dateTo.Date);
			this.Invalidate();
		}

		public bool IsSelected(DateTime date)
		{
			return m_SelectedDays.Contains(date.Date);
		}

		/// <summary>
		/// Adds a holiday date.
		/// </summary>
		/// <param name="item">Date to be added.</param>
		public void AddHolidayDate(CalendarDateItem item)
		{
			m_Holidays.Add(item);
			RecalcDayStyles();
			Invalidate();
		}

		/// <summary>
		/// Removes a holiday date.
		/// </summary>
		/// <param name="item">Date to be removed.</param>
		public void RemoveHolidayDate(CalendarDateItem item)
		{
			m_Holidays.Remove(item);
			RecalcDayStyles();
			Invalidate();
		}
		
		/// <summary>
		/// Removes all holiday dates.
		/// </summary>
		public void RemoveAllHolidayDates()
		{
			m_Holidays.Clear();
			RecalcDayStyles();
			Invalidate();
		}

		/// <summary>
		/// Selects a whole week on the passed date.
		/// </summary>
		/// <param name="date">Date in the week to be selected.</param>
		public void SelectWeek(DateTime date)
		{
			date = date.Date;
			// This steps back at most 6 days to reach m_FirstDayOfWeek. The restyle then covers
			// that day through 7 days later.
			while(date.DayOfWeek != m_FirstDayOfWeek)
				date = date.AddDays(-1);

			for(int i = 0; i < 7; i++)
				this.SelectDate(date.AddDays(i), null, false);

			this.RecalcDayStyles(date, date.AddDays(7));
			Invalidate();
		}

		public void SelectWeekDay(int year, int month, DayOfWeek dayOfWeek)
		{
			DateTime date = new DateTime(year, month, 1);
			DateTime dteEndOfMonth = date.AddMonths(1);

			// Find out where to star
			while(date.DayOfWeek != dayOfWeek)
				date = date.AddDays(1);

			while(date < dteEndOfMonth)
			{
				this.SelectDate(date);
				date = date.AddDays(7);
			}
		}
		#endregion // Processing dates

		#region Zooming
		/// <summary>
		/// Returns the zoomed date. 
		/// If no date is zoomed returns DateTime.MinValue.
		/// </summary>
		/// <returns>The zoomed date if any.</returns>
		public DateTime GetZoomedDate()
		{
			return m_ZoomedDate;
		}

		/// <summary>
		/// Returns the bounds of the zoomed date. 
		/// If no date is zoomed returns Rectangle.Empty;
		/// </summary>
		/// <returns>The bounds of the zoomed date if any.</returns>
		public Rectangle GetZoomedDateRectangle()
		{
			if(m_ZoomedDate != DateTime.MinValue)
			{
				MonthCalendar month;
				RosterCategory category = null;
				if (m_ActiveMonth != null)
				{
					category = m_ActiveMonth.Category;
				}
				// The rectangle is looked up under the active month's category, or with a null
				// category when no month is active.
				return this.GetDayRectangle(m_ZoomedDate, category, out month);
			}
			return Rectangle.Empty;
		}
		#endregion // Zooming

		#region Events
		/// <summary>
		/// Is raised when selection is made.
		/// </summary>
		public event CalendarDayEventHandler DateSelected;

		/// <summary>
		/// Is raised when a date is deselected.
		/// </summary>
		public event CalendarDayEventHandler DateUnSelected;

		/// <summary>
		/// Is raised when dimensions are changed.
		/// </summary>
		public event EventHandler DimensionChanged;

		/// <summary>
		/// Is raised when drag/drop operation ends with dropping over the calendar.
		/// </summary>
		public event CalendarDayDragEventHandler DayDragDrop;
		
		internal virtual void FireDayDragDropEvent(CalendarDayDragEventArgs e)
		{
			if(this.DayDragDrop != null) this.DayDragDrop(this, e);
		}

		/// <summary>
		/// Is raised when the mouse moves over a day.
		/// </summary>
		public event CalendarDayEventHandler DayMouseMove;

		internal virtual void FireDayMouseMoveEvent(CalendarDayEventArgs e)
		{
			if(this.DayMouseMove != null) this.DayMouseMove(this, e);
		}

		/// <summary>
		/// Is raised when the mouse enters a day.
		/// </summary>
		public event CalendarDayEventHandler DayMouseEnter;

		internal virtual void FireDayMouseEnterEvent(CalendarDayEventArgs e)
		{
			if(this.DayMouseEnter != null) this.DayMouseEnter(this, e);
		}

		/// <summary>
		/// Is raised when the mouse leaves a day.
		/// </summary>
		public event CalendarDayEventHandler DayMouseLeave;

		internal virtual void FireDayMouseLeaveEvent(CalendarDayEventArgs e)
		{
			if(this.DayMouseLeave != null) this.DayMouseLeave(this, e);
		}

		/// <summary>
		/// Is raised when the mouse enters the header of a month.
		/// </summary>
		public event CalendarDayEventHandler MonthHeaderMouseEnter;

		/// <summary>
		/// Is raised when the mouse leaves the header of a month.
		/// </summary>
		public event CalendarDayEventHandler MonthHeaderMouseLeave;

		/// <summary>
		/// Is raised when the mouse moves over the header of a month.
		/// </summary>
		public event CalendarDayEventHandler MonthHeaderMouseMove;

		/// <summary>
		/// Is raised when calendar header is clicked.
		/// </summary>
		public event MouseEventHandler HeaderClick;

		/// <summary>
		/// Is raised when calendar header is double clicked.
		/// </summary>
		public event MouseEventHandler HeaderDoubleClick;

		/// <summary>
		/// Is raised when the mouse enters calendar header.
		/// </summary>
		public event MouseEventHandler HeaderMouseEnter;

		/// <summary>
		/// Is raised when the mouse leaves calendar header.
		/// </summary>
		public event EventHandler HeaderMouseLeave;

		/// <summary>
		/// Is raised when the mouse moves over calendar header.
		/// </summary>
		public event MouseEventHandler HeaderMouseMove;

		/// <summary>
		/// Is raised when calendar footer is clicked.
		/// </summary>
		public event MouseEventHandler FooterClick;

		/// <summary>
		/// Is raised when todaybutton is clicked.
		/// </summary>
		public event MouseEventHandler TodayButtonClick;

		/// <summary>
		/// Is raised when calendar footer is double clicked.
		/// </summary>
		public event MouseEventHandler FooterDoubleClick;

		/// <summary>
		/// Is raised when the mouse enters calendar footer.
		/// </summary>
		public event MouseEventHandler FooterMouseEnter;

		/// <summary>
		/// Is raised when the mouse leaves calendar footer.
		/// </summary>
		public event EventHandler FooterMouseLeave;

		/// <summary>
		/// Is raised when the mouse moves over calendar footer.
		/// </summary>
		public event MouseEventHandler FooterMouseMove;

		/// <summary>
		/// Is raised when a day is zoomed in or out.
		/// </summary>
		public event CalendarDayEventHandler DateZoomed;

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);

			if(m_ActiveMonth != null)
			{
				HighlightMonth(m_ActiveMonth, false);
				m_ActiveMonth = null;
			}

			if(m_ActiveDate != DateTime.MinValue)
			{
				this.FireDayMouseLeaveEvent(new CalendarDayEventArgs(m_ActiveDate));
				m_ActiveDate = DateTime.MinValue;
			}

			if(m_HeaderMouseOver)
			{
				if(this.HeaderMouseLeave != null)
				{
					this.HeaderMouseLeave(this, e);
				}
				m_HeaderMouseOver = false;
			}
			if(m_FooterMouseOver)
			{
				if(this.FooterMouseLeave != null)
				{
					this.FooterMouseLeave(this, e);
				}
				m_FooterMouseOver = false;
			}
			if(m_TodayButtonMouseOver)
			{
				m_TodayButtonMouseOver = false;
				// The today button is set back to its normal highlight ratio of 100 when the mouse
				// leaves.
				m_Timing.TodayButtonHighlightRatio = 100;
				base.Invalidate(m_TodayButtonRectangle);
			}

			if(m_ZoomingMode == CalendarZoomingMode.Hover)
			{
				ZoomDate(DateTime.MinValue, false);
			}

			if(m_ToolTipPopup.Shown)
			{
				m_ToolTipPopup.Hide();
			}

			m_ToolTipTimer.Stop();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// This is reset before base processing so that the mouse up of a new click is not
			// treated as the end of a double click.
			m_DoubleClick = false;
			base.OnMouseDown (e);


			if(e.Button != MouseButtons.Left)
				return;
			if(m_SelectionMode == CalendarSelectionMode.None)
				return;

			MonthCalendar month;
			DateTime date = GetDateAtPoint(e.Location, out month);
			if(date != DateTime.MinValue)
			{
				m_MouseSelectionStartDate = new CalendarDateItem(date, month.Category);
				m_MouseSelectionStartPoint = e.Location;
			}
			else
			{
				m_MouseSelectionStartDate = null;
			}
			m_ContentPainterClickHandled = false;

			m_TemporarySelection.Clear();

			if(m_MouseSelectionStartDate != null)
			{
				if(m_SelectionMode == CalendarSelectionMode.Single)
				{
					// In Single mode any other selection is cleared, except when the click is on
					// the one day that is already selected.
					if(m_SelectedDays.Count != 1 ||
						m_SelectedDays[0].Date != m_MouseSelectionStartDate.Date ||
						m_SelectedDays[0]._Category != m_MouseSelectionStartDate._Category)
					{
						this.ClearSelection();
					}
				}
				else
				{
					// Operator precedence makes this (Ctrl and Continuous) or Shift. Holding Ctrl
					// in other modes is therefore not a hold, and it keeps the existing selection
					// so the click adds to it.
					Boolean booHoldSelection = (
						Control.ModifierKeys & Keys.Control) == Keys.Control &&
							m_SelectionMode == CalendarSelectionMode.Continuous ||
						(Control.ModifierKeys & Keys.Shift) == Keys.Shift;

					// The selection is cleared unless the click is on the single day that is
					// already selected. This keeps that day so that mouse up can toggle it off.
					if(booHoldSelection || (Control.ModifierKeys & Keys.Control) != Keys.Control)
					{
						if(m_SelectedDays.Count != 1 ||
							(m_SelectedDays[0].Date != m_MouseSelectionStartDate.Date ||
							m_SelectedDays[0]._Category != m_MouseSelectionStartDate._Category))
						{
							this.ClearSelection();
						}
					}

					// Continuity
					if(booHoldSelection && m_LastSelectionStartDate != null)
					{
						m_MouseSelectionStartDate = m_LastSelectionStartDate;
						OnMouseMove(e);
					}
				}
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

			MonthCalendar month;
			DateTime date = GetDateAtPoint(e.Location, out month);

			this.OnMonthMouseMove(e, month, date);

			if(m_MouseSelectionStartDate == null)
				return;

			if(m_SelectionMode != CalendarSelectionMode.Single &&
				m_SelectionMode != CalendarSelectionMode.None)
			{
				// changes of selection
				DateTime minDate = DateTime.MaxValue;
				DateTime maxDate = DateTime.MinValue;
				Boolean booMustRedraw = false;

				if(date != DateTime.MinValue)
				{
					// The loop walks from the drag start toward the day under the mouse and
					// includes both ends. For example, starting on the 5th with the mouse on the
					// 8th adds the 5th to the 8th. When the mouse is back on the start day, only
					// the start day is visited.
					int revert = (date > m_MouseSelectionStartDate.Date)
						? 1
						: -1;
					DateTime dtLoop = m_MouseSelectionStartDate.Date;
					do
					{
						// Selecting
						if(CanBeSelected(dtLoop, m_MouseSelectionStartDate._Category, true))
						{
							m_TemporarySelection.Add(new CalendarDateItem(dtLoop, m_MouseSelectionStartDate._Category));

							if(dtLoop < minDate)
								minDate = dtLoop;
							if(dtLoop > maxDate)
								maxDate = dtLoop;
							booMustRedraw = true;
						}

						dtLoop = dtLoop.AddDays(revert);
					} while (dtLoop != date.AddDays(revert));
				}

				// Collect days to remove
				ArrayList lstToRemove = new ArrayList();
				foreach(CalendarDateItem item in m_TemporarySelection)
				{
					// Temporary days outside the span between the drag start and the current day
					// are dropped, so dragging back shrinks the selection. When the pointer is off
					// every day, date is DateTime.MinValue, so only days after the start are
					// dropped.
					if((item.Date > date && item.Date > m_MouseSelectionStartDate.Date) ||
						(item.Date < date && item.Date < m_MouseSelectionStartDate.Date))
					{
						lstToRemove.Add(item);
					}
				}

				// Remove dates from selection
				foreach(CalendarDateItem item in lstToRemove)
				{
					m_TemporarySelection.Remove(item);

					if(item.Date < minDate)
						minDate = item.Date;
					if(item.Date > maxDate)
						maxDate = item.Date;
					booMustRedraw = true;
				}

				// Only the span of days that were added or dropped is restyled and repainted, not
				// the whole control.
				if(booMustRedraw)
				{
					RecalcDayStyles(minDate, maxDate);
					this.Invalidate(minDate, maxDate);
				}
			}
		}

		/// <summary>
		/// Is called on groups changes when mouse is over day.
		/// </summary>
		/// <param name="e">MouseEventArgs.</param>
		/// <param name="month">Month under the mouse.</param>
		/// <param name="date">Date under the mouse.</param>
		internal virtual void OnMonthMouseMove(MouseEventArgs e, MonthCalendar month, DateTime date)
		{
			bool booMonthChanged = false;
			if(m_ActiveDate != date)
			{
				if(m_ActiveDate != DateTime.MinValue)
				{
					this.FireDayMouseLeaveEvent(new CalendarDayEventArgs(m_ActiveDate));

					// The hover zoom is released only when the pointer leaves every month. Moving
					// onto a non-day area inside a month keeps the zoom.
					if(date == DateTime.MinValue &&
						m_ZoomingMode == CalendarZoomingMode.Hover &&
						month == null)
					{
						ZoomDate(DateTime.MinValue, date == DateTime.MinValue);
					}

					m_ToolTipTimer.Stop();
					if(m_ToolTipPopup.Shown)
					{
						m_ToolTipPopup.Hide();
					}
				}

				if(date != DateTime.MinValue)
				{
					this.FireDayMouseEnterEvent(new CalendarDayEventArgs(date));

					if(m_ZoomingMode == CalendarZoomingMode.Hover &&
						!this.DesignMode)
					{
						ZoomDate(date, false);
					}

					// The tooltip location follows the pointer while the timer runs, so the popup
					// opens near the last position.
					m_ToolTipTimer.Start();
					m_ToolTipLocation = e.Location;
				}

				m_ActiveDate = date;

				if(m_ActiveMonth != null)
				{
					Rectangle rectAM = m_ActiveMonth.Rectangle;
					rectAM.Inflate(1,1);
					base.Invalidate(rectAM);
				}
				booMonthChanged = true;
			}
			else
			{
				if(date != DateTime.MinValue)
				{
					this.FireDayMouseMoveEvent(new CalendarDayEventArgs(date));

					m_ToolTipLocation = e.Location;
				}
			}

			if(month != m_ActiveMonth)
			{
				if(m_ActiveMonth != null)
				{
					if(m_MonthHeaderMouseOver)
					{
						m_MonthHeaderMouseOver = false;
						this.OnMonthHeaderMouseLeave(m_ActiveMonth);
					}
				}

				// The old month is unhighlighted before m_ActiveMonth is replaced, and the new
				// month is then highlighted.
				this.HighlightMonth(m_ActiveMonth, false);
				m_ActiveMonth = month;
				this.HighlightMonth(m_ActiveMonth, true);

				if(month != null)
				{
					Rectangle rectMonHeader = GetRectangle(month, m_MonthHeaderRectangle);
					if(rectMonHeader.Contains(e.Location))
					{
						m_MonthHeaderMouseOver = true;
						this.OnMonthHeaderMouseEnter(m_ActiveMonth);
					}
				}
			}
			else
			{
				if(month != null)
				{
					bool booOver = GetRectangle(month, m_MonthHeaderRectangle).Contains(e.Location);
					bool booOldOver = m_MonthHeaderMouseOver;
					m_MonthHeaderMouseOver = booOver;

					// Month header events are derived from the previous and current hover state:
					// enter on false to true, move while true, and leave on true to false.
					if(booOldOver)
					{
						if(booOver && this.MonthHeaderMouseMove != null)
						{
							this.MonthHeaderMouseMove(this, 
								new CalendarDayEventArgs(month.FirstDayOfMonth));
						}
						if(!booOver)
							this.OnMonthHeaderMouseLeave(month);
					}
					else
					{
						if(booOver)
							this.OnMonthHeaderMouseEnter(month);
					}
				}
			}

			if(booMonthChanged)
			{
				m_ToolTip.Hide(this);
				// The plain text tooltip is built only when there is no tooltip content painter.
				// It lists the date followed by each item's text, with the description in
				// parentheses when present.
				if(m_TooltipContentPainter == null)
				{
					StringBuilder sb = new StringBuilder();
					if(date != DateTime.MinValue)
					{
						sb.Append(date.ToShortDateString());
						CalendarDateItemCollectionBase colToDraw = GetAllDateItems(date,
							m_ActiveMonth == null ? null : m_ActiveMonth.Category, true);
						foreach(CalendarDateItem item in colToDraw)
						{
							sb.Append(Environment.NewLine);
							sb.Append(item.Text);
							if(item.Description != null && item.Description.Length > 0)
							{
								sb.Append(" (");
								sb.Append(item.Description);
								sb.Append(")");
							}
						}
					}

					m_ToolTip.SetToolTip(this, sb.ToString());
				}
			}

			// Header and footer enter, move and leave events are derived by comparing the saved
			// hover flag with the current hit test.
			if(m_HeaderRectangle.Contains(e.Location))
			{
				if(m_HeaderMouseOver)
				{
					if(this.HeaderMouseMove != null)
					{
						this.HeaderMouseMove(this, e);
					}
				}
				else
				{
					if(this.HeaderMouseEnter != null)
					{
						this.HeaderMouseEnter(this, e);
					}
				}
				m_HeaderMouseOver = true;
			}
			else
			{
				if(m_HeaderMouseOver)
				{
					if(this.HeaderMouseLeave != null)
					{
						this.HeaderMouseLeave(this, new EventArgs());
					}
				}
				m_HeaderMouseOver = false;
			}
			if(m_FooterRectangle.Contains(e.Location))
			{
				if(m_FooterMouseOver)
				{
					if(this.FooterMouseMove != null)
					{
						this.FooterMouseMove(this, e);
					}
				}
				else
				{
					if(this.FooterMouseEnter != null)
					{
						this.FooterMouseEnter(this, e);
					}
				}
				m_FooterMouseOver = true;
			}
			else
			{
				if(m_FooterMouseOver)
				{
					if(this.FooterMouseLeave != null)
					{
						this.FooterMouseLeave(this, new EventArgs());
					}
				}
				m_FooterMouseOver = false;
			}
		}

		/// <summary>
		/// Is called on month header mouse enter action. Raises the MonthHeaderMouseEnter event.
		/// </summary>
		/// <param name="month">Active month.</param>
		internal virtual void OnMonthHeaderMouseEnter(MonthCalendar month)
		{
			if(this.MonthHeaderMouseEnter != null)
			{
				this.MonthHeaderMouseEnter(this, new CalendarDayEventArgs(month.FirstDayOfMonth));
			}
		}

		/// <summary>
		/// Is called on month header mouse leave action. Raises the MonthHeaderMouseLeave event.
		/// </summary>
		/// <param name="month">Active month.</param>
		internal virtual void OnMonthHeaderMouseLeave(MonthCalendar month)
		{
			if(this.MonthHeaderMouseLeave != null)
			{
				this.MonthHeaderMouseLeave(this, new CalendarDayEventArgs(month.FirstDayOfMonth));
			}
		}

		protected override void OnMouseUp (MouseEventArgs e)
		{
			base.OnMouseUp (e);

			if(m_SelectionMode == CalendarSelectionMode.None)
				return;

			// When zooming is triggered by this click and the mouse did not move, the click only
			// zooms and leaves the selection as it was. A click already handled by the content
			// painter also leaves the selection unchanged.
			bool booCheckStart = true;
			if((m_ZoomingMode == CalendarZoomingMode.Click && !m_DoubleClick) ||
				(m_ZoomingMode == CalendarZoomingMode.DoubleClick && m_DoubleClick))
			{
				if(m_MouseSelectionStartPoint == e.Location)
				{
					booCheckStart = false;
				}
			}
			if(m_ContentPainterClickHandled)
			{
				booCheckStart = false;
			}

			DateTime minDate = DateTime.MaxValue;
			DateTime maxDate = DateTime.MinValue;

			// The mouse up that follows a double click changes neither the selection nor the
			// styles.
			if(!m_DoubleClick)
			{
				if(e.Button != MouseButtons.Left)
					return;

				MonthCalendar month;
				DateTime date = GetDateAtPoint(e.Location, out month);

				// Change end date for selection
				if(date != DateTime.MinValue && !m_TemporarySelection.Contains(date, month.Category))
				{
					if(m_MouseSelectionStartDate == null ||
						m_MouseSelectionStartDate._Category == month.Category)
					{
						if(date < minDate)
							minDate = date;
						if(date > maxDate)
							maxDate = date;

						if(booCheckStart)
						{
							// Clicking a selected day toggles it off. Clearing the start date then
							// means a later Shift click has no earlier start to continue from.
							if(m_SelectedDays.Contains(date, month.Category))
							{
								this.UnselectDate(date, month.Category, false);
								m_MouseSelectionStartDate = null;
							}
							else if(CanBeSelected(date, month.Category, true))
							{
								this.SelectDate(date, month.Category, false);
							}
						}
					}
				}

				// The days collected during the drag are committed as real selections here. The
				// temporary list is cleared only after this loop.
				foreach(CalendarDateItem item in m_TemporarySelection)
				{
					if(item.Date < minDate)
						minDate = item.Date;
					if(item.Date > maxDate)
						maxDate = item.Date;

					if(booCheckStart)
					{
						this.SelectDate(item.Date, item._Category, false);
					}
				}
			}

			// The start is saved before being cleared so that the next Shift or Ctrl click in
			// OnMouseDown can continue from it.
			m_LastSelectionStartDate = m_MouseSelectionStartDate;
			m_MouseSelectionStartDate = null;
			m_ContentPainterClickHandled = false;

			m_TemporarySelection.Clear();

			if(!m_DoubleClick)
			{
				// If nothing was touched, minDate stays at MaxValue and maxDate at MinValue, so
				// the restyle covers no days.
				this.RecalcDayStyles(minDate, maxDate);
				this.Invalidate(minDate, maxDate);
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);

			if(m_HeaderRectangle.Contains(e.Location))
			{
				OnHeaderClick(e);
			}
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			// The flag is set before base processing so that the mouse up that follows sees it and
			// skips selection.
			m_DoubleClick = true;
			base.OnMouseDoubleClick(e);

			if(m_HeaderRectangle.Contains(e.Location))
			{
				if(this.HeaderDoubleClick != null)
				{
					this.HeaderDoubleClick(this, e);
				}
				return;
			}
			if(m_FooterRectangle.Contains(e.Location))
			{
				if(this.FooterDoubleClick != null)
				{
					this.FooterDoubleClick(this, e);
				}
				return;
			}
		}

		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			Point point = this.PointToClient(new Point(drgevent.X, drgevent.Y));

			MonthCalendar month;
			DateTime date = GetDateAtPoint(point, out month);

			// check bounds
			if(date > DateTime.MinValue)
			{
				this.FireDayDragDropEvent(
					new CalendarDayDragEventArgs(date, drgevent.Data, drgevent.KeyState, drgevent.X, drgevent.Y,
					drgevent.AllowedEffect, drgevent.Effect));
			}

			base.OnDragDrop(drgevent);
		}

		protected override void OnDragOver (DragEventArgs drgevent)
		{
			Point point = this.PointToClient(new Point(drgevent.X, drgevent.Y));

			MonthCalendar month;
			DateTime date = GetDateAtPoint(point, out month);

			// check bounds
			if(date > DateTime.MinValue)
			{
				drgevent.Effect = DragDropEffects.All;
				m_ActiveDate = date;
				base.Invalidate(month.Rectangle);
			}
			else
			{
				drgevent.Effect = DragDropEffects.None;
				
				Rectangle rect = Rectangle.Empty;
				rect = GetDayRectangle(m_ActiveDate, m_ActiveMonth == null ? null : m_ActiveMonth.Category, out month);
				
				m_ActiveDate = DateTime.MinValue;
				base.Invalidate(rect);
			}
			base.OnDragOver (drgevent);
		}

		// raise zooming event
		internal override void OnDayClick(MouseEventArgs mouse, CalendarDayEventArgs day)
		{
			bool booCanExecute = true;
			if(m_ContentPainter != null)
			{
				MonthCalendar oMonth;
				Rectangle rectDay = GetDayRectangle(day.Date, m_ActiveMonth.Category, out oMonth);
				RosterCategory category = null;
				if (oMonth != null)
				{
					category = oMonth.Category;
				}
				// The mouse position is converted to coordinates relative to the clicked day's
				// cell before being passed to the painter.
				Point relMouseLocation = new Point(
					mouse.X - rectDay.X,
					mouse.Y - rectDay.Y);
				m_ToolTipTimer.Stop();
				// The content painter returns true when it has handled the click. In that case the
				// base click, zooming and the mouse-up selection change are all skipped.
				booCanExecute = !m_ContentPainter.OnDayClick(mouse, day.Date, relMouseLocation,
					this.GetAllDateItems(day.Date, category, true));
			}

			if(booCanExecute)
			{
				base.OnDayClick(mouse, day);

				if(m_ZoomingMode == CalendarZoomingMode.Click)
				{
					// only zoom if day wasn't dragged
					bool booDragged = false;
					// Click zooming is skipped when a selection drag ended on a different point
					// than it started.
					if(m_SelectionMode != CalendarSelectionMode.None &&
						m_MouseSelectionStartDate != null &&
						mouse.Location != m_MouseSelectionStartPoint)
					{
						booDragged = true;
					}

					if(!booDragged)
					{
						// Clicking the zoomed day again zooms out, and clicking another day moves
						// the zoom to that day.
						if(day.Date == m_ZoomedDate)
						{
							ZoomDate(DateTime.MinValue, true);
						}
						else
						{
							ZoomDate(day.Date, true);
						}
					}
				}
			}
			else
			{
				m_ContentPainterClickHandled = true;
			}
		}

		// raise zooming event
		internal override void OnDayDoubleClick(MouseEventArgs mouse, DateTime day)
		{
			bool booCanExecute = true;
			if(m_ContentPainter != null)
			{
				MonthCalendar oMonth;
				Rectangle rectDay = GetDayRectangle(day.Date, m_ActiveMonth.Category, out oMonth);
				RosterCategory category = null;
				if (oMonth != null)
				{
					category = oMonth.Category;
				}
				Point relMouseLocation = new Point(
					mouse.X - rectDay.X,
					mouse.Y - rectDay.Y);
				m_ToolTipTimer.Stop();
				booCanExecute = !m_ContentPainter.OnDayDoubleClick(mouse, day.Date, relMouseLocation,
					this.GetAllDateItems(day.Date, category, true));
			}

			if(booCanExecute)
			{
				base.OnDayDoubleClick(mouse, day);

				if(m_ZoomingMode == CalendarZoomingMode.DoubleClick)
				{
					// In DoubleClick zooming mode, double-clicking the zoomed day zooms out, and
					// double-clicking any other day zooms it in.
					if(day == m_ZoomedDate)
					{
						ZoomDate(DateTime.MinValue, true);
					}
					else
					{
						ZoomDate(day, true);
					}
				}
			}
		}

		internal override void OnWeekDayClick(MonthCalendar month, CalendarWeekDayEventArgs e)
		{
			base.OnWeekDayClick (month, e);

			if(m_SelectionMode != CalendarSelectionMode.Random)
				return;

			// Ctrl adds the weekday's dates to the current selection, and without Ctrl the
			// selection is replaced. This happens only in Random mode.
			if((Control.ModifierKeys & Keys.Control) != Keys.Control)
				this.ClearSelection();
			this.SelectWeekDay(e.Date.Year, e.Date.Month, e.Date.DayOfWeek);
		}


		private void OnHeaderClick(MouseEventArgs e)
		{
			if(this.HeaderClick != null)
			{
				this.HeaderClick(this, e);
			}
		}
		internal override void OnFooterClick(MouseEventArgs e)
		{
			if(this.FooterClick != null)
			{
				this.FooterClick(this, e);
			}
			// today button
			if(m_FooterTextAsTodayButton)
			{
				if(m_TodayButtonRectangle.Contains(e.Location))
				{
					// The today button replaces the whole selection with today before scrolling.
					this.ClearSelection();
					DateTime date = DateTime.Today;
					this.SelectDate(date, null, true);

					if(date < this.FirstVisibleDate)
					{
						MoveToDate(date, ScrollingTimer.ScrollingDirection.Vertical);
					}
					if(date > this.LastVisibleDate)
					{
						// When today is after the visible range, the view is moved so that today
						// falls in the last month shown. For example, with 3×2 months, the first
						// month shown is 5 months before today.
						MoveToDate(date.AddMonths(-m_Dimensions.Width * m_Dimensions.Height +1), ScrollingTimer.ScrollingDirection.Vertical);
					}
					this.EnsureDayVisible(date);

					if(this.TodayButtonClick != null)
					{
						this.TodayButtonClick(this, e);
					}
				}
			}
		}

		internal virtual void EnsureDayVisible(DateTime date)
		{
		}

		internal override void OnMonthSelectorUsed(object sender, EventArgs e)
		{
			MonthSelector selector = sender as MonthSelector;
			if(selector == null)
				return;

			base.OnMonthSelectorUsed(sender, e);
			// The selector is hidden after the base handler has applied the chosen date.
			selector.Visible = false;
		}
		#endregion // Events

		#region Data source
		/// <summary>
		/// Is raised when item is binded to a DateItem object.
		/// </summary>
		public event CalendarDateItemBindingEventHandler ItemBinding;

		/// <summary>
		/// When overridden in a derived class, creates a new instance of the calendar binding manager.
		/// </summary>
		internal virtual RichCalendarBindingManager CreateBindingManager()
		{
			return new RichCalendarBindingManager(this);
		}
		
		/// <summary>
		/// Is raised when item is binded to a DateItem object.
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">CalendarDateItemBindingEventArgs.</param>
		private void bindingManager_ItemBinding(object sender, CalendarDateItemBindingEventArgs e)
		{
			if(this.ItemBinding != null)
			{
				this.ItemBinding(this, e);
			}
		}
		#endregion // Data source

		private void OnTooltipTimerTick(object sender, EventArgs e)
		{
			m_ToolTipTimer.Stop();

			if(m_TooltipContentPainter == null)
				return;
			if(DesignMode)
				return;

			CalendarDay day = new CalendarDay();
			day.ContentPainter = m_TooltipContentPainter;

			CalendarDayStyle style = new CalendarDayStyle();
			style.ApplyStyle(m_Style._DayStyle);
			MonthCalendar month;
			Rectangle rectDay = this.GetDayRectangle(m_ActiveDate, m_ActiveMonth.Category, out month);
			month = m_ActiveMonth;
			// The tooltip day starts from the general day style, and the special style for the
			// hovered date and category is layered on top.
			CalendarSpecialDayStyle styleDay = m_DayStyles[month.Category, m_ActiveDate];
			if(styleDay != null)
			{
				style.ApplyStyle(styleDay);
			}
			day.Date = m_ActiveDate;
			day.Style= style;

			CalendarDateItemCollectionBase colDateItems = GetAllDateItems(m_ActiveDate, 
				m_ActiveMonth == null ? null : m_ActiveMonth.Category, true);
			day.DateItems.AddRange(colDateItems);

			Size sizeDay = m_TooltipContentPainter.GetDayFullSize(m_ActiveDate, day.DateItems);
			// The day gets a 1-pixel border on each side inside a popup 4 pixels larger, and the
			// day is placed at (2, 2). The popup opens 21 pixels below the pointer.
			sizeDay.Width += 2;
			sizeDay.Height += 2;
			day.Size = sizeDay;
			m_ToolTipPopup.Size = new Size(sizeDay.Width + 4, sizeDay.Height + 4);

			day.Location = new Point(2, 2);
			m_ToolTipPopup.BackColor = Color.WhiteSmoke;
			m_ToolTipPopup.Controls.Clear();
			m_ToolTipPopup.Controls.Add(day);
			m_ToolTipPopup.ShowUp(this,new Point(m_ToolTipLocation.X, m_ToolTipLocation.Y + 21),true);
		}

		private void HighlightMonth(MonthCalendar month, bool highlight)
		{
			if(month == null)
				return;

			if(m_Animate)
			{
				// The month highlight ratio goes to 125 when highlighted and back to 100
				// otherwise. The change is animated over twice the transition time when m_Animate
				// is set.
				ObriRex.ScheduleSet.Calendars.Common.Events.TimingManager.Instance.GraduallyChangeIntProperty(
					typeof(MonthCalendar).GetProperty("HighlightRatio"),
					month,
					month.HighlightRatio,
					highlight ? 125 : 100,
					ObriRex.ScheduleSet.Calendars.Common.Common.VisualManager.Instance.TransitionTime * 2,
					40,
					null);
			}
			else
			{
				month.HighlightRatio = highlight ? 125 : 100;
			}

			if(m_ShowMonthHeader && m_MonthHeaderNavigationMode == CalendarHeaderNavigationMode.MonthSelector && m_MonthSelectorFloating)
			{
				if(highlight)
				{
					Rectangle rect = m_MonthSelectorButtonRectangle;
					CalendarMonthStyleBase style = GetMonthStyle(month.FirstDayOfMonth);
					// When the month header text is near-aligned, the floating selector button
					// moves to the far side so it does not cover the text.
					if(style.HeaderStyle.TextAlign == StringAlignment.Near)
					{
						rect = FitButtonToRectangle(m_MonthSelectorButton,
							m_MonthHeaderRectangle, StringAlignment.Far);
					}
					m_MonthSelectorButton = this.InitMonthSelector(month, 
						m_MonthSelectorButton, rect);
				}
			}
		}

		internal override void monthSelectorButton_MouseEnter(object sender, EventArgs e)
		{
			MonthSelectorButton button = sender as MonthSelectorButton;
			if(button == null)
				return;
		}

		internal override void InitNavigation()
		{
			base.InitNavigation();

			// Navigations
			switch(m_NavigationMode)
			{
				case CalendarNavigationMode.None:
					if(m_Navigation != null)
					{
						this.Controls.Remove(m_Navigation.Control);
						// The Scroll handler is detached before the navigation control is dropped,
						// so the old control no longer moves this calendar.
						m_Navigation.Scroll -= new ScrollEventHandler(this.m_Navigator_Scroll);
						m_Navigation = null;
					}
					break;
				case CalendarNavigationMode.NavigationBar:
					if(m_Navigation != null && !(m_Navigation is MonthNavigationBar))
					{
						this.Controls.Remove(m_Navigation.Control);
						m_Navigation.Scroll -= new ScrollEventHandler(this.m_Navigator_Scroll);
						m_Navigation = null;
					}
					if(m_Navigation == null)
					{
						m_Navigation = new MonthNavigationBar();
						this.Controls.Add(m_Navigation.Control);
						m_Navigation.Scroll += new ScrollEventHandler(m_Navigator_Scroll);
					}
					break;
				case CalendarNavigationMode.ScrollBar:
					if(m_Navigation != null && !(m_Navigation is MonthScrollBar))
					{
						this.Controls.Remove(m_Navigation.Control);
						m_Navigation.Scroll -= new ScrollEventHandler(this.m_Navigator_Scroll);
						m_Navigation = null;
					}
					if(m_Navigation == null)
					{
						m_Navigation = new MonthScrollBar();
						this.Controls.Add(m_Navigation.Control);
						m_Navigation.Scroll += new ScrollEventHandler(m_Navigator_Scroll);
					}
					break;
			}
			// Month header navigation
			if(m_HeaderNavigationMode != CalendarHeaderNavigationMode.Arrows || !m_ShowHeader)
			{
				// The left and right arrow buttons are always created and removed together, so
				// checking the left one covers both.
				if(m_HeaderLeftNavigationArrowButton != null)
				{
					m_HeaderLeftNavigationArrowButton.Click -= new EventHandler(this.m_LeftNavigationArrowButton_Click);
					this.Controls.Remove(m_HeaderLeftNavigationArrowButton);
					m_HeaderLeftNavigationArrowButton = null;

					m_HeaderRightNavigationArrowButton.Click -= new EventHandler(this.m_RightNavigationArrowButton_Click);
					this.Controls.Remove(m_HeaderRightNavigationArrowButton);
					m_HeaderRightNavigationArrowButton = null;

				}
			}
			if(m_HeaderNavigationMode != CalendarHeaderNavigationMode.MonthSelector || !m_ShowHeader)
			{
				if(m_HeaderMonthSelectorButton != null)
				{
					this.Controls.Remove(m_HeaderMonthSelectorButton);
					m_HeaderMonthSelectorButton.MonthSelector.DateSelected -= new EventHandler(OnMonthSelectorUsed);
					m_HeaderMonthSelectorButton = null;
				}
			}
			if(m_HeaderNavigationMode == CalendarHeaderNavigationMode.Arrows &&
				m_HeaderLeftNavigationArrowButton == null && this.m_ShowHeader)
			{
				m_HeaderLeftNavigationArrowButton = new MultiFaceButton();
				m_HeaderLeftNavigationArrowButton.Size = new Size(SCROLLBAR_SIZE, SCROLLBAR_SIZE);
				m_HeaderLeftNavigationArrowButton.ImageTarget = Common.Common.ImageTarget.ScrollBarLeft;
				m_HeaderLeftNavigationArrowButton.Click +=new EventHandler(m_LeftNavigationArrowButton_Click);
				this.Controls.Add(m_HeaderLeftNavigationArrowButton);

				m_HeaderRightNavigationArrowButton = new MultiFaceButton();
				m_HeaderRightNavigationArrowButton.Size = new Size(SCROLLBAR_SIZE, SCROLLBAR_SIZE);
				m_HeaderRightNavigationArrowButton.ImageTarget = Common.Common.ImageTarget.ScrollBarRight;
				m_HeaderRightNavigationArrowButton.Click +=new EventHandler(m_RightNavigationArrowButton_Click);
				this.Controls.Add(m_HeaderRightNavigationArrowButton);
			}
			if(m_HeaderNavigationMode == CalendarHeaderNavigationMode.MonthSelector &&
				m_HeaderMonthSelectorButton == null && this.m_ShowHeader)
			{
				m_HeaderMonthSelectorButton = new MonthSelectorButton();
				m_HeaderMonthSelectorButton.Size = new Size(SCROLLBAR_SIZE, SCROLLBAR_SIZE);
				this.Controls.Add(m_HeaderMonthSelectorButton);
				m_HeaderMonthSelectorButton.MonthSelector.DateSelected +=new EventHandler(OnMonthSelectorUsed);
			}
		}

		#region Zooming
		/// <summary>
		/// Sets a date which will be zoomed in or out.
		/// </summary>
		/// <param name="date">Date to be zoomed in. 
		/// If it is DateTime.MinValue zooms out.</param>
		public void ZoomDate(DateTime date)
		{
			this.ZoomDate(date, false);
		}
		
		// Zoom animated
		internal void ZoomDate(DateTime date, bool animated)
		{
			// The floating month selector button is hidden first, because its rectangle is fitted
			// to a month header that the new layout will move.
			if(m_MonthSelectorButton != null)
			{
				m_MonthSelectorButton.Hide();
			}

			// zoom out
			Size sizeMonthDayCount = GetCurrentDayCountInMonth();

			if(m_ZoomedDate > DateTime.MinValue &&
				date == DateTime.MinValue)
			{
				if(animated)
				{
					Size sizeStart = m_ZoomedSize;
					Size sizeEnd = GetCellSize(m_Style,
						Graphics.FromHwnd(this.Handle),
						false).ToSize();
					// Each animation step moves the zoomed cell by (day columns × months across −
					// 1) pixels. In fill mode the other cells share what the zoomed cell leaves,
					// so a step of that size takes one pixel from each of them. For example, with
					// a day count of (7, 6) in a 1×1 layout, each step is 6 pixels wide and 5
					// pixels high.
					Size sizeDist = new Size(
						m_Dimensions.Width*sizeMonthDayCount.Width - 1, 
						m_Dimensions.Height*sizeMonthDayCount.Height - 1);

					// When zooming out, iGapX and iGapY are negated because the end size is
					// smaller than the start. This keeps the step counts positive for the loop
					// below, which shares its shape with the zoom-in loop.
					int iGapX = -(int)Math.Ceiling(((double)sizeEnd.Width - (double)sizeStart.Width) /sizeDist.Width);
					int iGapY = -(int)Math.Ceiling(((double)sizeEnd.Height - (double)sizeStart.Height) /sizeDist.Height);
					for(int i = 1; i < iGapX || i < iGapY ; i += 4)
					{
						int newI = (i < iGapX) ? i : iGapX;
						int newJ = (i < iGapY) ? i : iGapY;
						m_ZoomedSize = new Size(
							sizeStart.Width - newI*sizeDist.Width,
							sizeStart.Height - newJ*sizeDist.Height);
						this.RecalcLayout();
						this.Update();
						System.Threading.Thread.Sleep(1);
					}
					// The configured zoomed size is restored after the shrink animation, so the
					// next zoom-in starts from the ZoomedCellSize value and not from the last
					// frame.
					m_ZoomedSize = sizeStart;	
				}

				// The zoomed date is cleared only after the animation, because GetCellSize
				// subtracts the zoomed cell while m_ZoomedDate is set.
				m_ZoomedDate = DateTime.MinValue;
				this.RecalcLayout();
			}
			// zomm in
			if(date > DateTime.MinValue)
			{
				m_ZoomedDate = date;
				if(animated)
				{
					Size sizeStart = m_CellSize;
					Size sizeEnd = m_ZoomedSize;
					Size sizeDist = new Size(
						m_Dimensions.Width*sizeMonthDayCount.Width - 1, 
						m_Dimensions.Height*sizeMonthDayCount.Height - 1);

					// This is the number of whole steps needed on each axis. For example, with
					// cell 30×20, zoomed 40×80 and a step of 6×5, iGapX = ceil(10/6) = 2 and iGapY
					// = ceil(60/5) = 12. The loop then runs i = 1, 5, 9, giving sizes 36×25, 42×45
					// and 42×65, and the final size is set to 40×80 afterwards.
					int iGapX = (int)Math.Ceiling(((double)sizeEnd.Width - (double)sizeStart.Width) /sizeDist.Width);
					int iGapY = (int)Math.Ceiling(((double)sizeEnd.Height - (double)sizeStart.Height) /sizeDist.Height);

					// Each frame advances i by 4, and the axis that has reached its gap stays
					// clamped there while the other axis keeps growing.
					for(int i = 1; i < iGapX || i < iGapY ; i += 4)
					{
						int newI = (i < iGapX) ? i : iGapX;
						int newJ = (i < iGapY) ? i : iGapY;
						Size newSize = new Size(
							sizeStart.Width + newI*sizeDist.Width,
							sizeStart.Height + newJ*sizeDist.Height);
						m_ZoomedSize = newSize;
						this.RecalcLayout();
						this.Update();
						// If RecalcLayout or Update led to another zoom call that changed
						// m_ZoomedSize, that newer state is kept. This call then returns without
						// the final layout and without raising DateZoomed.
						if(m_ZoomedSize != newSize)
						{
							return;
						}
						System.Threading.Thread.Sleep(1);
					}
					m_ZoomedSize = sizeEnd;
				}
				
			}
			this.RecalcLayout();

			if(this.DateZoomed != null)
			{
				this.DateZoomed(this, new CalendarDayEventArgs(m_ZoomedDate));
			}
		}

		protected override void OnResize (EventArgs e)
		{
			base.OnResize (e);
			// A resize zooms out, because the zoomed layout was computed for the old size.
			if(m_ZoomedDate > DateTime.MinValue)
			{
				this.ZoomDate(DateTime.MinValue, true);
			}
		}
		#endregion // Zooming

		internal override void BeforeDateChange()
		{
			// The zoom is cleared before the displayed dates change, since the zoomed date may no
			// longer be shown.
			if(m_ZoomedDate != DateTime.MinValue)
			{
				ZoomDate(DateTime.MinValue, true);
				RecalcLayout();
			}
		}

		/// <summary>
		/// Updates values of the navigation control.
		/// </summary>
		internal override void UpdateNavigationValues()
		{
			if(m_NavigationMode != CalendarNavigationMode.None)
			{
				// The Scroll handler is detached while Maximum and Value are set, so that these
				// updates do not reach m_Navigator_Scroll and move the calendar.
				m_Navigation.Scroll -= new ScrollEventHandler(m_Navigator_Scroll);

				int iMontCount = 0;
				int iMonthOffset = 0;
				DateTime dteCurrent = new DateTime(m_MinDate.Year, m_MinDate.Month, 1);
				DateTime dateMax = new DateTime(m_MaxDate.Year, m_MaxDate.Month ,1);
				DateTime dateStart = new DateTime(m_StartDate.Year, m_StartDate.Month, 1);
				
				// fix overflow
				DateTime dateOver = new DateTime(9999, 12, 1);
				// This counts months from the month of m_MinDate to the month of m_MaxDate,
				// including both. Months before the start month make up the offset. For example,
				// with minimum in March, maximum in June and start in May, the count is 4, the
				// offset is 2 and Maximum is 3.
				while(dteCurrent <= dateMax)
				{
					iMontCount++;
					
					if(dteCurrent < dateStart)
						iMonthOffset++;
					
					// This stops at the last month before AddMonths would go past year 9999 and
					// throw.
					if(dteCurrent >= dateOver)
						break;

					dteCurrent = dteCurrent.AddMonths(1);
				}

				m_Navigation.Maximum = iMontCount -1;
				m_Navigation.Value = iMonthOffset;

				m_Navigation.Scroll += new ScrollEventHandler(m_Navigator_Scroll);
			}
		}

		internal virtual void m_Navigator_Scroll(object sender, ScrollEventArgs e)
		{
			// The scroll value is a count of months from m_MinDate, matching the offset set in
			// UpdateNavigationValues.
			this.MoveToDate(m_MinDate.AddMonths(e.NewValue), ScrollingTimer.ScrollingDirection.Vertical);
		}

		internal override Size GetSize(int horizontalMonthCount, int verticalMonthCount)
		{
			Size sizeReturn = base.GetSize(horizontalMonthCount,verticalMonthCount);
			if(m_ShowHeader)
			{
				sizeReturn.Height += m_HeaderHeight + m_Gap;
			}
			return sizeReturn;
		}

		internal override SizeF GetCellSize(CalendarStyleBase style, Graphics graphics, bool fillMode)
		{
			if(m_ContentPainter == null)
			{
				SizeF cellSizeF = base.GetCellSize(style, graphics, fillMode);
                if (fillMode)
                {
					Size currMonthDayCount = GetCurrentDayCountInMonth();
					float available_width = m_Dimensions.Width * currMonthDayCount.Width * cellSizeF.Width;
					float available_height = m_Dimensions.Height * currMonthDayCount.Height * cellSizeF.Height;
					if(m_Navigation != null)
					{
						available_width -= SCROLLBAR_SIZE + m_Gap;
					}
					
					int handleZoomSize = 0;
					if(m_ZoomedDate > DateTime.MinValue)
					{
                        // The zoomed cell takes its own width and height out of the space, and the
                        // remaining cells share the rest. For example, 7 columns × 30 = 210, minus
                        // a 16-pixel navigation bar and a gap of 1 gives 193, and minus a zoomed
                        // width of 40 gives 153. Dividing by 6 cells gives 25.5.
                        available_width -= m_ZoomedSize.Width;
                        available_height -= m_ZoomedSize.Height;
						// This is 1 only while a date is zoomed, so the divisor below counts the
						// cells other than the zoomed one.
						handleZoomSize = 1;
					}

                    cellSizeF.Width = available_width / (currMonthDayCount.Width * m_Dimensions.Width - handleZoomSize);
                    cellSizeF.Height = available_height / (currMonthDayCount.Height * m_Dimensions.Height - handleZoomSize);
				}
				return cellSizeF;
			}

			// With a content painter the cell size is fixed by ContentPainterDaySize plus two
			// pixels on each axis, and fillMode is ignored.
			Size cellSize = m_ContentPainterCellSize;
			cellSize = new Size(cellSize.Width + 2, cellSize.Height + 2);
			return cellSize;
		}

		private DateTime GetDateAtPoint(Point point, out MonthCalendar monthCalendar)
		{
			monthCalendar = null;
			foreach(MonthCalendar loopMonth in m_MonthCalendars)
			{
				if(loopMonth.Rectangle.Contains(point))
				{
					monthCalendar = loopMonth;
					using(Graphics g = Graphics.FromHwnd(this.Handle))
					{
						return GetDateAtPoint(loopMonth, point.X, point.Y, m_Style, g);
					}
				}
			}
			return DateTime.MinValue;
		}

		#region Overrides
		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);

			if(m_ActiveMonth != null)
			{
				HighlightMonth(m_ActiveMonth, false);
				m_ActiveMonth = null;
			}
			if(m_TodayButtonMouseOver)
			{
				m_TodayButtonMouseOver = false;
				base.Invalidate(m_TodayButtonRectangle);
			}
			if(m_ToolTipPopup.Shown)
			{
				// The tooltip popup stays open if it has focus, so focus can move into it without
				// closing it.
				if(!m_ToolTipPopup.Focused)
				{
					m_ToolTipPopup.Hide();
				}
			}
			m_ToolTipTimer.Stop();
		}


		internal override CalendarMonthStyleBase GetMonthStyle(DateTime date)
		{
			CalendarMonthRange range = m_MonthRanges.GetRange(date);
			if(range != null)
			{
				// A range whose style is missing or not applied falls back to the general month
				// style.
				CalendarMonthRangeStyle style = m_MonthRangeStyles[range.StyleName];
				if(style != null && style.IsApplied)
				{
					return style;
				}
			}
			return m_Style._MonthStyle;
		}

		#endregion // Overrides

		/// <summary>
		/// Returns the date items of the passed date and category, optionally with holidays.
		/// </summary>
		/// <param name="date">The date.</param>
		/// <param name="category">The category.</param>
		/// <param name="includeHolidays">A value indicating whether holidays are included.</param>
		/// <returns>Collection of the date items.</returns>
		internal CalendarDateItemCollection GetAllDateItems(DateTime date, RosterCategory category, bool includeHolidays)
		{
			CalendarDateItemCollection colItems = new CalendarDateItemCollection();
			colItems.AddRange(m_DateItems.GetItems(date, category));
			if(includeHolidays)
			{
				// Holidays are looked up with a null category, so they are added whatever category
				// is requested.
				colItems.AddRange(m_Holidays.GetItems(date, null));
			}
			return colItems;
		}

		private void m_DateItemStyles_ItemRemove(object sender, CalendarDateItemStyleEventArgs e)
		{
			this.RecalcDayStyles();
			this.Invalidate();
			e.Style.InvalidateStyle -= new EventHandler(m_Style_InvalidateStyle);
			e.Style.RefreshLayout -= new EventHandler(m_Style_InvalidateStyle);
		}

		private void m_DateItemStyles_ItemAdd(object sender, CalendarDateItemStyleEventArgs e)
		{
			this.RecalcDayStyles();
			this.Invalidate();
			e.Style.InvalidateStyle += new EventHandler(m_Style_InvalidateStyle);
			e.Style.RefreshLayout += new EventHandler(m_Style_InvalidateStyle);
		}
		private void m_MonthRangeStyles_ItemRemove(object sender, CalendarMonthRangeStyleEventArgs e)
		{
			this.RecalcLayout();
			e.Style.InvalidateStyle -= new EventHandler(m_Style_InvalidateStyle);
			e.Style.RefreshLayout -= new EventHandler(m_Style_InvalidateStyle);
		}

		private void m_MonthRangeStyles_ItemAdd(object sender, CalendarMonthRangeStyleEventArgs e)
		{
			this.RecalcLayout();
			e.Style.InvalidateStyle += new EventHandler(m_Style_InvalidateStyle);
			e.Style.RefreshLayout += new EventHandler(m_Style_InvalidateStyle);
		}

		internal void OnDimensionChanged()
		{
			if(DimensionChanged != null)
			{
				DimensionChanged(this, new EventArgs());
			}
		}

		internal override void OnStyleNamesRequest(object sender, ListEventArgs e)
		{
			foreach(CalendarDateItemStyle style in this.m_DateItemStyles)
			{
				e.List.Add(style.StyleName);
			}
		}

		internal void OnMonthRangeStyleNamesRequest(object sender, ListEventArgs e)
		{
			foreach(CalendarMonthRangeStyle style in this.m_MonthRangeStyles)
			{
				e.List.Add(style.StyleName);
			}
		}

		internal virtual void m_DateItems_ItemInvalidate(object sender, CalendarDateItemEventArgs e)
		{
			RecalcDayStyles();
			Invalidate();
		}

		// provides images to the DateItems && holidays
		private void m_DateItems_ImageListRequest(object sender, ImageListEventArgs e)
		{
			if(m_ImageList!=null)
			{
				e.ImageList = m_ImageList;
			}
		}
		private void m_MonthItems_RefreshLayout(object sender, EventArgs e)
		{
			this.RecalcLayout();
		}

		private void m_ContentProvider_Invalidate(object sender, EventArgs e)
		{
			base.Invalidate();
		}

		private void m_ContentProvider_Resize(object sender, EventArgs e)
		{
			RecalcLayout();
		}

		/// <summary>
		/// Updates the inner content painter visual layout, that is day size, visible date intervals.
		/// </summary>
		/// <param name="graphics">Graphics to use for drawing.</param>
		internal void UpdateInnerControls(Graphics graphics)
		{
			if(m_ContentPainter == null)
				return;

			DateTime firstVisibleDate = this.FirstVisibleDate;
			DateTime lastVisibleDate = this.LastVisibleDate;
			// The painter is repopulated only when the visible date range changes, but its layout
			// is recalculated on every call.
			if(m_previousFirstDate != firstVisibleDate ||
				m_previousLastDate != lastVisibleDate)
			{
				m_previousFirstDate = firstVisibleDate;
				m_previousLastDate = lastVisibleDate;

				m_ContentPainter.Populate(firstVisibleDate, lastVisibleDate);
			}

			m_ContentPainter.RecalcLayout();
		}

		/// <summary>
		/// Recalulates styles of all days in specified interval.
		/// </summary>
		/// <param name="fromDate">Start date.</param>
		/// <param name="toDate">End date.</param>
		internal override void RecalcDayStyles(DateTime fromDate, DateTime toDate)
		{
			// Styles are applied in this order: base, weekday columns, holidays, date items,
			// selected days and days being dragged. The selection states are therefore applied
			// last.
			base.RecalcDayStyles (fromDate, toDate);

			// calc the WeekDay style
			for(int i = 0; i < 7 ; i++)
			{
				CalendarDateItemStyle style = null;
				CalendarWeekDaySpecialStyle weekDayStyle = m_Style._WeekDayStyle.GetSpecialStyle(i);
				if(weekDayStyle != null)
				{
					if(weekDayStyle.ApplyForColumn != CalendarStyleOverrideMode.None)
					{
						style = new CalendarDateItemStyle();
						style.ApplyStyle(m_Style._DayStyle);
						style.OverrideStyle(m_DateItemStyles[weekDayStyle.StyleName],
							weekDayStyle.ApplyForColumn);
					}	
				}

				foreach(MonthCalendar month in m_MonthCalendars)
				{
					// This finds the first date in the month that falls on weekday i, where i uses
					// the DayOfWeek numbering. For example, if the month starts on a Wednesday (3)
					// and i is Monday (1), the offset is −2 + 7 = 5, so the first Monday is the
					// 6th.
					int offsetFirstDay = i - (int)month.FirstDayOfMonth.DayOfWeek;
					if (offsetFirstDay < 0)
						offsetFirstDay += 7;
					DateTime dayFormDate = month.FirstDayOfMonth.AddDays(offsetFirstDay);
					CalendarMonthStyleBase monthStyle = GetMonthStyle(dayFormDate);
					CalendarDateItemStyle localStyle = null;
					if(monthStyle == m_Style._MonthStyle)
					{
						localStyle = style;
					}
					else
					{
						CalendarWeekDaySpecialStyle weekDayStyleMonth = m_Style._WeekDayStyle.GetSpecialStyle(i);
						if(weekDayStyleMonth != null)
						{
							if(weekDayStyleMonth.ApplyForColumn != CalendarStyleOverrideMode.None)
							{
								localStyle = new CalendarDateItemStyle();
								localStyle.ApplyStyle(m_Style._DayStyle);
								localStyle.OverrideStyle(m_DateItemStyles[weekDayStyleMonth.StyleName],
									weekDayStyleMonth.ApplyForColumn);
							}	
						}
					}
					if(localStyle != null)
					{
						// Each weekday column is styled in steps of 7 days, stays inside the
						// month, and touches only dates between fromDate and toDate.
						for(;dayFormDate >=month.FirstDayOfMonth &&
								dayFormDate < month.FirstDayOfNextMonth;
							dayFormDate = dayFormDate.AddDays(7))
						{
							if(dayFormDate >= fromDate && dayFormDate <= toDate)
							{
								this.m_DayStyles.ApplyStyle(month.Category, dayFormDate, localStyle, localStyle);
							}
						}
					}
				}
			}

			// calc holidays
			{
				CalendarDateItemStyle holidayDefaultStyle = new CalendarDateItemStyle();
				holidayDefaultStyle.ApplyStyle(m_Style._DayStyle);
				holidayDefaultStyle.OverrideStyle(m_Style._HolidayDatesStyle, CalendarStyleOverrideMode.All);

				foreach(CalendarDateItem item in m_Holidays)
				{
					if(item.Date.Date >= fromDate && item.Date.Date <= toDate)
					{
						if(item.UseLocalStyle)
						{
							CalendarDateItemStyle localStyle = new CalendarDateItemStyle();
							localStyle.ApplyStyle(m_Style._DayStyle);
							localStyle.OverrideStyle(item.Style, CalendarStyleOverrideMode.All);
							m_DayStyles.ApplyStyle(item._Category, item.Date, item.Style,localStyle);
						}
						else
						{
							CalendarDateItemStyle style = m_DateItemStyles[item.StyleName];
							// A holiday whose style name is not found falls back to the
							// HolidayDatesStyle layered over the day style. Holidays with a named
							// style are applied without a category.
							if(style == null)
								m_DayStyles.ApplyStyle(item.Date, m_Style._HolidayDatesStyle, holidayDefaultStyle);
							else
							{
								CalendarDateItemStyle localStyle = new CalendarDateItemStyle();
								localStyle.ApplyStyle(m_Style._DayStyle);
								localStyle.OverrideStyle(style, CalendarStyleOverrideMode.All);
								m_DayStyles.ApplyStyle(item.Date, style, localStyle);
							}
						}
					}
				}

				// calc ddate items
				{
					// This is keyed by style name, so two applied styles with the same name make
					// SortedList.Add throw. Styles that are not applied are left out, which makes
					// the lookup below return null for them.
					SortedList lstDateItems = new SortedList();
					foreach(CalendarDateItemStyle style in m_DateItemStyles)
					{
						if(style.IsApplied)
						{
							CalendarDateItemStyle localStyle = new CalendarDateItemStyle();
							localStyle.ApplyStyle(m_Style._DayStyle);
							localStyle.OverrideStyle(style, CalendarStyleOverrideMode.All);
							lstDateItems.Add(style.StyleName, localStyle);
						}
					}
					foreach(CalendarDateItem item in m_DateItems)
					{
						if(item.Date.Date >= fromDate && item.Date.Date <= toDate)
						{
							if(item.UseLocalStyle)
							{
								CalendarDateItemStyle localStyle = new CalendarDateItemStyle();
								localStyle.ApplyStyle(m_Style._DayStyle);
								localStyle.OverrideStyle(item.Style, CalendarStyleOverrideMode.All);
								m_DayStyles.ApplyStyle(item._Category, item.Date, item.Style, localStyle);
							}
							else
							{
								CalendarDateItemStyle style = m_DateItemStyles[item.StyleName];
								// A date item whose style name matches no style is skipped, and
								// the day keeps its earlier styling.
								if(style != null)
								{
									m_DayStyles.ApplyStyle(item._Category, item.Date, style, 
										(CalendarDateItemStyle)lstDateItems[item.StyleName]);
								}
							}
						}
					}

					// calc selected days
					{
						CalendarDateItemStyle styleSelected = new CalendarDateItemStyle();
						styleSelected.ApplyStyle(m_Style._DayStyle);
						styleSelected.OverrideStyle(m_Style.SelectedDatesStyle, CalendarStyleOverrideMode.All);
						foreach(CalendarDateItem item in m_SelectedDays)
						{
							if(item.Date.Date >= fromDate && item.Date.Date <= toDate)
							{
								m_DayStyles.ApplyStyle(item._Category, item.Date, m_Style.SelectedDatesStyle, styleSelected);
							}
						}

						// calc selection
						CalendarDateItemStyle styleSelecting = new CalendarDateItemStyle();
						styleSelecting.ApplyStyle(m_Style._DayStyle);
						styleSelecting.OverrideStyle(m_Style.SelectedDatesStyle, CalendarStyleOverrideMode.All);
						foreach(CalendarDateItem item in m_TemporarySelection)
						{
							// Days being dragged get the same look as selected days, so the drag
							// shows as a selection before the mouse is released.
							if(item.Date >= fromDate && item.Date <= toDate)
							{
								m_DayStyles.ApplyStyle(item._Category, item.Date, m_Style.SelectedDatesStyle, styleSelecting);
							}
						}
					}
				}
			}
		}

		#region Properties
		/// <summary>
		/// Gets or sets calendar gap size.
		/// </summary>
		[Category("Appearance")]
		[Description("Calendar gap size")]
		[DefaultValue(1)]
		public virtual int CalendarGap
		{
			get
			{
				return m_Gap;
			}
			set
			{
				// The gap is never set below −1.
				if(value < -1) value = -1;
				m_Gap = value;
				this.RecalcLayout();
			}
		}

		/// <summary>
		/// Gets or sets whether the header is shown.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets whether the header is shown.")]
		[DefaultValue(false)]
		public virtual bool ShowHeader
		{
			get
			{
				return m_ShowHeader;
			}
			set
			{
				m_ShowHeader = value;
				this.InitNavigation();
				this.RecalcLayout();
			}
		}

		/// <summary>
		/// Gets or sets the height of the header.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the height of the header.")]
		[DefaultValue(20)]
		public int HeaderHeight
		{
			get
			{
				return m_HeaderHeight;
			}
			set
			{
				m_HeaderHeight = value;
				this.RecalcLayout();
			}
		}

		/// <summary>
		/// Gets or sets the text displayed in the header.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the text displayed in the header.")]
		public string HeaderText
		{
			get
			{
				return m_HeaderText;
			}
			set
			{
				m_HeaderText = value;
				Invalidate(m_HeaderRectangle);
			}
		}

		/// <summary>
		/// Gets or sets whether icons and text abbreviations are displayed for DateItems.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets whether icons and text abbreviations are displayed for DateItems.")]
		[DefaultValue(false)]
		public virtual bool ShowDateItem
		{
			get
			{
				return m_ShowDateItemShortcutAndIcon;
			}
			set
			{
				m_ShowDateItemShortcutAndIcon = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Collection of days with the special style.
		/// </summary>
		[Category("Appearance")]
		[Description("Collection of days with the special style.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(CalendarDateItemCollectionEditor), typeof(UITypeEditor))]
		public virtual CalendarDateItemCollection DateItems
		{
			get
			{
				return m_DateItems;
			}
		}

		/// <summary>
		/// Collection of DateItem styles.
		/// </summary>
		[Category("Appearance")]
		[Description("Collection of DateItem styles.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarDateItemStyleCollection DateItemStyles
		{
			get
			{
				return m_DateItemStyles;
			}
		}

		/// <summary>
		/// Images to be displayed in Calendar.
		/// </summary>
		[Category("Appearance")]
		[Description("Images to be displayed in Calendar.")]
		[DefaultValue(null)]
		public ImageList ImageList
		{
			get
			{
				return this.m_ImageList;
			}
			set
			{
				m_ImageList = value;
			}
		}

		/// <summary>
		/// Collection of holiday dates.
		/// </summary>
		[Category("Behavior")]
		[Description("Collection of holiday dates.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarDateItemCollection HolidayDates  
		{
			get
			{
				return m_Holidays;
			}
		}

		#region Selection
		/// <summary>
		/// Gets or sets the maximum number of selected dates. Zero clears the limit.
		/// </summary>
		[Category("Behavior")]
		[Description("Gets or sets the maximum number of selected dates. Zero clears the limit.")]
		[DefaultValue(0)]
		public int MaxSelectionCount
		{
			get
			{
				return m_MaxSelectionCount;
			}
			set
			{
				m_MaxSelectionCount = value;
			}
		}

		/// <summary>
		/// Defines the calendar behavior when selecting days.
		/// </summary>
		[Category("Behavior")]
		[Description("Defines the calendar behavior when selecting days.")]
		[DefaultValue(CalendarSelectionMode.Random)]
		public CalendarSelectionMode SelectionMode
		{
			get
			{
				return m_SelectionMode;
			}
			set
			{
				m_SelectionMode = value;
			}
		}

		/// <summary>
		/// Gets the boundaries of the selected area.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DateTime[] SelectionRange
		{
			get
			{
				DateTime[] range;
				if(m_SelectedDays.Count == 0)
				{
					// This returns null when nothing is selected. Otherwise it returns the
					// earliest and latest selected dates across all categories.
					return null;
				}
				DateTime min = DateTime.MaxValue;
				DateTime max = DateTime.MinValue;
				foreach(CalendarDateItem item in m_SelectedDays)
				{
					if(item.Date < min)
						min = item.Date;
					if(item.Date > max)
						max = item.Date;
				}
				range = new DateTime[2];
				range[0] = min;
				range[1] = max;

				return range;
			}
		}
		#endregion // Selection

		#region Navigation
		/// <summary>
		/// Gets or sets the type of month navigation.
		/// </summary>
		[Category("Behavior")]
		[Description("Gets or sets the type of month navigation.")]
		[DefaultValue(CalendarNavigationMode.NavigationBar)]
		public virtual CalendarNavigationMode NavigationMode
		{
			get
			{
				return m_NavigationMode;
			}
			set
			{
				m_NavigationMode = value;
				this.InitNavigation();
				UpdateNavigationValues();
				RecalcLayout();
			}
		}
		#endregion // Navigation

		#region Zooming
		/// <summary>
		/// Defines the action that makes the date zoom in or out
		/// </summary>
		[Category("Behavior")]
		[Description("Defines the action that makes the date zoom in or out")]
		[DefaultValue(CalendarZoomingMode.None)]
		public CalendarZoomingMode ZoomingMode
		{
			get
			{
				return m_ZoomingMode;
			}
			set
			{
				m_ZoomingMode = value;
			}
		}

		/// <summary>
		/// Size of a cell when zoomed.
		/// </summary>
		[Category("Behavior")]
		[Description("Size of a cell when zoomed.")]
		public Size ZoomedCellSize
		{
			get
			{
				return m_ZoomedSize;
			}
			set
			{
				// Neither side of the zoomed cell can go below 10 pixels.
				if(value.Width < 10)
					value.Width = 10;
				if(value.Height < 10)
					value.Height = 10;
				m_ZoomedSize = value;
				this.RecalcLayout();
			}
		}
		#endregion // Zooming

		#region ContentPainter
		/// <summary>
		/// The component drawing the calendar day content.
		/// </summary>
		[Category("Appearance")]
		[Description("The component drawing the calendar day content.")]
		[DefaultValue(null)]
		public IDayContentPainter ContentPainter
		{
			get
			{
				return m_ContentPainter;
			}
			set
			{
				// The old painter's events are detached before it is replaced. Any zoom is cleared
				// because the cell size changes.
				if(m_ContentPainter != null)
				{
					m_ContentPainter.Resize -= this.m_ContentProvider_Resize;
					m_ContentPainter.Invalidate -= this.m_ContentProvider_Invalidate;
				}
				m_ContentPainter = value;
				if(m_ContentPainter != null)
				{
					m_ContentPainter.SetParentControl(this, m_ContentPainterCellSize);
					m_ContentPainter.Resize += this.m_ContentProvider_Resize;
					m_ContentPainter.Invalidate += this.m_ContentProvider_Invalidate;
				}
				m_ZoomedDate = DateTime.MinValue;
				RecalcLayout();

				// invalidate the content painter in the tooltips or the zoomed date
				if(value != null)
				{
					// One painter instance can fill only one of the three roles, so assigning it
					// here removes it from the others. Those setters receive null, which ends the
					// chain.
					if(value == m_ZoomedContentPainter)
						this.ZoomedContentPainter = null;
					if(value == m_TooltipContentPainter)
						this.TooltipContentPainter = null;
				}
			}
		}

		/// <summary>
		/// The size of the day drawn by the content painter.
		/// </summary>
		[Category("Appearance")]
		[Description("The size of the day drawn by the content painter.")]
		public Size ContentPainterDaySize
		{
			get
			{
				return m_ContentPainterCellSize;
			}
			set
			{
				m_ContentPainterCellSize = value;
				if(m_ContentPainter!=null)
				{
					m_ContentPainter.SetParentControl(this, value);
				}
				RecalcLayout();
			}
		}

		/// <summary>
		/// The content painter for a calendar tooltip.
		/// </summary>
		[Category("Behavior")]
		[Description("The content painter for a calendar tooltip.")]
		[DefaultValue(null)]
		public IDayContentPainter TooltipContentPainter
		{
			get
			{
				return m_TooltipContentPainter;
			}
			set
			{
				m_TooltipContentPainter = value;
				if(m_TooltipContentPainter != null)
				{
					m_TooltipContentPainter.SetParentControl(this, Size.Empty);
				}
				// The standard tooltip is active only when no tooltip content painter is set.
				m_ToolTip.Active = value == null;

				// invalidate the content painter in the tooltips or the zoomed date
				if(value != null)
				{
					if(m_ContentPainter == value)
						this.ContentPainter = null;
					if(m_ZoomedContentPainter == value)
						this.ZoomedContentPainter = null;
				}
			}
		}

		/// <summary>
		/// The content painter for a zoomed date.
		/// </summary>
		[Category("Behavior")]
		[Description("The content painter for a zoomed date.")]
		[DefaultValue(null)]
		public IDayContentPainter ZoomedContentPainter
		{
			get
			{
				return m_ZoomedContentPainter;
			}
			set
			{
				m_ZoomedContentPainter = value;
				if(m_ZoomedContentPainter != null)
				{
					m_ZoomedContentPainter.SetParentControl(this, m_ZoomedSize );
				}
				Invalidate();

				// invalidate the content painter in the tooltips or the zoomed date
				if(value != null)
				{
					if(m_ContentPainter == value)
						this.ContentPainter = null;
					if(m_TooltipContentPainter == value)
						this.TooltipContentPainter = null;
				}
			}
		}
		#endregion // ContentPainter

		#region DataSource
		/// <summary>
		/// Gets or sets a string that specifies the property of the data source from which to get the date.
		/// </summary>
		[DefaultValue("")]
		[Description("Gets or sets a string that specifies the property of the data source from which to get the date.")]
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor))]
		[Category("Data")]
		public string DisplayMemberDate
		{
			get
			{
				return m_DisplayMemberDate;
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				m_DisplayMemberDate = value;
			}
		}

		/// <summary>
		/// Gets or sets a string that specifies the property of the data source whose contents you want to display as text.
		/// </summary>
		[DefaultValue("")]
		[Category("Data")]
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor))]
		[Description("Gets or sets a string that specifies the property of the data source whose contents you want to display as text.")]
		public string DisplayMemberText
		{
			get
			{
				return m_DisplayMemberText;
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				m_DisplayMemberText = value;
			}
		}
		
		/// <summary>
		/// Gets or sets a string that specifies the property of the data source whose contents you want to display as description.
		/// </summary>
		[DefaultValue("")]
		[Description("Gets or sets a string that specifies the property of the data source whose contents you want to display as description.")]
		[Category("Data")]
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor))]
		public string DisplayMemberDescription
		{
			get
			{
				return m_DisplayMemberDescription;
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				m_DisplayMemberDescription = value;
			}
		}

		/// <summary>
		/// Gets or sets a string that specifies the property of the data source from which to draw the style.
		/// </summary>
		[DefaultValue("")]
		[Description("Gets or sets a string that specifies the property of the data source from which to draw the style.")]
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor))]
		[Category("Data")]
		public string DisplayMemberStyle
		{
			get
			{
				return m_DisplayMemberStyle;
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				m_DisplayMemberStyle = value;
			}
		}

		/// <summary>
		/// Gets or sets a string that specifies the property of the data source from which to draw the image.
		/// </summary>
		[DefaultValue("")]
		[Description("Gets or sets a string that specifies the property of the data source from which to draw the image.")]
		[Category("Data")]
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor))]
		internal string DisplayMemberImage
		{
			get
			{
				return m_DisplayMemberImage;
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				m_DisplayMemberImage = value;
			}
		}
		
		/// <summary>
		/// Gets or sets a string that specifies the property of the data source from which to load the image index.
		/// </summary>
		[DefaultValue("")]
		[Description("Gets or sets a string that specifies the property of the data source from which to load the image index.")]
		[Category("Data")]
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor))]
		public string DisplayMemberImageIndex
		{
			get
			{
				return this.m_DisplayMemberImageIndex;
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				m_DisplayMemberImageIndex = value;
			}
		}

		/// <summary>
		/// DataSource associated with the calendar control.
		/// </summary>
		[DefaultValue(null)]
		[Description("DataSource associated with the calendar control.")]
		[Category("Data")]
		[TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public object DataSource
		{
			get
			{
				return this.m_DataSource;
			}
			set
			{
				// Only null, IList or IListSource values are accepted as a data source.
				if ((value != null) && !(value is IList) && !(value is IListSource))
				{
					throw new Exception("BadDataSourceForComplexBinding");
				}
				if (m_DataSource != value)
				{
					this.m_DataSource = value;
					// The binding manager is created once, on the first assignment. Binding runs
					// again only when the source changes, but styles are recalculated on every
					// assignment.
					if (this.m_BindingManager == null)
					{
						this.m_BindingManager = CreateBindingManager();
						this.m_BindingManager.ItemBinding += new CalendarDateItemBindingEventHandler(this.bindingManager_ItemBinding);
					}
					this.m_BindingManager.BindData();
				}
				RecalcDayStyles();
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the data member.
		/// </summary>
		[DefaultValue("")]
		[Description("Gets or sets the data member.")]
		[Category("Data")]
		[Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
		public string DataMember
		{
			get
			{
				return this.m_DataMember;
			}
			set
			{
				if (value == null)
				{
					value = "";
				}
				m_DataMember = value;
			}
		}
		#endregion // DataSource

		internal IMonthNavigation Navigation
		{
			get
			{
				return this.m_Navigation;
			}
		}
		#endregion // Properties
	}
}
