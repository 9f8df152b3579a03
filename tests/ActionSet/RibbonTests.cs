/*
 * Tests the ribbon controls by driving them with Mouse.Click and checking the events they raise.
 * Each test first arranges for licence dialogs to be closed. Controls whose menus or tab buttons
 * must report Visible are placed in a form that is shown. Menu rows are located with
 * Mouse.FindTagged, which matches a visible control whose Tag is the menu item, so a closed menu
 * yields null. The cases cover tab switching, the application and drop-down menus, the group
 * panel's dialog launcher and fill layout, and the scrollable panel.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.Items;
using ObriRex.ActionSet.RibbonUI;
using Tests.Common;
using Xunit;

namespace Tests.ActionSet
{
    public class RibbonTests
    {
        /// <summary>
        /// A borderless window holding a ribbon with two tabs, built as the program's main
        /// window is.
        /// </summary>
        static Form RibbonWindow(out Ribbon ribbon, out RibbonTab first, out RibbonTab second)
        {
            Form form = new Form();
            form.FormBorderStyle = FormBorderStyle.None;
            form.ClientSize = new Size(800, 600);
            ribbon = new Ribbon();
            ribbon.BeginInit();
            ribbon.Dock = DockStyle.Fill;
            first = new RibbonTab();
            first.Text = "Dashboard";
            second = new RibbonTab();
            second.Text = "History";
            ribbon.Tabs.Add(first);
            ribbon.Tabs.Add(second);
            form.Controls.Add(ribbon);
            ribbon.EndInit();
            // The form is shown before returning because a control inside a form that was never
            // shown reads Visible as false, which would defeat the tab and menu-row checks.
            form.Show();
            return form;
        }

        /// <summary>
        /// Matches the ribbon's direct RibbonButton children by text, so it depends on tab texts
        /// being distinct. Returns null when no button matches.
        /// </summary>
        static Control TabButton(Ribbon ribbon, RibbonTab tab)
        {
            foreach (Control c in ribbon.Controls)
                if (c is RibbonButton && c.Text == tab.Text)
                    return c;
            return null;
        }

        [Fact]
        public void ClickingATabButtonActivatesItsTabAndRaisesActiveTabChanged()
        {
            LicenceDialogs.CloseWhenShown();
            Ribbon ribbon;
            RibbonTab first, second;
            using (RibbonWindow(out ribbon, out first, out second))
            {
                Assert.Same(first, ribbon.ActiveTab);
                List<string> changes = new List<string>();
                // ActiveTab is read when the event fires, so each entry is the tab just switched
                // to.
                ribbon.ActiveTabChanged += delegate { changes.Add(ribbon.ActiveTab.Text); };

                Mouse.Click(TabButton(ribbon, second));
                // This second click is on the tab that is already active. The expected list shows
                // that it raises no second ActiveTabChanged.
                Mouse.Click(TabButton(ribbon, second));

                Assert.Equal(new string[] { "History" }, changes.ToArray());
                Assert.True(second.Visible);
                Assert.False(first.Visible);
            }
        }

        [Fact]
        public void ApplicationMenuReportsTheItemOrSubitemClicked()
        {
            LicenceDialogs.CloseWhenShown();
            Ribbon ribbon;
            RibbonTab first, second;
            using (RibbonWindow(out ribbon, out first, out second))
            {
                RibbonMenuTopLevelItem close = new RibbonMenuTopLevelItem();
                close.Text = "Close";
                RibbonMenuTopLevelItem wizard = new RibbonMenuTopLevelItem();
                wizard.Text = "Wizard";
                RibbonMenuItem backup = new RibbonMenuItem();
                backup.Text = "Backup";
                wizard.Subitems.Add(backup);
                ribbon.ApplicationButton.MenuItems.Add(wizard);
                ribbon.ApplicationButton.MenuItems.Add(new RibbonMenuSeparator());
                ribbon.ApplicationButton.MenuItems.Add(close);
                List<object> clicked = new List<object>();
                ribbon.RibbonApplicationMenuItemClick += delegate(object sender, RibbonMenuItemEventArgs e) { clicked.Add(e.MenuItem); };

                // An item with subitems opens them instead of being chosen.
                ribbon.ApplicationButton.ShowMenu();
                Mouse.Click(Mouse.FindTagged(wizard));
                Assert.Empty(clicked);
                Mouse.Click(Mouse.FindTagged(backup));

                // Choosing backup closed the menu, as the drop-down test below also shows, so the
                // menu is opened again before close can be found.
                ribbon.ApplicationButton.ShowMenu();
                Mouse.Click(Mouse.FindTagged(close));

                Assert.Equal(new object[] { backup, close }, clicked.ToArray());
            }
        }

        [Fact]
        public void DropDownButtonReportsTheMenuItemClicked()
        {
            LicenceDialogs.CloseWhenShown();
            using (Form form = new Form())
            {
                RibbonDropDownButton button = new RibbonDropDownButton();
                RibbonMenuTopLevelItem start = new RibbonMenuTopLevelItem();
                start.Text = "Start Service";
                RibbonMenuTopLevelItem stop = new RibbonMenuTopLevelItem();
                stop.Text = "Stop Service";
                button.MenuItems.Add(start);
                button.MenuItems.Add(stop);
                form.Controls.Add(button);
                form.Show();
                List<object> clicked = new List<object>();
                button.MenuItemClick += delegate(object sender, RibbonMenuItemEventArgs e) { clicked.Add(e.MenuItem); };

                // A click on the button opens its menu.
                Mouse.Click(button);
                Mouse.Click(Mouse.FindTagged(stop));

                Assert.Equal(new object[] { stop }, clicked.ToArray());
                // After stop is chosen, the start row is no longer found because the menu has
                // closed and its rows are not visible.
                Assert.Null(Mouse.FindTagged(start));
            }
        }

        [Fact]
        public void GroupPanelDialogLauncherRaisesDialogLauncherClick()
        {
            LicenceDialogs.CloseWhenShown();
            using (RibbonGroupPanel panel = new RibbonGroupPanel())
            {
                panel.Size = new Size(136, 99);
                int clicks = 0;
                panel.DialogLauncherClick += delegate { clicks++; };
                // A fresh panel's first child is the dialog launcher, which the layout test below
                // also relies on.
                Control launcher = panel.Controls[0];

                Mouse.Click(launcher);
                Assert.Equal(1, clicks);

                panel.ShowDialogLauncher = false;
                Assert.False(launcher.Visible);
            }
        }

        [Fact]
        public void FillLayoutSharesTheInnerWidthAndGivesTheRemainderToTheLast()
        {
            LicenceDialogs.CloseWhenShown();
            using (RibbonGroupPanel panel = new RibbonGroupPanel())
            {
                panel.Size = new Size(200, 99);
                RibbonButton a = new RibbonButton();
                RibbonButton b = new RibbonButton();
                RibbonButton c = new RibbonButton();
                panel.Controls.Add(a);
                panel.Controls.Add(b);
                panel.Controls.Add(c);
                panel.FillLayout = true;

                Rectangle inner = panel.InnerRect;
                // Integer division leaves a remainder, which goes to the last button. For example,
                // with an inner width of 187, a and b get 62 each and c gets 187 - 124 = 63.
                int share = inner.Width / 3;
                Assert.Equal(new int[] { share, share, inner.Width - 2 * share }, new int[] { a.Width, b.Width, c.Width });
                // Together with the next check, this shows the three buttons span the whole inner
                // width with no gap at either end.
                Assert.Equal(inner.Left, a.Left);
                Assert.Equal(inner.Right, c.Right);
                Assert.Equal(inner.Height, b.Height);
                // The dialog launcher stays out of the layout, in the caption.
                Assert.True(panel.Controls[0].Top >= inner.Bottom);
            }
        }

        [Fact]
        public void ScrollablePanelScrollsItsInnerControlWithTheScrollBar()
        {
            LicenceDialogs.CloseWhenShown();
            using (RibbonScrollablePanel scroll = new RibbonScrollablePanel())
            {
                scroll.Size = new Size(300, 200);
                RibbonPanel inner = new RibbonPanel();
                Panel content = new Panel();
                // The content is 500 high inside a 200-high panel, so the vertical bar has to be
                // shown.
                content.Bounds = new Rectangle(0, 0, 250, 500);
                inner.Controls.Add(content);
                scroll.InnerControl = inner;
                int scrolls = 0;
                scroll.Scroll += delegate { scrolls++; };

                Control bar = null;
                foreach (Control c in scroll.Controls)
                    if (c is RibbonVScrollBar)
                        bar = c;
                Assert.True(bar.Visible);

                // The down arrow moves the content up by the bar's small change.
                Mouse.Click(bar, new Point(bar.Width / 2, bar.Height - 2));

                // Worked through: the inner panel starts at top 0, and one small change of 15
                // moves it to -15.
                Assert.Equal(-15, inner.Top);
                Assert.True(scrolls > 0);
            }
        }
    }
}
