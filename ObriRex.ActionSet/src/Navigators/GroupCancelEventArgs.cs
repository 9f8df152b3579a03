using System.ComponentModel;
using ObriRex.ActionSet.Navigators.Items;

namespace ObriRex.ActionSet.Navigators
{
    /// <summary>
    /// Contains information about navigator group event.
    /// </summary>
    public class GroupCancelEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Associated item.
        /// </summary>
        public readonly NavigatorGroupBase Item;

        /// <summary>
        /// Creates a new instance of GroupCancelEventArgs.
        /// </summary>
        /// <param name="navigatorGroup">Associated navigator group item.</param>
        public GroupCancelEventArgs(NavigatorGroupBase navigatorGroup)
        {
            // Cancel starts false, as the base CancelEventArgs constructor leaves it.
            Item = navigatorGroup;
        }

        /// <summary>
        /// Creates a new instance of GroupCancelEventArgs.
        /// </summary>
        /// <param name="navigatorGroup">Associated navigator group item.</param>
        /// <param name="cancel">True if the event should be cancelled.</param>
        public GroupCancelEventArgs(NavigatorGroupBase navigatorGroup,bool cancel)
            :base(cancel)
        {
            // The given value only sets the starting state; handlers may still change Cancel
            // before the raiser reads it.
            Item = navigatorGroup;
        }
    }
}
