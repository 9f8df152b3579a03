/*
 * Exposes the element styles that CalendarStyleBase keeps internal as public designer properties:
 * CalendarStyle for the LightCalendar, and RichCalendarStyle, which adds the header and holiday
 * styles. Each setter passes the value to the base property, which moves the change events to the
 * new element and relays out. The header style is hooked the same way in this file.
 * CalendarStyleConverter lets the designer write either style as a parameterless constructor call.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// The style of a LightCalendar.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(CalendarStyleConverter))]
	public class CalendarStyle : CalendarStyleBase
	{
		public CalendarStyle()
		{
		}

		[Description("Gets or sets the style of the calendar background.")]
		public CalendarBackgroundStyleBase BackgroundStyle
		{
			get { return _BackgroundStyle; }
			// The base setter unsubscribes the old style's InvalidateStyle and RefreshLayout,
			// subscribes the new one's and raises RefreshLayout. A null value is stored and only
			// unhooks the old style.
			set { _BackgroundStyle = value; }
		}

		[Description("Gets or sets the style of the months.")]
		public CalendarMonthStyle MonthStyle
		{
			// The base field is typed as CalendarMonthStyleBase. The cast holds because the base
			// constructor stores a CalendarMonthStyle, and this setter only accepts that type.
			get { return (CalendarMonthStyle)_MonthStyle; }
			set { _MonthStyle = value; }
		}

		[Description("Gets or sets the style of the calendar week day names.")]
		public CalendarWeekDayStyle WeekDayStyle
		{
			get { return _WeekDayStyle; }
			set { _WeekDayStyle = value; }
		}

		[Description("Gets or sets the style of the week numbers.")]
		public CalendarWeekNumberStyle WeekNumberStyle
		{
			get { return _WeekNumberStyle; }
			set { _WeekNumberStyle = value; }
		}

		[Description("Gets or sets the style of the days.")]
		public CalendarDayStyle DayStyle
		{
			get { return _DayStyle; }
			set { _DayStyle = value; }
		}

		[Description("Gets or sets the style of the days of the previous and next month.")]
		public CalendarTrailingDayStyle TrailingDayStyle
		{
			get { return _TrailingDayStyle; }
			set { _TrailingDayStyle = value; }
		}
	}

	/// <summary>
	/// The style of a RichCalendar: the LightCalendar style with the calendar header and the
	/// holidays.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(CalendarStyleConverter))]
	public class RichCalendarStyle : CalendarStyle
	{
		private CalendarHeaderStyle m_HeaderStyle;

		public RichCalendarStyle()
		{
			// Goes through the property, not the field, so the new header gets subscribed.
			// m_HeaderStyle is still null here, so nothing is unhooked.
			HeaderStyle = new CalendarHeaderStyle();
		}

		[Description("Gets or sets the style of the calendar header.")]
		public CalendarHeaderStyle HeaderStyle
		{
			get { return m_HeaderStyle; }
			set
			{
				// Unhooking first keeps a replaced header from still repainting or relaying out
				// this calendar.
				if (m_HeaderStyle != null)
				{
					m_HeaderStyle.InvalidateStyle -= new EventHandler(Invalidate);
					m_HeaderStyle.RefreshLayout -= new EventHandler(Refresh);
				}
				m_HeaderStyle = value;
				if (m_HeaderStyle != null)
				{
					m_HeaderStyle.InvalidateStyle += new EventHandler(Invalidate);
					m_HeaderStyle.RefreshLayout += new EventHandler(Refresh);
				}
				Refresh();
			}
		}

		[Description("Gets or sets the style of the calendar holiday.")]
		public CalendarHolidayStyle HolidayDatesStyle
		{
			get { return _HolidayDatesStyle; }
			set { _HolidayDatesStyle = value; }
		}
	}

	/// <summary>
	/// Lets the designer write a calendar style as a constructor call followed by its changed
	/// properties.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	internal sealed class CalendarStyleConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor) && value != null)
				return new InstanceDescriptor(value.GetType().GetConstructor(Type.EmptyTypes), null, false);
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
