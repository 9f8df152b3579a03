using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using ObriRex.ScheduleSet.Design;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// The style of a whole calendar control: one style per element (background, months, week
	/// days, week numbers, days, trailing days, holidays, footer, selection, today, month
	/// selector) and the color theme. A change of any element is passed on by InvalidateStyle or
	/// RefreshLayout, so the control repaints or relays out.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	public abstract class CalendarStyleBase
	{
		private CalendarBackgroundStyleBase m_BackgroundStyle;
		private CalendarMonthStyleBase m_MonthStyle;
		private CalendarWeekDayStyle m_WeekDayStyle;
		private CalendarWeekNumberStyle m_WeekNumberStyle;
		private CalendarDayStyle m_DayStyle;
		private CalendarTrailingDayStyle m_TrailingDayStyle;
		private CalendarHolidayStyle m_HolidayDatesStyle;
		private CalendarFooterStyle m_FooterStyle;
		private CalendarSpecialDayStyle m_SelectedDatesStyle;
		private CalendarTodayStyle m_TodayStyle;
		private MonthSelectorStyle m_MonthSelectorStyle;
		private ThemeStyle m_ThemeStyle;

		internal CalendarStyleBase()
		{
			_BackgroundStyle = new CalendarBackgroundStyleBase();
			_MonthStyle = new CalendarMonthStyle();
			_WeekDayStyle = new CalendarWeekDayStyle();
			_WeekNumberStyle = new CalendarWeekNumberStyle();
			_DayStyle = new CalendarDayStyle();
			_TrailingDayStyle = new CalendarTrailingDayStyle();
			_HolidayDatesStyle = new CalendarHolidayStyle();
			FooterStyle = new CalendarFooterStyle();

			CalendarSpecialDayStyle selected = new CalendarSpecialDayStyle();
			selected.BackColor = Color.FromArgb(255, 199, 29);
			selected.FadeColor = Color.FromArgb(255, 237, 185);
			selected.FillStyle = FillStyle.VistaFading;
			selected.BorderColor = Color.Orange;
			selected.ForeColor = Color.Black;
			selected.CrossColor = Color.Black;
			selected.MarkColor = Color.Black;
			SelectedDatesStyle = selected;

			TodayStyle = new CalendarTodayStyle();
			MonthSelectorStyle = new MonthSelectorStyle();
			ThemeStyle = new ThemeStyle();
		}

		/// <summary>
		/// Raised when a change needs only a repaint (and new day styles).
		/// </summary>
		internal event EventHandler InvalidateStyle;

		/// <summary>
		/// Raised when a change needs a new layout.
		/// </summary>
		internal event EventHandler RefreshLayout;

		/// <summary>
		/// Asks the control for the names of its date item styles.
		/// </summary>
		internal event ListEventHandler StyleNamesRequest;

		internal void Invalidate()
		{
			if (InvalidateStyle != null)
				InvalidateStyle(this, new EventArgs());
		}

		internal void Refresh()
		{
			if (RefreshLayout != null)
				RefreshLayout(this, new EventArgs());
		}

		internal void Invalidate(object sender, EventArgs e)
		{
			Invalidate();
		}

		internal void Refresh(object sender, EventArgs e)
		{
			Refresh();
		}

		internal void OnStyleNamesRequest(object sender, ListEventArgs e)
		{
			if (StyleNamesRequest != null)
				StyleNamesRequest(sender, e);
		}

		public override string ToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// Replaces an element style: the old one stops and the new one starts passing on its
		/// changes, and the control relays out.
		/// </summary>
		private T Hook<T>(T oldStyle, T newStyle) where T : CalendarBackgroundStyleTemplate
		{
			if (oldStyle != null)
			{
				oldStyle.InvalidateStyle -= new EventHandler(Invalidate);
				oldStyle.RefreshLayout -= new EventHandler(Refresh);
			}
			if (newStyle != null)
			{
				newStyle.InvalidateStyle += new EventHandler(Invalidate);
				newStyle.RefreshLayout += new EventHandler(Refresh);
			}
			Refresh();
			return newStyle;
		}

		internal CalendarBackgroundStyleBase _BackgroundStyle
		{
			get { return m_BackgroundStyle; }
			set { m_BackgroundStyle = Hook(m_BackgroundStyle, value); }
		}

		internal CalendarMonthStyleBase _MonthStyle
		{
			get { return m_MonthStyle; }
			set { m_MonthStyle = Hook(m_MonthStyle, value); }
		}

		internal CalendarWeekDayStyle _WeekDayStyle
		{
			get { return m_WeekDayStyle; }
			set
			{
				if (m_WeekDayStyle != null)
					m_WeekDayStyle.StyleNamesRequest -= new ListEventHandler(OnStyleNamesRequest);
				m_WeekDayStyle = Hook(m_WeekDayStyle, value);
				if (m_WeekDayStyle != null)
					m_WeekDayStyle.StyleNamesRequest += new ListEventHandler(OnStyleNamesRequest);
			}
		}

		internal CalendarWeekNumberStyle _WeekNumberStyle
		{
			get { return m_WeekNumberStyle; }
			set { m_WeekNumberStyle = Hook(m_WeekNumberStyle, value); }
		}

		internal CalendarDayStyle _DayStyle
		{
			get { return m_DayStyle; }
			set { m_DayStyle = Hook(m_DayStyle, value); }
		}

		internal CalendarTrailingDayStyle _TrailingDayStyle
		{
			get { return m_TrailingDayStyle; }
			set { m_TrailingDayStyle = Hook(m_TrailingDayStyle, value); }
		}

		internal CalendarHolidayStyle _HolidayDatesStyle
		{
			get { return m_HolidayDatesStyle; }
			set { m_HolidayDatesStyle = Hook(m_HolidayDatesStyle, value); }
		}

		[Description("Gets or sets the style of the calendar footer.")]
		public CalendarFooterStyle FooterStyle
		{
			get { return m_FooterStyle; }
			set { m_FooterStyle = Hook(m_FooterStyle, value); }
		}

		[Description("Gets or sets the style of the selected dates.")]
		public CalendarSpecialDayStyle SelectedDatesStyle
		{
			get { return m_SelectedDatesStyle; }
			set { m_SelectedDatesStyle = Hook(m_SelectedDatesStyle, value); }
		}

		[Description("Gets or sets the style of the today date.")]
		public CalendarTodayStyle TodayStyle
		{
			get { return m_TodayStyle; }
			set
			{
				if (m_TodayStyle != null)
					m_TodayStyle.InvalidateStyle -= new EventHandler(Invalidate);
				m_TodayStyle = value;
				if (m_TodayStyle != null)
					m_TodayStyle.InvalidateStyle += new EventHandler(Invalidate);
				Invalidate();
			}
		}

		[Description("Gets or sets the style of the month selector.")]
		public MonthSelectorStyle MonthSelectorStyle
		{
			get { return m_MonthSelectorStyle; }
			set { m_MonthSelectorStyle = value; }
		}

		[Description("Gets or sets the hue shift and saturation applied to all colors.")]
		public ThemeStyle ThemeStyle
		{
			get { return m_ThemeStyle; }
			set
			{
				if (m_ThemeStyle != null)
					m_ThemeStyle.InvalidateStyle -= new EventHandler(Invalidate);
				m_ThemeStyle = value;
				if (m_ThemeStyle != null)
					m_ThemeStyle.InvalidateStyle += new EventHandler(Invalidate);
				Invalidate();
			}
		}
	}

	/// <summary>
	/// Shifts the hue and scales the saturation of every color a calendar paints (see
	/// VisualManager.AlterColor). HueShift 0 and Saturation 1 leave the colors unchanged.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ThemeStyle
	{
		private double m_HueShift = 0;
		private double m_Saturation = 1;

		internal event EventHandler InvalidateStyle;

		public ThemeStyle()
		{
		}

		public override string ToString()
		{
			return string.Empty;
		}

		private void Invalidate()
		{
			if (InvalidateStyle != null)
				InvalidateStyle(this, new EventArgs());
		}

		[Description("Hue shift (0 to 1) applied to the colors."), DefaultValue(0.0)]
		public double HueShift
		{
			get { return m_HueShift; }
			set { m_HueShift = value; Invalidate(); }
		}

		[Description("Saturation factor applied to the colors; 0 gives grey."), DefaultValue(1.0)]
		public double Saturation
		{
			get { return m_Saturation; }
			set { m_Saturation = value; Invalidate(); }
		}
	}

	/// <summary>
	/// A line of a calendar border: its style and color.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CalendarBorderStyle
	{
		private BorderStyle m_LineStyle = BorderStyle.Solid;
		private Color m_LineColor = Color.Black;

		public BorderStyle LineStyle
		{
			get { return m_LineStyle; }
			set { m_LineStyle = value; }
		}

		public Color LineColor
		{
			get { return m_LineColor; }
			set { m_LineColor = value; }
		}
	}

	/// <summary>
	/// Values the calendars animate through TimingManager, which sets them by reflection.
	/// </summary>
	internal class CalendarTiming
	{
		private int m_TodayButtonHighlightRatio = 100;

		/// <summary>
		/// Highlight of the today button in percent: 100 is plain, 125 hovered.
		/// </summary>
		public int TodayButtonHighlightRatio
		{
			get { return m_TodayButtonHighlightRatio; }
			set { m_TodayButtonHighlightRatio = value; }
		}
	}
}
