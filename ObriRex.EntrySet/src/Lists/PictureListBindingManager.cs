/*
 * Fills a PictureList with items built from the rows of its data source. BindData gets a
 * CurrencyManager from the list's BindingContext and hands it to the list. When the manager has
 * changed and a text member is set, UpdateAllData clears the items and adds one item per row
 * through addItem. GetListItem builds an item from a row by matching the list's text, picture and
 * value member names against the row's property descriptors. UpdateItem reuses GetListItem to
 * refresh an existing item. ItemBinding fires before each item is filled or added and can cancel
 * it, and ItemBound fires afterwards.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Provides a data binding object for the <see cref="PictureList"/>
    /// </summary>
    public class PictureListBindingManager
    {
        /// <summary>
        /// Holds the bound list; member names and format strings are read from it each time they
        /// are used.
        /// </summary>
        private PictureList m_List = null;
        /// <summary>
        /// Holds the manager applied last; BindData compares against it so that an unchanged source
        /// does not rebuild the items.
        /// </summary>
        private CurrencyManager m_DataManager = null;
        /// <summary>
        /// These three fields hold the part of a member name after its first dot and serve as a
        /// second lookup name; for example, "Orders.Name" stores "Name".
        /// </summary>
        private string m_DisplayMemberText2 = string.Empty;
        private string m_DisplayMemberPictureSource2 = string.Empty;
        private string m_ValueMember2 = string.Empty;
        
        public PictureListBindingManager(PictureList list)
        {
            m_List = list;
        }

        #region BindData
        /// <summary>
        /// Does the data binding
        /// </summary>
        public void BindData()
        {
            // With no data source there is nothing to bind, and the current items stay as they
            // are.
            if (m_List.DataSource == null)
            {
                return;
            }

            // The indexer below needs a BindingContext, so a new one is created when the list has
            // none.
            if (this.m_List.BindingContext == null)
            {
                m_List.BindingContext = new BindingContext();
            }

            CurrencyManager cm;

            try
            {
                DataTable dt = null;
                DataSet ds = m_List.DataSource as DataSet;
                // With no DataMember, a DataSet is bound through its first table, so that table's
                // rows become the items.
                if (m_List.DataMember == null || m_List.DataMember == string.Empty)
                {
                    if (ds != null && ((DataSet)m_List.DataSource).Tables.Count > 0)
                    {
                        dt = ((DataSet)m_List.DataSource).Tables[0];
                    }
                }
                if (dt != null)
                {
                    cm = (CurrencyManager)this.m_List.BindingContext[dt];
                }
                else
                {
                    // Otherwise the source and member go to the indexer; for example, a DataSet
                    // with DataMember "Orders" binds that table.
                    cm = (CurrencyManager)this.m_List.BindingContext[m_List.DataSource, m_List.DataMember];
                }
            }
            catch (ArgumentException)
            {
                // An ArgumentException from the indexer, such as one for a member name that does
                // not exist, leaves the items and the stored manager unchanged.
                return;
            }

            if (this.m_DataManager != cm)
            {
                this.m_DataManager = cm;
                this.PictureList.CurrencyManager = this.m_DataManager;

                // Without a text member no items are built, although the new manager has already
                // been stored and set on the list.
                if (this.m_List.DisplayMemberText == null || this.m_List.DisplayMemberText == string.Empty)
                {
                    return;
                }
                this.UpdateAllData();
            }
        }
        #endregion

        #region UpdateAllData
        private void UpdateAllData()
        {

            // The items are rebuilt from scratch, so any item added by hand is removed.
            this.m_List.Items.Clear();

            // IndexOf is called on all three member names, so DisplayMemberPictureSource and
            // ValueMember must not be null here either.
            int dotPos = this.m_List.DisplayMemberText.IndexOf(".");
            if (dotPos >= 0)
            {
                this.m_DisplayMemberText2 = this.m_List.DisplayMemberText.Substring(dotPos + 1);
            }
            dotPos = this.m_List.DisplayMemberPictureSource.IndexOf(".");
            if (dotPos >= 0)
            {
                this.m_DisplayMemberPictureSource2 = this.m_List.DisplayMemberPictureSource.Substring(dotPos + 1);
            }
            dotPos = this.m_List.ValueMember.IndexOf(".");
            if (dotPos >= 0)
            {
                this.m_ValueMember2 = this.m_List.ValueMember.Substring(dotPos + 1);
            }

            for (int i = 0; i < this.m_DataManager.Count; i++)
            {
                this.addItem(i);
            }
        }
        #endregion

        #region UpdateItem
        /// <summary>
        /// Refreshes an existing item from dataObject. ItemBinding fires first and can cancel the
        /// refresh. Then the object's properties are written onto the same item, and ItemBound
        /// fires.
        /// </summary>
        internal void UpdateItem(PictureListItem item, object dataObject)
        {
            PictureList.ItemBindingEventArgs eVal_ItemBinding = new PictureList.ItemBindingEventArgs(item);
            this.PictureList.InvokeOnItemBinding(m_List, eVal_ItemBinding);

            if (eVal_ItemBinding.Cancel)
            {
                return;
            }


            BindingContext bindingContext = new BindingContext();
            // A new BindingContext over the single object gives a PropertyManager whose
            // descriptors describe that object.
            PropertyManager propManager = (PropertyManager)bindingContext[dataObject];
            PropertyDescriptorCollection properties = propManager.GetItemProperties();

            item = this.GetListItem(0, properties, dataObject, item);

            PictureList.ItemBoundEventArgs eVal_ItemBound = new PictureList.ItemBoundEventArgs(item);
            this.PictureList.InvokeOnItemBound(m_List, eVal_ItemBound);
        }
        #endregion

        #region AddItem
        /// <summary>
        /// Builds the item for one row, lets ItemBinding cancel it, inserts the event's item and
        /// then raises ItemBound.
        /// </summary>
        private void addItem(int index)
        {
            PictureListItem tempItem = this.GetListItem(index);

            PictureList.ItemBindingEventArgs eVal_Item_Binding = new PictureList.ItemBindingEventArgs(tempItem);
            this.PictureList.InvokeOnItemBinding(m_List, eVal_Item_Binding);

            if (eVal_Item_Binding.Cancel)
            {
                return;
            }

            if (eVal_Item_Binding.Item != null)
            {
                // Math.Min limits the position to the current count. If earlier rows were
                // cancelled, row 5 with only 3 items is inserted at position 3, the end, instead
                // of throwing.
                this.m_List.Items.Insert(Math.Min(index, this.m_List.Items.Count), eVal_Item_Binding.Item);
            }
            else
            {
                return;
            }

            PictureList.ItemBoundEventArgs eVal_Item_Bound = new PictureList.ItemBoundEventArgs(tempItem);
            this.PictureList.InvokeOnItemBound(m_List, eVal_Item_Bound);
        }
        #endregion

        #region GetListItem
        /// <summary>
        /// Uses the manager already set on the list, which BindData sets, so BindData must have run
        /// first.
        /// </summary>
        internal PictureListItem GetListItem(int index)
        {
            CurrencyManager cm = this.m_List.CurrencyManager;

            return this.GetListItem(index, cm);
        }

        internal PictureListItem GetListItem(int index, CurrencyManager cm)
        {
            PropertyDescriptorCollection properties = cm.GetItemProperties();
            return this.GetListItem(index, properties, cm.List[index], null);
        }

        /// <summary>
        /// Fills the item in three passes: text, picture and value. Each pass looks up the full
        /// member name first and the part after the dot second. A member with no match leaves that
        /// property of the item as it was.
        /// </summary>
        internal PictureListItem GetListItem(int index, PropertyDescriptorCollection propColl, object row, PictureListItem item)
        {
            if (item == null)
            {
                item = new PictureListItem();
            }

            // AllowDataItem decides whether the row object is kept on the item.
            if (this.PictureList.AllowDataItem)
            {
                item.DataItem = row;
            }

            PropertyDescriptor propDesc = null;

            propDesc = propColl.Find(this.m_List.DisplayMemberText, false);
            if (propDesc == null)
            {
                propDesc = propColl.Find(this.m_DisplayMemberText2, false);
            }
            if (propDesc != null)
            {
                // A DateTime uses FormatText as a date format with the invariant culture, so
                // "yyyy-MM-dd" gives "2020-01-31". Strings and the listed numeric types use
                // FormatText as a composite format, so "Item {0}" with 7 gives "Item 7". Any other
                // value, or an empty FormatText, uses ToString. A null value leaves Text
                // unchanged.
                if (this.m_List.FormatText != null && this.m_List.FormatText != string.Empty && propDesc.GetValue(row) != null && propDesc.GetValue(row).GetType() == typeof(DateTime))
                {
                    DateTime dt = (DateTime)propDesc.GetValue(row);
                    item.Text = dt.ToString(m_List.FormatText, CultureInfo.InvariantCulture);
                }
                else if (this.m_List.FormatText != null && this.m_List.FormatText != string.Empty && propDesc.GetValue(row) != null && propDesc.GetValue(row).GetType() == typeof(string))
                {
                    item.Text = string.Format(this.m_List.FormatText, propDesc.GetValue(row));
				}
				else if (this.m_List.FormatText != null && this.m_List.FormatText != string.Empty && propDesc.GetValue(row) != null && (propDesc.GetValue(row).GetType() == typeof(int) || propDesc.GetValue(row).GetType() == typeof(short) || propDesc.GetValue(row).GetType() == typeof(long) || propDesc.GetValue(row).GetType() == typeof(double) || propDesc.GetValue(row).GetType() == typeof(float) || propDesc.GetValue(row).GetType() == typeof(decimal)))
				{
					item.Text = string.Format(this.m_List.FormatText, propDesc.GetValue(row));
                }
                else
                {
                    if (propDesc.GetValue(row) != null)
                    {
                        item.Text = propDesc.GetValue(row).ToString();
                    }
                }
            }
            propDesc = propColl.Find(this.m_List.DisplayMemberPictureSource, false);
            if (propDesc == null)
            {
                propDesc = propColl.Find(this.m_DisplayMemberPictureSource2, false);
            }
            if (propDesc != null)
            {
                // A string with FormatPictureSource is formatted into a file path, so
                // "img\{0}.png" with "cat" loads img\cat.png. A numeric value becomes an
                // ImageIndex. Any other non-null value is loaded as a file path.
                if (this.m_List.FormatPictureSource != null && this.m_List.FormatPictureSource != string.Empty && propDesc.GetValue(row) != null && propDesc.GetValue(row).GetType() == typeof(string))
                {
                    // A file that fails to load is ignored, and the item keeps its previous image.
                    try
                    {
                        item.Image = Image.FromFile(string.Format(this.m_List.FormatPictureSource, propDesc.GetValue(row)));
                    }
                    catch
                    {
                    }
                }
                else if (propDesc.GetValue(row) != null && (propDesc.GetValue(row).GetType() == typeof(int) || propDesc.GetValue(row).GetType() == typeof(short) || propDesc.GetValue(row).GetType() == typeof(long) || propDesc.GetValue(row).GetType() == typeof(double) || propDesc.GetValue(row).GetType() == typeof(float) || propDesc.GetValue(row).GetType() == typeof(decimal)))
                {
                    // A numeric picture member needs an ImageList. This throw is outside the try,
                    // so it reaches the caller.
                    if (m_List.ImageList == null) throw new ArgumentException("ImageList cannot be null.", "ImageList");
                    try
                    {
                        if (this.m_List.FormatPictureSource != null && this.m_List.FormatPictureSource != string.Empty)
                        {
                            // The number is formatted before parsing, so "1{0}" turns 2 into index
                            // 12. A value such as 2.5 fails int.Parse, and the index stays
                            // unchanged.
                            item.ImageIndex = int.Parse(string.Format(this.m_List.FormatPictureSource, propDesc.GetValue(row)));
                        }
                        else
                        {
                            item.ImageIndex = int.Parse(propDesc.GetValue(row).ToString());
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    if (propDesc.GetValue(row) != null)
                    {
                        try
                        {
                            item.Image = Image.FromFile(propDesc.GetValue(row).ToString());
                        }
                        catch
                        {
                        }
                    }
                }
            }
            // Value stays unchanged when the member is not found or the row's value is null.
            propDesc = propColl.Find(this.m_List.ValueMember, false);
            if (propDesc == null)
            {
                propDesc = propColl.Find(this.m_ValueMember2, false);
            }
            if (propDesc != null)
            {
                if (propDesc.GetValue(row) != null)
                {
                    item.Value = propDesc.GetValue(row);
                }
            }
            return item;
        }
        #endregion

        /// <summary>
        /// Gets the picturelist control
        /// </summary>
        public PictureList PictureList
        {
            get { return m_List; }
        }
    }
}
