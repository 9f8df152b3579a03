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
	/// The menu of a drop-down button: its items one under another, each with its image, its
	/// text and its description. An item with subitems opens them in a menu beside it; any
	/// other item is reported through ItemClick and closes the menu.
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class RibbonDropDownMenu : OfficePopupContainer
	{
		private const int ItemHeight = 24;
		private const int DescribedItemHeight = 55;

		private RibbonDropDownMenu m_SubMenu;
		private RibbonDropDownMenu m_ParentMenu;

		/// <summary>
		/// Occurs when an item without subitems is clicked in this menu or in one of its
		/// submenus.
		/// </summary>
		public event RibbonMenuItemEventHandler ItemClick;

		public RibbonDropDownMenu()
		{
			Width = 250;
		}

		protected override object RetrieveBackgroundFill()
		{
			return VisualManager.Instance.GetFill(FillTarget.RibbonMainMenuBg);
		}

		protected override Frame RetrieveFrame()
		{
			return new LineFrame(VisualManager.Instance.GetColor(ColorTarget.RibbonPageFrame));
		}

		/// <summary>
		/// Replaces the rows with the given items.
		/// </summary>
		public void LoadItems(RibbonMenuItemCollection items)
		{
			SuspendLayout();
			for (int i = Controls.Count - 1; i >= 0; i--)
			{
				if (!(Controls[i] is FillControl))
					Controls[i].Dispose();
			}
			Padding border = RetrieveFrame().Border;
			int y = border.Top;
			foreach (RibbonMenuItemBase item in items)
			{
				Control row;
				if (item is RibbonMenuItem)
				{
					RibbonMenuItem menuItem = (RibbonMenuItem)item;
					bool described = menuItem.Description != null && menuItem.Description.Length > 0;
					MenuSubItemButton button = new MenuSubItemButton(described, true);
					button.Text = menuItem.Text;
					button.Description = menuItem.Description;
					button.Image = menuItem.Image;
					button.Tag = menuItem;
					button.Height = described ? DescribedItemHeight : ItemHeight;
					button.Click += new EventHandler(Item_Click);
					row = button;
				}
				else
				{
					row = new MenuSeparatorControl(true);
					row.Height = 1;
				}
				row.SetBounds(border.Left, y, Width - border.Horizontal, row.Height);
				row.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				Controls.Add(row);
				y += row.Height;
			}
			Height = y + border.Bottom;
			ResumeLayout();
		}

		private void Item_Click(object sender, EventArgs e)
		{
			Control row = (Control)sender;
			RibbonMenuItem item = (RibbonMenuItem)row.Tag;
			RibbonMenuTopLevelItem topItem = item as RibbonMenuTopLevelItem;
			if (topItem != null && topItem.Subitems.Count > 0)
			{
				if (m_SubMenu == null)
				{
					m_SubMenu = new RibbonDropDownMenu();
					m_SubMenu.m_ParentMenu = this;
					m_SubMenu.ItemClick += new RibbonMenuItemEventHandler(SubMenu_ItemClick);
				}
				m_SubMenu.Width = Width;
				m_SubMenu.LoadItems(topItem.Subitems);
				m_SubMenu.ShowUp(row, new Point(row.Width, 0), false);
				return;
			}
			HideAll();
			OnItemClick(new RibbonMenuItemEventArgs(item));
		}

		private void SubMenu_ItemClick(object sender, RibbonMenuItemEventArgs e)
		{
			OnItemClick(e);
		}

		/// <summary>
		/// Hides this menu and the menus it was opened from.
		/// </summary>
		private void HideAll()
		{
			Hide();
			if (m_ParentMenu != null)
				m_ParentMenu.HideAll();
		}

		public override void Hide()
		{
			if (m_SubMenu != null && m_SubMenu.Shown)
				m_SubMenu.Hide();
			base.Hide();
		}

		protected virtual void OnItemClick(RibbonMenuItemEventArgs e)
		{
			if (ItemClick != null)
				ItemClick(this, e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_SubMenu != null)
			{
				m_SubMenu.Dispose();
				m_SubMenu = null;
			}
			base.Dispose(disposing);
		}
	}
}
