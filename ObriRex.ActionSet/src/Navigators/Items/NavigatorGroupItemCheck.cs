/*
 * A check-style navigator item built on the stateful item base. It adds nothing but a default
 * caption, which is set when the item is created.
 */
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.ActionSet.Navigators.Items
{
    public class NavigatorGroupItemCheck : NavigatorGroupItemStateful
    {
        #region Constructors
        public NavigatorGroupItemCheck()
        {
            Text = "Navigator Item Check";
        }
        #endregion
    }
}
