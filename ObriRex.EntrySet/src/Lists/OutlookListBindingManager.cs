using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Handles data binding for the OutlookList: one item for each record of DataSource and
	/// DataMember. A record's fields are matched by name, without regard to case, to the message
	/// properties of OutlookListItem (From, To, Cc, EmailAccount, Subject, Text, Size, Received,
	/// Sent, Importance, IconState, Attachment, Value); fields with other names are left out.
	/// </summary>
	public class OutlookListBindingManager
	{
		private OutlookList m_List;

		/// <summary>
		/// The message properties a record can fill, in the order they are set.
		/// </summary>
		private static readonly string[] m_Fields = new string[] {
			"From", "To", "Cc", "EmailAccount", "Subject", "Text", "Size",
			"Received", "Sent", "Importance", "IconState", "Attachment", "Value" };

		public OutlookListBindingManager(OutlookList list)
		{
			m_List = list;
		}

		public OutlookList List
		{
			get { return m_List; }
		}

		/// <summary>
		/// Replaces the list's items with one item per record of the data source. Without a data
		/// source, or with a DataMember the source does not hold, the items are left as they are.
		/// </summary>
		public void BindData()
		{
			if (m_List.DataSource == null)
				return;

			if (m_List.BindingContext == null)
				m_List.BindingContext = new BindingContext();

			CurrencyManager cm = null;
			try
			{
				DataSet ds = m_List.DataSource as DataSet;
				// With no DataMember, a DataSet binds its first table, as in the ListBox.
				if ((m_List.DataMember == null || m_List.DataMember == string.Empty) && ds != null && ds.Tables.Count > 0)
					cm = (CurrencyManager)m_List.BindingContext[ds.Tables[0]];
				else
					cm = (CurrencyManager)m_List.BindingContext[m_List.DataSource, m_List.DataMember];
			}
			catch (ArgumentException)
			{
				// DataMember is probably invalid; nothing to bind
				return;
			}

			m_List.Items.Clear();
			PropertyDescriptorCollection properties = cm.GetItemProperties();
			OutlookListItem[] items = new OutlookListItem[cm.Count];
			for (int i = 0; i < cm.Count; i++)
			{
				OutlookListItem item = new OutlookListItem();
				// A bound item shows only what its record holds, not the placeholder texts of a
				// new item.
				item.Subject = item.Text = item.From = item.To = string.Empty;
				UpdateItem(item, cm.List[i], properties);
				items[i] = item;
			}
			m_List.Items.AddRange(items);
			// The record is kept with its item once the item has its list.
			for (int i = 0; i < items.Length; i++)
				items[i].DataItem = cm.List[i];
		}

		/// <summary>
		/// Fills an item from one record, such as a DataRowView or any object with the message
		/// properties.
		/// </summary>
		internal void UpdateItem(OutlookListItem item, object dataObject)
		{
			if (dataObject == null)
				return;
			UpdateItem(item, dataObject, TypeDescriptor.GetProperties(dataObject));
		}

		private void UpdateItem(OutlookListItem item, object dataObject, PropertyDescriptorCollection properties)
		{
			foreach (string field in m_Fields)
			{
				PropertyDescriptor property = properties.Find(field, true);
				if (property == null)
					continue;
				object value = property.GetValue(dataObject);
				// Null and DBNull leave the item's default in place.
				if (value == null || value == DBNull.Value)
					continue;
				SetField(item, field, value);
			}

			// A DataRowView also gives the item the primary key of its row.
			DataRowView rowView = dataObject as DataRowView;
			if (rowView != null && rowView.Row.Table.PrimaryKey.Length > 0)
				item.SetPrimaryKey(rowView.Row[rowView.Row.Table.PrimaryKey[0]]);
		}

		private static void SetField(OutlookListItem item, string field, object value)
		{
			switch (field)
			{
				case "From": item.From = value.ToString(); break;
				case "To": item.To = value.ToString(); break;
				case "Cc": item.Cc = value.ToString(); break;
				case "EmailAccount": item.EmailAccount = value.ToString(); break;
				case "Subject": item.Subject = value.ToString(); break;
				case "Text": item.Text = value.ToString(); break;
				case "Size": item.Size = value.ToString(); break;
				case "Received": item.Received = Convert.ToDateTime(value); break;
				case "Sent": item.Sent = Convert.ToDateTime(value); break;
				case "Importance": item.Importance = (Importance)ToEnum(typeof(Importance), value); break;
				case "IconState": item.IconState = (IconState)ToEnum(typeof(IconState), value); break;
				case "Attachment": item.Attachment = Convert.ToBoolean(value); break;
				case "Value": item.Value = value; break;
			}
		}

		/// <summary>
		/// An enum field may be stored as its name or as its number.
		/// </summary>
		private static object ToEnum(Type enumType, object value)
		{
			if (value is string)
				return Enum.Parse(enumType, (string)value, true);
			return Enum.ToObject(enumType, Convert.ToInt32(value));
		}
	}
}
