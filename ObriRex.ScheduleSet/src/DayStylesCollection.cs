using System;
using System.Collections.Generic;
using System.Collections;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// Represents a style collection assigned for exact dates
	/// </summary>
	class DayStylesCollection
	{
		/// <summary>
		/// Per-category styles, one SortedList per category keyed by date; a category's list is
		/// created by its first ApplyStyle.
		/// </summary>
		Hashtable m_Categories;
		/// <summary>
		/// Shared styles for all categories. A category entry for the same date takes precedence
		/// over the entry here.
		/// </summary>
		SortedList m_Default;
		/// <summary>
		/// Initializes a new instance of the DayStylesCollection class.
		/// </summary>
		public DayStylesCollection()
		{
			m_Categories = new Hashtable();
			m_Default = new SortedList();
		}

		/// <summary>
		/// Gets related style
		/// </summary>
		/// <param name="category">Context category</param>
		/// <param name="date">Date to obtain style for</param>
		public CalendarSpecialDayStyle this[RosterCategory category, DateTime date]
		{
			// Falls back to the shared style when the category is null, has no list, or has no
			// entry for the date. Returns null when neither list has one.
			get
			{
				if (category == null)
					return this[date];

				SortedList l = (SortedList)m_Categories[category];
				if (l == null)
					return this[date];

				if (!l.ContainsKey(date))
					return this[date];
				return (CalendarSpecialDayStyle)l[date];
			}
		}

		/// <summary>
		/// Gets related style
		/// </summary>
		/// <param name="date">Date to obtain style for</param>
		public CalendarSpecialDayStyle this[DateTime date]
		{
			get
			{
				// SortedList returns null for a missing key. Keys are stored at midnight, so a
				// date with a time of day finds nothing.
				return ((CalendarSpecialDayStyle)m_Default[date]);
			}
		}

		/// <summary>
		/// Clears style collection.
		/// </summary>
		public void Clear()
		{
			m_Categories.Clear();
			m_Default.Clear();
		}

		/// <summary>
		/// Removes all styles within given range
		/// </summary>
		/// <param name="fromDate">The first date to start removing styles</param>
		/// <param name="toDate">The last date to remove style for</param>
		public void SetRange(DateTime fromDate, DateTime toDate)
		{
			SetRange(m_Default, fromDate, toDate);

			foreach (SortedList l in m_Categories.Values)
			{
				SetRange(l, fromDate, toDate);
			}
		}

		/// <summary>
		/// Removes all styles within given range
		/// </summary>
		/// <param name="list">Target styles list</param>
		/// <param name="fromDate">The first date to start removing styles</param>
		/// <param name="toDate">The last date to remove style for</param>
		private void SetRange(System.Collections.SortedList list, DateTime fromDate, DateTime toDate)
		{
			// Keys are copied first because removing from the list while enumerating its Keys
			// would throw. Both bounds are inclusive.
			DateTime[] keys = new DateTime[list.Count];

			list.Keys.CopyTo(keys, 0);

			foreach (DateTime k in keys)
			{
				if (k >= fromDate && k <= toDate)
					list.Remove(k);
			}
		}

		/// <summary>
		/// Gets all styles for related category
		/// </summary>
		/// <param name="category">The related category</param>
		/// <returns>Collection od styles</returns>
		public SortedList GetDayStyles(RosterCategory category)
		{
			if (category == null || !m_Categories.ContainsKey(category))
			{
				// The shared list itself is returned, so changing it changes this collection. A
				// known category gets a new merged list instead.
				return m_Default;
			}
			else
			{
				SortedList result = new SortedList();

				SortedList l = (SortedList)m_Categories[category];
				if (l != null)
				{
					foreach (DateTime dt in l.Keys)
					{
						result.Add(dt, l[dt]);
					}
				}

				// Shared styles fill only the dates the category has not set.
				foreach (DateTime dt in m_Default.Keys)
				{
					if (!result.ContainsKey(dt))
						result.Add(dt, m_Default[dt]);
				}
				return result;
			}
		}

		/// <summary>
		/// A date already present gets a new object: a copy of the old style with the given style
		/// laid over it. An absent date is added only when addNew is set, and it gets
		/// precalculatedDefaultStyle rather than style.
		/// </summary>
		private void ApplyStyle(SortedList list, DateTime date, bool addNew, CalendarSpecialDayStyle style, CalendarSpecialDayStyle precalculatedDefaultStyle)
		{
			date = date.Date;

			if (list.ContainsKey(date))
			{
				CalendarSpecialDayStyle old = (CalendarSpecialDayStyle)list[date];
				CalendarSpecialDayStyle st = new CalendarDateItemStyle();
				st.ApplyStyle(old);

				st.OverrideStyle(style, CalendarStyleOverrideMode.All);
				list[date] = st;
			}
			else
			{
				if (addNew)
					list.Add(date, precalculatedDefaultStyle);
			}
		}


		/// <summary>
		/// Updates the style of exact date
		/// </summary>
		/// <param name="date">Target exact date</param>
		/// <param name="style">New style</param>
		public void ApplyStyle(RosterCategory category, DateTime date, CalendarSpecialDayStyle style, CalendarSpecialDayStyle precalculatedDefaultStyle)
		{
			if (category != null)
			{
				SortedList list = null;
				if (m_Categories.ContainsKey(category))
				{
					list = (SortedList)m_Categories[category];
				}
				else
				{
					list = new SortedList();
					m_Categories.Add(category, list);
				}

				ApplyStyle(list, date, true, style, precalculatedDefaultStyle);
			}
			else
				ApplyStyle(m_Default, date, true, style, precalculatedDefaultStyle);
		}


		/// <summary>
		/// Updates the style of exact date
		/// </summary>
		/// <param name="date">Target exact date</param>
		/// <param name="style">New style</param>
		public void ApplyStyle(DateTime date, CalendarSpecialDayStyle style, CalendarSpecialDayStyle precalculatedDefaultStyle)
		{
			ApplyStyle(m_Default, date, true, style, precalculatedDefaultStyle);

			// Category lists are updated only where they already hold the date; no category
			// entries are created here.
			foreach (SortedList l in m_Categories.Values)
			{
				ApplyStyle(l, date, false, style, precalculatedDefaultStyle);
			}
		}
	}
}
