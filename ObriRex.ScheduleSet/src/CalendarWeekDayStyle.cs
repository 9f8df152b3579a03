/*
 * Keeps the look of the row of week day names: its font, line color, how many characters of each
 * name are shown, and seven per-day special styles indexed by DayOfWeek. The constructor sets the
 * base-class defaults, then creates the seven special styles and subscribes to their events. A
 * change in any of them reaches this style's Invalidate handler. Their requests for style names go
 * out again through this class's StyleNamesRequest, so one subscriber here serves all seven days.
 * GetSpecialStyle hands out a day's entry only when it names a style.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using ObriRex.ScheduleSet.Design;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// The style of the row of week day names, with an optional special style per day of week.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(CalendarHeaderStyleConverter))]
	public class CalendarWeekDayStyle : CalendarLabelStyleTemplate
	{
		private Font m_Font = new Font("Microsoft Sans Serif", 8.25f);
		private Color m_LineColor = Color.Transparent;
		private int m_WeekDayNameMaxLength = 2;
		/// <summary>
		/// One slot per DayOfWeek value, 0 (Sunday) to 6 (Saturday). The constructor fills each
		/// slot, so the getters below never return null.
		/// </summary>
		private CalendarWeekDaySpecialStyle[] m_SpecialStyles = new CalendarWeekDaySpecialStyle[7];

		public CalendarWeekDayStyle()
		{
			// These defaults are assigned before SetDefaults is called, so that call runs with
			// these values already in place.
			m_DefaultBackColor = Color.AliceBlue;
			m_DefaultBorderColor = Color.SteelBlue;
			m_DefaultBorder = BorderStyle.None;
			m_DefaultFadeColor = Color.LightSteelBlue;
			m_DefaultFillStyle = FillStyle.VerticalFading;
			m_DefaultForeColor = Color.Black;
			SetDefaults();
			for (int i = 0; i < 7; i++)
			{
				m_SpecialStyles[i] = new CalendarWeekDaySpecialStyle();
				// Without these subscriptions, edits to a day's StyleName or ApplyForColumn would
				// reach no handler.
				m_SpecialStyles[i].InvalidateStyle += new EventHandler(Invalidate);
				m_SpecialStyles[i].StyleNamesRequest += new ListEventHandler(OnStyleNamesRequest);
			}
		}

		/// <summary>
		/// Asks the calendar for the names of its date item styles (for the StyleName editor of
		/// the special styles).
		/// </summary>
		internal event ListEventHandler StyleNamesRequest;

		private void OnStyleNamesRequest(object sender, ListEventArgs e)
		{
			// The sender passed on is the special style that asked, not this object.
			if (StyleNamesRequest != null)
				StyleNamesRequest(sender, e);
		}

		/// <summary>
		/// The special style of a day of week (0 is Sunday, as in DayOfWeek), or null when that
		/// day names no date item style.
		/// </summary>
		internal CalendarWeekDaySpecialStyle GetSpecialStyle(int dayOfWeek)
		{
			// Values of 7 and above wrap, e.g. 9 % 7 = 2, which is Tuesday.
			CalendarWeekDaySpecialStyle style = m_SpecialStyles[dayOfWeek % 7];
			// An unnamed day counts as having no special style, so callers get null rather than an
			// empty entry.
			if (style.StyleName == null || style.StyleName.Length == 0)
				return null;
			return style;
		}

		[Description("Gets or sets the font of the week day names.")]
		public Font Font
		{
			get { return m_Font; }
			set
			{
				m_Font = value;
				Refresh();
			}
		}

		[Description("Line color"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color LineColor
		{
			get { return m_LineColor; }
			set
			{
				m_LineColor = value;
				Invalidate();
			}
		}
		/// <summary>
		/// The designer calls these by name: only a color other than Transparent is written out,
		/// and Reset goes through the property so Invalidate still runs.
		/// </summary>
		private bool ShouldSerializeLineColor() { return m_LineColor != Color.Transparent; }
		private void ResetLineColor() { LineColor = Color.Transparent; }

		[Description("Gets or sets the number of characters of the week day names shown."), DefaultValue(2)]
		public int WeekDayNameMaxLength
		{
			get { return m_WeekDayNameMaxLength; }
			set
			{
				// Lengths below 1 are raised to 1, e.g. 0 or -3 store 1.
				if (value < 1)
					value = 1;
				m_WeekDayNameMaxLength = value;
				Refresh();
			}
		}

		/// <summary>
		/// Each day's property is get-only, so the designer writes out the special style's own
		/// properties rather than replacing the object.
		/// </summary>
		[Description("Special style of Sundays."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarWeekDaySpecialStyle Sunday { get { return m_SpecialStyles[(int)DayOfWeek.Sunday]; } }

		[Description("Special style of Mondays."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarWeekDaySpecialStyle Monday { get { return m_SpecialStyles[(int)DayOfWeek.Monday]; } }

		[Description("Special style of Tuesdays."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarWeekDaySpecialStyle Tuesday { get { return m_SpecialStyles[(int)DayOfWeek.Tuesday]; } }

		[Description("Special style of Wednesdays."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarWeekDaySpecialStyle Wednesday { get { return m_SpecialStyles[(int)DayOfWeek.Wednesday]; } }

		[Description("Special style of Thursdays."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarWeekDaySpecialStyle Thursday { get { return m_SpecialStyles[(int)DayOfWeek.Thursday]; } }

		[Description("Special style of Fridays."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarWeekDaySpecialStyle Friday { get { return m_SpecialStyles[(int)DayOfWeek.Friday]; } }

		[Description("Special style of Saturdays."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarWeekDaySpecialStyle Saturday { get { return m_SpecialStyles[(int)DayOfWeek.Saturday]; } }
	}

	/// <summary>
	/// Names a date item style for one day of week: it marks the week day name and, by
	/// ApplyForColumn, the days of that column.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CalendarWeekDaySpecialStyle : ObriRex.ScheduleSet.Calendars.Design.IStyleNamesProvider
	{
		/// <summary>
		/// Empty means this day has no special style; GetSpecialStyle treats null the same way.
		/// </summary>
		private string m_StyleName = string.Empty;
		private CalendarStyleOverrideMode m_ApplyForColumn = CalendarStyleOverrideMode.None;

		internal event EventHandler InvalidateStyle;
		internal event ListEventHandler StyleNamesRequest;

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object[] EditorStyleNames
		{
			get
			{
				// The list is rebuilt on each read by the event's handlers; with no subscriber the
				// editor gets an empty array.
				System.Collections.ArrayList list = new System.Collections.ArrayList();
				if (StyleNamesRequest != null)
					StyleNamesRequest(this, new ListEventArgs(list));
				return list.ToArray();
			}
		}

		private void Invalidate()
		{
			if (InvalidateStyle != null)
				InvalidateStyle(this, new EventArgs());
		}

		public override string ToString()
		{
			// The property grid shows this text as the collapsed value of the expandable day
			// entry.
			return m_StyleName;
		}

		[Description("The name of the date item style used for the day of week."), DefaultValue("")]
		[Editor(typeof(ObriRex.ScheduleSet.Calendars.Design.DateItemStyleNameEditor), typeof(UITypeEditor))]
		public string StyleName
		{
			get { return m_StyleName; }
			set
			{
				m_StyleName = value;
				Invalidate();
			}
		}

		[Description("Which part of the style the days of the column take."), DefaultValue(CalendarStyleOverrideMode.None)]
		public CalendarStyleOverrideMode ApplyForColumn
		{
			get { return m_ApplyForColumn; }
			set
			{
				m_ApplyForColumn = value;
				Invalidate();
			}
		}
	}
}
