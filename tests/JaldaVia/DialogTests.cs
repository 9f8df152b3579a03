/*
 * Drives the Options and storage-account dialogs through the main window's own events, using
 * Internals to reach non-public members. Each test starts from a window shown by
 * LaunchTests.ShowLaunch. It resets the dialog's My.Forms entry so a new form gets built, raises
 * the event a user would cause, and reads the form back from My.Forms. The option pages take turns
 * in a single panel, and AssertOpens proves a dialog was loaded by the title its ribbon received.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using global::JaldaVia;
using ObriRex.ActionSet.Navigators;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.RibbonUI;
using Xunit;
using Titles = global::JaldaVia.UI.Base.Common;

namespace Tests.JaldaVia
{
    /// <summary>
    /// The Options and storage-account dialogs, opened from the main window.
    /// </summary>
    public class DialogTests
    {
        [Fact]
        public void TheOptionsDialogOpensFromTheApplicationMenuItsNavigatorSwitchesPagesAndShowingAgainOrShutdownDisposesThem()
        {
            using (Launch launch = LaunchTests.ShowLaunch())
            {
                // Disposing any earlier OptionDialog makes My.Forms build a new one, so the click
                // below shows a fresh dialog.
                Internals.ResetMyForm("OptionDialog");
                Internals.Raise(Internals.Get<Ribbon>(launch, "RibbonForm"), "RibbonApplicationMenuOptionsButtonClick", EventArgs.Empty);

                Form options = Internals.MyForm("OptionDialog");
                Assert.Equal(Titles.TitleOptionDialog, options.Text);
                SimpleNavigator navigator = Internals.Get<SimpleNavigator>(options, "SimpleNavigator1");
                Panel page = Internals.Get<Panel>(options, "Panel1");
                // The dialog opens on the General page.
                Assert.Equal("General", page.Controls[0].GetType().Name);
                // General comes last, so the loop ends back on the first page; each selection must
                // leave exactly one page of that name in Panel1.
                foreach (string name in new[] { "Connection", "Proxy", "Purging", "Advanced", "General" })
                {
                    foreach (NavigatorGroupBase item in navigator.Items)
                        if (item.Text == name)
                            navigator.SelectedItem = item;
                    Assert.Equal(1, page.Controls.Count);
                    Assert.Equal(name, page.Controls[0].GetType().Name);
                }
                // Showing it again disposes the pages the first showing built and opens on new ones.
                Control proxy = Internals.Get<Control>(options, "OptionsProxy");
                // The proxy page's port box takes a usual proxy port.
                ObriRex.EntrySet.Controls.SpinEditBox port = Internals.Get<ObriRex.EntrySet.Controls.SpinEditBox>(proxy, "SpinEditBox1");
                port.Value = 8080;
                Assert.Equal(8080, port.Value);
                // The same dialog form is shown again, as page still refers to its panel; the
                // General page found there is a new, live control.
                Internals.Raise(Internals.Get<Ribbon>(launch, "RibbonForm"), "RibbonApplicationMenuOptionsButtonClick", EventArgs.Empty);
                Assert.True(proxy.IsDisposed);
                Assert.Equal("General", page.Controls[0].GetType().Name);
                Assert.False(page.Controls[0].IsDisposed);
                // The program's shutdown disposes the dialog with the pages not on show.
                Internals.Call(Internals.Type("JaldaVia.My.MyProject").GetProperty("Application", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null, null), "OnShutdown");
                // Get reads the field again, so it checks the proxy page built by the second
                // showing, not the one captured earlier.
                Assert.True(Internals.Get<Control>(options, "OptionsProxy").IsDisposed);
            }
        }

        /// <summary>
        /// Opens a dialog through the program and tells whether it was shown: its Load gives its
        /// ribbon the dialog's title.
        /// </summary>
        static void AssertOpens(string form, string title, Action open)
        {
            // Resetting first means a title left on an earlier form cannot satisfy the check.
            Internals.ResetMyForm(form);
            open();
            Assert.Equal(title, Internals.Get<RibbonForm>(Internals.MyForm(form), "RibbonFormCreate").Text);
        }

        [Fact]
        public void TheStorageAccountDialogsOpenFromTheirButtonsAndLaunchersAndAddAndEditOpenTheS3Dialog()
        {
            using (Launch launch = LaunchTests.ShowLaunch())
            {
                // Both storage-account buttons open the same dialog, and so does the storage
                // group's dialog launcher below.
                foreach (string button in new[] { "RibbonButtonStorageAccount", "RibbonButtonStorageAccount2" })
                    AssertOpens("CreateStorageAccount", Titles.TitleCreateStorageAccountDialog, () => Internals.Raise(Internals.Get<Control>(launch, button), "Click", EventArgs.Empty));
                AssertOpens("CreateStorageAccount", Titles.TitleCreateStorageAccountDialog, () => Internals.Raise(Internals.Get<RibbonGroupPanel>(launch, "RibbonGroupPanelStorage"), "DialogLauncherClick", EventArgs.Empty));
                AssertOpens("CreateAmazonS3", Titles.TitleCreateAmazonS3Dialog, () => Internals.Raise(Internals.Get<Control>(launch, "RibbonButtonAmazonS3"), "Click", EventArgs.Empty));
                AssertOpens("CreateAmazonS3", Titles.TitleCreateAmazonS3Dialog, () => Internals.Raise(Internals.Get<RibbonGroupPanel>(launch, "RibbonGroupPanelAmazonS3"), "DialogLauncherClick", EventArgs.Empty));

                // This is the account form left by the last launcher call; its Button1 and Button2
                // each open the S3 dialog.
                Form accounts = Internals.MyForm("CreateStorageAccount");
                foreach (string button in new[] { "Button1", "Button2" })
                    AssertOpens("CreateAmazonS3", Titles.TitleCreateAmazonS3Dialog, () => Internals.Raise(Internals.Get<Control>(accounts, button), "Click", EventArgs.Empty));
                // Both dialogs are disposed so that later tests build new ones.
                Internals.ResetMyForm("CreateAmazonS3");
                Internals.ResetMyForm("CreateStorageAccount");
            }
        }
    }
}
