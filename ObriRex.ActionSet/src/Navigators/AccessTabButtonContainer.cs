/*
 * Keeps a row of AccessTabButton controls in step with a NavigatorGroupBaseCollection. The
 * collection's CollectionChange handler creates or disposes tabs, and every change of tabs, scroll
 * position, selection or size ends in LayoutTabs, which places the shown tabs and enables the
 * three buttons. m_firstVisible is the shared scroll position: the left and right buttons move it
 * by one, Select pulls it back to an active tab at its left, and a removal clamps it. A selection
 * made by a click or by the property passes through SelectedGroupChanging, while the selection
 * forced by removing the selected tab goes straight to Select and raises only SelectedGroupChange.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Controls;
using ObriRex.ActionSet.Navigators.Collections;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.RibbonUI.Elements;

namespace ObriRex.ActionSet.Navigators
{
    /// <summary>
    /// Button strip of AccessNavigatorMDI: one tab per group of the collection it is given, kept
    /// in step with it, and buttons at the right that scroll the tabs and close the selected one.
    /// Closing only asks through GroupRemove; the tab goes when its group leaves the collection.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    internal class AccessTabButtonContainer : Control
    {
        /// <summary>
        /// Width of each of the three right-hand buttons; LayoutTabs reserves 3 * 16 + 2 = 50
        /// pixels for them at the right edge.
        /// </summary>
        private const int ButtonWidth = 16;

        /// <summary>
        /// Source of the tabs; only its CollectionChange notifications create or remove tabs, and
        /// this class never changes the collection itself.
        /// </summary>
        private NavigatorGroupBaseCollection m_groups;
        /// <summary>
        /// Tabs in the order their groups were reported added; m_firstVisible and LayoutTabs index
        /// into this list.
        /// </summary>
        private List<AccessTabButton> m_tabs;
        /// <summary>
        /// The group whose tab is Active, or null when nothing is selected or no tabs remain; Close
        /// is enabled only while it is set.
        /// </summary>
        private NavigatorGroupBase m_selected;
        /// <summary>
        /// Index of the leftmost shown tab; tabs before it are hidden, so scrolling moves by whole
        /// tabs rather than by pixels.
        /// </summary>
        private int m_firstVisible;
        private ControlButton m_left;
        private ControlButton m_right;
        private ControlButton m_close;

        /// <summary>
        /// SelectedGroupChange follows every selection that took effect, including the one forced
        /// when the selected tab is removed; SelectedGroupChanging comes only for property sets and
        /// can cancel them; GroupRemove only asks the handler to take the group out of the
        /// collection.
        /// </summary>
        public event GroupEventHandler SelectedGroupChange;
        public event GroupCancelEventHandler SelectedGroupChanging;
        public event GroupEventHandler GroupRemove;

        public AccessTabButtonContainer(NavigatorGroupBaseCollection groups)
        {
            // Double buffering with a transparent back colour lets the parent's background show
            // behind the tabs without flicker; ResizeRedraw repaints on each size change.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer, true);
            BackColor = Color.Transparent;

            m_tabs = new List<AccessTabButton>();
            m_groups = groups;
            // Subscribed for the container's whole life; each tab is created when the collection
            // reports an Add.
            m_groups.CollectionChange += new CollectionChangeEventHandler(Groups_CollectionChange);

            m_left = new ControlButton(ImageTarget.AccessTabControlLeftBtn);
            m_left.Click += new EventHandler(Left_Click);
            m_right = new ControlButton(ImageTarget.AccessTabControlRightBtn);
            m_right.Click += new EventHandler(Right_Click);
            m_close = new ControlButton(ImageTarget.AccessTabControlCloseBtn);
            m_close.Click += new EventHandler(Close_Click);
            Controls.Add(m_left);
            Controls.Add(m_right);
            Controls.Add(m_close);
            // A height of 24 gives tabs 22 pixels (Height - 2) and the buttons 16 (Height - 8) in
            // LayoutTabs.
            Height = 24;
            // With no tabs and nothing selected, this first layout leaves Left, Right and Close
            // disabled.
            LayoutTabs();
        }

        /// <summary>
        /// Setting it asks SelectedGroupChanging first; a cancel keeps the old selection.
        /// </summary>
        public NavigatorGroupBase SelectedNavigatorGroup
        {
            get { return m_selected; }
            set
            {
                // Setting the current group again raises no event.
                if (m_selected == value)
                    return;

                // The args carry the proposed group, so a handler can refuse a particular target,
                // null included.
                GroupCancelEventArgs ce = new GroupCancelEventArgs(value);
                if (SelectedGroupChanging != null)
                    SelectedGroupChanging(this, ce);
                if (ce.Cancel)
                    return;

                Select(value);
            }
        }

        /// <summary>
        /// Marks the matching tab Active and every other tab inactive without asking
        /// SelectedGroupChanging; a null group leaves all tabs inactive.
        /// </summary>
        private void Select(NavigatorGroupBase group)
        {
            m_selected = group;
            for (int i = 0; i < m_tabs.Count; i++)
            {
                m_tabs[i].Active = m_tabs[i].AssociatedNavigatorGroup == group;
                // If the newly active tab is scrolled off to the left, the strip scrolls back so
                // it becomes the first shown: m_firstVisible 3 and tab 1 selected gives
                // m_firstVisible 1.
                if (m_tabs[i].Active && i < m_firstVisible)
                    m_firstVisible = i;
            }
            // The relayout also refreshes Close's enabled state from the new m_selected.
            LayoutTabs();

            if (SelectedGroupChange != null)
                SelectedGroupChange(this, new GroupEventArgs(group, null));
        }

        private void Groups_CollectionChange(object sender, CollectionChangeEventArgs e)
        {
            // The collection raises only Add and Remove, and both carry the group in Element.
            NavigatorGroupBase group = (NavigatorGroupBase)e.Element;
            if (e.Action == CollectionChangeAction.Add)
            {
                // A new tab always goes to the end of the strip and is not selected.
                AccessTabButton tab = new AccessTabButton(group);
                tab.Click += new EventHandler(Tab_Click);
                m_tabs.Add(tab);
                Controls.Add(tab);
                LayoutTabs();
                return;
            }

            // Any action other than Add is handled as a removal; a group with no tab is ignored.
            for (int i = 0; i < m_tabs.Count; i++)
            {
                AccessTabButton tab = m_tabs[i];
                if (tab.AssociatedNavigatorGroup != group)
                    continue;

                // i is not advanced after RemoveAt, so it now indexes the closed tab's right
                // neighbour: with tabs A, B, C and B selected and closed, Min(1, 1) picks C;
                // closing C instead gives Min(2, 1) = 1, which picks B.
                m_tabs.RemoveAt(i);
                Controls.Remove(tab);
                // The tab is disposed here because this container created it.
                tab.Dispose();
                // Keeps the scroll position on an existing tab: with 3 tabs and m_firstVisible 2,
                // removing one leaves 2 tabs and m_firstVisible 1.
                if (m_firstVisible > 0 && m_firstVisible >= m_tabs.Count)
                    m_firstVisible = m_tabs.Count - 1;

                // The closed tab's neighbour takes the selection; it cannot be refused.
                if (group == m_selected)
                    Select(m_tabs.Count == 0 ? null : m_tabs[Math.Min(i, m_tabs.Count - 1)].AssociatedNavigatorGroup);
                else
                    LayoutTabs();
                // Only the first tab found for the group is removed.
                return;
            }
        }

        private void Tab_Click(object sender, EventArgs e)
        {
            // Goes through the property so SelectedGroupChanging can veto a click; clicking the
            // already active tab does nothing.
            SelectedNavigatorGroup = ((AccessTabButton)sender).AssociatedNavigatorGroup;
        }

        private void Left_Click(object sender, EventArgs e)
        {
            // No lower bound is checked here because LayoutTabs disables this button while
            // m_firstVisible is 0.
            m_firstVisible--;
            LayoutTabs();
        }

        private void Right_Click(object sender, EventArgs e)
        {
            // This button is enabled only while tabs run past the buttons and m_firstVisible is
            // below the last index, which keeps the value within the tab count.
            m_firstVisible++;
            LayoutTabs();
        }

        private void Close_Click(object sender, EventArgs e)
        {
            // Nothing is removed here; the handler has to remove m_selected from the collection,
            // and that Remove notification then drops the tab and moves the selection.
            if (m_selected != null && GroupRemove != null)
                GroupRemove(this, new GroupEventArgs(m_selected, null));
        }

        /// <summary>
        /// Tabs run from the left, starting at the first visible one; the three buttons sit at
        /// the right.
        /// </summary>
        private void LayoutTabs()
        {
            // Left edge of the button block: with Width 300 it is 300 - 48 - 2 = 250, and the
            // three buttons occupy 250 to 298.
            int right = Width - 3 * ButtonWidth - 2;
            int x = 2;
            for (int i = 0; i < m_tabs.Count; i++)
            {
                AccessTabButton tab = m_tabs[i];
                // Only tabs before m_firstVisible are hidden; the rest are laid out even when they
                // reach past right.
                tab.Visible = i >= m_firstVisible;
                if (!tab.Visible)
                    continue;
                // Each tab keeps the width UpdateWidth gave it (text width + 16), and x advances
                // by it, so tabs sit side by side with no gap.
                tab.SetBounds(x, 2, tab.Width, Height - 2);
                x += tab.Width;
            }

            m_left.SetBounds(right, 4, ButtonWidth, Height - 8);
            m_right.SetBounds(right + ButtonWidth, 4, ButtonWidth, Height - 8);
            m_close.SetBounds(right + 2 * ButtonWidth, 4, ButtonWidth, Height - 8);
            m_left.Enabled = m_firstVisible > 0;
            // x ends at the right edge of the last tab, so with right 250 and tabs ending at 260
            // Right is enabled, as long as more than one tab remains from m_firstVisible on.
            m_right.Enabled = x > right && m_firstVisible < m_tabs.Count - 1;
            m_close.Enabled = m_selected != null;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // A width change moves the button block and can enable or disable scrolling.
            LayoutTabs();
        }

        /// <summary>
        /// Scroll or close button of the strip.
        /// </summary>
        private class ControlButton : ControlWithBackground
        {
            /// <summary>
            /// The image target the container passed in for the left, right or close button.
            /// </summary>
            private ImageTarget m_image;

            public ControlButton(ImageTarget image)
            {
                m_image = image;
            }

            internal override Background RetrieveBackground()
            {
                return new StateDependentBackground(StateDependentFillTarget.AccessTabContainerControlBtn);
            }

            protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
            {
                // Background first, then the image centred on it; nothing more is drawn when
                // VisualManager returns no image for the target.
                base.OnPaintFace(e, faceIndex);

                Image img = VisualManager.Instance.GetImage(m_image);
                if (img != null)
                    e.Graphics.DrawImage(img, CommonProcs.CenterRectInRect(ClientRectangle, img.Size));
            }
        }
    }
}
