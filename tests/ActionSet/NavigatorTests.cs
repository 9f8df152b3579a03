/*
 * Tests the navigator controls by driving them through clicks or property sets and then checking
 * their events and state. Each test first arranges for licence dialogs to be closed, so the first
 * control created cannot block on one. ItemRow finds the on-screen row for a navigator item, and
 * Mouse.Click raises that row's own handlers, so selection goes through the same path as a real
 * click. The cases cover the simple navigator's selection events, the Outlook navigator keeping
 * one group expanded, and the MDI navigator's tab closing.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.Navigators;
using ObriRex.ActionSet.Navigators.Items;
using Tests.Common;
using Xunit;

namespace Tests.ActionSet
{
    public class NavigatorTests
    {
        /// <summary>
        /// Searches depth first. A child matches when it is an AbstractNavigatorGroup bound to the
        /// item; otherwise its descendants are searched before the next sibling. Returns null when
        /// no row shows the item.
        /// </summary>
        static Control ItemRow(Control parent, NavigatorGroupBase item)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is AbstractNavigatorGroup && ((AbstractNavigatorGroup)c).AssociatedNavigatorGroup == item)
                    return c;
                Control found = ItemRow(c, item);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void SimpleNavigatorReportsTheClickedItemAndSelectingCanRefuse()
        {
            // Set up before the navigator is constructed, because creating the first control of
            // the process can open the evaluation dialog.
            LicenceDialogs.CloseWhenShown();
            using (SimpleNavigator navigator = new SimpleNavigator())
            {
                // Built as the program's Options dialog builds it.
                navigator.BeginInit();
                NavigatorGroupSubitem general = new NavigatorGroupSubitem("General");
                NavigatorGroupSubitem network = new NavigatorGroupSubitem("Network");
                NavigatorGroupSubitem locked = new NavigatorGroupSubitem("Locked");
                navigator.Items.Add(general);
                navigator.Items.Add(network);
                navigator.Items.Add(locked);
                navigator.ShowPlusMinus = false;
                navigator.Size = new Size(186, 447);
                navigator.EndInit();
                List<NavigatorGroupBase> selected = new List<NavigatorGroupBase>();
                navigator.ItemSelected += delegate(object sender, GroupEventArgs e) { selected.Add(e.Item); };
                // Only the locked item is refused. Every other item may be selected.
                navigator.ItemSelecting += delegate(object sender, GroupCancelEventArgs e) { e.Cancel = e.Item == locked; };

                Mouse.Click(ItemRow(navigator, network));
                // The second click lands on the item that is already selected. The expected list
                // below shows that this raises no second ItemSelected.
                Mouse.Click(ItemRow(navigator, network));
                // The ItemSelecting handler refuses this click. As a result, no ItemSelected is
                // raised and network stays selected.
                Mouse.Click(ItemRow(navigator, locked));

                Assert.Equal(new NavigatorGroupBase[] { network }, selected.ToArray());
                Assert.Same(network, navigator.SelectedItem);
            }
        }

        [Fact]
        public void OutlookNavigatorExpandsOneGroupAtATime()
        {
            LicenceDialogs.CloseWhenShown();
            using (OutlookNavigator navigator = new OutlookNavigator())
            {
                NavigatorControlGroup mail = new NavigatorControlGroup();
                mail.Control = new Label();
                NavigatorControlGroup calendar = new NavigatorControlGroup();
                calendar.Control = new Label();
                navigator.Groups.Add(mail);
                navigator.Groups.Add(calendar);
                // Groups come expanded: the one added last keeps the expansion.
                Assert.Same(calendar, navigator.ExpandedGroup);

                // Expanding mail collapses calendar. The asserts below check that the collapsed
                // group's control is hidden as well as its Expanded flag.
                navigator.ExpandedGroup = mail;

                Assert.True(mail.Expanded);
                Assert.False(calendar.Expanded);
                Assert.True(mail.Control.Visible);
                Assert.False(calendar.Control.Visible);

                // A group with no control of its own takes a Visible setting while expanded.
                NavigatorControlGroup notes = new NavigatorControlGroup();
                navigator.Groups.Add(notes);
                notes.Visible = true;
                Assert.Same(notes, navigator.ExpandedGroup);
            }
        }

        [Fact]
        public void MdiTabsShowTheirControlsAndClosingSelectsTheNeighbour()
        {
            LicenceDialogs.CloseWhenShown();
            using (AccessNavigatorMDI mdi = new AccessNavigatorMDI())
            {
                mdi.Size = new Size(600, 400);
                List<string> shown = new List<string>();
                // Records the text of each newly shown tab, or null when no tab is left.
                mdi.SelectedTabChanged += delegate(object sender, GroupEventArgs e) { shown.Add(e.Item == null ? null : e.Item.Text); };
                bool refuse = true;
                // The handler reads refuse each time it runs, so changing the variable between
                // calls changes the answer.
                mdi.TabClosing += delegate(object sender, GroupCancelEventArgs e) { e.Cancel = refuse; };
                TextBox first = new TextBox();
                TextBox second = new TextBox();

                NavigatorGroupBase a = mdi.AddTab("A", first);
                NavigatorGroupBase b = mdi.AddTab("B", second);
                // Only the selected tab's control is a child of the navigator. Adding B selected
                // it and removed A's text box.
                Assert.True(mdi.Controls.Contains(second));
                Assert.False(mdi.Controls.Contains(first));

                // A refused close keeps the tab; an accepted one shows the neighbour.
                mdi.CloseTab(b);
                Assert.True(mdi.Controls.Contains(second));
                refuse = false;
                mdi.CloseTab(b);
                Assert.False(mdi.Controls.Contains(second));
                Assert.True(mdi.Controls.Contains(first));
                mdi.CloseAllTabs();

                // Worked through: adding A shows "A", adding B shows "B", the refused close adds
                // nothing, the accepted close shows the neighbour "A", and CloseAllTabs leaves no
                // tab, giving null.
                Assert.Equal(new string[] { "A", "B", "A", null }, shown.ToArray());
                Assert.False(mdi.Controls.Contains(first));
            }
        }
    }
}
