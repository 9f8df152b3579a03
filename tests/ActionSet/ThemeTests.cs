/*
 * Checks that setting RibbonThemeController.Theme replaces the skin of the shared VisualManager,
 * and with it the images, state fills and disabled colours the manager returns. The test then
 * restores the blue theme. The blue close image is read before the switch so the test can compare
 * object identity afterwards.
 */
using System.Drawing;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI;
using ObriRex.ActionSet.RibbonUI.Elements;
using Tests.Common;
using Xunit;

namespace Tests.ActionSet
{
    public class ThemeTests
    {
        [Fact]
        public void ThemeControllerSwitchesEveryControlToTheChosenSkin()
        {
            // Set up on this thread before any control is created, so the timer closes modal
            // licence dialogs instead of letting them block the test.
            LicenceDialogs.CloseWhenShown();
            RibbonThemeController controller = new RibbonThemeController();
            // Read while the blue skin is active, so NotSame below shows that the black skin hands
            // back a different image object.
            Image blueClose = VisualManager.Instance.GetImage(ImageTarget.CloseBtn);
            // Read once under the blue skin and discarded; the disabled colour is compared only
            // after the switch.
            VisualManager.Instance.GetColorDisabled(ColorTarget.FormFrame);
            try
            {
                // This assignment is what replaces VisualManager.Instance.Skin, and every check
                // below reads from that singleton.
                controller.Theme = RibbonTheme.Black;

                Assert.IsType<BlackRibbonSkin>(VisualManager.Instance.Skin);
                // The black skin reads its own image set ("#B#" names) and greys blue images
                // ("#Blue2Gray#" names).
                Image blackClose = VisualManager.Instance.GetImage(ImageTarget.CloseBtn);
                Assert.NotNull(blackClose);
                Assert.NotSame(blueClose, blackClose);
                // The default-state entry of the access tab fill is cast to ImageFrame, and its
                // top-left image slot must have been loaded by the black skin.
                ImageFrame tab = (ImageFrame)VisualManager.Instance.GetStateDependentFill(StateDependentFillTarget.AccessTabButton)[ControlState.Default];
                Assert.NotNull(tab.m_images[0, 0]);
                // Disabled parts, too, are drawn from the chosen skin.
                Color greyFrame = VisualManager.Instance.GetColor(ColorTarget.FormFrame, 0, 0);
                // The disabled frame colour is expected to equal the black skin's normal frame
                // colour at indices 0, 0.
                Assert.Equal(greyFrame, VisualManager.Instance.GetColorDisabled(ColorTarget.FormFrame));
            }
            finally
            {
                // Runs even when an assertion throws, so the process-wide VisualManager goes back
                // to the blue skin for later tests.
                controller.Theme = RibbonTheme.Blue;
            }
            Assert.IsType<BlueRibbonSkin>(VisualManager.Instance.Skin);
        }
    }
}
