using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using ObriRex.ScheduleSet.Common;
using ObriRex.ScheduleSet.Calendars.Design;
using LicenseKit;


namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// Light calendar displays a single month in the manner of <see cref="RichCalendar"/>.
	/// </summary>
	[ToolboxBitmap(typeof(RichCalendar), "Toolbox_ScheduleSet256.bmp"), DefaultEvent("DayClick"),
	Designer(typeof(CalendarDesigner)), DefaultProperty("Style"),
	LicenseProvider(typeof(EncryptedLicenseProvider)), Serializable]
	public sealed class LightCalendar : CalendarBase
	{
		private Rectangle m_WeekNumbersRectangle;

		private bool m_ShowWeekNumbers = true;
		private CalendarHeaderMode m_FooterMode = CalendarHeaderMode.Docked;
		private int m_MonthHeaderHeight = 16;
		internal CalendarSizeMode m_SizeMode = CalendarSizeMode.Center;
		
		/// <summary>
		/// The default size is 193 by 171 pixels. The footer-as-Today-button flag and the header
		/// navigation mode are reset here, after the style has been created.
		/// </summary>
		public LightCalendar()
		{
			// License checker. Do NOT remove!
			RuntimeEngine.Run(this.GetType(), this);

			//
			// Instantnate sub objects
			//
			this.Style = new CalendarStyle();

			//
			// Default size
			//
			this.Size=new Size(193,171);

			m_FooterTextAsTodayButton = false;
			m_MonthHeaderNavigationMode = CalendarHeaderNavigationMode.None;
		}

		#region "Variables and objects"
		
		[Description("Gets or sets the Style for the control."), Category("Appearance")]
		public CalendarStyle Style
		{
			get
			{
				return (CalendarStyle)m_Style;
			}
			set
			{
				// Detach from the previous style before swapping it, so events from an old style
				// no longer reach this control. A null style is accepted and simply leaves nothing
				// subscribed.
				if(m_Style!=null)
				{
					m_Style.InvalidateStyle-=new System.EventHandler(this.m_Style_InvalidateStyle);
					m_Style.RefreshLayout-=new System.EventHandler(this.m_Style_RefreshLayout);
				}
				m_Style=value;
				if(m_Style!=null)
				{
					m_Style.InvalidateStyle+=new System.EventHandler(this.m_Style_InvalidateStyle);
					m_Style.RefreshLayout+=new System.EventHandler(this.m_Style_RefreshLayout);
				}
				this.RecalcLayout();
			}
		}

		[Description("Gets or sets whether the week numbers are shown."), DefaultValue(true), Category("Appearance")]
		public bool ShowWeekNumbers
		{
			get
			{
				return m_ShowWeekNumbers;
			}
			set
			{
				m_ShowWeekNumbers=value;
				this.RecalcLayout();
			}
		}
		#endregion "Variables and objects"

		#region "Variables and objects"

		[Description("Gets or sets the header height."),Category("Appearance"),DefaultValue(16)]
		public int HeaderHeight 
		{
			get
			{
				return m_MonthHeaderHeight;
			}
			set
			{
				this.m_MonthHeaderHeight = value;
				this.RecalcLayout();
			}
		}

		[Description("Gets or sets whether the month calendar header is shown."),Category("Appearance"),DefaultValue(true)]
		public bool ShowHeader
		{
			get
			{
				return this.m_ShowMonthHeader;
			}
			set
			{
				this.m_ShowMonthHeader = value;
				// Navigation is set up again before the layout is recalculated, so the arrow
				// rectangles are fitted to the buttons for the new header state.
				InitNavigation();
				this.RecalcLayout();
			}
		}

		[Description("Gets or sets whether the abbreviations of week days are shown."),Category("Appearance"),DefaultValue(true)]
		public bool ShowWeekDays
		{
			get
			{
				return this.m_ShowWeekDays;
			}
			set
			{
				this.m_ShowWeekDays = value;
				this.RecalcLayout();
			}
		}

		[Description("Defines the position of calendar footer."),Category("Appearance"),DefaultValue(CalendarHeaderMode.Docked)]
		public CalendarHeaderMode FooterMode 
		{
			get
			{
				return this.m_FooterMode;
			}
			set
			{
				this.m_FooterMode = value;
				this.RecalcLayout();
			}
		}

		[Description("Gets or sets whether the trailing days are shown in the first and last month calendar."),Category("Appearance"),DefaultValue(true)]
		public bool ShowTrailingDays
		{
			get
			{
				return this.m_ShowTrailingDays;
			}
			set
			{
				this.m_ShowTrailingDays = value;
				this.RecalcLayout();
			}
		}

		[Description("Gets or sets the type of month header navigation."),Category("Appearance"),DefaultValue(CalendarHeaderNavigationMode.None)]
		public CalendarHeaderNavigationMode NavigationMode
		{
			get
			{
				return m_MonthHeaderNavigationMode;
			}
			set
			{
				m_MonthHeaderNavigationMode=value;
				// InitNavigation runs before RecalcLayout for the same reason as in ShowHeader.
				this.InitNavigation();
				this.RecalcLayout();
			}
		}

		[Category("Appearance"), DefaultValue(1), Description("The space between days.")]
		public int DayGap
		{
			get
			{
				return m_DayGap;
			}
			set
			{
				m_DayGap=value;
			}
		}

		#endregion "Variables and objects"

		#region "Properties"

		/// <summary>
		/// Gets or sets whether the footer text is used as Today button.
		/// </summary>
		[Description("Footer text used as Today button"), DefaultValue(false), Category("Appearance")]
		public override bool FooterTextAsTodayButton 
		{
			get
			{
				return base.FooterTextAsTodayButton;
			}
			set
			{
				base.FooterTextAsTodayButton = value;
			}
		}		

		/// <summary>
		/// Gets or sets the way the calendar behaves when resized.
		/// </summary>
		[Description("The way the calendar behaves when resized."), Category("Behavior"), DefaultValue(LightCalendarSizeMode.Center)]
		public LightCalendarSizeMode SizeMode
		{
			get
			{
				// Only Integral is mapped through. Every other internal size mode reads back as
				// Center, and the setter stores Center for any value except Integral.
				if(m_SizeMode == CalendarSizeMode.Integral)
					return LightCalendarSizeMode.Integral;

				return LightCalendarSizeMode.Center;
			}
			set
			{
				if(value == LightCalendarSizeMode.Integral)
					m_SizeMode = CalendarSizeMode.Integral;
				else
					m_SizeMode = CalendarSizeMode.Center;

				this.RecalcLayout();
			}
		}

		#endregion											
		#region "UI"

		/// <summary>
		/// Gets the size of cell.
		/// </summary>
		/// <param name="style"></param>
		/// <param name="graphics"></param>
		/// <param name="fillMode"></param>
		/// <returns></returns>
		internal override System.Drawing.SizeF GetCellSize(CalendarStyleBase style,Graphics graphics ,bool fillMode)
		{
			//
			// Get default size for the cell
			//
			SizeF sz=base.GetCellSize(style,graphics , fillMode);
			
			//
			// Adjust the width and height with gap
			//
			sz.Width -= 4;
			sz.Height -= 4;

			//
			// Make room for the week number text
			//
			SizeF wnSz=graphics.MeasureString("48",style._WeekNumberStyle.Font);

			if(sz.Height < wnSz.Height)
				sz.Height = wnSz.Height;

			//
			// Adjust width and height
			//
			sz.Width += 4;
			sz.Height += 4;

			//
			// Adjust minimum value to be returned
			//
			if(sz.Width < 0)
				sz.Width = 0;

			if(sz.Height < 0)
				sz.Height = 0;

			return sz;
		}


		/// <summary>
		/// Raises the MonthClick event.
		/// </summary>
		/// <param name="month">The MonthCalendar object.</param>
		/// <param name="e">An System.Windows.Forms.MouseEventArgs that contains the event data.</param>
		internal override void OnMonthClick(MonthCalendar month, MouseEventArgs e)
		{
			base.OnMonthClick (month, e);
			Rectangle rc = GetRectangle(month,this.m_WeekDaysRectangle);
			if(rc.Contains(e.Location))
			{
				// The column index is the x offset divided by the cell width, without the gap. For
				// example, with a 25 px cell a click 60 px in gives column 2.
				int x = (e.X - GetRectangle(month,this.m_WeekDaysRectangle).Left) / this.m_CellSize.Width;
				DateTime date = month.StartDate.AddDays(x);
				// Step by whole weeks until the date falls inside the displayed month. The event
				// then carries a date of the clicked weekday within that month, not a trailing
				// day.
				while(date.Month != month.FirstDayOfMonth.Month)
					date = date.AddDays(7);

				OnWeekDayClick(month,new CalendarWeekDayEventArgs(date));
			}
		}

		/// <summary>
		/// Raises the MonthDoubleClick event.
		/// </summary>
		/// <param name="month">The MonthCalendar object.</param>
		/// <param name="e">An System.Windows.Forms.MouseEventArgs that contains the event data.</param>
		internal override void OnMonthDoubleClick(MonthCalendar month, MouseEventArgs e)
		{
			base.OnMonthDoubleClick (month, e);
			Rectangle rc = GetRectangle(month,this.m_WeekDaysRectangle);
			if(rc.Contains(e.Location))
			{
				int x = (e.X - GetRectangle(month,this.m_WeekDaysRectangle).Left) / this.m_CellSize.Width;
				DateTime date = month.StartDate.AddDays(x);
				while(date.Month != month.FirstDayOfMonth.Month)
					date = date.AddDays(7);

				OnWeekDayDoubleClick(month,new CalendarWeekDayEventArgs(date));
			}
		}

		/// <summary>
		/// Raises the System.Windows.Forms.Control.Paint event.
		/// </summary>
		/// <param name="e">A System.Windows.Forms.PaintEventArgs that contains the event data.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			
			// When RuntimeEngine.EvalEnd is set, only a red frame and two diagonals are drawn, and
			// none of the calendar is painted.
			if(RuntimeEngine.EvalEnd)
			{
				//
				// Draw tester aids
				//
				e.Graphics.DrawRectangle(Pens.Red,this.ClientRectangle);
				e.Graphics.DrawLine(Pens.Red,0,0,this.Width,this.Height);
				e.Graphics.DrawLine(Pens.Red,0,this.Height,this.Width,0);

				return;
			}

			CalendarPainter.OnPaintBackground(m_Style._BackgroundStyle,
											new Rectangle(Point.Empty,this.Size),
											e.Graphics,
											m_Style.ThemeStyle,
											Shape.Classic);

			//
			// Update the managed objects
			//
			int docIndex = 0;
			foreach(MonthCalendar mc in m_MonthCalendars)
			{
				bool active = mc==m_ActiveMonth;
			
				CalendarPainter.OnPaintMonthBackground(mc,
												m_Style._MonthStyle,
												e.Graphics,
												m_Style.ThemeStyle,
												Shape.Classic);

				//
				// Paint header & footer texts
				//
				if(this.m_ShowMonthHeader)
				{
					CalendarPainter.OnPaintMonthHeader(
						mc,this.m_MonthText,
						m_Style._MonthStyle,
						GetRectangle(mc,m_MonthHeaderRectangle),
						GetRectangle(mc,m_MonthHeaderTextRectangle),
						e.Graphics,
						m_Style.ThemeStyle,
						Shape.Classic);
				}

				if(this.m_ShowWeekDays)
				{
					Rectangle wdRc = GetRectangle(mc,this.m_WeekDaysRectangle);
					// The weekday corner rectangle spans the week-number column at the weekday row
					// height. It stays empty when week numbers are hidden.
					Rectangle wnRc = new Rectangle();

					if(m_ShowWeekNumbers)
					{
						wnRc = new Rectangle(this.m_WeekNumbersRectangle.X,
							this.m_WeekDaysRectangle.Y,
							this.m_WeekNumbersRectangle.Width,
							this.m_WeekDaysRectangle.Height);
						wnRc = GetRectangle(mc,wnRc);
					}

					CalendarPainter.OnPaintWeekDays(
						m_Style._WeekDayStyle,
						m_Style._MonthStyle.Shape,
						this.m_DayGap,
						new CalendarDateItemStyleCollection(),
						wdRc,
						m_CellSize,
						e.Graphics,
						this.m_ActiveDate,
						wnRc,
						mc.StartDate,
						true,
						true,
						m_Style.ThemeStyle,
						-1,
						0);
				}

				if(this.m_ShowWeekNumbers)
				{
					CalendarPainter.OnPaintWeekNumbers(mc,
						m_Style,
						m_Style._MonthStyle.Shape,
						GetRectangle(mc,this.m_WeekNumbersRectangle),
						this.m_CellSize,
						this.m_DayGap,
						this.m_FirstDayOfWeek ,
						e.Graphics,
						active,
						this.m_ActiveDate,
						0);
				}
				//
				// Paint the text in the days
				//
				CalendarPainter.OnPaintDays( mc,
					m_Style,
					this.m_CurrentFont,
					GetRectangle(mc,this.m_DaysRectangle),
					this.m_CellSize,
					Size.Empty,
					this.m_DayGap,
					m_Style._MonthStyle.Shape,
					this.m_DayStyles,
					e.Graphics,
					active,
					this.m_ActiveDate,
					7,
					6,
					0,
					false);


				// The highlighted border is drawn after the days so that it sits on top of the
				// cells.
				if(active)
					CalendarPainter.OnPaintHighlightedBorder(
						mc,
						m_Style._MonthStyle,
						e.Graphics,
						m_Style.ThemeStyle,
						Shape.Classic);
				docIndex ++;
			}

			//
			// Paint the bottom rectangle
			//
			if(m_ShowFooter)
				CalendarPainter.OnPaintFooter(
					m_Style.FooterStyle,
					this.m_FooterText,
					this.m_FooterRectangle,
					this.m_FooterRectangle,
					this.m_TodayButtonRectangle,
					this.m_Timing.TodayButtonHighlightRatio/100f,
					e.Graphics,
					m_Style.ThemeStyle,
					Shape.Classic);

			//
			// Paint Today
			//
			if(m_ShowToday)
			{
				// GetDayRectangle gives no month when today is outside the visible range, and then
				// nothing is drawn. Today is painted last, over the day cells.
				MonthCalendar doc;
				Rectangle rc = GetDayRectangle(DateTime.Today,null,out doc);

				if(doc!=null)
					CalendarPainter.OnPaintToday(m_Style,
						m_Style._MonthStyle.Shape,
						rc,
						e.Graphics);
			}

		}


		/// <summary>
		/// Recalculate the size and position of elements in the widget.
		/// </summary>
		/// <param name="g">A <see cref="System.Drawing.Graphics"/> to be used for calculations.</param>
		internal override void RecalcLayout(Graphics g)
		{
			base.RecalcLayout (g);
			
			//
			// Calculate the cell size
			//
			this.m_CellSize = GetCellSize(m_Style, g, false).ToSize();
			this.AdjustFontSize(g);

			//
			// Determine the size of the header.
			// Take first into account the size of the header text
			// and adjust it based on the size of the cell
			//
			int borderWidth = CalendarPainter.GetBorderWidth(m_Style._MonthStyle.BorderStyle);
			int backBorder = CalendarPainter.GetBorderWidth(m_Style._BackgroundStyle.BorderStyle);
			this.m_MonthHeaderRectangle = Rectangle.Empty;

			if(m_ShowMonthHeader)
			{
				//
				// Set the header height.
				//
				this.m_MonthHeaderRectangle.Height = m_MonthHeaderHeight;
			
				//
				// Increase the size of header if necessarily to accomodate the size
				// of the header font
				//
				SizeF textSize = g.MeasureString ("A",m_Style._MonthStyle.HeaderStyle.Font);
				// The header is never shorter than the header font plus 4 pixels, even if
				// HeaderHeight is set smaller.
				int hdrHeight = (int) textSize.Height;
				hdrHeight += 4;
			
			
				if(hdrHeight > this.m_MonthHeaderRectangle.Height)
					this.m_MonthHeaderRectangle.Height = hdrHeight;
			}

			//
			// Calculate the position of month days
			//
			this.m_DaysRectangle = new Rectangle(
				borderWidth + m_DayGap,
				this.m_MonthHeaderRectangle.Bottom + m_DayGap,
				7 * this.m_CellSize.Width + 6 * m_DayGap,
				6 * this.m_CellSize.Height + 5 * m_DayGap);

			// Without a header the header rectangle is empty, so the grid is pushed below the top
			// border instead.
			if(!m_ShowMonthHeader)
				this.m_DaysRectangle.Y += borderWidth;
			//
			// If week numbers are shown then take space for them
			//
			SizeF wnTextSize = g.MeasureString ("48",m_Style._WeekNumberStyle.Font);
			// The week-number column is sized from the sample text "48" plus 4 pixels. Its width
			// is set to zero when hidden so that painting and hit-testing see no column.
			Size wnSz = wnTextSize.ToSize();
			this.m_WeekNumbersRectangle = new Rectangle (m_DaysRectangle.X,m_DaysRectangle.Y,wnSz.Width,
				this.m_DaysRectangle.Height);
			this.m_WeekNumbersRectangle.Width += 4;

			if(this.m_ShowWeekNumbers)
					this.m_DaysRectangle.X += m_WeekNumbersRectangle.Width + m_DayGap;
			else
				m_WeekNumbersRectangle.Width = 0;

			SizeF wdTextSize = g.MeasureString ("A",m_Style._WeekDayStyle.Font);
			Size wdSz = wdTextSize.ToSize();
			this.m_WeekDaysRectangle = new Rectangle (m_DaysRectangle.X,m_DaysRectangle.Y,m_DaysRectangle.Width,wdSz.Height);
			this.m_WeekDaysRectangle.Height += 4;

			if(this.m_ShowWeekDays)
			{
				
				// The week-number column moves down with the days so that its rows stay aligned
				// with the day rows.
				this.m_DaysRectangle.Y += this.m_WeekDaysRectangle.Height + m_DayGap;
				
				if(this.m_ShowWeekNumbers)
					this.m_WeekNumbersRectangle.Y += this.m_WeekDaysRectangle.Height + m_DayGap;
			}
			else
				m_WeekDaysRectangle.Height = 0;

			//
			// Calculate the size of the total area of document
			//
			this.m_MonthControlSize = new Size(this.m_DaysRectangle.Right + m_DayGap + borderWidth,
				this.m_DaysRectangle.Bottom + m_DayGap + borderWidth);

			this.m_MonthHeaderRectangle.Width = this.m_MonthControlSize.Width;

			m_MonthHeaderTextRectangle = m_MonthHeaderRectangle;

			this.m_MonthSelectorButtonRectangle = Rectangle.Empty;
			if(this.m_MonthSelectorButton != null)
			{
				this.m_MonthSelectorButtonRectangle = this.FitButtonToRectangle(this.m_MonthSelectorButton,m_MonthHeaderRectangle,StringAlignment.Near);
			}

			//
			// Readjust the header string rectangle 
			//
			m_MonthHeaderTextRectangle = m_MonthHeaderRectangle;

			// The header text starts after the selector button plus 2 pixels. Without a selector
			// the width is 0, so the text still shifts by 2.
			m_MonthHeaderTextRectangle.Width -= m_MonthSelectorButtonRectangle.Width + 2;
			m_MonthHeaderTextRectangle.X += m_MonthSelectorButtonRectangle.Width + 2;

			//
			// Calculate the footer height
			//
			int footerHeight = m_ShowFooter ?  m_FooterHeight:0;

			//
			// Calculate the number of pages to be displayed
			//
			Size dims = new Size(1,1);

			// For example, a width of 250 with padding 2 and border 1 gives 244 available. A 193
			// px month is then centered at an offset of 3 + 25. The offset goes negative when the
			// control is narrower than the month.
			int availableWidth = this.Width - 2 * m_Padding - 2 * backBorder;

			//
			// Initialize the month controls
			//
			int borderMargin = backBorder + m_Padding; 
			Size calendarLocation = new Size(borderMargin,borderMargin);

			//
			// Update offset if size mode is center
			//
			if(m_SizeMode == CalendarSizeMode.Center)
				calendarLocation.Width += (availableWidth - m_MonthControlSize.Width) / 2;

			m_MonthText.Replace("yyyy","");

			//
			// Create the month calendars
			//
			Point mCalendarLocation = new Point(calendarLocation.Width,calendarLocation.Height);

			// ShowTrailingDays controls both the previous-month and the next-month trailing days.
			MonthCalendar mCalendar = new MonthCalendar(m_StartDate,
				this.ShowTrailingDays,
				this.ShowTrailingDays,
				this.m_FirstDayOfWeek);
			mCalendar.Rectangle = new Rectangle(
				new Point(mCalendarLocation.X,mCalendarLocation.Y),
				this.m_MonthControlSize);

			mCalendar.Invalidate +=new InvalidationEventHandler(OnMonthInvalidate);
			m_MonthCalendars.Add(mCalendar);

			//
			// Initialize footer rectangle and move below the month displays
			//
			m_FooterRectangle = new Rectangle();
			m_TodayButtonRectangle = new Rectangle();

			if(m_ShowFooter)
			{
				m_FooterRectangle.Height = footerHeight;
				
				// In both footer modes the footer is then pushed below the month area if it would
				// overlap it.
				if(m_FooterMode == CalendarHeaderMode.Snapped)
				{
					//
					// In normal mode footer starts where the month calendar starts
					// and follows the width of control.
					//
					m_FooterRectangle.X = calendarLocation.Width;
					
					m_FooterRectangle.Y = ((MonthCalendar)m_MonthCalendars[m_MonthCalendars.Count-1]).Rectangle.Bottom+ m_Gap;			
					
					m_FooterRectangle.Width = Width - 2*calendarLocation.Width;
					
					if(m_FooterRectangle.Width < m_MonthControlSize.Width)
						m_FooterRectangle.Width = m_MonthControlSize.Width;
				}
				else
				{
					//
					// In docked mode the footer is placed at the bottom 
					// of calendar
					//
					m_FooterRectangle.X = m_Padding;

					m_FooterRectangle.Width = Width - 2*m_Padding;
					
					m_FooterRectangle.Y = Height-m_Padding-m_FooterRectangle.Height;
				}

				//
				// Adjume y if it overlaps with the document
				//
				if(this.m_FooterRectangle.Y < this.m_MonthControlSize.Height + m_Padding + backBorder + m_Gap)
					this.m_FooterRectangle.Y = m_MonthControlSize.Height + m_Padding + backBorder + m_Gap;

				//
				// Calculate the today button rectangle if Footer must be used as today button.
				//
				if(m_FooterTextAsTodayButton)
				{
					string toDayStr;

					// A footer text without format items comes back unchanged. Malformed braces
					// throw a FormatException, and the raw text is used instead.
					try
					{
						toDayStr = String.Format(m_FooterText,DateTime.Now);
					}
					catch(FormatException)
					{
						toDayStr = m_FooterText;
					}
					
					// The text is measured wrapped to the footer width, so the Today button never
					// exceeds the footer.
					Size szFooter = g.MeasureString(toDayStr,m_Style.FooterStyle.Font,m_FooterRectangle.Width).ToSize();

					Point ptFooterLoc = m_FooterRectangle.Location;

					ptFooterLoc.Y += (m_FooterRectangle.Height - szFooter.Height) / 2;

					switch(m_Style.FooterStyle.TextAlign)
					{
						// The 2-pixel margins match the Near and Far text placement. Centered text
						// gets no margin.
						case StringAlignment.Near:
							ptFooterLoc.X += 2;
							break;
						
						case StringAlignment.Far:
							ptFooterLoc.X += m_FooterRectangle.Width - 2 - szFooter.Width;
							break;

						case StringAlignment.Center:
							ptFooterLoc.X += (m_FooterRectangle.Width - szFooter.Width) / 2;
							break;
					}

					m_TodayButtonRectangle = new Rectangle(ptFooterLoc,szFooter);

					//
					// Adjust button position to account image and alignment
					//
					if(m_Style.FooterStyle.Image != null)
					{	
						//
						// Near-Near alignment && Image moved to left text
						//
						if(m_Style.FooterStyle.ImageAlign == CalendarHeaderImageAlignment.Left &&
						   m_Style.FooterStyle.TextAlign == StringAlignment.Near)
						   m_TodayButtonRectangle.X += m_Style.FooterStyle.Image.Width;
				
						//
						// Far-Far alignment && Image moved to right text
						//
						if(m_Style.FooterStyle.ImageAlign == CalendarHeaderImageAlignment.Right &&
						   m_Style.FooterStyle.TextAlign == StringAlignment.Far)
						   m_TodayButtonRectangle.X -= m_Style.FooterStyle.Image.Width;
					}   				
				}
			}
			
			//
			// Adjust calendar selectors to account alignment
			//
			if(this.m_MonthSelectorButton != null)
			{
				this.m_MonthSelectorButton = InitMonthSelector((MonthCalendar)m_MonthCalendars[0],m_MonthSelectorButton,this.m_MonthSelectorButtonRectangle);
			}

			//
			// Position the navigation arrows
			//
			Rectangle leftArrowRc = Rectangle.Empty;
			Rectangle rightArrowRc = Rectangle.Empty;
			if(m_LeftNavigationArrowButton != null)
			{
				MonthCalendar tmon = (MonthCalendar)m_MonthCalendars[0];

				Rectangle rc = GetRectangle(tmon,this.m_MonthHeaderRectangle);

				// Each arrow is fitted to the side opposite the header text. With one month, Near
				// text puts both arrows at the far end, so the left arrow is shifted left by its
				// width plus 2 to sit beside the right one. Far text mirrors this, and Center text
				// puts one arrow at each end.
				StringAlignment alignment = GetMonthStyle(tmon.FirstDayOfMonth).HeaderStyle.TextAlign == StringAlignment.Near ?
					StringAlignment.Far:StringAlignment.Near;

				leftArrowRc = FitButtonToRectangle(m_LeftNavigationArrowButton,rc,
					alignment);

				//
				// Determine which is the right calendar
				//
				
				int iCalendarIndus = dims.Width -1;
				// dims is always 1 by 1 here, so this resolves to the first and only month.
				if(iCalendarIndus >= this.m_MonthCalendars.Count)
					iCalendarIndus = this.m_MonthCalendars.Count -1;

				MonthCalendar rmon=(MonthCalendar)m_MonthCalendars[iCalendarIndus];

				rc = GetRectangle(rmon,this.m_MonthHeaderRectangle);

				alignment = GetMonthStyle(rmon.FirstDayOfMonth).HeaderStyle.TextAlign == StringAlignment.Far ?
					StringAlignment.Near:StringAlignment.Far;

				rightArrowRc = FitButtonToRectangle(m_RightNavigationArrowButton,rc,
					alignment);

				//
				// Update arrow location if the month calendar is only one
				//
				if(tmon==rmon)
					switch(this.m_Style._MonthStyle.HeaderStyle.TextAlign)
				{
					case StringAlignment.Near:
						leftArrowRc.X -= m_LeftNavigationArrowButton.Width + 2;
						break;

					case StringAlignment.Far:
						rightArrowRc.X += m_RightNavigationArrowButton.Width + 2;
						break;
				}

				//
				// Update the location of arrows
				//
				m_LeftNavigationArrowButton.Location = leftArrowRc.Location;
				m_RightNavigationArrowButton.Location = rightArrowRc.Location;
			}

			//
			// Recalcualte day styles
			//
			this.RecalcDayStyles();

			//
			// Record the number of pages
			//
			this.m_Dimensions = dims;

			//
			// Resize the control if mode permits.
			//
			if(this.m_SizeMode == CalendarSizeMode.Integral)
			{
				// In Integral mode the control shrinks or grows to fit exactly one month, plus the
				// footer and the gap below it when a footer is shown.
				this.Width = 2 * backBorder + 2 * m_Padding + this.m_MonthControlSize.Width * this.m_Dimensions.Width +
					this.m_Gap * (this.m_Dimensions.Width-1);

				MonthCalendar mc = (MonthCalendar)m_MonthCalendars[m_MonthCalendars.Count-1];
				
				this.Height = mc.Rectangle.Bottom + (footerHeight>0?footerHeight + m_Gap :0) + backBorder + m_Padding;
			}

			this.Invalidate();
		}


		#endregion "UI"

		#region "Methods"

		
		internal override Rectangle GetDayRectangle(DateTime date,RosterCategory category, out MonthCalendar monthCalendar)
		{
			monthCalendar = null;

			foreach(MonthCalendar m in this.m_MonthCalendars)
			{
				DateTime dtStart;
				// A date before the first of the month counts as visible only when the previous
				// month's days are shown.
				if(m.ShowPrevMonthDays)
					dtStart = m.StartDate;
				else
					dtStart = m.FirstDayOfMonth;

				DateTime dtEnd = m.LastVisibleDate;

				if(date >= dtStart && date <= dtEnd)
				{
					Rectangle rc = GetRectangle(m,this.m_DaysRectangle);
					rc.Size = this.m_CellSize;

					TimeSpan ts = date - m.StartDate;

					int dow = 0;
					
					// DivRem splits the day offset into a row and a column. For example, 17 days
					// after StartDate gives row 2 and column 3. With a 25x20 cell and a gap of 1,
					// that is an offset of 78, 42.
					int rw = Math.DivRem(ts.Days,7,out dow);

					rc.Y += rc.Height * rw  + rw * this.m_DayGap;
					rc.X += rc.Width * dow +  dow * this.m_DayGap;

					monthCalendar = m;

					return rc;
				}
			}

			// Rectangle.Empty, together with a null month, means the date is not visible.
			return Rectangle.Empty;
		}

		internal override DateTime GetDateAtPoint(MonthCalendar month,int x, int y, CalendarStyleBase style,Graphics graphics)
		{
			//
			// Get the clent rectangle for date entry
			//
			Rectangle rc = GetRectangle(month,this.m_DaysRectangle);

			//
			// Get the cell size used when painting the date items
			//
			Size cellSize = this.m_CellSize;
			
			//
			// Find the column the user is pointing at
			//
			int col = rc.X;
			int colIndex = 0;
			// Each step covers a cell plus its trailing gap, so a click in a gap belongs to the
			// cell on its left. A point past the seventh column leaves colIndex at 7 and fails the
			// bounds test below.
			do
			{
				col += cellSize.Width;
				col += this.m_DayGap;
				
				if(x < col)
					break;
				
				colIndex ++;
			}
			while(colIndex < 7);

			//
			// Clear if user has not clicked on date grid
			//
			if(x < rc.X || x > col)
				return DateTime.MinValue;

			//
			// Find the row the user is pointing at
			//
			int row = rc.Y;
			int rowIndex = 0;
			do
			{
				row += cellSize.Height;
				row += this.m_DayGap;
				
				if(y < row)
					break;
				
				rowIndex ++;
			}
			while(rowIndex < 6);

			//
			// Clear if user has not clicked on the date grid
			//
			if(y < rc.Y || y > row)
				return DateTime.MinValue;

			DateTime date;

			//
			// This is the calendar date!
			//
			date = month.StartDate.AddDays(colIndex + 7 * rowIndex);
				
			//
			// Ignore date if it doesn't fall in doc
			//
			if(date < month.FirstDayOfMonth && !month.ShowPrevMonthDays)
				return DateTime.MinValue;
				
			// Dates from the first of the next month onward are rejected unless next-month days
			// are shown.
			if(date >= month.FirstDayOfMonth.AddMonths(1) && !month.ShowNextMonthDays)
				return DateTime.MinValue;
			
			return date;
		}


		/// <summary>
		/// Recalculate the size of styles applied to dates.
		/// </summary>
		/// <param name="fromDate">The start of time period that has changed.</param>
		/// <param name="toDate">The end of time period that has changed.</param>
		internal override void RecalcDayStyles(DateTime fromDate, DateTime toDate)
		{
			//
			// Iniitalize the array
			//
			base.RecalcDayStyles (fromDate, toDate);

			//
			// Borrow the selected day style from property collection.
			//
			CalendarDateItemStyle hiliteStyle = new CalendarDateItemStyle();
			
			((CalendarLabelStyleTemplate)hiliteStyle).ApplyStyle(m_Style._DayStyle);
			
			// The highlight starts from the normal day style and then takes every setting of the
			// selected-dates style.
			hiliteStyle.OverrideStyle(m_Style.SelectedDatesStyle,CalendarStyleOverrideMode.All);

			//
			// Transfer selected days styles
			//
			foreach(CalendarDateItem item in m_SelectedDays)
			{
				// Only selected days inside the inclusive range are restyled. Days outside it keep
				// what the base pass assigned.
				if(item.Date >= fromDate && item.Date <= toDate)
				{
					m_DayStyles.ApplyStyle(item.Date,m_Style.SelectedDatesStyle,(CalendarSpecialDayStyle)hiliteStyle);
				}
			}

		}
		#endregion "Methods"
	}
}
