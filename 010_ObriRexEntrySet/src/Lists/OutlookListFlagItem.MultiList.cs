namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// The piece of OutlookListFlagItem that fills a MultiListItem from the entry's settings.
	/// </summary>
	public partial class OutlookListFlagItem
	{
		/// <summary>
		/// The same MultiListItem is created on first read and reused, and every read copies in the
		/// current settings, so changes made to this entry show on the next read. Description is
		/// always cleared.
		/// </summary>
		internal MultiListItem Item
		{
			get
			{
				if (m_Item == null)
					m_Item = new MultiListItem();
				m_Item.Flag.Visible = m_FlagVisible;
				m_Item.Flag.Color = m_FlagColor;
				m_Item.Flag.Shape = m_FlagStyle;
				m_Item.Text = m_Text;
				m_Item.Description = "";
				m_Item.ShowDivider = m_DividerVisible;
				m_Item.DividerColor = m_DividerColor;
				m_Item.DividerStyle = m_DividerStyle;
				return m_Item;
			}
		}

		private MultiListItem m_Item;
	}
}
