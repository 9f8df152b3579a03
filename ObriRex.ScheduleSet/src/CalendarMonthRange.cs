/*
 * Describes month ranges, the named styles they refer to, the two collections that hold them and a
 * designer converter. A CalendarMonthRange raises Invalidate from every setter.
 * CalendarMonthRangeCollection subscribes to each range as it is inserted, detaches on removal,
 * and passes the event on as InvalidateStyle with itself as sender. The same collection relays
 * StyleNamesRequest, so the style name editor of a range gets its list from whatever listens to
 * the collection. CalendarMonthRangeStyleCollection gives each inserted style a unique name and
 * reports insertions and removals through ItemAdd and ItemRemove.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Globalization;
using ObriRex.ScheduleSet.Calendars.Design;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// A run of whole months, from the month of DateFrom to the month of DateTo, that the
	/// calendar draws in a month range style and whose days can be made unselectable.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(CalendarMonthRangeConverter))]
	public class CalendarMonthRange : IStyleNamesProvider
	{
		/// <summary>
		/// Both bounds start as the first day of the month that is current when the range is
		/// created, so a new range covers that one month.
		/// </summary>
		private DateTime m_DateFrom = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
		private DateTime m_DateTo = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
		private string m_StyleName = string.Empty;
		private bool m_DatesEnabled = true;

		public CalendarMonthRange()
		{
		}

		public CalendarMonthRange(DateTime dateFrom, DateTime dateTo, string styleName)
		{
			m_DateFrom = dateFrom;
			m_DateTo = dateTo;
			m_StyleName = styleName;
		}

		internal event EventHandler Invalidate;
		internal event ListEventHandler StyleNamesRequest;

		private void OnInvalidate()
		{
			if (Invalidate != null)
				Invalidate(this, new EventArgs());
		}

		/// <summary>
		/// True when the date's month lies between the months of DateFrom and DateTo.
		/// </summary>
		internal bool Contains(DateTime date)
		{
			// The date and both bounds are cut to the first of their month, so days and times play
			// no part. With DateFrom on the 15th of one month and DateTo on the 2nd of a later
			// one, the 31st of that later month still matches. A DateFrom in a later month than
			// DateTo matches nothing.
			DateTime month = new DateTime(date.Year, date.Month, 1);
			return month >= new DateTime(m_DateFrom.Year, m_DateFrom.Month, 1) &&
				month <= new DateTime(m_DateTo.Year, m_DateTo.Month, 1);
		}

		public override string ToString()
		{
			// string.Format gets no provider here, so the month names follow the current culture.
			return string.Format("{0:MMMM yyyy} - {1:MMMM yyyy}", m_DateFrom, m_DateTo);
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object[] EditorStyleNames
		{
			get
			{
				// A new list is built on each read; with no handler attached, the returned array
				// is empty.
				ArrayList list = new ArrayList();
				if (StyleNamesRequest != null)
					StyleNamesRequest(this, new ListEventArgs(list));
				return list.ToArray();
			}
		}

		[Description("The first month of the range.")]
		public DateTime DateFrom
		{
			get { return m_DateFrom; }
			set { m_DateFrom = value; OnInvalidate(); }
		}

		[Description("The last month of the range.")]
		public DateTime DateTo
		{
			get { return m_DateTo; }
			set { m_DateTo = value; OnInvalidate(); }
		}

		[Description("The name of the month range style used for the range.")]
		[Editor(typeof(DateItemStyleNameEditor), typeof(UITypeEditor))]
		public string StyleName
		{
			get { return m_StyleName; }
			set { m_StyleName = value; OnInvalidate(); }
		}

		[Description("Whether the days of the range can be selected."), DefaultValue(true)]
		public bool DatesEnabled
		{
			get { return m_DatesEnabled; }
			set { m_DatesEnabled = value; OnInvalidate(); }
		}
	}

	/// <summary>
	/// The month ranges of a calendar.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	public class CalendarMonthRangeCollection : CollectionBase
	{
		internal event EventHandler InvalidateStyle;
		internal event ListEventHandler StyleNamesRequest;

		public CalendarMonthRangeCollection()
		{
		}

		public CalendarMonthRange this[int index]
		{
			get { return (CalendarMonthRange)List[index]; }
		}

		public void Add(CalendarMonthRange range)
		{
			List.Add(range);
		}

		public void Remove(CalendarMonthRange range)
		{
			// CollectionBase throws when asked to remove an item it does not hold; this check
			// makes such a call do nothing instead.
			if (List.Contains(range))
				List.Remove(range);
		}

		/// <summary>
		/// The first range holding the date's month, or null.
		/// </summary>
		internal CalendarMonthRange GetRange(DateTime date)
		{
			// Ranges are tried in list order, so where two ranges overlap, the one added earlier
			// wins.
			foreach (CalendarMonthRange range in List)
			{
				if (range.Contains(date))
					return range;
			}
			return null;
		}

		private void OnInvalidate(object sender, EventArgs e)
		{
			// The range that changed is not passed on; listeners get the collection as sender.
			if (InvalidateStyle != null)
				InvalidateStyle(this, new EventArgs());
		}

		private void OnStyleNamesRequest(object sender, ListEventArgs e)
		{
			// Unlike InvalidateStyle, this keeps the original sender, which is the range asking
			// for names.
			if (StyleNamesRequest != null)
				StyleNamesRequest(sender, e);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			CalendarMonthRange range = (CalendarMonthRange)value;
			// The range is attached only once the insert has completed, and then one
			// InvalidateStyle reports the new range itself.
			range.Invalidate += new EventHandler(OnInvalidate);
			range.StyleNamesRequest += new ListEventHandler(OnStyleNamesRequest);
			OnInvalidate(this, EventArgs.Empty);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			CalendarMonthRange range = (CalendarMonthRange)value;
			range.Invalidate -= new EventHandler(OnInvalidate);
			range.StyleNamesRequest -= new ListEventHandler(OnStyleNamesRequest);
			OnInvalidate(this, EventArgs.Empty);
		}

		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			// A clear raises one InvalidateStyle for the whole collection.
			OnInvalidate(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// A named month style for the months of month ranges.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(CalendarMonthRangeConverter))]
	public class CalendarMonthRangeStyle : CalendarMonthStyleBase
	{
		private string m_StyleName = "Style";
		private bool m_IsApplied = true;

		public CalendarMonthRangeStyle()
		{
		}

		public CalendarMonthRangeStyle(string styleName)
		{
			m_StyleName = styleName;
		}

		public override string ToString()
		{
			return m_StyleName;
		}

		[Description("The name month ranges use to refer to the style.")]
		public string StyleName
		{
			get { return m_StyleName; }
			set { m_StyleName = value; Invalidate(); }
		}

		[Description("Whether the style is used. The months of a range whose style is not used keep the plain month style."), DefaultValue(true)]
		public bool IsApplied
		{
			get { return m_IsApplied; }
			set { m_IsApplied = value; Refresh(); }
		}
	}

	/// <summary>
	/// The month range styles of a calendar, found by name.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	public class CalendarMonthRangeStyleCollection : CollectionBase
	{
		internal event CalendarMonthRangeStyleEventHandler ItemAdd;
		internal event CalendarMonthRangeStyleEventHandler ItemRemove;

		public CalendarMonthRangeStyleCollection()
		{
		}

		public void Add(CalendarMonthRangeStyle style)
		{
			List.Add(style);
		}

		public void Remove(CalendarMonthRangeStyle style)
		{
			List.Remove(style);
		}

		public CalendarMonthRangeStyle this[string styleName]
		{
			get
			{
				// Names are compared with ==, which is ordinal and case-sensitive. The first match
				// is returned, or null when none matches.
				foreach (CalendarMonthRangeStyle style in List)
				{
					if (style.StyleName == styleName)
						return style;
				}
				return null;
			}
		}

		public CalendarMonthRangeStyle this[int index]
		{
			get { return (CalendarMonthRangeStyle)List[index]; }
		}

		protected override void OnInsert(int index, object value)
		{
			base.OnInsert(index, value);
			CalendarMonthRangeStyle style = (CalendarMonthRangeStyle)value;
			// A name already in use gets a number, as in CalendarDateItemStyleCollection.
			if (this[style.StyleName] != null)
			{
				// OnInsert runs before the style is in the list, so the lookup sees only the
				// styles already held. With "Style" and "Style 2" held, a new "Style" tries "Style
				// 2", finds it taken and becomes "Style 3". The rename goes through the StyleName
				// setter.
				int num = 2;
				while (this[style.StyleName + " " + num.ToString()] != null)
					num++;
				style.StyleName = style.StyleName + " " + num.ToString();
			}
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			// This fires once the style, possibly renamed by OnInsert, is in the list, so handlers
			// see its final name.
			if (ItemAdd != null)
				ItemAdd(this, new CalendarMonthRangeStyleEventArgs((CalendarMonthRangeStyle)value));
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			if (ItemRemove != null)
				ItemRemove(this, new CalendarMonthRangeStyleEventArgs((CalendarMonthRangeStyle)value));
		}
	}

	/// <summary>
	/// Lets the designer write a month range or a month range style as a constructor call.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	internal sealed class CalendarMonthRangeConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor) && value is CalendarMonthRange)
			{
				CalendarMonthRange range = (CalendarMonthRange)value;
				// DatesEnabled is not a constructor argument. Passing isComplete false lets the
				// designer write it, and any other changed property, after the call.
				return new InstanceDescriptor(typeof(CalendarMonthRange).GetConstructor(new Type[] { typeof(DateTime), typeof(DateTime), typeof(string) }),
					new object[] { range.DateFrom, range.DateTo, range.StyleName }, false);
			}
			// Only the name goes to the constructor; the month style's other changed properties
			// are written afterwards.
			if (destinationType == typeof(InstanceDescriptor) && value is CalendarMonthRangeStyle)
				return new InstanceDescriptor(typeof(CalendarMonthRangeStyle).GetConstructor(new Type[] { typeof(string) }),
					new object[] { ((CalendarMonthRangeStyle)value).StyleName }, false);
			// Any other value or destination type goes to ExpandableObjectConverter.
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
