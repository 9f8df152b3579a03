/*
 * Hosts a layout panel inside a ribbon scrollable panel, and ControlItems exposes the inner
 * panel's controls so callers can add content to the scrolled area.
 */
using System.ComponentModel;

namespace JaldaVia.UI.Controls
{
    public partial class ScrollablePanel
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        public ScrollablePanel()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        public System.Windows.Forms.Control.ControlCollection ControlItems
        {
            get
            {
                return RibbonLayoutPanel1.Controls;
            }
        }
    }
}
