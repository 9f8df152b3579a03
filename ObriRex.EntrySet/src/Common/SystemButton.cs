/*
 * A NiceButton whose only change is its background: RetrieveBackground returns a state-dependent
 * background built from the system-button fill set.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;

using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Lists;

namespace ObriRex.EntrySet.Common
{
    [System.ComponentModel.DesignTimeVisible(false), System.ComponentModel.ToolboxItem(false)]
    internal class SystemButton : NiceButton
    {
        public SystemButton()
            : base()
        {
        }

        protected override Background RetrieveBackground()
        {
            return new StateDependentBackground(StateDependentFillTarget.SystemButtonFill);
        }
    }
}
