using System.ComponentModel;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI;
using ObriRex.ActionSet.RibbonUI.Elements;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;

namespace ObriRex.ActionSet.Navigators.Items
{
    #region Base Menu item class
    /// <summary>
    /// Abstract base for all navigator menu item classes
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public abstract class NavigatorMenuItemBase : Component
    {
        /// <summary>
        /// The constructor is protected, so only derived item types can be created. The separator
        /// adds no members; its type alone marks it as a separator.
        /// </summary>
        protected NavigatorMenuItemBase()
        {
        }
    }
    #endregion

    #region Separator menu item
    /// <summary>
    /// Menu separator element class
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class NavigatorMenuSeparator : NavigatorMenuItemBase
    {
        /// <summary>
        /// Construction
        /// </summary>
        public NavigatorMenuSeparator() : base()
        {
        }
    }
    #endregion
}
