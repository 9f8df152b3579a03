using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using ObriRex.ScheduleSet.Design;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// The background of a GridCalendar or Roster.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(CalendarHeaderStyleConverter))]
	public class GridCalendarBackgroundStyle : CalendarBackgroundStyleBase
	{
		public GridCalendarBackgroundStyle()
		{
		}
	}

	/// <summary>
	/// The column headers (week day names or day numbers) of a GridCalendar or Roster.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(CalendarHeaderStyleConverter))]
	public class GridCalendarColumnHeaderStyle : CalendarWeekDayStyle
	{
		public GridCalendarColumnHeaderStyle()
		{
		}
	}

	/// <summary>
	/// The row headers (month or category names) of a GridCalendar or Roster, with the line
	/// between rows.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(CalendarHeaderStyleConverter))]
	public class GridCalendarRowHeaderStyle : CalendarMonthHeaderStyle
	{
		private Color m_LineColor = Color.SteelBlue;
		private BorderStyle m_LineStyle = BorderStyle.None;

		public GridCalendarRowHeaderStyle()
		{
			Font = new Font("Microsoft Sans Serif", 8.25f);
			TextAlign = StringAlignment.Near;
		}

		[Description("Line color"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color LineColor
		{
			get { return m_LineColor; }
			set { m_LineColor = value; Invalidate(); }
		}
		private bool ShouldSerializeLineColor() { return m_LineColor != Color.SteelBlue; }
		private void ResetLineColor() { LineColor = Color.SteelBlue; }

		[Description("Line style"), DefaultValue(BorderStyle.None)]
		public BorderStyle LineStyle
		{
			get { return m_LineStyle; }
			set { m_LineStyle = value; Refresh(); }
		}
	}
}
