/*
 * Provides a small image button that, when clicked, opens a grouped action menu of help entries to
 * its right. The constructor turns the HelpMeItem list into menu groups and items. Painting
 * switches to a highlighted image while the button is hovered or its menu is open. The owner
 * drives the mouse by passing screen points to DoMouseMove, HitTest and DoMouseClick. Hiding the
 * menu clears both flags. A chosen item either opens one of four fixed web pages in a browser or
 * calls the item's own handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObriRex.EntrySet.Design;
using System.Drawing;

namespace ObriRex.EntrySet.Lists.Design
{
    [System.ComponentModel.DesignTimeVisible(false)]
    [System.ComponentModel.ToolboxItem(false)]
	internal class HelpMeButtonCtrl : Control
	{
        private Image m_Image;
        private Image m_SelectImage;

        /// <summary>
        /// Set by hover or click and cleared on mouse-out or menu hide. It is internal, so the
        /// owner can also reset it.
        /// </summary>
        internal bool m_Select;
        private bool m_MenuShow;
        /// <summary>
        /// A single menu instance, created with the control and reused for every show.
        /// </summary>
        private ActionMenuNative m_Menu = new ActionMenuNative();

        public HelpMeButtonCtrl(string nameControl, List<HelpMeItem> helpMeItems, int width)
        {
            m_Menu.Title = "Help Me with " + nameControl;
            m_Menu.Width = width;

            ActionMenuGroup oGrp = null;
            ActionMenuItem oMenuItem;

            foreach (HelpMeItem item in helpMeItems)
            {
                // Items with the same Group text share one group, created the first time that
                // group appears in list order.
                oGrp = m_Menu.GetMenuGroup(item.Group);
                if (oGrp == null)
                    oGrp = m_Menu.AddMenuGroup(item.Group);

                // Every group is expanded except those titled exactly "How Do I" or "Help", which
                // start collapsed.
                oGrp.Expanded = true;
                if (oGrp.Title == "How Do I")
                    oGrp.Expanded = false;
                if (oGrp.Title == "Help")
                    oGrp.Expanded = false;

                oMenuItem = new ActionMenuItem();
                oMenuItem.Text = item.Text;
                // The keyword is carried in the menu item's Tag.
                oMenuItem.Tag = item.Keyword;
                oMenuItem.ThemeType = item.ThemeType;
                oMenuItem.Handler = item.Handler;

                oGrp.Items.Add(oMenuItem);
            }
            m_Menu.ItemClick += new ActionMenuNative.ItemClickEventHandler(m_Menu_ItemClick);

            // Both images are loaded once here and reused by every paint.
            m_Image = Image.FromStream(Common.Helper.GetResourceStream("HelpMeSelector.png"));
            m_SelectImage = Image.FromStream(Common.Helper.GetResourceStream("HelpMeSelector_Select.PNG"));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Stays highlighted while the menu is open even after the pointer leaves. Either image
            // is stretched to the control's full size.
            if (m_Select == false && m_MenuShow == false)
            {
                e.Graphics.DrawImage(m_Image, 0, 0, this.Width, this.Height);
            }
            else
            {
                e.Graphics.DrawImage(m_SelectImage, 0, 0, this.Width, this.Height);
            }
        }

        internal bool DoMouseMove(Point p)
        {
            // Expects a screen point. It returns whether the point lies inside the button and
            // shows the hand cursor while it does.
            p = PointToClient(p);

            if (ClientRectangle.Contains(p) == false)
            {
                m_Select = false;
                this.Invalidate();
                return false;
            }
            else
            {
                if (Cursor.Current != Cursors.Hand)
                    Cursor.Current = Cursors.Hand;
            }

            m_Select = true;
            this.Invalidate();

            return true;
        }

        internal bool HitTest(Point p)
        {
            p = PointToClient(p);

            // Like DoMouseMove, but without changing any state.
            return ClientRectangle.Contains(p);
        }

        internal bool DoMouseClick(Point p)
        {
            p = this.PointToClient(p);
            if (ClientRectangle.Contains(p) == false)
            {
                return false;
            }

            // A click while the menu is already visible does nothing and returns false.
            if (m_Menu != null && m_Menu.Visible == false)
            {
                // Location is relative to the parent, so it goes through the parent into screen
                // space. Example: a button at (10,20) in a parent whose client origin is screen
                // (100,200), width 16, puts the menu at (128,220).
                p = this.Location;
                p = this.Parent.PointToScreen(p);
                p.Offset(this.Width + 2, 0);
                m_Select = true;
                this.Invalidate();

                this.m_MenuShow = true;
                // Removing before adding keeps repeated opens from attaching the hide handler more
                // than once. Removing a handler that is not attached has no effect.
                m_Menu.MenuHide -= new EventHandler(m_Menu_MenuHide);
                m_Menu.MenuHide += new EventHandler(m_Menu_MenuHide);

                m_Menu.Show(p.X, p.Y);
                return true;
            }
            return false;
        }

        void m_Menu_MenuHide(object sender, EventArgs e)
        {
            this.m_MenuShow = false;
            m_Select = false;
            this.Invalidate();
        }

        private void m_Menu_ItemClick(ActionMenuItem oItem)
        {
            // Errors from starting the browser or from an item handler are shown in a message box
            // instead of propagating.
            try
            {
                m_Menu.Hide();
                // Matching uses exact caption text, so a caption that differs falls through to the
                // item's handler.
                if (oItem.Text == "Discussion Forum")
                {
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.vendor.example/links/forum.aspx?id=ESC&ref=Doc");
                }
                else if (oItem.Text == "Request Support")
                {
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.vendor.example/links/support.aspx?id=ESC&ref=Doc");
                }
                else if (oItem.Text == "Show Online FAQ")
                {
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.vendor.example/links/knowledge.aspx?id=ESC&ref=Doc");
                }
                else if (oItem.Text == "Buy Online Now!")
                {
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.vendor.example/links/buy.aspx?id=ESC&ref=Doc&license=OL");
                }
                else if (oItem.Handler != null)
                    oItem.Handler(oItem, EventArgs.Empty);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }

    internal class HelpMeItem
    {
        public string Group;
        public string Text;
        public string Keyword;
        public EventHandler Handler;

        public HelpMeItem(string group, string text, string keyword)
        {
            Group = group;
            Text = text;
            Keyword = keyword;
        }

        public HelpMeItem(string group, string text, string keyword, EventHandler handler)
        {
            Group = group;
            Text = text;
            Keyword = keyword;
            Handler = handler;
        }

        /// <summary>
        /// Defaults to empty and is copied onto the menu item's ThemeType.
        /// </summary>
        public string ThemeType = string.Empty;
    }
}
