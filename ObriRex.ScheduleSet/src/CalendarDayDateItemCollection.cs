/*
 * Holds calendar day date items and supplies the designer collection editor for them. AddRange
 * wraps each item of another collection in a new CalendarDayDateItem and sends it through Add. Add
 * stores the item in the inherited List and hooks its Invalidate event to a handler from the base
 * class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace ObriRex.ScheduleSet.Calendars {
    [Serializable]
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [Editor(typeof(CalendarDayDateItemCollectionEditor), typeof(UITypeEditor))]
    internal class CalendarDayDateItemCollection : CalendarDateItemCollectionBase {
        public CalendarDayDateItemCollection() {
        }

        internal void AddRange(CalendarDateItemCollectionBase collection) {
            foreach (CalendarDateItem item in collection) {
                this.Add(new CalendarDayDateItem(item));
            }
        }
        public void Add(CalendarDayDateItem item) {
            this.List.Add(item);
            // Each call adds another subscription, so adding the same item twice attaches the
            // handler twice.
            item.Invalidate += new EventHandler(this.item_Invalidate);
        }
    }

    public class CalendarDayDateItemCollectionEditor : CollectionEditor {
        public CalendarDayDateItemCollectionEditor(Type t) : base(t) {}

        /// <summary>
        /// Entries created in the designer's collection editor are CalendarDayDateItem instances.
        /// </summary>
        protected override Type CreateCollectionItemType() {
            return typeof(CalendarDayDateItem);
        }

        protected override string GetDisplayText(object value) {
            return value.ToString();
        }
    }
}
