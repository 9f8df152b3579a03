/*
 * xUnit tests that drive the ribbon editor controls on forms that are actually shown. Each test
 * first calls LicenceDialogs.CloseWhenShown, then builds a control and hooks its events to a list
 * or counter. It then acts through Mouse.Click or Ui.Raise, which calls a protected handler such
 * as OnMouseUp or OnKeyPress. The assertions check both the resulting state and how many events
 * were raised. GalleryButton finds the button that shows a given gallery item, whether in the
 * gallery itself or in its drop-down form.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.RibbonUI;
using Tests.Common;
using Xunit;

namespace Tests.ActionSet
{
    public class EditorTests
    {
        /// <summary>
        /// Depth-first search of the whole control tree under parent, returning the first visible
        /// RibbonGalleryButton assigned to item, or null. Hidden buttons are skipped, so a button
        /// that is not on screen is never clicked.
        /// </summary>
        static Control GalleryButton(Control parent, RibbonGalleryItem item)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is RibbonGalleryButton && ((RibbonGalleryButton)c).AssignedItem == item && c.Visible)
                    return c;
                Control found = GalleryButton(c, item);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void GallerySelectsTheClickedItemHereAndInItsDropDown()
        {
            LicenceDialogs.CloseWhenShown();
            using (Form form = new Form())
            {
                RibbonGallery gallery = new RibbonGallery();
                gallery.Size = new Size(250, 70);
                RibbonGalleryItem[] items = new RibbonGalleryItem[5];
                for (int i = 0; i < items.Length; i++)
                {
                    items[i] = new RibbonGalleryItem("Style " + i, null, null);
                    gallery.Items.Add(items[i]);
                }
                form.Controls.Add(gallery);
                form.Show();
                List<RibbonGalleryItem> selected = new List<RibbonGalleryItem>();
                // Each SelectionChanged records the item selected at that moment, so the list
                // holds both the order and the number of changes.
                gallery.SelectionChanged += delegate { selected.Add(gallery.SelectedItem); };

                Mouse.Click(GalleryButton(gallery, items[1]));
                // The drop-down shows every item; a choice there is the gallery's choice.
                gallery.ShowDropDown();
                Control dropped = null;
                // The drop-down is another open form, so every open form except the test's own is
                // searched for a button of items[4].
                foreach (Form f in Application.OpenForms)
                    if (f != form && dropped == null)
                        dropped = GalleryButton(f, items[4]);
                Mouse.Click(dropped);

                // Exactly two changes, in click order: one from the gallery and one from its
                // drop-down.
                Assert.Equal(new RibbonGalleryItem[] { items[1], items[4] }, selected.ToArray());
                // Choosing in the drop-down hides its form.
                Assert.False(dropped.FindForm().Visible);
            }
        }

        [Fact]
        public void ComboBoxTakesTheItemChosenInItsList()
        {
            LicenceDialogs.CloseWhenShown();
            using (Form form = new Form())
            {
                RibbonComboBox combo = new RibbonComboBox();
                combo.Items.AddRange(new object[] { "Blue", "Black", "Silver" });
                form.Controls.Add(combo);
                form.Show();
                int changes = 0;
                combo.SelectedIndexChanged += delegate { changes++; };

                combo.ShowDropDown();
                ListBox list = null;
                // Searches two levels deep in each open form for a ListBox; the last one found is
                // kept.
                foreach (Form f in Application.OpenForms)
                    foreach (Control c in f.Controls)
                        foreach (Control inner in c.Controls)
                            if (inner is ListBox)
                                list = (ListBox)inner;
                // The mouse-up lands at x 5, two pixels below the top of item 2's rectangle, so it
                // hits "Silver" at index 2.
                Ui.Raise(list, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, list.GetItemRectangle(2).Top + 2, 0));

                Assert.Equal(2, combo.SelectedIndex);
                Assert.Equal("Silver", combo.Text);
                // The count must be exactly 1: the pick raises SelectedIndexChanged once, not
                // twice.
                Assert.Equal(1, changes);
            }
        }

        [Fact]
        public void FormattedTextKeepsItsMarksApartFromTheTextAndTakesTypedCharacters()
        {
            LicenceDialogs.CloseWhenShown();
            using (FormattedTextBox box = new FormattedTextBox())
            {
                // The assertions show the marks at work: "#B+" and "#B-" vanish from Text and "##"
                // gives one '#', so "a #B+bold#B- ##1" reads "a bold #1", while TextFormatted
                // keeps the marks.
                box.TextFormatted = "a #B+bold#B- ##1";
                Assert.Equal("a bold #1", box.Text);
                Assert.Equal("a #B+bold#B- ##1", box.TextFormatted);

                Ui.Raise(box, "OnKeyPress", new KeyPressEventArgs('X'));
                // The typed 'X' ends up at position 0 of a box that has no other input.
                Assert.Equal("Xa bold #1", box.Text);
            }
        }

        [Fact]
        public void FormattedTextCopyHoldsTheSameParagraphs()
        {
            LicenceDialogs.CloseWhenShown();
            using (FormattedTextBox box = new FormattedTextBox())
            {
                // The text holds two lines separated by '\n', and the clone must match the
                // original in both Size and Length.
                box.TextFormatted = "one #B+two#B-\nthree";
                ObriRex.ActionSet.RibbonUI.Helpers.EntireText copy =
                    (ObriRex.ActionSet.RibbonUI.Helpers.EntireText)box.TextObject.Clone();
                Assert.Equal(box.TextObject.Size, copy.Size);
                Assert.Equal(box.TextObject.Length, copy.Length);
            }
        }

        [Fact]
        public void AlertSlidesOpenAndClosesUnlessClosingIsCancelled()
        {
            LicenceDialogs.CloseWhenShown();
            using (Form form = new Form())
            {
                RibbonAlert alert = new RibbonAlert();
                // The height is read before the alert is shown; it is the full height the
                // slide-open has to reach.
                int fullHeight = alert.Height;
                alert.Visible = false;
                form.Controls.Add(alert);
                form.Show();
                bool refuse = true;
                int closed = 0;
                alert.AlertClosing += delegate(object sender, System.ComponentModel.CancelEventArgs e) { e.Cancel = refuse; };
                alert.AlertClosed += delegate { closed++; };

                alert.Show("Saved", RibbonClipArtSmallType.AddressBook);
                // Polls at most 200 times, 10 ms apart, pumping messages so the sliding can
                // progress.
                for (int i = 0; i < 200 && alert.Height != fullHeight; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Assert.Equal(fullHeight, alert.Height);
                Assert.True(alert.Visible);

                Control close = alert.Controls[0];
                // With refuse true, the AlertClosing handler cancels, so the first click leaves
                // the alert open and AlertClosed is not raised.
                Mouse.Click(close);
                Assert.True(alert.Visible);
                refuse = false;
                Mouse.Click(close);
                Assert.False(alert.Visible);
                Assert.Equal(1, closed);
            }
        }
    }
}
