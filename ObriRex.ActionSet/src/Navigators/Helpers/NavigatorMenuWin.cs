/*
 * Turns a navigator's menu item collection into a stack of top-docked row controls inside a popup,
 * and reports clicks on those rows. LoadTopLevelItems drops the previous rows and builds one
 * button, heading or separator per item. It then sizes the popup to the rows plus its frame. Each
 * button carries its menu item in Tag, which Item_Click reads to hide the popup and pass that item
 * to MenuItemClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Navigators.Collections;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.RibbonUI.Elements;
using ObriRex.ActionSet.RibbonUI.Windows;

namespace ObriRex.ActionSet.Navigators.Helpers
{
    /// <summary>
    /// The context menu of the navigators: a popup listing menu items, separators and section
    /// headings one under another. Clicking an item hides the menu and raises MenuItemClick.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    internal class NavigatorMenuWin : OfficePopupContainer
    {
        /// <summary>
        /// Row heights in pixels. An item with a non-empty Description gets the taller row, and the
        /// popup's height is the sum of its rows.
        /// </summary>
        private const int ItemHeight = 24;
        private const int DescribedItemHeight = 55;
        private const int SeparatorHeight = 1;
        private const int SectionHeight = 20;

        public event MenuItemClickEventHandler MenuItemClick;

        public NavigatorMenuWin()
        {
            Width = 150;
        }

        protected override object RetrieveBackgroundFill()
        {
            return VisualManager.Instance.GetFill(FillTarget.RibbonMainMenuBg);
        }

        protected override Frame RetrieveFrame()
        {
            return new LineFrame(VisualManager.Instance.GetColor(ColorTarget.NavigatorControlFrame));
        }

        /// <summary>
        /// Replaces the menu's rows with the given items; showImages leaves room for the item
        /// images at the left.
        /// </summary>
        public void LoadTopLevelItems(NavigatorMenuItemCollection items, bool showImages)
        {
            SuspendLayout();
            // Walks backwards so that RemoveAt never shifts a row not yet visited. The fill
            // control is kept and every other child is disposed.
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                if (!(Controls[i] is FillControl))
                {
                    Control c = Controls[i];
                    Controls.RemoveAt(i);
                    c.Dispose();
                }
            }

            int height = 0;
            Control[] rows = new Control[items.Count];
            for (int i = 0; i < items.Count; i++)
            {
                NavigatorMenuItemBase item = items[i];
                Control row;
                // Any item that is neither a menu item nor a section becomes a one-pixel
                // separator. Example: a plain item, a separator and a described item give 24 + 1 +
                // 55 = 80 pixels of rows.
                if (item is NavigatorMenuItem)
                {
                    NavigatorMenuItem menuItem = (NavigatorMenuItem)item;
                    bool described = menuItem.Description != null && menuItem.Description.Length > 0;
                    MenuSubItemButton button = new MenuSubItemButton(described, showImages);
                    button.Text = menuItem.Text;
                    button.Description = menuItem.Description;
                    button.Image = menuItem.Image;
                    button.Height = described ? DescribedItemHeight : ItemHeight;
                    // Item_Click relies on this Tag to find the clicked menu item.
                    button.Tag = menuItem;
                    button.Click += new EventHandler(Item_Click);
                    row = button;
                }
                else if (item is NavigatorMenuSection)
                {
                    row = new MenuSectionControl(showImages);
                    row.Text = ((NavigatorMenuSection)item).Text;
                    row.Height = SectionHeight;
                }
                else
                {
                    row = new MenuSeparatorControl(showImages);
                    row.Height = SeparatorHeight;
                }
                row.Dock = DockStyle.Top;
                rows[i] = row;
                height += row.Height;
            }
            // Top-docked controls stack from the last added upwards, so the rows go in reversed.
            for (int i = rows.Length - 1; i >= 0; i--)
                Controls.Add(rows[i]);

            Frame frame = RetrieveFrame();
            // The frame's vertical border is added so the rows are not clipped. With no rows, the
            // popup is only as tall as the border.
            Height = height + frame.Border.Vertical;
            ResumeLayout();
        }

        private void Item_Click(object sender, EventArgs e)
        {
            NavigatorMenuItem item = (NavigatorMenuItem)((Control)sender).Tag;
            // The popup is hidden before handlers run, so a handler that opens another window or
            // menu finds this one already closed.
            Hide();
            if (MenuItemClick != null)
                MenuItemClick(item);
        }
    }
}
