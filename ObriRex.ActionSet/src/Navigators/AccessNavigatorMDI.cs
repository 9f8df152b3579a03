/*
 * A Windows Forms control that puts a navigator pane on the left, a resizable splitter beside it,
 * and a strip of tab buttons across the top, with the content control of the selected tab filling
 * the remaining area. Tab content arrives in one of two ways: AddTab supplies it directly, or the
 * host answers an MDIControlContentRequest raised by OpenTab or by double-clicking a non-group
 * navigator item. Answers not marked as MDI are shown in their own forms instead of tabs. Each
 * open tab is kept in two places: m_ActiveGroups, which it shares with the tab button container,
 * and m_Items, which maps each group to its control. The container's selection events decide which
 * control is docked, and the events of the inner navigator and the buttons are raised again
 * through this control's own events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.Navigators.Collections;
using ObriRex.ActionSet.Navigators.Design;
using System.Security.Permissions;
using ObriRex.ActionSet.Navigators.Common;
using ObriRex.ActionSet.Events;
using ObriRex.ActionSet.Design;
using ObriRex.ActionSet.RibbonUI;
using LicenseKit;

namespace ObriRex.ActionSet.Navigators
{
    /// <summary>
    /// The designer, toolbox and license provider attributes attach this control to its design-time
    /// support classes and its license check.
    /// </summary>
    [DesignerAttribute(typeof(AccessNavigatorMDIDesigner))]
    [ToolboxItem(true), ToolboxBitmap(typeof(AccessNavigatorMDI), "Toolbox_ActionSetNavigators.bmp")]
    [LicenseProvider(typeof(EncryptedLicenseProvider))]
    public class AccessNavigatorMDI : Control, ISupportInitialize
    {
        /// <summary>
        /// Builds the three fixed child controls in a set order and subscribes to their events and
        /// to visual changes. The order of the Controls.Add calls matters for docking, as traced in
        /// Buttons_SelectedGroupChange.
        /// </summary>
        public AccessNavigatorMDI()
        {
            // Called first, before any style, field or child control is set up.
            RuntimeEngine.Run(typeof(AccessNavigatorMDI), this);

            // ResizeRedraw repaints the background fill when the control is resized, DoubleBuffer
            // reduces flicker while the fill is drawn, and SupportsTransparentBackColor allows a
            // transparent BackColor.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.DoubleBuffer, true);

            m_CurrentNavigatorGroup = null;
            m_Items = new Hashtable();
            // The same collection instance is passed to the tab button container on the next line,
            // so this control and the container work on one shared list of open tabs.
            m_ActiveGroups = new NavigatorGroupBaseCollection(null);

            // buttons
            m_Buttons = new AccessTabButtonContainer(m_ActiveGroups);
            m_Buttons.Dock = DockStyle.Top;
            Controls.Add(m_Buttons);

            // splitter
            m_Splitter = new NavigatorSplitter();
            m_Splitter.Dock = DockStyle.Left;
            // Splitter width (4) and navigator width (120) are the initial pixel sizes;
            // NavigatorSize and EndInit can later override the navigator size.
            m_Splitter.Width = 4;
            m_Splitter.BackColor = Color.Transparent;
            Controls.Add(m_Splitter);

            // navigator
            m_Navigator = new AccessNavigator();
            Navigator.Dock = DockStyle.Left;
            Navigator.Width = 120;
            Controls.Add(Navigator);
            // Each navigator event is forwarded to one of this control's public events by the
            // matching m_Navigator_* handler.
            m_Navigator.MenuItemClick += new MenuItemClickEventHandler(m_Navigator_MenuItemClick);
            m_Navigator.ItemClick += new GroupEventHandler(m_Navigator_ItemClick);
            m_Navigator.ItemDoubleClick += new GroupEventHandler(m_Navigator_ItemDoubleClick);
            m_Navigator.ItemMouseEnter += new GroupEventHandler(m_Navigator_ItemMouseEnter);
            m_Navigator.ItemMouseLeave += new GroupEventHandler(m_Navigator_ItemMouseLeave);
            m_Navigator.ItemSelected += new GroupEventHandler(m_Navigator_ItemSelected);
            m_Navigator.ItemSelecting += new GroupCancelEventHandler(m_Navigator_ItemSelecting);
            m_Navigator.ItemTextChanged += new GroupEventHandler(m_Navigator_ItemTextChanged);
            m_Navigator.ItemTextChanging += new GroupCancelEventHandler(m_Navigator_ItemTextChanging);

            // Every visual change only invalidates the control, so the next OnPaintBackground asks
            // GetFill again and picks up the new theme.
            VisualManager.Instance.RegisterVisualChangeHandler(new SimpleDelegate(VisualManager_VisualChange));

            Navigator.GroupDoubleClick += new GroupEventHandler(Navigator_GroupDoubleClick);
            // Minimalize and Restore toggle whether the splitter can be dragged.
            Navigator.Minimalize += new EventHandler(Navigator_Minimalize);
            Navigator.Restore += new EventHandler(Navigator_Restore);

            // The tab strip's selection, pre-selection and close requests drive which content
            // control is shown and when tabs are removed.
            m_Buttons.SelectedGroupChange += new GroupEventHandler(Buttons_SelectedGroupChange);
            m_Buttons.SelectedGroupChanging += new GroupCancelEventHandler(Buttons_SelectedGroupChanging);
            m_Buttons.GroupRemove += new GroupEventHandler(Buttons_GroupRemoveRequest);
        }

        #region Dispose
        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"></see> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // A new delegate over the same method and instance is equal to the one registered in
            // the constructor, so this removes that registration before the base disposal runs.
            VisualManager.Instance.UnregisterVisualChangeHandler(new SimpleDelegate(VisualManager_VisualChange));

            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Opens a tab for a control the caller already has, without raising
        /// MDIControlContentRequest. It creates a fresh group each call, so calling it twice with
        /// the same control gives two separate tabs. It returns the new group so it can later be
        /// passed to CloseTab.
        /// </summary>
        public NavigatorGroupBase AddTab(string caption, Control control)
        {
            // create info
            NavigatorGroupBase bi = new NavigatorGroupSubitem(caption);
            bi.Visible = false;             // we must not show this group for other navigators
            // it is important to know that group is going to be used in one tab only
            bi.Navigator = m_Navigator;     // this fact is indicated here by settings its parent navigator
            // we don't want to see this info in navigator on the left side

            // create content info
            MDIControlContentRequestEventArgs e = new MDIControlContentRequestEventArgs(bi);
            // IsMDI true and IsModal false describe tab content; AddActiveGroup reads only Content
            // and Text from these args.
            e.IsMDI = true;
            e.IsModal = false;
            e.Content = control;

            // add the page
            AddActiveGroup(bi, e);

            // set the tab as selected one
            // now, there must not be any problems
            m_Buttons.SelectedNavigatorGroup = bi;

            // The control only appears once Buttons_SelectedGroupChange reacts to the container's
            // selection and docks the control stored for this group.
            return bi;
        }

        /// <summary>
        /// Asks the host for content for the given item through OnMDIControlContentRequest; a null
        /// item does nothing. If the item is already open, its tab is only selected again.
        /// </summary>
        public void OpenTab(NavigatorGroupBase navigatorItem)
        {
            // basic check
            if (navigatorItem == null)
            {
                return;
            }

            // open details
            OnMDIControlContentRequest(navigatorItem);
        }

        /// <summary>
        /// Closes through the same handler the tab strip's close button uses, so TabClosing
        /// subscribers can cancel it and TabClosed is raised with a null control argument.
        /// </summary>
        public void CloseTab(NavigatorGroupBase navigatorItem)
        {
            // this very close request is sufficient to close the tab

            // basic check
            if (navigatorItem == null)
            {
                return;
            }
            // close details (simulate event from groups container)
            Buttons_GroupRemoveRequest(this, new GroupEventArgs(navigatorItem, null));
        }

        /// <summary>
        /// Tries to close every open tab in turn. A tab whose TabClosing handler sets Cancel stays
        /// open, and the loop continues with the rest.
        /// </summary>
        public void CloseAllTabs()
        {
            // copy the active groups first, closing a tab changes the collection
            List<NavigatorGroupBase> items = new List<NavigatorGroupBase>();
            foreach (NavigatorGroupBase item in m_ActiveGroups)
            {
                items.Add(item);
            }

            // Iterating the copy keeps the loop independent of removals that CloseTab makes from
            // m_ActiveGroups.
            foreach (NavigatorGroupBase item in items)
            {
                CloseTab(item);
            }
        }

        /// <summary>
        /// Registers an open tab: it maps the group to its content in m_Items and appends it to the
        /// shared m_ActiveGroups. It then gives the matching tab button the caption from the args.
        /// Hashtable.Add throws if the group is already a key, so callers must add each group only
        /// once; OnMDIControlContentRequest checks ContainsKey first.
        /// </summary>
        protected void AddActiveGroup(NavigatorGroupBase bi, MDIControlContentRequestEventArgs content)
        {
            // access active content info
            m_Items.Add(bi, content.Content);

            // add group and select it
            m_ActiveGroups.Add(bi);

            // set proper text to the tab, but don't add tab
            foreach (Control ctrl in m_Buttons.Controls)
            {
                // The loop looks for a button already tied to this group in the container after
                // the collection add; if none matches, no text is changed.
                AccessTabButton tabBtn = ctrl as AccessTabButton;
                if (tabBtn != null && tabBtn.AssociatedNavigatorGroup == bi)
                {
                    // adjust text
                    tabBtn.Text = content.Text;
                    // The width is recalculated after the text changes so the button fits the new
                    // caption.
                    tabBtn.UpdateWidth();
                    break;
                }
            }
        }

        #region ItemTextChanging

        /// <summary>
        /// Each public event below follows one pattern: a protected virtual On* method raises the
        /// event if anyone is subscribed, and an internal Invoke* method lets other classes in the
        /// assembly raise it through the On* method.
        /// </summary>
        [Category("Action")]
        public event GroupCancelEventHandler ItemTextChanging;
        protected virtual void OnItemTextChanging(object sender, GroupCancelEventArgs e)
        {
            if (ItemTextChanging != null)
            {
                ItemTextChanging(sender, e);
            }
        }

        internal void InvokeItemTextChanging(object sender, GroupCancelEventArgs e)
        {
            OnItemTextChanging(sender, e);
        }

        #endregion

        #region ItemTextChanged

        [Category("Action")]
        public event GroupEventHandler ItemTextChanged;
        protected virtual void OnItemTextChanged(object sender, GroupEventArgs e)
        {
            if (ItemTextChanged != null)
            {
                ItemTextChanged(sender, e);
            }
        }

        internal void InvokeItemTextChanged(object sender, GroupEventArgs e)
        {
            OnItemTextChanged(sender, e);
        }

        #endregion

        /// <summary>
        /// These handlers forward the inner navigator's events unchanged, so the sender a
        /// subscriber sees is the one the navigator passed, not this control.
        /// </summary>
        private void m_Navigator_ItemTextChanged(object sender, GroupEventArgs e)
        {
            InvokeItemTextChanged(sender, e);
        }

        private void m_Navigator_ItemTextChanging(object sender, GroupCancelEventArgs e)
        {
            InvokeItemTextChanging(sender, e);
        }

        #region MenuItemClick

        [Category("Action")]
        public event MenuItemClickEventHandler MenuItemClick;
        protected virtual void OnMenuItemClick(NavigatorMenuItem sender)
        {
            if (MenuItemClick != null)
            {
                MenuItemClick(sender);
            }
        }

        internal void InvokeMenuItemClick(NavigatorMenuItem sender)
        {
            OnMenuItemClick(sender);
        }

        #endregion

        private void m_Navigator_MenuItemClick(NavigatorMenuItem item)
        {
            InvokeMenuItemClick(item);
        }

        private void m_Navigator_ItemClick(object sender, GroupEventArgs e)
        {
            InvokeItemClick(sender, e);
        }

        private void m_Navigator_ItemDoubleClick(object sender, GroupEventArgs e)
        {
            InvokeItemDoubleClick(sender, e);
        }

        private void m_Navigator_ItemMouseEnter(object sender, GroupEventArgs e)
        {
            InvokeItemMouseEnter(sender, e);
        }

        private void m_Navigator_ItemMouseLeave(object sender, GroupEventArgs e)
        {
            InvokeItemMouseLeave(sender, e);
        }

        private void m_Navigator_ItemSelected(object sender, GroupEventArgs e)
        {
            InvokeItemSelected(sender, e);
        }

        private void m_Navigator_ItemSelecting(object sender, GroupCancelEventArgs e)
        {
            InvokeItemSelecting(sender, e);
        }

        #region ItemDoubleClick

        [Category("Action")]
        public event GroupEventHandler ItemDoubleClick;
        protected virtual void OnItemDoubleClick(object sender, GroupEventArgs e)
        {
            if (ItemDoubleClick != null)
            {
                ItemDoubleClick(sender, e);
            }
        }

        internal void InvokeItemDoubleClick(object sender, GroupEventArgs e)
        {
            OnItemDoubleClick(sender, e);
        }

        #endregion

        #region ItemClick

        [Category("Action")]
        public event GroupEventHandler ItemClick;
        protected virtual void OnItemClick(object sender, GroupEventArgs e)
        {
            if (ItemClick != null)
            {
                ItemClick(sender, e);
            }
        }

        internal void InvokeItemClick(object sender, GroupEventArgs e)
        {
            OnItemClick(sender, e);
        }

        #endregion

        #region ItemMouseEnter

        [Category("Action")]
        public event GroupEventHandler ItemMouseEnter;
        protected virtual void OnItemMouseEnter(object sender, GroupEventArgs e)
        {
            if (ItemMouseEnter != null)
            {
                ItemMouseEnter(sender, e);
            }
        }

        internal void InvokeItemMouseEnter(object sender, GroupEventArgs e)
        {
            OnItemMouseEnter(sender, e);
        }

        #endregion

        #region ItemMouseLeave

        [Category("Action")]
        public event GroupEventHandler ItemMouseLeave;
        protected virtual void OnItemMouseLeave(object sender, GroupEventArgs e)
        {
            if (ItemMouseLeave != null)
            {
                ItemMouseLeave(sender, e);
            }
        }

        internal void InvokeItemMouseLeave(object sender, GroupEventArgs e)
        {
            OnItemMouseLeave(sender, e);
        }

        #endregion

        #region ItemSelecting

        [Category("Action")]
        public event GroupCancelEventHandler ItemSelecting;
        protected virtual void OnItemSelecting(object sender, GroupCancelEventArgs e)
        {
            if (ItemSelecting != null)
            {
                ItemSelecting(sender, e);
            }
        }

        internal void InvokeItemSelecting(object sender, GroupCancelEventArgs e)
        {
            OnItemSelecting(sender, e);
        }

        #endregion

        #region ItemSelected

        [Category("Action")]
        public event GroupEventHandler ItemSelected;
        protected virtual void OnItemSelected(object sender, GroupEventArgs e)
        {
            if (ItemSelected != null)
            {
                ItemSelected(sender, e);
            }
        }

        internal void InvokeItemSelected(object sender, GroupEventArgs e)
        {
            OnItemSelected(sender, e);
        }

        #endregion

        #region OnPaintBackground
        /// <summary>
        /// Paints the base background first, then either the expiry message or the selected
        /// background fill over the whole client rectangle.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);

            // When EvalEnd is true, the fill is skipped and only bold red centered text is drawn;
            // the font is disposed by the using block after drawing.
            if (RuntimeEngine.EvalEnd)
            {
                using (Font fn = new Font("Arial", 9.25f, FontStyle.Bold))
                {
                    CharacterFormat cf = new CharacterFormat(fn, Color.Red, false);
                    ParagraphFormat pf = new ParagraphFormat(ParagraphAlignment.Center, ParagraphVerticalAlignment.Center, false, true, StringTrimming.EllipsisCharacter, null);
                    StringDrawUtils.Instance.DrawStringInRectangle(pevent.Graphics, "TRIAL EXPIRED", ClientRectangle, cf, pf);
                }
                return;
            }

            // GetFill returns an object, either a Color or whatever the visual manager supplies,
            // and DrawFillObject draws that object into the client rectangle.
            DrawUtils.DrawFillObject(pevent.Graphics, GetFill(), ClientRectangle);
        }
        #endregion

        #region GetFill
        /// <summary>
        /// Maps the Background value to a fill. Transparent gives plain white, None gives
        /// FormBackground0, and each numbered pair maps to the a and b variants of one target. For
        /// example, Cloud2 gives FormBackground3b. Any value not listed throws, and because
        /// OnPaintBackground calls this, such a value makes painting fail.
        /// </summary>
        protected object GetFill()
        {
            if (m_Background == NavigatorBackground.Transparent)
            {
                return Color.White;
            }
            if (m_Background == NavigatorBackground.None)
            {
                return VisualManager.Instance.GetFill(FillTarget.FormBackground0);
            }
            if (m_Background == NavigatorBackground.SkyLine1)
            {
                return VisualManager.Instance.GetFill(FillTarget.FormBackground1a);
            }
            if (m_Background == NavigatorBackground.SkyLine2)
            {
                return VisualManager.Instance.GetFill(FillTarget.FormBackground1b);
            }
            if (m_Background == NavigatorBackground.Curvature1)
            {
                return VisualManager.Instance.GetFill(FillTarget.FormBackground2a);
            }
            if (m_Background == NavigatorBackground.Curvature2)
            {
                return VisualManager.Instance.GetFill(FillTarget.FormBackground2b);
            }
            if (m_Background == NavigatorBackground.Cloud1)
            {
                return VisualManager.Instance.GetFill(FillTarget.FormBackground3a);
            }
            if (m_Background == NavigatorBackground.Cloud2)
            {
                return VisualManager.Instance.GetFill(FillTarget.FormBackground3b);
            }
            if (m_Background == NavigatorBackground.Sphere1)
            {
                return VisualManager.Instance.GetFill(FillTarget.FormBackground4a);
            }
            if (m_Background == NavigatorBackground.Sphere2)
            {
                return VisualManager.Instance.GetFill(FillTarget.FormBackground4b);
            }
            if (m_Background == NavigatorBackground.Spotlights1)
            {
                return VisualManager.Instance.GetFill(FillTarget.FormBackground5a);
            }
            if (m_Background == NavigatorBackground.Spotlights2)
            {
                return VisualManager.Instance.GetFill(FillTarget.FormBackground5b);
            }
            if (m_Background == NavigatorBackground.Square1)
            {
                return VisualManager.Instance.GetFill(FillTarget.FormBackground6a);
            }
            if (m_Background == NavigatorBackground.Square2)
            {
                return VisualManager.Instance.GetFill(FillTarget.FormBackground6b);
            }
            if (m_Background == NavigatorBackground.Office1)
            {
                return VisualManager.Instance.GetFill(FillTarget.FormBackground7a);
            }
            if (m_Background == NavigatorBackground.Office2)
            {
                return VisualManager.Instance.GetFill(FillTarget.FormBackground7b);
            }
            throw new Exception("Unsupported background fill.");
        }
        #endregion

        #region VisualManager_VisualChange
        /// <summary>
        /// Registered with the visual manager in the constructor; repaints with the current fill.
        /// </summary>
        private void VisualManager_VisualChange()
        {
            Invalidate();
        }
        #endregion

        #region Navigator_GroupDoubleClick
        /// <summary>
        /// Double-clicking a group header does nothing here. Double-clicking any other item asks
        /// the host for content for that item, exactly as OpenTab does.
        /// </summary>
        private void Navigator_GroupDoubleClick(object sender, GroupEventArgs e)
        {
            if (e.Item is NavigatorGroup)
            {
                // we don't care about groups, just active content info
                return;
            }

            // send the request to app to open control in the window
            OnMDIControlContentRequest(e.Item);
        }
        #endregion

        #region Navigator_Minimalize
        /// <summary>
        /// While the navigator is minimized, the splitter stays in place but cannot be dragged.
        /// </summary>
        private void Navigator_Minimalize(object sender, EventArgs e)
        {
            // we need to disable resizing of navigator
            m_Splitter.Enabled = false;
        }
        #endregion

        #region Navigator_Restore
        private void Navigator_Restore(object sender, EventArgs e)
        {
            // we need to enable resizing of navigator again
            m_Splitter.Enabled = true;
        }
        #endregion

        #region TabClosing

        [Category("Action")]
        public event GroupCancelEventHandler TabClosing;
        protected virtual void OnTabClosing(object sender, GroupCancelEventArgs e)
        {
            if (TabClosing != null)
            {
                TabClosing(sender, e);
            }
        }
        #endregion

        #region TabClosed

        [Category("Action")]
        public event GroupEventHandler TabClosed;
        protected virtual void OnTabClosed(object sender, GroupEventArgs e)
        {
            if (TabClosed != null)
            {
                TabClosed(sender, e);
            }
        }
        #endregion

        #region SelectedTabChanging

        [Category("Action")]
        public event GroupCancelEventHandler SelectedTabChanging;
        protected virtual void OnSelectedTabChanging(object sender, GroupCancelEventArgs e)
        {
            if (SelectedTabChanging != null)
            {
                SelectedTabChanging(sender, e);
            }
        }
        #endregion

        #region SelectedTabChanged

        [Category("Action")]
        public event GroupEventHandler SelectedTabChanged;
        protected virtual void OnSelectedTabChanged(object sender, GroupEventArgs e)
        {
            if (SelectedTabChanged != null)
            {
                SelectedTabChanged(sender, e);
            }
        }
        #endregion

        #region Buttons_SelectedGroupChange
        /// <summary>
        /// Swaps the docked content control when the tab strip's selection changes. The old control
        /// is removed from Controls but not disposed and stays in m_Items, so selecting its tab
        /// again re-adds the same instance. If the selection is cleared, nothing new is shown and
        /// SelectedTabChanged is raised with null group and null control.
        /// </summary>
        private void Buttons_SelectedGroupChange(object sender, GroupEventArgs e)
        {
            // filter out the same states
            if (m_CurrentNavigatorGroup == m_Buttons.SelectedNavigatorGroup)
            {
                return;
            }

            // m_CurrentNavigatorGroup is null before any tab has been shown, so there is nothing
            // to remove on the first selection.
            if (m_CurrentNavigatorGroup != null)
            {
                // unload old control
                Controls.Remove((Control)m_Items[m_CurrentNavigatorGroup]);
            }

            // new selection
            m_CurrentNavigatorGroup = m_Buttons.SelectedNavigatorGroup;
            // The control passed in SelectedTabChanged stays null when no tab is selected.
            Control ctrl = null;

            // show new
            if (m_CurrentNavigatorGroup != null)
            {
                // load new control
                ctrl = (Control)m_Items[m_CurrentNavigatorGroup];

                // this control will be alone and will be docked to all available space
                ctrl.Visible = false;
                // The control is kept hidden and placed just outside the client area while it is
                // docked and added, and made visible only once it is at its final z-position.
                ctrl.Location = new Point(Width + 1, Height + 1);
                ctrl.Dock = DockStyle.Fill;
                Controls.Add(ctrl);
                // Docking is laid out from the highest child index down, so index 0 is docked
                // last. With the constructor's add order (buttons 0, splitter 1, navigator 2), the
                // navigator takes the left 120 pixels, the splitter the next 4, the buttons the
                // top of what remains, and this Fill control the rest.
                Controls.SetChildIndex(ctrl, 0);

                ctrl.Visible = true;
            }

            // raise event
            OnSelectedTabChanged(this, new GroupEventArgs(m_CurrentNavigatorGroup, ctrl));
        }
        /// <summary>
        /// The button container's sender is passed on unchanged, so setting Cancel in a
        /// SelectedTabChanging handler is seen by the container.
        /// </summary>
        private void Buttons_SelectedGroupChanging(object sender, GroupCancelEventArgs e)
        {
            OnSelectedTabChanging(sender, e);
        }
        #endregion

        #region Buttons_GroupRemoveRequest
        /// <summary>
        /// Closes one tab unless a TabClosing handler cancels. Both the tab strip's close request
        /// and CloseTab arrive here. TabClosing and TabClosed are raised with this control as
        /// sender, and TabClosed receives the original args.
        /// </summary>
        private void Buttons_GroupRemoveRequest(object sender, GroupEventArgs e)
        {
            // prepare event
            GroupCancelEventArgs ce = new GroupCancelEventArgs(e.Item);
            OnTabClosing(this, ce);
            if (ce.Cancel)
            {
                return;
            }

            // remove info group and everything relevant to it
            m_ActiveGroups.Remove(e.Item);
            // Hashtable.Remove ignores a key that is not present.
            m_Items.Remove(e.Item);

            // raise event
            OnTabClosed(this, e);
        }
        #endregion

        #region OnMDIControlContentRequest
        /// <summary>
        /// Asks the host for the content of an item and shows it either as a tab or in its own
        /// form. With no subscriber, or when the handler leaves Content null, the unsuccessful
        /// event is raised instead. For a group that is already open, the Content returned by this
        /// request is not used; the stored control is kept and its tab is selected.
        /// </summary>
        protected virtual void OnMDIControlContentRequest(NavigatorGroupBase bi)
        {
            // check null
            if (MDIControlContentRequest == null)
            {
                OnMDIControlContentRequestUnsuccessful(bi);
                return;
            }

            // prepare event args
            MDIControlContentRequestEventArgs e = new MDIControlContentRequestEventArgs(bi);

            // raise event
            MDIControlContentRequest(this, e);

            // check the content was specified
            if (e.Content == null)
            {
                OnMDIControlContentRequestUnsuccessful(bi);
                return;
            }

            // is is MDI type?
            if (!e.IsMDI)
            {
                // wrap it into new instance of form
                Form frm;

                // A Form supplied as content is shown as is, with only its caption replaced. Its
                // size, border and start position are taken from the form itself rather than from
                // the Form* values in the args.
                if (e.Content is Form)
                {
                    frm = (Form)e.Content;
                    frm.Text = e.Text;
                }
                else
                {
                    // prepare content for form
                    frm = new Form();
                    // Any other control is placed in a new form whose client size, border, start
                    // position, taskbar and caption-button settings come from the request args.
                    Size s = e.FormSize;
                    frm.ClientSize = s;
                    frm.Controls.Add(e.Content);
                    frm.Text = e.Text;
                    frm.FormBorderStyle = e.FormBorderStyle;
                    frm.StartPosition = e.FormStartPosition;
                    frm.ShowInTaskbar = e.FormShowInTaskbar;
                    frm.MinimizeBox = e.FormMinimizeBox;
                    frm.MaximizeBox = e.FormMaximizeBox;
                    frm.HelpButton = e.FormHelpButton;
                    e.Content.Dock = DockStyle.Fill;
                    e.Content.Visible = true;
                }


                // show it to user
                if (!e.IsModal)
                {
                    // Show returns at once, while ShowDialog blocks until the user closes the
                    // form.
                    frm.Show();
                }
                else
                {
                    frm.ShowDialog();
                }
                // Non-MDI content is never recorded in m_Items or m_ActiveGroups, so it gets no
                // tab and CloseTab has no effect on it.
                return;
            }

            // add the group only if it is not open yet
            if (!m_Items.ContainsKey(bi))
            {
                // prepare for display
                AddActiveGroup(bi, e);
            }

            // Selecting the group also covers the case where it was already open: its existing tab
            // is brought to the front.
            m_Buttons.SelectedNavigatorGroup = bi;
        }

        /// <summary>
        /// Raised with a null control whenever a content request yields nothing, either because
        /// there is no handler or because the handler set no Content.
        /// </summary>
        protected virtual void OnMDIControlContentRequestUnsuccessful(NavigatorGroupBase bi)
        {
            if (MDIControlContentRequestUnsuccessful != null)
            {
                MDIControlContentRequestUnsuccessful(this, new GroupEventArgs(bi, null));
            }
        }
        #endregion

        #region Public properties

        /// <summary>
        /// This is the item selected in the left navigator, which can differ from the group of the
        /// selected tab.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NavigatorGroupBase SelectedItem
        {
            get
            {
                return m_Navigator.SelectedItem;
            }
            set
            {
                m_Navigator.SelectedItem = value;
            }
        }

        /// <summary>
        /// Holds the last size assigned through NavigatorSize so that EndInit can apply it again
        /// after designer initialization.
        /// </summary>
        Size m_NavigatorSize;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Size NavigatorSize
        {
            // The getter reports the navigator's current size, including changes made by dragging
            // the splitter, not the stored m_NavigatorSize.
            get
            {
                return m_Navigator.Size;
            }
            set
            {
                m_Navigator.Size = value;
                m_NavigatorSize = value;
            }
        }

        /// <summary>
        /// Exposes the splitter inside the assembly.
        /// </summary>
        internal NavigatorSplitter Splitter
        {
            get
            {
                return m_Splitter;
            }
        }

        // properties of navigator
        [DefaultValue(NavigatorBackground.Curvature1)]
        [Category("Appearance")]
        [Description("Gets or sets the background of the control.")]
        public NavigatorBackground Background
        {
            get
            {
                return m_Background;
            }
            // Each assignment repaints, so the next OnPaintBackground uses the fill that GetFill
            // maps to the new value.
            set
            {
                m_Background = value;
                Invalidate();
            }
        }

        #region MDIControlContentRequest

        /// <summary>
        /// The host handles this event to supply a control, caption and form settings for an item.
        /// IsMDI on the args decides between a tab and a separate form.
        /// </summary>
        [Category("Action")]
        public event MDIControlContentRequestEventHandler MDIControlContentRequest;
        #endregion

        #region MDIControlContentRequestUnsuccessful

        [Category("Action")]
        public event GroupEventHandler MDIControlContentRequestUnsuccessful;
        #endregion

        internal AccessNavigator Navigator
        {
            get
            {
                return m_Navigator;
            }
        }

        /// <summary>
        /// Returns the navigator's own group collection, edited in the designer. It is separate
        /// from m_ActiveGroups, which holds only the open tabs.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(ListGroupInfoCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Category("Data")]
        public virtual NavigatorGroupBaseCollection Groups
        {
            get
            {
                return Navigator.Groups;
            }
        }

        [DefaultValue("All Groups")]
        [Category("Appearance")]
        [Description("Gets or sets the string displayed when no band filter is set.")]
        [Localizable(true)]
        public string AllGroupsText
        {
            get
            {
                return m_Navigator.AllGroupsText;
            }
            set
            {
                m_Navigator.AllGroupsText = value;
            }
        }

        /// <summary>
        /// Hides Control.Text so the same caption goes to both this control and the inner
        /// navigator.
        /// </summary>
        [Description("Gets or sets the string displayed on navigator when it's minimalized.")]
        [Category("Appearance")]
        public new string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // The chained assignment sets the navigator's Text first, then base.Text, to the
                // same value.
                base.Text = m_Navigator.Text = value;
            }
        }

        [DefaultValue(true)]
        [Category("Appearance")]
        [Description("Gets or sets a value indicating whether navigator is minimalizable.. True if navigator is minimalizable; otherwise, false.")]
        public bool NavigatorMinimalizable
        {
            get
            {
                return m_Navigator.NavigatorMinimalizable;
            }
            set
            {
                m_Navigator.NavigatorMinimalizable = value;
            }
        }

        #region AllowAnimations
        /// <summary>
        /// Passes through to the inner navigator and is hidden from the property grid.
        /// </summary>
        [Category("Appearance")]
        [Description("True if navigator is minimalizable; otherwise, false.")]
        [Browsable(false)]
        public bool AllowAnimations
        {
            get
            {
                return m_Navigator.AllowAnimations;
            }
            set
            {
                m_Navigator.AllowAnimations = value;
            }
        }
        #endregion

        #region Internal controls
        /// <summary>
        /// Both lists come from the inner navigator and are exposed only within the assembly.
        /// </summary>
        internal ArrayList GroupControlsInside
        {
            get
            {
                return m_Navigator.GroupControlsInside;
            }
        }
        internal ArrayList GroupControls
        {
            get
            {
                return m_Navigator.GroupControls;
            }
        }
        #endregion

        #region Base properties - hide
        /// <summary>
        /// The inherited appearance properties below are hidden from the property grid and not
        /// serialized; the painted background comes from Background through GetFill instead.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                base.BackgroundImage = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override RightToLeft RightToLeft
        {
            get
            {
                return base.RightToLeft;
            }
            set
            {
                base.RightToLeft = value;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// The initial value matches the DefaultValue attribute on Background, so the designer does
        /// not serialize it unless it is changed.
        /// </summary>
        private NavigatorBackground m_Background = NavigatorBackground.Curvature1;

        #region Internal members

        /// <summary>
        /// Key is an open tab's group, value is its content control; the keys are the same groups
        /// as in m_ActiveGroups.
        /// </summary>
        private Hashtable m_Items = null;                  // items on tabpages
        private NavigatorGroupBaseCollection m_ActiveGroups = null;

        private AccessNavigator m_Navigator;
        private AccessTabButtonContainer m_Buttons = null;
        /// <summary>
        /// The group whose control is currently docked in Controls, or null when none is shown;
        /// Buttons_SelectedGroupChange compares against it to skip repeated selections.
        /// </summary>
        private NavigatorGroupBase m_CurrentNavigatorGroup;
        private NavigatorSplitter m_Splitter;

        #endregion
        #region Scroll bar
        /// <summary>
        /// Exposes the navigator's vertical scroll bar field inside the assembly.
        /// </summary>
        internal RibbonScrollBar Vscroll
        {
            get
            {
                return Navigator.m_Vscroll;
            }
        }
        #endregion        

        #region ISupportInitialize Members

        /// <summary>
        /// Nothing needs to be prepared when designer initialization starts; all the work is in
        /// EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        /// <summary>
        /// Applies the stored navigator size after the designer has set all properties, then lets
        /// the navigator finish its own initialization.
        /// </summary>
        public void EndInit()
        {
            Navigator.Size = m_NavigatorSize;
            
            Navigator.EndInit();
        }

        #endregion
    }
}
