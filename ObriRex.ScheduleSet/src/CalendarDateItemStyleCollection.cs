using System;
using System.Collections;
using System.ComponentModel;

namespace ObriRex.ScheduleSet.Calendars
{
   /// <summary>
   /// A collection of CalendarDateItemStyle objects.  Cannot be created in the designer.
   /// </summary>
   [Serializable, ToolboxItem(false), DesignTimeVisible(false)]
   public class CalendarDateItemStyleCollection : CollectionBase
   {
      internal event CalendarDateItemStyleEventHandler ItemAdd;
      internal event CalendarDateItemStyleEventHandler ItemRemove;

      #region Methods

      public CalendarDateItemStyleCollection()
      {
      }

      /// <summary>
      /// Adds a style to the collection
      /// </summary>
      /// <param name="style"></param>
      public void Add(CalendarDateItemStyle style)
      {
         List.Add(style);
      }
      /// <summary>
      /// Removes a style from the collection
      /// </summary>
      /// <param name="style"></param>
      public void Remove(CalendarDateItemStyle style)
      {
         // Throws ArgumentException if the style is not in the collection.
         List.Remove(style);
      }

      #endregion

      #region Properties

      /// <summary>
      /// Retrieve a style given its name
      /// </summary>
      /// <param name="styleName"></param>
      public CalendarDateItemStyle this[string styleName]
      {
         get
         {
            foreach (CalendarDateItemStyle style in List)
            {
               // Case-sensitive match; the first match wins, and no match gives null.
               if (style.StyleName == styleName)
               {
                  return style;
               }
            }
            return null;
         }
      }

      /// <summary>
      /// Retrieve a style at a given index
      /// </summary>
      /// <param name="index"></param>
      public CalendarDateItemStyle this[int index]
      {
         get
         {
            return (CalendarDateItemStyle)List[index];
         }
      }

      #endregion

      /// <summary>
      /// Manually uses the insert event to ensure that the new item gets a valid (unique) name
      /// </summary>
      /// <param name="index"></param>
      /// <param name="value"></param>
      protected override void OnInsert(int index, object value)
      {
         base.OnInsert(index, value);
         // A value of another type throws here, before it is stored, so the list stays unchanged.
         CalendarDateItemStyle style = (CalendarDateItemStyle)value;

         // ensure that if the name is already being used, that a new one is created
         if (this[style.StyleName] != null)
         {
            // Runs before the item is in the list, so the lookup above never matches the style
            // itself. If "Holiday" and "Holiday 2" exist, a new "Holiday" becomes "Holiday 3".
            int num = 2;
            while (this[style.StyleName + " " + num.ToString()] != null)
            {
               num++;
            }
            // This renames the caller's object in place.
            style.StyleName = style.StyleName + " " + num.ToString();
         }
      }

      /// <summary>
      /// Invoke the event handler
      /// </summary>
      /// <param name="index"></param>
      /// <param name="value"></param>
      protected override void OnInsertComplete(int index, object value)
      {
         base.OnInsertComplete(index, value);
         // Fires only after the item is stored. If a handler throws, CollectionBase takes the item
         // back out.
         if (ItemAdd != null)
         {
            ItemAdd(this, new CalendarDateItemStyleEventArgs((CalendarDateItemStyle)value));
         }
      }

      /// <summary>
      /// Invoke the event handler
      /// </summary>
      /// <param name="index"></param>
      /// <param name="value"></param>
      protected override void OnRemoveComplete(int index, object value)
      {
         base.OnRemoveComplete(index, value);
         // Clear() is not routed through this method, so clearing raises no ItemRemove.
         if (ItemRemove != null)
         {
            ItemRemove(this, new CalendarDateItemStyleEventArgs((CalendarDateItemStyle)value));
         }
      }
   }
}
