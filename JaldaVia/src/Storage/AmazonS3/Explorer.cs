/*
 * Fills Windows Forms tree and list controls with entries from the S3Directory and S3File types in
 * this namespace. FillNodesInTreeView adds one root node per account, tagged with the account
 * name. The directory and file methods take a path, ask S3Directory for the entries under it, and
 * tag each new node or item with the entry's FullName. Image indexes for account and folder nodes
 * are fixed in the constructor, while file icons go into the control's image list, keyed by
 * extension.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace JaldaVia.Storage.AmazonS3
{
    public class Explorer : JaldaVia.Storage.Base.IExplorer
    {
        private int AccountImageIndex;
        private int AccountSelectedImageIndex;
        private int NodeImageIndex;
        private int NodeSelectedImageIndex;
        /// <summary>
        /// Child nodes are keyed by name, so calling this again for the same node adds only names
        /// not yet present.
        /// </summary>
        public void FillDirectoryInTreeNode(string directoryPath, ref TreeNode treeNode)
        {
		    // The foreach casts each IStorageDirectory to S3Directory, so every entry returned
		    // must be of that type.
		    foreach(S3Directory directoryInfo in S3Directory.GetFileSystemEntries(directoryPath))
            {
                if (!treeNode.Nodes.ContainsKey(directoryInfo.Name))
                {
                    TreeNode selectedTreeNode = treeNode.Nodes.Add(directoryInfo.Name, directoryInfo.Name);
                    selectedTreeNode.ImageIndex = NodeImageIndex;
                    selectedTreeNode.SelectedImageIndex = NodeSelectedImageIndex;
                    selectedTreeNode.Tag = directoryInfo.FullName;
                    selectedTreeNode = null;
                }
            }
        }

        /// <summary>
        /// Unlike FillDirectoryInTreeNode, nodes are added by text alone, with no key and no
        /// ContainsKey check, so each call appends one node per entry even if that name is already
        /// shown.
        /// </summary>
        public void FillDirectoryInTreeView(string directoryPath, ref TreeView treeView)
        {
		    foreach(S3Directory directoryInfo in S3Directory.GetFileSystemEntries(directoryPath))
            {
                TreeNode selectedTreeNode = treeView.Nodes.Add(directoryInfo.Name);
                selectedTreeNode.ImageIndex = NodeImageIndex;
                selectedTreeNode.SelectedImageIndex = NodeSelectedImageIndex;
                selectedTreeNode.Tag = directoryInfo.FullName;
                selectedTreeNode = null;
            }
        }

        public void FillFilesInListView(string directoryPath, ref ListView listView)
        {
            // The list is cleared first, so it shows only the files of this one path.
            listView.Items.Clear();

            string extension = "";
            System.Windows.Forms.ImageList imglist = listView.SmallImageList;

		    foreach(S3File fileInfo in S3Directory.GetFiles(directoryPath))
            {

                extension = fileInfo.Extension;
                // Each extension's icon is fetched once and cached in the shared image list under
                // the extension, e.g. ".jpg"; later items with that extension reuse it through
                // ImageKey.
                if (!imglist.Images.ContainsKey(extension))
                    imglist.Images.Add(extension, FileSystem.FileIcon.getIconForExtension(extension));

                ListViewItem listViewPhoto = listView.Items.Add(fileInfo.Name);
                listViewPhoto.ImageKey = extension;
                // The subitems follow the name in a fixed order: formatted size, creation date,
                // creation time, directory name.
                listViewPhoto.SubItems.Add(FileSystem.FileSize.GetSize(fileInfo.Length));
                listViewPhoto.SubItems.Add(fileInfo.CreationTime.ToShortDateString());
                listViewPhoto.SubItems.Add(fileInfo.CreationTime.ToShortTimeString());
                listViewPhoto.SubItems.Add(fileInfo.DirectoryName);
                listViewPhoto.Tag = fileInfo.FullName;

                listViewPhoto = null;
            }
        }

        public void FillNodesInTreeView(ref TreeView treeView)
        {
            // Fill nodes list.
		    foreach(JaldaVia.Storage.AmazonS3.Account account in Account.GetAccounts())
            {
                TreeNode selectedTreeNode = treeView.Nodes.Add(account.Name);
                selectedTreeNode.ImageIndex = AccountImageIndex;
                selectedTreeNode.SelectedImageIndex = AccountSelectedImageIndex;
                selectedTreeNode.Tag = account.Name;

                selectedTreeNode = null;
            }
        }

        public Explorer(int accountImageIndex, int accountSelectedImageIndex, int nodeImageIndex, int nodeSelectedImageIndex)
        {
            AccountImageIndex = 0;
            AccountSelectedImageIndex = 0;
            NodeImageIndex = 0;
            NodeSelectedImageIndex = 0;

            AccountImageIndex = accountImageIndex;
            AccountSelectedImageIndex = accountSelectedImageIndex;
            NodeImageIndex = nodeImageIndex;
            NodeSelectedImageIndex = nodeSelectedImageIndex;
        }

        public void FillFilesInTreeNode(string directoryPath, ref TreeNode treeNode)
        {

            string extension = "";
            // The image list comes from the node's TreeView, so the node must already be attached
            // to a tree.
            System.Windows.Forms.ImageList imglist = treeNode.TreeView.ImageList;

		    foreach(S3File fileInfo in S3Directory.GetFiles(directoryPath))
            {

                extension = fileInfo.Extension;
                if (!imglist.Images.ContainsKey(extension))
                    imglist.Images.Add(extension, FileSystem.FileIcon.getIconForExtension(extension));

                if (!treeNode.Nodes.ContainsKey(fileInfo.Name))
                {
                    TreeNode selectedTreeNode = treeNode.Nodes.Add(fileInfo.Name, fileInfo.Name);
                    selectedTreeNode.ImageKey = extension;
                    selectedTreeNode.SelectedImageKey = extension;
                    selectedTreeNode.Tag = fileInfo.FullName;

                    selectedTreeNode = null;
                }
            }
        }


    }
}
