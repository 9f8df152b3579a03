/*
 * A borderless, topmost, semi-transparent form that draws a copy of one tree node next to the
 * cursor while it is dragged. Each paint first clears eight lookup tables. It then lets a
 * NodePainter fill them while drawing the node. Finally it sizes the form to the lowest sub-item
 * rectangle, capped at 350 pixels. The internal fields CanDrop and IsCopy are read only at paint
 * time. Closing is turned into hiding so the same instance can be shown again.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ObriRex.EntrySet;

namespace ObriRex.EntrySet.Lists.Design
{
    #region documentation
	/// <summary>
	/// This control is used to render a dragged node like it's possible in Windows Explorer.
	/// </summary>
    #endregion
    internal sealed class DragDropPopup : Form
    {
        /// <summary>
        /// The node to draw; OnPaint skips drawing when it is null, but the constructor reads
        /// oNode.TreeView, so construction needs a non-null node.
        /// </summary>
        private Node m_oNode;

        #region data-members

        /// <summary>
        /// These four maps and the four below are handed by ref to PaintNode and rebuilt on every
        /// paint; here only m_mapRectToSubItem is read, to size the form.
        /// </summary>
        private System.Collections.Hashtable m_mapItemBoxToRect = new System.Collections.Hashtable();
        private System.Collections.Hashtable m_mapRectToItemBox = new System.Collections.Hashtable();
        private System.Collections.Hashtable m_mapRectToSubItem = new System.Collections.Hashtable();
        private System.Collections.Hashtable m_mapSubItemToRect = new System.Collections.Hashtable();

        /// <summary>
        /// Red background when false, white when true.
        /// </summary>
        internal bool CanDrop;
        /// <summary>
        /// When true, a plus sign is drawn in the top-left corner.
        /// </summary>
        internal bool IsCopy;

        private System.Collections.Hashtable m_mapSubItemBoundsToSubItem = new System.Collections.Hashtable();
        private System.Collections.Hashtable m_mapItemBoxToItemBounds = new System.Collections.Hashtable();
        private System.Collections.Hashtable m_mapSubItemToSubItemBounds = new System.Collections.Hashtable();
        private System.Collections.Hashtable m_mapItemBoundsToItemBox = new System.Collections.Hashtable();
        #endregion

        #region constructor
        internal DragDropPopup(Node oNode)
        {						
            m_oNode = oNode;
    
            SetStyle(ControlStyles.DoubleBuffer, true);

            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            FormBorderStyle = FormBorderStyle.None;

            // Width follows the tree view; height starts at zero and is set during painting.
            Width = oNode.TreeView.Width;
            Height = 0;
        
            Opacity = 0.4;
        }
        #endregion

        #region overrides
        protected override void OnPaint(PaintEventArgs e)
        {		
            if (CanDrop == false)
            {
                BackColor = System.Drawing.Color.Red;
            }
            else
            {
                BackColor = System.Drawing.Color.White;
            }
		
            if (m_oNode != null)
            {			
                NodePainter oPainter =  new NodePainter(m_oNode.TreeView);
			
                // The 15-pixel left margin keeps the node clear of the copy mark, which spans x 2
                // to 9.
                int iX = 15;
                int iY = 5; // give the node 5 pixels space from the mouse cursor
                 
                // Clearing first stops rectangles from an earlier paint from inflating the
                // computed height.
                m_mapItemBoxToRect.Clear();			
                m_mapRectToItemBox.Clear();			
                m_mapRectToSubItem.Clear();
                m_mapSubItemToRect.Clear();

                m_mapSubItemBoundsToSubItem.Clear();
                m_mapItemBoxToItemBounds.Clear();
                m_mapSubItemToSubItemBounds.Clear();
                m_mapItemBoundsToItemBox.Clear();

                oPainter.PaintNode(m_oNode, e.Graphics, ref iX, ref iY, m_oNode.TreeView.Width, ref m_mapSubItemToRect, ref m_mapRectToSubItem, ref m_mapRectToItemBox, ref m_mapItemBoxToRect, ref m_mapSubItemBoundsToSubItem, ref m_mapItemBoxToItemBounds, ref m_mapSubItemToSubItemBounds, ref m_mapItemBoundsToItemBox);

                // set the height of the control to match the node that will be dragged

                int iHeight = 0;
                // Height is the lowest bottom edge among sub-item rectangles; for example, Top
                // 5/Height 16 and Top 21/Height 16 give 37. An empty map leaves it at 0.
                foreach (Rectangle rItemBounds in m_mapRectToSubItem.Keys)
                {
                    if (rItemBounds.Top + rItemBounds.Height > iHeight)
                    {
                        iHeight = rItemBounds.Top + rItemBounds.Height;
                    }
                }

                // don't allow height > 350, else its allmost impossible to drag a node to the right place
                if (iHeight > 350)
                {
                    iHeight = 350;
                }

                Height = iHeight;

                if (IsCopy == true)
                {
                    // Two pairs of adjacent lines make a two-pixel-thick plus sign crossing at
                    // (5..6, 5..6).
                    e.Graphics.DrawLine(Pens.Black, 2, 5, 9, 5);
                    e.Graphics.DrawLine(Pens.Black, 2, 6, 9, 6);
                    e.Graphics.DrawLine(Pens.Black, 5, 2, 5, 9);
                    e.Graphics.DrawLine(Pens.Black, 6, 2, 6, 9);
                }
            }
        }
        protected override void OnClosing(CancelEventArgs e) // don't allow to be closed, else dragdrop stuff will break
        {
            // The instance stays alive and hidden, ready for the next drag.
            e.Cancel = true;
            Visible = false;
        }
        #endregion
    }
}
