/*
 * Shows a directory tree beside a file list with check boxes and records which files are checked.
 * On Load it creates the storage explorer and fills the tree. Selecting a collapsed node lists
 * that node's files and loads its subfolders, using the node's Tag as the path. Checking a node
 * copies its state to its child nodes and to listed files whose path column equals the node's Tag.
 * FilesSelected keeps checked files' Tags across directory changes, so a file list that is filled
 * again shows those files checked.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace JaldaVia.UI.Controls
{
    public partial class FileSystemExplorer : UserControl
    {
        /// <summary>
        /// Holds the Tag of every checked file item with no duplicates; it is updated only by
        /// lstv_Files_ItemChecked.
        /// </summary>
        private List<string> FilesSelected;
        private JaldaVia.Storage.Base.IExplorer Explorer;
        public FileSystemExplorer()
        {
            // Explorer is created only in the Load handler, so the tree and list handlers depend
            // on Load having run first.
            Load += BrwCtrl_Load;
            FilesSelected = new List<string>();
            InitializeComponent();
        }

        private void fillDrives()
        {
            TreeView tree = trv_Directory;
            // Properties cannot be passed by ref, so a local is used, and assigning it back goes
            // through the setter, which detaches and reattaches the tree's handlers.
            Explorer.FillNodesInTreeView(ref tree);
            trv_Directory = tree;
        }
        private void trv_Directory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The wait cursor also serves as a reentrancy guard: nested events raised while a
            // handler runs return at once.
            if (this.Cursor == Cursors.WaitCursor) return;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.PanelDir.Enabled = false;
                this.PanelFile.Enabled = false;

                // Only a collapsed node refreshes its file list and subfolders.
                if (trv_Directory.SelectedNode.IsExpanded == false)
                {
                    ListView files = lstv_Files;
                    Explorer.FillFilesInListView(Conversions.ToString(trv_Directory.SelectedNode.Tag), ref files);
                    lstv_Files = files;
                    int itm = 0;
                    for (itm = 0; itm <= lstv_Files.Items.Count - 1; itm++)
                    {
                        lstv_Files.Items[itm].Checked = e.Node.Checked;
                        // Setting Checked raises ItemChecked, so FilesSelected follows each
                        // change. A file already in the set is checked again and re-added even
                        // when the node is unchecked.
                        if (FilesSelected.Contains(Conversions.ToString(lstv_Files.Items[itm].Tag))) lstv_Files.Items[itm].Checked = true;
                    }
                    string path = Conversions.ToString(trv_Directory.SelectedNode.Tag);
                    TreeNode selected = trv_Directory.SelectedNode;
                    Explorer.FillDirectoryInTreeNode(path, ref selected);
                    trv_Directory.SelectedNode = selected;
                }
            }
            catch (System.Exception ex)
            {
            }
            finally
            {
                this.PanelDir.Enabled = true;
                this.PanelFile.Enabled = true;
                this.Cursor = Cursors.Arrow;
                trv_Directory.Focus();
            }
        }
        private void trv_Directory_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (this.Cursor == Cursors.WaitCursor) return;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.PanelDir.Enabled = false;
                this.PanelFile.Enabled = false;

                if (e.Node.IsExpanded == false)
                {
                    TreeNode node = e.Node;
                    Explorer.FillDirectoryInTreeNode(Conversions.ToString(e.Node.Tag), ref node);
                }
                for (int itm = 0; itm <= lstv_Files.Items.Count - 1; itm++)
                {
                    // Index 4 is the fifth column, "Full Path", compared exactly against the
                    // node's Tag.
                    string pth = lstv_Files.Items[itm].SubItems[4].Text;
                    if (Operators.ConditionalCompareObjectEqual(e.Node.Tag, pth, false)) lstv_Files.Items[itm].Checked = e.Node.Checked;
                }
                for (int i = 0; i <= e.Node.Nodes.Count - 1; i++)
                {
                    // Child AfterCheck events hit the cursor guard, so only direct children
                    // change.
                    e.Node.Nodes[i].Checked = e.Node.Checked;
                }
            }
            catch (System.Exception ex)
            {
            }
            finally
            {
                this.PanelDir.Enabled = true;
                this.PanelFile.Enabled = true;
                this.Cursor = Cursors.Arrow;
                trv_Directory.Focus();
            }
        }
        private void BrwCtrl_Load(object sender, System.EventArgs e)
        {
            Explorer = new JaldaVia.Storage.FileSystem.Explorer(0, 0, 1, 1);
            fillDrives();
            lstv_Files.Items.Clear();
        }
        private void lstv_Files_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            ListViewItem itm = e.Item;
            if (itm.Checked)
            {
                if (!FilesSelected.Contains(Conversions.ToString(itm.Tag))) FilesSelected.Add(Conversions.ToString(itm.Tag));
            }
            else
            {
                // Remove does nothing when the Tag is not in the list.
                FilesSelected.Remove(Conversions.ToString(itm.Tag));
            }
        }
    }
}
