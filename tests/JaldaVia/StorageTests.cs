/*
 * Tests FileSize and FolderSize from the program's storage code, reached by reflection through
 * Internals. GetSize turns a byte count into a spaced string with a unit. FolderSize is started on
 * a path, polled through IsDone, and then read. TempFolder makes throwaway folders next to the
 * test binaries and walks an explorer's tree down to one of them.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests.JaldaVia
{
    public class StorageTests
    {
        static string GetSize(long bytes)
        {
            // Passing a Type to Call invokes the static method, with no instance.
            return (string)Internals.Call(Internals.Type("JaldaVia.Storage.FileSystem.FileSize"), "GetSize", bytes);
        }

        [Fact]
        public void FileSizeFormatsBytesKilobytesMegabytesAndGigabytes()
        {
            Assert.Equal(" 500 Bytes", GetSize(500));
            // Whole values print without decimals, so 1024 gives " 1 KB".
            Assert.Equal(" 1 KB", GetSize(1024));
            Assert.Equal(" 1.5 KB", GetSize(1536));
            // 1024 × 1024 × 9 / 4 is 2359296 bytes, which is 2.25 MB.
            Assert.Equal(" 2.25 MB", GetSize(1024 * 1024 * 9 / 4));
            // The 3L keeps the product in long: 3 × 1024³ is 3221225472, more than int.MaxValue.
            Assert.Equal(" 3 GB", GetSize(3L * 1024 * 1024 * 1024));
        }

        static object MeasureFolder(string path)
        {
            object folderSize = Activator.CreateInstance(Internals.Type("JaldaVia.Storage.FileSystem.FolderSize"), path);
            // StartCalculating can return before the sum is done, hence the polling below.
            Internals.Call(folderSize, "StartCalculating");
            // Up to 200 waits of 25 ms each, about five seconds in all.
            for (int i = 0; i < 200 && !Internals.Get<bool>(folderSize, "IsDone"); i++)
                Thread.Sleep(25);
            Assert.True(Internals.Get<bool>(folderSize, "IsDone"));
            return folderSize;
        }

        [Fact]
        public void FolderSizeSumsAFolderWithItsSubfoldersAndGivesZeroForAMissingOne()
        {
            string root = TempFolder.Make();
            try
            {
                File.WriteAllBytes(Path.Combine(root, "a.txt"), new byte[1000]);
                Directory.CreateDirectory(Path.Combine(root, "sub"));
                // 1000 + 2072 bytes is 3072, or 3 × 1024, so the file in the subfolder must be
                // counted for the result to show " 3 KB".
                File.WriteAllBytes(Path.Combine(root, "sub", "b.bin"), new byte[2072]);

                object size = MeasureFolder(root);
                Assert.Equal(3072L, Internals.Get<long>(size, "SizeInBtyes"));
                Assert.Equal(" 3 KB", Internals.Get<string>(size, "FormattedSize"));

                // A missing folder still finishes, with a size of zero rather than an exception.
                Assert.Equal(0L, Internals.Get<long>(MeasureFolder(Path.Combine(root, "missing")), "SizeInBtyes"));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }

    static class TempFolder
    {
        public static string Make()
        {
            // Beside the tests rather than in the shared temp folder, whose files come and go.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "jaldavia-test-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Selects, from the drive node down, each folder of the path in an explorer's tree, the
        /// way a user clicks through it.
        /// </summary>
        public static TreeNode SelectPath(TreeView tree, string path)
        {
            // The full path makes the prefix test against the drive nodes' Tags reliable.
            string full = Path.GetFullPath(path);
            TreeNode node = null;
            // Picks the drive node whose Tag begins the path; if several match, the last one wins.
            foreach (TreeNode drive in tree.Nodes)
                if (full.StartsWith((string)drive.Tag))
                    node = drive;
            tree.SelectedNode = node;
            // The drive part is removed, and each remaining folder name is then looked up by its
            // node key.
            string rest = full.Substring(((string)node.Tag).Length);
            foreach (string part in rest.Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries))
            {
                node = node.Nodes[part];
                // Selecting a node fills its children, so the next Nodes[part] lookup can find
                // them.
                tree.SelectedNode = node;
            }
            return node;
        }
    }
}
