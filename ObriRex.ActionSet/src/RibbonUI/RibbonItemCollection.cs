/*
 * Mirrors a list of controls into an owner control: each insert, removal or replacement is
 * repeated on the owner's Controls, then the owner lays out again so its OnLayout places the
 * buttons.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// The buttons of a ribbon bar (the status bar, the quick access toolbar); the bar shows every
	/// button added and lays them out again on each change.
	/// </summary>
	public class RibbonItemCollection : CollectionBase
	{
		/// <summary>
		/// Owner whose Controls mirror the list; every change hook uses it, so it must not be null.
		/// </summary>
		private Control m_Owner;

		internal RibbonItemCollection(Control owner)
		{
			m_Owner = owner;
		}

		public int Add(Control item)
		{
			return List.Add(item);
		}

		public void Insert(int index, Control item)
		{
			List.Insert(index, item);
		}

		public void Remove(Control item)
		{
			List.Remove(item);
		}

		public bool Contains(Control item)
		{
			return List.Contains(item);
		}

		public Control this[int index]
		{
			get { return (Control)List[index]; }
			set { List[index] = value; }
		}

		public object[] ToArray()
		{
			object[] items = new object[Count];
			List.CopyTo(items, 0);
			return items;
		}

		/// <summary>
		/// Called after the item is in the list, so the owner's layout pass already finds it.
		/// </summary>
		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			m_Owner.Controls.Add((Control)value);
			m_Owner.PerformLayout();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			m_Owner.Controls.Remove((Control)value);
			m_Owner.PerformLayout();
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			base.OnSetComplete(index, oldValue, newValue);
			m_Owner.Controls.Remove((Control)oldValue);
			m_Owner.Controls.Add((Control)newValue);
			m_Owner.PerformLayout();
		}

		/// <summary>
		/// Runs before the inner list is emptied, so the items can still be read here and taken off
		/// the owner.
		/// </summary>
		protected override void OnClear()
		{
			foreach (Control c in InnerList)
				m_Owner.Controls.Remove(c);
			base.OnClear();
		}
	}
}
