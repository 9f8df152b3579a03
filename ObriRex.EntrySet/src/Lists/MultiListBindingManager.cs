using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// This object is used by the MultiList to take care of all data binding.
	///
	/// Most objects use the BindingContext to attach to the data source.  We could
	/// simply set the MultiList "BindingContext" to an empty MultiList.BindingContext
	/// and the binding would work, but that doesn't guarantee binding consistency with
	/// the other controls on the form.  By accessing the form's BindingContext object
	/// and querying it for its CurrencyManager, and setting our MultiList's BindingContext
	/// to that, we can ensure binding consistency.
	///
	/// Since we only need one field from the data source, we can't bind to a field or tie
	/// to a field directly.  We need to know what the PropertyManager for the bound object is,
	/// so we can create MultiListItems for each item in the list.  To do this, we must
	/// access the BindingContext/PropertyManager directly.
	///
	/// At this point, we don't want our multilist to be read-only, so we return the DataItem
	/// data directly in form of a object as MultiListItem.DataItem.
	/// </summary>
	public class MultiListBindingManager
	{
        //*******************************************************************************************************
		MultiList m_List;
		/// <summary>
		/// Currency manager last bound; used to skip a rebuild when the source resolves to the same
		/// manager.
		/// </summary>
		CurrencyManager m_DataManager;
		/// <summary>
		/// Member names after the first dot, for names given as "Table.Column"; empty until
		/// UpdateAllData finds a dot.
		/// </summary>
		string m_DisplayMemberText2 = string.Empty;
		string m_DisplayMemberDescription2 = string.Empty;
		string m_FlagMember2 = string.Empty;
		string m_CheckMember2 = string.Empty;
		string m_ValueMember2 = string.Empty;

		/// <summary>
		/// Only stores the list; no data is read until BindData runs.
		/// </summary>
		public MultiListBindingManager( MultiList list )
		{
			m_List = list;
		// no data manager yet, so can't update...

        }
        //*******************************************************************************************************
		public void BindData()
		{
			// test to see if there's no data source...

			if( m_List.DataSource == null )
			{
				return;
			}

            // if there is no binding context, create one...
            if (m_List.BindingContext == null)
            {
                // A list that is not on a form yet has no binding context, so one is created to
                // let the lookup below succeed.
                m_List.BindingContext = new BindingContext();
            }


			CurrencyManager dataMgr;

			try
			{
				DataTable table = null;
				DataSet dSet = m_List.DataSource as DataSet;

                // With a DataSet and no data member, the first table is bound; a DataSet with no
                // tables falls through to the lookup by source and empty member.
                if (m_List.DataMember == null || m_List.DataMember == string.Empty)
                {
                    if (dSet != null && ((System.Data.DataSet)m_List.DataSource).Tables.Count > 0)
                    {
                        table = ((System.Data.DataSet)m_List.DataSource).Tables[0];
                    }
                }

                if (table != null)
				{
					dataMgr = (CurrencyManager)m_List.BindingContext[table];
				}
				else
				{
					// The binding context throws ArgumentException for a data member it cannot
					// resolve; that case is treated as nothing to bind.
					dataMgr = (CurrencyManager)m_List.BindingContext[m_List.DataSource, m_List.DataMember];
				}

			}
			catch( ArgumentException )
			{
				return;
			}

			// Same manager as before means the items already match the source, so the list is not
			// cleared and rebuilt.
			if( dataMgr == m_DataManager )  // no change, do nothing...
			{
				return;
			}

			m_DataManager = dataMgr;
			this.MultiList.CurrencyManager = m_DataManager;

			// Without a text member there is nothing to show, so the manager is stored but no
			// items are created.
			if( (m_List.DisplayMemberText == null) || (m_List.DisplayMemberText == string.Empty) )
			{
				return;
			}
	
			UpdateAllData();
		}
		//*******************************************************************************************************
		void UpdateAllData 
		(
		)
		{
			// Every item is rebuilt from the source, so items added by hand are lost.
			m_List.Items.Clear();

			// For "Orders.Name" the part after the dot is "Name"; GetListItem tries the full name
			// first and this short name second.
			int index = m_List.DisplayMemberText.IndexOf(".");

			if (index >= 0)
			{
				m_DisplayMemberText2 = m_List.DisplayMemberText.Substring(index + 1);
			}

			// These members are read without a null test, so they must be non-null when binding
			// runs.
			index = m_List.DisplayMemberDescription.IndexOf(".");

			if (index >= 0)
			{
				m_DisplayMemberDescription2 = m_List.DisplayMemberDescription.Substring(index + 1);
			}

			index = m_List.FlagMember.IndexOf(".");

			if (index >= 0)
			{
				m_FlagMember2 = m_List.FlagMember.Substring(index + 1);
			}

			index = m_List.CheckMember.IndexOf(".");

			if (index >= 0)
			{
				m_CheckMember2 = m_List.CheckMember.Substring(index + 1);
			}

			index = m_List.ValueMember.IndexOf(".");

			if (index >= 0)
			{
				m_ValueMember2 = m_List.ValueMember.Substring(index + 1);
			}

			// Items are created in source order; addItem inserts at the source index, or at the
			// end when earlier rows were skipped.
			for( int index2 = 0; index2 < m_DataManager.Count; index2++ )
			{
				addItem( index2 );
			}
		}

		internal void UpdateItem(MultiListItem item, object dataObject)
		{
			// Handlers may cancel the refresh of an existing item before any of its fields change.
			MultiList.ItemBindingEventArgs bindingEventArgs = new MultiList.ItemBindingEventArgs(item);
			this.MultiList.InvokeOnItemBinding(m_List, bindingEventArgs);
			if (bindingEventArgs.Cancel)
			{
				return;
			}

			BindingContext context = new BindingContext();
			// A fresh binding context wraps the single object so its properties can be read apart
			// from the list's currency manager.
			PropertyManager pm = (PropertyManager)context[dataObject];

			PropertyDescriptorCollection props = pm.GetItemProperties();
			// get the ListItem associated with this index
			item = GetListItem(0, props, dataObject, item);

			MultiList.ItemBoundEventArgs boundEventArgs = new MultiList.ItemBoundEventArgs(item);
			this.MultiList.InvokeOnItemBound(m_List, boundEventArgs);

			return;
		}

		//*******************************************************************************************************
		void addItem( int index )
		{
			// get the ListItem associated with this index
			MultiListItem listItem = GetListItem( index );

			MultiList.ItemBindingEventArgs bindingEventArgs = new MultiList.ItemBindingEventArgs(listItem);
			this.MultiList.InvokeOnItemBinding(m_List, bindingEventArgs);
			// A cancelled item is not added and raises no bound event.
			if (bindingEventArgs.Cancel)
			{
				return;
			}

			// Handlers may replace the item; the replacement is inserted, but the bound event
			// still receives the item built here.
			if (bindingEventArgs.Item != null)
			{
				// Add the item to the list
				m_List.Items.Insert(Math.Min(index, m_List.Items.Count), bindingEventArgs.Item );
			}
			else
			{
				return;
			}

            MultiList.ItemBoundEventArgs boundEventArgs = new MultiList.ItemBoundEventArgs(listItem);
			this.MultiList.InvokeOnItemBound(m_List, boundEventArgs);

		}
		//*******************************************************************************************************
		internal MultiListItem GetListItem( int index )
		{
			CurrencyManager cm = m_List.CurrencyManager;
			return GetListItem( index, cm );
		}
		//*******************************************************************************************************
		internal MultiListItem GetListItem( int index, CurrencyManager cm )
		{
			PropertyDescriptorCollection props = cm.GetItemProperties();
			// cm.List[index] throws if the index is outside the source.
			return GetListItem(index, props, cm.List[index], null);
		}
		//*******************************************************************************************************
		internal MultiListItem GetListItem(int index, PropertyDescriptorCollection propColl, object row, MultiListItem item)
		{
            if (item == null)
            {
                item = new MultiListItem();
            }

			// The source row is kept on the item only when the list allows it.
			if (this.MultiList.AllowDataItem)
            {
                item.DataItem = row;
			}

			PropertyDescriptor prop = null;

			prop = propColl.Find(m_List.DisplayMemberText, false);

			if (prop == null)
			{
				prop = propColl.Find(m_DisplayMemberText2, false);
			}

			if (prop != null)
			{
				// Text format: DateTime uses the format string as a date pattern with invariant
				// culture; strings and the listed numeric types go through string.Format, so the
				// format must hold a placeholder such as "{0:N2}". Other types use ToString, and a
				// null value leaves the text unchanged.
				if (m_List.FormatText != null && m_List.FormatText != string.Empty && prop.GetValue(row) != null && prop.GetValue(row).GetType() == typeof(DateTime))
				{
					DateTime date = (DateTime)prop.GetValue(row);
					item.Text = date.ToString(m_List.FormatText, System.Globalization.CultureInfo.InvariantCulture);
				}
				else if (m_List.FormatText != null && m_List.FormatText != string.Empty && prop.GetValue(row) != null && prop.GetValue(row).GetType() == typeof(string))
				{
					item.Text = string.Format(m_List.FormatText, (prop.GetValue(row)));
				}
				else 
				{
					if (m_List.FormatText != null && m_List.FormatText != string.Empty && prop.GetValue(row) != null && (prop.GetValue(row).GetType() == typeof(short) || prop.GetValue(row).GetType() == typeof(int) || prop.GetValue(row).GetType() == typeof(long) || prop.GetValue(row).GetType() == typeof(double) || prop.GetValue(row).GetType() == typeof(float) || prop.GetValue(row).GetType() == typeof(decimal)))
					{
						item.Text = string.Format(m_List.FormatText, (prop.GetValue(row)));
					}
					else
					{
						if (prop.GetValue(row) != null)
						{
							item.Text = prop.GetValue(row).ToString();
						}
					}
				}
			}

			prop = propColl.Find(m_List.DisplayMemberDescription, false);

			if (prop == null)
			{
				prop = propColl.Find(m_DisplayMemberDescription2, false);
			}

			if (prop != null)
			{
				// Same formatting rules as the text, using the description format.
				if (m_List.FormatDescription != null && m_List.FormatDescription != string.Empty && prop.GetValue(row) != null && prop.GetValue(row).GetType() == typeof(DateTime))
				{
					DateTime date = (DateTime)prop.GetValue(row);
					item.Description = date.ToString(m_List.FormatDescription, System.Globalization.CultureInfo.InvariantCulture);
				}
				else if (m_List.FormatDescription != null && m_List.FormatDescription != string.Empty && prop.GetValue(row) != null && prop.GetValue(row).GetType() == typeof(string))
				{
					item.Description = string.Format(m_List.FormatDescription, (prop.GetValue(row)));
				}
				else 
				{
					if (m_List.FormatDescription != null && m_List.FormatDescription != string.Empty && prop.GetValue(row) != null && (prop.GetValue(row).GetType() == typeof(short) || prop.GetValue(row).GetType() == typeof(int) || prop.GetValue(row).GetType() == typeof(long) || prop.GetValue(row).GetType() == typeof(double) || prop.GetValue(row).GetType() == typeof(float) || prop.GetValue(row).GetType() == typeof(decimal)))
					{
						item.Description = string.Format(m_List.FormatDescription, (prop.GetValue(row)));
					}
					else
					{
						if (prop.GetValue(row) != null)
						{
							item.Description = prop.GetValue(row).ToString();
						}
					}
				}
			}

			prop = propColl.Find(m_List.FlagMember, false);

			if (prop == null)
			{
				prop = propColl.Find(m_FlagMember2, false);
			}

			if (prop != null)
			{
				if (prop.GetValue(row) != null)
				{
					try
					{
						// The flag value must be a boxed int; any other type, such as a short or a
						// string, throws on unboxing and hides the flag.
						int flagShape1 = (int)prop.GetValue(row);
						item.Flag.Shape = (FlagShape)flagShape1;
                        
						item.Flag.Visible = true;
					}
					catch
					{
						item.Flag.Visible = false;
					}
				}
			}

			prop = propColl.Find(m_List.CheckMember, false);

			if (prop == null)
			{
				prop = propColl.Find(m_CheckMember2, false);
			}

			if (prop != null)
			{
				if (prop.GetValue(row) != null)
				{
					try
					{
						// The check value must be a boxed int; other types are ignored and keep
						// the current check state.
						int checkState = (int)prop.GetValue(row);
						item.CheckState = (CheckState)checkState;
					}
					catch
					{
					}
				}
			}

			prop = propColl.Find(m_List.ValueMember, false);

			if (prop == null)
			{
				prop = propColl.Find(m_ValueMember2, false);
			}

			if (prop != null)
			{
				if (prop.GetValue(row) != null)
				{
					// A null value leaves the item's value as it was.
					item.Value = prop.GetValue(row);
				}
			}

			return item;
		}
        //*******************************************************************************************************
		#region Accessor
		public MultiList MultiList
		{
			get
			{
				return m_List;
			}
		}
		#endregion Accessor
	}
}
