using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Design
{
	/// <summary>
	/// The small action menu the designers pop up (Help Me, colour schemes): a titled list of
	/// groups, each with its items. A click on an item raises ItemClick and calls the item's
	/// Handler; clicking a group title folds or unfolds it. Hiding it raises MenuHide.
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class ActionMenuNative : Form
	{
		public delegate void ItemClickEventHandler(ActionMenuItem item);

		private const int RowHeight = 18;
		private List<ActionMenuGroup> m_Groups = new List<ActionMenuGroup>();
		private string m_Title = string.Empty;
		private List<object> m_Rows = new List<object>();

		public event ItemClickEventHandler ItemClick;
		public event EventHandler MenuHide;

		public ActionMenuNative()
		{
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			TopMost = true;
			BackColor = SystemColors.Window;
			Width = 170;
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
		}

		public string Title
		{
			get { return m_Title; }
			set { m_Title = value; }
		}

		public ActionMenuGroup GetMenuGroup(string title)
		{
			foreach (ActionMenuGroup g in m_Groups)
				if (g.Title == title)
					return g;
			return null;
		}

		public ActionMenuGroup AddMenuGroup(string title)
		{
			ActionMenuGroup g = new ActionMenuGroup();
			g.Title = title;
			g.Expanded = true;
			m_Groups.Add(g);
			return g;
		}

		public ActionMenuItem AddMenuItem(ActionMenuGroup group, string text)
		{
			ActionMenuItem item = new ActionMenuItem();
			item.Text = text;
			item.MenuGroup = group;
			group.Items.Add(item);
			return item;
		}

		/// <summary>
		/// Shows the menu with its top left corner at the screen point given.
		/// </summary>
		public void Show(int x, int y)
		{
			Layout();
			Location = new Point(x, y);
			Show();
		}

		private new void Layout()
		{
			m_Rows.Clear();
			foreach (ActionMenuGroup g in m_Groups)
			{
				m_Rows.Add(g);
				if (g.Expanded)
					foreach (ActionMenuItem i in g.Items)
						m_Rows.Add(i);
			}
			Height = (m_Rows.Count + 1) * RowHeight + 2;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.FillRectangle(SystemBrushes.ActiveCaption, 1, 1, Width - 2, RowHeight);
			using (Font bold = new Font(Font, FontStyle.Bold))
			{
				g.DrawString(m_Title, bold, SystemBrushes.ActiveCaptionText, 4, 3);
				for (int r = 0; r < m_Rows.Count; r++)
				{
					int y = (r + 1) * RowHeight + 3;
					if (m_Rows[r] is ActionMenuGroup)
						g.DrawString(((ActionMenuGroup)m_Rows[r]).Title, bold, SystemBrushes.WindowText, 4, y);
					else
						g.DrawString(((ActionMenuItem)m_Rows[r]).Text, Font, Brushes.Blue, 14, y);
				}
			}
			g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			int r = e.Y / RowHeight - 1;
			if (r < 0 || r >= m_Rows.Count)
				return;
			ActionMenuGroup group = m_Rows[r] as ActionMenuGroup;
			if (group != null)
			{
				group.Expanded = !group.Expanded;
				Layout();
				return;
			}
			ActionMenuItem item = (ActionMenuItem)m_Rows[r];
			if (ItemClick != null)
				ItemClick(item);
			if (item.Handler != null)
				item.Handler(item, EventArgs.Empty);
		}

		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate(e);
			Hide();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (!Visible && MenuHide != null)
				MenuHide(this, EventArgs.Empty);
		}
	}
}
