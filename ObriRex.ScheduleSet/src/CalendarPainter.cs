/*
 * Static GDI+ painting routines for a month calendar: backgrounds, month headers with an optional
 * image, the weekday row, week numbers, the day grid with special-day styles and marks, the
 * control header and footer, and the today marker. Callers pass in the rectangles, cell sizes,
 * styles and theme. Each method fills areas through AreaPainter.PaintRectangle, shifts text and
 * mark colors by the theme's hue shift and saturation through AlterColor, and draws text with a
 * brush it creates and disposes. Emphasis comes from HighlightColor, which scales brightness and
 * saturation by a ratio. Day cells are located through CalculateRectangle, which turns a cell
 * index into a rectangle and allows for one optionally zoomed row and column.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using ObriRex.ScheduleSet.Calendars.Common;
using System.Globalization;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// Handles special drawing requirements.
	/// </summary>
	internal class CalendarPainter
	{
		const int BORDER_SIZE = 2;

		#region Background

		/// <summary>
		/// Fills the area with the style's fill, border and theme colors, then stretches any
		/// background image over the interior.
		/// </summary>
		public static void OnPaintBackground(CalendarBackgroundStyleBase style,
			Rectangle rectangle, Graphics graphics, ThemeStyle theme, Shape shape)
		{
			Common.Common.AreaPainter.PaintRectangle(graphics, rectangle, shape, style.FillStyle, style.BackColor,
				style.FadeColor, style.BorderStyle, style.BorderColor, theme.Saturation, theme.HueShift);
			if (style.BackgroundImage != null)
			{
				// The image is inset by the border width (0, 1 or 2 from GetBorderWidth) on every
				// side so it does not cover the border just painted; rectangle is a struct
				// parameter, so the caller's value is unchanged.
				int borderWidth = GetBorderWidth(style.BorderStyle);
				rectangle.Inflate(-borderWidth, -borderWidth);
				graphics.DrawImage(style.BackgroundImage, rectangle);
			}
		}

		#endregion

		#region Month

		/// <summary>
		/// Same steps as OnPaintBackground but for one month, taking the area from month.Rectangle
		/// and the colors from the month style.
		/// </summary>
		public static void OnPaintMonthBackground(MonthCalendar month, CalendarMonthStyleBase style,
			Graphics graphics, ThemeStyle theme, Shape shape)
		{
			Rectangle rect = month.Rectangle;
			Common.Common.AreaPainter.PaintRectangle(graphics, rect, shape, style.FillStyle, style.BackColor,
				style.FadeColor, style.BorderStyle, style.BorderColor, theme.Saturation, theme.HueShift);
			if (style.BackgroundImage != null)
			{
				int borderWidth = GetBorderWidth(style.BorderStyle);
				rect.Inflate(-borderWidth, -borderWidth);
				graphics.DrawImage(style.BackgroundImage, rect);
			}
		}

		/// <summary>
		/// Redraws the month outline as a solid border in the border color scaled by
		/// HighlightRatio/100, with a transparent flat fill so the month contents stay visible
		/// underneath.
		/// </summary>
		public static void OnPaintHighlightedBorder(MonthCalendar month, CalendarMonthStyleBase style,
			Graphics graphics, ThemeStyle theme, Shape shape)
		{
			Rectangle rect = month.Rectangle;
			Color borderColor = HighlightColor(style.BorderColor, (float)month.HighlightRatio / 100f);
			// With no border configured the outline fades in instead: alpha grows by 7 per point
			// above 100, so a ratio of 120 gives 140, and from 137 upward it is clamped to fully
			// opaque.
			if (style.BorderStyle == BorderStyle.None)
			{
				int alpha = (month.HighlightRatio - 100) * 7;
				if (alpha > 255)
					alpha = 255;

				borderColor = Color.FromArgb(alpha, borderColor);
			}
			// PaintRectangle takes saturation before hue shift, while AlterColor takes hue shift
			// first; keep that order when adding calls.
			Common.Common.AreaPainter.PaintRectangle(graphics, rect, shape, FillStyle.Flat,
				Color.Transparent, Color.Transparent, BorderStyle.Solid, borderColor,
				theme.Saturation, theme.HueShift);
		}

		/// <summary>
		/// Paints one month's title bar: highlighted fill, an optional image at the left or right
		/// edge, then the header string centered vertically in what is left of availableRectangle.
		/// </summary>
		public static void OnPaintMonthHeader(MonthCalendar month, string monthText, CalendarMonthStyleBase monthStyle,
			Rectangle headerRectangle, Rectangle availableRectangle, Graphics graphics, ThemeStyle theme, Shape shape)
		{
			// A header with no width or height has nothing to paint, so the method returns before
			// creating any brush.
			if (headerRectangle.Width <= 0 || headerRectangle.Height <= 0)
				return;

			// Text and image stay inside the header border: the vertical extent loses the border
			// width at both top and bottom, e.g. 2 px each for Double.
			int borderWidth = GetBorderWidth(monthStyle.HeaderStyle.BorderStyle);
			availableRectangle.Y += borderWidth;
			availableRectangle.Height -= 2 * borderWidth;

			Color fadeColor = monthStyle.HeaderStyle.FadeColor;
			Color backColor = monthStyle.HeaderStyle.BackColor;
			Color foreColor = monthStyle.HeaderStyle.ForeColor;
			Color borderColor = monthStyle.HeaderStyle.BorderColor;
			// highlight colors
			backColor = HighlightColor(backColor, (float)month.HighlightRatio / 100);
			fadeColor = HighlightColor(fadeColor, (float)month.HighlightRatio / 100);
			foreColor = HighlightColor(foreColor, (float)month.HighlightRatio / 100);
			borderColor = HighlightColor(borderColor, (float)month.HighlightRatio / 100);
			// paint rectangle
			Common.Common.AreaPainter.PaintRectangle(graphics, headerRectangle, shape, monthStyle.HeaderStyle.FillStyle, backColor,
				fadeColor, monthStyle.HeaderStyle.BorderStyle, borderColor, theme.Saturation, theme.HueShift);

			if (monthStyle.HeaderStyle.Image != null)
			{
				#region Draw image

				// The image starts at the text area's corner at its natural size and is clipped to
				// that area, so an oversized image never spills out of the header.
				Rectangle imageRectangle = new Rectangle(availableRectangle.Location,
					monthStyle.HeaderStyle.Image.Size);
				imageRectangle.Intersect(availableRectangle);

				if (monthStyle.HeaderStyle.ImageAlign == CalendarHeaderImageAlignment.Right)
				{
					// Right alignment keeps a 2 px margin from the right edge; the text area gives
					// up room (image width plus 4 px) only when the text is also far-aligned,
					// since otherwise text and image sit at opposite ends.
					imageRectangle.X = availableRectangle.Right - imageRectangle.Width - 2;

					if (monthStyle.HeaderStyle.TextAlign == StringAlignment.Far)
						availableRectangle.Width -= imageRectangle.Width + 4;
				}
				else // left
				{
					imageRectangle.X += 2;

					// Left image with near-aligned text: e.g. a 16 px image moves the text start
					// right by 20 px and narrows the text area by 20 px.
					if (monthStyle.HeaderStyle.TextAlign == StringAlignment.Near)
					{
						availableRectangle.X += imageRectangle.Width + 4;
						availableRectangle.Width -= imageRectangle.Width + 4;
					}
				}

				// Centers the image vertically in the available height after the border inset.
				imageRectangle.Y += (availableRectangle.Height - imageRectangle.Height) / 2;

				graphics.DrawImage(monthStyle.HeaderStyle.Image, imageRectangle);

				#endregion
			}

			// The fill colors above are handed to PaintRectangle together with the theme's
			// saturation and hue shift; the text color is shifted here explicitly.
			foreColor = Common.Common.AreaPainter.AlterColor(foreColor, theme.HueShift, theme.Saturation);

			Brush textBrush = new SolidBrush(foreColor);
			StringFormat textFormat = new StringFormat();
			textFormat.Alignment = monthStyle.HeaderStyle.TextAlign;
			textFormat.LineAlignment = StringAlignment.Center;

			// draw label
			string textToDraw = month.GetHeaderString(monthText);
			graphics.DrawString(textToDraw, monthStyle.HeaderStyle.Font,
				textBrush, availableRectangle, textFormat);
			textBrush.Dispose();
		}

		#endregion

		/// <summary>
		/// Paints the row of weekday captions (or day numbers) above the grid, one cell per column,
		/// starting at startDate and stepping one day per column until the row's right edge is
		/// passed, then draws a separator line beneath it.
		/// </summary>
		public static void OnPaintWeekDays(CalendarWeekDayStyle weekDayStyle, Shape shape,
			int dayGap, CalendarDateItemStyleCollection dateItemStyles, Rectangle weekDaysRectangle,
			Size cellSize, Graphics graphics, DateTime activeDate, Rectangle emptyRectangle,
			DateTime startDate, bool showWeekDayNames, bool useSpecialWeekDayStyles, ThemeStyle theme,
			int zoomedCellIndex, int zoomedCellWidth)
		{
			#region Paint week days row

			// Captions are right-aligned, vertically centered and never wrap, matching the
			// day-number cells below.
			StringFormat textFormat = new StringFormat();
			textFormat.Alignment = StringAlignment.Far;
			textFormat.LineAlignment = StringAlignment.Center;
			textFormat.FormatFlags |= StringFormatFlags.NoWrap;

			#region Paint empty rectangle

			// emptyRectangle, when it has area, is filled in the weekday style so the space
			// outside the columns matches the row.
			if (emptyRectangle.Width > 0 && emptyRectangle.Height > 0)
				Common.Common.AreaPainter.PaintRectangle(graphics, emptyRectangle, shape, weekDayStyle.FillStyle,
					weekDayStyle.BackColor, weekDayStyle.FadeColor, weekDayStyle.BorderStyle,
					weekDayStyle.BorderColor, theme.Saturation, theme.HueShift);

			#endregion

			Rectangle dayNameRectangle = new Rectangle(weekDaysRectangle.X, weekDaysRectangle.Y,
				cellSize.Width, weekDaysRectangle.Height);

			if (dayNameRectangle.Height > weekDaysRectangle.Height)
				dayNameRectangle.Height = weekDaysRectangle.Height;

			// AbbreviatedDayNames is ordered like DayOfWeek, starting with Sunday at 0, so
			// currentDayValue indexes it directly.
			string[] weekDayNames = CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedDayNames;
			int dayNameMaxLength = weekDayStyle.WeekDayNameMaxLength;

			// Day index of the first column; the loop below wraps it back to 0 after 6 so it stays
			// a valid array index.
			int currentDayValue = (int)Enum.ToObject(typeof(DayOfWeek), startDate.DayOfWeek);
			while (currentDayValue > 6)
				currentDayValue -= 7;

			int index = 0;

			// index counts columns so the zoomed column (zoomedCellIndex) gets zoomedCellWidth; a
			// negative zoom index never matches.
			while (dayNameRectangle.Left < weekDaysRectangle.Right)
			{
				if (zoomedCellIndex == index)
					dayNameRectangle.Width = zoomedCellWidth;
				else
					dayNameRectangle.Width = cellSize.Width;

				// if we are the last day and are zoomed we can shrink whether we want to or not
				// we need to shrink to fit the calendar.
				if (dayNameRectangle.X + cellSize.Width > weekDaysRectangle.Right)
					dayNameRectangle.Width = weekDaysRectangle.Right - dayNameRectangle.X;

				Common.Common.AreaPainter.PaintRectangle(graphics, dayNameRectangle, shape, weekDayStyle.FillStyle,
					weekDayStyle.BackColor, weekDayStyle.FadeColor, weekDayStyle.BorderStyle, weekDayStyle.BorderColor,
					theme.Saturation, theme.HueShift);

				// With names shown, the abbreviated name is cut to WeekDayNameMaxLength
				// characters, e.g. a three-letter name with a maximum of 2 keeps its first two;
				// otherwise the column's calendar day number is drawn.
				string textToDraw = "";
				if (showWeekDayNames)
				{
					textToDraw = weekDayNames[currentDayValue];
					if (dayNameMaxLength < textToDraw.Length)
						textToDraw = textToDraw.Substring(0, dayNameMaxLength);
				}
				else
					textToDraw = startDate.Day.ToString();

				// The text rectangle is shifted 2 px left, so right-aligned text ends 2 px before
				// the cell's right edge.
				Rectangle r = dayNameRectangle;
				r.X -= 2;
				Color foreColor = Common.Common.AreaPainter.AlterColor(weekDayStyle.ForeColor, theme.HueShift, theme.Saturation);
				Brush textBrush = new SolidBrush(foreColor);

				graphics.DrawString(textToDraw, weekDayStyle.Font, textBrush, r, textFormat);
				textBrush.Dispose();

				#region Draw special day graphics

				// A weekday with a special style whose StyleName is found in dateItemStyles is
				// repainted through OnPaintSpecialDay with background, label and marks,
				// overdrawing the plain caption just drawn.
				if (useSpecialWeekDayStyles)
				{
					CalendarWeekDaySpecialStyle specialStyle = weekDayStyle.GetSpecialStyle(currentDayValue);
					if (specialStyle != null)
					{
						CalendarDateItemStyle dateItemStyle = dateItemStyles[specialStyle.StyleName];
						if (dateItemStyle != null)
						{
							OnPaintSpecialDay(textToDraw, weekDayStyle.Font, shape, dateItemStyle, weekDayStyle,
								dayNameRectangle, textFormat, graphics, false, true, true,
								true, theme);
						}
					}
				}

				#endregion

				// Advance by the width this column actually used plus the gap, and move the day
				// index and date forward in step.
				if (zoomedCellIndex == index)
					dayNameRectangle.X += zoomedCellWidth;
				else
					dayNameRectangle.X += cellSize.Width;
				dayNameRectangle.X += dayGap;
				currentDayValue++;
				if (currentDayValue > 6)
					currentDayValue = 0;
				startDate = startDate.AddDays(1);
				index++;
			}

			// Separator line along the row's bottom edge in the theme-shifted line color.
			Pen linePen = new Pen(Common.Common.AreaPainter.AlterColor(weekDayStyle.LineColor, theme.HueShift, theme.Saturation));
			graphics.DrawLine(linePen, weekDaysRectangle.X, weekDaysRectangle.Bottom, weekDaysRectangle.Right - 1, weekDaysRectangle.Bottom);
			linePen.Dispose();

			#endregion
		}

		/// <summary>
		/// Paints the week-number column as six stacked cells, each showing the current culture's
		/// week-of-year number, followed by a vertical line along the column's right edge.
		/// </summary>
		public static void OnPaintWeekNumbers(MonthCalendar month, CalendarStyleBase style, Shape shape,
			Rectangle weekNumbersRectangle, Size cellSize, int dayGap, DayOfWeek firstDayOfWeek, Graphics graphics,
			bool highlighted, DateTime activeDate, int zoomedCellHeight)
		{
			StringFormat textFormat = new StringFormat();
			textFormat.Alignment = StringAlignment.Far;
			textFormat.LineAlignment = StringAlignment.Center;

			// StartDate is the first day of the first grid row (see OnPaintDays), so adding 6
			// reaches that row's last day, which is the date numbered for the row.
			DateTime dateTimeOfYear = month.StartDate.AddDays(6);
			CultureInfo cultureInfo = CultureInfo.CurrentCulture;

			for (int i = 0; i < 6; i++)
			{
				// Week numbering follows the current culture's CalendarWeekRule but the caller's
				// firstDayOfWeek.
				int weekNumber = cultureInfo.Calendar.GetWeekOfYear(dateTimeOfYear,
					cultureInfo.DateTimeFormat.CalendarWeekRule, firstDayOfWeek);

				Color foreColor = style._WeekNumberStyle.ForeColor;
				Color backColor = style._WeekNumberStyle.BackColor;
				Color fadeColor = style._WeekNumberStyle.FadeColor;
				Color borderColor = style._WeekNumberStyle.BorderColor;

				foreColor = Common.Common.AreaPainter.AlterColor(foreColor, style.ThemeStyle.HueShift, style.ThemeStyle.Saturation);
				Brush foreBrush = new SolidBrush(foreColor);
				// Row i sits i cell heights plus i gaps below the top; e.g. height 20, gap 1 and i
				// = 2 give Y + 42.
				Rectangle itemRectangle = new Rectangle(weekNumbersRectangle.X, weekNumbersRectangle.Y + i * (cellSize.Height) + i * dayGap,
					weekNumbersRectangle.Width, cellSize.Height);
				// The zoomed row takes the extra height itself and pushes every later row down by
				// the same amount; a negative index means no row is zoomed.
				if (month.ZoomedCellVerticalIndex >= 0)
				{
					if (i == month.ZoomedCellVerticalIndex)
						itemRectangle.Height += zoomedCellHeight - cellSize.Height;
					else if (i > month.ZoomedCellVerticalIndex)
						itemRectangle.Y += zoomedCellHeight - cellSize.Height;
				}

				Common.Common.AreaPainter.PaintRectangle(graphics, itemRectangle, shape, style._WeekNumberStyle.FillStyle,
					backColor, fadeColor, style._WeekNumberStyle.BorderStyle, borderColor,
					style.ThemeStyle.Saturation, style.ThemeStyle.HueShift);

				string textToDraw = string.Format("{0}", weekNumber);

				// Shift left 2 px so right-aligned numbers clear the line drawn on the right edge.
				itemRectangle.X -= 2;
				graphics.DrawString(textToDraw, style._WeekNumberStyle.Font, foreBrush, itemRectangle, textFormat);

				dateTimeOfYear = dateTimeOfYear.AddDays(7);
				if (i == 3)
					dateTimeOfYear = dateTimeOfYear.AddDays(-6);

				foreBrush.Dispose();
			}

			Pen pen = new Pen(style._WeekNumberStyle.LineColor);
			graphics.DrawLine(pen, weekNumbersRectangle.Right, weekNumbersRectangle.Y, weekNumbersRectangle.Right,
				weekNumbersRectangle.Bottom - 1);
			pen.Dispose();
		}
		#region Days

		/// <summary>
		/// Maps a cell index counted from the first grid cell to its rectangle, filling rows of
		/// colCount cells left to right; returns Rectangle.Empty when colCount is zero or the index
		/// lies beyond the last row.
		/// </summary>
		private static Rectangle CalculateRectangle(int dateDiff, Rectangle daysRectangle,
			Size cellSize, int dayGap, Size zoomedCellSize, Shape shape, MonthCalendar month,
			int colCount, int rowCount)
		{
			if (colCount == 0) // error
				return Rectangle.Empty;

			Rectangle rectangleToReturn = new Rectangle();

			int columnNumber;
			// E.g. dateDiff 10 with 7 columns gives row 1, column 3, so X = daysRectangle.X + 3 *
			// (width + gap) and Y = daysRectangle.Y + 1 * (height + gap).
			int rowNumber = Math.DivRem(dateDiff, colCount, out columnNumber);
			// Indices from rowCount * colCount onward fall on a row that does not exist; callers
			// test for Empty and skip such cells.
			if (rowNumber + 1 > rowCount)
				return Rectangle.Empty;

			rectangleToReturn = new Rectangle(daysRectangle.X + columnNumber * cellSize.Width + columnNumber * dayGap,
				daysRectangle.Y + rowNumber * cellSize.Height + rowNumber * dayGap,
				cellSize.Width, cellSize.Height);

			// Columns right of the zoomed column shift by the extra zoomed width and the zoomed
			// column itself widens; rows follow the same rule vertically, and a negative index
			// disables zoom on that axis.
			if (month.ZoomedCellHorizontalIndex >= 0)
			{
				if (columnNumber > month.ZoomedCellHorizontalIndex)
					rectangleToReturn.X += zoomedCellSize.Width - cellSize.Width;
				if (columnNumber == month.ZoomedCellHorizontalIndex)
					rectangleToReturn.Width = zoomedCellSize.Width;
			}
			if (month.ZoomedCellVerticalIndex >= 0)
			{
				if (rowNumber > month.ZoomedCellVerticalIndex)
					rectangleToReturn.Y += zoomedCellSize.Height - cellSize.Height;
				if (rowNumber == month.ZoomedCellVerticalIndex)
					rectangleToReturn.Height = zoomedCellSize.Height;
			}
			return rectangleToReturn;
		}

		/// <summary>
		/// Draws a one-pixel vertical divider at the cell's right side: at Right - 2 for Solid or
		/// Double borders, at Right - 1 for None or Dot, and nothing for any other style.
		/// </summary>
		public static void OnPaintMonthDivider(Graphics graphics, BorderStyle borderStyle, Color borderColor, Rectangle dayRectangle)
		{
			switch (borderStyle)
			{
				case BorderStyle.None:
				case BorderStyle.Dot:
					Pen pen = new Pen(borderColor);
					graphics.DrawLine(pen, dayRectangle.Right - 1, dayRectangle.Top, dayRectangle.Right - 1, dayRectangle.Bottom - 1);
					pen.Dispose();
					return;
				case BorderStyle.Solid:
				case BorderStyle.Double:
					pen = new Pen(borderColor);
					graphics.DrawLine(pen, dayRectangle.Right - 2, dayRectangle.Top, dayRectangle.Right - 2, dayRectangle.Bottom - 1);
					pen.Dispose();
					return;
			}
		}

		/// <summary>
		/// Paints the day grid in three passes: every visible cell without a special style, then
		/// special days whose border matches the plain day border, then special days with their own
		/// border, so those borders land on top of neighbouring cells. backgroundOnly suppresses
		/// labels and marks but keeps the fills.
		/// </summary>
		public static void OnPaintDays(MonthCalendar month, CalendarStyleBase style, Font currentFont,
			Rectangle daysRectangle, Size cellSize, Size zoomedCellSize,
			int dayGap, Shape shape, DayStylesCollection dayStyles, Graphics graphics, bool highlighted,
			DateTime activeDate, int colCount, int rowCount, int daysToSkip, bool backgroundOnly)
		{
			#region Paint days within this month

			DateTime firstDayOfFirstPartialWeek = month.StartDate;
			// daysToSkip moves the first painted cell forward from StartDate; cell i then shows
			// dateOfCurrentMonth plus i days.
			DateTime dateOfCurrentMonth = firstDayOfFirstPartialWeek.AddDays(daysToSkip);

			DateTime tempDate = dateOfCurrentMonth;

			StringFormat textFormat = new StringFormat();
			textFormat.Alignment = StringAlignment.Far;
			textFormat.LineAlignment = StringAlignment.Center;
			textFormat.FormatFlags |= StringFormatFlags.NoWrap;

			// One cell per column and row, e.g. 7 x 6 = 42.
			int itemCount = colCount * rowCount;

			for (int i = 0; i < itemCount; i++)
			{
				// Days of this month always paint; leading and trailing days from neighbouring
				// months paint only when ShowPrevMonthDays or ShowNextMonthDays is set.
				if ((tempDate >= month.FirstDayOfMonth && tempDate < month.FirstDayOfNextMonth) ||
					(tempDate < month.FirstDayOfMonth && month.ShowPrevMonthDays) ||
					(tempDate >= month.FirstDayOfNextMonth && month.ShowNextMonthDays))
				{
					Rectangle rectangle = CalculateRectangle(i, daysRectangle, cellSize, dayGap, zoomedCellSize, shape,
						month, colCount, rowCount);

					if (rectangle == Rectangle.Empty)
						continue;

					// A cell matching activeDate gets fill, fade, border and text colors through
					// HighlightColor with the default ratio of 1.25.
					bool highlightedDay = tempDate == activeDate;
					// Cells that have a special day style in this month's category are left to the
					// special-day passes below.
					CalendarSpecialDayStyle dayStyle = dayStyles[month.Category, tempDate];
					if (dayStyle == null)
					{
						if (highlightedDay)
						{
							Common.Common.AreaPainter.PaintRectangle(graphics, rectangle, shape, style._DayStyle.FillStyle,
								HighlightColor(style._DayStyle.BackColor), HighlightColor(style._DayStyle.FadeColor),
								style._DayStyle.BorderStyle, HighlightColor(style._DayStyle.BorderColor), style.ThemeStyle.Saturation,
								style.ThemeStyle.HueShift);
						}
						else
						{
							Common.Common.AreaPainter.PaintRectangle(graphics, rectangle, shape, style._DayStyle.FillStyle,
								style._DayStyle.BackColor, style._DayStyle.FadeColor,
								style._DayStyle.BorderStyle, style._DayStyle.BorderColor, style.ThemeStyle.Saturation,
								style.ThemeStyle.HueShift);
						}

						if (!backgroundOnly)
						{
							Color foreColor = highlightedDay ? HighlightColor(style._DayStyle.ForeColor) : style._DayStyle.ForeColor;
							foreColor = Common.Common.AreaPainter.AlterColor(foreColor, style.ThemeStyle.HueShift, style.ThemeStyle.Saturation);

							Brush textBrush = new SolidBrush(foreColor);

							Rectangle r = rectangle;
							r.X -= 2;
							string textLabel = tempDate.Day.ToString();
							// An underlined font is replaced by a copy without underline, and
							// OnPaintUnderline draws the configured line style under the label
							// instead, measured with the original font.
							Font f = currentFont;
							if (currentFont.Underline)
							{
								FontStyle style2 = f.Style & ~FontStyle.Underline;
								f = new Font(f, style2);
								OnPaintUnderline(r, style._DayStyle.UnderlineStyle,
									Common.Common.AreaPainter.AlterColor(style._DayStyle.UnderlineColor, style.ThemeStyle.HueShift, style.ThemeStyle.Saturation),
									textLabel, currentFont, textFormat, graphics);
							}
							graphics.DrawString(textLabel, f, textBrush, r, textFormat);
							textBrush.Dispose();
						}
					}
				}

				tempDate = tempDate.AddDays(1);
			}
			#endregion

			#region Paint special days

			// The special-day passes cover the same dates the first pass can show: leading days
			// are cut off unless ShowPrevMonthDays, and the range ends at the next month unless
			// ShowNextMonthDays.
			DateTime beginDate = dateOfCurrentMonth;
			if (!month.ShowPrevMonthDays && month.FirstDayOfMonth > beginDate)
				beginDate = month.FirstDayOfMonth;

			DateTime endDate = month.ShowNextMonthDays
				? dateOfCurrentMonth.AddDays(itemCount)
				: month.FirstDayOfNextMonth;

			// special days
			foreach (DateTime date in dayStyles.GetDayStyles(month.Category).Keys)
			{
				if ((date >= beginDate) && (date < endDate))
				{
					CalendarSpecialDayStyle specialStyle = dayStyles[month.Category, date];
					if (specialStyle != null)
					{
						// Special days with a visible border that differs from the normal day
						// border are skipped here and painted by the second loop.
						if (specialStyle.BorderColor != Color.Transparent && specialStyle.BorderStyle != BorderStyle.None &&
							specialStyle.BorderColor != style._DayStyle.BorderColor)
						{
							continue;
						}

						// The day offset from the first painted cell is the same index i the first
						// pass used for this date.
						int dayNumber = (date - dateOfCurrentMonth).Days;
						Rectangle rectangle = CalculateRectangle(dayNumber, daysRectangle, cellSize, dayGap, zoomedCellSize, shape,
							month, colCount, rowCount);
						if (rectangle != Rectangle.Empty)
						{
							// Days outside the month use the trailing day style as the base that
							// OnPaintSpecialDay falls back to for text color and the bold repaint.
							CalendarLabelStyleTemplate originalStyle = style._DayStyle;
							if (date < month.FirstDayOfMonth || date >= month.FirstDayOfNextMonth)
								originalStyle = style._TrailingDayStyle;
							
							OnPaintSpecialDay(date.Day.ToString(), currentFont, shape, specialStyle, originalStyle, rectangle,
								textFormat, graphics, date == activeDate, !backgroundOnly, true,
								!backgroundOnly, style.ThemeStyle);
						}
					}
				}
			}

			// special days with special borders
			foreach (DateTime date in dayStyles.GetDayStyles(month.Category).Keys)
			{
				if ((date >= beginDate) && (date < endDate))
				{
					CalendarSpecialDayStyle specialStyle = dayStyles[month.Category, date];
					if (specialStyle != null)
					{
						// Only the deferred days: painted after every other cell so their distinct
						// border is not overpainted by a neighbour; these always use the normal
						// day style as base, even outside the month.
						if (specialStyle.BorderColor != Color.Transparent && specialStyle.BorderStyle != BorderStyle.None &&
							specialStyle.BorderColor != style._DayStyle.BorderColor)
						{
							int dayNumber = (date - dateOfCurrentMonth).Days;
							Rectangle rectangle = CalculateRectangle(dayNumber, daysRectangle, cellSize, dayGap, zoomedCellSize, shape,
								month, colCount, rowCount);
							if (rectangle != Rectangle.Empty)
							{
								OnPaintSpecialDay(date.Day.ToString(), currentFont, shape, specialStyle, style._DayStyle, rectangle,
									textFormat, graphics, date == activeDate, !backgroundOnly, true,
									!backgroundOnly, style.ThemeStyle);
							}
						}
					}
				}
			}

			#endregion
		}

		/// <summary>
		/// Paints one cell in a special style over a base style: optional base repaint, highlighted
		/// fill, label in the style's font flags, then cross, triangle, circle or corner mark.
		/// drawForeground, drawBackground and drawGraphics select which of these steps run.
		/// </summary>
		public static void OnPaintSpecialDay(string label, Font font, Shape shape, CalendarSpecialDayStyle style,
			CalendarLabelStyleTemplate originalStyle, Rectangle rect, StringFormat stringFormat,
			Graphics graphics, bool highlighted, bool drawForeground, bool drawBackground, bool drawGraphics,
			ThemeStyle theme)
		{
			Color foreColor = style.ForeColor;
			Color backColor = style.BackColor;
			Color fadeColor = style.FadeColor;
			Color borderColor = style.BorderColor;

			// A transparent fore color in the special style means the label inherits the base
			// style's text color.
			if (style.ForeColor == Color.Transparent)
				foreColor = originalStyle.ForeColor;

			if (drawForeground)
			{
				if (drawBackground)
				{
					// When the special style's boldness differs from the font, the cell is first
					// repainted in the base style so a label already drawn in the other weight, as
					// OnPaintWeekDays does before calling here, is covered.
					if (font.Bold != style.Bold)
						Common.Common.AreaPainter.PaintRectangle(graphics, rect, shape, originalStyle.FillStyle,
							originalStyle.BackColor, originalStyle.FadeColor, originalStyle.BorderStyle, originalStyle.BorderColor,
							theme.Saturation, theme.HueShift);
				}
			}

			// highlighted
			if (highlighted && style.DateEnabled)
			{
				// Highlighting applies only when the style's DateEnabled is set; otherwise the
				// special colors are used as they are.
				foreColor = HighlightColor(foreColor);
				backColor = HighlightColor(backColor);
				fadeColor = HighlightColor(fadeColor);
				borderColor = HighlightColor(borderColor);
			}

			if (drawBackground)
			{
				Common.Common.AreaPainter.PaintRectangle(graphics, rect, shape, style.FillStyle, backColor, fadeColor,
					style.BorderStyle, borderColor, theme.Saturation, theme.HueShift);
			}

			if (drawForeground)
			{
				foreColor = Common.Common.AreaPainter.AlterColor(foreColor, theme.HueShift, theme.Saturation);
				Brush textBrush = new SolidBrush(foreColor);

				// draw label

				rect.X -= 2;
				// Bold, italic and strikeout come from the special style, not from the passed
				// font; underline is drawn separately by OnPaintUnderline.
				FontStyle fs = FontStyle.Regular;
				if (style.Bold)
					fs |= FontStyle.Bold;
				if (style.Italic)
					fs |= FontStyle.Italic;
				if (style.Strikeout)
					fs |= FontStyle.Strikeout;

				Font localFont = new Font(font, fs);
				// underline (if any) with local or normal font
				if (style.Underlined)
				{
					OnPaintUnderline(rect, style.UnderlineStyle,
						Common.Common.AreaPainter.AlterColor(style.UnderlineColor, theme.HueShift, theme.Saturation),
						label, localFont, stringFormat, graphics);
				}
				graphics.DrawString(label, localFont, textBrush, rect, stringFormat);

				textBrush.Dispose();
			}
			if (drawGraphics)
			{
				// draw user-drawn stuff
				if (style.Cross && style.CrossColor != Color.Transparent)
				{
					// Each mark saves the smoothing mode, switches on antialiasing and restores it
					// afterwards so the caller's Graphics state is unchanged; mark colors get
					// alpha 180 after the theme shift.
					SmoothingMode mode = graphics.SmoothingMode;
					graphics.SmoothingMode = SmoothingMode.AntiAlias;
					Color drawColor = Color.FromArgb(180, Common.Common.AreaPainter.AlterColor(style.CrossColor, theme.HueShift, theme.Saturation));
					Pen drawPen = new Pen(drawColor, 2);
					// Two 2 px diagonals inset 4 px on the left, 2 px at the top, 1 px on the
					// right and 3 px at the bottom form the cross.
					graphics.DrawLine(drawPen, rect.Left + 4, rect.Top + 2, rect.Right - 1, rect.Bottom - 3);
					graphics.DrawLine(drawPen, rect.Left + 4, rect.Bottom - 3, rect.Right - 1, rect.Top + 2);
					graphics.SmoothingMode = mode;
				}
				if (style.Triangle && style.TriangleColor != Color.Transparent)
				{
					SmoothingMode mode = graphics.SmoothingMode;
					graphics.SmoothingMode = SmoothingMode.AntiAlias;
					// Radius is half the shorter side minus 3; e.g. a 24 x 18 cell gives 18 / 2 -
					// 3 = 6. The center sits 2 px right of and 1 px above the cell center.
					int radius = (rect.Width > rect.Height) ? rect.Height : rect.Width;
					radius = radius / 2 - 3;
					Point center = new Point(rect.X + rect.Width / 2 + 2, rect.Y + rect.Height / 2 - 1);
					// Apex at the top, then bottom right and bottom left; the fourth point repeats
					// the apex so DrawLines closes the outline.
					Point[] points = new Point[4];
					points[0] = new Point(center.X, center.Y - radius);
					points[1] = new Point(center.X + radius, center.Y + radius);
					points[2] = new Point(center.X - radius, center.Y + radius);
					points[3] = points[0];
					Color drawColor = Color.FromArgb(180, Common.Common.AreaPainter.AlterColor(style.TriangleColor, theme.HueShift, theme.Saturation));
					Pen drawPen = new Pen(drawColor, 2);
					graphics.DrawLines(drawPen, points);
					drawPen.Dispose();
					graphics.SmoothingMode = mode;
				}
				if (style.Circle && style.CircleColor != Color.Transparent)
				{
					SmoothingMode mode = graphics.SmoothingMode;
					graphics.SmoothingMode = SmoothingMode.AntiAlias;
					// Same radius and center as the triangle, so the circle's diameter is 2 *
					// radius.
					int radius = (rect.Width > rect.Height) ? rect.Height : rect.Width;
					radius = radius / 2 - 3;
					Point center = new Point(rect.X + rect.Width / 2 + 2, rect.Y + rect.Height / 2 - 1);
					Color drawColor = Color.FromArgb(180, Common.Common.AreaPainter.AlterColor(style.CircleColor, theme.HueShift, theme.Saturation));
					Pen drawPen = new Pen(drawColor, 2);
					graphics.DrawEllipse(drawPen, center.X - radius, center.Y - radius, 2 * radius, 2 * radius);
					drawPen.Dispose();
					graphics.SmoothingMode = mode;
				}
				if (style.Marked && style.MarkColor != Color.Transparent)
				{
					Brush markerBrush = new SolidBrush(Common.Common.AreaPainter.AlterColor(style.MarkColor, theme.HueShift, theme.Saturation));
					// A small filled triangle in the top-right corner, 5 px along each leg.
					Point[] markerPoints = new Point[3];
					markerPoints[0] = new Point(rect.Right - 4, rect.Top + 1);
					markerPoints[1] = new Point(rect.Right + 1, rect.Top + 1);
					markerPoints[2] = new Point(rect.Right + 1, rect.Top + 6);
					graphics.FillPolygon(markerBrush, markerPoints);
					markerBrush.Dispose();
				}
			}
		}

		/// <summary>
		/// Draws an underline of the given style beneath a label laid out in rect with
		/// stringFormat, working out where the text lands from its measured size.
		/// </summary>
		private static void OnPaintUnderline(Rectangle rect, UnderlineStyle style, Color color, string label, Font font,
			StringFormat stringFormat, Graphics graphics)
		{
			Pen linePen = new Pen(color, 1.0f);
			// Labels with fewer than two non-blank characters are measured as "11", so
			// single-digit days get the same underline width as two-digit ones.
			if (label.Trim().Length < 2) // no space allowed
				label = "11";
			SizeF size = graphics.MeasureString(label, font, rect.Width);
			RectangleF padded = new RectangleF();
			// The line is 2 px shorter than the measured text.
			padded.Width = size.Width - 2;

			// The horizontal start follows the text alignment; Far, also used for any other value,
			// ends the line near the right edge of rect.
			switch (stringFormat.Alignment)
			{
				case StringAlignment.Near:
					padded.X = rect.X + 2;
					break;
				case StringAlignment.Center:
					padded.X = rect.X + (rect.Width - size.Width) / 2.0f + 1;
					break;
				case StringAlignment.Far:
				default:
					padded.X = rect.Right - size.Width + 1;
					break;
			}

			// The line sits just under the text; for Center it is Top + text height + half the
			// spare height - 1, e.g. rect height 20 and text height 14 give Top + 14 + 3 - 1 = Top
			// + 16.
			switch (stringFormat.LineAlignment)
			{
				case StringAlignment.Near:
					padded.Y = rect.Top + size.Height - 1;
					break;
				case StringAlignment.Far:
					padded.Y = rect.Bottom - 2;
					break;
				case StringAlignment.Center:
				default:
					padded.Y = rect.Top + size.Height;
					padded.Y += (rect.Height - size.Height) / 2.0f - 1;
					break;
			}

			if (style == UnderlineStyle.Tilde)
			{
				// Tilde is a zigzag of 2 px segments alternating between 1 px above and 1 px below
				// the line; e.g. a width of 15 gives 7 segments covering 14 px.
				int halfWidth = ((int)padded.Width) / 2;
				bool hUp = true;
				System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
				for (int i = 0; i < halfWidth; i++)
				{
					if (hUp)
						path.AddLine(padded.Left + i * 2, padded.Top - 1, padded.Left + (i + 1) * 2, padded.Top + 1);
					else
						path.AddLine(padded.Left + i * 2, padded.Top + 1, padded.Left + (i + 1) * 2, padded.Top - 1);
					hUp = !hUp;
				}
				graphics.DrawPath(linePen, path);
				path.Dispose();
				path = null;
			}
			else
			{
				// Other styles draw one straight line, dashed or dotted when requested and solid
				// otherwise.
				if (style == UnderlineStyle.Dash)
					linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
				if (style == UnderlineStyle.Dot)
					linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
				graphics.DrawLine(linePen, padded.Left, padded.Top, padded.Right, padded.Top);
			}
			linePen.Dispose();
		}
		#endregion

		#region Footer/Header

		/// <summary>
		/// Paints the calendar's top header: a borderless fill, an optional image, the text, and a
		/// single bottom line instead of a full border.
		/// </summary>
		public static void OnPaintHeader(CalendarHeaderStyle style, string headerText,
			Rectangle headerRectangle, Rectangle textAndImageRectangle, Graphics graphics,
			ThemeStyle theme, Shape shape)
		{
			Common.Common.AreaPainter.PaintRectangle(graphics, headerRectangle, shape, style.FillStyle,
				style.BackColor, style.FadeColor, BorderStyle.None, Color.Transparent, theme.Saturation, theme.HueShift);

			#region Draw header image & move headerTextRectangle accordingly (if necessary)

			if (style.Image != null)
			{
				// adjust the width of the image rectangle based on the header rectangle
				Rectangle imageRectangle = new Rectangle(textAndImageRectangle.Location,
					style.Image.Size);
				// Unlike the month header, the image is clipped to the whole header and centered
				// on its full height.
				imageRectangle.Intersect(headerRectangle);

				if (style.ImageAlign == CalendarHeaderImageAlignment.Right)
				{
					imageRectangle.X = textAndImageRectangle.Right - imageRectangle.Width - 2;

					if (style.TextAlign == StringAlignment.Far)
						textAndImageRectangle.Width -= imageRectangle.Width + 4;
				}
				else // left
				{
					imageRectangle.X += 2;

					if (style.TextAlign == StringAlignment.Near)
					{
						textAndImageRectangle.X += imageRectangle.Width + 4;
						textAndImageRectangle.Width -= imageRectangle.Width + 4;
					}
				}

				imageRectangle.Y += (headerRectangle.Height - imageRectangle.Height) / 2;

				graphics.DrawImage(style.Image, imageRectangle);
			}

			#endregion

			Color foreColor = style.ForeColor;
			foreColor = Common.Common.AreaPainter.AlterColor(foreColor, theme.HueShift, theme.Saturation);

			Brush textBrush = new SolidBrush(foreColor);
			StringFormat textFormat = new StringFormat();
			textFormat.Alignment = style.TextAlign;
			textFormat.LineAlignment = StringAlignment.Center;

			graphics.DrawString(headerText, style.Font, textBrush, textAndImageRectangle, textFormat);
			textBrush.Dispose();

			if (style.BorderStyle != BorderStyle.None)
			{
				// Pen width comes from GetBorderWidth; for Double the line's right end extends by
				// 1 px.
				Pen pen = new Pen(
					Common.Common.AreaPainter.AlterColor(style.BorderColor, theme.HueShift, theme.Saturation),
					GetBorderWidth(style.BorderStyle));

				if (style.BorderStyle == BorderStyle.Dot)
					pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
				int offset = (style.BorderStyle == BorderStyle.Double) ? 1 : 0;

				graphics.DrawLine(pen, headerRectangle.X, headerRectangle.Bottom - 1,
					headerRectangle.Right - 1 + offset, headerRectangle.Bottom - 1);
				pen.Dispose();
			}
		}

		/// <summary>
		/// Paints the footer: a borderless fill, optional image, a highlighted today-button area
		/// when its ratio exceeds 1, the formatted footer text, and a line along the top edge.
		/// </summary>
		public static void OnPaintFooter(CalendarFooterStyle style, string footerText,
			Rectangle footerRectangle, Rectangle availableFooterRectangle, Rectangle highlightedTodayButtonRectangle,
			float todayButtonHighlightRatio, Graphics graphics, ThemeStyle theme, Shape shape)
		{
			Common.Common.AreaPainter.PaintRectangle(graphics, footerRectangle, shape, style.FillStyle, style.BackColor,
				style.FadeColor, BorderStyle.None, Color.Transparent, theme.Saturation, theme.HueShift);

			#region Draw footer image & move footerTextRectangle accordingly (if necessary)

			if (style.Image != null)
			{
				// adjust the width of the image rectangle based on the footer rectangle
				Rectangle imageRectangle = new Rectangle(availableFooterRectangle.Location,
					style.Image.Size);
				imageRectangle.Intersect(availableFooterRectangle);

				if (style.ImageAlign == CalendarHeaderImageAlignment.Right)
				{
					// Right-aligned footer images keep a 4 px margin, against 2 px in the headers.
					imageRectangle.X = availableFooterRectangle.Right - imageRectangle.Width - 4;

					if (style.TextAlign == StringAlignment.Far)
						availableFooterRectangle.Width -= imageRectangle.Width + 4;
				}
				else // left
				{
					imageRectangle.X += 2;

					if (style.TextAlign == StringAlignment.Near)
					{
						availableFooterRectangle.X += imageRectangle.Width + 4;
						availableFooterRectangle.Width -= imageRectangle.Width + 4;
					}
				}

				imageRectangle.Y += (availableFooterRectangle.Height - imageRectangle.Height) / 2;

				graphics.DrawImage(style.Image, imageRectangle);
			}

			#endregion

			Color foreColor = style.ForeColor;

			// The highlight area is clipped to the footer; if nothing remains or the ratio is 1 or
			// less, no highlight is drawn and the text keeps its normal color.
			highlightedTodayButtonRectangle.Intersect(footerRectangle);

			if (highlightedTodayButtonRectangle.Width > 0 && highlightedTodayButtonRectangle.Height > 0 &&
				todayButtonHighlightRatio > 1)
			{
				Common.Common.AreaPainter.PaintRectangle(graphics, highlightedTodayButtonRectangle, Shape.Classic,
					style.FillStyle,
					HighlightColor(style.BackColor, todayButtonHighlightRatio),
					HighlightColor(style.FadeColor, todayButtonHighlightRatio),
					BorderStyle.None,
					Color.Transparent,
					theme.Saturation, theme.HueShift);

				foreColor = HighlightColor(foreColor, todayButtonHighlightRatio);
			}

			if (availableFooterRectangle.Width > 0 && availableFooterRectangle.Height > 0)
			{
				foreColor = Common.Common.AreaPainter.AlterColor(foreColor, theme.HueShift, theme.Saturation);
				Brush textBrush = new SolidBrush(foreColor);
				StringFormat textFormat = new StringFormat();
				textFormat.Alignment = style.TextAlign;
				textFormat.LineAlignment = StringAlignment.Center;

				string todayString;

				try
				{
					// footerText is a composite format string with today's date as argument {0},
					// e.g. "Today: {0:d}"; a malformed format string falls back to the raw text.
					todayString = String.Format(footerText, DateTime.Today);
				}
				catch (FormatException)
				{
					todayString = footerText;
				}

				graphics.DrawString(todayString, style.Font, textBrush, availableFooterRectangle, textFormat);
				textBrush.Dispose();
			}

			if (style.BorderStyle != BorderStyle.None)
			{
				Pen pen = new Pen(
					Common.Common.AreaPainter.AlterColor(style.BorderColor, theme.HueShift, theme.Saturation),
					GetBorderWidth(style.BorderStyle));
				if (style.BorderStyle == BorderStyle.Dot)
					pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
				// For Double the line moves down 1 px and its right end extends by 1 px.
				int offset = (style.BorderStyle == BorderStyle.Double) ? 1 : 0;
				graphics.DrawLine(pen, footerRectangle.X, footerRectangle.Y + offset, footerRectangle.Right - 1 + offset, footerRectangle.Y + offset);
				pen.Dispose();
			}
		}
		#endregion

		#region Today

		/// <summary>
		/// Outlines the today cell with a double border and translucent fill, grown by 2 px on each
		/// side so the ring surrounds the cell.
		/// </summary>
		public static void OnPaintToday(CalendarStyleBase style, Shape shape, Rectangle todayRectangle, Graphics graphics)
		{
			Color backColor, borderColor;
			Color oldColor = style.TodayStyle.BackColor;
			// Both alphas drop to 60 percent of the style's value; e.g. 255 becomes 153.
			backColor = Color.FromArgb((int)(oldColor.A * 0.6), style.TodayStyle.BackColor);
			borderColor = Color.FromArgb((int)(style.TodayStyle.BorderColor.A * 0.6), style.TodayStyle.BorderColor);

			todayRectangle.Inflate(2, 2);
			Common.Common.AreaPainter.PaintRectangle(graphics, todayRectangle, shape, FillStyle.Flat,
				backColor, Color.Transparent, BorderStyle.Double, borderColor,
				style.ThemeStyle.Saturation, style.ThemeStyle.HueShift);
		}
		#endregion

		#region Helper methods

		internal static Color HighlightColor(Color color, float ratio)
		{
			// This method amends the HSB components of a color to
			// give more intensity (brighter with softer contrast) 
			// to the areas highlighted by the mouse pointer.
			if (ratio == 1.0f || ratio == 0)
				return color;

			// Transparent becomes silver whose alpha grows with the ratio's distance from 1, a
			// ratio below 1 being inverted first: 1.25 and 0.8 both give alpha 63.
			if (color == Color.Transparent)
			{
				if (ratio < 1f)
				{
					ratio = 1f / ratio;
				}
				return Color.FromArgb((int)((ratio - 1f) * 255f), Color.Silver);
			}
			else
			{
				// if the number is large and greater than 1 we need to revert
				if (ratio > 1f &&
					color.R > 230 &&
					color.G > 230 &&
					color.B > 230)
				{
					// Near-white colors with all channels above 230 take the reciprocal ratio, so
					// 1.25 becomes 0.8 and they are darkened instead.
					ratio = 1f / ratio;
				}

				// Brightness is scaled by ratio and saturation by its reciprocal, both through
				// ColorManager.
				return ColorManager.ModifySaturation(ColorManager.ModifyBrightness(color, ratio),
					1f / ratio);
			}
		}

		/// <summary>
		/// Default emphasis used for active days and special days: ratio 1.25.
		/// </summary>
		internal static Color HighlightColor(Color color)
		{
			return HighlightColor(color, 1.25f);
		}

		/// <summary>
		/// Draws up to three independent lines around rect: top, bottom, and both verticals sharing
		/// one style; each is skipped when its LineStyle is None, and its pen width comes from
		/// GetBorderWidth.
		/// </summary>
		private static void OnPaintBorder(Rectangle rect, CalendarBorderStyle borderTop, CalendarBorderStyle borderBottom,
			CalendarBorderStyle borderVertical, bool highlighted, Graphics graphics)
		{
			Color colorTop = borderTop.LineColor;
			Color colorBottom = borderBottom.LineColor;
			Color colorVertival = borderVertical.LineColor;

			if (borderTop.LineStyle != BorderStyle.None)
			{
				Pen pen = new Pen(colorTop, GetBorderWidth(borderTop.LineStyle));
				graphics.DrawLine(pen, rect.Left, rect.Top, rect.Right - 1, rect.Top);
				pen.Dispose();
			}
			if (borderBottom.LineStyle != BorderStyle.None)
			{
				Pen pen = new Pen(colorBottom, GetBorderWidth(borderBottom.LineStyle));
				graphics.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
				pen.Dispose();
			}
			if (borderVertical.LineStyle != BorderStyle.None)
			{
				Pen pen = new Pen(colorVertival, GetBorderWidth(borderVertical.LineStyle));
				graphics.DrawLine(pen, rect.Left, rect.Top, rect.Left, rect.Bottom - 1);
				graphics.DrawLine(pen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);

				pen.Dispose();
			}
		}

		/// <summary>
		/// Border thickness in pixels: None 0, Double 2, every other style 1; used for image insets
		/// and pen widths.
		/// </summary>
		internal static int GetBorderWidth(BorderStyle borderStyle)
		{
			switch (borderStyle)
			{
				case BorderStyle.None:
					return 0;
				case BorderStyle.Double:
					return 2;
			}

			return 1;
		}
		#endregion
	}
}
