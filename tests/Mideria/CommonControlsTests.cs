/*
 * Checks two shared controls through their public surface. The chevron test clicks the inner
 * button and records the state that its event handler sees. The label test sets each Style value
 * and reads back the font size and colour that the style applies.
 */
using System.Drawing;
using System.Windows.Forms;
using Mideria.Common.Controls;
using Xunit;

namespace Tests.Mideria
{
    public class CommonControlsTests
    {
        [Fact]
        public void ChevronFlipsItsStateBeforeTellingListeners()
        {
            using (Form form = new Form())
            {
                ChevronControl chevron = new ChevronControl();
                form.Controls.Add(chevron);
                form.Show();
                // The handler overwrites this value on each event, so the assertions show what the
                // control's State was while its event ran.
                ChevronControl.ChevronState seen = chevron.State;
                // Reading State from the sender inside the handler proves that the state already
                // flipped before listeners were told.
                chevron.ChevronPressed += delegate(object sender, System.EventArgs e) { seen = ((ChevronControl)sender).State; };
                Button button = (Button)chevron.Controls.Find("ChevronButton", true)[0];

                button.PerformClick();
                // From the initial state, one click gives Up and a second gives Down.
                Assert.Equal(ChevronControl.ChevronState.Up, seen);
                button.PerformClick();
                Assert.Equal(ChevronControl.ChevronState.Down, seen);
            }
        }

        [Fact]
        public void AntiAliasLabelStyleSetsFontAndColour()
        {
            using (AntiAliasLabel label = new AntiAliasLabel())
            {
                label.Style = AntiAliasLabel.AntiAliasLabelStyle.Heading;
                // One Style assignment sets both values: Heading gives 14-point dark blue, and
                // Normal gives 9-point black.
                Assert.Equal(14f, label.Font.Size);
                Assert.Equal(Color.DarkBlue, label.ForeColor);
                label.Style = AntiAliasLabel.AntiAliasLabelStyle.Normal;
                Assert.Equal(9f, label.Font.Size);
                Assert.Equal(Color.Black, label.ForeColor);
            }
        }
    }
}
