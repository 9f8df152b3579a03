/*
 * Checks EntrySet editors and lists by their values, not their painting, except for one pixel test
 * of the rich text engine. Each test calls LicenceDialogs.CloseWhenShown, creates one editor
 * without a form, sets properties or raises handlers through Ui.Raise, and asserts the resulting
 * value, text, selection or event count. The private fields m_TextBox and m_ContextMenu are read
 * by reflection, and ListBox keys are passed in through PreProcessMessage, so input reaches the
 * controls without a shown window. The rich text tests use tags where #B+/#B- wrap bold, #I+/#I-
 * wrap italic, #C with six hex digits sets a colour, and ## is a literal #.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObriRex.EntrySet;
using ObriRex.EntrySet.Controls;
using Tests.Common;
using Xunit;

namespace Tests.EntrySet
{
    public class EditorsTests
    {
        [Fact]
        public void EditBoxMaskTakesOnlyFittingTextAndGivesItsValue()
        {
            LicenceDialogs.CloseWhenShown();
            using (EditBox box = new EditBox())
            {
                // In this mask 0 is a required digit, 9 an optional one and - a literal; with
                // nothing typed the mask is not met.
                box.Mask = "000-99";
                Assert.False(box.IsValid);

                // The optional digits may stay empty; the literal is left out of the value.
                box.Text = "123-4_";
                Assert.True(box.IsValid);
                // Value drops the literal and the unfilled slot, so "123-4_" gives "1234".
                Assert.Equal("1234", box.Value);
                box.Text = "12a-45";
                // A letter in a digit slot is refused, so the earlier value stays.
                Assert.Equal("1234", box.Value);
                box.Text = string.Empty;
                Assert.False(box.IsValid);
                Assert.Equal(string.Empty, box.Value);

                // An empty box given a mask of optional digits still gives its empty value.
                box.Mask = "99";
                Assert.Equal(string.Empty, box.Value);

                // A change of alignment keeps the mask.
                box.TextAlign = HorizontalAlignment.Right;
                Assert.Equal("99", box.Mask);

                // A key typed after Text is set overwrites the first slot; Backspace there keeps a
                // leading literal.
                TextBox inner = (TextBox)typeof(EditBox).GetField("m_TextBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Mask = "000-99";
                box.Text = "123-45";
                // Keys go to inner, the private m_TextBox read by reflection above, because typing
                // happens there; renaming that field makes GetField return null and fails the
                // test.
                Ui.Raise(inner, "OnKeyPress", new KeyPressEventArgs('9'));
                // '9' replaces the 1 of "123-45", giving "923-45" and the value "92345".
                Assert.Equal("92345", box.Value);
                box.Mask = "(000)";
                box.Text = "(123)";
                // Backspace at the first digit slot reaches back to the leading ( literal, which
                // the mask keeps, so the text is unchanged.
                Ui.Raise(inner, "OnKeyPress", new KeyPressEventArgs('\b'));
                Assert.Equal("(123)", inner.Text);
            }
        }

        [Fact]
        public void SpinEditBoxStepsByItsIncrementWithinItsBounds()
        {
            LicenceDialogs.CloseWhenShown();
            using (SpinEditBox spin = new SpinEditBox())
            {
                spin.DecimalPlaces = 1;
                spin.Minimum = 0;
                spin.Maximum = 10;
                // DecimalPlaces 1 lets the 2.5 steps show, and the bounds 0 and 10 clamp both
                // steps and assignments.
                spin.Increment = 2.5m;
                spin.Value = 6;
                Ui.Raise(spin, "OnKeyDown", new KeyEventArgs(Keys.Up));
                // 6 + 2.5 = 8.5.
                Assert.Equal(8.5m, spin.Value);
                Ui.Raise(spin, "OnKeyDown", new KeyEventArgs(Keys.Up));
                // 8.5 + 2.5 = 11 is past Maximum, so the value stops at 10.
                Assert.Equal(10m, spin.Value);
                spin.Value = -3;
                // -3 is below Minimum and is raised to 0.
                Assert.Equal(0m, spin.Value);

                // Typed text becomes the value, clamped the same way; text that is no number is not.
                TextBox inner = spin.Controls.OfType<TextBox>().First();
                // Setting only the inner box's Text is enough to update the value.
                inner.Text = "4.5";
                Assert.Equal(4.5m, spin.Value);
                inner.Text = "42";
                // 42 is clamped to Maximum.
                Assert.Equal(10m, spin.Value);
                inner.Text = "four";
                // Text that does not parse leaves the last value, 10.
                Assert.Equal(10m, spin.Value);
                // So does text set in code.
                spin.Text = "3";
                Assert.Equal(3m, spin.Value);
            }
        }

        [Fact]
        public void RichEditBoxTurnsFormattedTextIntoPlainTextAndBack()
        {
            LicenceDialogs.CloseWhenShown();
            using (RichEditBox edit = new RichEditBox())
            {
                edit.TextFormatted = "Total #B+100##5#B- due\nnow #C0000FFpaid#C-";
                // ## turns into a single #, the tags vanish, and \n turns into \r\n in Text.
                Assert.Equal("Total 100#5 due\r\nnow paid", edit.Text);
                // Written back, a colour tag names the colour it returns to.
                Assert.Equal("Total #B+100##5#B- due\r\nnow #C0000FFpaid#C000000", edit.TextFormatted);

                // The | separates alternatives: in "Total 100#5 due\r\nnow paid" the o in Total,
                // the o in now and the w in now give 3.
                Assert.Equal(3, edit.HighlightStringAll("o|w"));

                // Plain text replaces the formatting; a found word, selected, takes a new style.
                edit.Text = "plain words";
                int start, length;
                // "words" starts at index 6 with length 5. The search from 7 fails and overwrites
                // start and length, which is why the search is run again from 0 before selecting.
                Assert.True(edit.FindString("words", 0, out start, out length));
                Assert.False(edit.FindString("words", start + 1, out start, out length));
                edit.FindString("words", 0, out start, out length);
                edit.SelectionStart = start;
                edit.SelectionLength = length;
                // Italic is switched on for the selection only, and the plain Text stays the same.
                edit.AlterSelectionFontStyle(FontStyle.Italic, true);
                Assert.EndsWith("#I+words#I-", edit.TextFormatted);
                Assert.Equal("plain words", edit.Text);

                // A pattern ending inside a line break is not found; Select All, after a selection
                // made backwards to the beginning, takes the whole text.
                edit.Text = "plain words\nnext";
                // Text holds \r\n here, so a pattern ending in \n would stop between the two
                // characters.
                Assert.False(edit.FindString("words\n", 0, out start, out length));
                edit.SelectionStart = 5;
                Ui.Raise(edit, "OnKeyDown", new KeyEventArgs(Keys.Shift | Keys.Control | Keys.Home));
                Ui.Raise(edit, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.A));
                Assert.Equal(0, edit.SelectionStart);
                // 16 = 11 for "plain words" + 1 for the break + 4 for "next".
                Assert.Equal(16, edit.SelectionLength); // the line break counts once

                // Delete from the context menu removes the selection and tells of the change.
                int changes = 0;
                // Counting starts here, so only the Delete of the context menu below is counted;
                // that menu is the private m_ContextMenu, and its item 3 is the Delete entry.
                edit.TextChanged += delegate { changes++; };
                ((ContextMenu)typeof(RichEditBox).GetField("m_ContextMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(edit)).MenuItems[3].PerformClick();
                Assert.Equal(string.Empty, edit.Text);
                // The deletion raises TextChanged exactly once.
                Assert.Equal(1, changes);
            }
        }

        [Fact]
        public void RichEditBoxTextCopyHoldsTheSameParagraphs()
        {
            LicenceDialogs.CloseWhenShown();
            using (RichEditBox edit = new RichEditBox())
            {
                edit.TextFormatted = "one #B+two#B-\nthree";
                // Clone returns object, so the result is cast back to EntireText; the copy must
                // match the source in Size and Length.
                ObriRex.EntrySet.Controls.RichEditBoxHelper.EntireText copy =
                    (ObriRex.EntrySet.Controls.RichEditBoxHelper.EntireText)edit.TextObject.Clone();
                Assert.Equal(edit.TextObject.Size, copy.Size);
                Assert.Equal(edit.TextObject.Length, copy.Length);
            }
        }

        [Fact]
        public void RichLabelTextLosesItsTagsAndDrawsInTheirColours()
        {
            LicenceDialogs.CloseWhenShown();
            using (RichLabel label = new RichLabel())
            {
                label.Text = "#C0000FFBlue#C- and #B+bold#B- ##1";
                // The colour and bold tags are dropped and ## becomes #.
                Assert.Equal("Blue and bold #1", label.TextUnformatted);

                // The engine the label paints with draws the tagged run in its own colour.
                CharacterFormat format = new CharacterFormat(label.Style.Font, Color.Black, true);
                // The engine is given label.Text with its tags and a 200 x 30 area, so the colour
                // tag reaches the drawing.
                using (Bitmap image = (Bitmap)StringDrawUtils.GetInstance().DrawStringInRectangle(label.Text, new SizeF(200, 30), format, ParagraphFormat.CenterLeft))
                {
                    bool blue = false, black = false;
                    for (int x = 0; x < image.Width; x++)
                        for (int y = 0; y < image.Height; y++)
                        {
                            Color c = image.GetPixel(x, y);
                            // An opaque pixel high in blue and low in red and green counts as
                            // blue, and an opaque pixel low in all three counts as black; both
                            // kinds must appear.
                            blue |= c.A > 200 && c.B > 200 && c.R < 60 && c.G < 60;
                            black |= c.A > 200 && c.B < 60 && c.R < 60 && c.G < 60;
                        }
                    Assert.True(blue && black);
                }
            }
        }

        [Fact]
        public void RichComboBoxShowsTheBoundRowsAndGivesTheirValues()
        {
            LicenceDialogs.CloseWhenShown();
            DataTable drinks = new DataTable();
            drinks.Columns.Add("Id", typeof(int));
            drinks.Columns.Add("Name", typeof(string));
            drinks.Rows.Add(7, "Tea");
            drinks.Rows.Add(9, "#B+Coffee#B-");
            using (RichComboBox combo = new RichComboBox())
            {
                int changes = 0;
                combo.SelectedIndexChanged += delegate { changes++; };
                // In the order the designer writes them.
                combo.DataSource = drinks;
                // DataSource is set first, then DisplayMember and ValueMember, and the binding has
                // to work in that order.
                combo.DisplayMember = "Name";
                combo.ValueMember = "Id";

                combo.SelectedIndex = 1;
                // SelectedItem is the display text as stored, tags included, and SelectedValue
                // comes from Id.
                Assert.Equal("#B+Coffee#B-", combo.SelectedItem);
                Assert.Equal(9, combo.SelectedValue);
                // Setting the index to 1 raised one change.
                Assert.Equal(1, changes);

                combo.SelectedValue = 7;
                // Setting SelectedValue finds the row with Id 7, moves the index to 0 and raises a
                // second change.
                Assert.Equal(0, combo.SelectedIndex);
                Assert.Equal("Tea", combo.Text);
                Assert.Equal(2, changes);
            }
        }

        [Fact]
        public void RichComboBoxKeepsItsIndexesWhenSortedAndBindsViewsAndLists()
        {
            LicenceDialogs.CloseWhenShown();
            DataTable drinks = new DataTable();
            drinks.Columns.Add("Id", typeof(int));
            drinks.Columns.Add("Name", typeof(string));
            drinks.Rows.Add(7, "Tea");
            drinks.Rows.Add(9, "Coffee");
            using (RichComboBox combo = new RichComboBox())
            {
                // Filled through Items, before the drop-down ever opened.
                combo.Items.AddRange(new[] { "Pear", "Apple", "Fig" });
                combo.SelectedItem = "Apple";
                Assert.Equal(1, combo.SelectedIndex);
                // Sorted, the indexes stay those of Items.
                combo.Sorted = true;
                // Sorted by text the order would be Apple, Fig, Pear, yet index 2 still names Fig,
                // the third entry of Items.
                combo.SelectedIndex = 2;
                Assert.Equal("Fig", combo.SelectedItem);

                // The rows of a view give their columns.
                combo.DataSource = drinks.DefaultView;
                // The rows of a DataView are read through their columns, so row 0 gives Id 7.
                combo.DisplayMember = "Name";
                combo.ValueMember = "Id";
                combo.SelectedIndex = 0;
                Assert.Equal(7, combo.SelectedValue);

                // A binding source over a list.
                combo.DataSource = new BindingSource(new List<string> { "Milk", "Juice" }, null);
                // A BindingSource over strings names no members, so the items are the strings
                // themselves.
                combo.SelectedIndex = 1;
                Assert.Equal("Juice", combo.SelectedItem);
            }
        }

        [Fact]
        public void RichListBoxSelectsByKeyAndClickSkippingHeadings()
        {
            LicenceDialogs.CloseWhenShown();
            using (RichListBox list = new RichListBox())
            {
                list.Size = new Size(120, 200);
                // The middle item, built with false, is a heading that key and click selection
                // pass over.
                list.Items.Add(new RichListBoxItem("Pear"));
                list.Items.Add(new RichListBoxItem("#B+Fruit#B-", false));
                list.Items.Add(new RichListBoxItem("Apple"));
                int changes = 0;
                list.SelectedIndexChanged += delegate { changes++; };

                // From no selection, Down picks row 0.
                Ui.Raise(list, "OnKeyDown", new KeyEventArgs(Keys.Down));
                Assert.Equal(0, list.SelectedIndex);
                // The next Down passes over heading 1 and lands on Apple at index 2.
                Ui.Raise(list, "OnKeyDown", new KeyEventArgs(Keys.Down));
                Assert.Equal("Apple", list.SelectedItem.Text);
                // Setting the heading's index moves the selection on to 2.
                list.SelectedIndex = 1;
                Assert.Equal(2, list.SelectedIndex);

                // A click selects the item under the pointer; sorting keeps the selection.
                int rowHeight = list.Style.ItemStyle.Font.Height + 4;
                // rowHeight is the item font height plus 4; y 2 falls inside the first row, Pear.
                Ui.Raise(list, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 2, 0));
                Assert.Equal("Pear", list.SelectedItem.Text);
                list.Sorted = true;
                Assert.Equal("Pear", list.SelectedItem.Text);
                Assert.Equal(2, list.SelectedIndex);
                // 1 + rowHeight + 2 lands inside the second row, which holds Apple after sorting.
                Ui.Raise(list, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 1 + rowHeight + 2, 0));
                Assert.Equal("Apple", list.SelectedItem.Text);
                Assert.Equal(4, changes);
            }
        }

        [Fact]
        public void ListBoxSelectsByKeyAndBindsTheRowsNotCancelled()
        {
            LicenceDialogs.CloseWhenShown();
            using (ObriRex.EntrySet.Lists.ListBox list = new ObriRex.EntrySet.Lists.ListBox())
            {
                list.Size = new Size(120, 200);
                // A message for the list's handle that carries Keys.Down in WParam, handed in
                // through PreProcessMessage.
                Message down = Message.Create(list.Handle, 0x100, (System.IntPtr)Keys.Down, System.IntPtr.Zero);
                // A key on the empty list does nothing.
                list.PreProcessMessage(ref down);
                list.Items.Add("Pear");
                list.Items.Add("Apple");
                object selected = null;
                list.SelectedIndexChanged += delegate(object sender, ObriRex.EntrySet.Lists.ListBox.SelectedIndexEventArgs e) { selected = e.Item; };
                // The first Down selects Pear and the second Apple; selected keeps only the item
                // of the last event.
                list.PreProcessMessage(ref down);
                list.PreProcessMessage(ref down);
                Assert.Equal("Apple", selected);

                // A row whose ItemBinding is cancelled is left out; the rows after it are bound.
                DataTable table = new DataTable();
                table.Columns.Add("Name", typeof(string));
                table.Rows.Add("Plum");
                table.Rows.Add("Fig");
                int rows = 0;
                // rows++ == 0 is true only for the first row, so Plum is cancelled and Fig is
                // bound.
                list.ItemBinding += delegate(object sender, ObriRex.EntrySet.Lists.ListBox.ItemBindingEventArgs e) { e.Cancel = rows++ == 0; };
                list.DisplayMember = "Name";
                list.DataSource = table;
                list.DataBind();
                // After DataBind only Fig remains; Pear and Apple, added by hand, are gone as
                // well.
                Assert.Equal(new object[] { "Fig" }, list.Items.Cast<object>().ToArray());
            }
        }
    }
}
