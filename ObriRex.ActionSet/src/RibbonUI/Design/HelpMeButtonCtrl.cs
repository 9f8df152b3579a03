/*
 * A small design-time control draws a selector image and, when clicked, opens a popup menu of help
 * items sorted into titled groups. The constructor builds the menu from the supplied items and
 * loads a normal and a highlighted image from embedded resources. The host passes
 * screen-coordinate points to DoMouseMove, HitTest and DoMouseClick, because the control does not
 * react to its own mouse events. The flags m_Select and m_MenuShow decide which image OnPaint
 * draws, and the menu's hide event clears both. A clicked item either opens a fixed web page,
 * chosen by its caption, or runs its own handler.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Navigators.Design;

namespace ObriRex.ActionSet.RibbonUI.Design
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class HelpMeButtonCtrl : Control
    {
        /// <summary>
        /// Built once in the constructor and reused each time the button is clicked.
        /// </summary>
        ActionMenuNative m_Menu = new ActionMenuNative();
        Image m_Image;
        Image m_SelectImage;
        /// <summary>
        /// True while the pointer is over the control or while the menu is open.
        /// </summary>
        internal bool m_Select;
        /// <summary>
        /// Keeps the highlighted image after the pointer leaves, for as long as the menu stays
        /// open.
        /// </summary>
        bool m_MenuShow;
        public HelpMeButtonCtrl(string nameControl, ICollection helpMeItems, int width)
        {
            m_Menu.Title = "Help Me with " + nameControl;
            m_Menu.Width = width;
            ActionMenuGroup oGroup = null;
            foreach (HelpMeItem helpMe in helpMeItems)
            {
                // Groups are looked up by title, so items that share a Group value end up in a
                // single group.
                oGroup = m_Menu.GetMenuGroup(helpMe.Group);
                if (oGroup == null)
                {
                    oGroup = m_Menu.AddMenuGroup(helpMe.Group);

                }
                // This runs for every item, so each group ends up expanded except those titled
                // "How Do I" or "Help", which stay collapsed.
                oGroup.Expanded = true;
                if (oGroup.Title == "How Do I") oGroup.Expanded = false;
                if (oGroup.Title == "Help") oGroup.Expanded = false;
                
                ActionMenuItem oItem = new ActionMenuItem();
                oItem.Text = helpMe.Text;
                // The item's keyword is kept in Tag.
                oItem.Tag = helpMe.Keyword;
                oItem.Handler = helpMe.Handler;
                oGroup.Items.Add(oItem);

            }
            m_Menu.ItemClick += new ActionMenuNative.ItemClickEventHandler(m_Menu_ItemClick);
            m_Image = Image.FromStream(RuntimeEngine.GetResourceStream("HelpMeSelector.png"));
            m_SelectImage = Image.FromStream(RuntimeEngine.GetResourceStream("HelpMeSelector_Select.PNG"));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Either flag is enough to show the highlighted image.
            if (!m_Select && !m_MenuShow)
            {
                e.Graphics.DrawImage(m_Image, 0, 0, Width, Height);
            }
            else
            {
                e.Graphics.DrawImage(m_SelectImage, 0, 0, Width, Height);
            }
        }

        /// <summary>
        /// Takes a screen point and returns whether it lies inside the control, clearing the
        /// highlight and repainting when it does not.
        /// </summary>
        internal bool DoMouseMove(Point p)
        {
            p = this.PointToClient(p);
            if (!this.ClientRectangle.Contains(p))
            {
                m_Select = false;
                this.Invalidate();
                return false;
            }
            if (Cursor.Current != System.Windows.Forms.Cursors.Hand) Cursor.Current = System.Windows.Forms.Cursors.Hand;
            m_Select = true;
            this.Invalidate();
            return true;
        }
        internal bool HitTest(Point p)
        {
            p = this.PointToClient(p);
            return this.ClientRectangle.Contains(p);
        }
        internal bool DoMouseClick(Point p)
        {
            p = this.PointToClient(p);
            if (!this.ClientRectangle.Contains(p))
            {
                return false;
            }
            // A click while the menu is already open does nothing and returns false.
            if (m_Menu != null && !m_Menu.Visible)
            {
                // The location is in the parent's coordinates, so it is converted to screen
                // coordinates and moved right by Width + 2. For example, a 20-pixel-wide button at
                // screen point (100, 50) opens the menu at (122, 50).
                p = this.Location;
                p = this.Parent.PointToScreen(p);
                p.Offset(this.Width + 2, 0);
                m_Select = true;
                this.Invalidate();
                m_MenuShow = true;
                // Removing the handler before adding it keeps a single subscription across
                // repeated clicks.
                m_Menu.MenuHide -= new EventHandler(m_Menu_MenuHide);
                m_Menu.MenuHide += new EventHandler(m_Menu_MenuHide);
                m_Menu.Show(p.X, p.Y);
                return true;
            }
            return false;
        }

        void m_Menu_MenuHide(object sender, EventArgs e)
        {
            m_MenuShow = false;
            m_Select = false;
            this.Invalidate();
        }

        private void m_Menu_ItemClick(ActionMenuItem oItem)
        {
            try
            {
                // The menu is hidden before the action runs, and the three captions below must
                // match exactly.
                m_Menu.Hide();
                if (oItem.Text == "Discussion Forum")
                {
                    Process.Start("iexplore.exe", "http://www.vendor.example/links/forum.aspx?id=RIB&ref=Doc");
                }
                else if (oItem.Text == "Show Online FAQ")
                {
                    Process.Start("iexplore.exe", "http://www.vendor.example/links/knowledge.aspx?id=RIB&ref=Doc");
                }
                else if (oItem.Text == "Buy Online Now!")
                {
                    Process.Start("iexplore.exe", "http://www.vendor.example/links/buy.aspx?id=RIB&ref=Doc&license=OL");
                }
                else
                {
                    if (oItem.Handler != null) oItem.Handler(oItem, EventArgs.Empty);
                }
            }
            catch (Exception err)
            {
                // Any error from starting a process or from an item handler is shown in a message
                // box and is not thrown further.
                MessageBox.Show (err.ToString());
            }
        }
    }
}
