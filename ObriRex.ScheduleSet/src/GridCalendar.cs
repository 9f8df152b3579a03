/*
 * Shows each month as one horizontal row of day cells, with a row header of RowHeaderWidth pixels
 * on its left and the months stacked from top to bottom. RecalcLayout(Graphics) works out the cell
 * size and how many month rows fit. When the 37 or 31 day strip is wider than the control, it
 * creates a horizontal days scroll bar; its 1-based Value and its LargeChange set the visible
 * window of day columns. FirstVisibleDate, LastVisibleDate, GetDayRectangle, GetDateAtPoint,
 * EnsureDayVisible and OnPaint all read that window. A zoomed date widens one column and heightens
 * one row, and the layout, hit-testing and rectangle code shift later cells by the difference. The
 * property setters call RecalcLayout so the cached rectangles follow their changes.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;

using ObriRex.ScheduleSet.Calendars.Common;
using ObriRex.ScheduleSet.Calendars.Design;
using ObriRex.ScheduleSet.Common;
using LicenseKit;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// Displayes calendar in the grid, with choosable it's size.
	/// </summary>
	[ToolboxBitmap(typeof(RichCalendar), "Toolbox_ScheduleSet256.bmp")]
	[DefaultProperty("Style")]
	[Designer(typeof(GridCalendarDesigner))]
	[LicenseProviderAttribute(typeof(EncryptedLicenseProvider))]
	[DefaultEvent("DayClick")]
	[Serializable]
	public sealed class GridCalendar : RichCalendarBase 
	{
		// THIS VALUE SHOULD BE POSITIVE FOR THE GridCalendar!!!
		private int m_RowHeaderWidth = 120;
		/// <summary>
		/// Gets or sets the row header width.
		/// </summary>
       [Description("Gets or sets the row header width.")]
	   [Category("Appearance")]
	   [DefaultValue(120)]
		public int RowHeaderWidth
		{
			get { return m_RowHeaderWidth; }
			set
			{
				m_RowHeaderWidth = value;
				// The width is read only during layout, when it becomes
				// m_MonthHeaderRectangle.Width and is subtracted in GetCellSize fill mode, so it
				// must be recalculated here to take effect.
				RecalcLayout();
			}
		}

		// Scroll bar for navigating output of a fixed number of days.
		// The other dimension is still set by the size of the control.
		NavigatorHScrollBar m_DaysScrollBar;
		/// <summary>
		/// Null whenever the full day strip fits across the control; every reader of the visible
		/// window checks for null and then falls back to showing all columns from offset 0.
		/// </summary>
		internal NavigatorHScrollBar DaysScrollBar { get { return m_DaysScrollBar; } }
		/// <summary>
		/// Number of day columns visible in the unzoomed layout; RecalcLayout only updates it while
		/// nothing is zoomed, so it keeps the pre-zoom count. The next field is refreshed on every
		/// layout. GetCurrentDayCountInMonth picks between the two.
		/// </summary>
		int m_CurrentDayCount;
		int m_CurrentDayCountWhenZoomed;
		/// <summary>
		/// Part of the footer left of the days scroll bar, in which the today button text is
		/// aligned; it equals the whole footer when there is no scroll bar.
		/// </summary>
		Rectangle m_AvailableFooterRectangle;

		/// <summary>
		/// Selects 37 columns for WeekDay alignment and 31 otherwise, and is passed to every
		/// MonthCalendar so its StartDate matches the column layout.
		/// </summary>
		CalendarGridAlignment m_GridAlignment = CalendarGridAlignment.WeekDay;
		/// <summary>
		/// Defines the way the <see cref="GridCalendar"/> days are aligned.
		/// </summary>
		[DefaultValue(CalendarGridAlignment.WeekDay)]
		[Category("Appearance")]
		[Description("Defines the way the GridCalendar days are aligned.")]
		public CalendarGridAlignment DayAlignment
		{
			get { return m_GridAlignment; }
			set
			{
				m_GridAlignment = value;
				RecalcLayout();
			}
		}

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="GridCalendar"/> class.
		/// </summary>
		public GridCalendar()
		{
			RuntimeEngine.Run(GetType(), this);

			// Defaults differ from the base calendar: no trailing days, a visible header and
			// scroll bar navigation, set before the style and size trigger layout.
			m_ShowTrailingDays = false;
			m_ShowHeader = true;
			m_HeaderText = "ObriRex GridCalendar";
			m_NavigationMode = CalendarNavigationMode.ScrollBar;
			InitNavigation();
			Style = new GridCalendarStyle();
			Size = new Size(580, 200);

			// The default range covers twelve whole months from the current month. For example, on
			// any day in March, MinDate is 1 March and MaxDate is the last day of February the
			// next year.
			m_MinDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			MaxDate = m_MinDate.AddYears(1).AddDays(-1);
		}
		#endregion

		/// <summary>
		/// Gets minimal <see cref="Control.Size"/> of the <see cref="GridCalendar"/> that dosen't use scrollbar 
		/// and contains days of the specified count of the 
		/// <see cref="MonthCalendar"/>s displayed vertically.
		/// </summary>
		/// <param name="verticalMonthCount">Count of the <see cref="MonthCalendar"/>s displayed vertically.</param>
		/// <returns></returns>
		public Size GetMinimumSize(int verticalMonthCount)
		{
			// Asks for one month column wide by the given number of rows, because this grid never
			// places months side by side.
			return GetSize(1, verticalMonthCount);
		}

		#region Internal

		/// <summary>
		/// Gets the first date visible on the calendar.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override DateTime FirstVisibleDate
		{
			get { 
				// Uses the scroll bar value when the scroll bar is present.
				if (m_DaysScrollBar == null)
					return ((MonthCalendar) m_MonthCalendars[0]).FirstDayOfMonth;
				// With the scroll bar, the window starts Value - 1 days after the first row's
				// StartDate. For example, Value 5 gives StartDate + 4.
				return ((MonthCalendar) m_MonthCalendars[0]).StartDate.AddDays(m_DaysScrollBar.Value - 1);
			}
		}

		/// <summary>
		/// Gets the last date visible on the calendar.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override DateTime LastVisibleDate
		{
			get
			{
				// Reads the last row, so the range from FirstVisibleDate to this date covers every
				// row; OnPaint walks that range and skips dates outside the window.
				MonthCalendar lastMonth = (MonthCalendar) m_MonthCalendars[m_MonthCalendars.Count - 1];

				if (m_DaysScrollBar == null)
					return lastMonth.LastVisibleDate;
				else return lastMonth.StartDate.AddDays(
					m_DaysScrollBar.Value - 1 + m_DaysScrollBar.LargeChange - 1);
			}
		}

		void m_DaysScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			Graphics graphics = Graphics.FromHwnd(Handle);
			// A zoomed day's column index is computed relative to the scroll offset during layout,
			// so scrolling clears the zoom through ZoomDate rather than repainting stale
			// positions.
			if (m_ZoomedDate > DateTime.MinValue)
				ZoomDate(DateTime.MinValue, true);
			else
			{
				UpdateInnerControls(graphics);
				Invalidate();
			}
			// The Graphics is created from the window handle for this call only and released here.
			graphics.Dispose();
		}

		internal override void EnsureDayVisible(DateTime date)
		{
			// Without a scroll bar every column is already shown, so there is nothing to move.
			if (m_DaysScrollBar == null)
				return;

			foreach (MonthCalendar month in m_MonthCalendars)
			{
				if (month.FirstDayOfMonth <= date
					&& month.FirstDayOfNextMonth > date)
				{
					// Column offset of the date from the row's StartDate, comparable to the
					// window, which covers offsets Value - 1 through Value + LargeChange - 2.
					int dayOffset = (int)(date - month.StartDate).TotalDays;

					// Date left of the window: it becomes the first column. For example, Value 10
					// and offset 3 set Value to 4, so the window starts at offset 3.
					if(m_DaysScrollBar.Value - 1 > dayOffset)
					{
						m_DaysScrollBar.Value = dayOffset + 1;
						Invalidate();
					}
					else if(m_DaysScrollBar.Value + m_DaysScrollBar.LargeChange - 2 < dayOffset)
					{
						m_DaysScrollBar.Value = dayOffset - m_DaysScrollBar.LargeChange + 2;
						Invalidate();
					}
				}
			}
		}
		#endregion
		#region Internal

        internal override MonthSelectorButton InitMonthSelector(MonthCalendar month, MonthSelectorButton monthSelectorButton, Rectangle rectangle)
        {
            // Always passes null instead of the given month, so one selector serves the whole grid
            // rather than a single row.
            return base.InitMonthSelector(null, monthSelectorButton, rectangle);
        }

		#endregion// Internal


		#region Paint

		/// <summary>
		/// Handles the <see cref="Control.Paint"/> event of the <see cref="GridCalendar"/> control.
		/// </summary>
		/// <param name="e">An <see cref="PaintEventArgs"/> that contains 
		/// the event data.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// When EvalEnd is set, only a red frame with both diagonals is drawn and no calendar
			// content is painted.
			if (RuntimeEngine.EvalEnd)
			{
				e.Graphics.DrawRectangle(Pens.Red, ClientRectangle);
				e.Graphics.DrawLine(Pens.Red, 0, 0, Width, Height);
				e.Graphics.DrawLine(Pens.Red, 0, Height, Width, 0);
				return;
			}

			CalendarPainter.OnPaintBackground(
				m_Style._BackgroundStyle, 
				new Rectangle(Point.Empty, Size), 
				e.Graphics, m_Style.ThemeStyle, Shape.Classic);

			int dayIndex = 0;
			foreach (MonthCalendar month in m_MonthCalendars)
			{
				Rectangle monthRectangle = month.Rectangle;
				// Rows outside the clip rectangle are skipped entirely, including their headers
				// and day cells.
				if (monthRectangle.IntersectsWith(e.ClipRectangle))
				{
					bool isActive = month == m_ActiveMonth;
					CalendarMonthStyleBase monthStyle = GetMonthStyle(month.FirstDayOfMonth);
					CalendarPainter.OnPaintMonthBackground(month, monthStyle, e.Graphics, m_Style.ThemeStyle, Shape.Classic);

					if(m_ShowMonthHeader)
					{
						Rectangle rectangle = GetRectangle(month, m_MonthHeaderRectangle);
						Rectangle textRectangle = GetRectangle(month, m_MonthHeaderTextRectangle);

						// A left arrow placed inside this row always narrows the header text, and
						// the text moves right past it unless aligned Near. This matches the arrow
						// placement in RecalcLayout.
						if(m_LeftNavigationArrowButton != null)
						{
							Rectangle r = month.Rectangle;
							if(r.Contains(m_LeftNavigationArrowButton.Location))
							{
								textRectangle.Width -= m_LeftNavigationArrowButton.Width + 2;
								if(monthStyle.HeaderStyle.TextAlign != StringAlignment.Near)
									textRectangle.X += m_LeftNavigationArrowButton.Width + 2;
							}
						}

						// A right arrow in this row also narrows the text, which moves right only
						// for Far alignment, where both arrows sit at the near end.
						if(m_RightNavigationArrowButton != null)
						{
							if(month.Rectangle.Contains(m_RightNavigationArrowButton.Location))
							{
								textRectangle.Width -= m_RightNavigationArrowButton.Width + 2;
								if(monthStyle.HeaderStyle.TextAlign == StringAlignment.Far)
									textRectangle.X += m_RightNavigationArrowButton.Width + 2;
							}
						}

						// The zoomed row is taller by the zoomed-minus-cell height, so its header
						// grows to match the day area.
						if (month.ZoomedCellVerticalIndex >= 0)
						{
							rectangle.Height += m_ZoomedSize.Height - m_CellSize.Height;
							textRectangle.Height += m_ZoomedSize.Height - m_CellSize.Height;
						}

						CalendarPainter.OnPaintMonthHeader(
							month, m_MonthText, monthStyle, rectangle, textRectangle, 
							e.Graphics, m_Style.ThemeStyle, Shape.Classic);
					}

					// Uses the scroll bar to find the first displayed day.
					int firstDisplayed = m_DaysScrollBar != null ? m_DaysScrollBar.Value - 1 : 0;
					// True when a content painter is set that does not draw the date itself, or
					// when days are not aligned by week day while the week day strip is visible.
					bool useActiveDate = m_ContentPainter != null && !m_ContentPainter.DrawDate ||
						(m_GridAlignment != CalendarGridAlignment.WeekDay && m_WeekDaysRectangle.Height > 0);

					Rectangle days = GetRectangle(month, m_DaysRectangle);
					// The painter receives the same window the hit-testing uses: the first
					// displayed offset from the scroll bar and GetVisibleDayCount columns.
					CalendarPainter.OnPaintDays( 
						month, m_Style, m_CurrentFont, 
						days, 
						m_CellSize, m_ZoomedSize, 
						m_DayGap, 
						monthStyle.Shape, 
						m_DayStyles, 
						e.Graphics,
						isActive, 
						m_ActiveDate, 
						GetVisibleDayCount(), 
						1, 
						firstDisplayed, 
						useActiveDate);
					dayIndex++;
				}
			}

			// Highlighted borders are drawn in a second pass after all rows, so a later row's
			// background cannot paint over them.
			foreach (MonthCalendar month in m_MonthCalendars)
			{
				if(month.HighlightRatio > 100)
				{
					CalendarPainter.OnPaintHighlightedBorder(
						month, 
						GetMonthStyle(month.FirstDayOfMonth), 
						e.Graphics, 
						m_Style.ThemeStyle, Shape.Classic);
				}
			}

			
			{
				// The week day strip is drawn once, above all rows. Its dates come from the first
				// row's StartDate shifted by the scroll offset, and it uses the first row's zoomed
				// column.
				if(m_ShowWeekDays )
				{
					Rectangle monthHeaderRectangle = new Rectangle();
					if(m_ShowMonthHeader)
					{
						// The empty area above the row headers, left of the week day strip, with
						// the same height as the strip.
						monthHeaderRectangle = new Rectangle(
							m_WeekDaysRectangle.X - m_MonthHeaderRectangle.Width - m_DayGap, m_WeekDaysRectangle.Y,
							m_MonthHeaderRectangle.Width, m_WeekDaysRectangle.Height);
					}
					int firstDisplayed = m_DaysScrollBar != null ? m_DaysScrollBar.Value - 1 : 0;
					MonthCalendar firstVisibleMonth = (MonthCalendar) m_MonthCalendars[0];					
					CalendarPainter.OnPaintWeekDays(m_Style._WeekDayStyle, 
						 m_Style._MonthStyle.Shape, m_DayGap,
						 m_DateItemStyles,
						m_WeekDaysRectangle, 
						m_CellSize, 
						e.Graphics,
						m_ActiveDate, 
						monthHeaderRectangle,
						firstVisibleMonth.StartDate.AddDays(firstDisplayed),
						m_GridAlignment == CalendarGridAlignment.WeekDay,
						m_GridAlignment == CalendarGridAlignment.WeekDay, 
						m_Style.ThemeStyle,
						firstVisibleMonth.ZoomedCellHorizontalIndex,
						m_ZoomedSize.Width);
				}
			}

			// Layout can shrink the header to zero height on a small control, and then nothing is
			// drawn.
			if(m_ShowHeader && m_HeaderRectangle.Height > 0)
			{
				CalendarPainter.OnPaintHeader(Style.HeaderStyle, m_HeaderText, m_HeaderRectangle, m_HeaderTextAndImageRectangle,
					e.Graphics, m_Style.ThemeStyle, Shape.Classic);
			}

			{
				if (m_ShowFooter)
				{
					CalendarPainter.OnPaintFooter(
                        m_Style.FooterStyle, 
                        m_FooterText, 
                        m_FooterRectangle,
						m_AvailableFooterRectangle, 
                        m_TodayButtonRectangle,
						m_Timing.TodayButtonHighlightRatio/100.0f, 
                        e.Graphics, 
                        m_Style.ThemeStyle, 
                        Shape.Classic
                    );
				}
				else if (m_DaysScrollBar != null && m_Navigation != null)
				{
					Rectangle rectangle = new Rectangle(m_DaysScrollBar.Right, m_DaysScrollBar.Top,
						m_Navigation.Control.Width, m_DaysScrollBar.Height + 1);

					CalendarPainter.OnPaintFooter(
						m_Style.FooterStyle, 
						m_FooterText, 
						rectangle,
						Rectangle.Empty, 
						Rectangle.Empty,
						1.0f, 
						e.Graphics, 
						m_Style.ThemeStyle, 
						Shape.Classic
					);
				}
			}

			{
				#region Paint Today Border
				if(m_ShowToday)
				{
					MonthCalendar month;
					// GetDayRectangle leaves month null when today is in no displayed row or is
					// scrolled out of the window, and then no today border is drawn.
					Rectangle rectangle = GetDayRectangle(DateTime.Today, null, out month);
					if (month != null)
						CalendarPainter.OnPaintToday(m_Style, GetMonthStyle(DateTime.Today).Shape, rectangle, e.Graphics);
				}
				#endregion

			}

			{
				#region content painter
				IDayContentPainter pntr = m_ContentPainter;
				// With no painter set, a new shortcut painter is built on each paint to draw item
				// shortcuts and icons, sized to the current cell.
				if (pntr == null && m_ShowDateItemShortcutAndIcon)
				{
					ShortcutContentPainter scp = new ShortcutContentPainter();
					scp.SetParentControl(this, m_CellSize);
					scp.ImageList = m_ImageList;
					pntr = scp;
				}

				if (pntr != null)
				{
					DateTime date = FirstVisibleDate;
					DateTime lastVisibleDate = LastVisibleDate;

					// Days with no entry in m_DayStyles use a style copied from the general day
					// style.
					CalendarDateItemStyle defaultStyle = new CalendarDateItemStyle();
					((CalendarLabelStyleTemplate)defaultStyle).ApplyStyle(m_Style._DayStyle);
					
					while (date <= lastVisibleDate)
					{
						MonthCalendar monthCalendar;
						Rectangle rectangle = GetDayRectangle(date, null, out monthCalendar);
						// An empty rectangle means the date is in no row or outside the scroll
						// window, so it is skipped.
						if (!rectangle.IsEmpty && rectangle.IntersectsWith(e.ClipRectangle))
						{
							CalendarDateItemStyle style = (CalendarDateItemStyle)m_DayStyles[date];
							if (style == null)
								style = defaultStyle;

							// The content is inset by 2 pixels on each side so it does not cover
							// the cell border.
							rectangle.Inflate(-2, -2);
							// When a zoomed painter exists, the zoomed date is skipped here and
							// painted by that painter in the next block.
							if (m_ZoomedContentPainter == null || date != m_ZoomedDate)
								pntr.OnPaint(new DayContentPaintEventArgs(
								 e.Graphics, e.ClipRectangle, date, rectangle, Shape.Classic, 
								 style, 
								 GetAllDateItems(date, monthCalendar.Category, true)
								 ));
						}

						date = date.AddDays(1);
					}
				}

				// The zoomed day is painted last, so its content lies over any neighbouring cell
				// content.
				if (m_ZoomedContentPainter != null && m_ZoomedDate > DateTime.MinValue)
				{
					CalendarDateItemStyle defaultStyle = new CalendarDateItemStyle();
					((CalendarLabelStyleTemplate)defaultStyle).ApplyStyle(m_Style._DayStyle);

					MonthCalendar monthCalendar;
					Rectangle rectangle = GetDayRectangle(m_ZoomedDate, null, out monthCalendar);
					if (!rectangle.IsEmpty)
					{
						if (rectangle.IntersectsWith(e.ClipRectangle))
						{
							CalendarDateItemStyle style = (CalendarDateItemStyle)m_DayStyles[m_ZoomedDate];
							if (style == null)
								style = defaultStyle;

							rectangle.Inflate(-2, -2);

							m_ZoomedContentPainter.OnPaint(new DayContentPaintEventArgs(
							 e.Graphics, e.ClipRectangle, m_ZoomedDate, rectangle, Shape.Classic, style,
							 GetAllDateItems(m_ZoomedDate, monthCalendar.Category, true)
							 ));
						}
					}
				}
				#endregion
			}

		}
		#endregion // Paint

		/// <summary>
		/// Recalculates layout of the control. Child controls are recalculated 
		/// too.
		/// </summary>
		internal override void RecalcLayout(Graphics g)
		{
			// During initialization, layout is postponed, since style and size are still being
			// assigned.
			if(m_Initializing)
				return;
			base.RecalcLayout (g);

			bool isZoomed = m_ZoomedDate > DateTime.MinValue;

			// Zoomed layouts use fill mode, so the cells share the space left over by the enlarged
			// zoomed cell.
			m_CellSize = GetCellSize(m_Style, g, isZoomed).ToSize();

			AdjustFontSize(g);

			// If zooming squeezes ordinary cells below 10 pixels, the zoomed size is reduced by
			// the shortfall times the number of cells, at least to 1, and layout restarts. For
			// example, 20 columns of width 7 take 3 × 20 = 60 from the zoomed width.
			if (m_ZoomedDate > DateTime.MinValue)
			{
				if (m_CellSize.Width < 10 || m_CellSize.Height < 10)
				{
					if (m_CellSize.Width < 10)
					{
						int diff = 10 - m_CellSize.Width;
						diff *=  m_CurrentDayCount;
						m_ZoomedSize.Width = m_ZoomedSize.Width > diff ? m_ZoomedSize.Width - diff : 1;
					}

					if (m_CellSize.Height < 10)
					{
						int diff = 10 - m_CellSize.Height;
						diff *=  m_Dimensions.Height;
						m_ZoomedSize.Height = m_ZoomedSize.Height > diff ? m_ZoomedSize.Height - diff : 1;
					}

					RecalcLayout(g);
					return;
				}
			}

			
			int monthBorderWidth = CalendarPainter.GetBorderWidth(m_Style._MonthStyle.BorderStyle);
			int mainBorderWidth = CalendarPainter.GetBorderWidth(m_Style._BackgroundStyle.BorderStyle);
			m_MonthHeaderRectangle = Rectangle.Empty;
			if (m_ShowMonthHeader)
			{
				// The row header height is the header font's line height plus 4. When it exceeds
				// the cell height and nothing is zoomed, cells grow to it, so every row is at
				// least as tall as its header.
				m_MonthHeaderRectangle.Width = m_RowHeaderWidth;
				SizeF monthHeaderSize = g.MeasureString("A", m_Style._MonthStyle.HeaderStyle.Font);
				int monthHeaderHeight = (int) monthHeaderSize.Height;
				monthHeaderHeight += 4;
				if (monthHeaderHeight > m_CellSize.Height && !isZoomed)
				{
					m_CellSize.Height = monthHeaderHeight;
					m_MonthHeaderRectangle.Height = monthHeaderHeight;
				}
				else
					m_MonthHeaderRectangle.Height = m_CellSize.Height;
			}
			m_MonthHeaderTextRectangle = m_MonthHeaderRectangle;

			// 37 days when aligned by week day (7*5+2), the number of days in a month
			// otherwise. The scroll bar handles navigation.
			int numDays = m_GridAlignment == CalendarGridAlignment.WeekDay ? 37 : 31;

			// The day strip starts m_Gap right of the row header. For example, 37 cells of 14
			// pixels with gap 1 give a width of 518 + 36 = 554.
			m_DaysRectangle = new Rectangle(
				m_MonthHeaderRectangle.Right + m_Gap, monthBorderWidth,
				numDays * m_CellSize.Width + (numDays - 1) * m_Gap,
				m_CellSize.Height
				);
			// A zoomed column is wider than a normal cell by this amount, so the strip widens by
			// the same amount.
			if (m_ZoomedDate > DateTime.MinValue)
				m_DaysRectangle.Width += m_ZoomedSize.Width - m_CellSize.Width;

			// One month row's outer size: the day strip plus the month border on the right and
			// bottom.
			m_MonthControlSize = new Size(
				m_DaysRectangle.Right,
				m_DaysRectangle.Bottom
				);
			m_MonthControlSize.Width += monthBorderWidth;
			m_MonthControlSize.Height += monthBorderWidth;

			int headerHeight = m_ShowHeader ? m_HeaderHeight : 0;
			int footerHeight = m_ShowFooter ? m_FooterHeight : 0;

			int weekDayHeight = 0;
			if(m_ShowWeekDays)
			{
				SizeF weekDaySize = g.MeasureString("A", m_Style._WeekDayStyle.Font);
				weekDayHeight = (int) weekDaySize.Height;
				weekDayHeight += 4;
			}
			
			// **************************
			// Determining the dimensions
			// with scrolling
			//
			int widthForMonthControls = this.Width - 2 * m_Padding 
				- 2 * mainBorderWidth - 2 * m_DayGap;

			// **************************
			// Determining the dimensions
			// without scrolling
			//
			DateTime calendarStartDate = new DateTime(m_MinDate.Year, m_MinDate.Month, 1);
			DateTime calendarEndDate = new DateTime(m_MaxDate.Year, m_MaxDate.Month, 1);
			int totalMonthCount = 1;
			while(calendarStartDate < calendarEndDate)
			{
				calendarStartDate = calendarStartDate.AddMonths(1);
				totalMonthCount++;
			}

			int minMonthHeight = m_MonthControlSize.Height;

			if(weekDayHeight > 0)
			{
				// If one row plus the week day strip does not fit, the strip shrinks to whatever
				// height is left, down to 0, where it is hidden.
				if(
                    this.Height < 
						minMonthHeight 
						+ (weekDayHeight == 0 ? 0 : weekDayHeight + m_Gap)
						+ 2 * m_Padding)

				{
					weekDayHeight = this.Height - (minMonthHeight + 2 * m_Padding + m_Gap);
					if(weekDayHeight < 0)
					{
						weekDayHeight = 0;
					}
				}
			}
		
			if(headerHeight > 0)
			{
				// The header likewise gives up height first when one row, the week days and the
				// footer do not fit, and is dropped at 0.
				if(
                    this.Height < 
						minMonthHeight 
						+ (headerHeight == 0 ? 0 : headerHeight + m_Gap)
						+ (weekDayHeight == 0 ? 0 : weekDayHeight + m_Gap)
						+ (footerHeight == 0 ? 0 : footerHeight + m_Gap)
						+ 2 * m_Padding
					)

				{
					headerHeight = this.Height - (minMonthHeight + 
						m_Gap + 
						(weekDayHeight == 0 ? 0 : weekDayHeight + m_Gap) + 
						(footerHeight == 0 ? 0 : footerHeight + m_Gap) + 
						2 * m_Padding
						);
					if(headerHeight < 0)
					{
						headerHeight = 0;
					}

				}
			}


			Size monthCount = new Size();
			// Vertical room left for month rows after the header, week days and footer, each with
			// a gap when present.
			int heightForMonthControls = Height - 2 * m_Padding - 
				(headerHeight == 0 ? 0 : headerHeight + m_Gap) -
				(weekDayHeight == 0 ? 0 : weekDayHeight + m_Gap) -
				(footerHeight == 0 ? 0 : footerHeight + m_Gap) - 2 * mainBorderWidth;


			monthCount.Width = 1;
			Size offset = new Size();
			// Top-left of the first row. Later rows are stacked below it by row height plus gap.
			offset.Width = mainBorderWidth + m_Padding + m_Gap;

			offset.Height = mainBorderWidth + m_Padding + m_Gap +
				(headerHeight == 0 ? 0 : headerHeight) +
				(weekDayHeight == 0 ? 0 : (weekDayHeight + m_Gap));

			int scrollBarHeight;
			// With a footer, the days scroll bar lives inside it and is 3 pixels shorter. Without
			// one, a bar height plus gap is reserved below the rows.
			if (m_ShowFooter)
			{
				scrollBarHeight = footerHeight - 3;
				if(scrollBarHeight < 0)
				{
					scrollBarHeight = 0;
				}
			}
			else
			{
				heightForMonthControls -= SCROLLBAR_SIZE + m_Gap;
				scrollBarHeight = SCROLLBAR_SIZE;
			}

			// Row count is floor((room + gap) / (row height + gap)). For example, room 150, gap 1
			// and row 24 give floor(151 / 25) = 6 rows. While zoomed, the previous count is kept.
			if (isZoomed)
				monthCount.Height = m_Dimensions.Height;
			else
				monthCount.Height = (int)Math.Floor((decimal)(heightForMonthControls + m_Gap) 
					/ (decimal)(m_MonthControlSize.Height + m_Gap));

			if(monthCount.Height < 1)
				monthCount.Height = 1;

			bool navigationIsVisible = false;
			// Vertical navigation is needed only when not all months of the range fit, and it
			// takes one scroll bar width from the row width.
			if (monthCount.Height < totalMonthCount && m_NavigationMode != CalendarNavigationMode.None)
			{
				widthForMonthControls -= SCROLLBAR_SIZE;
				navigationIsVisible = true;
			}

			bool recreateScrollBar = false;
			if (widthForMonthControls < m_MonthControlSize.Width)
			{
				// Determine number of extra days to fit
				int delta = m_MonthControlSize.Width - widthForMonthControls;
				// Hides enough columns to fit, capped so at least one stays. For example, an
				// excess of 100 with cell 14 and gap 1 hides ceil(100 / 15) = 7 columns and
				// removes 105 pixels.
				int dayCount = (int) Math.Ceiling((decimal) delta / ((decimal)(m_CellSize.Width + m_Gap)));
				if (dayCount >= numDays)
					dayCount = numDays - 1;
				// Offset day count for separators
				delta = dayCount * m_CellSize.Width + m_Gap * dayCount;
				// Alter UI for scroll bar
				m_MonthControlSize.Width -= delta;
				m_DaysRectangle.Width -= delta;

				// Create the scroll bar if there is none yet
				if (m_DaysScrollBar == null)
				{
					m_DaysScrollBar = new NavigatorHScrollBar();
					m_DaysScrollBar.Minimum = 1;
					m_DaysScrollBar.Value = 1;
					// See if we need to add it to the control
					recreateScrollBar = true;
				}
				else m_DaysScrollBar.Scroll -= new ScrollEventHandler(m_DaysScrollBar_Scroll);

				// Configure it according to the alignment
				m_DaysScrollBar.LargeChange = numDays - dayCount;
				m_DaysScrollBar.Maximum = numDays;
				if (m_DaysScrollBar.Value > m_DaysScrollBar.Maximum - m_DaysScrollBar.LargeChange + 1)
					m_DaysScrollBar.Value = m_DaysScrollBar.Maximum - m_DaysScrollBar.LargeChange + 1;
				m_DaysScrollBar.Height = scrollBarHeight;
				m_DaysScrollBar.Scroll += new ScrollEventHandler(m_DaysScrollBar_Scroll);

			}
			
			else if (m_DaysScrollBar != null)
			{
				// The strip fits again, so the bar is unsubscribed, removed and dropped, and the
				// readers fall back to showing every column.
				m_DaysScrollBar.Scroll -= new ScrollEventHandler(m_DaysScrollBar_Scroll);
				Controls.Remove(m_DaysScrollBar);
				m_DaysScrollBar = null;
			}

			if (m_DaysScrollBar == null)
			{
				// The zoomed count always follows the current layout. The unzoomed count is frozen
				// while zoomed, so GetCellSize can still size cells against the pre-zoom column
				// count.
				m_CurrentDayCountWhenZoomed = numDays;
				if (!isZoomed)
					m_CurrentDayCount = numDays;
			}
			else
			{
				m_CurrentDayCountWhenZoomed = m_DaysScrollBar.LargeChange;
				if (!isZoomed)
					m_CurrentDayCount = m_DaysScrollBar.LargeChange;
			}
			// ***************************


			// **************
			// Creating month
			// controls
			//

			// Retrieving month header from the string
			// format
			m_MonthText.Replace("yyyy", "");

			int zoomedMonthVerticalIndex = -1;
			int zoomedMonthHorizontalIndex = -1;
			if (m_ZoomedDate > DateTime.MinValue)
			{
				// Row index of the zoomed month counted from m_StartDate. For example, a start in
				// March and a zoom in May of the same year give row 2.
				zoomedMonthVerticalIndex = (m_ZoomedDate.Year - m_StartDate.Year) * 12 +
					m_ZoomedDate.Month - m_StartDate.Month;
				MonthCalendar zoomedMonthCalendar = new MonthCalendar(
					m_ZoomedDate, 
					m_GridAlignment, 
					this.m_FirstDayOfWeek);
				// Column of the zoomed day from its month's StartDate, then shifted by the scroll
				// offset. For example, 12 days with Value 5 gives column 8.
				zoomedMonthHorizontalIndex = (int)(m_ZoomedDate - zoomedMonthCalendar.StartDate).TotalDays ;

				// Offset it by the scroll bar.
				zoomedMonthHorizontalIndex -= (m_DaysScrollBar == null) ? 
					0 : m_DaysScrollBar.Value - 1;
			}

			DateTime monthStartDate = m_StartDate;
			for(int y=0;y<monthCount.Height;y++)
			{
				for(int x=0;x<monthCount.Width;x++)
				{
					Point offsetPoint = new Point(
						offset.Width + x * m_MonthControlSize.Width + x * m_Gap,
						offset.Height + y * m_MonthControlSize.Height+ y * m_Gap);

					// Each row holds one month, consecutive from m_StartDate. Months starting
					// after m_MaxDate are built but not added, so trailing rows stay empty.
					MonthCalendar month = new MonthCalendar(
						monthStartDate, 
						m_GridAlignment, 
						m_FirstDayOfWeek
						);
					Rectangle monthRectangle = new Rectangle(
						new Point(offsetPoint.X, offsetPoint.Y), 
						m_MonthControlSize
						);

					month.Invalidate += new InvalidationEventHandler(OnMonthInvalidate);

                    if (month.FirstDayOfMonth <= m_MaxDate)
                    {
                        m_MonthCalendars.Add(month);
                        if (zoomedMonthHorizontalIndex >= 0)
                            month.ZoomedCellHorizontalIndex = zoomedMonthHorizontalIndex;

                        if (zoomedMonthVerticalIndex >= 0)
                        {
                            // The zoomed row gets the extra height, and every row below it moves
                            // down by the same amount.
                            if (y == zoomedMonthVerticalIndex)
                            {
                                month.ZoomedCellVerticalIndex = 0;
                                monthRectangle.Height += m_ZoomedSize.Height - m_CellSize.Height;
                            }
                            else if (y > zoomedMonthVerticalIndex)
                            {
                                monthRectangle.Y += m_ZoomedSize.Height - m_CellSize.Height;
                            }
                        }
                        month.Rectangle = monthRectangle;
                    }

					monthStartDate = monthStartDate.AddMonths(1);
				}
			}

			// Unused rows appear when the range ends before the grid fills. The start moves back
			// by that many months, but not before MinDate, and layout restarts through MoveToDate.
			// For example, 6 rows with 4 months left moves back 2 months.
			int dateOffset = monthCount.Width * monthCount.Height - m_MonthCalendars.Count;
			if (dateOffset > 0)
			{
				DateTime newDate = new DateTime(m_StartDate.Year, m_StartDate.Month, 1);
				int i = 0;
				while(i < dateOffset)
				{
					i++;
					if (newDate.AddMonths(-i) < m_MinDate)
					{
						i--;
						break;
					}
				}

				if (i > 0)
				{
					newDate = newDate.AddMonths(-i);
					MoveToDate(newDate, ScrollingTimer.ScrollingDirection.None);
					return;
				}

			}

			m_NavigationRectangle = new Rectangle();
			if (navigationIsVisible)
			{
				// The vertical navigation runs along the right edge from below the header down to
				// the footer, or leaves room for the days scroll bar when there is no footer.
				m_NavigationRectangle.X = Width - mainBorderWidth - SCROLLBAR_SIZE - m_Padding;
				m_NavigationRectangle.Y = headerHeight + m_Padding + mainBorderWidth;
				m_NavigationRectangle.Width = SCROLLBAR_SIZE;
				if (ShowFooter)
					m_NavigationRectangle.Height = Height - m_NavigationRectangle.Y - mainBorderWidth - 
						footerHeight - m_Padding;
				else 
					m_NavigationRectangle.Height = Height - m_NavigationRectangle.Y - mainBorderWidth - 
						SCROLLBAR_SIZE - 2 - 
						m_Padding;
			}

			// positioning Header
			m_HeaderRectangle = new Rectangle();
			m_HeaderTextAndImageRectangle = new Rectangle();
			if (m_ShowHeader)
			{
				m_HeaderRectangle.Y = m_Padding + mainBorderWidth;
				m_HeaderRectangle.Height = headerHeight;
				m_HeaderRectangle.X = m_Padding + mainBorderWidth;
				m_HeaderRectangle.Width = Width - 2 * m_Padding - 2 * mainBorderWidth;
				m_HeaderTextAndImageRectangle = m_HeaderRectangle;

				m_HeaderMonthSelectorButtonRectangle = new Rectangle();
				if (m_HeaderNavigationMode == CalendarHeaderNavigationMode.MonthSelector && m_ShowHeader)
				{
					// The header month selector button sits at the near end, and the header text
					// area starts after it.
					m_HeaderMonthSelectorButtonRectangle = FitButtonToRectangle(
						m_HeaderMonthSelectorButton, m_HeaderRectangle, StringAlignment.Near);
					m_HeaderTextAndImageRectangle.Width = m_HeaderTextAndImageRectangle.Width 
						- m_HeaderMonthSelectorButtonRectangle.Width;
					m_HeaderTextAndImageRectangle.X = m_HeaderTextAndImageRectangle.X 
						+ m_HeaderMonthSelectorButtonRectangle.Width;				
				}
			}

			// positioning week days
			m_WeekDaysRectangle = new Rectangle();
			if( m_ShowWeekDays && weekDayHeight > 0)
			{
				m_WeekDaysRectangle.Y = m_Padding + mainBorderWidth + m_Gap + 
					(headerHeight == 0 ? 0 : headerHeight);
				m_WeekDaysRectangle.Height = weekDayHeight;
				// Adding the row offset (border, padding, gap) to the day strip's X lines the week
				// day columns up with the day columns of every row.
				m_WeekDaysRectangle.X = mainBorderWidth + m_Padding + m_Gap + 
					m_DaysRectangle.X;
				m_WeekDaysRectangle.Width = m_DaysRectangle.Width;

			}

			m_MonthSelectorButtonRectangle = Rectangle.Empty;
			if (m_MonthSelectorButton != null)
			{
				// The month selector goes in the corner above the row headers, left of the week
				// day strip, the same area OnPaint treats as the week day header.
				Rectangle R = new Rectangle(
					m_WeekDaysRectangle.X - m_MonthHeaderRectangle.Width - m_DayGap,
					m_WeekDaysRectangle.Y,
					m_MonthHeaderRectangle.Width, m_WeekDaysRectangle.Height);

				m_MonthSelectorButtonRectangle = 
					FitButtonToRectangle(m_MonthSelectorButton, R, StringAlignment.Near);

				m_MonthSelectorButton = InitMonthSelector(null, m_MonthSelectorButton, m_MonthSelectorButtonRectangle);
			}
			

			// positioning footer
			m_FooterRectangle = new Rectangle();
			m_TodayButtonRectangle = new Rectangle();
			if (m_ShowFooter)
			{
				m_FooterRectangle.Height = footerHeight;
				m_FooterRectangle.X = m_Padding + mainBorderWidth;
				m_FooterRectangle.Width = Width - 2 * m_Padding - 2 * mainBorderWidth;
				// The footer sits at the bottom but never higher than just below the first row, so
				// it cannot cover that row.
				m_FooterRectangle.Y = Height - m_Padding - m_FooterRectangle.Height - mainBorderWidth;

				if (m_FooterRectangle.Y < minMonthHeight + m_Padding + mainBorderWidth + m_Gap + 
					headerHeight + weekDayHeight)
				{
					m_FooterRectangle.Y =  minMonthHeight + m_Padding + mainBorderWidth + m_Gap + 
						headerHeight + weekDayHeight;
				}

				m_AvailableFooterRectangle = m_FooterRectangle;

				string footerText;

				try
				{
					// The footer text may be a format string with the current time as argument 0.
					// Text that is not a valid format is shown unchanged.
					footerText = string.Format(m_FooterText, DateTime.Now);
				}
				catch(FormatException)
				{
					footerText = m_FooterText;
				}

				// The today button is measured against the footer width, kept at most 2 pixels
				// shorter than the footer and centred vertically; its width includes the image
				// plus 2.
				Size todayButtonSize = g.MeasureString(footerText, m_Style.FooterStyle.Font, 
					m_FooterRectangle.Width).ToSize();	
				if (todayButtonSize.Height > m_FooterRectangle.Height - 2)
					todayButtonSize.Height = m_FooterRectangle.Height - 2;
				if(todayButtonSize.Height < 0)
				{
					todayButtonSize.Height = 0;
				}

				int imageWidth = m_Style.FooterStyle.Image == null ? 0 :
					m_Style.FooterStyle.Image.Width;
				Point todayButtonLocation = m_FooterRectangle.Location;
				todayButtonLocation.Y = todayButtonLocation.Y + 
					(m_FooterRectangle.Height - todayButtonSize.Height) / 2;
				todayButtonSize.Width += imageWidth + 2;

				if (m_DaysScrollBar != null)
				{
					m_AvailableFooterRectangle.Width = m_FooterRectangle.Right - 1;
					// The scroll bar starts with half the footer. It shrinks when the button needs
					// more room, but keeps at least a sixth. For example, with 400 available, a
					// 380 wide button leaves the bar 66 and the button 332.
					int scrollWidth = m_AvailableFooterRectangle.Width / 2;

					// Leave at least a 1/6 for the scroll bar
					if (todayButtonSize.Width > m_AvailableFooterRectangle.Width - scrollWidth - 2)
						scrollWidth = m_AvailableFooterRectangle.Width - todayButtonSize.Width - 2;
					if (scrollWidth < m_AvailableFooterRectangle.Width / 6)
					{
						scrollWidth = m_AvailableFooterRectangle.Width / 6;
						todayButtonSize.Width = m_AvailableFooterRectangle.Width - scrollWidth - 2;
					}
					m_DaysScrollBar.Width = scrollWidth;
					m_AvailableFooterRectangle.Width -= scrollWidth + 2;
				}

				// The image width is taken back out so the alignment below places only the text,
				// with the image offset added per side.
				todayButtonSize.Width -= imageWidth;

				switch(m_Style.FooterStyle.TextAlign)
				{
					case StringAlignment.Near:

						todayButtonLocation.X += 2;
						if (imageWidth > 0 && m_Style.FooterStyle.ImageAlign == CalendarHeaderImageAlignment.Left)
							todayButtonLocation.X += imageWidth;
						break;

					case StringAlignment.Far:

						// Far alignment puts the text against the right edge of the available
						// area, not the scroll bar, and moves it left by the image width for a
						// right-aligned image.
						todayButtonLocation.X +=  m_AvailableFooterRectangle.Width - 2 - 
							todayButtonSize.Width;
						if (imageWidth > 0 && m_Style.FooterStyle.ImageAlign == CalendarHeaderImageAlignment.Right)
							todayButtonLocation.X -= imageWidth;
						break;

					case StringAlignment.Center:

						todayButtonLocation.X += (m_AvailableFooterRectangle.Width - todayButtonSize.Width)/2;
						break;

				}

				m_TodayButtonRectangle = new Rectangle(todayButtonLocation, todayButtonSize);
			}
			if (m_DaysScrollBar != null)
			{
				// With a footer the width was already set above.
				if (!m_ShowFooter)
					m_DaysScrollBar.Width = Width - 2 * mainBorderWidth - 2 * m_Padding;
				int scrollExtra = navigationIsVisible ? SCROLLBAR_SIZE : 0;
				m_DaysScrollBar.Width -= scrollExtra;
				// Set position
				m_DaysScrollBar.Location = new Point(Width - mainBorderWidth - scrollExtra
					- m_DaysScrollBar.Width - m_Padding,
					Height - m_DaysScrollBar.Height - 1 - mainBorderWidth - m_Padding);

				// Add it if it wasn't already.
				if (recreateScrollBar)
					Controls.Add(m_DaysScrollBar);
				// If the bar would overlap the first row, it is collapsed to zero height rather
				// than covering days.
				if (m_DaysScrollBar.Top < ((MonthCalendar) m_MonthCalendars[0]).Rectangle.Bottom)
					m_DaysScrollBar.Height = 0;

			}

			Rectangle leftButton = new Rectangle();
			Rectangle rightButton = new Rectangle();
			if(m_LeftNavigationArrowButton != null)
			{
				Rectangle headerRectangle = GetRectangle((MonthCalendar) m_MonthCalendars[0], m_MonthHeaderRectangle);
                // Row header arrows go on the first row's header, on the side away from the header
                // text.
                StringAlignment stringAlignment = 
					GetMonthStyle(((MonthCalendar) m_MonthCalendars[0]).FirstDayOfMonth).HeaderStyle.TextAlign == 
                    StringAlignment.Near ? StringAlignment.Far : StringAlignment.Near ;
				leftButton = FitButtonToRectangle(
					m_LeftNavigationArrowButton,
					headerRectangle,
					stringAlignment
					);
				stringAlignment = GetMonthStyle(((MonthCalendar) m_MonthCalendars[0]).FirstDayOfMonth).HeaderStyle.
                    TextAlign == StringAlignment.Far ? StringAlignment.Near : StringAlignment.Far;
				rightButton = FitButtonToRectangle(m_RightNavigationArrowButton, 
					headerRectangle,
					stringAlignment
					);
				// With Near text, the left arrow moves to sit before the right arrow at the far
				// end. With Far text, the right arrow moves after the left one at the near end.
				// Centred text keeps one arrow at each end.
				switch(m_Style._MonthStyle.HeaderStyle.TextAlign)
				{
					case StringAlignment.Near:
						leftButton.X -= m_LeftNavigationArrowButton.Width + 2;
						break;
					case StringAlignment.Far:
						rightButton.X += m_RightNavigationArrowButton.Width + 2;
						break;
				}
				m_LeftNavigationArrowButton.Location = leftButton.Location;
				m_RightNavigationArrowButton.Location = rightButton.Location;
			}

			leftButton = new Rectangle();
			rightButton = new Rectangle();
			if (m_HeaderLeftNavigationArrowButton != null)
			{

				Rectangle headerRectangle = m_HeaderRectangle;
				leftButton = FitButtonToRectangle(m_HeaderLeftNavigationArrowButton, headerRectangle,
					StringAlignment.Near);
				rightButton = FitButtonToRectangle(m_HeaderRightNavigationArrowButton, headerRectangle,
					StringAlignment.Far);
				
					
				m_HeaderLeftNavigationArrowButton.Location = leftButton.Location;
				m_HeaderRightNavigationArrowButton.Location = rightButton.Location;
				// The header arrows sit at both ends, so the text area loses one arrow width on
				// each side.
				m_HeaderTextAndImageRectangle.Width -= 
					2 * m_HeaderLeftNavigationArrowButton.Width;
				m_HeaderTextAndImageRectangle.X += 
					m_HeaderLeftNavigationArrowButton.Width;
			}

			// Positioning navigation
			if(navigationIsVisible)
			{
				m_Navigation.Control.Location = m_NavigationRectangle.Location;
				m_Navigation.Control.Size = m_NavigationRectangle.Size;
                // The page size is taken from m_Dimensions, which still holds the previous row
                // count until it is updated at the end of this method.
                m_Navigation.LargeChange = m_Dimensions.Height * m_Dimensions.Width;
				m_Navigation.SmallChange = m_Dimensions.Width;
				m_Navigation.Control.Visible = true;
			}
			else
			{
				if (m_Navigation != null)
					m_Navigation.Control.Visible = false;
			}


			RecalcDayStyles();

			UpdateInnerControls(g);
			Invalidate();

			// Dimension changes are reported only when the row or column count actually differs
			// from the previous layout.
			if (m_Dimensions != monthCount)
			{
				m_Dimensions = monthCount;
				OnDimensionChanged();
			}
		}

		internal override SizeF GetCellSize(CalendarStyleBase style, Graphics graphics, bool fillMode)
		{
			SizeF cellSize = base.GetCellSize(style, graphics, fillMode);
			if (fillMode)
			{
				// One column is held out of the share while zoomed, because the zoomed cell takes
				// its own width.
				int zoomedOffset = m_ZoomedDate > DateTime.MinValue ? 1 : 0;
				int horz = GetCurrentDayCountInMonth().Width;
				// Removes the row header width from the combined width. For example, 30 columns of
				// 20 minus 120 gives 480, so each cell becomes 16.
				float width = (horz - zoomedOffset) * cellSize.Width;

				if(m_ShowMonthHeader)
					width -= m_RowHeaderWidth;

				cellSize.Width = width / (horz - zoomedOffset);

				// Height is shared the same way across rows, after removing the header, the bottom
				// scroll bar when there is no footer, and the tallest abbreviated day name in the
				// week day font.
				float height = (m_Dimensions.Height - zoomedOffset) * cellSize.Height;

				if(m_ShowHeader)
					height -= m_HeaderHeight + m_Gap;

				if(!m_ShowFooter)
					height -= SCROLLBAR_SIZE + m_Gap;

				if(m_ShowWeekDays)
				{
					string[] dayNames = CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedDayNames;
					int weekDayHeight = 0;
					foreach(string s in dayNames)
					{
						SizeF weekDaySize = graphics.MeasureString(s, style._WeekDayStyle.Font);
						if(weekDaySize.Height > weekDayHeight)
							weekDayHeight = (int)Math.Ceiling(weekDaySize.Height);
					}

					height = height - weekDayHeight;

				}
				cellSize.Height = height / (m_Dimensions.Height - zoomedOffset);
			}

			// Small controls can make the shares negative, so both sizes are clamped to 0.
			if(cellSize.Width < 0)
				cellSize.Width = 0; 
			if(cellSize.Height < 0)
				cellSize.Height = 0; 

			return cellSize;
		}

		internal override System.DateTime GetDateAtPoint(MonthCalendar month, int x, int y, CalendarStyleBase style, Graphics graphics)
		{
			Rectangle monthRectangle = GetRectangle(month, m_DaysRectangle);
			Size cellSize = m_CellSize;

			int startPoint = monthRectangle.X;
			int offsetDays = 0;
			int horzCount = GetCurrentDayCountInMonth().Width;
			// Walks column boundaries from the row's left edge, each a cell or the zoomed width
			// plus the day gap, until x falls before one. For example, left edge 100, cell 14, gap
			// 1 and x = 131 give offset 2.
			do
			{
				if (month.ZoomedCellHorizontalIndex == offsetDays)
					startPoint += m_ZoomedSize.Width;
				else
					startPoint += cellSize.Width;

				startPoint += m_DayGap;

				if (x < startPoint)
					break;
				offsetDays++;
			}
			while(offsetDays < horzCount);

			// Points left of the row or past the last boundary hit no day. The y coordinate is not
			// checked here.
			if (x < monthRectangle.X || x > startPoint)
				return DateTime.MinValue;

			// The column found is relative to the window, so the scroll offset turns it into a day
			// offset from StartDate.
			if (m_DaysScrollBar != null)
				offsetDays += m_DaysScrollBar.Value - 1;

			DateTime date = month.StartDate;
			DateTime result = date.AddDays(offsetDays);

			// Cells before or after the month count as a hit only when the month shows previous or
			// next month days.
			if (result < month.FirstDayOfMonth && month.ShowPrevMonthDays == false)
				return DateTime.MinValue;

			if (result >= month.FirstDayOfMonth.AddMonths(1) && month.ShowNextMonthDays == false)
				return DateTime.MinValue;

			return result;
		}

		internal override System.Drawing.Rectangle GetDayRectangle(DateTime date, RosterCategory category, out MonthCalendar monthCalendar)
		{
			monthCalendar = null;
			foreach (MonthCalendar month in m_MonthCalendars)
			{
				// Only the row whose month and year match the date is used. The category argument
				// does not affect the result.
				if (date.Year == month.FirstDayOfMonth.Year
					&& date.Month == month.FirstDayOfMonth.Month)
				{
					Rectangle monthRectangle = GetRectangle(month, m_DaysRectangle);
					monthRectangle.Size = m_CellSize;

					TimeSpan span = date - month.StartDate;
					if (m_DaysScrollBar != null)
					{
						// With a scroll bar, the column is measured from the window start. Dates
						// outside the window return Empty and leave monthCalendar null.
						span = date - month.StartDate.AddDays(m_DaysScrollBar.Value - 1);
						// Skip if not displayed
						if (span.Days < 0 || span.Days > m_DaysScrollBar.LargeChange - 1)
							return Rectangle.Empty;
					}

					// Column position is offset × (cell + gap). For example, offset 3 with cell 14
					// and gap 1 starts 45 pixels into the row.
					monthRectangle.X += monthRectangle.Width * span.Days + span.Days * m_DayGap;

					if (m_ZoomedDate != DateTime.MinValue)
					{
						// The zoomed column gets the zoomed width, and columns after it shift
						// right by the extra width. The zoomed row uses the zoomed height for
						// every cell.
						if (month.ZoomedCellHorizontalIndex >= 0)
						{
							if (span.Days == month.ZoomedCellHorizontalIndex)
							{
								monthRectangle.Width = m_ZoomedSize.Width;
							}
							else if (span.Days > month.ZoomedCellHorizontalIndex)
								monthRectangle.X += m_ZoomedSize.Width - m_CellSize.Width;
						}
						if (month.ZoomedCellVerticalIndex >= 0)
						{
							monthRectangle.Height = m_ZoomedSize.Height;
						}
					}

					monthCalendar = month;
                    return monthRectangle;
				}
			}

			return Rectangle.Empty;
		}

		private int GetVisibleDayCount()
		{
			// The scroll bar selects the number of visible days
			if (m_DaysScrollBar == null)
			{
				if (m_GridAlignment == CalendarGridAlignment.WeekDay)
					return 37;
				return 31;
			}
			// This matches the numDays and LargeChange values RecalcLayout uses for the strip,
			// keeping painting and layout in agreement.
			return m_DaysScrollBar.LargeChange;
		}

		internal override Size GetCurrentDayCountInMonth()
		{
			if (m_ZoomedDate > DateTime.MinValue)
				return new Size(m_CurrentDayCountWhenZoomed, 1);
			// Height is always 1 because each month occupies a single row of days.
			return new Size(m_CurrentDayCount, 1);
		}


		#region Public properties


		/// <summary>
		/// Gets or sets the Style for the control.
		/// </summary>
		[Description("Gets or sets the Style for the control.")]
		[Category("Appearance")]
		public GridCalendarStyle Style	
		{
			set	
			{
				SetNewStyle(value);
			}
			get	
			{
				return (GridCalendarStyle) m_Style;
			}
		}

		/// <summary>
		/// Gets or sets the text displayed in the footer.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the text displayed in the footer.")]
		public override string FooterText
		{
			get { return base.FooterText; }
			set {
                base.FooterText = value;
                // Layout is recalculated only for text longer than 20 characters; shorter text
                // keeps the existing footer and today button rectangles.
                if (value.Length > 20)
                {
                    RecalcLayout();
                }
            }
				
		}
		/// <summary>
		/// Gets or sets whether the header is shown.
		/// </summary>
		[Description("Gets or sets whether the header is shown.")]
		[DefaultValue(true)]
		[Category("Appearance")]
		public override bool ShowHeader
		{
			get
			{
				return base.ShowHeader;
			}
			set
			{
				base.ShowHeader = value;
			}
		}

		/// <summary>
		/// The space between grid cells.
		/// </summary>
		[Description("The space between grid cells.")]
		[Category("Appearance")]
		[DefaultValue(1)]
		public override int CalendarGap
		{
			get { return base.CalendarGap; }
			set
			{
				base.CalendarGap = value;
				// The day gap is kept equal to the calendar gap, so cells and months are spaced
				// alike.
				_DayGap = value;
			}
		}

		/// <summary>
		/// Collection of month ranges with the special style.
		/// </summary>
		[Category("Appearance")]
		[Description("Collection of month ranges with the special style.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarMonthRangeCollection MonthRanges
		{
			get{ return m_MonthRanges;}
		}


		/// <summary>
		/// Collection of MonthRange styles.
		/// </summary>
		[Category("Appearance")]
		[Description("Collection of MonthRange styles.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarMonthRangeStyleCollection MonthRangeStyles
		{
			get { return m_MonthRangeStyles; }
		}

		/// <summary>
		/// Gets or sets the type of month navigation.
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(CalendarNavigationMode.ScrollBar)]
		[Description("Gets or sets the type of month navigation.")]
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

		/// <summary>
		/// Turns the month selector navigation on and off.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(true)]
		[Description("Turns the month selector navigation on and off.")]
		public bool ShowMonthSelector
		{
			get
			{
				return m_MonthHeaderNavigationMode == CalendarHeaderNavigationMode.MonthSelector;
			}
			set
			{
				// The flag maps onto the month header navigation mode. InitNavigation runs before
				// RecalcLayout, which reads the navigation buttons and m_Navigation.
				m_MonthHeaderNavigationMode = value == true ? 
					CalendarHeaderNavigationMode.MonthSelector :
					CalendarHeaderNavigationMode.None;
				InitNavigation();
				RecalcLayout();
			}
		}

		#endregion
	}
}
