using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// Collection of CalendarDateItem objects.
	/// </summary>
	[Serializable()]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[Editor(typeof(CalendarDateItemCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public class CalendarDateItemCollection : CalendarDateItemCollectionBase, ICloneable
	{
		/// <summary>
		/// Initializes a new instance of <see cref="CalendarDateItemCollection"/> class.
		/// </summary>
		public CalendarDateItemCollection()
			: base()
		{

		}

		/// <summary>
		/// Gets <see cref="CalendarDateItem"/> at specified index of the collection.
		/// </summary>
		public CalendarDateItem this[int index]
		{
			get { return (CalendarDateItem)this.List[index]; }
		}

		/// <summary>
		/// Adds specified <see cref="CalendarDateItem"/> to the collection.
		/// </summary>
		/// <param name="item">item</param>
		public void Add(CalendarDateItem item)
		{
			List.Add(item);
		}

		/// <summary>
		/// Adds <see cref="CalendarDateItem"/> objects from a provided <see cref="CalendarDateItemCollectionBase"/> to the collection.
		/// </summary>
		/// <param name="collection"> <see cref="CalendarDateItemCollectionBase"/> containing the objects to add.</param>
		public void AddRange(CalendarDateItemCollectionBase collection)
		{
			// Enumerating a null collection throws, and each element is cast to CalendarDateItem,
			// so an element of another type throws InvalidCastException.
			foreach (CalendarDateItem item in collection)
			{
				List.Add(item);
			}
		}

		/// <summary>
		/// Implements clone behavior for the collection.
		/// </summary>
		/// <returns>clone of the collection.</returns>
		public object Clone()
		{
			CalendarDateItemCollection col = new CalendarDateItemCollection();
			// The copy is shallow: the new collection holds the same CalendarDateItem references,
			// so changing an item through either collection shows in both.
			foreach (CalendarDateItem dateItem in this.List)
			{
				col.Add(dateItem);
			}
			return col;
		}
	}
}
