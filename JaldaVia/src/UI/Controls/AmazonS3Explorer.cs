/*
 * Browses a storage tree through an IExplorer. On load it creates an Amazon S3 explorer, fills the
 * directory tree and empties the file list. Selecting an unexpanded folder loads its files into
 * the list and its subfolders under the node. Checking a folder copies its check state to matching
 * file rows and to its direct child nodes. Checked file tags are kept in FilesSelected, so those
 * files come back checked when a folder is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JaldaVia.Storage.Base;
using Microsoft.VisualBasic.CompilerServices;

namespace JaldaVia.UI.Controls
{
    public partial class AmazonS3Explorer
    {
        public AmazonS3Explorer()
        {
            // Explorer is only created in the Load handler, so the tree and list handlers depend
            // on Load having run first.
            Load += BrwCtrl_Load;

            FilesSelected = new List<string>();

            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        #region Private members

        private List<string> FilesSelected;
        private IExplorer Explorer;

        #endregion


        #region Private methods

        /// <summary>
        /// A property cannot be passed by ref, so the tree is copied to a local and assigned back.
        /// The setter unhooks and rehooks the same handlers, so the handlers are not attached
        /// twice.
        /// </summary>
        private void fillDrives()
        {
            TreeView tree = trv_Directory;
            Explorer.FillNodesInTreeView(ref tree);
            trv_Directory = tree;
        }


        private void trv_Directory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The wait cursor acts as a busy flag. Checks made inside the handler raise AfterCheck
            // again and return here, so a check spreads only one level down.
            if (this.Cursor == Cursors.WaitCursor) return;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                PanelDir.Enabled = false;
                PanelFile.Enabled = false;

                if (!trv_Directory.SelectedNode.IsExpanded)
                {
                    ListView files = lstv_Files;
                    Explorer.FillFilesInListView(Conversions.ToString(trv_Directory.SelectedNode.Tag), ref files);
                    lstv_Files = files;

                    for (int i = 0; i <= lstv_Files.Items.Count - 1; i++)
                    {
                        // Each row first takes the folder's check state, then a tag found in
                        // FilesSelected forces it on. Setting Checked raises ItemChecked, which
                        // updates FilesSelected.
                        lstv_Files.Items[i].Checked = e.Node.Checked;
                        if (FilesSelected.Contains(Conversions.ToString(lstv_Files.Items[i].Tag))) lstv_Files.Items[i].Checked = true;
                    }

                    string path = Conversions.ToString(trv_Directory.SelectedNode.Tag);
                    TreeView tree = trv_Directory;
                    TreeNode node = tree.SelectedNode;
                    Explorer.FillDirectoryInTreeNode(path, ref node);
                    tree.SelectedNode = node;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs after any exception, which the empty catch hides, so the panels are never
                // left disabled.
                PanelDir.Enabled = true;
                PanelFile.Enabled = true;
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
                PanelDir.Enabled = false;
                PanelFile.Enabled = false;

                if (!e.Node.IsExpanded)
                {
                    TreeNode node = e.Node;
                    Explorer.FillDirectoryInTreeNode(Conversions.ToString(e.Node.Tag), ref node);
                }

                for (int i = 0; i <= lstv_Files.Items.Count - 1; i++)
                {
                    // Index 4 is the Full Path column and assumes every row has five subitems.
                    string filepath = lstv_Files.Items[i].SubItems[4].Text;

                    if (Operators.ConditionalCompareObjectEqual(e.Node.Tag, filepath, false)) lstv_Files.Items[i].Checked = e.Node.Checked;
                }
                for (int i = 0; i <= e.Node.Nodes.Count - 1; i++)
                {
                    e.Node.Nodes[i].Checked = e.Node.Checked;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                PanelDir.Enabled = true;
                PanelFile.Enabled = true;
                this.Cursor = Cursors.Arrow;
                trv_Directory.Focus();
            }
        }


        private void BrwCtrl_Load(object sender, EventArgs e)
        {
            Explorer = new global::JaldaVia.Storage.AmazonS3.Explorer(0, 0, 1, 1);

            fillDrives();
            // Removes the designer's sample row.
            lstv_Files.Items.Clear();
        }


        private void lstv_Files_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            ListViewItem i = e.Item;

            if (i.Checked) FilesSelected.Add(Conversions.ToString(i.Tag));
            else FilesSelected.Remove(Conversions.ToString(i.Tag));
        }

        #endregion
    }
}
