/*
 * Draws and lays out a grid of month calendars and handles mouse input on their week-number
 * column, week-day header row and whole-month corner cell. RecalcLayout measures fonts to size the
 * day cells and builds month-relative rectangles, then tiles MonthCalendar objects across the
 * control and places the header, footer, navigation strip and arrow buttons. GetRectangle moves
 * each month-relative rectangle onto a given month, so OnPaint and the click and hover handlers
 * depend on RecalcLayout having run first. GetRowIndex and GetColumnIndex map points to cells
 * while allowing for one zoomed cell that widens a column and heightens a row. The custom events
 * keep their handlers in fields updated through lock-free compare-exchange loops.
 */
namespace ObriRex.ScheduleSet.Calendars
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.Threading;
	using System.Windows.Forms;
	using ObriRex.ScheduleSet.Calendars.Design;
	using ObriRex.ScheduleSet.Common;
	using LicenseKit;

	/// <summary>
	/// The RichCalendar control.
	/// </summary>
	[ToolboxBitmap(typeof(RichCalendar), "Toolbox_ScheduleSet256.bmp")]
	[ToolboxItem(true)]
	[DefaultProperty("Style")]
	[Designer(typeof(RichCalendarDesigner))]
	[DefaultEvent("DayClick")]
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	[Serializable]
	public sealed class RichCalendar : RichCalendarBase
	{
		#region Fields (10) 

		/// <summary>
		/// Month-relative rectangles set by RecalcLayout, with the origin at a month's top-left
		/// corner; GetRectangle moves them onto a given month. m_WholeMonthSelectRectangle is the
		/// corner cell above the week numbers and left of the week-day names, and it stays empty
		/// unless both are shown.
		/// </summary>
		private Rectangle
			m_WeekNumbersRectangle,
			m_WholeMonthSelectRectangle;
		/// <summary>
		/// Smallest month header height in pixels; RecalcLayout raises it when the header font
		/// needs more, measured as text height plus 4.
		/// </summary>
		private int m_MonthHeaderHeight = 16;
		private bool m_ShowWeekNumbers = true;
		private CalendarHeaderMode m_HeaderMode = CalendarHeaderMode.Docked;
		internal CalendarSizeMode m_SizeMode = CalendarSizeMode.Center;

		/// <summary>
		/// Backing delegates for the custom events declared below. Each is null while nothing is
		/// subscribed, so every call site checks for null before invoking.
		/// </summary>
		private CalendarWeekEventHandler
			WeekNumberHandler,
			WeekNumberDoubleClickHandler,
			WeekNumberMouseEnterHandler,
			WeekNumberMouseLeaveHandler;

		private CalendarWeekDayEventHandler
			WeekDayMouseEnterHandler,
			WeekDayMouseLeaveHandler;

		/// <summary>
		/// Start date of the week row the cursor is over in the week-number column, or
		/// DateTime.MinValue when there is none. OnMonthMouseMove compares against it so that enter
		/// and leave are raised only when the row changes.
		/// </summary>
		private DateTime m_ActiveWeekNumberDate;

		#endregion Fields 

		#region Constructors (1) 

		/// <summary>
		/// Creates new instance of this class.
		/// </summary>
		public RichCalendar()
		{
			// RuntimeEngine.Run is given the control's type and instance before any field of this
			// instance is set.
			RuntimeEngine.Run(this.GetType(), this);

			m_HeaderText = "ObriRex RichCalendar";

			InitNavigation();
			UpdateNavigationValues();

			this.Style = new RichCalendarStyle();
			// Default control size is 400 by 172 pixels.
			this.Size = new Size(400, 172);
		}

		#endregion Constructors 

		#region Methods (19) 

		// Public Methods (5) 

		public Size GetMinimumSize(int horizontalMonthCount, int verticalMonthCount)
		{
			// Returns the control size needed to show the given number of months across and down,
			// as computed by GetSize.
			return GetSize(horizontalMonthCount, verticalMonthCount);
		}

		internal override Size GetSize(int horizontalMonthCount, int verticalMonthCount)
		{
			Size ret = base.GetSize(horizontalMonthCount, verticalMonthCount);
			// When a navigation mode is active, the width of the navigation control plus one m_Gap
			// is added. For example, a base width of 300 with a 17-pixel control and a gap of 4
			// gives 321.
			if (m_NavigationMode != CalendarNavigationMode.None)
				ret.Width += m_Navigation.Control.Width + m_Gap;

			return ret;
		}

		/// <summary>
		/// After base handling, three zones are tested in turn: the week-number column, the
		/// week-day header row and the whole-month corner cell.
		/// </summary>
		internal override void OnMonthClick(MonthCalendar month, MouseEventArgs e)
		{
			base.OnMonthClick(month, e);

			Rectangle weekNumbers = GetRectangle(month, m_WeekNumbersRectangle);
			// The week-number column covers all six rows. If this month holds the zoomed row, the
			// column grows by the extra zoomed height so that clicks on the lower rows still land
			// inside it.
			if (month.ZoomedCellVerticalIndex >= 0)
				weekNumbers.Height += m_ZoomedSize.Height - m_CellSize.Height;
			if (weekNumbers.Contains(e.Location))
			{
				// The row is computed on the unstretched rectangle because GetRowIndex adds the
				// zoomed height itself. Row 2 gives StartDate plus 14 days, which is the first
				// date of that grid row.
				int row = GetRowIndex(month, GetRectangle(month, m_WeekNumbersRectangle), e.Y);
				DateTime startDate = month.StartDate.AddDays(row * 7);

				// OnWeekNumberClick raises WeekNumberClick and may then select the whole week.
				OnWeekNumberClick(month, new CalendarWeekEventArgs(startDate, m_FirstDayOfWeek));
			}

			Rectangle weekDays = GetRectangle(month, m_WeekDaysRectangle);
			if (month.ZoomedCellHorizontalIndex >= 0)
				weekDays.Width += m_ZoomedSize.Width - m_CellSize.Width;
			if (weekDays.Contains(e.Location))
			{
				// The column gives a date in the first grid row, which can fall in the previous
				// month when leading days are shown. Stepping forward by 7 days moves it to the
				// first date of that weekday inside the displayed month. For example, with a
				// February grid starting Monday 28 January, column 2 gives Wednesday 30 January
				// and then Wednesday 6 February.
				int col = GetColumnIndex(month, GetRectangle(month, m_WeekDaysRectangle), e.X);
				DateTime date = month.StartDate.AddDays(col);
				while (date.Month != month.FirstDayOfMonth.Month)
					date = date.AddDays(7);
				OnWeekDayClick(month, new CalendarWeekDayEventArgs(date));
			}

			Rectangle wholeMonth = GetRectangle(month, m_WholeMonthSelectRectangle);
			if (wholeMonth.Contains(e.Location))
			{
				// Selecting a whole month needs a multi-date selection mode, so clicks in None or
				// Single mode are ignored.
				if (m_SelectionMode == CalendarSelectionMode.None ||
					m_SelectionMode == CalendarSelectionMode.Single)
					return;

				// The selection is cleared unless Control is held in Random mode. A Ctrl-click in
				// Random mode therefore adds the month to the existing selection.
				if ((Control.ModifierKeys & Keys.Control) != Keys.Control ||
					m_SelectionMode != CalendarSelectionMode.Random)
					ClearSelection();

				// Every day from the first to the last of the month is selected one at a time. Day
				// styles are then recalculated once for that range, and the control is redrawn.
				DateTime date = month.FirstDayOfMonth;
				DateTime lastD = month.FirstDayOfNextMonth.AddDays(-1);
				while (date <= lastD)
				{
					SelectDate(date, null, false);
					date = date.AddDays(1);
				}
				this.RecalcDayStyles(month.FirstDayOfMonth, lastD);
				this.Invalidate();
			}
		}

		/// <summary>
		/// Unlike the single-click path, row and column here come from dividing the offset by the
		/// cell size alone. For example, a point 40 pixels below the column top with a cell height
		/// of 18 gives row 2.
		/// </summary>
		internal override void OnMonthDoubleClick(MonthCalendar month, MouseEventArgs e)
		{
			base.OnMonthDoubleClick(month, e);

			if (GetRectangle(month, m_WeekNumbersRectangle).Contains(e.Location))
			{
				int row = (e.Y - GetRectangle(month, m_WeekNumbersRectangle).Top) / m_CellSize.Height;
				DateTime startDate = month.StartDate.AddDays(row * 7);
				// A double-click on a week number only raises WeekNumberDoubleClick and leaves the
				// selection unchanged.
				if (WeekNumberDoubleClickHandler != null)
					WeekNumberDoubleClickHandler(this, new CalendarWeekEventArgs(startDate, m_FirstDayOfWeek));
			}

			if (GetRectangle(month, m_WeekDaysRectangle).Contains(e.Location))
			{
				int col = (e.X - GetRectangle(month, m_WeekDaysRectangle).Left) / m_CellSize.Width;
				// As in OnMonthClick, the column date is moved forward by whole weeks until it
				// lies in the displayed month before OnWeekDayDoubleClick is called.
				DateTime date = month.StartDate.AddDays(col);
				while (date.Month != month.FirstDayOfMonth.Month)
					date = date.AddDays(7);
				OnWeekDayDoubleClick(month, new CalendarWeekDayEventArgs(date));
			}
		}

		/// <summary>
		/// Hover is tracked separately for the week-day header row and for the week-number column.
		/// Each keeps one active date and, when that date changes, raises leave for the old value
		/// before enter for the new one. When month is null, no hover state is changed here.
		/// </summary>
		internal override void OnMonthMouseMove(MouseEventArgs e, MonthCalendar month, DateTime date)
		{
			base.OnMonthMouseMove(e, month, date);

			if (month != null)
			{
				Rectangle week = GetRectangle(month, m_WeekDaysRectangle);
				if (week.Contains(e.Location))
				{
					// The columns are walked left to right in steps of cell width plus day gap,
					// and the first cell containing X gives the hovered weekday. For example, with
					// cells 20 wide and a gap of 1, an offset of 25 is in column 1 because 21 <=
					// 25 < 41. An X that falls in a gap leaves the result at MinValue, which
					// counts as leaving.
					int col = 0;
					int start = week.Left;
					DateTime newActiveWeekDay = DateTime.MinValue;
					while (start < week.Right)
					{
						if (e.X >= start && e.X < start + m_CellSize.Width)
						{
							DateTime date1 = month.StartDate.AddDays(col);
							while (date1.Month != month.FirstDayOfMonth.Month)
								date1 = date1.AddDays(7);
							newActiveWeekDay = date1;
							break;
						}
						start += m_CellSize.Width + m_DayGap;
						col++;
					}

					// Enter and leave are raised only on a change, so moving within one header
					// cell raises nothing. MinValue marks no active weekday and never gets an
					// enter event.
					if (newActiveWeekDay != m_ActiveWeekDay)
					{
						if (m_ActiveWeekDay != DateTime.MinValue && this.WeekDayMouseLeaveHandler != null)
							this.WeekDayMouseLeaveHandler(this, new CalendarWeekDayEventArgs(m_ActiveWeekDay));

						m_ActiveWeekDay = newActiveWeekDay;
						if (newActiveWeekDay != DateTime.MinValue && this.WeekDayMouseEnterHandler != null)
							this.WeekDayMouseEnterHandler(this, new CalendarWeekDayEventArgs(newActiveWeekDay));
					}
				}
				else if (m_ActiveWeekDay != DateTime.MinValue)
				{
					if (this.WeekDayMouseLeaveHandler != null)
						this.WeekDayMouseLeaveHandler(this, new CalendarWeekDayEventArgs(m_ActiveWeekDay));
					m_ActiveWeekDay = DateTime.MinValue;
				}
			}

			if (month != null)
			{
				Rectangle week = GetRectangle(month, m_WeekNumbersRectangle);
				if (week.Contains(e.Location))
				{
					// The hovered week row comes from dividing the vertical offset by the cell
					// height. Its start date is StartDate plus 7 days per row.
					int row = (e.Y - GetRectangle(month, m_WeekNumbersRectangle).Top) / m_CellSize.Height;
					DateTime newActiveWeek = month.StartDate.AddDays(row * 7);
					if (newActiveWeek != this.m_ActiveWeekNumberDate)
					{
						if (this.m_ActiveWeekNumberDate != DateTime.MinValue && this.WeekNumberMouseLeaveHandler != null)
							WeekNumberMouseLeaveHandler(this, new CalendarWeekEventArgs(m_ActiveWeekNumberDate, m_FirstDayOfWeek));

						this.m_ActiveWeekNumberDate = newActiveWeek;

						if (this.WeekNumberMouseEnterHandler != null)
							WeekNumberMouseEnterHandler(this, new CalendarWeekEventArgs(newActiveWeek, m_FirstDayOfWeek));
					}
				}
				else if (this.m_ActiveWeekNumberDate != DateTime.MinValue)
				{
					if (WeekNumberMouseLeaveHandler != null)
						WeekNumberMouseLeaveHandler(this, new CalendarWeekEventArgs(m_ActiveWeekNumberDate, m_FirstDayOfWeek));
					this.m_ActiveWeekNumberDate = DateTime.MinValue;
				}
			}


		}

		/// <summary>
		/// Only forwards to the base class.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
		}

		/// <summary>
		/// WeekNumberClick is raised first in every selection mode. The week is then selected only
		/// in multi-date modes, using the same Control-key rule as whole-month selection.
		/// </summary>
		private void OnWeekNumberClick(MonthCalendar month, CalendarWeekEventArgs e)
		{
			if (WeekNumberHandler != null)
				WeekNumberHandler(this, e);

			if (m_SelectionMode == CalendarSelectionMode.None ||
				m_SelectionMode == CalendarSelectionMode.Single)
				return;

			if ((Control.ModifierKeys & Keys.Control) != Keys.Control ||
				m_SelectionMode != CalendarSelectionMode.Random)
				ClearSelection();

			// e.Date is the first date of the clicked grid row, as built in OnMonthClick.
			SelectWeek(e.Date);
		}

		/// <summary>
		/// Occurs when the user clicks on a week number.
		/// </summary>
		public event CalendarWeekEventHandler WeekNumberClick
		{
			// The current delegate is read and a combined one is built. It is stored only if the
			// field still holds the value that was read; otherwise the loop retries. This keeps
			// concurrent subscriptions from overwriting each other without a lock.
			add
			{
				CalendarWeekEventHandler old, current;
				do
				{
					old = WeekNumberHandler;
					CalendarWeekEventHandler newValue = (CalendarWeekEventHandler)Delegate.Combine(old, value);
					current = Interlocked.CompareExchange(ref WeekNumberHandler, newValue, old);
				} while (old != current);
			}
			// Mirrors add using Delegate.Remove. Removing a handler that was never added leaves
			// the list unchanged.
			remove
			{
				CalendarWeekEventHandler old, current;
				do
				{
					old = WeekNumberHandler;
					CalendarWeekEventHandler newValue = (CalendarWeekEventHandler)Delegate.Remove(old, value);
					current = Interlocked.CompareExchange(ref WeekNumberHandler, newValue, old);
				} while (old != current);
			}
		}

		/// <summary>
		/// Occurs when the user double-clicks on a week number.
		/// </summary>
		public event CalendarWeekEventHandler WeekNumberDoubleClick
		{
			// Raised only from OnMonthDoubleClick; it uses the same compare-exchange accessors as
			// WeekNumberClick.
			add
			{
				CalendarWeekEventHandler old, current;
				do
				{
					old = WeekNumberDoubleClickHandler;
					CalendarWeekEventHandler newValue = (CalendarWeekEventHandler)Delegate.Combine(old, value);
					current = Interlocked.CompareExchange(ref WeekNumberDoubleClickHandler, newValue, old);
				} while (old != current);
			}
			remove
			{
				CalendarWeekEventHandler old, current;
				do
				{
					old = WeekNumberDoubleClickHandler;
					CalendarWeekEventHandler newValue = (CalendarWeekEventHandler)Delegate.Remove(old, value);
					current = Interlocked.CompareExchange(ref WeekNumberDoubleClickHandler, newValue, old);
				} while (old != current);
			}
		}

		/// <summary>
		/// Occurs when the mouse cursor enters the area of a week number.
		/// </summary>
		public event CalendarWeekEventHandler WeekNumberMouseEnter
		{
			// Raised from OnMonthMouseMove whenever the hovered week-number row changes to a new
			// row.
			add
			{
				CalendarWeekEventHandler old, current;
				do
				{
					old = WeekNumberMouseEnterHandler;
					CalendarWeekEventHandler newValue = (CalendarWeekEventHandler)Delegate.Combine(old, value);
					current = Interlocked.CompareExchange(ref WeekNumberMouseEnterHandler, newValue, old);
				} while (old != current);
			}
			remove
			{
				CalendarWeekEventHandler old, current;
				do
				{
					old = WeekNumberMouseEnterHandler;
					CalendarWeekEventHandler newValue = (CalendarWeekEventHandler)Delegate.Remove(old, value);
					current = Interlocked.CompareExchange(ref WeekNumberMouseEnterHandler, newValue, old);
				} while (old != current);
			}
		}

		/// <summary>
		/// Occurs when the mouse cursor leaves the area of a week number.
		/// </summary>
		public event CalendarWeekEventHandler WeekNumberMouseLeave
		{
			// Raised when the hover moves to another week-number row or leaves the column.
			add
			{
				CalendarWeekEventHandler old, current;
				do
				{
					old = WeekNumberMouseLeaveHandler;
					CalendarWeekEventHandler newValue = (CalendarWeekEventHandler)Delegate.Combine(old, value);
					current = Interlocked.CompareExchange(ref WeekNumberMouseLeaveHandler, newValue, old);
				} while (old != current);
			}
			remove
			{
				CalendarWeekEventHandler old, current;
				do
				{
					old = WeekNumberMouseLeaveHandler;
					CalendarWeekEventHandler newValue = (CalendarWeekEventHandler)Delegate.Remove(old, value);
					current = Interlocked.CompareExchange(ref WeekNumberMouseLeaveHandler, newValue, old);
				} while (old != current);
			}
		}

		/// <summary>
		/// Occurs when the mouse cursor enters the area of a week day.
		/// </summary>
		public event CalendarWeekDayEventHandler WeekDayMouseEnter
		{
			// Raised from OnMonthMouseMove when the cursor moves onto a different week-day header
			// cell.
			add
			{
				CalendarWeekDayEventHandler old, current;
				do
				{
					old = WeekDayMouseEnterHandler;
					CalendarWeekDayEventHandler newValue = (CalendarWeekDayEventHandler)Delegate.Combine(old, value);
					current = Interlocked.CompareExchange(ref WeekDayMouseEnterHandler, newValue, old);
				} while (old != current);
			}
			remove
			{
				CalendarWeekDayEventHandler old, current;
				do
				{
					old = WeekDayMouseEnterHandler;
					CalendarWeekDayEventHandler newValue = (CalendarWeekDayEventHandler)Delegate.Remove(old, value);
					current = Interlocked.CompareExchange(ref WeekDayMouseEnterHandler, newValue, old);
				} while (old != current);
			}
		}

		/// <summary>
		/// Occurs when the mouse cursor leaves the area of a week day.
		/// </summary>
		public event CalendarWeekDayEventHandler WeekDayMouseLeave
		{
			// Raised when the cursor moves to another week-day cell, into a gap, or out of the
			// header row.
			add
			{
				CalendarWeekDayEventHandler old, current;
				do
				{
					old = WeekDayMouseLeaveHandler;
					CalendarWeekDayEventHandler newValue = (CalendarWeekDayEventHandler)Delegate.Combine(old, value);
					current = Interlocked.CompareExchange(ref WeekDayMouseLeaveHandler, newValue, old);
				} while (old != current);
			}
			remove
			{
				CalendarWeekDayEventHandler old, current;
				do
				{
					old = WeekDayMouseLeaveHandler;
					CalendarWeekDayEventHandler newValue = (CalendarWeekDayEventHandler)Delegate.Remove(old, value);
					current = Interlocked.CompareExchange(ref WeekDayMouseLeaveHandler, newValue, old);
				} while (old != current);
			}
		}

		/// <summary>
		/// Layers are painted back to front: background, header, footer, then either the scrolling
		/// animation or the months, then highlighted borders, the today marker, day content, and
		/// finally the zoomed day so that it overlays its neighbours.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// When RuntimeEngine.EvalEnd is true, only a red border and two red diagonals are
			// drawn, and nothing else is painted.
			if (RuntimeEngine.EvalEnd)
			{
				e.Graphics.DrawRectangle(Pens.Red, this.ClientRectangle);
				e.Graphics.DrawLine(Pens.Red, 0, 0, this.Width, this.Height);
				e.Graphics.DrawLine(Pens.Red, 0, this.Height, this.Width, 0);
				return;
			}

			CalendarPainter.OnPaintBackground(m_Style._BackgroundStyle, new Rectangle(Point.Empty, Size),
				e.Graphics, m_Style.ThemeStyle, Shape.Classic);

			#region Header

			if (m_ShowHeader && m_HeaderRectangle.Height > 0)
			{
				CalendarPainter.OnPaintHeader(this.Style.HeaderStyle, this.m_HeaderText, this.m_HeaderRectangle,
					m_HeaderTextAndImageRectangle, e.Graphics, m_Style.ThemeStyle, Shape.Classic);
			}
			#endregion Header

			#region Footer

			if (m_ShowFooter)
			{
				CalendarPainter.OnPaintFooter(m_Style.FooterStyle, m_FooterText, m_FooterRectangle,
					m_FooterRectangle, m_TodayButtonRectangle, m_Timing.TodayButtonHighlightRatio / 100f,
					e.Graphics, m_Style.ThemeStyle, Shape.Classic);

			}
			#endregion Footer

			#region Paint scrolling

			// The timer reference is read once, so the null check and the Finished test apply to
			// the same object.
			ScrollingTimer timer = m_ScrollingTimer;
			if (timer != null && !timer.Finished)
			{
				// The existing clip region is disposed before being replaced. The new region,
				// limited to m_ScrollableArea, is disposed once OnPaintScrolling returns, and
				// static months are not painted during scrolling.
				if (e.Graphics.Clip != null)
					e.Graphics.Clip.Dispose();

				e.Graphics.Clip = new Region(m_ScrollableArea);
				this.OnPaintScrolling(e);
				e.Graphics.Clip.Dispose();

				return;
			}
			#endregion Paint scrolling

			#region Months and other

			foreach (MonthCalendar month in m_MonthCalendars)
			{
				Rectangle rc = month.Rectangle;
				// Months that do not intersect the invalidated area are skipped.
				if (!rc.IntersectsWith(e.ClipRectangle))
					continue;

				bool isActive = (month == m_ActiveMonth);

				CalendarMonthStyleBase monthStyle = GetMonthStyle(month.FirstDayOfMonth);

				CalendarPainter.OnPaintMonthBackground(month, monthStyle, e.Graphics, m_Style.ThemeStyle, Shape.Classic);

				#region Month header
				if (m_ShowMonthHeader)
				{
					Rectangle header = GetRectangle(month, m_MonthHeaderRectangle);
					Rectangle headerText = GetRectangle(month, m_MonthHeaderTextRectangle);
					CalendarHeaderStyle hhStyle = monthStyle.HeaderStyle;
					// The header text area is narrowed so the text stays clear of buttons in the
					// same header. With Near alignment, it makes room for this month's selector
					// button and for the left arrow if that arrow sits in this month; with Far
					// alignment, it makes room for the right arrow. Center alignment keeps the
					// full width.
					switch (hhStyle.TextAlign)
					{
						case StringAlignment.Near:
							if (m_MonthSelectorButton != null && m_MonthSelectorButton.MonthSelector.Month == month)
								headerText.Width -= m_MonthSelectorButton.Width + 2;
							if (m_LeftNavigationArrowButton != null)
								if (month.Rectangle.Contains(m_LeftNavigationArrowButton.Location))
								{
									headerText.Width -= m_LeftNavigationArrowButton.Width + 2;
									if (hhStyle.TextAlign != StringAlignment.Near)
										headerText.X += m_LeftNavigationArrowButton.Width + 2;
								}
							break;
						case StringAlignment.Far:
							if (m_RightNavigationArrowButton != null)
								if (month.Rectangle.Contains(m_RightNavigationArrowButton.Location))
								{
									headerText.Width -= m_RightNavigationArrowButton.Width + 2;
									if (hhStyle.TextAlign == StringAlignment.Far)
										headerText.X += m_RightNavigationArrowButton.Width + 2;
								}
							break;
					}

					// If this month holds the zoomed column, the header and its text area widen by
					// the extra zoomed width.
					if (month.ZoomedCellHorizontalIndex >= 0)
					{
						header.Width += m_ZoomedSize.Width - m_CellSize.Width;
						headerText.Width += m_ZoomedSize.Width - m_CellSize.Width;
					}

					CalendarPainter.OnPaintMonthHeader(
						month,
						m_MonthText, monthStyle,
						header, headerText,
						e.Graphics,
						m_Style.ThemeStyle, Shape.Classic);
				}
				#endregion Month header

				#region Week days
				if (m_ShowWeekDays)
				{
					Rectangle weekDays = GetRectangle(month, m_WeekDaysRectangle);
					if (month.ZoomedCellHorizontalIndex >= 0)
						weekDays.Width += m_ZoomedSize.Width - m_CellSize.Width;
					// The corner cell rectangle is passed to the week-day painter together with
					// the week-day row.
					Rectangle wholeMonthSelectRect = GetRectangle(month, m_WholeMonthSelectRectangle);
					CalendarPainter.OnPaintWeekDays(m_Style._WeekDayStyle, monthStyle.Shape, m_DayGap,
						m_DateItemStyles,
						weekDays, m_CellSize, e.Graphics, this.m_ActiveDate, wholeMonthSelectRect, month.StartDate,
						true, true, m_Style.ThemeStyle, month.ZoomedCellHorizontalIndex,
						m_ZoomedSize.Width);
				}
				#endregion Week days

				#region Week numbers
				if (m_ShowWeekNumbers)
				{
					CalendarPainter.OnPaintWeekNumbers(
						month, m_Style,
						monthStyle.Shape,
						GetRectangle(month, m_WeekNumbersRectangle), m_CellSize, m_DayGap,
						m_FirstDayOfWeek, e.Graphics, isActive, this.m_ActiveDate, m_ZoomedSize.Height);
				}
				#endregion Week numbers

				#region Days

				// Each month is painted as 7 columns by 6 rows of day cells. innerFont is true
				// only when a content painter is set and its DrawDate is false.
				bool innerFont = (m_ContentPainter != null && !m_ContentPainter.DrawDate);
				CalendarPainter.OnPaintDays(
					month, m_Style, m_CurrentFont,
					GetRectangle(month, m_DaysRectangle), m_CellSize, m_ZoomedSize, m_DayGap,
					monthStyle.Shape, m_DayStyles, e.Graphics, isActive, m_ActiveDate,
					7, 6, 0,
					innerFont);

				#endregion Days
			}
			#endregion Months and other

			#region Highlighted borders

			foreach (MonthCalendar month in m_MonthCalendars)
			{
				// Borders are drawn only for months with HighlightRatio above 100. They are drawn
				// after every month so that a neighbouring month cannot paint over them.
				if (month.HighlightRatio > 100)
				{
					CalendarPainter.OnPaintHighlightedBorder(month,
						GetMonthStyle(month.FirstDayOfMonth),
						e.Graphics,
						m_Style.ThemeStyle,
						Shape.Classic);
				}
			}
			#endregion Highlighted borders

			#region Today

			if (m_ShowToday)
			{
				MonthCalendar monthCalendar;
				// The today marker is drawn only when some month grid contains today; otherwise
				// GetDayRectangle leaves monthCalendar null.
				Rectangle rect = this.GetDayRectangle(DateTime.Today, null, out monthCalendar);
				if (monthCalendar != null)
					CalendarPainter.OnPaintToday(m_Style, GetMonthStyle(DateTime.Today).Shape, rect, e.Graphics);
			}
			#endregion Today

			#region Content painter

			// If no content painter is set but shortcuts and icons are enabled, a
			// ShortcutContentPainter is built for this paint and given the control, the cell size
			// and the image list.
			IDayContentPainter act = m_ContentPainter;
			if (act == null && this.m_ShowDateItemShortcutAndIcon)
			{
				ShortcutContentPainter ctp = new ShortcutContentPainter();
				ctp.SetParentControl(this, m_CellSize);
				ctp.ImageList = this.m_ImageList;
				act = ctp;
			}

			if (act != null)
			{
				// Each visible date is visited once. Dates with no rectangle, or outside the clip,
				// are skipped. The style falls back to a default built from the day style, and the
				// rectangle is shrunk by 2 pixels on every side. The zoomed date is skipped here
				// when a zoomed painter exists, because it is painted afterwards.
				DateTime date = this.FirstVisibleDate, last = this.LastVisibleDate;
				CalendarDateItemStyle defaultDateStyle = new CalendarDateItemStyle();
				((CalendarLabelStyleTemplate)defaultDateStyle).ApplyStyle(this.m_Style._DayStyle);

				while (date <= last)
				{
					MonthCalendar month;
					Rectangle rect = this.GetDayRectangle(date, null, out month);
					if (!rect.IsEmpty)
					{
						if (!rect.IntersectsWith(e.ClipRectangle))
						{
							date = date.AddDays(1);
							continue;
						}

						CalendarSpecialDayStyle dateStyle = m_DayStyles[date];
						if (dateStyle == null)
							dateStyle = defaultDateStyle;

						rect.Inflate(-2, -2);
						if (m_ZoomedContentPainter == null || date != m_ZoomedDate)
							act.OnPaint(new DayContentPaintEventArgs(e.Graphics, e.ClipRectangle, date, rect,
								Shape.Classic, dateStyle, this.GetAllDateItems(date, month.Category, true)));
					}

					date = date.AddDays(1);
				}
			}

			#endregion Content painter default

			#region Zoomed painting

			// The zoomed date is painted last, by the zoomed content painter, in its enlarged
			// cell.
			if (m_ZoomedContentPainter != null && m_ZoomedDate > DateTime.MinValue)
			{
				CalendarDateItemStyle defaultDateStyle = new CalendarDateItemStyle();
				((CalendarLabelStyleTemplate)defaultDateStyle).ApplyStyle(this.m_Style._DayStyle);
				MonthCalendar month;
				Rectangle rect = this.GetDayRectangle(m_ZoomedDate, null, out month);
				if (!rect.IsEmpty)
				{
					if (rect.IntersectsWith(e.ClipRectangle))
					{
						CalendarSpecialDayStyle dateStyle = m_DayStyles[m_ZoomedDate];
						if (dateStyle == null)
							dateStyle = defaultDateStyle;

						rect.Inflate(-2, -2);
						m_ZoomedContentPainter.OnPaint(new DayContentPaintEventArgs(e.Graphics, e.ClipRectangle,
							m_ZoomedDate, rect, Shape.Classic, dateStyle, this.GetAllDateItems(m_ZoomedDate,
							month.Category, true)));
					}
				}
			}
			#endregion Zoomed painting
		}

		/// <summary>
		/// Steps run in a fixed order: base layout, cell size and font, month-relative rectangles,
		/// header squeeze, grid dimensions, month placement, a possible start-date shift that
		/// returns early, then header, footer, navigation, scroll area, buttons, day styles, the
		/// dimension event and Integral resizing. Later steps read values set by earlier ones.
		/// </summary>
		internal override void RecalcLayout(Graphics g)
		{
			#region Update layout elements

			if (this.m_MonthSelectorButton != null)
				this.m_MonthSelectorButton.Hide();
			base.RecalcLayout(g);

			// In Fill mode, or while a day is zoomed, the cell size is derived from the current
			// month grid rather than from font measurement alone.
			m_CellSize = GetCellSize(m_Style, g, m_SizeMode == CalendarSizeMode.Fill || m_ZoomedDate > DateTime.MinValue).ToSize();

			AdjustFontSize(g);

			int borderW = CalendarPainter.GetBorderWidth(m_Style._MonthStyle.BorderStyle);
			int backW = CalendarPainter.GetBorderWidth(m_Style._BackgroundStyle.BorderStyle);
			SizeF monthSize, weekDaySize;
			Size weekNumberSize;

			m_MonthHeaderRectangle = Rectangle.Empty;
			if (m_ShowMonthHeader)
			{
				// The header height is at least m_MonthHeaderHeight. For example, a header font 13
				// pixels high needs 17, which exceeds the default 16 and so becomes the height.
				m_MonthHeaderRectangle.Height = m_MonthHeaderHeight;

				// month header height needed
				SizeF mhsize = g.MeasureString("A", this.m_Style._MonthStyle.HeaderStyle.Font);
				int hheight = (int)mhsize.Height;
				hheight += 4; // borders 2 top + 2 bottom
				if (hheight > m_MonthHeaderRectangle.Height)
					m_MonthHeaderRectangle.Height = hheight;
			}

			// The days area is 7 cells wide and 6 cells high, with gaps only between cells. For
			// example, 20 by 18 cells with a gap of 1 give 146 by 113.
			m_DaysRectangle = new Rectangle(
				borderW + m_DayGap,
				m_MonthHeaderRectangle.Bottom + m_DayGap,
				7 * m_CellSize.Width + 6 * m_DayGap,
				6 * m_CellSize.Height + 5 * m_DayGap);
			// Without a month header, the days start below the month border instead.
			if (!m_ShowMonthHeader)
				m_DaysRectangle.Y += borderW;

			m_WholeMonthSelectRectangle = Rectangle.Empty;

			// calculate width needed for week numbers
			monthSize = g.MeasureString("48", this.m_Style._WeekNumberStyle.Font);
			weekNumberSize = monthSize.ToSize();

			m_WeekNumbersRectangle = new Rectangle(
				m_DaysRectangle.X,
				m_DaysRectangle.Y,
				weekNumberSize.Width,
				m_DaysRectangle.Height);
			m_WeekNumbersRectangle.Width += 4; // 2 for borders, 2 for inner space
			if (m_ShowWeekNumbers)
			{
				// When week numbers are shown, the days move right by the column width plus one
				// gap; otherwise the column gets zero width and can never be hit.
				m_DaysRectangle.X += m_WeekNumbersRectangle.Width + m_DayGap;
			}
			else
			{
				m_WeekNumbersRectangle.Width = 0;
			}

			// rectangle for week days heights
			weekDaySize = GetWeekDaySizeNeeded(m_Style, g);
			m_WeekDaysRectangle = new Rectangle(
				m_DaysRectangle.X,
				m_DaysRectangle.Y,
				m_DaysRectangle.Width,
				(int)Math.Ceiling(weekDaySize.Height));
			if (m_ShowWeekDays)
			{
				// The week-day row sits above the days, and the week numbers move down to line up
				// with the day rows. The corner cell exists only when both the week-day row and
				// the week numbers are shown.
				m_DaysRectangle.Y += m_WeekDaysRectangle.Height + m_DayGap;

				if (m_ShowWeekNumbers)
				{
					m_WeekNumbersRectangle.Y += m_WeekDaysRectangle.Height + m_DayGap;
					m_WholeMonthSelectRectangle = new Rectangle(
						m_WeekNumbersRectangle.X, m_WeekDaysRectangle.Y,
						m_WeekNumbersRectangle.Width, m_WeekDaysRectangle.Height);
				}
			}
			else
			{
				m_WeekDaysRectangle.Height = 0;
			}

			// month size
			m_MonthControlSize = new Size(
				m_DaysRectangle.Right + m_DayGap + borderW,
				m_DaysRectangle.Bottom + m_DayGap + borderW);

			// The month header spans the full month width, and its text area starts out equal to
			// it.
			m_MonthHeaderRectangle.Width = m_MonthControlSize.Width;
			m_MonthHeaderTextRectangle = m_MonthHeaderRectangle;

			this.m_MonthSelectorButtonRectangle = Rectangle.Empty;
			// When a month selector button exists, it is fitted into the near end of the month
			// header.
			if (this.m_MonthSelectorButton != null)
				this.m_MonthSelectorButtonRectangle = FitButtonToRectangle(this.m_MonthSelectorButton, m_MonthHeaderRectangle, StringAlignment.Near);

			#endregion Update layout elements

			// If the control is too short, the header shrinks to whatever remains after one month
			// row, the footer, the padding and the gaps, but never below 0. For example, Height
			// 160, month 120, footer 20, gap 4 and padding 2 leave a header of 8.
			int headerHeight = m_ShowHeader ? m_HeaderHeight : 0;
			int footerHeight = m_ShowFooter ? m_FooterHeight : 0;
			if (headerHeight > 0)
				if (this.Height < this.m_MonthControlSize.Height +
					(headerHeight == 0 ? 0 : headerHeight + m_Gap) +
					(footerHeight == 0 ? 0 : footerHeight + m_Gap) + 2 * m_Padding)
				{
					headerHeight = this.Height - (m_MonthControlSize.Height +
						(footerHeight == 0 ? 0 : footerHeight + m_Gap) + 2 * m_Padding + m_Gap);
					if (headerHeight < 0)
						headerHeight = 0;
				}

			#region Calculate month calendar layout

			Size calendarSize = new Size();
			// The usable width and height exclude the padding and the background border on both
			// sides, as well as any header and footer with their gaps.
			int width = this.Width - 2 * m_Padding - 2 * backW;
			// - 2*backW because of borders
			int height = this.Height - 2 * m_Padding - (headerHeight == 0 ? 0 : headerHeight + m_Gap) -
				(footerHeight == 0 ? 0 : footerHeight + m_Gap) - 2 * backW;
			// SCROLLBAR_SIZE pixels of width are reserved for the navigation control.
			if (m_NavigationMode != CalendarNavigationMode.None)
				width -= SCROLLBAR_SIZE; // reserved for navigation control

			Point start = new Point();

			start.X = backW + m_Padding;
			// offset from the left border of the background and the starting point
			start.Y = backW + m_Padding + (headerHeight == 0 ? 0 : headerHeight + m_Gap);

			// Fill mode and zoom keep the current dimensions. Otherwise the count is how many
			// months fit, each with one gap. For example, width 400, gap 4 and month width 150
			// give floor(404 / 154) = 2 columns.
			if (m_SizeMode == CalendarSizeMode.Fill || m_ZoomedDate > DateTime.MinValue)
				calendarSize = this.m_Dimensions;
			else
			{
				calendarSize.Width = (int)Math.Floor((decimal)(width + this.m_Gap) / (this.m_MonthControlSize.Width + this.m_Gap));
				calendarSize.Height = (int)Math.Floor((decimal)(height + this.m_Gap) / (this.m_MonthControlSize.Height + m_Gap));
			}

			// Center mode shifts the grid right by half of the unused width. While zoomed, it
			// shifts back by half of the extra zoomed width.
			if (m_SizeMode == CalendarSizeMode.Center)
			{
				start.X += (width - calendarSize.Width * m_MonthControlSize.Width - (calendarSize.Width - 1) * m_Gap) / 2;
				if (m_ZoomedDate > DateTime.MinValue)
					start.X -= (m_ZoomedSize.Width - m_CellSize.Width) / 2;
			}

			// At least one month is always laid out in each direction. When not even one column
			// fits, the grid starts at the left edge.
			if (calendarSize.Width < 1)
			{
				calendarSize.Width = 1;
				start.X = backW + m_Padding;
			}
			if (calendarSize.Height < 1)
				calendarSize.Height = 1;
			#endregion Calculate month calendar layout

			m_MonthText.Replace("yyyy", "");

			// calculate row/column of zoomed cell
			int zoomCol = int.MaxValue, zoomRow = int.MaxValue, zoomVerticalIndex = -1, zoomHorizontalIndex = -1;
			// The zoomed date's month is counted from m_StartDate and clamped to the first or last
			// grid slot. When clamped, the month that is built is moved one step toward the zoomed
			// date, so that the date is treated as a trailing day of the neighbouring month. The
			// defaults int.MaxValue and -1 match no slot when nothing is zoomed.
			if (m_ZoomedDate > DateTime.MinValue)
			{
				int monthFromStart = (m_ZoomedDate.Year - m_StartDate.Year) * 12 + m_ZoomedDate.Month - m_StartDate.Month;
				DateTime zoomedMonth = m_ZoomedDate;
				if (monthFromStart < 0)
				{
					monthFromStart = 0;
					zoomedMonth = m_ZoomedDate.AddMonths(1);
				}
				if (monthFromStart >= calendarSize.Width * calendarSize.Height)
				{
					monthFromStart = calendarSize.Width * calendarSize.Height - 1;
					zoomedMonth = m_ZoomedDate.AddMonths(-1);
				}
				// The slot index becomes a grid row and column. For example, slot 5 in a grid 3
				// wide is row 1, column 2.
				zoomRow = Math.DivRem(monthFromStart, calendarSize.Width, out zoomCol);

				// calculate zoomed cell index in week
				bool showPrev = m_ShowTrailingDays && zoomCol == 0 && zoomRow == 0,
					showNext = m_ShowTrailingDays && zoomCol + 1 == calendarSize.Width && zoomRow + 1 == calendarSize.Height;

				MonthCalendar zoomedMonthCalendar = new MonthCalendar(zoomedMonth, showPrev, showNext, m_FirstDayOfWeek);
				// The days from the month's grid start give the zoomed cell position. For example,
				// 17 days is week row 2, weekday column 3.
				int zoomedDays = (int)(m_ZoomedDate - zoomedMonthCalendar.StartDate).TotalDays;
				zoomVerticalIndex = Math.DivRem(zoomedDays, 7, out zoomHorizontalIndex);
			}

			// Months are filled in row by row from m_StartDate, one month per slot. A month
			// starting after m_MaxDate is not added, though the loop still advances.
			DateTime monthStart = m_StartDate;
			for (int r = 0; r < calendarSize.Height; r++)
			{
				for (int c = 0; c < calendarSize.Width; c++)
				{
					Point p = new Point(start.X + c * m_MonthControlSize.Width + c * m_Gap,
						start.Y + r * m_MonthControlSize.Height + r * m_Gap);

					bool showPrev = m_ShowTrailingDays && c == 0 && r == 0,
						showNext = m_ShowTrailingDays && c == calendarSize.Width - 1 && r == calendarSize.Height - 1;

					MonthCalendar month = new MonthCalendar(monthStart, showPrev, showNext, m_FirstDayOfWeek);
					Rectangle rect = new Rectangle(new Point(p.X, p.Y), m_MonthControlSize);
					if (month.FirstDayOfMonth <= m_MaxDate)
					{
						m_MonthCalendars.Add(month);
						// The zoomed column and row grow by the extra zoomed size, and every month
						// to the right of or below them moves by the same amount.
						if (c == zoomCol)
						{
							month.ZoomedCellHorizontalIndex = zoomHorizontalIndex;
							rect.Width += m_ZoomedSize.Width - m_CellSize.Width;
						}
						if (r == zoomRow)
						{
							month.ZoomedCellVerticalIndex = zoomVerticalIndex;
							rect.Height += m_ZoomedSize.Height - m_CellSize.Height;
						}
						if (c > zoomCol)
							rect.X += m_ZoomedSize.Width - m_CellSize.Width;
						if (r > zoomRow)
							rect.Y += m_ZoomedSize.Height - m_CellSize.Height;

						month.Rectangle = rect;
						month.Invalidate += new InvalidationEventHandler(this.OnMonthInvalidate);
					}

					// Placement stops before AddMonths would step past DateTime.MaxValue, which
					// would throw.
					if (monthStart > DateTime.MaxValue.AddMonths(-2))
						break;
					monthStart = monthStart.AddMonths(1);
				}
				if (monthStart > DateTime.MaxValue.AddMonths(-2))
					break;
			}

			#region Check dimension if the start date is changed as to not exceed the m_MaxDate
			// If m_MaxDate left slots unfilled, the start moves back by that many months, stopping
			// before m_MinDate. MoveToDate then takes over and this pass returns early. For
			// example, 6 slots with only 4 months added moves the start back 2 months.
			int remainingCalendars = calendarSize.Width * calendarSize.Height - m_MonthCalendars.Count;
			if (remainingCalendars > 0)
			{
				DateTime firstMonth = new DateTime(m_StartDate.Year, m_StartDate.Month, 1);
				int months = 0;
				while (months < remainingCalendars)
				{
					months++;
					// Counting stops at the first step that would start before m_MinDate; that
					// step is undone.
					if (firstMonth.AddMonths(-months) < m_MinDate)
					{
						months--;
						break;
					}
				}
				if (months > 0)
				{
					firstMonth = firstMonth.AddMonths(-months);
					this.MoveToDate(firstMonth, ScrollingTimer.ScrollingDirection.None);
					return;
				}
			}
			#endregion Check dimension

			#region Header and footer layout
			m_HeaderRectangle = new Rectangle();
			m_HeaderTextAndImageRectangle = new Rectangle();
			if (m_ShowHeader)
			{
				m_HeaderRectangle.Y = m_Padding + backW;
				m_HeaderRectangle.Height = headerHeight;
				// A docked header spans from start X to the mirrored position on the right, and is
				// never narrower than one month. Otherwise it spans the full inner width.
				if (m_HeaderMode == CalendarHeaderMode.Docked)
				{
					m_HeaderRectangle.X = start.X;
					m_HeaderRectangle.Width = this.Width - 2 * start.X;
					if (m_HeaderRectangle.Width < m_MonthControlSize.Width)
						m_HeaderRectangle.Width = m_MonthControlSize.Width;
				}
				else
				{
					m_HeaderRectangle.X = m_Padding + backW;
					m_HeaderRectangle.Width = Width - 2 * m_Padding - 2 * backW;
				}
				m_HeaderTextAndImageRectangle = m_HeaderRectangle;

				m_HeaderMonthSelectorButtonRectangle = new Rectangle();
				// In month-selector header mode, the selector button takes the near end of the
				// header, and the text area starts after it.
				if (this.m_HeaderNavigationMode == CalendarHeaderNavigationMode.MonthSelector && this.m_ShowHeader)
				{
					m_HeaderMonthSelectorButtonRectangle = this.FitButtonToRectangle(this.m_HeaderMonthSelectorButton, m_HeaderRectangle, StringAlignment.Near);
					m_HeaderTextAndImageRectangle.Width -= this.m_HeaderMonthSelectorButtonRectangle.Width;
					m_HeaderTextAndImageRectangle.X += this.m_HeaderMonthSelectorButtonRectangle.Width;
				}
			}

			m_FooterRectangle = new Rectangle();
			m_TodayButtonRectangle = new Rectangle();
			if (m_ShowFooter)
			{
				m_FooterRectangle.Height = footerHeight;
				if (m_HeaderMode == CalendarHeaderMode.Docked)
				{
					m_FooterRectangle.X = start.X;
					// A docked footer goes one gap below the last month in the list, so at least
					// one month must have been added by this point.
					m_FooterRectangle.Y = ((MonthCalendar)this.m_MonthCalendars[m_MonthCalendars.Count - 1]).Rectangle.Bottom + m_Gap;
					m_FooterRectangle.Width = this.Width - 2 * start.X;
					if (m_FooterRectangle.Width < m_MonthControlSize.Width)
						m_FooterRectangle.Width = m_MonthControlSize.Width;
				}
				else
				{
					m_FooterRectangle.X = m_Padding + backW;
					m_FooterRectangle.Width = Width - 2 * m_Padding - 2 * backW;
					m_FooterRectangle.Y = Height - m_Padding - m_FooterRectangle.Height - backW;
				}
				// The footer is never placed higher than one month row plus the padding, border,
				// gap and header.
				if (m_FooterRectangle.Y < m_MonthControlSize.Height + m_Padding + backW + m_Gap + headerHeight)
					m_FooterRectangle.Y = m_MonthControlSize.Height + m_Padding + backW + m_Gap + headerHeight;

				if (m_FooterTextAsTodayButton)
				{
					string today;
					try
					{
						// m_FooterText is used as a format string with the current time, for
						// example "{0:d}". If it is not a valid format, the raw text is used
						// instead.
						today = String.Format(m_FooterText, DateTime.Now);
					}
					catch (FormatException)
					{
						today = m_FooterText;
					}
					// The today button is the text measured with wrapping at the footer width. It
					// is centred vertically and placed horizontally by the footer alignment, with
					// a 2-pixel inset at the near and far edges.
					Size todaySize = g.MeasureString(today, m_Style.FooterStyle.Font, m_FooterRectangle.Width).ToSize();
					Point p = m_FooterRectangle.Location;
					p.Y += (m_FooterRectangle.Height - todaySize.Height) / 2;
					switch (m_Style.FooterStyle.TextAlign)
					{
						case StringAlignment.Near:
							p.X += 2;
							break;
						case StringAlignment.Far:
							p.X += m_FooterRectangle.Width - 2 - todaySize.Width;
							break;
						case StringAlignment.Center:
							p.X += (m_FooterRectangle.Width - todaySize.Width) / 2;
							break;
					}
					m_TodayButtonRectangle = new Rectangle(p, todaySize);

					// A footer image on the same side as the text pushes the button away from that
					// edge by the image width.
					if (m_Style.FooterStyle.Image != null)
					{
						if (m_Style.FooterStyle.ImageAlign == CalendarHeaderImageAlignment.Left && m_Style.FooterStyle.TextAlign == StringAlignment.Near)
							m_TodayButtonRectangle.X += m_Style.FooterStyle.Image.Width;
						if (m_Style.FooterStyle.ImageAlign == CalendarHeaderImageAlignment.Right && m_Style.FooterStyle.TextAlign == StringAlignment.Far)
							m_TodayButtonRectangle.X -= m_Style.FooterStyle.Image.Width;
					}
				}
			}
			#endregion Footer and header layout

			#region Navigation control layout

			m_NavigationRectangle = new Rectangle();
			if (m_NavigationMode != CalendarNavigationMode.None)
			{
				// When docked, the navigation strip sits right of the rightmost month in the first
				// row and runs down to the bottom of the last month. The column is clamped to the
				// number of months that were added.
				if (this.m_HeaderMode == CalendarHeaderMode.Docked)
				{
					// navigation to the right of the most right month
					int col = calendarSize.Width;
					if (col > m_MonthCalendars.Count)
						col = m_MonthCalendars.Count;
					MonthCalendar mostRight = (MonthCalendar)m_MonthCalendars[col - 1];
					m_NavigationRectangle.X = mostRight.Rectangle.Right + m_Gap;
					m_NavigationRectangle.Y = mostRight.Rectangle.Top;
					m_NavigationRectangle.Width = SCROLLBAR_SIZE;
					m_NavigationRectangle.Height =
						((MonthCalendar)m_MonthCalendars[m_MonthCalendars.Count - 1]).Rectangle.Bottom -
						m_NavigationRectangle.Top;
				}
				else
				{
					// When not docked, the strip hugs the right edge and runs from below the
					// header to the footer top or the bottom border.
					m_NavigationRectangle.X = Width - SCROLLBAR_SIZE - m_Padding - backW;
					m_NavigationRectangle.Y = headerHeight + m_Padding + backW;
					m_NavigationRectangle.Width = SCROLLBAR_SIZE;
					int nav = m_ShowFooter ? m_FooterRectangle.Top : Height - m_Padding - backW;
					m_NavigationRectangle.Height = nav - m_NavigationRectangle.Y;
				}
			}
			#endregion Navigation control layout

			#region m_ScrollableArea layout

			// The scroll area runs from the header bottom, or the top border, to the footer top,
			// or the bottom border. Horizontally it runs from the left border to the navigation
			// strip, or to the right border when m_Navigation is null.
			Point scrollTopLeft = new Point(backW, headerHeight > 0 ? m_HeaderRectangle.Bottom : backW);
			Point scrollBottomRight = new Point(
				m_Navigation == null ? this.Width - backW : m_NavigationRectangle.X,
				footerHeight > 0 ? m_FooterRectangle.Y : Height - backW);
			m_ScrollableArea = new Rectangle(
				scrollTopLeft, new Size(scrollBottomRight.X - scrollTopLeft.X, scrollBottomRight.Y - scrollTopLeft.Y));

			#endregion m_ScrollableArea layout

			#region Button layout

			// calendar arrows
			Rectangle left = Rectangle.Empty, right = Rectangle.Empty;
			// The left arrow goes in the first month's header, on the side opposite its text. The
			// right arrow goes in the last month of the first row. It is positioned whenever the
			// left arrow exists, so the two are expected to exist together.
			if (this.m_LeftNavigationArrowButton != null)
			{
				// calculate position
				MonthCalendar month1 = (MonthCalendar)this.m_MonthCalendars[0];
				Rectangle header1 = this.GetRectangle(month1, this.m_MonthHeaderRectangle);
				StringAlignment align = (GetMonthStyle(month1.FirstDayOfMonth).HeaderStyle.TextAlign == StringAlignment.Near) ?
					StringAlignment.Far : StringAlignment.Near;
				left = FitButtonToRectangle(m_LeftNavigationArrowButton, header1, align);

				int monthNo = calendarSize.Width - 1;
				if (monthNo >= this.m_MonthCalendars.Count)
					monthNo = this.m_MonthCalendars.Count - 1;
				MonthCalendar month2 = (MonthCalendar)this.m_MonthCalendars[monthNo];
				header1 = GetRectangle(month2, this.m_MonthHeaderRectangle);
				if (month2.ZoomedCellHorizontalIndex >= 0)
					header1.Width += m_ZoomedSize.Width - m_CellSize.Width;
				align = GetMonthStyle(month2.FirstDayOfMonth).HeaderStyle.TextAlign == StringAlignment.Far ?
					StringAlignment.Near : StringAlignment.Far;
				right = FitButtonToRectangle(m_RightNavigationArrowButton, header1, align);

				// adjust if month caption start aligns left
				if (month1 == month2)
				{
					switch (this.m_Style._MonthStyle.HeaderStyle.TextAlign)
					{
						case StringAlignment.Near:
							left.X -= m_LeftNavigationArrowButton.Width + 2;
							break;
						case StringAlignment.Far:
							right.X += m_RightNavigationArrowButton.Width + 2;
							break;
					}
				}

				m_LeftNavigationArrowButton.Location = left.Location;
				m_RightNavigationArrowButton.Location = right.Location;
			}

			left = right = Rectangle.Empty;
			// The header arrows sit at both ends of the header. The text area loses two arrow
			// widths and moves right by one.
			if (m_HeaderLeftNavigationArrowButton != null)
			{
				Rectangle headerRect = this.m_HeaderRectangle;
				left = FitButtonToRectangle(m_HeaderLeftNavigationArrowButton, headerRect, StringAlignment.Near);
				right = FitButtonToRectangle(m_HeaderRightNavigationArrowButton, headerRect, StringAlignment.Far);

				this.m_HeaderLeftNavigationArrowButton.Location = left.Location;
				this.m_HeaderRightNavigationArrowButton.Location = right.Location;

				this.m_HeaderTextAndImageRectangle.Width -= 2 * m_HeaderLeftNavigationArrowButton.Width;
				this.m_HeaderTextAndImageRectangle.X += this.m_HeaderLeftNavigationArrowButton.Width;
			}

			// month & years selector
			if (m_HeaderNavigationMode == CalendarHeaderNavigationMode.MonthSelector)
				this.m_HeaderMonthSelectorButton =
					this.InitMonthSelector(null, this.m_HeaderMonthSelectorButton, m_HeaderMonthSelectorButtonRectangle);


			// navigation layout
			if (m_NavigationMode != CalendarNavigationMode.None)
			{
				// The navigation control takes the strip's bounds. A large change scrolls a full
				// page of months and a small change scrolls one row; for example, a 3 by 2 grid
				// gives 6 and 3.
				m_Navigation.Control.Location = m_NavigationRectangle.Location;
				m_Navigation.Control.Size = m_NavigationRectangle.Size;
				m_Navigation.LargeChange = calendarSize.Height * calendarSize.Width;
				m_Navigation.SmallChange = calendarSize.Width;
			}
			#endregion Button layout

			// Day styles and inner controls are refreshed only once every rectangle has been set,
			// and then the whole control is redrawn.
			RecalcDayStyles();
			UpdateInnerControls(g);

			Invalidate();

			// OnDimensionChanged is raised only when the grid size actually changes.
			if (m_Dimensions != calendarSize)
			{
				m_Dimensions = calendarSize;
				OnDimensionChanged();
			}

			// Integral mode resizes the control to fit the grid exactly. For example, 2 months 150
			// wide, gap 4, padding 2, border 1 and a 17-pixel navigation strip give 2 + 4 + 304 +
			// 21 = 331. Size is assigned only when it differs, so a pass that already fits ends
			// here.
			if (m_SizeMode == CalendarSizeMode.Integral && m_ZoomedDate == DateTime.MinValue)
			{
				Size requiredSize = new Size();
				requiredSize.Width = 2 * backW + 2 * m_Padding +
					this.m_MonthControlSize.Width * m_Dimensions.Width + m_Gap * (m_Dimensions.Width - 1) +
					(m_NavigationMode == CalendarNavigationMode.None ? 0 : SCROLLBAR_SIZE + m_Gap);
				if (m_ZoomedDate > DateTime.MinValue)
					requiredSize.Width += m_ZoomedSize.Width - m_CellSize.Width;
				MonthCalendar month = ((MonthCalendar)m_MonthCalendars[m_MonthCalendars.Count - 1]);
				requiredSize.Height = month.Rectangle.Bottom + (footerHeight > 0 ? footerHeight + m_Gap : 0) +
					backW + m_Padding;
				if (this.Size != requiredSize)
					this.Size = requiredSize;
			}
		}

		// Internal Methods (4) 

		internal override SizeF GetCellSize(CalendarStyleBase style, Graphics graphics, bool fillMode)
		{
			#region size according to width

			// The result starts from the base cell size. In fill mode, the total width and height
			// of the grid's cells are shared out again after subtracting the week numbers,
			// headers, week-day row and gaps. While zoomed, zoomAdd takes one cell off each count.
			SizeF cellSize = base.GetCellSize(style, graphics, fillMode);

			if (fillMode)
			{
				#region Available width

				int zoomAdd = m_ZoomedDate > DateTime.MinValue ? 1 : 0;

				float width = (m_Dimensions.Width * 7 - zoomAdd) * cellSize.Width; // all days of all months

				// subtract size needed for week numbers
				if (m_ShowWeekNumbers)
				{
					// For example, 2 months with 20-pixel cells give 280. Subtracting two 14-pixel
					// week-number columns and two gaps leaves 250, and 250 / 14 gives cells about
					// 17.9 wide. The sample width here is measured in the week-day font.
					float minNeededWidth = graphics.MeasureString("38", style._WeekDayStyle.Font).Width; // min needed width for week numbers
					width -= m_Dimensions.Width * (int)Math.Ceiling(minNeededWidth); // total remaining width
					width -= m_Dimensions.Width * m_DayGap; // margin
				}

				cellSize.Width = width / (7 * m_Dimensions.Width - zoomAdd);
				#endregion Available width

				#region Available height

				float height = (m_Dimensions.Height * 6 - zoomAdd) * cellSize.Height; // all weeks of all calendars

				if (m_ShowHeader)
					height -= m_HeaderHeight + m_Gap;

				if (m_ShowMonthHeader)
				{
					height -= m_Dimensions.Height * m_MonthHeaderHeight; // subtract month heights heights
					height -= m_Dimensions.Height * m_DayGap; // margins
				}

				if (m_ShowWeekDays)
				{
					// The height of the week-day row is the tallest abbreviated day name in the
					// current culture, rounded up.
					string[] weekDayNames = CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedDayNames;
					int maxHeight = 0;
					foreach (string name in weekDayNames)
					{
						SizeF size = graphics.MeasureString(name, style._WeekDayStyle.Font);
						if (size.Height > maxHeight)
							maxHeight = (int)Math.Ceiling(size.Height);
					}

					height -= m_Dimensions.Height * maxHeight; // week day heights
					height -= m_Dimensions.Height * m_DayGap; // margins
				}
				cellSize.Height = height / (6 * m_Dimensions.Height - zoomAdd);
				#endregion Available height
			}
			else
			// only minimal cell width and height set, otherwise default size
			{
				// Outside fill mode, the cell height is raised to at least the height of the
				// week-number text. The 4-pixel allowance is removed before the comparison and
				// added back afterwards. For example, 16 gives an inner height of 12; text 15 high
				// raises it to 15, and the result is 19.
				cellSize.Width -= 4;
				cellSize.Height -= 4; // 2 for borders, 2 for space around
				if (m_ShowWeekNumbers) // increase in height has no meaning for month and week cell width
				{
					// estimate size for week numbers
					SizeF weekNumberSize = graphics.MeasureString("48", style._WeekNumberStyle.Font);
					if (cellSize.Height < weekNumberSize.Height)
					{
						cellSize.Height = (float)Math.Ceiling(weekNumberSize.Height);
					}
				}
				cellSize.Width += 4;
				cellSize.Height += 4; // 2 for borders, 2 for space around
			}
			// A very small fill area can give negative sizes, which are clamped to 0.
			if (cellSize.Width < 0)
				cellSize.Width = 0;
			if (cellSize.Height < 0)
				cellSize.Height = 0;

			return cellSize;

			#endregion size according to width
		}

		/// <summary>
		/// Maps a point to a day in the month's 7 by 6 grid, where the date is StartDate plus the
		/// column plus 7 times the row. A point outside the cells, or on a trailing day the month
		/// does not show, returns DateTime.MinValue.
		/// </summary>
		internal override DateTime GetDateAtPoint(MonthCalendar month, int x, int y, CalendarStyleBase style, Graphics graphics)
		{
			Rectangle rect = GetRectangle(month, m_DaysRectangle);
			int col = GetColumnIndex(month, rect, x);
			if (col < 0)
				return DateTime.MinValue;
			int row = GetRowIndex(month, rect, y);
			if (row < 0)
				return DateTime.MinValue;
			DateTime date = month.StartDate.AddDays(col + 7 * row);

			if (date < month.FirstDayOfMonth && !month.ShowPrevMonthDays)
				return DateTime.MinValue;
			if (date >= month.FirstDayOfMonth.AddMonths(1) && !month.ShowNextMonthDays)
				return DateTime.MinValue;

			return date;
		}

		/// <summary>
		/// Column boundaries are accumulated from left to right, using the zoomed width for the
		/// zoomed column and adding a gap after each column. The first boundary beyond x ends the
		/// walk. For example, with X 10, cells 20 wide and a gap of 1, x 52 gives boundaries 31, 52
		/// and 73, so column 2. A point left of the rectangle, or past the last boundary, gives -1.
		/// </summary>
		private int GetColumnIndex(MonthCalendar month, Rectangle rect, int x)
		{
			int start = rect.X;
			int col = 0;
			do
			{
				if (month.ZoomedCellHorizontalIndex == col)
					start += m_ZoomedSize.Width;
				else
					start += m_CellSize.Width;
				start += m_DayGap;
				if (x < start)
					break;
				col++;
			} while (col < 7);
			if (x < rect.X || x > start)
				return -1;

			return col;
		}

		/// <summary>
		/// Works like GetColumnIndex, but on the 6 rows, using the zoomed height for the zoomed
		/// row.
		/// </summary>
		private int GetRowIndex(MonthCalendar month, Rectangle rect, int y)
		{
			int start = rect.Y;
			int row = 0;
			do
			{
				if (month.ZoomedCellVerticalIndex == row)
					start += m_ZoomedSize.Height;
				else
					start += m_CellSize.Height;
				start += m_DayGap;
				if (y < start)
					break;
				row++;
			} while (row < 6);
			if (y < rect.Y || y > start)
				return -1;

			return row;
		}

		/// <summary>
		/// Searches the months in list order and returns the cell in the first month whose visible
		/// range holds the date, setting monthCalendar to that month. When no month shows the date,
		/// it returns Rectangle.Empty with monthCalendar null.
		/// </summary>
		internal override Rectangle GetDayRectangle(DateTime date, RosterCategory category, out MonthCalendar monthCalendar)
		{
			monthCalendar = null;
			foreach (MonthCalendar month in m_MonthCalendars)
			{
				DateTime first = month.ShowPrevMonthDays ? month.StartDate : month.FirstDayOfMonth;
				DateTime last = month.LastVisibleDate;

				if (date >= first && date <= last)
				{
					Rectangle calendarDays = GetRectangle(month, m_DaysRectangle);
					calendarDays.Size = this.m_CellSize;

					// day column and row
					TimeSpan span = date - month.StartDate;
					int row, col;
					// Days since the grid start give the row and column. For example, 16 days is
					// row 2, column 2, offset by two cells plus two gaps on each axis.
					row = Math.DivRem(span.Days, 7, out col);
					calendarDays.Y += calendarDays.Height * row + row * m_DayGap;
					calendarDays.X += calendarDays.Width * col + col * m_DayGap;

					// increase size for zoomed cell
					if (m_ZoomedDate != DateTime.MinValue)
					{
						// Only in the month holding the zoomed cell, the zoomed column and row
						// take the zoomed size, and cells after them shift by the extra amount.
						if (month.ZoomedCellHorizontalIndex >= 0)
						{
							if (col == month.ZoomedCellHorizontalIndex)
								calendarDays.Width = m_ZoomedSize.Width;
							else if (col > month.ZoomedCellHorizontalIndex)
								calendarDays.X += m_ZoomedSize.Width - m_CellSize.Width;
						}
						if (month.ZoomedCellVerticalIndex >= 0)
						{
							if (row == month.ZoomedCellVerticalIndex)
								calendarDays.Height = m_ZoomedSize.Height;
							else if (row > month.ZoomedCellVerticalIndex)
								calendarDays.Y += m_ZoomedSize.Height - m_CellSize.Height;
						}
					}

					monthCalendar = month;
					return calendarDays;
				}
			}
			return Rectangle.Empty;
		}
		#endregion Methods 

		#region Properties (16) 

		/// <summary>
		/// Returns the number of month calendars displayed horizontally and vertically
		/// </summary>
		[Category("Appearance"), Description("Returns the number of month calendars displayed horizontally and vertically")]
		public Size CalendarDimensions
		{
			get
			{
				return this.m_Dimensions;
			}
			// In Integral and Center modes, the control is resized to fit the requested grid, and
			// the layout derives the dimensions from that size. Fill mode stores the dimensions
			// directly and lays out again.
			set
			{
				switch (this.m_SizeMode)
				{
					case CalendarSizeMode.Integral:
					case CalendarSizeMode.Center:
						this.Size = GetSize(value.Width, value.Height);
						break;
					case CalendarSizeMode.Fill:
						this.m_Dimensions = value;
						this.RecalcLayout();
						break;
				}
			}
		}

		/// <summary>
		/// Gets or sets the Style for the control.
		/// </summary>
		[Category("Appearance"), Description(
			"Gets or sets the Style for the control.")]
		public new RichCalendarStyle Style
		{
			get
			{
				return (RichCalendarStyle)m_Style;
			}
			set
			{
				// The style is applied through SetNewStyle; the getter casts m_Style back to
				// RichCalendarStyle.
				SetNewStyle(value);
			}
		}

		/// <summary>
		/// Gets or sets whether the week numbers are shown.
		/// </summary>
		[DefaultValue(true)]
		[Category("Appearance"), Description(
			"Gets or sets whether the week numbers are shown.")]
		public bool ShowWeekNumbers
		{
			get { return this.m_ShowWeekNumbers; }
			set
			{
				// Changing the flag moves the days area and the corner cell, so the layout is
				// rebuilt.
				this.m_ShowWeekNumbers = value;
				this.RecalcLayout();
			}
		}

		/// <summary>
		/// Gets or sets whether the month calendar header is shown.
		/// </summary>


		[Category("Appearance"), Description(
			"Gets or sets whether the month calendar header is shown.")]
		[DefaultValue(true)]
		public bool ShowMonthHeader
		{
			get { return m_ShowMonthHeader; }
			set
			{
				m_ShowMonthHeader = value;
				// Navigation is initialised again before the layout is rebuilt.
				this.InitNavigation();
				RecalcLayout();
			}
		}

		/// <summary>
		/// Gets or sets the month header height.
		/// </summary>
		[DefaultValue(16), Description(
			"Gets or sets the month header height.")]
		[Category("Appearance")]
		public int MonthHeaderHeight
		{
			get { return m_MonthHeaderHeight; }
			set
			{
				// This is a lower bound only; RecalcLayout uses a taller header when the header
				// font needs more.
				m_MonthHeaderHeight = value;
				RecalcLayout();
			}
		}

		/// <summary>
		/// Gets or sets whether the abbreviations of week days are shown.
		/// </summary>
		[Category("Appearance"), Description(
			"Gets or sets whether the abbreviations of week days are shown.")]
		[DefaultValue(true)]
		public bool ShowWeekDays
		{
			get { return m_ShowWeekDays; }
			set
			{
				m_ShowWeekDays = value;
				RecalcLayout();
			}
		}

		/// <summary>
		/// Defines the position of calendar header and footer.
		/// </summary>
		[DefaultValue(CalendarHeaderMode.Docked),
		Description("Defines the position of calendar header and footer."),
		Category("Appearance")]
		public CalendarHeaderMode HeaderMode
		{
			get { return m_HeaderMode; }
			set
			{
				// Controls where the header, footer and navigation strip are placed, so the layout
				// is rebuilt.
				m_HeaderMode = value;
				this.RecalcLayout();
			}
		}


		/// <summary>
		/// Gets or sets whether the trailing days are shown in the first and last month calendar.
		/// </summary>


		[Category("Appearance"), Description(
			"Gets or sets whether the trailing days are shown in the first and last month calendar."), DefaultValue(true)]
		public bool ShowTrailingDays
		{
			get { return m_ShowTrailingDays; }
			set
			{
				// Trailing days apply only to the first and last month slots, as set up in
				// RecalcLayout.
				m_ShowTrailingDays = value;
				RecalcLayout();
			}
		}

		/// <summary>
		/// Gets or sets the type of calendar header navigation.
		/// </summary>


		[DefaultValue(CalendarHeaderNavigationMode.None),
		Category("Appearance"), Description("Gets or sets the type of calendar header navigation.")]
		internal CalendarHeaderNavigationMode HeaderNavigationMode
		{
			get { return this.m_HeaderNavigationMode; }
			set
			{
				// Navigation is initialised again before the relayout, as with the other
				// navigation settings.
				this.m_HeaderNavigationMode = value;
				this.InitNavigation();
				this.RecalcLayout();
			}
		}

		/// <summary>
		/// Gets or sets the type of month header navigation.
		/// </summary>
		[Category("Appearance"), Description("Gets or sets the type of month header navigation."),
		DefaultValue(CalendarHeaderNavigationMode.MonthSelector)]
		public CalendarHeaderNavigationMode MonthHeaderNavigationMode
		{
			get { return this.m_MonthHeaderNavigationMode; }
			set
			{
				this.m_MonthHeaderNavigationMode = value;
				this.InitNavigation();
				this.RecalcLayout();
			}
		}

		/// <summary>
		/// The space between days.
		/// </summary>
		[Category("Appearance"), Description("The space between days.")]
		[DefaultValue(1)]
		public int DayGap
		{
			// Reads and writes _DayGap directly; the setter does not call RecalcLayout.
			get { return this._DayGap; }
			set { this._DayGap = value; }
		}

		/// <summary>
		/// Collection of month ranges with the special style.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Description("Collection of month ranges with the special style."), Category("Appearance")]
		public CalendarMonthRangeCollection MonthRanges { get { return m_MonthRanges; } }

		/// <summary>
		/// Collection of MonthRange styles.
		/// </summary>
		[Category("Appearance"), Description("Collection of MonthRange styles."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarMonthRangeStyleCollection MonthRangeStyles { get { return m_MonthRangeStyles; } }

		/// <summary>
		/// The way the calendar behaves when resized.
		/// </summary>
		[Category("Behavior"), Description("The way the calendar behaves when resized."),
		DefaultValue(CalendarSizeMode.Center)]
		public CalendarSizeMode SizeMode
		{
			get { return m_SizeMode; }
			set
			{
				// Fill, Center and Integral take different paths in RecalcLayout, so changing the
				// mode lays the control out again.
				m_SizeMode = value;
				RecalcLayout();
			}
		}

		#endregion Properties 
	}
}
