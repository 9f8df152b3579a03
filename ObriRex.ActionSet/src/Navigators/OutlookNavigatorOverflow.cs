/*
 * Keeps a row of small group buttons in sync with the Items collection and shows an overflow
 * drop-down for the groups that do not fit. Adding or removing a group in Items raises
 * CollectionChange, which creates or removes a GroupButton and then recomputes which buttons fit
 * at 22 pixels each. When not all fit, the overflow button appears, and clicking it builds a menu
 * of the hidden groups. Choosing a menu entry expands that group and reports it to the owning
 * navigator, while expand requests from the buttons themselves are passed on through
 * OverflowExpandRequest.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Controls;
using ObriRex.ActionSet.Navigators.Collections;
using ObriRex.ActionSet.Navigators.Helpers;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.RibbonUI.Elements;

namespace ObriRex.ActionSet.Navigators
{
    /// <summary>
    /// Panel used to display group buttons and an overflow drop-down menu when the navigator group subitems size exceeds the current navigator groups width 
    /// </summary>
    internal class OutlookNavigatorOverflow : ControlWithBackground
    {
        /// <summary>
        /// Owned group list whose CollectionChange event drives creation and removal of the
        /// buttons.
        /// </summary>
        private readonly NavigatorGroupBaseCollection m_Items;
        private readonly OutlookNavigator navigator;
        private readonly OverflowButton m_OverflowBtn;
        /// <summary>
        /// Replaced by a new menu window each time the overflow menu is opened.
        /// </summary>
        private NavigatorMenuWin m_MenuWin;

        public OutlookNavigatorOverflow(OutlookNavigator Navigator)
            : base()
        {
            navigator = Navigator;
            m_Items = new NavigatorGroupBaseCollection(null);
            // Subscribed in the constructor, before any group can be added, so every addition or
            // removal is mirrored as a button.
            m_Items.CollectionChange += Items_CollectionChange;

            Width = 100;
            Height = 32;

            // Added before any group button; since AddButton moves each new button to child index
            // 0, the overflow button stays last in the Controls order.
            m_OverflowBtn = new OverflowButton();
            m_OverflowBtn.Dock = DockStyle.Right;
            m_OverflowBtn.Width = 18;
            m_OverflowBtn.Click += OverflowBtn_Click;
            Controls.Add(m_OverflowBtn);
        }

        protected override void Dispose(bool disposing)
        {
            m_Items.Clear();
            base.Dispose(disposing);
        }

        internal override Background RetrieveBackground()
        {
            // The same Default-state fill is passed for all three arguments, so the panel
            // background does not vary with its state.
            object fill = VisualManager.Instance.GetStateDependentFill(StateDependentFillTarget.OutlookNavigatorBand)[ControlState.Default];
            return new FillObjectBackground(fill, fill, fill);
        }

        private void ShowSelectorMenu()
        {
            // Becomes the menu width: widest measured group text plus 32 pixels, e.g. text
            // measured at 90.6 pixels gives 90 + 32 = 122.
            int maxWidth = 0;
            NavigatorMenuItemCollection items = new NavigatorMenuItemCollection();
            // Only group buttons that UpdateButtonVisibility hid are offered, in Controls order;
            // visible buttons and the overflow button are skipped.
            foreach (Control ctrl in Controls)
            {
                if (ctrl is GroupButton && ctrl.Visible == false)
                {
                    NavigatorGroupBase group = ((GroupButton)ctrl).AssociatedNavigatorGroup;
                    NavigatorMenuItem item = new NavigatorMenuItem(group.Text);
                    item.Image = group.Image;
                    // The group is stored in Tag so OnMenuItemClick can get it back from the
                    // chosen item.
                    item.Tag = group;
                    // let's measure what will be shown in
                    Graphics g = Graphics.FromHwnd(ctrl.Handle);
                    // evaluates the width of the text to be displayed
                    SizeF sz = g.MeasureString(group.Text, ctrl.Font);
                    if (((int)sz.Width + 32) > maxWidth)
                    {
                        maxWidth = (int)sz.Width + 32;
                    }
                    items.Add(item);
                }
            }
            // A fresh menu window is built and wired on every click.
            m_MenuWin = new NavigatorMenuWin();
            m_MenuWin.MenuItemClick += OnMenuItemClick;
            m_MenuWin.LoadTopLevelItems(items, true);
            m_MenuWin.Hidden += OnMenuWin_Hidden;

            // Anchors the menu at the panel's bottom-right corner raised by 18 pixels, e.g. a
            // 100x32 panel at screen (500,300) gives (600,314).
            Point loc = PointToScreen(new Point(Width, Height));
            loc.Y -= 18;
            m_MenuWin.Width = maxWidth;
            m_MenuWin.ShowUp(null, loc, false);
        }

        private void OnMenuItemClick(NavigatorMenuItem item)
        {
            NavigatorGroupBase group = item.Tag as NavigatorGroupBase;
            // Menu items whose Tag is not a group are ignored.
            if (group == null) return;

            group.Expanded = true;

            // navigator should be selected to become active button and that will cause repaint and corresponding group becomes "checked" and bold text
            navigator.InvokeGroupSelected(this, new GroupEventArgs(group, null));
        }

        private void OnMenuWin_Hidden(object sender, EventArgs e)
        {
            // Once the menu closes, the panel returns to its Default state without animation and
            // repaints.
            SetState(ControlState.Default, false);
            Refresh();
        }

        private void AddButton(NavigatorGroupBase bi)
        {
            GroupButton btn = new GroupButton(bi);
            // Unsubscribed again in RemoveButton when the group leaves the collection.
            btn.ExpandRequest += OverflowButton_ExpandRequest;
            SuspendLayout();
            Controls.Add(btn);
            // Index 0 puts the newest button first in Controls; since UpdateButtonVisibility shows
            // buttons in Controls order, the most recently added groups stay visible and the
            // oldest are hidden first.
            Controls.SetChildIndex(btn, 0);
            ResumeLayout();

            UpdateButtonVisibility();
        }

        private void RemoveButton(NavigatorGroupBase bi)
        {
            GroupButton btn = null;
            foreach (GroupButton ctrl in Controls)
            {
                if (ctrl.AssociatedNavigatorGroup == bi)
                {
                    btn = ctrl;
                    break;
                }
            }

            // If no button matches the group, nothing is removed, but visibility is still
            // recomputed.
            if (btn != null)
            {
                btn.ExpandRequest -= OverflowButton_ExpandRequest;
                Controls.Remove(btn);
            }

            UpdateButtonVisibility();
        }

        private void UpdateButtonVisibility()
        {
            if (m_OverflowBtn == null) return;

            // Example with Width 100, so 4 slots: 3 groups are all shown and the overflow button
            // hidden; 6 groups show the overflow button, keep 3 buttons visible, and hide the
            // other 3. When the parent is minimized there are 0 slots, so with any groups every
            // button is hidden and only the overflow button shows.
            int totalButtons = Items.Count;
            if (totalButtons <= VisibleButtonsCount)
            {
                foreach (Control c in Controls)
                {
                    if (c is GroupButton)
                    {
                        c.Visible = true;
                    }
                }
                m_OverflowBtn.Visible = false;
            }
            else
            {
                m_OverflowBtn.Visible = true;
                // One slot is given up to the overflow button itself.
                int restButtons = VisibleButtonsCount - 1;
                foreach (Control c in Controls)
                {
                    if (c is GroupButton)
                    {
                        if (restButtons > 0)
                        {
                            --restButtons;
                            c.Visible = true;
                        }
                        else
                        {
                            c.Visible = false;
                        }
                    }
                }
            }
        }

        private void OverflowBtn_Click(object sender, EventArgs e)
        {
            ShowSelectorMenu();
        }

        private void Items_CollectionChange(object sender, CollectionChangeEventArgs e)
        {
            NavigatorGroupBase bi = (NavigatorGroupBase)e.Element;
            if (bi == null) return;

            // Any action other than Add, including Refresh, is handled as a removal of the
            // element.
            if (e.Action == CollectionChangeAction.Add)
            {
                AddButton(bi);
            }
            else
            {
                RemoveButton(bi);
            }
        }

        private void OverflowButton_ExpandRequest(object sender, EventArgs e)
        {
            if (OverflowExpandRequest != null)
            {
                // The sender is always a GroupButton here, because only AddButton subscribes this
                // handler.
                OverflowExpandRequest.Invoke(this, new OverflowExpandRequestEventArgs(((GroupButton)sender).AssociatedNavigatorGroup));
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Width determines how many buttons fit, so every resize reruns the visibility pass.
            UpdateButtonVisibility();
        }

        public event OverflowExpandRequestEventHandler OverflowExpandRequest;

        protected int VisibleButtonsCount
        {
            get
            {
                // A minimized navigator parent leaves no slots for buttons.
                if (ParentMinimalized == true) return 0;

                // 22 matches the width each GroupButton sets in its constructor.
                return Width / 22;
            }
        }

        protected override bool AllowAnimation
        {
            get { return false; }
        }

        public NavigatorGroupBaseCollection Items
        {
            get { return m_Items; }
        }

        protected bool ParentMinimalized
        {
            // Only the direct parent is checked; deeper ancestors do not count here.
            get { return Parent != null && Parent is OutlookNavigator && ((OutlookNavigator)Parent).Minimalized; }
        }

        #region OverflowButton class

        private class OverflowButton : ControlWithBackground
        {
            public OverflowButton()
                : base()
            { }

            internal override Background RetrieveBackground()
            {
                // The Default entry is cleared on a clone of the band fill, not on the object
                // VisualManager returns.
                StateDependentFill sfill = (StateDependentFill)VisualManager.Instance.GetStateDependentFill(StateDependentFillTarget.OutlookNavigatorBand).Clone();
                sfill[ControlState.Default] = null;
                return new StateDependentBackground(sfill);
            }

            protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
            {
                base.OnPaintFace(e, faceIndex);

                Rectangle face = ClientRectangle;

                Image img = VisualManager.Instance.GetImage(ImageTarget.MenuButtonDropDown);

                // The drop-down glyph is centered in the button's client area.
                e.Graphics.DrawImage(img, CommonProcs.CenterRectInRect(face, img.Size));
            }
        }

        #endregion

        #region GroupButton class

        /// <summary>
        /// Compact 22-pixel button, docked right, that shows one group's image and whose Selected
        /// flag follows the group's Expanded value.
        /// </summary>
        internal class GroupButton : AbstractNavigatorGroup
        {
            public GroupButton(NavigatorGroupBase assignedNavigatorGroup)
                : base(assignedNavigatorGroup)
            {
                Dock = DockStyle.Right;
                Width = 22;

                // Applied at construction so the Selected flag matches the group's current
                // Expanded value.
                SetState(CurrentState, false);

                Cursor = Cursors.Hand;
            }

            internal override Background RetrieveBackground()
            {
                StateDependentFill sfill = (StateDependentFill)VisualManager.Instance.GetStateDependentFill(StateDependentFillTarget.OutlookNavigatorBand).Clone();
                sfill[ControlState.Default] = null;
                return new StateDependentBackground(sfill);
            }

            internal override void SetState(ControlState s, bool animated)
            {
                // Whatever state is requested, the Selected bit is forced on for an expanded group
                // and off otherwise, e.g. a hover request on an expanded group becomes hover plus
                // Selected.
                if (Expanded)
                {
                    base.SetState(s | ControlState.Selected, animated);
                }
                else
                {
                    base.SetState(s & ~ControlState.Selected, animated);
                }
            }

            protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
            {
                base.OnPaintFace(e, faceIndex);

                Rectangle face = ClientRectangle;
                // The image is centered in the client area inset by 1 pixel on each side.
                Rectangle imageRect = new Rectangle(ClientRectangle.Left + 1, ClientRectangle.Top + 1, ClientRectangle.Width - 2, ClientRectangle.Height - 2);

                Image img = AssociatedNavigatorGroup.Image;
                if (img != null)
                {
                    e.Graphics.DrawImage(img, CommonProcs.CenterRectInRect(imageRect, img.Size));
                }
                else
                {
                    // Without a group image, a frame in the navigator frame color is drawn
                    // instead.
                    Color innerColor = VisualManager.Instance.GetColor(ColorTarget.NavigatorControlFrame);
                    Pen innerBorderPen = new Pen(innerColor);
                    using (innerBorderPen)
                    {
                        e.Graphics.DrawRectangle(innerBorderPen, face);
                    }
                }

                // Walks up the parent chain, because the button sits inside the overflow panel
                // rather than directly on the navigator.
                System.Windows.Forms.Control parentControl = Parent;
                while (!(parentControl is OutlookNavigator) && parentControl != null)
                    parentControl = parentControl.Parent;

                // When this button's group is the navigator's DesignSelectedObject, a solid outer
                // border and a dotted inner border mark it as selected.
                if (parentControl != null && parentControl is OutlookNavigator && ((OutlookNavigator)parentControl).DesignSelectedObject == AssociatedNavigatorGroup)
                {
                    e.Graphics.DrawRectangle(System.Drawing.Pens.Black, 0, 0, Width - 1, Height - 1);
                    System.Drawing.Pen whitePen = new Pen(System.Drawing.Color.Black);
                    whitePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    e.Graphics.DrawRectangle(whitePen, 1, 1, Width - 3, Height - 3);
                    whitePen.Dispose();
                }
            }

            protected override void OnAssignedGroupInfoPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                base.OnAssignedGroupInfoPropertyChanged(sender, e);
                switch (e.PropertyName)
                {
                    // Only Expanded changes refresh the state, this time with animation, so the
                    // Selected look follows the group.
                    case "Expanded":
                        SetState(CurrentState, true);
                        break;
                }
            }
        }

        #endregion
    }
}
