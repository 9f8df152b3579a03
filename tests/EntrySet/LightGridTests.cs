/*
 * Tests LightGrid bound to a three-row DataTable and, unbound, with two text columns. The bound
 * tests cover column typing, filtering, sorting, totals, cell editing, check box cells, the insert
 * row, selection and deletion. The unbound tests cover change events of the row collection,
 * replacing a row and virtual mode. BoundGrid turns the grid's Error event into an exception, so a
 * grid error fails the test. Names runs FilterProcessing before reading VisibleRows. Edit opens a
 * cell's text editor, sets its text and destroys it. The last tests draw a ProgressBar and convert
 * a LightGridColumnButton to designer code.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using ObriRex.EntrySet.Lists;
using Tests.Common;
using Xunit;

namespace Tests.EntrySet
{
    public class LightGridTests
    {
        /// <summary>
        /// Amounts are 20, 5 and 100, so the sum is 125. The two names starting with "Ap" hold 20 +
        /// 100 = 120.
        /// </summary>
        static DataTable Orders()
        {
            DataTable table = new DataTable("Orders");
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Amount", typeof(int));
            table.Columns.Add("Paid", typeof(bool));
            table.Rows.Add("Apple", 20, true);
            table.Rows.Add("Banana", 5, false);
            table.Rows.Add("Apricot", 100, true);
            return table;
        }

        static LightGrid BoundGrid(DataTable table)
        {
            LicenceDialogs.CloseWhenShown();
            LightGrid grid = new LightGrid();
            // The grid hands its errors to this event instead of throwing them.
            grid.Error += delegate(object sender, LightGrid.LightGridErrorEventArgs e) { throw new InvalidOperationException("grid error", e.Exception); };
            grid.DataSource = table;
            grid.DataBind();
            return grid;
        }

        /// <summary>
        /// Runs FilterProcessing before reading VisibleRows, so the names reflect the filter and
        /// sort just set. It returns the text of each visible row's first cell.
        /// </summary>
        static string[] Names(LightGrid grid)
        {
            grid.FilterProcessing();
            LightGridRow[] rows = grid.VisibleRows;
            string[] names = new string[rows.Length];
            for (int i = 0; i < rows.Length; i++)
                names[i] = rows[i].Cells[0].Text;
            return names;
        }

        [Fact]
        public void BindsRowsAndTypedColumnsFromADataTable()
        {
            DataTable table = Orders();
            using (LightGrid grid = BoundGrid(table))
            {
                Assert.Equal(3, grid.Columns.Count);
                // The int column is typed Number, and the bool column gets a check box editor.
                Assert.Equal(LightGridColumnDataType.Number, grid.Columns[1].DataType);
                Assert.Equal(LightGridEditControlType.CheckBox, grid.Columns[2].EditControlType);
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal("Banana", grid.Rows[1].Cells[0].Text);
                Assert.Equal(5, grid.Rows[1].Cells[1].Value);
                // A row's DataItem is the DataRowView at the same index of the table's
                // DefaultView.
                Assert.Same(table.DefaultView[1], grid.Rows[1].DataItem);

                // A row added to the table outside the grid reaches it.
                table.Rows.Add("Cherry", 7, false);
                Assert.Equal(4, grid.Rows.Count);
                Assert.Equal("Cherry", grid.Rows[3].Text);
            }
        }

        [Fact]
        public void FiltersNarrowTheRowsAndSortingOrdersThemByType()
        {
            using (LightGrid grid = BoundGrid(Orders()))
            {
                // The filter row cell of a text column keeps the rows that begin with it.
                grid.Columns[0].FilteredValue = "Ap";
                Assert.Equal(new[] { "Apple", "Apricot" }, Names(grid));

                // The texts checked in the filter menu are joined with the filter row by AND.
                Hashtable checkedItems = new Hashtable();
                // Only the keys count as checked texts. The values are left null.
                checkedItems["Apricot"] = null;
                checkedItems["Banana"] = null;
                grid.Columns[0].SetFilterMenuCheckboxItems(checkedItems, "(Select All)", "(Blanks)");
                // The checked texts Apricot and Banana, ANDed with the "Ap" prefix, leave Apricot.
                Assert.Equal(new[] { "Apricot" }, Names(grid));

                // Select all clears the check box filter; a number column filters by value.
                checkedItems["(Select All)"] = null;
                grid.Columns[0].SetFilterMenuCheckboxItems(checkedItems, "(Select All)", "(Blanks)");
                grid.Columns[0].FilteredValue = string.Empty;
                // Amount "5" matches Banana only.
                grid.Columns[1].FilteredValue = "5";
                Assert.Equal(new[] { "Banana" }, Names(grid));
                grid.Columns[1].FilteredValue = string.Empty;

                // Numbers sort by value, not by their text (100 > 20 > 5).
                grid.SortColumnProcessing(1, SortDirection.Descending);
                Assert.Equal(new[] { "Apricot", "Apple", "Banana" }, Names(grid));
                // A second click on an ascending column turns it around.
                grid.SortColumn(1);
                grid.SortColumn(1);
                Assert.Equal(new[] { "Apricot", "Apple", "Banana" }, Names(grid));
                // Column -1 gives back the table's own order.
                grid.SortColumn(-1);
                Assert.Equal(new[] { "Apple", "Banana", "Apricot" }, Names(grid));

                // The filter cell of a check box column steps on through its localized words.
                grid.Localization.FilterMenu.True = "Ja";
                grid.Localization.FilterMenu.False = "Nein";
                grid.ActivateFilterControl(2);
                grid.ShowActivatedEmbedded();
                Assert.Equal(new[] { "Apple", "Apricot" }, Names(grid));
                // The second activation steps on to the false word, leaving Banana.
                grid.ActivateFilterControl(2);
                grid.ShowActivatedEmbedded();
                Assert.Equal(new[] { "Banana" }, Names(grid));
            }
        }

        [Fact]
        public void FilterMenuChecksSelectAllWhileNoTextIsFilteredOut()
        {
            DataTable table = Orders();
            // A row with a null name, so the name column has a blank cell.
            table.Rows.Add(null, 1, false);
            using (LightGrid grid = BoundGrid(table))
            {
                // The name column has a blank cell, the amount column none.
                foreach (int column in new[] { 0, 1 })
                {
                    // Opens each column's filter menu and checks that the first list item, Select
                    // All, is checked. The menu is destroyed after each check so the next column's
                    // menu is the one found.
                    grid.ShowFilterMenu(column);
                    LightGridFilterMenu menu = grid.Controls.OfType<LightGridFilterMenu>().First();
                    Assert.True(menu.FilterMenuButtonOK.Parent.Controls.OfType<CheckedListBox>().First().GetItemChecked(0));
                    grid.DestroyFilterMenu();
                }
            }
        }

        [Fact]
        public void TotalRowSumsTheRowsThatPassTheFilter()
        {
            using (LightGrid grid = BoundGrid(Orders()))
            {
                LightGridColumn amount = grid.Columns[1];
                grid.FilterProcessing();
                // 20 + 5 + 100 = 125, and the maximum is 100.
                Assert.Equal(125, grid.TotalRowProcessing(amount, LightGridTotalRowFunction.Sum));
                Assert.Equal(100, grid.TotalRowProcessing(amount, LightGridTotalRowFunction.Max));

                grid.Columns[0].FilteredValue = "Ap";
                grid.FilterProcessing();
                // With "Ap": 20 + 100 = 120, the average is 120 / 2 = 60, and the count is 2.
                Assert.Equal(120, grid.TotalRowProcessing(amount, LightGridTotalRowFunction.Sum));
                Assert.Equal(60, grid.TotalRowProcessing(amount, LightGridTotalRowFunction.Average));
                Assert.Equal(2, grid.TotalRowProcessing(amount, LightGridTotalRowFunction.Count));

                // The grid's total row follows its column and function; text has no sum.
                grid.TotalRowColumn = amount;
                grid.TotalRowFunction = LightGridTotalRowFunction.Sum;
                Assert.Equal(120, grid.TotalRowValue);
                // A text column's sum comes back as double.MinValue.
                Assert.Equal(double.MinValue, grid.TotalRowProcessing(grid.Columns[0], LightGridTotalRowFunction.Sum));

                // Several selected rows are totalled by themselves, a negative amount too.
                grid.SelectionMode = LightGridSelectionMode.MultiSimple;
                // Banana is filtered out by "Ap" yet counted once selected: 20 + (-5) = 15.
                grid.Rows[1].Cells[1].Value = -5;
                grid.SelectProcessing(grid.Rows[0]);
                grid.SelectProcessing(grid.Rows[1]);
                Assert.Equal(15, grid.TotalRowProcessing(amount, LightGridTotalRowFunction.Sum));
            }
        }

        /// <summary>
        /// Activates and shows the cell's editor, sets its text, then destroys the editor. The
        /// tests read the row and table only after that last step.
        /// </summary>
        static void Edit(LightGrid grid, LightGridRow row, int column, string text)
        {
            grid.ActivateEmbeddedControl(row, column);
            grid.ShowActivatedEmbedded();
            ((TextBox)grid.EditControl).Text = text;
            grid.DestroyActivatedEmbedded();
        }

        [Fact]
        public void EditingACellWritesBackToTheBoundRow()
        {
            DataTable table = Orders();
            using (LightGrid grid = BoundGrid(table))
            {
                int edited = 0;
                grid.RowEdited += delegate { edited++; };

                Edit(grid, grid.Rows[1], 1, "42");
                // The text "42" reaches the table as the int 42.
                Assert.Equal(42, table.Rows[1]["Amount"]);
                Assert.Equal("42", grid.Rows[1].Cells[1].Text);
                Assert.Equal(1, edited);
                // The filter table follows, so totals see the new value.
                grid.FilterProcessing();
                // 20 + 42 + 100 = 162.
                Assert.Equal(162, grid.TotalRowProcessing(grid.Columns[1], LightGridTotalRowFunction.Sum));

                // Text that is no number is rejected: the cell is invalid and the row keeps its value.
                Edit(grid, grid.Rows[1], 1, "many");
                Assert.Equal(42, table.Rows[1]["Amount"]);
                // The rejected edit raises no RowEdited.
                Assert.Equal(1, edited);

                // A RowEditing handler that cancels keeps the value from the bound row.
                grid.RowEditing += delegate(object sender, LightGrid.RowEditingEventArgs e) { e.Cancel = true; };
                Edit(grid, grid.Rows[0], 0, "Pear");
                Assert.Equal("Apple", table.Rows[0]["Name"]);
            }
        }

        [Fact]
        public void CheckBoxCellTogglesAndInsertRowAddsARow()
        {
            DataTable table = Orders();
            using (LightGrid grid = BoundGrid(table))
            {
                // A check box cell takes its next state at once, with RowChecking and RowChecked.
                int checkedEvents = 0;
                grid.RowChecked += delegate { checkedEvents++; };
                // Activating a check box cell opens no editor. It flips Paid from true to false
                // and raises RowChecked once.
                grid.ActivateEmbeddedControl(grid.Rows[0], 2);
                grid.ShowActivatedEmbedded();
                Assert.Null(grid.EditControl);
                Assert.Equal(false, table.Rows[0]["Paid"]);
                Assert.Equal(1, checkedEvents);

                // A value typed into the insert row adds a row to the grid and to the table.
                grid.ShowInsertRow = true;
                LightGridRow insertRow = grid.InsertRow;
                Edit(grid, insertRow, 0, "Cherry");
                Assert.Equal(4, grid.Rows.Count);
                Assert.Equal(4, table.Rows.Count);
                Assert.Equal("Cherry", table.Rows[3]["Name"]);
                // The edited insert row becomes an ordinary row, and the grid makes a new insert
                // row.
                Assert.False(insertRow.IsInsertRow);
                Assert.NotSame(insertRow, grid.InsertRow);
            }
        }

        [Fact]
        public void SelectionAndDeletionFollowTheBoundList()
        {
            DataTable table = Orders();
            using (LightGrid grid = BoundGrid(table))
            {
                grid.SelectProcessing(grid.Rows[0]);
                grid.SelectProcessing(grid.Rows[2]);
                // One mode keeps a single selected row, and the list's position follows it.
                Assert.Equal(new[] { grid.Rows[2] }, grid.SelectedRows);
                Assert.Equal(2, grid.CurrencyManager.Position);

                // Deleting a grid row deletes its item; binding again keeps the items.
                grid.Rows.Remove(grid.Rows[1]);
                Assert.Equal(2, table.DefaultView.Count);
                grid.DataBind();
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(2, table.DefaultView.Count);
            }
        }

        /// <summary>
        /// Unbound grid with two columns, each 80 wide.
        /// </summary>
        static LightGrid GridWithColumns()
        {
            LicenceDialogs.CloseWhenShown();
            LightGrid grid = new LightGrid();
            grid.Columns.Add("Name", 80);
            grid.Columns.Add("Amount", 80);
            return grid;
        }

        [Fact]
        public void RowAddedByTextIsReportedOnceAndForwardsEachChangeOnce()
        {
            using (LightGrid grid = GridWithColumns())
            {
                int changes = 0;
                grid.Rows.ChangedEvent += delegate { changes++; };
                // Adding a row by its first cell's text raises one change. Setting a cell later
                // raises exactly one more.
                LightGridRow row = grid.Rows.Add("Apple");
                Assert.Equal(1, changes);
                Assert.Equal(1, grid.Rows.Count);

                row.Cells[1].Text = "20";
                Assert.Equal(2, changes);
            }
        }

        [Fact]
        public void ReplacingARowThroughOnSetPutsTheNewRowInItsPlace()
        {
            using (LightGrid grid = GridWithColumns())
            {
                LightGridRow first = grid.CreateNewRow();
                LightGridRow second = grid.CreateNewRow();
                grid.Rows.Add(first);
                grid.Rows.Add(second);
                LightGridRow replacement = grid.CreateNewRow();
                // OnSet is not public and is called by reflection to replace row 0 with a new row.
                typeof(LightGridRowCollection).GetMethod("OnSet", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid.Rows, new object[] { 0, first, replacement });

                Assert.Equal(2, grid.Rows.Count);
                Assert.Same(replacement, grid.Rows[0]);
                Assert.Equal(0, grid.Rows.IndexOf(replacement));
                Assert.Equal(-1, grid.Rows.IndexOf(first));
            }
        }

        [Fact]
        public void SwitchingToVirtualModeKeepsTheRows()
        {
            using (LightGrid grid = GridWithColumns())
            {
                LightGridRow first = grid.CreateNewRow();
                LightGridRow second = grid.CreateNewRow();
                grid.Rows.Add(first);
                grid.Rows.Add(second);
                grid.Rows.SetModeToVirtual();
                Assert.Equal(2, grid.Rows.Count);
                Assert.Same(first, grid.Rows[0]);
                Assert.Same(second, grid.Rows[1]);
            }
        }

        [Fact]
        public void VirtualRowBuiltAgainForwardsEachChangeOnce()
        {
            using (LightGrid grid = GridWithColumns())
            {
                LightGridRow row = grid.CreateNewRow();
                grid.Rows.Add(row);
                grid.Rows.SetModeToVirtual();
                grid.Mode = LightGridMode.Virtual;
                // Each read after an insert or a removal builds the rows of the source again.
                Assert.Same(row, grid.Rows[0]);
                // Clearing VirtualRows makes the next read build the rows again. The same row
                // object comes back.
                grid.Rows.VirtualRows.Clear();
                Assert.Same(row, grid.Rows[0]);

                int changes = 0;
                grid.Rows.ChangedEvent += delegate { changes++; };
                row.Cells[1].Text = "20";
                // After the rebuild, the row still forwards a cell change only once.
                Assert.Equal(1, changes);
            }
        }

        [Fact]
        public void ProgressBarDrawsTheProgress()
        {
            using (ObriRex.EntrySet.Lists.ProgressBar bar = new ObriRex.EntrySet.Lists.ProgressBar())
            using (Bitmap empty = new Bitmap(300, 40))
            using (Bitmap full = new Bitmap(300, 40))
            {
                bar.Size = empty.Size;
                // Range 0 to 100, step 1. Drawing at 0 and at 100 must differ at the sampled point
                // (50, 20).
                bar.BeginProgress(0, 100, 1);
                using (Graphics g = Graphics.FromImage(empty))
                    bar.ProgressBarProcessing(0, g);
                using (Graphics g = Graphics.FromImage(full))
                    bar.ProgressBarProcessing(100, g);
                Assert.NotEqual(empty.GetPixel(50, 20), full.GetPixel(50, 20));
            }
        }

        [Fact]
        public void DesignerCodeRecreatesAColumnButtonAsAColumnButton()
        {
            LightGridColumnButton button = new LightGridColumnButton();
            // The converter's InstanceDescriptor, when invoked, must build a LightGridColumnButton
            // and not its base column type.
            InstanceDescriptor code = (InstanceDescriptor)TypeDescriptor.GetConverter(button).ConvertTo(button, typeof(InstanceDescriptor));
            Assert.IsType<LightGridColumnButton>(code.Invoke());
        }
    }
}
