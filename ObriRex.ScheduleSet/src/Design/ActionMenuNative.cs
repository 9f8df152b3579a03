/*
 * Builds the menu's rows on demand from the title and the groups, and every row has the same
 * height. GetRows is the one source for the window height, the painting and the hit testing, so
 * all three stay in step when a group is folded or unfolded. UpdateHeight must run after any such
 * change so the window grows or shrinks to fit. Callers add groups with AddMenuGroup before
 * calling Show(x, y).
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.ScheduleSet.Calendars.Design
{
	/// <summary>
	/// The designer's "Help Me" menu: a borderless window with a title and groups of items.
	/// Clicking a group title folds or unfolds it, clicking an item raises ItemClick. The menu
	/// hides when it loses the focus and then raises MenuHide.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class ActionMenuNative : Form
	{
		public delegate void ItemClickEventHandler(ActionMenuItem item);

		public event ItemClickEventHandler ItemClick;
		public event EventHandler MenuHide;

		/// <summary>
		/// Pixel height of every row, used alike for the window height, the paint rectangles and
		/// mouse hit testing.
		/// </summary>
		private const int RowHeight = 18;
		private string m_Title = string.Empty;
		private ArrayList m_Groups = new ArrayList();
		/// <summary>
		/// Row under the mouse: the title string, a group, an item or null; only item rows are
		/// drawn highlighted.
		/// </summary>
		private object m_HotRow;

		public ActionMenuNative()
		{
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			TopMost = true;
			BackColor = Color.WhiteSmoke;
			Font = new Font("Tahoma", 8.25f);
			// Double buffering keeps the frequent Invalidate calls from mouse moves free of
			// flicker.
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
		}

		public string Title
		{
			get { return m_Title; }
			set { m_Title = value; Invalidate(); }
		}

		/// <summary>
		/// Linear search by exact title that returns the first match, or null when no group has
		/// that title.
		/// </summary>
		public ActionMenuGroup GetMenuGroup(string title)
		{
			foreach (ActionMenuGroup group in m_Groups)
			{
				if (group.Title == title)
					return group;
			}
			return null;
		}

		/// <summary>
		/// No check for an existing title, so calling this twice with one title adds two groups;
		/// GetMenuGroup finds only the first of them.
		/// </summary>
		public ActionMenuGroup AddMenuGroup(string title)
		{
			ActionMenuGroup group = new ActionMenuGroup();
			group.Title = title;
			m_Groups.Add(group);
			return group;
		}

		/// <summary>
		/// Shows the menu with its top left corner at the screen point.
		/// </summary>
		public void Show(int x, int y)
		{
			// StartPosition is Manual, so this location is kept when the form is shown.
			Location = new Point(x, y);
			UpdateHeight();
			Show();
			// Activating the menu means a later click elsewhere deactivates it, which hides it
			// through OnDeactivate.
			Activate();
		}

		/// <summary>
		/// The title row, then each group's title row and, when unfolded, its item rows.
		/// </summary>
		private ArrayList GetRows()
		{
			ArrayList rows = new ArrayList();
			// The title is always row 0, even when it is empty, so there is always at least one
			// row.
			rows.Add(m_Title);
			foreach (ActionMenuGroup group in m_Groups)
			{
				rows.Add(group);
				if (group.Expanded)
					rows.AddRange(group.Items);
			}
			return rows;
		}

		private void UpdateHeight()
		{
			// Example: a title and two groups, one unfolded with 3 items, give 6 rows, so 6 * 18 +
			// 2 = 110 pixels; the extra 2 leave room for the one-pixel border at the top and
			// bottom.
			Height = GetRows().Count * RowHeight + 2;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			ArrayList rows = GetRows();
			Font bold = new Font(Font, FontStyle.Bold);
			for (int i = 0; i < rows.Count; i++)
			{
				// Rows start at y = 1 inside the border, so row 2 spans y = 37 to 54.
				Rectangle rect = new Rectangle(1, 1 + i * RowHeight, Width - 2, RowHeight);
				object row = rows[i];
				// The title is found by its position, since it is a plain string and not a group
				// or an item.
				if (i == 0)
				{
					e.Graphics.FillRectangle(Brushes.SteelBlue, rect);
					TextRenderer.DrawText(e.Graphics, m_Title, bold, rect, Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
				}
				else if (row is ActionMenuGroup)
				{
					ActionMenuGroup group = (ActionMenuGroup)row;
					e.Graphics.FillRectangle(Brushes.LightSteelBlue, rect);
					TextRenderer.DrawText(e.Graphics, (group.Expanded ? "- " : "+ ") + group.Title, bold, rect, Color.Black, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
				}
				else
				{
					ActionMenuItem item = (ActionMenuItem)row;
					if (row == m_HotRow)
						e.Graphics.FillRectangle(Brushes.LightGoldenrodYellow, rect);
					// Item text is indented 12 pixels from the group titles.
					rect.X += 12;
					rect.Width -= 12;
					TextRenderer.DrawText(e.Graphics, item.Text, Font, rect, Color.Black, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
				}
			}
			bold.Dispose();
			// The border is drawn last so that the row fills do not cover it.
			e.Graphics.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
		}

		private object GetRowAt(Point p)
		{
			ArrayList rows = GetRows();
			// Reverses the paint layout: y = 37 gives 36 / 18 = 2. On the top border, y = 0 gives
			// -1 / 18, which truncates to 0 and hits the title. Points below the last row get
			// null.
			int i = (p.Y - 1) / RowHeight;
			if (i < 0 || i >= rows.Count)
				return null;
			return rows[i];
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			object row = GetRowAt(e.Location);
			// Repaints only when the hot row changes, not on every mouse move.
			if (row != m_HotRow)
			{
				m_HotRow = row;
				Invalidate();
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			object row = GetRowAt(e.Location);
			// Folding or unfolding changes the row list, so the height is recomputed; clicks on
			// the title or below the rows do nothing.
			if (row is ActionMenuGroup)
			{
				((ActionMenuGroup)row).Expanded = !((ActionMenuGroup)row).Expanded;
				UpdateHeight();
			}
			else if (row is ActionMenuItem && ItemClick != null)
				ItemClick((ActionMenuItem)row);
		}

		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate(e);
			Hide();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Raised on every hide, whether it comes from losing focus or from a direct Hide call.
			if (!Visible && MenuHide != null)
				MenuHide(this, EventArgs.Empty);
		}
	}
}
