/*
 * Exercises the main window from start-up to exit. ShowLaunch arms the dialog closer, then shows a
 * Launch and pumps messages so its Load runs. Each test drives the ribbon through Internals. View
 * checks that RibbonPanelMain holds exactly one tab view of the expected type, so switching tabs
 * replaces the view rather than stacking views. MenuItemArgs builds the event arguments that the
 * ribbon's menu-click events carry.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using global::JaldaVia;
using Titles = global::JaldaVia.UI.Base.Common;
using ObriRex.ActionSet.Items;
using ObriRex.ActionSet.RibbonUI;
using Xunit;

namespace Tests.JaldaVia
{
    /// <summary>
    /// The program's jobs, from its main window as Launch joins them. Dialogs that a job opens
    /// modally are closed, as a user would, by LicenceDialogs' closer.
    /// </summary>
    public class LaunchTests
    {
        internal static Launch ShowLaunch()
        {
            Tests.Common.LicenceDialogs.CloseWhenShown();
            Launch launch = new Launch();
            launch.Show();
            // DoEvents lets the new window handle its pending messages, so Load has finished
            // before the test reads anything.
            Application.DoEvents();
            return launch;
        }

        static T View<T>(Launch launch) where T : Control
        {
            RibbonPanel panel = Internals.Get<RibbonPanel>(launch, "RibbonPanelMain");
            // Exactly one view is in the panel at a time.
            Assert.Equal(1, panel.Controls.Count);
            return Assert.IsType<T>(panel.Controls[0]);
        }

        static RibbonMenuItemEventArgs MenuItemArgs(RibbonMenuItemBase item)
        {
            // Builds arguments that carry the given item, the way a click on that item would pass
            // it to the ribbon's handlers.
            return (RibbonMenuItemEventArgs)Activator.CreateInstance(typeof(RibbonMenuItemEventArgs), item);
        }

        [Fact]
        public void StartShowsTheRibbonTheDashboardAndTheFilledDropDowns()
        {
            using (Launch launch = ShowLaunch())
            {
                Ribbon ribbon = Internals.Get<Ribbon>(launch, "RibbonForm");
                // The window and its ribbon share the same title.
                Assert.Equal("JaldaVia Online Backup", launch.Text);
                Assert.Equal("JaldaVia Online Backup", ribbon.Text);
                // Four tabs in this order; the application menu holds five items and the status
                // bar two.
                Assert.Equal(new[] { "Dashboard", "Storage Account", "Backup Schedule", "History" }, ribbon.Tabs.Cast<RibbonTab>().Select(t => t.Text).ToArray());
                Assert.Equal(5, ribbon.ApplicationButton.MenuItems.Count);
                Assert.Equal(2, ribbon.StatusBar.Items.Count);
                View<global::JaldaVia.UI.TabViews.Dashboard>(launch);

                RibbonDropDownButton accounts = Internals.Get<RibbonDropDownButton>(launch, "RibbonDropDownButtonS3Account");
                // RibbonDropDownButton2 holds the job list: five jobs, the last one titled "Backup
                // Job 5".
                RibbonDropDownButton jobs = Internals.Get<RibbonDropDownButton>(launch, "RibbonDropDownButton2");
                Assert.Equal(new[] { "Sample Account 1", "Sample Account 2", "Sample Account 3" }, accounts.MenuItems.Cast<RibbonMenuItem>().Select(i => i.Text).ToArray());
                Assert.Equal(5, jobs.MenuItems.Count);
                Assert.Equal("Backup Job 5", ((RibbonMenuItem)jobs.MenuItems[4]).Text);
            }
        }

        [Fact]
        public void SwitchingTabsShowsEachTabView()
        {
            using (Launch launch = ShowLaunch())
            {
                Ribbon ribbon = Internals.Get<Ribbon>(launch, "RibbonForm");

                // Setting ActiveTab makes the window swap the view shown in RibbonPanelMain.
                ribbon.ActiveTab = Internals.Get<RibbonTab>(launch, "RibbonTabStorageAccount");
                Control storage = View<global::JaldaVia.UI.TabViews.StorageAccount>(launch);
                // The storage view's directory browser starts at the same root, branedor, that
                // AmazonS3Explorer shows.
                TreeView tree = Internals.Get<TreeView>(Internals.Get<Control>(storage, "DirectoryBrowserControl1"), "trv_Directory");
                Assert.Equal("branedor", tree.Nodes[0].Text);

                ribbon.ActiveTab = Internals.Get<RibbonTab>(launch, "RibbonTabBackup");
                Control schedule = View<global::JaldaVia.UI.TabViews.BackupSchedule>(launch);
                // There is one tile per job under ScrollablePanelBackup's ControlItems: five
                // tiles, the third titled "Backup Job 3".
                Control.ControlCollection tiles = Internals.Get<Control.ControlCollection>(Internals.Get<Control>(schedule, "ScrollablePanelBackup"), "ControlItems");
                Assert.Equal(5, tiles.Count);
                Assert.Equal("Backup Job 3", Internals.Get<Label>(tiles[2], "LabelTitle").Text);

                ribbon.ActiveTab = Internals.Get<RibbonTab>(launch, "RibbonTabHistory");
                Control history = View<global::JaldaVia.UI.TabViews.History>(launch);
                // Only data rows are counted, leaving out the grid's new-row placeholder; there
                // are twelve history entries.
                Assert.Equal(12, Internals.Get<DataGridView>(history, "DataGridViewHistory").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));

                // Going back to the first tab shows a dashboard view again.
                ribbon.ActiveTab = Internals.Get<RibbonTab>(launch, "RibbonTabDashboard");
                View<global::JaldaVia.UI.TabViews.Dashboard>(launch);
            }
        }

        [Fact]
        public void TheServiceDropDownStopsAndStartsTheServiceOnTheDashboard()
        {
            using (Launch launch = ShowLaunch())
            {
                RibbonDropDownButton service = Internals.Get<RibbonDropDownButton>(launch, "RibbonDropDownButtonService");
                // The status label is read from the dashboard shown at start.
                Label status = Internals.Get<Label>(View<global::JaldaVia.UI.TabViews.Dashboard>(launch), "LabelServiceStatus");
                Assert.Equal("Backup service is running", status.Text);

                // Raise invokes the MenuItemClick handlers with arguments naming the Stop item.
                Internals.Raise(service, "MenuItemClick", MenuItemArgs(Internals.Get<RibbonMenuTopLevelItem>(launch, "RibbonMenuTopLevelItemStopService")));
                // StartsWith, because the stopped status has more text after this prefix.
                Assert.StartsWith("Backup service is stopped", status.Text);

                Internals.Raise(service, "MenuItemClick", MenuItemArgs(Internals.Get<RibbonMenuTopLevelItem>(launch, "RibbonMenuTopLevelItemStartService")));
                Assert.Equal("Backup service is running", status.Text);
            }
        }

        [Fact]
        public void TheWizardsOpenFromTheirButtonsAndTheApplicationMenu()
        {
            using (Launch launch = ShowLaunch())
            {
                Ribbon ribbon = Internals.Get<Ribbon>(launch, "RibbonForm");
                Internals.Raise(Internals.Get<RibbonButton>(launch, "RibbonButtonBackupWizard"), "Click", EventArgs.Empty);
                Assert.Equal(Titles.TitleBackupWizardDialog, Internals.MyForm("BackupWizard").Text);
                Internals.Raise(Internals.Get<RibbonButton>(launch, "RibbonButtonRestoreWizard2"), "Click", EventArgs.Empty);
                Assert.Equal(Titles.TitleRestoreWizardDialog, Internals.MyForm("RestoreWizard").Text);

                // Disposing both wizards means the menu path below must produce new forms, so the
                // title checks cannot pass on the earlier ones.
                Internals.MyForm("BackupWizard").Dispose();
                Internals.MyForm("RestoreWizard").Dispose();
                // Application-menu items are handled through the ribbon's own item-click event.
                Internals.Raise(ribbon, "RibbonApplicationMenuItemClick", MenuItemArgs(Internals.Get<RibbonMenuItem>(launch, "RibbonMenuItemLaunchBackupWizard")));
                Assert.Equal(Titles.TitleBackupWizardDialog, Internals.MyForm("BackupWizard").Text);
                Internals.Raise(ribbon, "RibbonApplicationMenuItemClick", MenuItemArgs(Internals.Get<RibbonMenuItem>(launch, "RibbonMenuItemLaunchRestoreWizard")));
                Assert.Equal(Titles.TitleRestoreWizardDialog, Internals.MyForm("RestoreWizard").Text);
            }
        }

        [Fact]
        public void ExitFromTheApplicationMenuClosesTheMainWindow()
        {
            // There is no using block here, because Exit is what closes the window.
            Launch launch = ShowLaunch();
            Internals.Raise(Internals.Get<Ribbon>(launch, "RibbonForm"), "RibbonApplicationMenuExitButtonClick", EventArgs.Empty);
            // DoEvents lets the window process the close before it is checked.
            Application.DoEvents();
            Assert.False(launch.Visible);
            // A closed window also leaves Application.OpenForms.
            Assert.DoesNotContain(launch, Application.OpenForms.Cast<Form>());
        }
    }
}
