using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using ObriRex.ScheduleSet.Calendars.Design;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// A row of the Roster: the value date items and data rows name it by.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	internal class RosterCategory
	{
		private string m_Value;

		public RosterCategory()
			: this(string.Empty)
		{
		}

		public RosterCategory(string value)
		{
			m_Value = value;
		}

		[Description("The value that names the category.")]
		public string Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		}

		/// <summary>
		/// The value, which the Roster shows as the row header.
		/// </summary>
		public override string ToString()
		{
			return m_Value;
		}
	}

	/// <summary>
	/// A date item of a Roster, which belongs to one category row.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	internal class RosterDateItem : CalendarDateItem
	{
		public RosterDateItem()
		{
		}

		public RosterDateItem(DateTime date, RosterCategory category)
			: base(date, category)
		{
		}

		[Description("The category row the item belongs to.")]
		[Editor(typeof(DateItemCategoryEditor), typeof(UITypeEditor))]
		public RosterCategory Category
		{
			get { return _Category; }
			set { _Category = value; }
		}
	}

	/// <summary>
	/// Edits the date items of a Roster as RosterDateItems.
	/// </summary>
	internal class RosterDateItemCollectionEditor : CollectionEditor
	{
		public RosterDateItemCollectionEditor(Type t)
			: base(t)
		{
		}

		protected override Type CreateCollectionItemType()
		{
			return typeof(RosterDateItem);
		}

		protected override string GetDisplayText(object value)
		{
			return value.ToString();
		}
	}
}
