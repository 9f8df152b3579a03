/*
 * Fills the same tree and list controls as the S3 explorer, but from the local disk through
 * System.IO. FillNodesInTreeView adds one root node per drive, tagged with the drive's root path.
 * The other methods take a directory path, list what is under it and tag each new node or item
 * with its full path. A path that is missing or cannot be listed makes a method return without
 * adding anything, and the listing call's exceptions never reach the caller. The constructor's
 * four image indexes style drive and folder nodes, while file icons are cached in the control's
 * image list by extension.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace JaldaVia.Storage.FileSystem
{
    public class Explorer : JaldaVia.Storage.Base.IExplorer
    {
        private int DriveImageIndex;
        private int DriveSelectedImageIndex;
        private int NodeImageIndex;
        private int NodeSelectedImageIndex;
        /// <summary>
        /// Adds the subfolders of directoryPath as children keyed by folder name, so expanding the
        /// same node again adds only new names.
        /// </summary>
        public void FillDirectoryInTreeNode(string directoryPath, ref TreeNode treeNode)
        {

            if (!Directory.Exists(directoryPath))
                return;

            DirectoryInfo treeData;

            string[] directoryInfo;
            try
            {
                // GetFileSystemEntries returns files as well as folders; the Directory.Exists
                // check below drops the files. Any exception while listing, such as a denied
                // folder, leaves the node unchanged.
                directoryInfo = Directory.GetFileSystemEntries(directoryPath);

            }
            catch (Exception ex)
            {
                return;
            }

		    foreach(string directory in directoryInfo)
            {
                if (!Directory.Exists(directory))
                    continue;

                treeData = new DirectoryInfo(directory);
                if (!treeNode.Nodes.ContainsKey(treeData.Name))
                {
                    TreeNode selectedTreeNode = treeNode.Nodes.Add(treeData.Name, treeData.Name);

                    selectedTreeNode.ImageIndex = NodeImageIndex;
                    selectedTreeNode.SelectedImageIndex = NodeSelectedImageIndex;
                    selectedTreeNode.Tag = treeData.FullName;

                    selectedTreeNode = null;
                }
            }
        }

        /// <summary>
        /// Same as FillDirectoryInTreeNode, but adds into the view's top-level nodes, which are
        /// also keyed by name.
        /// </summary>
        public void FillDirectoryInTreeView(string directoryPath, ref TreeView treeView)
        {

            if (!Directory.Exists(directoryPath))
                return;

            DirectoryInfo treeData;

            string[] directoryInfo;
            try
            {
                directoryInfo = Directory.GetFileSystemEntries(directoryPath);

            }
            catch (Exception ex)
            {
                return;
            }

		    foreach(string directory in directoryInfo)
            {
                if (!Directory.Exists(directory))
                    continue;

                treeData = new DirectoryInfo(directory);
                if (!treeView.Nodes.ContainsKey(treeData.Name))
                {
                    TreeNode selectedTreeNode = treeView.Nodes.Add(treeData.Name, treeData.Name);

                    selectedTreeNode.ImageIndex = NodeImageIndex;
                    selectedTreeNode.SelectedImageIndex = NodeSelectedImageIndex;
                    selectedTreeNode.Tag = treeData.FullName;

                    selectedTreeNode = null;
                }
            }
        }

        public void FillFilesInListView(string directoryPath, ref ListView listView)
        {
            // Cleared before listing, so a path that fails to list leaves the view empty rather
            // than still showing the previous folder.
            listView.Items.Clear();

            string[] fileInfo;
            try
            {
                fileInfo = Directory.GetFiles(directoryPath);
            }
            catch (Exception ex)
            {
                return;
            }

            if (fileInfo == null)
                return;

            string extension = "";
            System.Windows.Forms.ImageList imglist = listView.SmallImageList;

            // GetUpperBound(0) is -1 for an empty array, so this skips the loop only when the
            // folder has no files.
            if (fileInfo.GetUpperBound(0) >= 0)
            {
			    foreach(string filePath in fileInfo)
                {
                    var file = new FileInfo(filePath);
                    extension = file.Extension;
                    if (!imglist.Images.ContainsKey(extension))
                        imglist.Images.Add(extension, FileIcon.getIconForExtension(extension));

                    ListViewItem listViewPhoto = listView.Items.Add(file.Name);
                    listViewPhoto.ImageKey = extension;
                    // Subitems follow the same order as in the S3 explorer: formatted size,
                    // creation date, creation time, directory.
                    listViewPhoto.SubItems.Add(FileSize.GetSize(file.Length));
                    listViewPhoto.SubItems.Add(file.CreationTime.ToShortDateString());
                    listViewPhoto.SubItems.Add(file.CreationTime.ToShortTimeString());
                    listViewPhoto.SubItems.Add(file.DirectoryName);
                    listViewPhoto.Tag = file.FullName;

                    listViewPhoto = null;
                }
            }
        }

        public void FillNodesInTreeView(ref TreeView treeView)
        {
            DriveInfo[] drives;
            drives = DriveInfo.GetDrives();

		    foreach(DriveInfo myDrive in drives)
            {
                TreeNode selectedTreeNode = treeView.Nodes.Add(myDrive.Name);
                selectedTreeNode.ImageIndex = DriveImageIndex;
                selectedTreeNode.SelectedImageIndex = DriveSelectedImageIndex;
                // A drive's Name, such as "C:\", is itself a root path the other methods accept as
                // directoryPath.
                selectedTreeNode.Tag = myDrive.Name;

                selectedTreeNode = null;
            }
        }

        public Explorer(int driveImageIndex, int driveSelectedImageIndex, int nodeImageIndex, int nodeSelectedImageIndex)
        {
            DriveImageIndex = 0;
            DriveSelectedImageIndex = 0;
            NodeImageIndex = 0;
            NodeSelectedImageIndex = 0;

            DriveImageIndex = driveImageIndex;
            DriveSelectedImageIndex = driveSelectedImageIndex;
            NodeImageIndex = nodeImageIndex;
            NodeSelectedImageIndex = nodeSelectedImageIndex;
        }

        /// <summary>
        /// The node is not cleared, and files share the name keys with existing children, so a file
        /// whose name matches any existing child, folder or file, is not added.
        /// </summary>
        public void FillFilesInTreeNode(string directoryPath, ref TreeNode treeNode)
        {
            string[] fileInfo;
            try
            {
                fileInfo = Directory.GetFiles(directoryPath);
            }
            catch (Exception ex)
            {
                return;
            }

            if (fileInfo == null)
                return;

            string extension = "";
            // Needs the node to be in a TreeView that has an ImageList.
            System.Windows.Forms.ImageList imglist = treeNode.TreeView.ImageList;

            if (fileInfo.GetUpperBound(0) >= 0)
            {
                for (int f = 0; f <= fileInfo.GetUpperBound(0); f++)
                {
                    var file = new FileInfo(fileInfo[f]);
                    extension = file.Extension;
                    if (!imglist.Images.ContainsKey(extension))
                        imglist.Images.Add(extension, FileIcon.getIconForExtension(extension));

                    if (!treeNode.Nodes.ContainsKey(file.Name))
                    {
                        TreeNode selectedTreeNode = treeNode.Nodes.Add(file.Name, file.Name);
                        selectedTreeNode.ImageKey = extension;
                        selectedTreeNode.SelectedImageKey = extension;
                        selectedTreeNode.Tag = file.FullName;

                        selectedTreeNode = null;
                    }
                }
            }
        }


    }
}
