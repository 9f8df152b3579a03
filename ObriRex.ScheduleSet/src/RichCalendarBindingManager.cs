using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// Turns the rows of a calendar's DataSource (and DataMember) into date items: the
	/// DisplayMember properties name the row properties read for the date, text, description,
	/// style name, image and image index. Binding again replaces the items of the last binding.
	/// </summary>
	internal class RichCalendarBindingManager
	{
		private RichCalendarBase m_Calendar;
		private ArrayList m_BoundItems = new ArrayList();

		public RichCalendarBindingManager(RichCalendarBase calendar)
		{
			m_Calendar = calendar;
		}

		/// <summary>
		/// Raised for each item made from a row, with the row.
		/// </summary>
		public event CalendarDateItemBindingEventHandler ItemBinding;

		protected RichCalendarBase Calendar
		{
			get { return m_Calendar; }
		}

		/// <summary>
		/// Removes the items of the last binding and makes one item per row of the data source.
		/// Rows whose date property is missing or empty give no item.
		/// </summary>
		public void BindData()
		{
			foreach (CalendarDateItem item in m_BoundItems)
				m_Calendar.DateItems.Remove(item);
			m_BoundItems.Clear();

			if (m_Calendar.DataSource == null || m_Calendar.DisplayMemberDate.Length == 0)
				return;

			BindingContext context = m_Calendar.BindingContext;
			if (context == null)
				context = new BindingContext();
			CurrencyManager manager = (CurrencyManager)context[m_Calendar.DataSource, m_Calendar.DataMember];
			PropertyDescriptorCollection properties = manager.GetItemProperties();

			PropertyDescriptor date = properties.Find(m_Calendar.DisplayMemberDate, true);
			if (date == null)
				return;

			foreach (object row in manager.List)
			{
				object value = date.GetValue(row);
				if (value == null || value == DBNull.Value)
					continue;

				CalendarDateItem item = CreateItem(Convert.ToDateTime(value), properties, row);
				item.Text = GetString(properties, m_Calendar.DisplayMemberText, row);
				item.Description = GetString(properties, m_Calendar.DisplayMemberDescription, row);
				string style = GetString(properties, m_Calendar.DisplayMemberStyle, row);
				if (style != null)
					item.StyleName = style;
				object image = GetValue(properties, m_Calendar.DisplayMemberImage, row);
				if (image is Image)
					item.Image = (Image)image;
				object imageIndex = GetValue(properties, m_Calendar.DisplayMemberImageIndex, row);
				if (imageIndex != null)
					item.ImageIndex = Convert.ToInt32(imageIndex);

				if (ItemBinding != null)
					ItemBinding(this, new CalendarDateItemBindingEventArgs(item, row));

				m_BoundItems.Add(item);
				m_Calendar.DateItems.Add(item);
			}
		}

		/// <summary>
		/// Makes the item of one row.
		/// </summary>
		internal virtual CalendarDateItem CreateItem(DateTime date, PropertyDescriptorCollection properties, object row)
		{
			return new CalendarDateItem(date);
		}

		/// <summary>
		/// The value of the named row property, or null when no property is named or found.
		/// </summary>
		protected static object GetValue(PropertyDescriptorCollection properties, string name, object row)
		{
			if (name == null || name.Length == 0)
				return null;
			PropertyDescriptor property = properties.Find(name, true);
			if (property == null)
				return null;
			object value = property.GetValue(row);
			return value == DBNull.Value ? null : value;
		}

		protected static string GetString(PropertyDescriptorCollection properties, string name, object row)
		{
			object value = GetValue(properties, name, row);
			return value == null ? null : value.ToString();
		}
	}

	/// <summary>
	/// Binds a Roster: each item also takes the category its row names in CategoryMember, one of
	/// the Roster's categories or a new one (which the Roster adds when CategoryAutoBinding is
	/// on).
	/// </summary>
	internal class RosterBindingManager : RichCalendarBindingManager
	{
		public RosterBindingManager(Roster roster)
			: base(roster)
		{
		}

		internal override CalendarDateItem CreateItem(DateTime date, PropertyDescriptorCollection properties, object row)
		{
			Roster roster = (Roster)Calendar;
			string value = GetString(properties, roster.CategoryMember, row);
			if (value == null)
				return new RosterDateItem(date, null);
			RosterCategory category = roster.Categories[value];
			if (category == null)
				category = new RosterCategory(value);
			return new RosterDateItem(date, category);
		}
	}
}
