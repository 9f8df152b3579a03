/*
 * Exercises the EntrySet controls as a user would: each test calls LicenceDialogs.CloseWhenShown
 * before creating controls, builds a control (often on a shown Form so handles and popups exist),
 * drives it through Ui.Raise on its handlers or through reflection, and then asserts on values,
 * layout or pixels. Popups, menus and tooltips open in windows of their own, so they are found
 * through Ui.Find or Application.OpenForms. Where a control opens a menu or a tooltip inside a
 * raised handler, a WinForms Timer started beforehand acts on it while messages are pumped during
 * that call. PressDelete, Press and Ink are shared helpers for a Delete key, a mouse press seen by
 * the message filter, and a comparison of rendered text.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Controls;
using ObriRex.EntrySet.Controls.ComboBoxInternal;
using ObriRex.EntrySet.Design;
using Tests.Common;
using Xunit;
using Button = ObriRex.EntrySet.Controls.Button;
using CheckBox = ObriRex.EntrySet.Controls.CheckBox;
using Label = ObriRex.EntrySet.Controls.Label;
using RadioButton = ObriRex.EntrySet.Controls.RadioButton;
using TabControl = ObriRex.EntrySet.Controls.TabControl;
using TabPage = ObriRex.EntrySet.Controls.TabPage;

namespace Tests.EntrySet
{
    public class ControlsTests
    {
        [Fact]
        public void AutoSizedLabelFitsItsText()
        {
            // Must come before the first control is created, so any licence dialog that the
            // control opens is closed by the timer instead of blocking the test.
            LicenceDialogs.CloseWhenShown();
            using (Label label = new Label())
            {
                label.AutoSize = true;
                label.Text = "Customer name";
                SizeF text;
                // The text is measured on the label's own window handle with the label's style
                // font, so the expected size uses the same metrics as the control.
                using (Graphics g = Graphics.FromHwnd(label.Handle))
                    text = g.MeasureString(label.Text, label.Style.Font);
                // Auto size truncates the measured size and pads it by 5 pixels across and 6 down:
                // a measurement of 97.6 x 13.8 expects 102 x 19.
                Assert.Equal(new Size((int)text.Width + 5, (int)text.Height + 6), label.Size);

                // An underline needs two more pixels below the text.
                label.Underline = true;
                // With the underline the padding below grows from 6 to 8, so the same 13.8 height
                // gives 21; the width is not checked again.
                Assert.Equal((int)text.Height + 8, label.Height);
            }
        }

        [Fact]
        public void AppliedLabelStyleKeepsTheStyleOfItsFont()
        {
            LabelStyle style = new LabelStyle();
            style.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold | FontStyle.Italic);
            LabelStyle copy = new LabelStyle();
            // ApplyStyle copies from style into copy; the asserts check that the copied font keeps
            // both Bold and Italic and the 10 point size, not only the family.
            copy.ApplyStyle(style);
            Assert.Equal(FontStyle.Bold | FontStyle.Italic, copy.Font.Style);
            Assert.Equal(10f, copy.Font.Size);
        }

        [Fact]
        public void StickyLabelWrapsItsHolderAndMovesWithIt()
        {
            LicenceDialogs.CloseWhenShown();
            using (Form form = new Form())
            {
                EditBox box = new EditBox();
                Label label = new Label();
                label.Text = "Name";
                form.Controls.Add(box);
                // The sticky label is set up between BeginInit and EndInit, as a designer writes
                // it; the layout asserted below is what stands after EndInit.
                box.BeginInit();
                box.Bounds = new Rectangle(100, 50, 80, 20);
                box.StickyLabel.AutoSize = false;
                // With AutoSize off, Size is a fixed text room in pixels, which the asserts show
                // lies to the left of the holder.
                box.StickyLabel.Size = 60;
                box.StickyLabel.LabelControl = label;
                box.EndInit();

                // The label takes the holder's parent and spans its text room and the holder.
                Assert.Same(form, label.Parent);
                // Worked: the box at x 100 with 60 pixels of room puts the label at 100 - 60 = 40,
                // and its width 60 + 80 = 140 covers the room and the box; top and height follow
                // the box.
                Assert.Equal(new Rectangle(40, 50, 140, box.Height), label.Bounds);

                box.Left = 120;
                // The 60 pixel offset is kept: the box at 120 puts the label at 120 - 60 = 60.
                Assert.Equal(60, label.Left);
                // Moving the label drags the holder along.
                label.Left = 10;
                // In the other direction the same offset holds: the label at 10 gives the box 10 +
                // 60 = 70.
                Assert.Equal(70, box.Left);
            }
        }

        [Fact]
        public void RadioButtonsShareOneCheckAndCheckBoxesStandApart()
        {
            LicenceDialogs.CloseWhenShown();
            using (Panel panel = new Panel())
            {
                RadioButton cash = new RadioButton();
                RadioButton card = new RadioButton();
                CheckBox receipt = new CheckBox();
                TextBox cardNumber = new TextBox();
                panel.Controls.AddRange(new Control[] { cash, card, receipt, cardNumber });
                // EnableControl ties cardNumber's Enabled to card's check, as the asserts show for
                // both states.
                card.EnableControl = cardNumber;

                cash.Checked = true;
                // A left mouse release is what checks a radio button here; the raise calls the
                // handler directly, so no shown window or focus is needed.
                Ui.Raise(card, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.False(cash.Checked);
                Assert.True(card.Checked && cardNumber.Enabled);

                // A click toggles a check box and leaves the radio buttons alone.
                Ui.Raise(receipt, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Equal(CheckState.Checked, receipt.CheckState);
                Assert.True(card.Checked);
                // Space released on the check box toggles it back, as a second click would.
                Ui.Raise(receipt, "OnKeyUp", new KeyEventArgs(Keys.Space));
                Assert.False(receipt.Checked);
                // Read-only, the check box ignores the click that follows.
                receipt.ReadOnly = true;
                Ui.Raise(receipt, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.False(receipt.Checked);

                // A form's initialization ends without a checked check box clearing its siblings.
                receipt.Checked = true;
                // EndInit with receipt checked must leave card alone, since a check box is not
                // part of the radio group.
                receipt.EndInit();
                Assert.True(card.Checked);

                cash.Checked = true;
                // Checking cash clears card, and through EnableControl disables cardNumber, while
                // the check box keeps its state.
                Assert.False(card.Checked || cardNumber.Enabled);
                Assert.True(receipt.Checked);

                // A check leaves the buttons of a nested group alone. A compare value checks only
                // through Value, which matches by content.
                Panel group = new Panel();
                RadioButton post = new RadioButton();
                group.Controls.Add(post);
                panel.Controls.Add(group);
                // post sits in a nested Panel, so it belongs to another group and stays checked
                // when card is checked below.
                post.Checked = true;
                card.ValueForCheck = "card";
                // ValueForCheck alone checks nothing. The Value set next is a new string instance
                // with the same characters, distinct from the literal, so the check proves that
                // the match is by content and not by reference.
                Assert.False(card.Checked);
                card.Value = new string("card".ToCharArray());
                Assert.True(card.Checked && post.Checked && !cash.Checked);
            }
        }

        [Fact]
        public void ButtonClicksFromKeysAndGivesItsDialogResult()
        {
            LicenceDialogs.CloseWhenShown();
            using (Form form = new Form())
            {
                Button ok = new Button();
                ok.DialogResult = DialogResult.OK;
                form.Controls.Add(ok);
                int clicks = 0;
                ok.Click += delegate { clicks++; };

                Ui.Raise(ok, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Ui.Raise(ok, "OnKeyDown", new KeyEventArgs(Keys.Space));
                Ui.Raise(ok, "OnKeyDown", new KeyEventArgs(Keys.Enter | Keys.Shift));
                // Enter and Space each click once; Enter with Shift is not taken as a click, so
                // the count is 2.
                Assert.Equal(2, clicks);
                // The button hands its DialogResult to the form that holds it.
                Assert.Equal(DialogResult.OK, form.DialogResult);

                // Off a form the click still runs.
                using (Button loose = new Button())
                {
                    loose.DialogResult = DialogResult.Cancel;
                    // With no form to take the DialogResult, this passes as long as the raise does
                    // not throw.
                    Ui.Raise(loose, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                }
            }
        }

        [Fact]
        public void TabControlShowsTheSelectedPageBelowTheHeaders()
        {
            LicenceDialogs.CloseWhenShown();
            TabPage general = new TabPage();
            TabPage account = new TabPage();
            TabPage hidden = new TabPage();
            hidden.Enabled = false;
            using (TabControl tabs = new TabControl())
            {
                tabs.Size = new Size(300, 200);
                tabs.Pages.AddRange(new TabPage[] { general, account, hidden });

                tabs.SelectedIndex = 1;
                // Selecting a page makes it a child of the tab control.
                Assert.Same(tabs, account.Parent);
                // Worked: a 300 x 200 control places the page at x 1, y 22, 300 - 2 = 298 wide and
                // 200 - 22 - 1 = 177 high, leaving one pixel of border at the sides and bottom and
                // 22 pixels for the headers.
                Assert.Equal(new Rectangle(1, 22, 298, 177), account.Bounds);

                tabs.SelectedIndex = 0;
                // Selecting general again brings it to child index 0, ahead of account.
                Assert.Equal(0, tabs.Controls.GetChildIndex(general));
                Assert.Equal(1, tabs.Controls.GetChildIndex(account));

                // A disabled page or an index past the pages is not selected.
                tabs.SelectedIndex = 2;
                tabs.SelectedIndex = 3;
                // Both rejected assignments leave the index at 0.
                Assert.Equal(0, tabs.SelectedIndex);
                Assert.Null(hidden.Parent);
            }
            // hidden never became a child of tabs (its Parent stayed null), so the test disposes
            // it itself.
            hidden.Dispose();

            // A page without a style paints the plain background.
            using (TabPage loose = new TabPage())
            using (Bitmap sheet = new Bitmap(20, 20))
            using (Graphics g = Graphics.FromImage(sheet))
            {
                // Style is set to null explicitly so that painting takes the path for a page
                // without a style.
                loose.Style = null;
                Ui.Raise(loose, "OnPaintBackground", new PaintEventArgs(g, new Rectangle(0, 0, 20, 20)));
                // Sampled at the centre of the 20 x 20 sheet that the page's handler painted.
                Assert.Equal(SystemColors.Control.ToArgb(), sheet.GetPixel(10, 10).ToArgb());
            }
        }

        [Fact]
        public void DatePickerTakesTypedDatesThroughItsInputMask()
        {
            LicenceDialogs.CloseWhenShown();
            using (DatePicker picker = new DatePicker())
            {
                // Each 0 in this mask takes one digit, and the slashes are fixed.
                picker.InputFormat = "00/00/0000";
                picker.Value = new DateTime(2024, 3, 5);
                // 5 March shows as day, month and year under this mask.
                Assert.Equal("05/03/2024", picker.Text);
                int selected = 0;
                picker.DateSelected += delegate { selected++; };

                // Keys overwrite the digits one by one and jump the separators.
                TextBox box = picker.Controls.OfType<TextBox>().First();
                // Selecting the first character puts the typing at the first digit slot, where
                // each key overwrites.
                box.Select(0, 1);
                foreach (char key in "24x122023")
                    Ui.Raise(box, "OnKeyPress", new KeyPressEventArgs(key));
                // Trace over 05/03/2024: 2 over 0 and 4 over 5 change the day; x is no digit and
                // is dropped; 1 over 0 and 2 over 3 change the month; 2, 0 and 2 equal the year
                // digits and 3 replaces 4. That is five changing keys and the text 24/12/2023.
                Assert.Equal("24/12/2023", picker.Text);
                Assert.Equal(new DateTime(2023, 12, 24), picker.Value);
                // One for each key that changed the text (a digit typed over itself changes nothing).
                Assert.Equal(5, selected);

                picker.CustomFormat = "MM/dd/yyyy";
                // CustomFormat redisplays the same value with the month first.
                Assert.Equal("12/24/2023", picker.Text);
            }
        }

        static void PressDelete(Control control)
        {
            // ProcessCmdKey is not public, so it is called through reflection on the control's
            // type with a default Message and Keys.Delete; the asserts look only at the value
            // afterwards.
            Message msg = new Message();
            control.GetType().GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { msg, Keys.Delete });
        }

        [Fact]
        public void DatePickerKeepsTheDateOfATimeClearsOnFocusAndHoldsWhenReadOnly()
        {
            LicenceDialogs.CloseWhenShown();
            using (Form form = new Form())
            {
                DatePicker picker = new DatePicker();
                form.Controls.Add(picker);
                // The form is shown so that the picker has a window and a parent for its popups.
                form.Show();
                // Time format shows only the time, yet the value read back keeps the date 2
                // January 2020.
                picker.Format = DateTimePickerFormat.Time;
                DateTime meeting = new DateTime(2020, 1, 2, 10, 30, 0);
                picker.Value = meeting;
                Assert.Equal(meeting, picker.Value);

                // DeleteAllRestore empties the box on focus and gives the text back on leaving.
                string time = picker.Text;
                picker.FocusBehavior = ObriRex.EntrySet.FocusBehavior.DeleteAllRestore;
                TextBox box = picker.Controls.OfType<TextBox>().First();
                // Focus is raised on the inner text box, which is where the picker's text lives.
                Ui.Raise(box, "OnGotFocus", EventArgs.Empty);
                Assert.Equal(string.Empty, picker.Text);
                Ui.Raise(box, "OnLostFocus", EventArgs.Empty);
                Assert.Equal(time, picker.Text);

                // Read-only, Delete keeps the value and the drop-down stays shut.
                picker.ReadOnly = true;
                // Delete on a read-only picker leaves the full date and time.
                PressDelete(picker);
                Assert.Equal(meeting, picker.Value);
                Ui.Raise(picker.Controls.OfType<ComboBoxButton>().First(), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                // A calendar that did open would sit in a popup whose top-level control is not
                // form; finding none shows that the drop-down stayed shut.
                Assert.Null(Ui.Find<MonthCalendar>(c => c.TopLevelControl != form));
            }
        }

        /// <summary>
        /// A mouse press as the popups hear it from the application's message filter.
        /// </summary>
        static void Press(Control target)
        {
            // OnMouseButtonMessage is not public, so it is called by reflection on the shared
            // WindowsEvents.Instance, with a message built for the target's handle.
            typeof(WindowsEvents).GetMethod("OnMouseButtonMessage", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(WindowsEvents.Instance, new object[] { Message.Create(target.Handle, 0x0201, IntPtr.Zero, IntPtr.Zero) });
        }

        [Fact]
        public void DatePickerDropDownShowsTheMonthAndClosesOnAPressOutside()
        {
            LicenceDialogs.CloseWhenShown();
            using (Form form = new Form())
            {
                DatePicker picker = new DatePicker();
                form.Controls.Add(picker);
                form.Show();
                // The drop-down opens through a mouse press on its button, as a user's press would
                // open it.
                Ui.Raise(picker.Controls.OfType<ComboBoxButton>().First(), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

                // The default theme's popup is as large as the month it shows.
                MonthCalendar calendar = Ui.Find<MonthCalendar>(c => true);
                // calendar.Parent is the popup that holds it, and it is expected to be taller than
                // one month.
                Assert.True(calendar.Parent.Height > calendar.SingleMonthSize.Height);
                Press(calendar);
                // A press on the calendar itself keeps the popup open.
                Assert.Same(calendar, Ui.Find<MonthCalendar>(c => true));
                Press(form);
                // A press on the form, outside the popup, closes it.
                Assert.Null(Ui.Find<MonthCalendar>(c => true));

                // A date picked in the calendar shows in the picker's format; DateSelected already sees it.
                picker.Format = DateTimePickerFormat.Short;
                DateTime seen = DateTime.MinValue;
                picker.DateSelected += delegate { seen = picker.Value; };
                Ui.Raise(picker.Controls.OfType<ComboBoxButton>().First(), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                calendar = Ui.Find<MonthCalendar>(c => true);
                DateTime picked = new DateTime(2024, 3, 5);
                // SetDate followed by OnDateSelected acts as the user's pick in the calendar.
                calendar.SetDate(picked);
                Ui.Raise(calendar, "OnDateSelected", new DateRangeEventArgs(picked, picked));
                // picked.ToString("d") is the current culture's short date, which is what the
                // Short format shows.
                Assert.Equal(picked.ToString("d"), picker.Text);
                // seen is captured inside DateSelected, so the picker already held the new value
                // when the event ran.
                Assert.Equal(picked, seen);
            }
        }

        static string Ink(Image image)
        {
            // The pixels are read row by row: index i maps to x = i % width and y = i / width, so
            // on an image 4 pixels wide index 6 is (2, 1). A pixel darker than 0.5 brightness
            // gives 1, any other gives 0, so the string changes when the drawn text changes.
            Bitmap bitmap = (Bitmap)image;
            return string.Concat(Enumerable.Range(0, bitmap.Width * bitmap.Height)
                .Select(i => bitmap.GetPixel(i % bitmap.Width, i / bitmap.Width).GetBrightness() < 0.5f ? '1' : '0'));
        }

        [Fact]
        public void DatePickerShowsItsTextAfterAChange()
        {
            LicenceDialogs.CloseWhenShown();
            using (Form form = new Form())
            {
                // A plain text box comes first on the form, and the picker is set 40 pixels lower
                // so the two do not overlap.
                form.Controls.Add(new System.Windows.Forms.TextBox());
                DatePicker picker = new DatePicker();
                picker.Top = 40;
                picker.Value = new DateTime(2024, 3, 5);
                form.Controls.Add(picker);
                form.Show();
                // The picture box inside the picker's text box holds the rendered text that is
                // compared.
                PictureBox shown = picker.Controls.OfType<TextBox>().First().Controls.OfType<PictureBox>().First();
                // The condition is never true, so Until only pumps messages for about 300 ms and
                // returns false, which gives the control time to redraw.
                Ui.Until(() => false, 300);
                string before = Ink(shown.Image);

                picker.Value = new DateTime(2025, 7, 9);
                Ui.Until(() => false, 300);
                Assert.NotEqual(before, Ink(shown.Image));
                // Besides differing from before, the new image must hold dark pixels, so an empty
                // image fails.
                Assert.Contains('1', Ink(shown.Image));
            }
        }

        [Fact]
        public void ColorPickerTakesTheColourPickedInItsDropDown()
        {
            LicenceDialogs.CloseWhenShown();
            using (Form form = new Form())
            {
                ColorPicker picker = new ColorPicker();
                form.Controls.Add(picker);
                form.Show();
                picker.Value = Color.FromArgb(10, 20, 30);
                // A colour with no name shows its red, green and blue parts separated by
                // semicolons.
                Assert.Equal("10; 20; 30", picker.Text);
                int changes = 0;
                picker.ValueChanged += delegate { changes++; };

                // Alt+Down opens the drop-down editor, which is then found by type because it
                // lives in another window.
                Ui.Raise(picker, "OnKeyDown", new KeyEventArgs(Keys.Alt | Keys.Down));
                ColorUIEditorCtrl editor = Ui.Find<ColorUIEditorCtrl>(c => true);
                Assert.NotNull(editor);
                // The palette's fourth row, third cell is blue.
                ColorUIEditorPaletteCtrl palette = editor.Controls.OfType<ColorUIEditorPaletteCtrl>().First();
                // The release at (45, 63) lands on that palette cell.
                Ui.Raise(palette, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 45, 63, 0));
                // The choice is committed through the editor's OK button.
                editor.Controls.OfType<System.Windows.Forms.Button>().First(b => b.Text == "OK").PerformClick();

                Assert.Equal(Color.Blue, picker.Value);
                // A named colour shows by its name instead of its parts.
                Assert.Equal("Blue", picker.Text);
                // The whole pick raises ValueChanged once, and the editor is closed afterwards.
                Assert.Equal(1, changes);
                Assert.Null(Ui.Find<ColorUIEditorCtrl>(c => true));

                // A read-only picker neither opens nor clears on Delete.
                picker.ReadOnly = true;
                Ui.Raise(picker, "OnKeyDown", new KeyEventArgs(Keys.Alt | Keys.Down));
                Assert.Null(Ui.Find<ColorUIEditorCtrl>(c => true));
                PressDelete(picker);
                Assert.Equal(Color.Blue, picker.Value);
            }
        }

        [Fact]
        public void MarkRaisesItsEventsAndShowsItsTooltipUnderThePointer()
        {
            LicenceDialogs.CloseWhenShown();
            using (Form form = new Form())
            {
                SpinEditBox spin = new SpinEditBox();
                spin.Location = new Point(40, 60);
                form.Controls.Add(spin);
                form.Show();
                spin.LeftMark.Tooltip = "Required";
                // The enter handler cancels only when entered becomes 1, so the first hover shows
                // no tooltip and later hovers do.
                int entered = 0, left = 0;
                spin.LeftMarkMouseEnter += delegate(object sender, System.ComponentModel.CancelEventArgs e) { entered++; e.Cancel = entered == 1; };
                spin.LeftMarkMouseLeave += delegate { left++; };

                // A hidden mark has no hover area.
                Ui.Raise(spin, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 2, 5, 0));
                Assert.Equal(0, entered);
                spin.LeftMark.Visible = true;
                // Trace: (2, 5) enters the mark, (3, 6) is still inside and raises nothing, and
                // (30, 6) is outside and raises one leave.
                Ui.Raise(spin, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 2, 5, 0));
                Ui.Raise(spin, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 3, 6, 0));
                Ui.Raise(spin, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 30, 6, 0));
                Assert.Equal(1, entered);
                Assert.Equal(1, left);

                // Not cancelled, the tooltip stands above the control for its five seconds.
                Rectangle tip = Rectangle.Empty;
                // A WinForms timer ticks only while this thread pumps messages, so tip can be set
                // only while the mouse move below is still running with the tooltip open.
                Timer look = new Timer();
                look.Interval = 200;
                look.Tick += delegate
                {
                    look.Stop();
                    foreach (Form f in Application.OpenForms)
                        if (f != form && f.Visible && f.TopMost)
                            tip = f.Bounds;
                };
                look.Start();
                // This second enter is not cancelled, so the tooltip opens.
                Ui.Raise(spin, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 2, 5, 0));
                Point corner = form.PointToScreen(spin.Location);
                // Expected top-left: the control's screen corner, raised by the font height plus 8
                // pixels.
                Assert.Equal(new Point(corner.X, corner.Y - spin.Style.Font.Height - 8), tip.Location);
                // The enter count reaches 2, and once the move returns no top-most form besides
                // the test's own remains.
                Assert.Equal(2, entered);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f != form && f.Visible && f.TopMost);
            }
        }

        [Fact]
        public void CommandButtonRunsTheCommandChosenFromItsMenuAndRepeatsIt()
        {
            LicenceDialogs.CloseWhenShown();
            using (Form form = new Form())
            {
                // A width of 120 fixes the hit areas: the press at Width - 5 = 115 hits the arrow
                // strip, and the press at x 5 hits the caption.
                CommandButton command = new CommandButton();
                command.Width = 120;
                command.Items.Add(new CommandButtonItem("Print"));
                command.Items.Add(new CommandButtonItem("Export"));
                form.Controls.Add(command);
                form.Show();
                System.Collections.Generic.List<string> run = new System.Collections.Generic.List<string>();
                command.CommandClick += delegate(object sender, CommandItemEventArgs e) { run.Add(e.CommandButtonItem.Text); };

                // A click on the arrow strip opens the menu; the user picks its second row.
                Timer pick = new Timer();
                // The timer is started before the click because the menu must be answered while
                // the click is still running; it retries every 100 ms until a visible top-most
                // form appears, then stops.
                pick.Interval = 100;
                pick.Tick += delegate
                {
                    Form menu = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible && f.TopMost);
                    if (menu == null)
                        return;
                    pick.Stop();
                    // y 30 falls in the menu's second row, Export; the move highlights it and the
                    // release chooses it.
                    Ui.Raise(menu, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 10, 30, 0));
                    Ui.Raise(menu, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 10, 30, 0));
                };
                pick.Start();
                Ui.Raise(command, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, command.Width - 5, 5, 0));
                Ui.Raise(command, "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { "Export" }, run);
                // The chosen command becomes the button's caption.
                Assert.Equal("Export", command.Text);

                // A click on the caption repeats the last command.
                Ui.Raise(command, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Ui.Raise(command, "OnClick", EventArgs.Empty);
                // The press on the caption runs Export again without opening the menu.
                Assert.Equal(new[] { "Export", "Export" }, run);
            }
        }
    }
}
