using System;
using System.Drawing.Design;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;


namespace ObriRex.ScheduleSet.Calendars
{
	#region [GridCalendarStyle Class]

	/// <summary>
	/// Provides style information for the GridCalendarStyle control.
	/// </summary>
	[Serializable]
	[DesignTimeVisible(false)]
	[TypeConverter(typeof(GridCalendarStyleConverter))]
	[ToolboxItem(false)]
	public class GridCalendarStyle : CalendarStyleBase
	{
		/// <summary>
		/// Only the header style has its own backing field; the other style properties store their
		/// values in fields inherited from CalendarStyleBase.
		/// </summary>
		private CalendarHeaderStyle m_HeaderStyle;
			
		#region [Constructors]

		/// <summary>
		/// Initializes a new instance of the GridCalendarStyle class.
		/// </summary>
		public GridCalendarStyle()
		{
			// init styles

			// calendar header settings
			HeaderStyle = new CalendarHeaderStyle();

			// month settings
			_MonthStyle = new CalendarMonthStyleBase();

			// calendar grid row header style;
			_MonthStyle.HeaderStyle = new GridCalendarRowHeaderStyle();

			// weekday style
			ColumnHeaderStyle = new GridCalendarColumnHeaderStyle();

			// calendar background style
			BackgroundStyle = new GridCalendarBackgroundStyle();

			// calendar grid style
			GridStyle = new CalendarGridStyle();
		}

		#endregion

		#region [Properties]

		/// <summary>
		/// Gets or sets the style of the calendar header.
		/// </summary>
		[Description("Gets or sets the style of the calendar header.")]
		public CalendarHeaderStyle HeaderStyle
		{
			get
			{
				return m_HeaderStyle;
			}

			set
			{
				// cleanup previous
				if(m_HeaderStyle!=null)
				{
					// Unsubscribe from the old header style so it stops invalidating or refreshing
					// this style. The removal matches because handlers created for the same method
					// on the same target compare equal.
					m_HeaderStyle.InvalidateStyle -= new EventHandler(Invalidate);
					m_HeaderStyle.RefreshLayout -= new EventHandler(Refresh);
				}

				// set styles
				m_HeaderStyle = value;

				// setup new
				if(m_HeaderStyle!=null)
				{
					m_HeaderStyle.InvalidateStyle += new EventHandler(Invalidate);
					m_HeaderStyle.RefreshLayout += new EventHandler(Refresh);
				}
				// The refresh runs on every assignment, including null and the same instance.
				Refresh();
			}
		}

		/// <summary>
		/// Gets or sets the style of the GridCalendar row header.
		/// </summary>
		[Description("Gets or sets the style of the GridCalendar row header.")]
		public GridCalendarRowHeaderStyle RowHeaderStyle
		{
			get
			{
				// The row header style is kept as the month style's header, so a header of another
				// type assigned through _MonthStyle makes this cast throw.
				return (GridCalendarRowHeaderStyle)_MonthStyle.HeaderStyle;
			}
			set
			{
				_MonthStyle.HeaderStyle = value;
			}
		}

		/// <summary>
		/// Gets or sets the style of the calendar week day names.
		/// </summary>
		[Description("Gets or sets the style of the calendar week day names.")]
		public GridCalendarColumnHeaderStyle ColumnHeaderStyle
		{
			get
			{
				// The cast throws if the inherited field holds another style type; the same
				// applies to the background and grid getters.
				return (GridCalendarColumnHeaderStyle)_WeekDayStyle;
			}
			set
			{
				_WeekDayStyle = value;
			}
		}

		/// <summary>
		/// Gets or sets the style of the calendar background.
		/// </summary>
		[Description("Gets or sets the style of the calendar background.")]
		public GridCalendarBackgroundStyle BackgroundStyle
		{
			get
			{
				return (GridCalendarBackgroundStyle)_BackgroundStyle;
			}
			set
			{
				_BackgroundStyle = value;
			}
		}

		/// <summary>
		/// Gets or sets the style of the calendar grid.
		/// </summary>
		[Description("Gets or sets the style of the calendar grid.")]
		public CalendarGridStyle GridStyle
		{
			get
			{
				return (CalendarGridStyle)_DayStyle;
			}
			set
			{
				_DayStyle = value;
			}
		}

		/// <summary>
		/// Gets or sets the style of the calendar holiday.
		/// </summary>
		[Description("Gets or sets the style of the calendar holiday.")]
		public CalendarHolidayStyle HolidayDatesStyle
		{
			get	{ return _HolidayDatesStyle; }
			set	{ _HolidayDatesStyle = value; }
		}

		#endregion
	}

	#endregion [GridCalendarStyle Class]

	[Serializable]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal sealed class GridCalendarStyleConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// Reports InstanceDescriptor support for any value, but ConvertTo below builds one only
		/// for the exact GridCalendarStyle type.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
			{
				return true;
			}
			return base.CanConvertTo (context, destinationType);
		}
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			// The full type name must match exactly, so subclasses fall through to the base
			// conversion.
			if (destinationType == typeof(InstanceDescriptor) && value.GetType().FullName == "ObriRex.ScheduleSet.Calendars.GridCalendarStyle")
			{
                ConstructorInfo constructor = typeof(GridCalendarStyle).GetConstructor(Type.EmptyTypes);
                // With isComplete set to false, the designer emits a call to the parameterless
                // constructor and then serializes the properties separately.
                return new InstanceDescriptor(constructor, null, false);
			}
			return base.ConvertTo (context, culture, value, destinationType);
		}

	}
}
