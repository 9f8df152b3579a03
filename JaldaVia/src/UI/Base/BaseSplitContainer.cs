/*
 * A SplitContainer that wires its own events when constructed: a double-click snaps the splitter
 * to Panel1's minimum size, and a mouse release or a finished splitter move gives focus to Panel1.
 */
using System;
using System.Windows.Forms;

namespace JaldaVia.UI.Base
{
    public class BaseSplitContainer : SplitContainer
    {

        #region Public Constructors

        public BaseSplitContainer()
        {
            this.SplitterMoved += this.SplitContainerMain_SplitterMoved;
            this.MouseUp += this.SplitContainerMain_MouseUp;
            this.DoubleClick += this.SplitContainerMain_DoubleClick;
        }

        #endregion Public Constructors
        #region Event Handler

        private void SplitContainerMain_DoubleClick(object sender, EventArgs e)
        {
            // This shrinks Panel1 to its smallest allowed width or height, for example 25 pixels
            // with the default Panel1MinSize.
            this.SplitterDistance = this.Panel1MinSize;
        }

        private void SplitContainerMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.Panel1 != null)
                this.Panel1.Focus(); ;
        }

        private void SplitContainerMain_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (this.Panel1 != null)
                this.Panel1.Focus(); ;
        }
        #endregion Event Handler

    }
}
