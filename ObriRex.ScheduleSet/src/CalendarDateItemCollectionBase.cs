/*
 * Holds calendar date items in a list and finds them by calendar day, comparing only the date part
 * so the time of day is ignored. Items inserted into the list get the collection's handlers
 * attached to their invalidate, style-name, category-name and image-list events, and lose them
 * again on removal. The three request events are passed on unchanged to whoever subscribes to the
 * collection's matching internal events. Invalidation of any item, and each insert or removal, is
 * reported through ItemInvalidate with that item as sender. A nested editor makes the designer
 * create new entries as CalendarDateItem.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// Represents strongly typed collection of calendar date items.
	/// </summary>
	[Serializable]
		[ToolboxItem(false)]
		[DesignTimeVisible(false)]
		public abstract class CalendarDateItemCollectionBase : CollectionBase
	{
		/// <summary>
		/// With only an internal constructor, the class cannot be derived from outside this
		/// assembly.
		/// </summary>
		internal CalendarDateItemCollectionBase()
		{
		}

		/// <summary>
		/// Gets an item for specified index.
		/// </summary>
		public CalendarDateItem this[int index]
		{
			get
			{
				return (CalendarDateItem) this.List[index];
			}
		}

		/// <summary>
		/// Gets an item for specified date.
		/// </summary>
		public CalendarDateItem this[DateTime date]
		{
			get
			{
				// Returns the first item in list order whose day matches, or null if none does; an
				// item stamped 9:00 is found by a query for 17:00 on the same day.
				foreach(CalendarDateItem item in List)
				{
					if(item.Date.Date == date.Date)
						return item;
				}

				return null;
			}
		}

		/// <summary>
		/// Gets all items for certain date.
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		public CalendarDateItemCollection GetItems(DateTime date)
		{
			return GetItems(date, null);
		}

		/// <summary>
		/// A null category means no filter, so every item on the day is copied; otherwise only
		/// items whose _Category equals the given one under == are kept. The result is a new
		/// collection.
		/// </summary>
		internal CalendarDateItemCollection GetItems(DateTime date, RosterCategory category)
		{
			CalendarDateItemCollection items = new CalendarDateItemCollection();
			foreach(CalendarDateItem item in List)
			{
				if(item.Date.Date == date.Date)
				{
					if(category == null || item._Category == category)
						items.Add(item);
				}
			}
			return items;
		}

		public void Remove(CalendarDateItem item)
		{
			// The Contains check makes removing an item that is not in the list a silent no-op.
			if(this.List.Contains(item))
				this.List.Remove(item);
		}

		internal void Remove(DateTime date, RosterCategory category)
		{
			// Loops over the separate collection from GetItems, so removing from List does not
			// disturb the enumeration.
			foreach(CalendarDateItem item in GetItems(date, category))
			{
				this.Remove(item);
			}
		}

		/// <summary>
		/// Raises the InsertComplete event.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		protected override void OnInsertComplete(int index, object value)
		{
			// Detaching before attaching each handler keeps a reinserted item from getting the
			// same handler twice and forwarding its events twice.
			base.OnInsertComplete(index, value);
			((CalendarDateItem) value).Invalidate -= new EventHandler(item_Invalidate);
			((CalendarDateItem) value).Invalidate += new EventHandler(item_Invalidate);

			((CalendarDateItem) value).StyleNamesRequest -=
				new ListEventHandler(CalendarDateItemCollectionBase_StyleNamesRequest);
			((CalendarDateItem) value).StyleNamesRequest +=
				new ListEventHandler(CalendarDateItemCollectionBase_StyleNamesRequest);

			((CalendarDateItem) value).CategoryNamesRequest -=
				new ListEventHandler(CalendarDateItemCollectionBase_CategoryNamesRequest);
			((CalendarDateItem) value).CategoryNamesRequest +=
				new ListEventHandler(CalendarDateItemCollectionBase_CategoryNamesRequest);

			((CalendarDateItem) value).ImageListRequest -= new ImageListEventHandler(CalendarDateItemCollectionBase_ImageListRequest);
			((CalendarDateItem) value).ImageListRequest += new ImageListEventHandler(CalendarDateItemCollectionBase_ImageListRequest);

			if (ItemInvalidate != null)
				ItemInvalidate(value, new CalendarDateItemEventArgs((CalendarDateItem) value));
		}

		internal event ImageListEventHandler ImageListRequest;
		private void CalendarDateItemCollectionBase_ImageListRequest(object sender, ImageListEventArgs e)
		{
			if (ImageListRequest != null)
				ImageListRequest(sender, e);
		}

		internal event ListEventHandler StyleNamesRequest;
		private void CalendarDateItemCollectionBase_StyleNamesRequest(object sender, ListEventArgs e)
		{
			if (StyleNamesRequest != null)
				StyleNamesRequest(sender, e);
		}

		internal event ListEventHandler CategoryNamesRequest;
		private void CalendarDateItemCollectionBase_CategoryNamesRequest(object sender, ListEventArgs e)
		{
			if (CategoryNamesRequest != null)
				CategoryNamesRequest(sender, e);
		}

		/// <summary>
		/// Raises the RemoveComplete event.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		protected override void OnRemoveComplete(int index, object value)
		{
			// Detaches the handlers attached on insert, so a removed item no longer reports
			// through this collection.
			base.OnRemoveComplete(index, value);
			((CalendarDateItem) value).Invalidate -= new EventHandler(item_Invalidate);
			((CalendarDateItem) value).StyleNamesRequest -=
				new ListEventHandler(CalendarDateItemCollectionBase_StyleNamesRequest);
			((CalendarDateItem) value).CategoryNamesRequest -=
				new ListEventHandler(CalendarDateItemCollectionBase_CategoryNamesRequest);
			((CalendarDateItem) value).ImageListRequest -= new ImageListEventHandler(CalendarDateItemCollectionBase_ImageListRequest);
			if (ItemInvalidate != null)
				ItemInvalidate(value, new CalendarDateItemEventArgs((CalendarDateItem) value));
		}

		/// <summary>
		/// The sender is cast to CalendarDateItem, so it must be one.
		/// </summary>
		internal void item_Invalidate(object sender, EventArgs e)
		{
			if (ItemInvalidate != null)
				ItemInvalidate(sender, new CalendarDateItemEventArgs((CalendarDateItem) sender));
		}

		internal event CalendarDateItemEventHandler ItemInvalidate;

		/// <summary>
		/// Duplicates are checked on the whole DateTime, time included, unlike the day-based
		/// lookups: two items on one day at different times give two entries.
		/// </summary>
		internal DateTime[] ToDateArray()
		{
			ArrayList items = new ArrayList();
			foreach (CalendarDateItem item in List)
			{
				if(!items.Contains(item.Date))
					items.Add(item.Date);
			}
			return (DateTime[]) items.ToArray(typeof(DateTime));
		}

		public bool Contains(DateTime date)
		{
			foreach(CalendarDateItem item in List)
			{
				if(item.Date.Date == date.Date)
					return true;
			}
			return false;
		}

		internal bool Contains(DateTime date, RosterCategory category)
		{
			foreach(CalendarDateItem item in List)
			{
				if(item.Date.Date == date.Date)
				{
					if (category == null || item._Category == category)
					return true;                
				}
			}
			return false;
		}
	}
	#region CalendarDateItemCollectionEditor
	/// <summary>
	/// Collection editor for CalendarDateItemCollection class.
	/// </summary>
	public class CalendarDateItemCollectionEditor : CollectionEditor
	{
		public CalendarDateItemCollectionEditor(Type t) : base(t)
		{
		}

		protected override Type CreateCollectionItemType()
		{
			return typeof(CalendarDateItem);
		}

		protected override string GetDisplayText(object value)
		{
			// Each entry in the editor list shows the item's own ToString.
			return value.ToString();
		}
	}
	#endregion
}
