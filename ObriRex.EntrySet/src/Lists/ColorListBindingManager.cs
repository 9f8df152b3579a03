namespace ObriRex.EntrySet.Lists
{
	using System;
	using System.Data;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Globalization;
	using System.Drawing;
	
	/// <summary>
	/// This class allows an ColorList to bind to any datasource and to display any datamember.
	/// </summary>
	public class ColorListBindingManager
	{
		ColorList m_List;
		CurrencyManager m_DataManager;
		/// <summary>
		/// These hold the part after the first dot of each member name. They are only overwritten
		/// when a dot is present, so a value from an earlier binding stays when the new member has
		/// none.
		/// </summary>
		string m_DisplayMemberText2=string.Empty;
		string m_DisplayMemberDescription2 = string.Empty;
		string m_DisplayMemberColor2 = string.Empty;
		string m_ValueMember2 = string.Empty;

		/// <summary>
		/// Public constructor
		/// </summary>
		/// <param name="list">the owning ColorList. This is used to access the formatting properties.</param>
		public ColorListBindingManager(ColorList list)
		{
			m_List = list;
		}

		/// <summary>
		/// This method binds the data to the list based on the specified datasource and datamember.
		/// </summary>
		public void BindData()
		{
			#region Data Binding 
			if(m_List.DataSource == null)
			{
				return;
			}
			// Connect to the correct list manager
			if(m_List.BindingContext == null)
			{
				m_List.BindingContext = new BindingContext();
			}
            CurrencyManager dataManager;
			try
			{
				DataTable dt = null;
				DataSet ds = m_List.DataSource as DataSet;
			  if(m_List.DataMember == null || m_List.DataMember == string.Empty)
			  {
			    // With no DataMember, the first table of a DataSet is bound instead of the DataSet
			    // itself, so rows rather than tables fill the list.
			    if( ds!=null && ((DataSet)m_List.DataSource).Tables.Count > 0)
			    {
			      dt = ((DataSet)m_List.DataSource).Tables[0];
			    }
			  }
			  if(dt!=null)
			  {
			    dataManager = (CurrencyManager)m_List.BindingContext[dt];
			  }
			  else
			  {
			    dataManager = (CurrencyManager)m_List.BindingContext[m_List.DataSource, m_List.DataMember];
			  }
			}
			catch(ArgumentException)
			{
				return;
			}
			// The list is rebuilt only when the manager changes, so calling BindData again on the
			// same source and member adds no duplicate items.
			if(m_DataManager != dataManager)
			{
				m_DataManager = dataManager;

				// Give the list its manager, for property changes later
				this.ColorList.CurrencyManager = m_DataManager;

                // do we have any display member at all?
                if (m_List.DisplayMemberText == null || m_List.DisplayMemberText == string.Empty)
                {
                    // Without a text member the list is not cleared or filled, and the manager is
                    // not kept, so a later call on the same source fills the list.
                    m_DataManager = null;
                    return;
                }

				// execute the filling of the list
				UpdateAllData();
			}
			#endregion

		}


		// Update the list based on the datatable
		private void UpdateAllData()
		{
			// clear
            m_List.Items.Clear();
			
			// if a datamember is specified we need to cut in the datamember
			int nrIndex = m_List.DisplayMemberColor.IndexOf(".");
			if(nrIndex >= 0)
			{
				m_DisplayMemberColor2 = m_List.DisplayMemberColor.Substring(nrIndex+1);
			}
			// add display string
			nrIndex = m_List.DisplayMemberDescription.IndexOf(".");
			if(nrIndex >= 0)
			{
				m_DisplayMemberDescription2 = m_List.DisplayMemberDescription.Substring(nrIndex+1);
			}
			// add and value
			nrIndex = m_List.DisplayMemberText.IndexOf(".");
			if(nrIndex >= 0)
			{
				m_DisplayMemberText2 = m_List.DisplayMemberText.Substring(nrIndex+1);
			}
			// add and value
			nrIndex = m_List.ValueMember.IndexOf(".");
			if(nrIndex >= 0)
			{
				m_ValueMember2 = m_List.ValueMember.Substring(nrIndex+1);
			}

			for(int i=0; i<m_DataManager.Count;i++)
			{
				addItem(i);
			}
		}


		/// <summary>
		/// Refreshes an existing item in place from one data object. A cancel in ItemBinding stops
		/// the update before any value is read.
		/// </summary>
		internal void UpdateItem(ColorListItem item, object dataObject)
		{
            ColorList.ItemBindingEventArgs e2 = new ColorList.ItemBindingEventArgs(item);
            this.ColorList.InvokeOnItemBinding(m_List, e2);
            if (e2.Cancel)
                return;


			// A fresh BindingContext yields a PropertyManager for the single object, giving its
			// property descriptors without touching the list's own binding context.
			BindingContext m_itemBindingContext = new BindingContext();
			PropertyManager pm = (PropertyManager)m_itemBindingContext[dataObject];
			PropertyDescriptorCollection propCol;
			propCol = pm.GetItemProperties();

			// Update the values
			item = GetListItem(0, propCol, dataObject, item);
            ColorList.ItemBoundEventArgs e = new ColorList.ItemBoundEventArgs(item);
            this.ColorList.InvokeOnItemBound(m_List, e);
		}

		private void addItem(int index)
		{


			// Create a List item
			ColorListItem item;
			item = GetListItem(index);

            ColorList.ItemBindingEventArgs e2 = new ColorList.ItemBindingEventArgs(item);
            this.ColorList.InvokeOnItemBinding(m_List, e2);
            if (e2.Cancel)
                return;

            if (e2.Item != null)
            {
                // Items are inserted at the row index, capped at the item count, so a cancelled or
                // nulled item shifts later rows to lower positions than their rows in the manager.
                m_List.Items.Insert(Math.Min(index, m_List.Items.Count), e2.Item);
            }
            else
                return;
			
            // The bound event gets the originally created item, not a replacement a handler put
            // into e2.Item.
            ColorList.ItemBoundEventArgs e = new ColorList.ItemBoundEventArgs(item);
            this.ColorList.InvokeOnItemBound(m_List, e);
		}




		internal ColorListItem GetListItem(int index)
		{
			CurrencyManager cm = m_List.CurrencyManager;
			return GetListItem(index,cm);
		}

		/// <summary>
		/// The row comes from cm.List, so index must lie in 0 to cm.Count - 1.
		/// </summary>
		internal ColorListItem GetListItem(int index, CurrencyManager cm)
		{
			PropertyDescriptorCollection propCol;
			propCol = cm.GetItemProperties();
            return GetListItem(index, propCol, cm.List[index], null);
		}

        /// <summary>
        /// When item is null a new one is made; otherwise its fields are overwritten. A field whose
        /// member is not found or whose value is null keeps its former value.
        /// </summary>
        internal ColorListItem GetListItem(int index, PropertyDescriptorCollection propColl, object row, ColorListItem item)
        {
            if (item == null)
            {
                item = new ColorListItem();
            }

            // The row is stored only when AllowDataItem is set; otherwise an existing DataItem is
            // left untouched.
            if (this.ColorList.AllowDataItem)
                item.DataItem = row;
			PropertyDescriptor pd=null;
			
			// The full member name is tried first; the part after the first dot, cut in
			// UpdateAllData, is the fallback for members given as "Table.Column".
			pd = propColl.Find(m_List.DisplayMemberText, false);
			if(pd == null)
			{
				pd = propColl.Find(m_DisplayMemberText2, false);
			}
			if(pd != null)
			{
                // DateTime uses the format with the invariant culture; strings and the listed
                // numeric types go through string.Format, which uses the current culture, so
                // FormatText must be a composite format such as "{0:N2}".
                if (m_List.FormatText != null && m_List.FormatText != string.Empty && pd.GetValue(row) != null && pd.GetValue(row).GetType() == typeof(DateTime))
                {
                    DateTime d = (DateTime)pd.GetValue(row);
                    item.Text = d.ToString(m_List.FormatText, CultureInfo.InvariantCulture);
                }
                else if (m_List.FormatText != null && m_List.FormatText != string.Empty && pd.GetValue(row) != null && pd.GetValue(row).GetType() == typeof(string))
                {
                    item.Text = string.Format(m_List.FormatText, pd.GetValue(row));
                }
                else if (m_List.FormatText != null && m_List.FormatText != string.Empty && pd.GetValue(row) != null && (pd.GetValue(row).GetType() == typeof(Int16) || pd.GetValue(row).GetType() == typeof(Int32) || pd.GetValue(row).GetType() == typeof(Int64) || pd.GetValue(row).GetType() == typeof(Double) || pd.GetValue(row).GetType() == typeof(float) || pd.GetValue(row).GetType() == typeof(decimal)))
                {
					if(pd.GetValue(row)!=null)
						item.Text = string.Format(m_List.FormatText, pd.GetValue(row));
                }
                else
                {
					if(pd.GetValue(row)!=null)
						item.Text = pd.GetValue(row).ToString();
                }
			}

			pd = propColl.Find(m_List.DisplayMemberDescription, false);
			if(pd == null)
			{
				pd = propColl.Find(m_DisplayMemberDescription2, false);
			}
			if(pd != null)
			{
                if (m_List.FormatDescription != null && m_List.FormatDescription != string.Empty && pd.GetValue(row) != null && pd.GetValue(row).GetType() == typeof(DateTime))
                {
                    DateTime d = (DateTime)pd.GetValue(row);
                    item.Description = d.ToString(m_List.FormatDescription, CultureInfo.InvariantCulture);
                }
                else if (m_List.FormatDescription != null && m_List.FormatDescription != string.Empty && pd.GetValue(row) != null && pd.GetValue(row).GetType() == typeof(string))
                {
                    item.Description = string.Format(m_List.FormatDescription, pd.GetValue(row));
                }
                else if (m_List.FormatDescription != null && m_List.FormatDescription != string.Empty && pd.GetValue(row) != null && (pd.GetValue(row).GetType() == typeof(Int16) || pd.GetValue(row).GetType() == typeof(Int32) || pd.GetValue(row).GetType() == typeof(Int64) || pd.GetValue(row).GetType() == typeof(Double) || pd.GetValue(row).GetType() == typeof(float) || pd.GetValue(row).GetType() == typeof(decimal)))
                {
					if(pd.GetValue(row)!=null)
                    item.Description = string.Format(m_List.FormatDescription, pd.GetValue(row));
                }
                else
                {
					if(pd.GetValue(row)!=null)
                    item.Description = pd.GetValue(row).ToString();
                }
			}

			pd = propColl.Find(m_List.DisplayMemberColor, false);
			if(pd == null)
			{
				pd = propColl.Find(m_DisplayMemberColor2, false);
			}
			if(pd != null)
			{
				if(pd.GetValue(row) != null)
				{
					bool isColor = false;
					try
					{
						// A boxed value unboxes only to exactly int, so a long, short or other
						// numeric column throws here and falls through to the color-name lookup
						// below.
						int argb = (int)pd.GetValue(row);
                        System.Drawing.Color c = System.Drawing.Color.FromArgb(argb);
						item.Color = c;
						isColor = true;
					}
					catch{}
					if(isColor==false)
					{
						try
						{
							// Color.FromName does not throw on an unknown name; it returns a color
							// with all channels zero, so any non-null value ends up setting
							// item.Color.
							System.Drawing.Color c = System.Drawing.Color.FromName(pd.GetValue(row).ToString());
							item.Color = c;
							isColor = true;
						}
						catch{}

					}
				}
			}
			
			pd = propColl.Find(m_List.ValueMember, false);
			if(pd == null)
			{
				pd = propColl.Find(m_ValueMember2, false);
			}
			if(pd != null)
			{
				if(pd.GetValue(row) != null)
				{
					item.Value = pd.GetValue(row);
				}
			}

			return item;
		}
		/// <summary>
		/// The owning control ColorList for this manager.
		/// </summary>
		public ColorList ColorList
		{
			get { return m_List; }
		}
	}
}
