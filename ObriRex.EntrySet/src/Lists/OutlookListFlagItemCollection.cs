/*
 * Holds OutlookListFlagItem objects and, after each change, raises CollectionModified and then
 * repaints the owning list if one is set. The CollectionBase hooks cover clear, insert, remove and
 * set, including changes made through the base IList. Add, Remove and Insert go through List,
 * which already runs the matching hook, and then notify again. So each such call raises the event
 * and refreshes twice.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using System.Windows.Forms.Layout;

using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace ObriRex.EntrySet.Lists
{
    [Serializable]
    [DesignTimeVisibleAttribute(false), ToolboxItemAttribute(false)]
    public class OutlookListFlagItemCollection : CollectionBase
    {
        internal event EventHandler CollectionModified;

        /// <summary>
        /// When this is null, changes only raise the event and nothing is repainted.
        /// </summary>
        internal OutlookList m_List;

        public OutlookListFlagItemCollection()
        {
        }

        /// <summary>
        /// The same event-then-repaint order is used by each hook below.
        /// </summary>
        protected override void OnClearComplete()
        {
            base.OnClearComplete();
            if (CollectionModified != null)
                CollectionModified(this, EventArgs.Empty);

            if (m_List != null)
            {
                m_List.Refresh();
            }
        }


        protected override void OnInsertComplete(int index, object value)
        {
            base.OnInsertComplete(index, value);
            if (CollectionModified != null)
                CollectionModified(this, EventArgs.Empty);

            if (m_List != null)
            {
                m_List.Refresh();
            }
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            base.OnRemoveComplete(index, value);
            if (CollectionModified != null)
                CollectionModified(this, EventArgs.Empty);

            if (m_List != null)
            {
                m_List.Refresh();
            }
        }

        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            base.OnSetComplete(index, oldValue, newValue);
            if (CollectionModified != null)
                CollectionModified(this, EventArgs.Empty);

            if (m_List != null)
            {
                m_List.Refresh();
            }
        }


        public OutlookListFlagItem Add(OutlookListFlagItem value)
        {
            // List.Add runs OnInsertComplete, which notifies once, so the lines below make a
            // second notification.
            List.Add(value);

            if (CollectionModified != null)
                CollectionModified(this, EventArgs.Empty);

            if (m_List != null)
            {
                m_List.Refresh();
            }

            return value;
        }

        public void AddRange(OutlookListFlagItem[] values)
        {
            // Each Add notifies twice, then one more follows after the loop. For three items that
            // gives 3 × 2 + 1 = 7 events and refreshes.
            foreach (OutlookListFlagItem item in values)
            {
                Add(item);
            }


            if (CollectionModified != null)
                CollectionModified(this, EventArgs.Empty);

            if (m_List != null)
            {
                m_List.Refresh();
            }
        }

        public void Remove(OutlookListFlagItem value)
        {
            // CollectionBase throws ArgumentException when the item is not present, so no
            // notification follows in that case.
            List.Remove(value);

            if (CollectionModified != null)
                CollectionModified(this, EventArgs.Empty);

            if (m_List != null)
            {
                m_List.Refresh();
            }
        }

        public void Insert(int index, OutlookListFlagItem value)
        {
            // An index below 0 or above Count throws before any notification.
            List.Insert(index, value);

            if (CollectionModified != null)
                CollectionModified(this, EventArgs.Empty);

            if (m_List != null)
            {
                m_List.Refresh();
            }
        }

        public bool Contains(OutlookListFlagItem value)
        {
            return List.Contains(value);
        }



        /// <summary>
        /// The indexer is read-only and has no setter. It yields null if the stored element is not
        /// an OutlookListFlagItem, and throws when the index is out of range.
        /// </summary>
        public OutlookListFlagItem this[int index]
        {
            get
            {
                return List[index] as OutlookListFlagItem;
            }
        }

        /// <summary>
        /// Returns -1 when the item is absent, found by Equals on each element.
        /// </summary>
        public int IndexOf(OutlookListFlagItem value)
        {
            return List.IndexOf(value);
        }

    }
}
