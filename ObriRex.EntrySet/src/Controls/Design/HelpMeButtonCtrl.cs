/*
 * A small image button that opens an actions menu built from HelpMeItem entries, grouped by their
 * Group text. The owner passes screen-coordinate mouse positions to DoMouseMove, HitTest and
 * DoMouseClick, which convert them to client coordinates. The flags m_Select and m_MenuShow
 * together decide which of the two images OnPaint draws. Showing the menu sets m_MenuShow, and the
 * MenuHide handler clears both flags so the normal image returns. Clicking an item hides the menu,
 * then either starts a browser at a fixed web page for four known item texts or calls the item's
 * own handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet.Controls.Common;
using ObriRex.EntrySet.Design;


namespace ObriRex.EntrySet.Controls.Design
{
    [
    ToolboxItem(false),
    DesignTimeVisible(false)
    ]
    class HelpMeButtonCtrl : Control
    {
        /// <summary>
        /// The menu is built once in the constructor and reused for every click.
        /// </summary>
        private ActionMenuNative m_Menu = new ActionMenuNative();
        Image m_Image;
        Image m_SelectImage;

        internal bool m_Select;

        private bool m_MenuShow;
        public HelpMeButtonCtrl(string nameControl, List<HelpMeItem> helpMeItems,int width)
        {
           
            #region Code to set up the 'actions menu' with Items for "Help Me"
            m_Menu.Title = "Help Me with " + nameControl;
            m_Menu.Width = width;
            ActionMenuGroup g = null;
            ActionMenuItem i;
            // A group is created the first time its Group text appears, so group order follows
            // each group's first item. Expanded is set again for every item, but only from the
            // group's title, so every group ends up expanded except the ones titled "How Do I" and
            // "Help".
            foreach(HelpMeItem hi in helpMeItems)
            {
                //Find correct Menu group
                g=m_Menu.GetMenuGroup(hi.Group);
                if (g == null)//if not existing add it
                    g = m_Menu.AddMenuGroup(hi.Group);

                //Expand the group by default
                g.Expanded = true;

                //Collapse the How Do I and Help groups
                if (g.Title == "How Do I")
                    g.Expanded = false;
                if (g.Title == "Help")
                    g.Expanded = false;
                
                //Add the item
                i = new ActionMenuItem();
                i.Text = hi.Text;
                // The keyword travels in Tag. The handler runs only for items whose text is not
                // one of the four fixed entries in m_Menu_ItemClick.
                i.Tag = hi.Keyword;
                i.ThemeType=hi.ThemeType;
                i.Handler = hi.Handler;
                g.Items.Add(i);
            }
           
            m_Menu.ItemClick += new ActionMenuNative.ItemClickEventHandler(m_Menu_ItemClick);

            #endregion

            m_Image=Image.FromStream(Helper.GetResourceStream("HelpMeSelector.png"));
            m_SelectImage =Image.FromStream(Helper.GetResourceStream("HelpMeSelector_Select.PNG"));
        }

        //Paint
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The selected image shows while the pointer is over the button or while the menu is
            // open, so the button stays highlighted during menu use even after the pointer leaves.
            if (!m_Select && !m_MenuShow)
                e.Graphics.DrawImage(m_Image, 0, 0, this.Width, this.Height);
            else
                //If button is selected use the other image
                e.Graphics.DrawImage(m_SelectImage, 0, 0, this.Width, this.Height);
        }

        //Mouse move
        internal bool DoMouseMove(Point p)
        {
            // p arrives in screen coordinates. Outside the control the highlight is cleared and
            // false tells the caller the pointer is elsewhere.
            p = this.PointToClient(p);
            if (! this.ClientRectangle.Contains(p))
            {
                m_Select = false;
                Invalidate();
                return false;
            }
            if (System.Windows.Forms.Cursor.Current != System.Windows.Forms.Cursors.Hand)
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
            
            m_Select = true;
            Invalidate();
            return true;
        }

        internal bool HitTest(Point p)
        {
            p = this.PointToClient(p);
            return this.ClientRectangle.Contains(p);
        }

        //Mouse click
            internal bool DoMouseClick(Point p)
        {
            p = this.PointToClient(p);
            if (!this.ClientRectangle.Contains(p))
                return false;

            // A click while the menu is already visible returns false and changes nothing.
            if (m_Menu != null && !m_Menu.Visible)
            {
                //Position the 'actions menu'
                p = this.Location;
                // Location is in parent coordinates, so it is converted through Parent, then moved
                // 2 pixels past the right edge. For example, a control 16 wide at parent (100, 40)
                // opens the menu at the screen point of (100, 40) shifted by (18, 0).
                p = this.Parent.PointToScreen(p);
                p.Offset(this.Width + 2, 0);
                
                m_Select = true;
                Invalidate();
                m_MenuShow = true;
                //display the menu
                m_Menu.MenuHide-=new EventHandler(m_Menu_MenuHide);
                m_Menu.MenuHide+=new EventHandler(m_Menu_MenuHide);
                m_Menu.Show(p.X, p.Y);
                return true;
            }

            return false;
        }

        void m_Menu_MenuHide(object sender, EventArgs e)
        {
            m_MenuShow = false;
            m_Select = false;
            Invalidate();
        }
        void m_Menu_ItemClick(ActionMenuItem oItem)
        {
            try
            {

                // The menu is hidden first, so it closes even if the launch or the handler throws.
                m_Menu.Hide();

                if (oItem.Text == "Discussion Forum")
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.vendor.example/links/forum");
                else if (oItem.Text == "Request Support")
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.vendor.example/links/support");
                else if (oItem.Text == "Show Online FAQ")
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.vendor.example/links/faq");
                else if (oItem.Text == "Buy Online Now!")
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.vendor.example/links/buy-now");
                else
                if(oItem.Handler!=null)oItem.Handler(oItem,EventArgs.Empty);
            }
            catch (System.Exception ex)
            {
                // Any exception from a launch or a handler is shown in a message box instead of
                // reaching the caller.
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
