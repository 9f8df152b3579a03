/*
 * A design-time popup menu drawn by hand on a borderless, top-most form. The outer class holds the
 * groups, title and width, and rebuilds the visible row list each time it is read. The nested
 * MenuForm paints those rows, maps mouse positions to them and toggles groups. It calls back into
 * the outer class to raise ItemClick and MenuHide. The form is created on the first Show and
 * reused afterwards.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.Navigators.Design;

namespace ObriRex.ActionSet.RibbonUI.Design
{
	/// <summary>
	/// The design-time help menu: a titled popup listing its groups; a group's heading opens or
	/// closes the group, and clicking an item raises ItemClick. The menu closes when it loses the
	/// focus.
	/// </summary>
	internal class ActionMenuNative
	{
		public delegate void ItemClickEventHandler(ActionMenuItem item);

		private const int TitleHeight = 24;
		private const int RowHeight = 20;

		/// <summary>
		/// ActionMenuGroup objects in display order; no method here removes a group.
		/// </summary>
		private ArrayList m_Groups = new ArrayList();
		private MenuForm m_Form;

		public string Title = "";
		public int Width = 200;

		public event ItemClickEventHandler ItemClick;

		/// <summary>
		/// Occurs when the menu has closed.
		/// </summary>
		public event EventHandler MenuHide;

		/// <summary>
		/// Returns the first group whose title matches, or null. A repeated title added by
		/// AddMenuGroup is never found past the first match.
		/// </summary>
		public ActionMenuGroup GetMenuGroup(string title)
		{
			foreach (ActionMenuGroup group in m_Groups)
				if (group.Title == title)
					return group;
			return null;
		}

		public ActionMenuGroup AddMenuGroup(string title)
		{
			ActionMenuGroup group = new ActionMenuGroup();
			group.Title = title;
			m_Groups.Add(group);
			return group;
		}

		public bool Visible
		{
			get { return m_Form != null && m_Form.Visible; }
		}

		/// <summary>
		/// Opens the menu with its top left corner at the given screen point.
		/// </summary>
		public void Show(int x, int y)
		{
			// Created on the first show and reused, so later shows keep each group expanded or
			// collapsed as it was left.
			if (m_Form == null)
				m_Form = new MenuForm(this);
			m_Form.Location = new Point(x, y);
			m_Form.RefreshSize();
			m_Form.Show();
			// Activation gives the form the focus, so OnDeactivate can close it when the user
			// clicks elsewhere.
			m_Form.Activate();
		}

		public void Hide()
		{
			if (m_Form != null && m_Form.Visible)
				m_Form.Hide();
		}

		private void OnItemClick(ActionMenuItem item)
		{
			if (ItemClick != null)
				ItemClick(item);
		}

		private void OnMenuHide()
		{
			if (MenuHide != null)
				MenuHide(this, EventArgs.Empty);
		}

		/// <summary>
		/// The rows of the menu from the top: group headings, and the items of open groups.
		/// </summary>
		private ArrayList Rows
		{
			get
			{
				ArrayList rows = new ArrayList();
				foreach (ActionMenuGroup group in m_Groups)
				{
					rows.Add(group);
					if (group.Expanded)
						rows.AddRange(group.Items);
				}
				return rows;
			}
		}

		private class MenuForm : Form
		{
			private ActionMenuNative m_Menu;
			private object m_Hovered;

			public MenuForm(ActionMenuNative menu)
			{
				m_Menu = menu;
				FormBorderStyle = FormBorderStyle.None;
				ShowInTaskbar = false;
				StartPosition = FormStartPosition.Manual;
				TopMost = true;
				BackColor = Color.White;
				SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
			}

			public void RefreshSize()
			{
				// One title band, one row per entry, and two pixels for the border. Example: two
				// groups, one of them expanded with three items, give five rows and 24 + 100 + 2 =
				// 126 pixels.
				Size = new Size(m_Menu.Width, TitleHeight + m_Menu.Rows.Count * RowHeight + 2);
				Invalidate();
			}

			private object RowAt(int y)
			{
				// Example: y = 70 gives (70 - 24) / 20 = 2, the third row. Points in the title
				// band or below the last row give null.
				int index = (y - TitleHeight) / RowHeight;
				ArrayList rows = m_Menu.Rows;
				if (y < TitleHeight || index >= rows.Count)
					return null;
				return rows[index];
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				Graphics g = e.Graphics;
				using (Font bold = new Font(Font, FontStyle.Bold))
				{
					g.FillRectangle(SystemBrushes.ActiveCaption, 0, 0, Width, TitleHeight);
					g.DrawString(m_Menu.Title, bold, SystemBrushes.ActiveCaptionText, new RectangleF(4, 0, Width - 8, TitleHeight),
						new StringFormat { LineAlignment = StringAlignment.Center });
					int y = TitleHeight;
					foreach (object row in m_Menu.Rows)
					{
						Rectangle rect = new Rectangle(0, y, Width, RowHeight);
						if (row == m_Hovered)
							g.FillRectangle(SystemBrushes.Highlight, rect);
						Brush text = row == m_Hovered ? SystemBrushes.HighlightText : SystemBrushes.ControlText;
						StringFormat sf = new StringFormat { LineAlignment = StringAlignment.Center };
						ActionMenuGroup group = row as ActionMenuGroup;
						if (group != null)
							g.DrawString((group.Expanded ? "- " : "+ ") + group.Title, bold, text, new RectangleF(4, y, Width - 8, RowHeight), sf);
						else
							g.DrawString(((ActionMenuItem)row).Text, Font, text, new RectangleF(16, y, Width - 20, RowHeight), sf);
						y += RowHeight;
					}
				}
				g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
			}

			protected override void OnMouseMove(MouseEventArgs e)
			{
				base.OnMouseMove(e);
				object row = RowAt(e.Y);
				// Repaints only when the hovered row changes.
				if (row != m_Hovered)
				{
					m_Hovered = row;
					Invalidate();
				}
			}

			protected override void OnMouseUp(MouseEventArgs e)
			{
				base.OnMouseUp(e);
				object row = RowAt(e.Y);
				// A heading toggles its group, while an item click leaves the menu open until it
				// loses the focus or Hide is called.
				ActionMenuGroup group = row as ActionMenuGroup;
				if (group != null)
				{
					group.Expanded = !group.Expanded;
					// Toggling a heading changes the row count, so the form is resized and
					// repainted.
					RefreshSize();
				}
				else if (row is ActionMenuItem)
					m_Menu.OnItemClick((ActionMenuItem)row);
			}

			protected override void OnDeactivate(EventArgs e)
			{
				base.OnDeactivate(e);
				Hide();
			}

			protected override void OnVisibleChanged(EventArgs e)
			{
				base.OnVisibleChanged(e);
				// Raised on every hide, whether it comes from Hide or from losing the focus.
				if (!Visible)
					m_Menu.OnMenuHide();
			}
		}
	}
}
