using System.Collections;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// The tabs of a ribbon, in the order their buttons are shown. Adding a tab puts it on the
	/// ribbon; the ribbon keeps its tab buttons and its active tab in step with the collection.
	/// </summary>
	public class RibbonTabCollection : CollectionBase
	{
		private RibbonControl m_Owner;

		internal RibbonTabCollection(RibbonControl owner)
		{
			m_Owner = owner;
		}

		public int Add(RibbonTab tab)
		{
			return List.Add(tab);
		}

		public void Insert(int index, RibbonTab tab)
		{
			List.Insert(index, tab);
		}

		public void Remove(RibbonTab tab)
		{
			List.Remove(tab);
		}

		public bool Contains(RibbonTab tab)
		{
			return List.Contains(tab);
		}

		public int IndexOf(RibbonTab tab)
		{
			return List.IndexOf(tab);
		}

		public RibbonTab this[int index]
		{
			get { return (RibbonTab)List[index]; }
			set { List[index] = value; }
		}

		public object[] ToArray()
		{
			object[] tabs = new object[Count];
			List.CopyTo(tabs, 0);
			return tabs;
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			m_Owner.OnTabAdded((RibbonTab)value);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			m_Owner.OnTabRemoved((RibbonTab)value);
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			base.OnSetComplete(index, oldValue, newValue);
			m_Owner.OnTabRemoved((RibbonTab)oldValue);
			m_Owner.OnTabAdded((RibbonTab)newValue);
		}

		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			m_Owner.OnTabRemoved(null);
		}
	}
}
