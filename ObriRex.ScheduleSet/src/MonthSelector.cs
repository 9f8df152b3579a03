/*
 * Provides a month picker control that shows a column of twelve consecutive years beside the
 * twelve month names. The user picks a year, then clicks a month to select the first day of that
 * month and raise DateSelected. m_StartDate sets the first visible year. MoveToDate is the single
 * place that clamps it against MinDate/MaxDate and syncs the optional year navigation control,
 * which scrolls through the same offsets. RecalcLayout sizes the rows from the style font and
 * fixes the control height to exactly twelve rows. OnPaint draws everything from
 * MonthSelectorStyle rather than the control's own colors and font.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using ObriRex.ScheduleSet.Calendars.Design;
using ObriRex.ScheduleSet.Calendars.Common.Common;
using ObriRex.ScheduleSet.Common;

namespace ObriRex.ScheduleSet.Calendars
{
	[Serializable]
	[DefaultProperty("Style")]
	[ToolboxBitmap(typeof(RichCalendar), "Toolbox_ScheduleSet256.bmp")]
	[Designer(typeof(MonthSelectorDesigner))]
	[DefaultEvent("DateSelected")]
	public sealed class MonthSelector : Control
	{
		MonthSelectorStyle m_Style;
		DateTime m_SelectedDate;
		DateTime m_StartDate;
		DateTime m_MinDate = new DateTime(1900,1,1);
		DateTime m_MaxDate = new DateTime(2100,12,31);

		DateTime m_InitialDate;
		
		Rectangle m_TopYear;
		Rectangle m_TopMonth;

		int m_ActiveYear;
		int m_ActiveMonth;

		MonthCalendar m_Month;

		CalendarNavigationMode m_NavigationMode = CalendarNavigationMode.NavigationBar;
		IMonthNavigation m_Navigation;
		public event EventHandler DateSelected;

		public MonthSelector()
		{
			// Style is assigned before InitNavigation and the date properties, because
			// RecalcLayout and painting read m_Style.
			RuntimeEngine.Run(this.GetType(),this);

			SetStyle(ControlStyles.ResizeRedraw,true);
			SetStyle(ControlStyles.DoubleBuffer,true);
			SetStyle(ControlStyles.SupportsTransparentBackColor,true);

			Style = new MonthSelectorStyle();
			
			InitNavigation();

			Size = new Size(140, 205);
			SelectedDate = DateTime.Today;
			StartYear = DateTime.Today.Year;
		}

		/// <summary>
		/// Enforces a 50x50 minimum size before the base resize runs, then rebuilds the row
		/// rectangles for the new width.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			if(Width < 50)
				Width = 50;
			if(Height < 50)
				Height = 50;
			base.OnResize (e);
			RecalcLayout();
		}
		
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);
			
			// Hover tracking works on rows. For example, with a row height of 20, Y = 45 gives row
			// 2, so m_ActiveMonth becomes 3 (March). A value of 0 means no month is hovered.
			m_ActiveMonth = 0;

			if(e.X >= m_TopMonth.X && e.X < m_TopMonth.Right)
			{
				int i = (e.Y - m_TopMonth.Top)/m_TopMonth.Height;
				if(i >= 0 && i < 12)
				{
					m_ActiveMonth = i + 1;
					Invalidate();
				}
			}
		}
		
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			
			m_ActiveMonth = 0;
			Invalidate();
		}

		/// <summary>
		/// A click in the year column only makes that year active, up to MaxDate's year. A click in
		/// the month column selects the first of that month in the active year. It does so only if
		/// the date is no earlier than the first of MinDate's month and no later than MaxDate, and
		/// only then is DateSelected raised.
		/// </summary>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick (e);
			
			if(e.X >= m_TopYear.X && e.X < m_TopYear.Right)
			{
				int i = (e.Y - m_TopYear.Top)/m_TopYear.Height;
				if(i >= 0 && i < 12 && m_StartDate.Year + i <= m_MaxDate.Year)
				{
					m_ActiveYear = m_StartDate.Year + i;
					Invalidate();
				}
			}

			if(e.X >= m_TopMonth.X && e.X < m_TopMonth.Right)
			{
				int i = (e.Y - m_TopMonth.Top)/m_TopMonth.Height;
				if(i >= 0 && i < 12)
				{
					DateTime dateTime = new DateTime(m_ActiveYear,i + 1, 1);
					if(dateTime >= new DateTime(m_MinDate.Year,m_MinDate.Month,1) && dateTime <= m_MaxDate)
					{
						m_SelectedDate = new DateTime(m_ActiveYear,i + 1, 1);
						Invalidate();
						if(DateSelected != null)
						{
							DateSelected(this,new EventArgs());
						}
					}
					
				}
			}
		}

		/// <summary>
		/// Clamps the first visible year so twelve years fit before MaxDate. With MaxDate
		/// 2100-12-31, any later start becomes 2089-12-31, showing 2089 to 2100. The recursive call
		/// then lifts that result to MinDate if the allowed range is shorter than twelve years.
		/// </summary>
		void MoveToDate(DateTime dateTime)
		{
			if(dateTime < m_MinDate) 
			{
				dateTime = m_MinDate;
			}
			else if(dateTime > m_MaxDate.AddYears(-11))
			{
				MoveToDate(m_MaxDate.AddYears(-11));
				return;
			}
				
			m_StartDate = dateTime;
			UpdateNavigationValues();
			Invalidate();
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel (e);
			// A positive wheel delta scrolls one year earlier, and a negative one scrolls one year
			// later.
			MoveToDate(m_StartDate.AddYears(e.Delta > 0 ? -1 : 1)); 
		}

		internal void PerformMouseWheel(MouseEventArgs e)
		{
			OnMouseWheel(e);
		}
		
		internal void m_Style_InvalidateStyle(object sender, EventArgs e)
		{
			Invalidate();
		}

		internal void m_Style_RefreshLayout(object sender, EventArgs e)
		{
			RecalcLayout();
		}

		/// <summary>
		/// Swaps the year navigation control to match m_NavigationMode. Any control of the wrong
		/// kind is removed from Controls and unhooked from Scroll before a new one is created and
		/// hooked.
		/// </summary>
		void InitNavigation()
		{
			switch(m_NavigationMode)
			{
				case CalendarNavigationMode.None:
					if(m_Navigation != null)
					{
						Controls.Remove(m_Navigation.Control);
						m_Navigation.Scroll -= m_Navigation_Scroll;
						m_Navigation = null;
					}
					break;
				case CalendarNavigationMode.NavigationBar:
					if(m_Navigation != null && !(m_Navigation is MonthNavigationBar))
					{
						Controls.Remove(m_Navigation.Control);
						m_Navigation.Scroll -= m_Navigation_Scroll;
						m_Navigation = null;
					}

					if(m_Navigation == null)
					{
						m_Navigation = new MonthNavigationBar();
						Controls.Add(m_Navigation.Control);
						m_Navigation.Scroll += m_Navigation_Scroll;

					}
					break;
				case CalendarNavigationMode.ScrollBar:
					if(m_Navigation != null && !(m_Navigation is MonthScrollBar))
					{
						Controls.Remove(m_Navigation.Control);
						m_Navigation.Scroll -= m_Navigation_Scroll;
						m_Navigation = null;
					}
					
					if(m_Navigation == null)
					{
						m_Navigation = new MonthScrollBar();
						Controls.Add(m_Navigation.Control);
						m_Navigation.Scroll += m_Navigation_Scroll;
					}
					break;
			}

			UpdateNavigationValues();
		}
		
		internal void UpdateNavigationValues()
		{
			if(m_NavigationMode != CalendarNavigationMode.None)
			{
				// The Scroll handler is detached while the range and value are set, so these
				// assignments do not route back into MoveToDate.
				m_Navigation.Scroll -= m_Navigation_Scroll;
				m_Navigation.Minimum = 0;
				m_Navigation.SmallChange = 1;
				m_Navigation.LargeChange = 12;
				m_Navigation.Maximum = m_MaxDate.Year - m_MinDate.Year;
				m_Navigation.Value = m_StartDate.Year - m_MinDate.Year;
				m_Navigation.Scroll += m_Navigation_Scroll;
				// Navigation values are year offsets from MinDate's year. The control is hidden
				// when that span (Maximum) is 11 or less.
				m_Navigation.Control.Visible = m_Navigation.Maximum > 11;
			}
		}

		private void m_Navigation_Scroll(object sender, ScrollEventArgs e)
		{
			// Converts the navigation offset back to a start date by adding that many years to
			// MinDate.
			MoveToDate(m_MinDate.AddYears(e.NewValue));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			// When RuntimeEngine.EvalEnd is set, the control paints only a red outline and a red
			// cross instead of its content.
			if(RuntimeEngine.EvalEnd)
			{
				e.Graphics.DrawRectangle(Pens.Red,this.ClientRectangle);
				e.Graphics.DrawLine(Pens.Red,0,0,Width,Height);
				e.Graphics.DrawLine(Pens.Red,0,Height,Width,0);
				return;
			}
		
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;

			Brush brY = new SolidBrush(m_Style.YearForeColor);
			Font font = new Font(m_Style.Font,m_Style.Font.Style|FontStyle.Bold);
			Brush brM = new SolidBrush(m_Style.MonthForeColor);
			Brush gr = new SolidBrush(Color.Gray);
			

			// One background rectangle spans all twelve year rows.
			Rectangle rect = m_TopYear;
			rect.Height = 12* rect.Height;
			AreaPainter.PaintRectangle(e.Graphics,rect,Shape.Classic,m_Style.YearFillStyle,m_Style.YearBackColor,m_Style.YearFadeColor,BorderStyle.None,Color.Transparent);

			for(int i = 0; i < 12; i++)
			{
				Rectangle rec = m_TopYear;
				rec.Y += i * m_TopYear.Height;
				int n =	m_StartDate.Year + i;
				if(n >= m_MinDate.Year && n <= m_MaxDate.Year)
				{
					if(n == m_ActiveYear)
					{
						// The active year is drawn on a rounded patch six pixels wider than its
						// row. That patch uses the month fill style only for the vertical fading
						// styles and a flat fill otherwise.
						bool bFlag = m_Style.MonthFillStyle == FillStyle.VerticalFading || m_Style.MonthFillStyle == FillStyle.VerticalFading2 ||
							m_Style.MonthFillStyle == FillStyle.VerticalFading3 || m_Style.MonthFillStyle == FillStyle.VistaFading;
						Rectangle r =rec;
						r.Width+=6;
						r.Height+=1;

						AreaPainter.PaintRectangle(e.Graphics,r,Shape.Rounded,
							bFlag ? m_Style.MonthFillStyle : FillStyle.Flat, m_Style.MonthBackColor,m_Style.MonthFadeColor,BorderStyle.None,Color.Transparent);
						// The year of SelectedDate is drawn in bold whether or not it is active.
						e.Graphics.DrawString(n.ToString(),n == m_SelectedDate.Year ? font : m_Style.Font,brM,rec,sf);
					}
					else
					{
						e.Graphics.DrawString(n.ToString(),n == m_SelectedDate.Year ? font : m_Style.Font,brY,rec,sf);
					}
				}
			}

			// first and last limit which months of the active year are in range. In MinDate's year
			// the months before MinDate's month are excluded, and in MaxDate's year the months
			// after MaxDate's month are excluded. Excluded months are drawn in gray and never
			// highlighted.
			int first = 0;
			int last = 11;
			if(m_ActiveYear == m_MinDate.Year)
			{
				first = m_MinDate.Month - 1;
			}
			if(m_ActiveYear == m_MaxDate.Year)
			{
				last = m_MaxDate.Month - 1;
			}

			sf.Alignment = StringAlignment.Near;
			string[] names = CultureInfo.CurrentCulture.DateTimeFormat.MonthNames;
			for(int i = 0; i < 12; i++)
			{
				Rectangle rec = m_TopMonth;
				rec.Y += i * m_TopMonth.Height;

				// A month counts as selected only when both its month and the active year match
				// SelectedDate.
				bool bFlag = i == m_SelectedDate.Month - 1 && m_ActiveYear == m_SelectedDate.Year ;

				Color bk = bFlag ? m_Style.SelectedBackColor  : m_Style.MonthBackColor;
				Color ef = bFlag ? m_Style.SelectedFadeColor  : m_Style.MonthFadeColor;

				if(i == m_ActiveMonth - 1 && i >= first && i <= last)
				{
					bk = CalendarPainter.HighlightColor(bk);
					ef = CalendarPainter.HighlightColor(ef);
				}
				
				AreaPainter.PaintRectangle(e.Graphics,rec,Shape.Classic,bFlag ? m_Style.SelectedFillStyle :  m_Style.MonthFillStyle,bk,ef,BorderStyle.None,Color.Transparent);
									
				if(i >= first && i <= last)
				{
					if(bFlag)
					{
						SolidBrush br = new SolidBrush(m_Style.SelectedForeColor);
						e.Graphics.DrawString(names[i],font,br,rec,sf);
						br.Dispose();
					}
					else
					{
						e.Graphics.DrawString(names[i],m_Style.Font,brM,rec,sf);
					}
				}
				else
				{
					e.Graphics.DrawString(names[i],m_Style.Font,gr,rec,sf);
				}
			}

			if(m_Style.BorderStyle != BorderStyle.None)
			{
				int bw = CalendarPainter.GetBorderWidth(m_Style.BorderStyle);
				Pen p = new Pen(m_Style.BorderColor,bw);

				if(m_Style.BorderStyle == BorderStyle.Dot)
				{
					p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
				}

				// Insets the border by its width minus one.
				e.Graphics.DrawRectangle(p,new Rectangle(bw-1,bw-1,Width-bw,Height-bw));

				p.Dispose();
			}
			
			brY.Dispose();
			brM.Dispose();
			gr.Dispose();
			font.Dispose();
		}
		
		void RecalcLayout()
		{
			// Row size comes from the style font measured on a four-digit sample string, plus 10
			// pixels of width and 4 of height. Month rows share this height and fill the remaining
			// width.
			Graphics gr = Graphics.FromHwnd(Handle);

			Size size = gr.MeasureString("2089",m_Style.Font).ToSize();
			gr.Dispose();
			size.Width += 10;
			size.Height += 4;

			m_TopYear = new Rectangle(new Point(0,0),size);
			m_TopMonth = new Rectangle(m_TopYear.Right,m_TopYear.Y,Width - m_TopYear.Width,m_TopYear.Height);
			
			int h = m_TopYear.Height * 12;
			
			// The navigation control sits at the right edge inside the border and spans the twelve
			// rows minus the top and bottom border. It overlaps the month column.
			if(m_Navigation != null)
			{
				int bw = CalendarPainter.GetBorderWidth(m_Style.BorderStyle);
				m_Navigation.Control.Location = new Point(Width - m_Navigation.Control.Width - bw,bw);
				m_Navigation.Control.Size = new Size(m_Navigation.Control.Width,h - 2 * bw);
			}
			
			// Height is forced to exactly twelve rows, so the control's height follows the style
			// font, not what a caller sets. Changing it re-enters this method through OnResize.
			Height = h;
			
			Invalidate();
		}

		[Description("Gets or sets the Style for the control.")]
		[Category("Appearance")]
		public MonthSelectorStyle Style
		{
			get { return m_Style; }
			set
			{ 
				// Unhooks the old style's events before switching, so a replaced style no longer
				// repaints or relayouts this control.
				if(m_Style != null)
				{
					m_Style.InvalidateStyle -= m_Style_InvalidateStyle;
					m_Style.RefreshLayout -= m_Style_RefreshLayout;
				}

				m_Style = value;
				
				if(m_Style != null)
				{
					m_Style.InvalidateStyle += m_Style_InvalidateStyle;
					m_Style.RefreshLayout += m_Style_RefreshLayout;
				}

				RecalcLayout();
			}
		}

		[Description("Gets or sets the start of displayable period.")]
		[Category("Behavior")]
		public DateTime MinDate
		{
			get { return m_MinDate; }
			set
			{
				// Re-clamping through MoveToDate also refreshes the navigation range for the new
				// bound.
				m_MinDate = value;
				MoveToDate(m_StartDate);
			}
		}
				
		[Category("Behavior")]
		[Description("Gets or sets the end of displayable period.")]
		public DateTime MaxDate
		{
			get { return m_MaxDate; }
			set 
			{
				m_MaxDate = value;
				MoveToDate(m_StartDate);
			}
		}

		[Description("Gets or sets the first visible year.")]
		[Category("Appearance")]
		public int StartYear
		{
			get { return m_StartDate.Year;}
			set
			{
				// An out-of-range year is replaced with today's year. The start is then set to
				// January 1 and clamped by MoveToDate.
				if(value < DateTime.MinValue.Year || value > DateTime.MaxValue.Year) 
					value = DateTime.Today.Year;
				
				m_StartDate = new DateTime(value,1,1);
				MoveToDate(m_StartDate);
                Invalidate();
			}
		}

		internal DateTime InitialDate		
		{
			get
			{
				return m_InitialDate;
			}
			set
			{
				m_InitialDate = value;
			}
		}

		[Category("Data")]
		public DateTime SelectedDate
		{
			get { return m_SelectedDate; }
			set
			{
				// Selecting a date also makes its year active, so the month column shows that
				// year.
				m_SelectedDate = value;
                m_ActiveYear = value.Year;
                m_ActiveMonth = value.Month;
                Invalidate();
            }
		}
		
		[Category("Behavior")]
		[DefaultValue(CalendarNavigationMode.NavigationBar)]
		[Description("Gets or sets the type of year navigation.")]
		public CalendarNavigationMode NavigationMode
		{
			get { return m_NavigationMode; }
			set
			{ 
				m_NavigationMode = value;
				// The navigation control is rebuilt first so that RecalcLayout positions the new
				// one.
				InitNavigation();
				RecalcLayout();
			}
		}

		#region Hidden properties

		/// <summary>
		/// These inherited appearance properties are hidden from the designer and property grid
		/// because painting reads the font and colors from Style instead.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor
		{
			get	{ return base.BackColor; }
			set	{ base.BackColor = value; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Image BackgroundImage
		{
			get	{ return base.BackgroundImage; }
			set	{ base.BackgroundImage = value; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override ImageLayout BackgroundImageLayout
		{
			get	{ return base.BackgroundImageLayout; }
			set	{ base.BackgroundImageLayout = value; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Font Font
		{
			get	{ return base.Font; }
			set	{ base.Font = value; }
		}
		
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color ForeColor
		{
			get	{ return base.ForeColor; }
			set	{ base.ForeColor = value; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Text
		{
			get	{ return base.Text; }
			set	{ base.Text = value; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override RightToLeft RightToLeft
		{
			get { return base.RightToLeft; }
			set { base.RightToLeft = value; }
		}

		#endregion

		internal MonthCalendar Month
		{
			get { return m_Month; }
			set { m_Month = value; }
		}		
	}
}
