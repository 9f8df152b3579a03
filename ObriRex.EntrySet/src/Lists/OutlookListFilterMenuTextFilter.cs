using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Submenu of the filter menu's "Text Filters" entry, shown in its own PopupContainer: a text box
	/// on top and the comparisons below (Equals ... Does Not End With). Clicking a comparison stores
	/// it with the typed text in the column's FilterMenuTextFilterItems, leaves the check list
	/// filter, and closes the filter menu. The Parent must be an OutlookListFilterMenu whose Parent
	/// is an OutlookList.
	/// </summary>
	internal class OutlookListFilterMenuTextFilter : Control
	{
		private PopupContainer m_PopupContainer;
		private TextBox m_textBox = new TextBox();
		private OutlookListFilterMenuItemCollection m_MenuItemCollection = new OutlookListFilterMenuItemCollection();
		private OutlookListFilterMenuItem m_HotTrackItem;
		private OutlookListColumn m_Column;
		private OutlookListLocalizationFilterMenu m_Localization;
		private Font m_Font;
		private int m_itemHeight = 22;
		private int m_textBoxHeight = 26;

		public OutlookListFilterMenuTextFilter()
		{
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.Selectable, true);
		}

		protected override void Dispose(bool disposing)
		{
			if (m_PopupContainer != null)
			{
				m_PopupContainer.Hide();
				m_PopupContainer.Dispose();
				m_PopupContainer = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Gets or sets the column the text filter is set on.
		/// </summary>
		public OutlookListColumn Column
		{
			get { return m_Column; }
			set { m_Column = value; }
		}

		private OutlookList List
		{
			get { return (OutlookList)this.Parent.Parent; }
		}

		/// <summary>
		/// Builds the entries and shows the popup beside the filter menu. Parent, Column and the
		/// control's size must be set first.
		/// </summary>
		public void InitializeControl()
		{
			m_Localization = List.Localization.FilterMenu;
			m_Font = new Font(this.Font.FontFamily, 8.0f);

			AddItem(m_Localization.Equals, OutlookListFilterMenuItemType.Equals, false);
			AddItem(m_Localization.DoesNotEqual, OutlookListFilterMenuItemType.DoesNotEqual, true);
			AddItem(m_Localization.BeginsWith, OutlookListFilterMenuItemType.BeginsWith, false);
			AddItem(m_Localization.DoesNotBeginWith, OutlookListFilterMenuItemType.DoesNotBeginWith, true);
			AddItem(m_Localization.Contains, OutlookListFilterMenuItemType.Contains, false);
			AddItem(m_Localization.DoesNotContain, OutlookListFilterMenuItemType.DoesNotContain, true);
			AddItem(m_Localization.EndsWith, OutlookListFilterMenuItemType.EndsWith, false);
			AddItem(m_Localization.DoesNotEndWith, OutlookListFilterMenuItemType.DoesNotEndWith, false);

			m_PopupContainer = new PopupContainer();
			m_PopupContainer.Size = new Size(this.Width, Math.Max(this.Height, m_textBoxHeight + m_MenuItemCollection.Count * m_itemHeight + 4));
			m_PopupContainer.BackColor = Color.FromArgb(250, 250, 250);
			m_PopupContainer.ParentControl = this;
			m_PopupContainer.Paint += new PaintEventHandler(m_PopupContainer_Paint);
			m_PopupContainer.MouseMove += new MouseEventHandler(m_PopupContainer_MouseMove);
			m_PopupContainer.MouseDown += new MouseEventHandler(m_PopupContainer_MouseDown);
			m_PopupContainer.Hidden += new EventHandler(m_PopupContainer_Hidden);

			// The text of the filter already set, if any, is offered again.
			foreach (OutlookListFilterMenuItem item in m_Column.FilterMenuTextFilterItems.Values)
			{
				if (item.FilterText != string.Empty)
					m_textBox.Text = item.FilterText;
			}
			m_textBox.Font = m_Font;
			m_textBox.Left = 29;
			m_textBox.Top = 3;
			m_textBox.Width = this.Width - 34;
			m_PopupContainer.Controls.Add(m_textBox);

			m_PopupContainer.ShowUp(this.Parent, new Point(this.Left, this.Top), false);
		}

		private void AddItem(string text, OutlookListFilterMenuItemType type, bool divider)
		{
			OutlookListFilterMenuItem item = new OutlookListFilterMenuItem();
			item.Text = text;
			item.Type = type;
			item.Divider = divider;
			// The comparison in use carries the filtered mark.
			if (m_Column.FilterMenuTextFilterItems.Contains(type) &&
				((OutlookListFilterMenuItem)m_Column.FilterMenuTextFilterItems[type]).FilterText != string.Empty)
			{
				item.Image = new Bitmap(typeof(OutlookList), "OutlookList.Images.Filtered.bmp");
				item.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
			}
			m_MenuItemCollection.Add(item);
		}

		/// <summary>
		/// Stores the chosen comparison with the typed text as the column's only text filter; an
		/// empty text clears the text filter.
		/// </summary>
		internal void SelectItem(OutlookListFilterMenuItemType type, string text)
		{
			Hashtable textFilterItems = new Hashtable();
			if (text != string.Empty)
			{
				OutlookListFilterMenuItem item = new OutlookListFilterMenuItem();
				item.Type = type;
				item.FilterText = text;
				textFilterItems.Add(type, item);
			}
			m_Column.FilterMenuTextFilterItems = textFilterItems;
			// The text filter replaces the check list filter of the column.
			foreach (object key in new ArrayList(m_Column.FilterMenuCheckboxItems.Keys))
				m_Column.FilterMenuCheckboxItems[key] = true;
			m_Column.IsFilterMenuActive = false;
			List.IsFilterChanged = true;
			List.Invalidate();
		}

		private OutlookListFilterMenuItem InterpretCoords(int x, int y)
		{
			foreach (OutlookListFilterMenuItem item in m_MenuItemCollection)
			{
				if (item.Left <= x && item.Left + this.Width >= x && item.Top <= y && item.Top + m_itemHeight >= y)
					return item;
			}
			return null;
		}

		private void m_PopupContainer_MouseMove(object sender, MouseEventArgs e)
		{
			m_HotTrackItem = InterpretCoords(e.X, e.Y);
			m_PopupContainer.Invalidate();
		}

		private void m_PopupContainer_MouseDown(object sender, MouseEventArgs e)
		{
			OutlookListFilterMenuItem item = InterpretCoords(e.X, e.Y);
			if (item == null)
				return;
			SelectItem(item.Type, m_textBox.Text);
			// The filter menu is closed once this handler has returned, as it owns this submenu.
			OutlookList list = List;
			if (list.IsHandleCreated)
				list.BeginInvoke(new MethodInvoker(list.DestroyFilterMenu));
			else
				list.DestroyFilterMenu();
		}

		private void m_PopupContainer_Hidden(object sender, EventArgs e)
		{
			Hide();
		}

		private void m_PopupContainer_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			SolidBrush sb = new SolidBrush(Color.FromArgb(233, 238, 238));
			g.FillRectangle(sb, 0, 0, 24, m_PopupContainer.Height);
			sb.Dispose();

			Pen pen = new Pen(Color.Silver, 1.0f);
			g.DrawLine(pen, 25, 0, 25, m_PopupContainer.Height);

			int topY = m_textBoxHeight;
			foreach (OutlookListFilterMenuItem item in m_MenuItemCollection)
			{
				if (item == m_HotTrackItem)
					AreaPainter.PaintRectangle(g, 1, topY, this.Width - 2, 20, Shape.Vista, FillStyle.VistaFading, Color.FromArgb(255, 215, 112), Color.White, BorderStyle.Solid, Color.FromArgb(219, 206, 153));
				if (item.Image != null)
					g.DrawImage(item.Image, 6, topY + 3, 15, 15);

				// Positions are kept for InterpretCoords, as in the filter menu.
				item.Top = topY;
				item.Left = 0;

				StringFormat format = new StringFormat();
				format.FormatFlags = StringFormatFlags.NoWrap;
				g.DrawString(item.Text, m_Font, Brushes.Black, new Rectangle(29, topY + 5, this.Width, 20), format);
				format.Dispose();

				if (item.Divider)
					g.DrawLine(pen, 32, topY + m_itemHeight - 1, this.Width, topY + m_itemHeight - 1);
				topY += m_itemHeight;
			}
			pen.Dispose();
		}
	}
}
