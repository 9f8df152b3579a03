/*
 * Tests the three explorer controls. Each is shown on a form through Internals.Show so its Load
 * fills its tree, and tree nodes are then selected as a user would click them. The S3 explorer
 * shows the storage account it loads, under a root node named branedor. The file-system and
 * directory explorers work on a folder made by TempFolder, which SelectPath reaches and a finally
 * block deletes.
 */
using System.IO;
using System.Windows.Forms;
using global::JaldaVia.UI.Controls;
using Xunit;

namespace Tests.JaldaVia
{
    public class ExplorerTests
    {
        [Fact]
        public void AmazonS3ExplorerFillsTheTreeAndListFromTheStorageAccount()
        {
            AmazonS3Explorer explorer = new AmazonS3Explorer();
            using (Form form = Internals.Show(explorer))
            {
                TreeView tree = Internals.Get<TreeView>(explorer, "trv_Directory");
                ListView list = Internals.Get<ListView>(explorer, "lstv_Files");
                // Before any selection, only the root node is checked.
                Assert.Equal("branedor", tree.Nodes[0].Text);

                // Selecting the root fills in its child folder and its file list.
                tree.SelectedNode = tree.Nodes[0];

                Assert.Equal("C:/", tree.Nodes[0].Nodes[0].Text);
                Assert.Equal(1, list.Items.Count);
                Assert.Equal("test.jpg", list.Items[0].Text);
                // Column 1 holds the formatted size with a leading space, and column 4 holds the
                // file's folder path.
                Assert.Equal(" 2 KB", list.Items[0].SubItems[1].Text);
                Assert.Equal("branedor/abc/", list.Items[0].SubItems[4].Text);
                // The small image list is keyed by file extension.
                Assert.True(list.SmallImageList.Images.ContainsKey(".jpg"));
            }
        }

        [Fact]
        public void FileSystemExplorerListsAFoldersFilesWithSizesAndIcons()
        {
            string root = TempFolder.Make();
            try
            {
                Directory.CreateDirectory(Path.Combine(root, "photos"));
                File.WriteAllBytes(Path.Combine(root, "notes.txt"), new byte[500]);
                // 1536 bytes is 1.5 × 1024, so it shows as " 1.5 KB", while 500 bytes stays in
                // Bytes.
                File.WriteAllBytes(Path.Combine(root, "data.bin"), new byte[1536]);
                FileSystemExplorer explorer = new FileSystemExplorer();
                using (Form form = Internals.Show(explorer))
                {
                    TreeView tree = Internals.Get<TreeView>(explorer, "trv_Directory");
                    ListView list = Internals.Get<ListView>(explorer, "lstv_Files");

                    TreeNode folder = TempFolder.SelectPath(tree, root);

                    // Child folder nodes are keyed by folder name and carry their full path in
                    // Tag.
                    Assert.Equal(Path.Combine(root, "photos"), (string)folder.Nodes["photos"].Tag);
                    Assert.Equal(2, list.Items.Count);
                    // The list's order is not fixed, so each item is found by its name.
                    ListViewItem notes = list.Items[0].Text == "notes.txt" ? list.Items[0] : list.Items[1];
                    ListViewItem data = list.Items[0].Text == "data.bin" ? list.Items[0] : list.Items[1];
                    Assert.Equal(" 500 Bytes", notes.SubItems[1].Text);
                    Assert.Equal(" 1.5 KB", data.SubItems[1].Text);
                    Assert.Equal(root, notes.SubItems[4].Text);
                    Assert.True(list.SmallImageList.Images.ContainsKey(".txt"));
                    Assert.True(list.SmallImageList.Images.ContainsKey(".bin"));

                    // A ticked file stays ticked when the user comes back to its folder.
                    notes.Checked = true;
                    tree.SelectedNode = folder.Nodes["photos"];
                    // The photos folder is empty, so the list clears.
                    Assert.Equal(0, list.Items.Count);
                    // Going back to the folder rebuilds its list, and only notes.txt comes back
                    // ticked.
                    tree.SelectedNode = folder;
                    foreach (ListViewItem item in list.Items)
                        Assert.Equal(item.Text == "notes.txt", item.Checked);
                }
            }
            finally
            {
                // The temporary folder is deleted recursively even when an assertion fails.
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void DirectoryExplorerShowsAFoldersSubfoldersAndFilesInItsTree()
        {
            string root = TempFolder.Make();
            try
            {
                Directory.CreateDirectory(Path.Combine(root, "photos"));
                File.WriteAllBytes(Path.Combine(root, "notes.txt"), new byte[10]);
                DirectoryExplorer explorer = new DirectoryExplorer();
                using (Form form = Internals.Show(explorer))
                {
                    TreeView tree = Internals.Get<TreeView>(explorer, "trv_Directory");

                    TreeNode folder = TempFolder.SelectPath(tree, root);

                    // The folder node holds two children: the subfolder and the file.
                    Assert.Equal(2, folder.Nodes.Count);
                    Assert.Equal(Path.Combine(root, "photos"), (string)folder.Nodes["photos"].Tag);
                    // A file node's ImageKey is its extension, and the tree's image list holds an
                    // icon under that key.
                    Assert.Equal(".txt", folder.Nodes["notes.txt"].ImageKey);
                    Assert.True(tree.ImageList.Images.ContainsKey(".txt"));
                }
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
