/*
 * Shows the folder tree under Path in a TreeView. Setting Path rebuilds the tree: the root node
 * loads its children, DisplayBranch adds them plus one further level so expand glyphs appear, and
 * the root is expanded. Each tree node's Tag holds its DirectoryNode. BeforeExpand loads the next
 * level below the node being opened, which keeps the tree one level ahead of what is visible.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Fusion.Controls
{
    [LicenseProviderAttribute(typeof(SerialLicenceProvider))]
    public partial class DirectoryControl : UserControl
    {
        License _License;

        private string _Path = string.Empty;

        private DirectoryNode _RootNode;

        public DirectoryControl()
        {
            InitializeComponent();

            //We must instance the license
            _License = LicenseManager.Validate(typeof(DirectoryControl), this);
        }

        public string Path
        {
            [DebuggerStepThrough()]
            get
            {
                return _Path;
            }

            [DebuggerStepThrough()]
            set
            {
                // Every assignment rebuilds the whole tree, even when the value is the same.
                _Path = value;

                UpdateStructure();
            }
        }

        private void UpdateStructure()
        {
            tvwMain.Nodes.Clear();

            // Children must be loaded before DisplayBranch, because DisplayBranch only walks
            // node.Children.
            _RootNode = new DirectoryNode(_Path);
            _RootNode.GetChildren();

            DisplayBranch(_RootNode, true);

            // A folder without subfolders has no root node to expand.
            if (_RootNode.Node != null)
                _RootNode.Node.Expand();
        }

        /// <summary>
        /// Existing sub-nodes are cleared first, so a repeat call redraws instead of duplicating.
        /// The node's own TreeNode is created only when it has a first child. With getChildren true
        /// the recursion passes false, so it goes at most two levels deep.
        /// </summary>
        private void DisplayBranch(DirectoryNode node, bool getChildren)
        {
            tvwMain.BeginUpdate();

            if (node.Node != null)
            {
                node.Node.Nodes.Clear();
            }

            foreach (var child in node.Children)
            {
                // Only the last segment of the key is shown as the node text.
                string fileName = System.IO.Path.GetFileName(child.Key);

                if (node.Node == null)
                {
                    node.Node = tvwMain.Nodes.Add(node.Name);
                    Icon nodeIcon = node.GetIcon();
                    if (nodeIcon != null)
                    {
                        ilsMain.Images.Add(child.Key, node.GetIcon());

                        int img = ilsMain.Images.IndexOfKey(child.Key);
                        node.Node.ImageIndex = img;                        
                        node.Node.SelectedImageIndex = img;
                    }
                }

                child.Value.Node = node.Node.Nodes.Add(fileName);
                // The Tag links each TreeNode back to its DirectoryNode for BeforeExpand.
                child.Value.Node.Tag = child.Value;

                Icon iconValue = child.Value.GetIcon();
                if (iconValue != null)
                {
                    ilsMain.Images.Add(child.Key, child.Value.GetIcon());

                    int img = ilsMain.Images.IndexOfKey(child.Key);
                    child.Value.Node.ImageIndex = img;
                    child.Value.Node.SelectedImageIndex = img;
                }

                if (getChildren)
                {
                    child.Value.GetChildren();
                    DisplayBranch(child.Value, false);
                }
            }

            tvwMain.EndUpdate();
        }

        #region tvwMain events
        private void tvwMain_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }

            // The root TreeNode gets no Tag, so expanding the root returns here; its children were
            // already loaded by UpdateStructure.
            DirectoryNode node = (DirectoryNode)e.Node.Tag;

            if (node == null)
            {
                return;
            }

            this.tvwMain.Cursor = Cursors.WaitCursor;
            // DoEvents lets the wait cursor paint before the slow directory reads.
            Application.DoEvents();

            // The expanded node's children are already shown; loading their children gives them
            // expand glyphs.
            foreach (var child in node.Children)
            {
                child.Value.GetChildren();
                DisplayBranch(child.Value, false);
            }

            this.tvwMain.Cursor = Cursors.Default;
        }

        private void tvwMain_MouseClick(object sender, MouseEventArgs e)
        {
            
        }

        /// <summary>
        /// NodeMouseClick fires for any button, so a right click also selects the node under the
        /// pointer.
        /// </summary>
        private void tvwMain_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            //We neet to select the node on a right mouse click, not only on a left mouse click
            Point pos = new Point(e.X, e.Y);        
            TreeNode node = tvwMain.GetNodeAt(pos);

            if(node != null)
            {
                tvwMain.SelectedNode = node;
            }
        }
        #endregion
    }
}
