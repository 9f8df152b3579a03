/*
 * Checks TreeViewDataAccess and TreeViewSelector. A tree whose nodes set check, underline, image,
 * tooltip, visibility and plus-minus values is saved to a MemoryStream and loaded into a second
 * tree. The loaded nodes must carry the same values and belong to the new tree. A stream holding a
 * serialized ArrayList must be refused with a SerializationException and leave the tree empty. The
 * selector's Show blocks, so it is driven from a WinForms timer that fires inside its message
 * loop.
 */
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using ObriRex.EntrySet.Lists;
using ObriRex.EntrySet.Lists.TreeViewDesign;
using Tests.Common;
using Xunit;
using TreeView = ObriRex.EntrySet.Lists.TreeView;

namespace Tests.EntrySet
{
    public class TreeViewTests
    {
        [Fact]
        public void DataAccessSavesATreeAndLoadsItIntoAnother()
        {
            LicenceDialogs.CloseWhenShown();
            using (TreeView source = new TreeView())
            using (TreeView target = new TreeView())
            {
                // Nodes.Add returns the node it adds, which lets the lines below set properties on
                // it directly.
                Node root = source.Nodes.Add(new Node("Documents"));
                Node child = root.Nodes.Add(new Node("Reports"));
                child.CheckBoxVisible = true;
                child.Checked = true;
                child.Underline = true;
                child.ImageIndex = 2;
                child.Tooltip = "Monthly";
                child.Image = new Bitmap(3, 2);
                // This hidden grandchild later checks that Visible survives the round trip.
                child.Nodes.Add(new Node("2023")).Visible = false;
                source.Nodes.Add(new Node("Music")).ShowPlusMinus = false;

                MemoryStream stream = new MemoryStream();
                TreeViewDataAccess.SaveTreeViewData(source, stream);
                // Rewound so the load reads from the start of the saved data.
                stream.Position = 0;
                TreeViewDataAccess.LoadTreeViewData(target, stream);

                Assert.Equal(2, target.Nodes.Count);
                Node loaded = target.Nodes[0].Nodes[0];
                Assert.Equal("Reports", loaded.Text);
                Assert.True(loaded.CheckBoxVisible && loaded.Checked && loaded.Underline);
                Assert.Equal(2, loaded.ImageIndex);
                Assert.Equal("Monthly", loaded.Tooltip);
                // Only the image's size, 3 x 2, is compared after the bitmap goes through the
                // stream.
                Assert.Equal(new Size(3, 2), loaded.Image.Size);
                Assert.False(loaded.Nodes[0].Visible);
                Assert.False(target.Nodes[1].ShowPlusMinus);
                // The loaded nodes belong to the tree they were loaded into.
                Assert.Same(target, loaded.TreeView);
                Assert.Same(target.Nodes[0], loaded.Parent);
            }
        }

        [Fact]
        public void DataAccessRefusesDataOfAnotherType()
        {
            LicenceDialogs.CloseWhenShown();
            MemoryStream stream = new MemoryStream();
            // A well-formed serialized ArrayList rather than tree data; the load must throw and
            // add no nodes.
            new BinaryFormatter().Serialize(stream, new System.Collections.ArrayList());
            stream.Position = 0;
            using (TreeView tree = new TreeView())
            {
                Assert.Throws<SerializationException>(() => TreeViewDataAccess.LoadTreeViewData(tree, stream));
                Assert.Equal(0, tree.Nodes.Count);
            }
        }

        [Fact]
        public void SelectorShowsOnScreenUntilClicked()
        {
            TreeViewSelector selector = new TreeViewSelector();
            Rectangle shown = Rectangle.Empty;
            bool hiddenByClick = false;
            // Show does not return until the selector is hidden, so the checks run from this
            // timer, 100 ms after Show starts.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // Stopped first so the tick runs only once.
                timer.Stop();
                // The selector's window is recognised by its 13 x 13 size among the visible open
                // forms, and a left click at 5, 5 is raised on it.
                foreach (Form f in Application.OpenForms)
                    if (f.Visible && f.Size == new Size(13, 13))
                    {
                        shown = f.Bounds;
                        Ui.Raise(f, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    }
                // Read before the Hide call, so it shows whether the click alone hid the selector.
                hiddenByClick = !selector.Visible;
                // Ends Show's loop whatever happened, as the application's deactivation would.
                selector.Hide();
            };
            timer.Start();

            // Shown past the right edge, the 13 x 13 selector is moved back onto the screen.
            int screenWidth = Screen.PrimaryScreen.Bounds.Width;
            // At x = width - 4 the selector would reach 9 pixels past the edge; it is expected at
            // width - 13, for example 1907 on a 1920-pixel screen, so its right side meets the
            // edge.
            selector.Show(screenWidth - 4, 20);
            Assert.Equal(new Rectangle(screenWidth - 13, 20, 13, 13), shown);
            Assert.True(hiddenByClick);
        }
    }
}
