/*
 * Carries the RibbonTab that an event concerns; it is set at construction and read-only through
 * Tab.
 */
using System;

using ObriRex.ActionSet.Items;

namespace ObriRex.ActionSet.RibbonUI
{
    public class RibbonTabEventArgs : EventArgs
    {
        private readonly RibbonTab m_Tab;

        public RibbonTabEventArgs(RibbonTab tab)
        {
            m_Tab = tab;
        }

        public RibbonTab Tab { get { return m_Tab; } }
    }
}
