/*
 * Holds one entry of a ListBox: a main object whose ToString supplies the shown text, plus data
 * item, tag and value slots and a reference to the owning ListBox. Changing the data item repaints
 * the owner through Parent.Invalidate, and IsAlternating reads the item's position in the owner's
 * collection. DataBind passes the item and a data object to a ListBoxBindingManager built on the
 * same parent, and ListBoxItemComparerText orders items by their text.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Collections;


namespace ObriRex.EntrySet.Lists
{

    [Serializable]
    [TypeConverter(typeof(ListBoxItemConverter))]
    [ToolboxItem(false)]    
    [DesignTimeVisible(false)]
    internal class ListBoxItem
    {
        #region IVariables
        internal int Origin = 0;
        private object m_Tag;
        #endregion

        #region Public Properties

        [Browsable(false)]
        [Category("Data")]
        [DefaultValue((string)null)]
        [Description("Gets or sets the data item.")]
        public object DataItem
        {
            get
            {
                return m_DataItem;
            }
            set
            {
                // Only the data item repaints the owner; setting Tag, Value or MainObject further
                // down leaves the parent alone.
                m_DataItem = value;
                // An item not yet given a parent has nothing to repaint, so the call is skipped.
                if (Parent != null)
                {
                    Parent.Invalidate();
                }
            }
        }

        /// <summary>
        /// Follows the designer's ResetX naming convention, so the property grid can find it by
        /// name to clear DataItem, and it repaints like the setter.
        /// </summary>
        private void ResetDataItem()
        {
            m_DataItem = null;
            if (Parent != null)
            {
                Parent.Invalidate();
            }
        }

        #endregion

        #region Internal Properties
        internal bool IsAlternating
        {
            get
            {
                if (Parent == null)
                {
                    return false;
                }

                if (!Parent.ShowAlternateItems)
                {
                    return false;
                }

                // Odd positions alternate. Index 3 gives 3 % 2 = 1 and true, and index 0 gives
                // false. An item missing from the collection gets IndexOf -1, and -1 % 2 = -1 also
                // yields false.
                return ((Parent.Items.m_ListBoxCollection.IndexOf(this) % 2) > 0 ? true : false);
            }
        }

        internal Rectangle Rectangle = Rectangle.Empty;

        private ListBox m_Parent;

        internal ListBox Parent
        {
            get
            {
                return m_Parent;
            }
            set
            {
                m_Parent = value;
            }
        }
        #endregion

        private object m_DataItem;

        public ListBoxItem()
        {
        }

        /// <summary>
        /// After the parent is cleared, the Parent-guarded repaints are skipped and IsAlternating
        /// returns false.
        /// </summary>
        internal void Close()
        {
            Parent = null;
        }

        public void DataBind(object dataObject)
        {
            // A new binding manager is built on each call around the current Parent, which is null
            // until the item is given one.
            ListBoxBindingManager bm = new ListBoxBindingManager(Parent);
            bm.UpdateItem(this, dataObject);
        }

        public void DataBind()
        {
            if (DataItem != null)
                DataBind(DataItem);
        }

        public override string ToString()
        {
            return Text;
        }

        #region Public Properties

        [Category("Appearance")]
        [Description("Gets or sets the text associated with the item.")]
        [Localizable(true)]
        [DefaultValue("")]

        public string Text
        {
            get
            {
                // Text is read-only and derived. A null MainObject gives an empty string;
                // otherwise MainObject.ToString() is used, so a MainObject of 42 shows "42".
                if (m_MainObject == null)
                {
                    return string.Empty;
                }
                else
                {
                    return m_MainObject.ToString();
                }
            }
        }

        [TypeConverter(typeof(StringConverter))]
        [Description("Gets or sets the tag for the object.")]
        [DefaultValue((string)null)]
        public object Tag
        {
            get
            {
                return m_Tag;
            }
            set
            {
                m_Tag = value;
            }
        }

        private void ResetTag()
        {
            m_Tag = null;
        }

        [TypeConverter(typeof(StringConverter))]
        [Description("Gets or sets the value for the object.")]
        [DefaultValue((string)null)]
        public object Value
        {
            get
            { return m_Value; }
            set
            {
                m_Value = value;
            }
        }

        private void ResetValue()
        {
            m_Value = null;
        }

        private object m_Value;

        [DefaultValue((string)null)]
        [Description("Gets or sets the mainObject for the object.")]
        public object MainObject
        {
            get
            {
                return m_MainObject;
            }
            // Changing the main object changes Text but, unlike DataItem, does not call
            // Parent.Invalidate.
            set
            {
                m_MainObject = value;
            }
        }

        private void ResetMainObject()
        {
            m_MainObject = null;
        }

        private object m_MainObject;
        #endregion
    }



    /// <summary>
    /// Orders ListBoxItems by Text using the culture-sensitive string.Compare, for sorts that take
    /// an IComparer.
    /// </summary>
    internal class ListBoxItemComparerText : IComparer
    {
        public int Compare(object x, object y)
        {
            ListBoxItem oA = (x as ListBoxItem);
            ListBoxItem oB = (y as ListBoxItem);

            // Returning the comparison between text strings
            return string.Compare(oA.Text, oB.Text);
        }
    }
}
