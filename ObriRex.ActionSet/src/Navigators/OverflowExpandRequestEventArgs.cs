/*
 * Carries the group whose overflow button asked to be expanded to OverflowExpandRequest
 * subscribers.
 */
using System.Windows.Forms;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Navigators.Collections;
using ObriRex.ActionSet.Navigators.Helpers;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.RibbonUI.Elements;

namespace ObriRex.ActionSet.Navigators
{
    internal class OverflowExpandRequestEventArgs
    {
        /// <summary>
        /// Set once in the constructor and exposed as a public readonly field.
        /// </summary>
        public readonly NavigatorGroupBase m_NavigatorGroup;

        public OverflowExpandRequestEventArgs(NavigatorGroupBase navigatorGroup)
        {
            m_NavigatorGroup = navigatorGroup;
        }
    }
}
