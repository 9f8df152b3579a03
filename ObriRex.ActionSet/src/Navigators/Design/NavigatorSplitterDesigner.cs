/*
 * Designer for the navigator splitter that passes every window message straight to default
 * handling instead of ControlDesigner's own.
 */
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace ObriRex.ActionSet.Navigators.Design 
{
    internal class NavigatorSplitterDesigner : ControlDesigner 
    {
        public NavigatorSplitterDesigner() 
        {        
        }

        protected override void WndProc(ref Message m) 
        {
            base.DefWndProc(ref m);
        }
    }
}
