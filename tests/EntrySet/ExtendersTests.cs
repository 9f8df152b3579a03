/*
 * Checks NotifyTipWindow. A window built without a title and text throws on Notify. A window built
 * with both appears at the bottom right of the virtual screen and fades in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet.Extenders.NotifyWindow;
using Tests.Common;
using Xunit;

namespace Tests.EntrySet
{
    public class ExtendersTests
    {
        [Fact]
        public void NotifyWindowFadesInAtTheBottomRightOfTheScreen()
        {
            LicenceDialogs.CloseWhenShown();
            using (NotifyTipWindow empty = new NotifyTipWindow())
                Assert.Throws<Exception>(() => empty.Notify());

            using (NotifyTipWindow notice = new NotifyTipWindow("Backup", "The backup has finished."))
            {
                notice.Notify();
                Rectangle screen = SystemInformation.VirtualScreen;
                Assert.True(notice.Visible);
                // The expected bounds are 330 x 75, placed 11 pixels from the right and 4 pixels
                // from the bottom of the virtual screen's size.
                Assert.Equal(new Rectangle(screen.Width - 330 - 11, screen.Height - 75 - 4, 330, 75), notice.Bounds);
                // Opacity starts below 0.5 and must pass 0.85 within 3 seconds while messages are
                // pumped.
                Assert.True(notice.Opacity < 0.5);
                Assert.True(Ui.Until(() => notice.Opacity > 0.85, 3000));
                notice.Close();
            }
        }
    }
}
