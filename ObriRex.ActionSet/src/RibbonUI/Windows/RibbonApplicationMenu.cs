/*
 * Builds and shows the menu the application button opens. ShowMenu lays out one row per owner item
 * in the left column, sizes the panes and the window from the frame's border, shows the recent
 * files on the right and opens the window under the owner. Hovering or clicking a top row with
 * subitems calls ShowSubItems, which rebuilds the right pane only when the item to show has
 * changed. Choosing an entry or a bottom button hides the menu first and then calls the matching
 * owner method.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.Collections;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Items;
using ObriRex.ActionSet.Navigators.Helpers;
using ObriRex.ActionSet.RibbonUI.Elements;
using Padding = ObriRex.ActionSet.Common.Padding;

namespace ObriRex.ActionSet.RibbonUI.Windows
{
	/// <summary>
	/// The menu the application button opens: the top-level items in a column at the left, the
	/// subitems of the item under the mouse (or the recent files) at the right, and the Options
	/// and Exit buttons along the bottom.
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class RibbonApplicationMenu : OfficePopupContainer
	{
		/// <summary>
		/// Pixel sizes of the layout; ShowMenu derives the window size from them.
		/// </summary>
		private const int TopItemWidth = 130;
		private const int TopItemHeight = 44;
		private const int SeparatorHeight = 2;
		private const int SubItemsWidth = 250;
		private const int SubItemHeight = 55;
		private const int RecentFileHeight = 24;
		private const int ButtonBarHeight = 30;
		private const int SystemButtonWidth = 80;

		private RibbonApplicationButton m_Owner;
		private Panel m_TopItems;
		private SubItemsPanel m_SubItems;
		private MenuSystemButton m_OptionsButton;
		private MenuSystemButton m_ExitButton;
		/// <summary>
		/// Top-level item whose subitems fill the right pane; null while the recent files are shown
		/// there.
		/// </summary>
		private RibbonMenuTopLevelItem m_ShownItem;

		public RibbonApplicationMenu(RibbonApplicationButton owner)
		{
			m_Owner = owner;

			// Only the controls are created here; ShowMenu sets their bounds on each opening.
			m_TopItems = new Panel();
			m_TopItems.BackColor = Color.Transparent;
			m_SubItems = new SubItemsPanel();
			m_SubItems.LayoutType = RibbonLayoutType.Free;
			m_OptionsButton = new MenuSystemButton();
			m_OptionsButton.Text = "Options";
			m_OptionsButton.Click += new EventHandler(OptionsButton_Click);
			m_ExitButton = new MenuSystemButton();
			m_ExitButton.Text = "Exit";
			m_ExitButton.Click += new EventHandler(ExitButton_Click);

			// Each Add goes through OfficePopupContainer.OnControlAdded, which keeps the border
			// fill controls after these content controls.
			Controls.Add(m_TopItems);
			Controls.Add(m_SubItems);
			Controls.Add(m_OptionsButton);
			Controls.Add(m_ExitButton);
		}

		protected override object RetrieveBackgroundFill()
		{
			return VisualManager.Instance.GetFill(FillTarget.RibbonMainMenuBg);
		}

		protected override Frame RetrieveFrame()
		{
			return VisualManager.Instance.GetFrame(FrameTarget.RibbonMainMenuFrame);
		}

		/// <summary>
		/// Builds the rows from the owner's items and opens the menu under the application
		/// button.
		/// </summary>
		public void ShowMenu()
		{
			// The frame's border widths offset every pane from the window edge.
			Padding border = RetrieveFrame().Border;
			// The rows are rebuilt from the owner's current MenuItems on each opening.
			m_TopItems.Controls.Clear();
			int y = 0;
			foreach (RibbonMenuItemBase item in m_Owner.MenuItems)
			{
				Control row;
				// Any item that is not a RibbonMenuItem becomes a separator row.
				if (item is RibbonMenuItem)
				{
					RibbonMenuItem menuItem = (RibbonMenuItem)item;
					MenuTopItemButton button = new MenuTopItemButton();
					button.Text = menuItem.Text;
					button.Image = menuItem.Image;
					// Only a top-level item with at least one subitem is marked as having
					// subitems.
					button.HasSubitems = menuItem is RibbonMenuTopLevelItem && ((RibbonMenuTopLevelItem)menuItem).Subitems.Count > 0;
					button.Tag = menuItem;
					button.Height = TopItemHeight;
					button.Click += new EventHandler(TopItem_Click);
					button.MouseEnter += new EventHandler(TopItem_MouseEnter);
					row = button;
				}
				else
				{
					row = new SeparatorControl(true);
					row.Height = SeparatorHeight;
				}
				row.SetBounds(0, y, TopItemWidth, row.Height);
				m_TopItems.Controls.Add(row);
				y += row.Height;
			}

			// The column is at least six rows tall (264 px). For example, three items and one
			// separator give y = 3 * 44 + 2 = 134, so 264 is used.
			int contentHeight = Math.Max(y, 6 * TopItemHeight);
			m_TopItems.SetBounds(border.Left, border.Top, TopItemWidth, contentHeight);
			m_SubItems.SetBounds(border.Left + TopItemWidth, border.Top, SubItemsWidth, contentHeight);
			// The button bar starts 4 px below the panes.
			int buttonsTop = border.Top + contentHeight + 4;
			int right = border.Left + TopItemWidth + SubItemsWidth;
			// Exit is right-aligned with a 4 px margin; both buttons are 30 - 8 = 22 px tall.
			m_ExitButton.SetBounds(right - SystemButtonWidth - 4, buttonsTop, SystemButtonWidth, ButtonBarHeight - 8);
			// Options sits 4 px left of Exit, and its slot stays reserved even when it is hidden.
			m_OptionsButton.SetBounds(m_ExitButton.Left - SystemButtonWidth - 4, buttonsTop, SystemButtonWidth, ButtonBarHeight - 8);
			m_OptionsButton.Image = VisualManager.Instance.GetImage(ImageTarget.RibbonMainMenuOptionsBtn);
			m_ExitButton.Image = VisualManager.Instance.GetImage(ImageTarget.RibbonMainMenuExitBtn);
			m_OptionsButton.Visible = m_Owner.OptionsButtonVisible;
			// With a 1 px border on every side: width 1 + 130 + 250 + 1 = 382, height 1 + 264 + 4
			// + 30 + 1 = 300.
			Size = new Size(right + border.Right, buttonsTop + ButtonBarHeight + border.Bottom);

			// Each opening starts with the recent files on the right.
			ShowSubItems(null);
			// The point is in the owner's client coordinates, so the menu opens at the owner's
			// bottom-left corner.
			ShowUp(m_Owner, new Point(0, m_Owner.Height), false);
		}

		/// <summary>
		/// Fills the right side with the subitems of item, or with the recent files when item is
		/// null or has no subitems.
		/// </summary>
		private void ShowSubItems(RibbonMenuTopLevelItem item)
		{
			// An item without subitems is treated like null, so the recent files are shown.
			if (item != null && item.Subitems.Count == 0)
				item = null;
			// The Count check forces a rebuild when the pane is empty, for example on the first
			// call.
			if (item == m_ShownItem && m_SubItems.Controls.Count > 0)
				return;
			m_ShownItem = item;
			// Iterating backwards keeps the indices valid while disposed controls leave the
			// collection.
			for (int i = m_SubItems.Controls.Count - 1; i >= 0; i--)
				m_SubItems.Controls[i].Dispose();
			Rectangle inner = m_SubItems.InnerRect;
			int y = inner.Top;
			if (item != null)
			{
				m_SubItems.Title = item.Text;
				foreach (RibbonMenuItemBase subitem in item.Subitems)
				{
					Control row;
					if (subitem is RibbonMenuItem)
					{
						RibbonMenuItem menuItem = (RibbonMenuItem)subitem;
						MenuSubItemButton button = new MenuSubItemButton(true, true);
						button.Text = menuItem.Text;
						button.Description = menuItem.Description;
						button.Image = menuItem.Image;
						button.Tag = menuItem;
						button.Height = SubItemHeight;
						button.Click += new EventHandler(SubItem_Click);
						row = button;
					}
					else
					{
						row = new MenuSeparatorControl(true);
						row.Height = 1;
					}
					row.SetBounds(inner.Left, y, inner.Width, row.Height);
					m_SubItems.Controls.Add(row);
					y += row.Height;
				}
			}
			else
			{
				m_SubItems.Title = m_Owner.RecentFilesText;
				StringCollection files = m_Owner.RecentFiles;
				for (int i = 0; i < files.Count; i++)
				{
					MenuSubItemButton button = new MenuSubItemButton(false, false);
					// Numbers the files from 1, e.g. "1 " followed by the first path; Tag keeps
					// the zero-based index.
					button.Text = (i + 1).ToString() + " " + files[i];
					button.Tag = i;
					button.Height = RecentFileHeight;
					button.Click += new EventHandler(RecentFile_Click);
					button.SetBounds(inner.Left, y, inner.Width, RecentFileHeight);
					m_SubItems.Controls.Add(button);
					y += RecentFileHeight;
				}
			}
		}

		private void TopItem_MouseEnter(object sender, EventArgs e)
		{
			// A row whose Tag is not a RibbonMenuTopLevelItem yields null and switches the pane
			// back to the recent files.
			ShowSubItems(((Control)sender).Tag as RibbonMenuTopLevelItem);
		}

		private void TopItem_Click(object sender, EventArgs e)
		{
			// Separators get no Click handler, so the Tag of the sender is always a
			// RibbonMenuItem.
			RibbonMenuItem item = (RibbonMenuItem)((Control)sender).Tag;
			RibbonMenuTopLevelItem topItem = item as RibbonMenuTopLevelItem;
			// An item with subitems opens them; the others are chosen.
			if (topItem != null && topItem.Subitems.Count > 0)
			{
				ShowSubItems(topItem);
				return;
			}
			// The menu is hidden before the owner is told, as in every handler below.
			Hide();
			m_Owner.OnMenuItemClick(item);
		}

		private void SubItem_Click(object sender, EventArgs e)
		{
			Hide();
			m_Owner.OnMenuItemClick((RibbonMenuItem)((Control)sender).Tag);
		}

		private void RecentFile_Click(object sender, EventArgs e)
		{
			// The file is read again from the owner's list at click time through the stored index.
			int index = (int)((Control)sender).Tag;
			Hide();
			m_Owner.OnRecentFileClick(m_Owner.RecentFiles[index], index);
		}

		private void OptionsButton_Click(object sender, EventArgs e)
		{
			Hide();
			m_Owner.OnOptionsButtonClick();
		}

		private void ExitButton_Click(object sender, EventArgs e)
		{
			Hide();
			m_Owner.OnExitButtonClick();
		}
	}
}
