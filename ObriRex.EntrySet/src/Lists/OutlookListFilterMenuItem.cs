/*
 * Describes one entry of a filter menu (its caption, filter text, image, position, divider flag
 * and type) and keeps such entries in a typed collection built on CollectionBase. The entry only
 * holds values: each property reads or writes its own field with no checks or side effects.
 */
#region Using

using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

#endregion
namespace ObriRex.EntrySet.Lists
{
	class OutlookListFilterMenuItemCollection : System.Collections.CollectionBase
	{
		public OutlookListFilterMenuItemCollection()
		{
		}
		/// <summary>
		/// Returns the index at which the item was placed in the inner list; CollectionBase rejects
		/// null with ArgumentNullException.
		/// </summary>
		public int Add(OutlookListFilterMenuItem menuItem)
		{
			return List.Add(menuItem);
		}
		/// <summary>
		/// CollectionBase throws ArgumentException when the item is not in the list.
		/// </summary>
		public void Remove(OutlookListFilterMenuItem menuItem)
		{
			List.Remove(menuItem);
		}
	}
	class OutlookListFilterMenuItem
	{
		#region Public Poperites

		public string Text
		{
			get
			{
				return m_text;
			}
			set
			{
				m_text = value;
			}
		}
		public string FilterText
		{
			get
			{
				return m_filterText;
			}
			set
			{
				m_filterText = value;
			}
		}
		public Bitmap Image
		{
			get
			{
				return m_image;
			}
			set
			{
				m_image = value;
			}
		}
		public int Top
		{
			get
			{
				return m_top;
			}
			set
			{
				m_top = value;
			}
		}
		public int Left
		{
			get
			{
				return m_left;
			}
			set
			{
				m_left = value;
			}
		}
		public bool Divider
		{
			get
			{
				return m_divider;
			}
			set
			{
				m_divider = value;
			}
		}
		public OutlookListFilterMenuItemType Type
		{
			get
			{
				return m_type;
			}
			set
			{
				m_type = value;
			}
		}
		#endregion

		#region Private Variables

		private Bitmap m_image;
		private bool m_divider;
		private int m_top;
		private int m_left;
		private OutlookListFilterMenuItemType m_type;
		/// <summary>
		/// Both strings start empty rather than null, so readers get an empty string until they are
		/// set.
		/// </summary>
		private string m_text = string.Empty;
		private string m_filterText = string.Empty;
		#endregion
		public OutlookListFilterMenuItem()
		{
		}
	}
}
