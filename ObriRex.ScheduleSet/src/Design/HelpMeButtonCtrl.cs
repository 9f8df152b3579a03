/*
 * A small button-like control draws one of two embedded images and, when clicked, opens an action
 * menu built from HelpMeItem entries grouped by their Group text. The control does not handle
 * mouse events itself: DoMouseMove, HitTest and DoMouseClick take screen points from the code that
 * owns the control. The m_Select and m_MenuShow flags choose which image OnPaint draws, and the
 * menu's MenuHide event clears both flags. A menu item click hides the menu, then either starts an
 * external browser process for four fixed item texts or calls the item's own handler.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;

namespace ObriRex.ScheduleSet.Calendars.Design
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class HelpMeButtonCtrl : Control
    {
        private Image m_Image;
        private Image m_SelectImage;
        /// <summary>
        /// True while the pointer is inside the control or while the menu is open; it is internal,
        /// so code elsewhere in the assembly can also set it.
        /// </summary>
        internal bool m_Select;
        /// <summary>
        /// Set when DoMouseClick opens the menu and cleared on MenuHide, so the selected image
        /// stays drawn while the menu is open even after the pointer leaves.
        /// </summary>
        private bool m_MenuShow;

        private ActionMenuNative m_Menu = new ActionMenuNative();

        public HelpMeButtonCtrl(string nameControl, System.Collections.ICollection helpMeItems, int width)
        {
            //load help menu item.
            m_Menu.Title = "Help Me with " + nameControl;
            m_Menu.Width = width;

            ActionMenuGroup oGroup = null;

            // The foreach cast means every element of helpMeItems must be a HelpMeItem, or an
            // InvalidCastException is thrown.
            foreach (HelpMeItem oItem in helpMeItems)
            {
                // Groups are created the first time their Group text appears, so items sharing a
                // Group end up in one group in arrival order.
                oGroup = m_Menu.GetMenuGroup(oItem.Group);
                if (oGroup == null)
                {
                    oGroup = m_Menu.AddMenuGroup(oItem.Group);
                }

                // Each pass sets the group to expanded and then collapses it only if its title is
                // one of the three listed, so a group's final state depends on its title alone.
                oGroup.Expanded = true;
                
                if (oGroup.Title == "How Do I")
                {
                    oGroup.Expanded = false;
                }

                if (oGroup.Title == "Help")
                {
                    oGroup.Expanded = false;
                }


                if (oGroup.Title == "Tips and Tricks")
                {
                    oGroup.Expanded = false;
                }

                ActionMenuItem item = new ActionMenuItem();

                item.Text = oItem.Text;
                // The item's Keyword is kept in the menu item's Tag.
                item.Tag = oItem.Keyword;
                item.Handler = oItem.Handler;
                item.ThemeType = oItem.ThemeType;

                oGroup.Items.Add(item);
            }

            m_Menu.ItemClick += new ActionMenuNative.ItemClickEventHandler(m_Menu_ItemClick);


            // Both images come from embedded resource streams.
            this.m_Image = System.Drawing.Image.FromStream(ObriRex.ScheduleSet.Common.RuntimeEngine.GetResourceStream("Calendars.Common.HelpMeSelector.png"));
            this.m_SelectImage = System.Drawing.Image.FromStream(ObriRex.ScheduleSet.Common.RuntimeEngine.GetResourceStream("Calendars.Common.HelpMeSelector_Select.PNG"));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The normal image is drawn only when the control is neither hovered nor showing its
            // menu; either flag switches to the selected image, stretched to the control's size.
            if (this.m_Select == false && this.m_MenuShow == false)
            {
                e.Graphics.DrawImage(this.m_Image, 0, 0, this.Width, this.Height);

            }
            else
            {
                e.Graphics.DrawImage(this.m_SelectImage, 0, 0, this.Width, this.Height);
            }
        }

        /// <summary>
        /// Takes a point in screen coordinates and returns whether it lies inside the control. It
        /// invalidates on every call, even when the state does not change.
        /// </summary>
        public bool DoMouseMove(Point p)
        {
            p = this.PointToClient(p);

            if (this.ClientRectangle.Contains(p) == false)
            {
                this.m_Select = false;
                this.Invalidate();
                return false;
            }
            else
            {
                if (Cursor.Current != System.Windows.Forms.Cursors.Hand)
                {
                    Cursor.Current = System.Windows.Forms.Cursors.Hand;
                }

                this.m_Select = true;
                this.Invalidate();
                
                return true;
                
            }

       }

        /// <summary>
        /// Performs the same screen-to-client test as DoMouseMove without changing selection,
        /// cursor or repaint state.
        /// </summary>
        internal bool HitTest(Point p)
        {
            p = this.PointToClient(p);

            if (this.ClientRectangle.Contains(p) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true only when the point is inside the control and the menu was not already
        /// visible; a click on an open menu's button returns false.
        /// </summary>
        public bool DoMouseClick(Point p)
        {
            
            p = this.PointToClient(p);

            if (this.ClientRectangle.Contains(p) == false)
            {
                return false;
            }

            if(this.m_Menu != null && this.m_Menu.Visible == false)
            {
               
                //show the menu.
                p = this.Location;
                
                // The control's Location is in its parent's coordinates, so Parent must be set;
                // the menu opens 2 pixels right of the control's top-right corner in screen
                // coordinates.
                p = this.Parent.PointToScreen(p);

                //display to the right.
                p.Offset(this.Width + 2, 0); 

                this.m_Select = true;
                this.Invalidate();

                this.m_MenuShow = true;
                // Removing the handler before adding it keeps exactly one MenuHide subscription no
                // matter how many times the menu is opened.
                this.m_Menu.MenuHide -= new EventHandler(m_Menu_MenuHide);
                this.m_Menu.MenuHide += new EventHandler(m_Menu_MenuHide);
                this.m_Menu.Show(p.X, p.Y);
                return true;
            }
            return false;
        }

        void m_Menu_MenuHide(object sender, EventArgs e)
        {
            this.m_MenuShow = false;
            this.m_Select = false;
            this.Invalidate();
        }
    
        /// <summary>
        /// Items are matched by display text, so the four fixed texts take precedence over any
        /// Handler on those items. Any exception, including one from a handler, is shown in a
        /// message box rather than rethrown.
        /// </summary>
        void m_Menu_ItemClick(ActionMenuItem oItem)
        {
            try
            {
                this.m_Menu.Hide();

                if(oItem.Text == "Discussion Forum")
                {
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.vendor.example/links/forum");

                }
                else if(oItem.Text == "Request Support")
                {
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.vendor.example/links/support");
                }
                else if (oItem.Text == "Show Online FAQ")
                {
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.vendor.example/links/faq");
                }
                else if (oItem.Text == "Buy Online Now!")
                {
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.vendor.example/links/buy-now");
                }
                else if(oItem.Handler != null)
                {
                    oItem.Handler(oItem, EventArgs.Empty);
                }
                
            }
            catch (Exception ex)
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
        public string ThemeType = string.Empty;

        public HelpMeItem(string group, string text, string keyword)
        {
            this.Group = group;
            this.Text = text;
            this.Keyword = keyword;
        }

        public HelpMeItem(string group, string text, string keyword, EventHandler handler)
        {
            this.Group = group;
            this.Text = text;
            this.Keyword = keyword;
            this.Handler = handler;
        }
    }
}
