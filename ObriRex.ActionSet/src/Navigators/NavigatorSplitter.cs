using System.ComponentModel;
using System.Windows.Forms;
using ObriRex.ActionSet.Navigators.Design;

namespace ObriRex.ActionSet.Navigators
{
    /// <summary>
    /// Splitter between the navigator and the tabs of AccessNavigatorMDI. It takes a transparent
    /// back colour, so the control's background shows through.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    [Designer(typeof(NavigatorSplitterDesigner))]
    internal class NavigatorSplitter : Splitter
    {
        public NavigatorSplitter()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}
