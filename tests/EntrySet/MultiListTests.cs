/*
 * Exercises MultiList, PictureList and MultiListDropDown from the outside. The tests bind a
 * DataTable and check the built items, cancel rows through the ItemBinding event, and open the
 * drop-down to pick an item. They also sort and remove items with an ItemDeleting veto, and paint
 * PictureList's shadow through its non-public OnPaintShadow. Each test makes its own controls
 * inside using blocks, so nothing carries over between tests.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObriRex.EntrySet;
using ObriRex.EntrySet.Lists;
using Tests.Common;
using Xunit;

namespace Tests.EntrySet
{
    public class MultiListTests
    {
        [Fact]
        public void BoundToADataTableShowsItsRowsAndReportsTheSelection()
        {
            LicenceDialogs.CloseWhenShown();
            // Row "Write" carries Due 7, Id 10, Done 1 and Mark 3; row "Test" carries Due 12, Id
            // 20 and zeros, so only the first row should come out checked.
            DataTable table = new DataTable("Tasks");
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Due", typeof(int));
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Done", typeof(int));
            table.Columns.Add("Mark", typeof(int));
            table.Rows.Add("Write", 7, 10, 1, 3);
            table.Rows.Add("Test", 12, 20, 0, 0);

            using (MultiList list = new MultiList())
            {
                list.DataSource = table;
                list.DisplayMemberText = "Name";
                list.DisplayMemberDescription = "Due";
                list.FormatDescription = "in {0:00} days";
                list.ValueMember = "Id";
                list.CheckMember = "Done";
                list.FlagMember = "Mark";
                // Items are asserted only after DataBind, so every member name and the format
                // string are set before it.
                list.DataBind();

                Assert.Equal(2, list.Items.Count);
                Assert.Equal("Write", list.Items[0].Text);
                // The format "in {0:00} days" pads the Due value to two digits, so 7 becomes "in
                // 07 days".
                Assert.Equal("in 07 days", list.Items[0].Description);
                Assert.Equal(CheckState.Checked, list.Items[0].CheckState);
                Assert.True(list.Items[0].Flag.Visible);
                Assert.Equal(FlagShape.Diamond, list.Items[0].Flag.Shape);
                // Row "Test" has Done 0, so CheckedItems holds the first item alone.
                Assert.Equal(new[] { list.Items[0] }, list.CheckedItems);

                MultiListItem reported = null;
                // The handler is attached before the selection changes so that it captures the
                // item the event reports.
                list.SelectedIndexChanged += delegate(object s, MultiList.SelectedIndexEventArgs e) { reported = e.Item; };
                // 20 is the Id of row "Test", so selecting by value is expected to move the
                // selection to index 1 and report Items[1].
                list.SelectedValue = 20;
                Assert.Same(list.Items[1], reported);
                Assert.Equal(1, list.SelectedIndex);
                Assert.Equal(20, list.SelectedValue);
                Assert.Equal("Test", list.DropDownSelectionText);
            }
        }

        [Fact]
        public void BindingLeavesOutACancelledRowAndAddsTheRest()
        {
            LicenceDialogs.CloseWhenShown();
            DataTable table = new DataTable("Tasks");
            table.Columns.Add("Name", typeof(string));
            table.Rows.Add("Write");
            table.Rows.Add("Test");
            table.Rows.Add("Ship");

            using (MultiList list = new MultiList())
            {
                // The handler must be attached before DataBind, because the cancel decision is
                // made while each row is turned into an item.
                list.ItemBinding += delegate(object s, MultiList.ItemBindingEventArgs e) { e.Cancel = e.Item.Text == "Write"; };
                list.DataSource = table;
                list.DisplayMemberText = "Name";
                list.DataBind();
                Assert.Equal(new[] { "Test", "Ship" }, list.Items.Cast<MultiListItem>().Select(i => i.Text).ToArray());
            }
            // PictureList gets the same table and the same cancel rule and is expected to give the
            // same two texts.
            using (PictureList list = new PictureList())
            {
                list.ItemBinding += delegate(object s, PictureList.ItemBindingEventArgs e) { e.Cancel = e.Item.Text == "Write"; };
                list.DataSource = table;
                list.DisplayMemberText = "Name";
                list.DataBind();
                Assert.Equal(new[] { "Test", "Ship" }, list.Items.Cast<PictureListItem>().Select(i => i.Text).ToArray());
            }
        }

        [Fact]
        public void DropDownPicksAnItemFromItsList()
        {
            LicenceDialogs.CloseWhenShown();
            using (Form form = new Form())
            {
                MultiListDropDown dropDown = new MultiListDropDown();
                foreach (string text in new string[] { "North", "South", "East" })
                    dropDown.Items.Add(new MultiListItem(text, ""));
                form.Controls.Add(dropDown);
                form.Show();
                int changes = 0;
                // The handler is attached only after Show, so the count covers the selection
                // change alone.
                dropDown.SelectionChanged += delegate { changes++; };

                // The arrow button opens the list on mouse press.
                Control button = dropDown.Controls[0];
                Ui.Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
                Assert.True(dropDown.PopUpContainer.Visible);
                // The open pop-up hosts the drop-down's own MultiList as its first control.
                Assert.Same(dropDown.MultiList, dropDown.PopUpContainer.Controls[0]);

                // Selecting in the inner list is expected to update the drop-down's text and
                // selected item, raise SelectionChanged once and close the pop-up.
                dropDown.MultiList.SelectedIndex = 1;
                Assert.Equal("South", dropDown.Text);
                Assert.Same(dropDown.Items[1], dropDown.SelectedItem);
                Assert.Equal(1, changes);
                Assert.False(dropDown.PopUpContainer.Visible);
            }
        }

        [Fact]
        public void SortingKeepsTheItemsAndRemovingTheSelectedOneClearsTheSelection()
        {
            LicenceDialogs.CloseWhenShown();
            using (MultiList list = new MultiList())
            {
                Bitmap image = new Bitmap(4, 4);
                // Beta is added first with an image, so sorting has to swap the two items.
                MultiListItem beta = list.Items.Add(new MultiListItem("Beta", "", image, CheckState.Unchecked, null));
                MultiListItem alpha = list.Items.Add(new MultiListItem("Alpha"));
                list.Sorted = true;
                list.Sort();
                Assert.Same(alpha, list.Items[0]);
                Assert.Same(beta, list.Items[1]);
                // Sorting moves items; it does not close them as a removal does.
                Assert.Same(image, beta.Image);
                Assert.NotNull(beta.Style);
                Assert.Same(list, beta.Parent);

                list.SelectedItem = beta;
                // The veto applies only to alpha, so removing alpha leaves the count at 2 while
                // beta can still be removed.
                list.ItemDeleting += delegate(object s, MultiList.ItemDeletingCancelEventArgs e) { e.Cancel = e.DeletingItem == alpha; };
                list.Items.Remove(alpha);
                Assert.Equal(2, list.Items.Count);
                list.Items.Remove(beta);
                // Removing the selected item is expected to clear the selection rather than move
                // it to another item.
                Assert.Null(list.SelectedItem);
                Assert.Equal(-1, list.SelectedIndex);
            }
        }

        [Fact]
        public void PictureListDrawsALeftShadowOnlyWhenAskedFor()
        {
            LicenceDialogs.CloseWhenShown();
            using (PictureList list = new PictureList())
            using (Bitmap sheet = new Bitmap(100, 100))
            using (Graphics g = Graphics.FromImage(sheet))
            {
                // The list is made as big as the 100 by 100 sheet, so row 50 is halfway down.
                list.Size = sheet.Size;
                // OnPaintShadow is non-public, so the test reaches it through reflection.
                MethodInfo paintShadow = typeof(PictureList).GetMethod("OnPaintShadow", BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (Shadow shadow in new[] { Shadow.None, Shadow.Left })
                {
                    // Clearing to white on each pass means the pixel checked reflects only the
                    // shadow painted in that pass.
                    g.Clear(Color.White);
                    list.Shadow = shadow;
                    paintShadow.Invoke(list, new object[] { new PaintEventArgs(g, new Rectangle(Point.Empty, sheet.Size)) });
                    // The left shadow darkens the first columns, halfway down.
                    Assert.Equal(shadow == Shadow.Left, sheet.GetPixel(3, 50).ToArgb() != Color.White.ToArgb());
                }
            }
        }
    }
}
