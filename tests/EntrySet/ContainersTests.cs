/*
 * Checks three entry-set containers. Divider swaps its size when its orientation changes.
 * SlidePanel starts collapsed and opens when the pointer enters, unless an Expanding handler
 * cancels it. TaskPanel's height grows with its items and folds down to the caption on a click.
 * Pointer input is simulated with Ui.Raise, which calls the protected OnMouse handlers through
 * reflection. TaskPanel's fold takes time, so Ui.Until pumps messages until the Expanded flag
 * changes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet.Controls;
using Tests.Common;
using Xunit;

namespace Tests.EntrySet
{
    public class ContainersTests
    {
        [Fact]
        public void DividerTurnsItsLongSideWithItsOrientation()
        {
            LicenceDialogs.CloseWhenShown();
            using (Divider divider = new Divider())
            {
                divider.Width = 120;
                divider.Orientation = DividerOrientation.Vertical;
                // The thickness is the style's Size plus 2, and the 120 given as Width becomes the
                // height once vertical; for example, a style size of 4 gives 6 x 120.
                Assert.Equal(new Size(divider.Style.Size + 2, 120), divider.Size);
                divider.Orientation = DividerOrientation.Horizontal;
                // Turning back to horizontal swaps the two sides again, so 120 is the width once
                // more.
                Assert.Equal(new Size(120, divider.Style.Size + 2), divider.Size);
            }
        }

        [Fact]
        public void SlidePanelStartsCollapsedAndSlidesOpenUnderThePointer()
        {
            LicenceDialogs.CloseWhenShown();
            using (Form form = new Form())
            {
                SlidePanel panel = new SlidePanel();
                TextBox search = new TextBox();
                panel.Controls.Add(search);
                form.Controls.Add(panel);
                // Width and MaxSize are set inside a BeginInit/EndInit pair, yet after Show the
                // width is expected to be the collapsed one, the header font's height, not the 150
                // given here.
                panel.BeginInit();
                panel.Width = 150;
                panel.MaxSize = 150;
                panel.EndInit();
                form.Show();
                Assert.Equal(panel.Style.HeaderStyle.Font.Height, panel.Width);
                Assert.False(panel.Expanded || search.Visible);

                // A handler may keep it shut; otherwise the pointer opens it to its full width.
                CancelEventHandler refuse = delegate(object sender, CancelEventArgs e) { e.Cancel = true; };
                // The handler sets Cancel, so the first simulated enter leaves the panel
                // collapsed.
                panel.Expanding += refuse;
                Ui.Raise(panel, "OnMouseEnter", System.EventArgs.Empty);
                Assert.False(panel.Expanded);
                // The handler is removed before the second enter, so that enter opens the panel
                // and raises Expand exactly once.
                panel.Expanding -= refuse;
                int expanded = 0;
                panel.Expand += delegate { expanded++; };
                Ui.Raise(panel, "OnMouseEnter", System.EventArgs.Empty);
                // The opened panel is expected to reach 150, the MaxSize set above.
                Assert.Equal(150, panel.Width);
                Assert.True(panel.Expanded && search.Visible);
                Assert.Equal(1, expanded);

                // Closing from code puts the width back to MinSize and hides the child text box.
                panel.Expanded = false;
                Assert.Equal(panel.MinSize, panel.Width);
                Assert.False(search.Visible);
            }
        }

        [Fact]
        public void TaskPanelFitsItsItemsAndFoldsFromItsCaption()
        {
            LicenceDialogs.CloseWhenShown();
            using (Form form = new Form())
            {
                TaskPanel panel = new TaskPanel();
                form.Controls.Add(panel);
                form.Show();
                int clicks = 0;
                panel.MouseUp += delegate { clicks++; };
                // Heights are read with no items, one item and two items, and each must be greater
                // than the one before.
                int empty = panel.Height;
                panel.Items.Add(new TaskPanelItem(null, "Open", "Opens a record"));
                int oneItem = panel.Height;
                panel.Items.Add(new TaskPanelItem(null, "Print", "Prints the list"));
                int expanded = panel.Height;
                Assert.True(empty < oneItem && oneItem < expanded);

                // A click on the caption folds the panel down to it, and a second one opens it.
                Ui.Raise(panel, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0));
                // The fold after the simulated left click at 20, 20 is not immediate, so Until
                // pumps messages for up to 5 seconds until Expanded turns false.
                Assert.True(Ui.Until(() => !panel.Expanded, 5000));
                int caption = panel.Height;
                // Folded to its caption, the panel is shorter even than when it had no items.
                Assert.True(caption < empty);
                Ui.Raise(panel, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0));
                Assert.True(Ui.Until(() => panel.Expanded, 5000));
                Assert.Equal(expanded, panel.Height);
                // Both simulated clicks raise MouseUp, so the counter ends at 2.
                Assert.Equal(2, clicks);

                // Folding from code is expected to reach the same caption height as folding by
                // click.
                panel.Expanded = false;
                Assert.Equal(caption, panel.Height);

                // Opened from code after a fold from its caption, the panel shows its body again.
                panel.Expanded = true;
                Ui.Raise(panel, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0));
                Assert.True(Ui.Until(() => !panel.Expanded, 5000));
                panel.Expanded = true;
                // After opening from code, folding by click and opening from code again, the
                // panel's back colour is expected to be fully opaque, with alpha 255.
                Assert.Equal(255, panel.Style.PanelStyle.BackColor.A);
            }
        }
    }
}
