using System;
using System.ComponentModel;

namespace ObriRex.ScheduleSet.Calendars.Design
{
	/// <summary>
	/// The designer of RichCalendar: the calendar designer with the RichCalendar color schemes.
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class RichCalendarDesigner : CalendarDesignerBase
	{
		private RichCalendar m_Calendar;

		public RichCalendarDesigner() : base()
		{
			m_StyleManager = new RichCalendarStyleManager();
		}

		internal override CalendarBase GetCalendar()
		{
			return m_Calendar;
		}

		public override void Initialize(IComponent component)
		{
			if (!(component is RichCalendar))
				return;

			m_Calendar = component as RichCalendar;

			base.Initialize(component);
		}
	}

	/// <summary>
	/// The designer of GridCalendar: the calendar designer with the GridCalendar color schemes.
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class GridCalendarDesigner : CalendarDesignerBase
	{
		private GridCalendar m_Calendar;

		public GridCalendarDesigner() : base()
		{
			m_StyleManager = new GridCalendarStyleManager();
		}

		internal override CalendarBase GetCalendar()
		{
			return m_Calendar;
		}

		public override void Initialize(IComponent component)
		{
			if (!(component is GridCalendar))
				return;

			m_Calendar = component as GridCalendar;

			base.Initialize(component);
		}
	}

	/// <summary>
	/// The designer of Roster: the calendar designer with the Roster color schemes.
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class RosterDesigner : CalendarDesignerBase
	{
		private Roster m_Calendar;

		public RosterDesigner() : base()
		{
			m_StyleManager = new RosterStyleManager();
		}

		internal override CalendarBase GetCalendar()
		{
			return m_Calendar;
		}

		public override void Initialize(IComponent component)
		{
			if (!(component is Roster))
				return;

			m_Calendar = component as Roster;

			base.Initialize(component);
		}
	}
}
