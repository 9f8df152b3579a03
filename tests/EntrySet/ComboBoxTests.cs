/*
 * Exercises the entry-set ComboBox in DropDownList mode: selecting by item and by index, counting
 * SelectedIndexChanged events, and selecting once the list is sorted or bound to a DataTable
 * through DisplayMember and ValueMember. The counter carries across every step, so each assertion
 * on it is cumulative.
 */
using System;
using System.Data;
using ObriRex.EntrySet;
using ObriRex.EntrySet.Controls;
using Tests.Common;
using Xunit;

namespace Tests.EntrySet
{
    public class ComboBoxTests
    {
        [Fact]
        public void DropDownListSelectsAnItemAndRaisesTheChangeOnce()
        {
            LicenceDialogs.CloseWhenShown();
            using (ComboBox combo = new ComboBox())
            {
                combo.DropDownMode = DropDownMode.DropDownList;
                combo.Items.AddRange(new string[] { "Red", "Green", "Blue" });
                int changes = 0;
                // The expected totals are 1 after the first selection, still 1 after the repeated
                // and unknown items, and 2 after the change of index.
                combo.SelectedIndexChanged += delegate { changes++; };

                combo.SelectedItem = "Green";
                Assert.Equal(1, combo.SelectedIndex);
                Assert.Equal("Green", combo.Text);
                Assert.Equal(1, changes);

                // The same item again keeps the index and raises nothing; an unknown item is ignored.
                combo.SelectedItem = "Green";
                combo.SelectedItem = "Purple";
                Assert.Equal(1, changes);
                Assert.Equal("Green", combo.SelectedItem);

                // Index 2 is "Blue" in insertion order, because Sorted has not been set yet.
                combo.SelectedIndex = 2;
                Assert.Equal("Blue", combo.Text);
                Assert.Equal(2, changes);

                // Sorted, or bound to rows, the entry set is the one chosen and read back.
                combo.Sorted = true;
                // Once the items are sorted, selection by item is expected to show that item's
                // text.
                combo.SelectedItem = "Red";
                Assert.Equal("Red", combo.Text);
                DataTable colours = new DataTable();
                colours.Columns.Add("Name");
                colours.Columns.Add("Code", typeof(int));
                colours.Rows.Add("Red", 1);
                colours.Rows.Add("Blue", 3);
                combo.DisplayMember = "Name";
                combo.ValueMember = "Code";
                combo.DataSource = colours;
                // With ValueMember "Code", the value 3 matches the second row, so the selected
                // item reads back as that row's Name, "Blue".
                combo.SelectedValue = 3;
                Assert.Equal("Blue", combo.SelectedItem);
                Assert.Equal(3, combo.SelectedValue);
            }
        }
    }
}
