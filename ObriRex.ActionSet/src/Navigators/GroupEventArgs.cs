using System;
using ObriRex.ActionSet.Navigators.Items;

namespace ObriRex.ActionSet.Navigators
{
    /// <summary>
    /// Contains information about navigator group event.
    /// </summary>
    public class GroupEventArgs : EventArgs
    {
        /// <summary>
        /// Associated item.
        /// </summary>
        public readonly NavigatorGroupBase Item;

        /// <summary>
        /// Which button was pressed to make this event?
        /// </summary>
        public readonly System.Windows.Forms.MouseButtons Button;

        internal readonly System.Windows.Forms.Control ItemControl;

        /// <summary>
        /// Button comes from the mouse button an AbstractNavigatorGroup recorded on its last
        /// mouse-down; any other control type, or null, gives MouseButtons.None.
        /// </summary>
        internal GroupEventArgs(NavigatorGroupBase navigatorGroup, System.Windows.Forms.Control itemControl)
        {
            Item = navigatorGroup;
            ItemControl = itemControl;
            if (ItemControl is AbstractNavigatorGroup)
                Button = ((AbstractNavigatorGroup)ItemControl).m_Button;
            else Button = System.Windows.Forms.MouseButtons.None;
        }

    }
}
