using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Names the row and the column of a sub-item that was clicked.
	/// </summary>
	internal class SubItemEventArgs : EventArgs
	{
		private ListViewItem m_Item;
		private int m_SubItem;

		public SubItemEventArgs(ListViewItem item, int subItem)
		{
			m_Item = item;
			m_SubItem = subItem;
		}

		public ListViewItem Item
		{
			get { return m_Item; }
		}

		public int SubItem
		{
			get { return m_SubItem; }
		}
	}

	/// <summary>
	/// Raised when the in-place editing of a sub-item ends; DisplayText is the text the sub-item
	/// will show, and setting Cancel keeps the old text.
	/// </summary>
	internal class SubItemEndEditingEventArgs : SubItemEventArgs
	{
		private string m_DisplayText;
		private bool m_Cancel;

		public SubItemEndEditingEventArgs(ListViewItem item, int subItem, string displayText, bool cancel)
			: base(item, subItem)
		{
			m_DisplayText = displayText;
			m_Cancel = cancel;
		}

		public string DisplayText
		{
			get { return m_DisplayText; }
			set { m_DisplayText = value; }
		}

		public bool Cancel
		{
			get { return m_Cancel; }
			set { m_Cancel = value; }
		}
	}
}

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	/// <summary>
	/// The form builder's list view: a click on a sub-item raises SubItemClicked, and
	/// StartEditing places an editor control over a sub-item until EndEditing takes its text.
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class ListView : System.Windows.Forms.ListView
	{
		private Control m_Editor;
		private ListViewItem m_EditItem;
		private int m_EditSubItem;

		public event SubItemEventHandler SubItemClicked;
		public event SubItemEndEditingEventHandler SubItemEndEditing;

		/// <summary>
		/// The row being edited, or null.
		/// </summary>
		public ListViewItem EditItem
		{
			get { return m_EditItem; }
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			ListViewItem item = GetItemAt(e.X, e.Y);
			if (item == null || SubItemClicked == null)
				return;
			int left = 0;
			for (int i = 0; i < Columns.Count && i < item.SubItems.Count; i++)
			{
				int width = Columns[i].Width;
				if (e.X >= left && e.X < left + width)
				{
					SubItemClicked(this, new SubItemEventArgs(item, i));
					return;
				}
				left += width;
			}
		}

		/// <summary>
		/// Puts the editor over the sub-item, sized to it, and shows it.
		/// </summary>
		public void StartEditing(Control editor, ListViewItem item, int subItem)
		{
			EndEditing(false);
			m_Editor = editor;
			m_EditItem = item;
			m_EditSubItem = subItem;
			int left = 0;
			for (int i = 0; i < subItem; i++)
				left += Columns[i].Width;
			Rectangle bounds = item.GetBounds(ItemBoundsPortion.Entire);
			editor.Parent = this;
			editor.Bounds = new Rectangle(left, bounds.Top, Columns[subItem].Width, bounds.Height);
			editor.Text = item.SubItems[subItem].Text;
			editor.Visible = true;
			editor.BringToFront();
			editor.Focus();
		}

		/// <summary>
		/// Ends the editing; with acceptChanges the editor's text goes into the sub-item unless a
		/// SubItemEndEditing handler cancels it.
		/// </summary>
		public void EndEditing(bool acceptChanges)
		{
			if (m_Editor == null)
				return;
			SubItemEndEditingEventArgs e = new SubItemEndEditingEventArgs(m_EditItem, m_EditSubItem, m_Editor.Text, !acceptChanges);
			if (SubItemEndEditing != null)
				SubItemEndEditing(this, e);
			if (!e.Cancel)
				m_EditItem.SubItems[m_EditSubItem].Text = e.DisplayText;
			m_Editor.Visible = false;
			m_Editor = null;
			m_EditItem = null;
		}
	}
}
