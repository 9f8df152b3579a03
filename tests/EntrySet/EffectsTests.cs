/*
 * Checks screen tips shown by ScreenTipControl and by FlagBox. A tip is looked up as the first
 * visible ScreenTipCtrlImpl on any open form whose Text equals the description, so a null result
 * means the tip is hidden or gone. Window gives a 300 x 200 form at the screen origin, so screen
 * positions are predictable.
 */
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet.Controls;
using Tests.Common;
using Xunit;
using Button = ObriRex.EntrySet.Controls.Button;

namespace Tests.EntrySet
{
    public class EffectsTests
    {
        static Form Window()
        {
            Form form = new Form();
            // A manual start position lets the Bounds set below take effect instead of a place the
            // system chooses.
            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = new Rectangle(0, 0, 300, 200);
            return form;
        }

        static ScreenTipCtrlImpl Tip(string description)
        {
            // Each test finds its tip by the description string it gave, which the tip control is
            // expected to carry as its Text.
            return Ui.Find<ScreenTipCtrlImpl>(tip => tip.Text == description);
        }

        [Fact]
        public void ScreenTipShowsBelowItsControlUntilHiddenOrTimedOut()
        {
            LicenceDialogs.CloseWhenShown();
            using (Form form = Window())
            using (ScreenTipControl tip = new ScreenTipControl())
            {
                Button save = new Button();
                save.Location = new Point(20, 30);
                form.Controls.Add(save);
                form.Show();
                tip.ScreenTip.Text = "Save";
                tip.ScreenTip.Description = "Stores the record";

                // The last argument is the display time in milliseconds; 10000 keeps the tip up
                // for the checks below.
                tip.ShowUp(save, false, 10000);
                ScreenTipCtrlImpl shown = Tip("Stores the record");
                Assert.NotNull(shown);
                // The tip's form is expected one pixel right of the button's left edge and two
                // pixels below its bottom, in screen coordinates.
                Assert.Equal(save.PointToScreen(new Point(1, save.Height + 2)), shown.FindForm().Location);
                tip.Hide();
                Assert.Null(Tip("Stores the record"));

                // Shown again, it hides itself when its time is up.
                tip.ShowUp(save, false, 300);
                Assert.NotNull(Tip("Stores the record"));
                // With a display time of 300 ms, the tip must be gone within the 3 second wait.
                Assert.True(Ui.Until(() => Tip("Stores the record") == null, 3000));
            }
        }

        [Fact]
        public void FlagBoxShowsItsScreenTipWhileThePointerRestsOnIt()
        {
            LicenceDialogs.CloseWhenShown();
            using (Form form = Window())
            {
                FlagBox flag = new FlagBox();
                form.Controls.Add(flag);
                form.Show();
                flag.ScreenTip.Description = "Invoice overdue";

                // An inactive tip is not shown.
                Ui.Raise(flag, "OnMouseEnter", System.EventArgs.Empty);
                // Until returns false after 1.8 seconds without finding the tip, which shows that
                // hovering never brings up an inactive tip.
                Assert.False(Ui.Until(() => Tip("Invoice overdue") != null, 1800));
                Ui.Raise(flag, "OnMouseLeave", System.EventArgs.Empty);

                // Once Active is set, the same hover shows the tip within 3 seconds, and leaving
                // hides it at once.
                flag.ScreenTip.Active = true;
                Ui.Raise(flag, "OnMouseEnter", System.EventArgs.Empty);
                Assert.True(Ui.Until(() => Tip("Invoice overdue") != null, 3000));
                Ui.Raise(flag, "OnMouseLeave", System.EventArgs.Empty);
                Assert.Null(Tip("Invoice overdue"));
            }
        }
    }
}
