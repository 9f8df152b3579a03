/*
 * Carries the menu item an event is about; it is set once by the constructor and read through
 * MenuItem.
 */
using System;

namespace ObriRex.ActionSet.RibbonUI
{
    public class RibbonMenuItemEventArgs : EventArgs
    {
        private readonly Items.RibbonMenuItem m_MenuItem;

        public RibbonMenuItemEventArgs(Items.RibbonMenuItem menuItem)
        {
            m_MenuItem = menuItem;
        }

        public Items.RibbonMenuItem MenuItem
        {
            get { return m_MenuItem; }
        }
    }
}
