using System;
using System.Data;

using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using ObriRex.EntrySet;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// This class handles data binding for the ListBox subclasses.
	/// </summary>
	public class ListBoxBindingManager
	{
		private ListBox m_ListBox;
		private CurrencyManager m_DataManager;
		private string m_DisplayMember2 = string.Empty;
		private string m_ValueMember2 = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="ObriRex.EntrySet.Lists.ListBoxBindingManager"/> class.
        /// </summary>
        /// <param name="listBox">The list box to use the data binding manager.</param>
        public ListBoxBindingManager(ListBox listBox)
		{
			m_ListBox = listBox;
		}

		/// <summary>
		/// Binds the data to the <see cref="ObriRex.EntrySet.Lists.ListBoxBindingManager"/>.
		/// </summary>
		public void BindData()
		{
			// Without a data source there is nothing to bind, and the item list is left unchanged.
			if (m_ListBox.DataSource == null)
			{
				return;
			}

			if (m_ListBox.BindingContext == null)
			{
				// A binding context is created on demand so the control can be bound before it is
				// placed on a form.
				m_ListBox.BindingContext = new BindingContext();
			}

			CurrencyManager cm = null;

			try 
			{
				DataTable table = null;

				var ds = m_ListBox.DataSource as DataSet;

				// With no DataMember and a DataSet source, the first table is bound; a DataSet
				// with no tables falls through to the source-and-member lookup.
				if ((m_ListBox.DataMember == null) || (m_ListBox.DataMember == string.Empty)) 
				{
					if (ds != null && ((DataSet) m_ListBox.DataSource).Tables.Count > 0) 
					{
						table = ((DataSet) m_ListBox.DataSource).Tables[0];
					}
				}

				if (table != null) 
				{
					cm = (CurrencyManager)m_ListBox.BindingContext[table];
				} 
				else 
				{
					cm = (CurrencyManager)m_ListBox.BindingContext[m_ListBox.DataSource, m_ListBox.DataMember];
				}
				
			} 
			catch (ArgumentException) 
			{
				// DataMember is probably invalid; nothing to bind
				return;
			}

			// Rebinding happens only when the currency manager changes, so repeated calls with the
			// same source do not rebuild the items.
			if (m_DataManager != cm) 
			{
				m_DataManager = cm;
				this.ListBox.CurrencyManager = m_DataManager;

				// Without a DisplayMember the stored manager is cleared, so a later call with one
				// set fills the list.
				if ((m_ListBox.DisplayMember == null) || m_ListBox.DisplayMember == string.Empty)
				{
					// no display member; nothing to do (we need at least DisplayMember)
					m_DataManager = null;
					return;
				}

				UpdateAllData();
			}
		}

		/// <summary>
		/// Updates all data.
		/// </summary>
		private void UpdateAllData()
		{
			m_ListBox.Items.Clear();
			// For a dotted member such as "Orders.Name", the part after the first dot ("Name") is
			// kept as a fallback property name for lookups that fail on the full path.
			int index = m_ListBox.DisplayMember.IndexOf(".");

			if (index >= 0)
			{
				m_DisplayMember2 = m_ListBox.DisplayMember.Substring(index+1);
			}

			index = m_ListBox.ValueMember.IndexOf(".");

			if (index >= 0)
			{
				m_ValueMember2 = m_ListBox.ValueMember.Substring(index+1);
			}

			// Items are rebuilt in currency-manager order; an item whose binding is cancelled is
			// skipped.
			for (int i = 0; i < m_DataManager.Count; i++) 
			{
				addItem(i);
			}
		}

		/// <summary>
		/// Updates the item ( the new object ).
		/// </summary>
		/// <param name="item">The item.</param>
		/// <param name="dataObject">The <see cref="T:object"/>.</param>
		internal void UpdateItem(ListBoxItem item, Object dataObject) 
		{
			// Handlers may cancel the rebinding; in that case the item keeps its old contents.
			ListBox.ItemBindingEventArgs e = new ListBox.ItemBindingEventArgs(item);

			this.ListBox.InvokeOnItemBinding(m_ListBox, e);

			if (e.Cancel)
			{
				return;
			}

			BindingContext bx = new BindingContext();
			// A fresh binding context gives a property manager for a single object, whose
			// properties describe that object rather than a list.
			PropertyManager pm = (PropertyManager)bx[dataObject];
			PropertyDescriptorCollection  propColl = pm.GetItemProperties();
			item = GetListBoxItem(0, propColl, dataObject, item);

			ListBox.ItemBoundEventArgs e2 = new ListBox.ItemBoundEventArgs(item);

			this.ListBox.InvokeOnItemBound(m_ListBox, e2);
		}

		/// <summary>
		/// Adds the item.
		/// </summary>
		/// <param name="index">The index.</param>
		private void addItem(int index) 
		{
			ListBoxItem data = GetListBoxItem(index);

			ListBox.ItemBindingEventArgs e = new ListBox.ItemBindingEventArgs(data.MainObject);

			this.ListBox.InvokeOnItemBinding(m_ListBox, e);

			if (e.Cancel)
			{
				return;
			}

			// A handler may replace the display object before the item is inserted.
			data.MainObject = e.Item;
			// The item is appended, so rows after a cancelled row keep their source order.
			m_ListBox.Items.Add(data);
			ListBox.ItemBoundEventArgs e2 = new ListBox.ItemBoundEventArgs(data.MainObject);

			this.ListBox.InvokeOnItemBound(m_ListBox, e2);
		}

		/// <summary>
		/// Gets the list box item.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <returns>A populated <see cref="ListBoxItem"/>.</returns>
		internal ListBoxItem GetListBoxItem(int index)
		{
			CurrencyManager cm = m_ListBox.CurrencyManager;
			
			return GetListBoxItem(index, cm);
			
		}

		/// <summary>
		/// Gets the list box item.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="cm">The <see cref="T:System.Windows.Forms.CurrencyManager"/>.</param>
		/// <returns>A populated <see cref="ListBoxItem"/>.</returns>
		internal ListBoxItem GetListBoxItem(int index, CurrencyManager cm )
		{
			PropertyDescriptorCollection  propColl = cm.GetItemProperties();
			return GetListBoxItem(index, propColl, cm.List[index], null);
		}
		
		/// <summary>
		/// Gets the list box item.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="propColl">The <see cref="T:System.ComponentModel.PropertyDescriptorCollection"/>.</param>
		/// <param name="row">The <see cref="T:System.Object"/>.</param>
		/// <param name="item"></param>
		/// <returns>A populated <see cref="ListBoxItem"/>.</returns>
		internal ListBoxItem GetListBoxItem(int index, PropertyDescriptorCollection  propColl, Object row, ListBoxItem item)
		{
			if (item == null)
			{
				item = new ListBoxItem();
			}
			// Keeping the whole row costs memory, so it is stored only when AllowDataItem is set.
			if (this.ListBox.AllowDataItem)
			{
				item.DataItem = row;
			}
			PropertyDescriptor displayProperty = null;
			displayProperty = propColl.Find(m_ListBox.DisplayMember, false);

			if (displayProperty ==  null)
			{
				displayProperty = propColl.Find(m_DisplayMember2, false);
			}

			if (displayProperty !=  null)
			{
				// DateTime values use the format string directly with the invariant culture, so a
				// format such as "yyyy-MM-dd" gives the same text in every locale.
				if (((m_ListBox.Format != null)&&(m_ListBox.Format != String.Empty))&&(displayProperty.GetValue(row) != null &&  displayProperty.GetValue(row).GetType() == typeof(DateTime)))
				{
					DateTime date = (DateTime)displayProperty.GetValue(row);
					item.MainObject = date.ToString(this.ListBox.Format, System.Globalization.CultureInfo.InvariantCulture);
				}
				else if (((m_ListBox.Format != null)&&(m_ListBox.Format != String.Empty))&&(displayProperty.GetValue(row) != null && displayProperty.GetValue(row).GetType() == typeof(string)))
				{
					// Strings and numbers use Format as a composite format, so it must contain a
					// placeholder such as "{0:N2}"; 3.5 then shows as "3.50" in the current
					// culture.
					item.MainObject = string.Format(this.ListBox.Format, displayProperty.GetValue(row));
				}
				else if (((m_ListBox.Format != null)&&(m_ListBox.Format != String.Empty))&&(displayProperty.GetValue(row) != null && (displayProperty.GetValue(row).GetType() == typeof(short) 
																																	   || displayProperty.GetValue(row).GetType() == typeof(int)
																																	   || displayProperty.GetValue(row).GetType() == typeof(long)
																																	   || displayProperty.GetValue(row).GetType() == typeof(double)
																																	   || displayProperty.GetValue(row).GetType() == typeof(float)
																																	   || displayProperty.GetValue(row).GetType() == typeof(decimal))))
				{
					item.MainObject = string.Format(this.ListBox.Format, displayProperty.GetValue(row));
				}
				else
				{
					// Without a format, or for other types, the value's ToString is used, and a
					// null value shows as an empty string.
					if (displayProperty.GetValue(row) != null)
					{
						item.MainObject = displayProperty.GetValue(row).ToString();
					}
					else
					{
						item.MainObject = String.Empty;
					}
				}
			}

			displayProperty = propColl.Find(m_ListBox.ValueMember, false);
			if (displayProperty ==  null)
			{
				displayProperty = propColl.Find(m_ValueMember2, false);
			}

			// A null value leaves the item's previous Value in place.
			if (displayProperty != null && displayProperty.GetValue(row) != null)
			{
				item.Value = displayProperty.GetValue(row);
			}

			return item;
		}

		/// <summary>
		/// Gets the list box.
		/// </summary>
		/// <value>The list box.</value>
		public ListBox ListBox
		{
			get
			{
				return m_ListBox;
			}
		}
	}

}
