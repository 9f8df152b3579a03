using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Controls;
using ObriRex.ActionSet.Navigators.Collections;
using ObriRex.ActionSet.Navigators.Design;
using Cursors = System.Windows.Forms.Cursors;
using ObriRex.ActionSet.Navigators.Helpers;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.RibbonUI;
using ObriRex.ActionSet.RibbonUI.Elements;
using Padding = ObriRex.ActionSet.Common.Padding;

namespace ObriRex.ActionSet.Navigators
{
	/// <summary>
	/// Access (Outlook) Navigator.
	/// </summary>
    [ToolboxBitmap(typeof(AccessNavigator), "Toolbox_ActionSetNavigators.bmp")]
    [LicenseProvider(typeof(LicenseKit.EncryptedLicenseProvider))]
    [Designer(typeof(AccessNavigatorDesigner))]
    [ToolboxItem(true)]
    [Serializable]
	public class AccessNavigator : ControlWithFrame, ISupportInitialize
	{
		//
		// Member Declarations
		//

		private readonly Control m_Container;

		internal RibbonVScrollBar m_Vscroll;

		private readonly AccessNavigatorTitle m_Title;
		private readonly AccessNavigatorFilter m_Filter;
		private AccessNavigatorInsideBase m_Inside;
		private readonly AccessNavigatorInside m_TopLevel;
        
        private readonly BaseControl.MinimizeButton m_MinimizeButton;
        private readonly Control m_MinimizeButtonPanel;
        
        private readonly TopPanel m_TopTitlePanel;
        private readonly TopPanel m_TopFilterPanel;
		internal AccessNavigatorItemControlBase m_Selected;
        internal Control InplaceEditBox;
        internal bool IsDesignMode;
        internal object DesignSelectedObject;

        /// <summary>
        /// Initializes a new instance of the AccessNavigator class.
        /// </summary>
        public AccessNavigator()
        {
            RuntimeEngine.Run(typeof(AccessNavigator), this);

            m_Container = new Control();
            m_Container.Dock = DockStyle.Fill;
            Controls.Add(m_Container);

            m_Vscroll = new RibbonVScrollBar();
            m_Vscroll.Visible = false;
            m_Vscroll.Dock = DockStyle.Right;
            m_Vscroll.Minimum = 0;
            m_Vscroll.SmallChange = 15;
            m_Vscroll.Scroll += VScroll_Scroll;
            Controls.Add(m_Vscroll);

            m_TopTitlePanel = new TopPanel();
            m_TopTitlePanel.Height = 24;
            m_TopTitlePanel.Dock = DockStyle.Top;
            Controls.Add(m_TopTitlePanel);

            m_TopFilterPanel = new TopPanel();
            m_TopFilterPanel.Height = 24;
            m_TopFilterPanel.Dock = DockStyle.Top;
            Controls.Add(m_TopFilterPanel);

            // Docking is laid out from the back of the z-order forward, so these calls fix the
            // stacking: the title panel docks at the very top, the filter panel below it, the
            // scroll bar takes the right edge of what remains, and the container fills the rest.
            // Reordering them puts the scroll bar beside the header panels or lets the container
            // cover them.
            m_TopFilterPanel.BringToFront();
            m_Vscroll.BringToFront();
            m_Container.BringToFront();

            m_Title = new AccessNavigatorTitle(this);
            m_Title.Dock = DockStyle.Fill;
            m_TopTitlePanel.Controls.Add(m_Title);

            m_Filter = new AccessNavigatorFilter(this);
            m_Filter.Dock = DockStyle.Fill;
            m_TopFilterPanel.Controls.Add(m_Filter);

            m_MinimizeButtonPanel = new MultiFaceControl();
            m_MinimizeButtonPanel.Dock = DockStyle.Right;
            m_MinimizeButtonPanel.Width = 21;
            m_TopTitlePanel.Controls.Add(m_MinimizeButtonPanel);

            m_MinimizeButton = new BaseControl.MinimizeButton();
            m_MinimizeButton.Height = 19;
            m_MinimizeButton.Width = 19;
            m_MinimizeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // The panel is 21 px wide, so Left = 21 - 20 = 1 puts the 19 px button 1 px from each
            // side. The right anchor keeps it against the right edge if the panel width changes.
            m_MinimizeButton.Left = m_MinimizeButtonPanel.Width - 20;
            m_MinimizeButton.Top = 2;
            m_MinimizeButtonPanel.Controls.Add(m_MinimizeButton);
            AssignMinimizeButton(m_MinimizeButton);

            m_TopLevel = new AccessNavigatorInside(this);
            Inside = m_TopLevel;
            // Only the top-level inside gets this handler. The Inside setter does not move it to a
            // replacement inside, which reports size changes through Resize alone.
            m_Inside.GroupExpandedFinish += m_Inside_GroupExpandedFinish;
            // The handle does not exist yet, so the bar stays hidden here. This call only
            // positions and sizes the top-level inside.
            RefreshScrollBars();

            m_Container.Resize += Container_Resize;
            m_Title.SelectedGroupChanged += Title_SelectedGroupChanged;
            m_Title.MenuItemClickDesign += m_Title_MenuItemClickDesign;
            m_Title.MenuShowDesign += m_Title_MenuShowDesign;

            BackColor = Color.White;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            UpdateStyles();

            Width = 150;
            Height = 300;
        }

        /// <summary>
        /// Closes title menu if it is currently shown.
        /// </summary>
        internal void CloseTitleMenu()
        {
            m_Title.CloseMenu();
        }

        #region Events
        /// <summary>
        /// Occurs when MenuItemClick event is fired in design mode.
        /// </summary>
        internal event EventHandler MenuItemClickDesign;

        /// <summary>
        /// Occurs when MenuShow event is fired in design mode.
        /// </summary>
        internal event EventHandler MenuShowDesign;

        /// <summary>
        /// Occurs when menu item were clicked and the item is band filter.
        /// </summary>
        [Category("Action")]
        public event GroupEventHandler MenuFilterGroup;
        
        /// <summary>
        /// Occurs when menu item were clicked and the item is band filter.
        /// Raises the MenuFilterGroup event.
        /// </summary>
        protected virtual void OnMenuFilterGroup(GroupEventArgs e)
        {
            if (MenuFilterGroup != null)
                MenuFilterGroup(this, e);
        }

        /// <summary>
        /// Raises the MenuFilterGroup event.
        /// </summary>
        internal void InvokeMenuFilterGroup(GroupEventArgs e)
        {
            OnMenuFilterGroup(e);
        }

        /// <summary>
        /// Occurs when menu item were clicked and the item is not band filter.
        /// </summary>
        [Category("Action")]
        public event MenuItemClickEventHandler MenuItemClick;

        /// <summary>
        /// Occurs when menu item is clicked.
        /// Raises the MenuItemClick event.
        /// </summary>
        protected virtual void OnMenuItemClick(NavigatorMenuItem sender)
        {
            if (MenuItemClick != null)
                MenuItemClick(sender);
        }

        /// <summary>
        /// Raises the MenuItemClick event.
        /// </summary>
        internal void InvokeMenuItemClick(NavigatorMenuItem sender)
        {
            OnMenuItemClick(sender);
        }

        /// <summary>
        /// Occurs when an item is clicked.
        /// Raises the ItemClick event.
        /// </summary>
        [Category("Action")]
        public event GroupEventHandler ItemClick;

        /// <summary>
        /// Occurs when an item is clicked.
        /// Raises the ItemClick event.
        /// </summary>
        protected virtual void OnItemClick(object sender, GroupEventArgs e)
        {
            if (ItemClick != null)
                ItemClick(sender, e);
        }

        /// <summary>
        /// Raises the ItemClick event.
        /// </summary>
        internal void InvokeItemClick(Object sender, GroupEventArgs e)
        {
            OnItemClick(sender, e);
        }

        /// <summary>
        /// Occurs when an item is double-clicked.
        /// Raises the ItemDoubleClick event.
        /// </summary>
        [Category("Action")]
        public event GroupEventHandler ItemDoubleClick;

        /// <summary>
        /// Occurs when an item is double-clicked.
        /// Raises the ItemDoubleClick event.
        /// </summary>
        protected virtual void OnItemDoubleClick(object sender, GroupEventArgs e)
        {
            if (ItemDoubleClick != null)
                ItemDoubleClick(sender, e);
        }

        /// <summary>
        /// Raises the ItemDoubleClick event.
        /// </summary>
        internal void InvokeItemDoubleClick(Object sender, GroupEventArgs e)
        {
            OnItemDoubleClick(sender, e);
        }

        /// <summary>
        /// Occurs when control is entered by mouse.
        /// Raises the ItemMouseEnter event.
        /// </summary>
        [Category("Action")]
        public event GroupEventHandler ItemMouseEnter;

        /// <summary>
        /// Occurs when control is entered by a mouse.
        /// Raises the ItemMouseEnter event.
        /// </summary>
        protected virtual void OnItemMouseEnter(object sender, GroupEventArgs e)
        {
            if (ItemMouseEnter != null)
                ItemMouseEnter(sender, e);
        }
        
        /// <summary>
        /// Raises the ItemMouseEnter event.
        /// </summary>
        internal void InvokeItemMouseEnter(object sender, GroupEventArgs e)
        {
            OnItemMouseEnter(sender, e);
        }

        /// <summary>
        /// Occurs when mouse leaves the control.
        /// Raises the ItemMouseLeave event.
        /// </summary>
        [Category("Action")]
        public event GroupEventHandler ItemMouseLeave;

        /// <summary>
        /// Occurs when mouse leaves the control.
        /// Raises the ItemMouseLeave event.
        /// </summary>
        protected virtual void OnItemMouseLeave(object sender, GroupEventArgs e)
        {
            if (ItemMouseLeave != null)
                ItemMouseLeave(sender, e);
        }

        /// <summary>
        /// Raises the ItemMouseLeave event.
        /// </summary>
        internal void InvokeItemMouseLeave(object sender, GroupEventArgs e)
        {
            OnItemMouseLeave(sender, e);
        }

        /// <summary>
        /// Occurs when an item going to be selected.
        /// Raises the ItemSelecting event.
        /// </summary>
        [Category("Action")]
        public event GroupCancelEventHandler ItemSelecting;

        /// <summary>
        /// Occurs when when an item going to be selected.
        /// Raises the ItemSelecting event.
        /// </summary>
        protected virtual void OnItemSelecting(object sender, GroupCancelEventArgs e)
        {
            if (ItemSelecting != null)
                ItemSelecting(sender, e);
        }
        
        /// <summary>
        /// Raises the ItemSelecting event.
        /// </summary>
        internal void InvokeItemSelecting(object sender, GroupCancelEventArgs e)
        {
            OnItemSelecting(sender, e);
        }

        /// <summary>
        /// Occurs when an item text is about to be changed
        /// Raises the ItemTextChanging event.
        /// </summary>
        [Category("Action")]
        public event GroupCancelEventHandler ItemTextChanging;

        /// <summary>
        /// Occurs when an item text is about to be changed.
        /// Raises the ItemTextChanging event.
        /// </summary>
        protected virtual void OnItemTextChanging(object sender, GroupCancelEventArgs e)
        {
            if (ItemTextChanging != null)
                ItemTextChanging(sender, e);
        }
        
        /// <summary>
        /// Raises the ItemTextChanging event.
        /// </summary>
        internal void InvokeItemTextChanging(object sender, GroupCancelEventArgs e)
        {
            OnItemTextChanging(sender, e);
        }

        /// <summary>
        /// Occurs when an item text has been changed.
        /// Raises the ItemTextChanged event.
        /// </summary>
        [Category("Action")]
        public event GroupEventHandler ItemTextChanged;

        /// <summary>
        /// Occurs when an item text has been changed.
        /// Raises the ItemTextChanged event.
        /// </summary>
        protected virtual void OnItemTextChanged(object sender, GroupEventArgs e)
        {
            if (ItemTextChanged != null)
                ItemTextChanged(sender, e);
        }

        /// <summary>
        /// Raises the ItemTextChanged event.
        /// </summary>
        internal void InvokeItemTextChanged(object sender, GroupEventArgs e)
        {
            OnItemTextChanged(sender, e);
        }

        /// <summary>
        /// Occurs when an item has been selected.
        /// Raises the ItemSelected event.
        /// </summary>
        [Category("Action")]
        public event GroupEventHandler ItemSelected;

        /// <summary>
        /// Occurs when an item has been selected.
        /// Raises the ItemSelected event.
        /// </summary>
        protected virtual void OnItemSelected(object sender, GroupEventArgs e)
        {
            if (ItemSelected != null)
                ItemSelected(sender, e);
        }
        
        /// <summary>
        /// Raises the ItemSelected event.
        /// </summary>
        internal void InvokeItemSelected(object sender, GroupEventArgs e)
        {
            OnItemSelected(sender, e);
        }

        #endregion

        #region EventHandlers

        private void m_Title_MenuShowDesign(object sender, EventArgs e)
        {
            if (MenuShowDesign != null)
                MenuShowDesign(sender, e);
        }

        private void m_Title_MenuItemClickDesign(object sender, EventArgs e)
        {
            if (MenuItemClickDesign != null)
                MenuItemClickDesign(sender, EventArgs.Empty);
        }

        private void m_Inside_GroupExpandedFinish(object sender, EventArgs e)
        {
            OnInnerControlBoundsChanged();
        }

        private void Inside_Resize(object sender, EventArgs e)
        {
            // Setting Width to its current value raises no Resize, so the round trip through
            // RefreshScrollBars and UpdateInnerControlSize stops after at most one extra pass.
            OnInnerControlBoundsChanged();
        }

        private void Container_Resize(object sender, EventArgs e)
        {
            UpdateInnerControlSize();
        }

        #endregion

        // Private Methods

        /// <summary>
        /// Performs necessary operations when inner control's bounds have changed.
        /// </summary>
        protected internal void OnInnerControlBoundsChanged()
        {
            RefreshScrollBars();
            UpdateInnerControlSize();
        }

        /// <summary>
        /// Called when scrolling has occured.
        /// </summary>
        private void VScroll_Scroll(object sender, ScrollEventArgs e)
        {
            OnScroll();
        }

        /// <summary>
        /// Updates control and container scroll offsets.
        /// </summary>
        protected virtual void OnScroll()
        {
            RefreshLayout();
        }

        /// <summary>
        /// Occurs when control's bounds are changed.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            RefreshScrollBars();
        }

        private void Inside_GroupDoubleClick(object sender, GroupEventArgs e)
        {
            if (GroupDoubleClick != null)
                GroupDoubleClick(this, e);
        }

        private void Title_SelectedGroupChanged(object sender, EventArgs e)
        {
            NavigatorGroupBase tmp = m_Title.SelectedNavigatorGroup;
            // A null group means All Groups and returns to the top-level inside.
            if (tmp==null)
                Inside = m_TopLevel; //set TOP
            else
            {
                //set BAR
                AccessNavigatorInsideBase container = new AccessNavigatorItemInside(tmp as NavigatorGroup, (tmp as NavigatorGroup).Items);
                container.Expanded = true;
                Inside = container;
            }
            RefreshScrollBars();
        }
        
        #region Minimalization implementation

        protected override void OnMinimalized()
        {
            // Every part is hidden except m_TopTitlePanel and the minimize button panel inside it.
            // The minimized header is painted by OnPaint instead.
            m_Container.Visible = false;
            m_Title.Visible = false;
            m_Filter.Visible = false;
            m_TopFilterPanel.Visible = false;
            m_Vscroll.Visible = false;

            base.OnMinimalized();
        }

        protected override void OnRestoring(CancelEventArgs e)
        {
            // The base runs first, so a handler that cancels the restore leaves every part hidden.
            base.OnRestoring(e);
            if (e.Cancel) return;

            m_Title.Visible = true;
            m_Filter.Visible = true;
            m_TopFilterPanel.Visible = true;
            
            RefreshScrollBars();
            // During the restore the container is undocked and given the full width from before
            // the minimize: m_originalWidth minus the frame's horizontal border, and minus the
            // scroll bar when that is shown. The content is then laid out at its final width
            // instead of the control's current one. OnRestored docks it to Fill again.
            Rectangle rect = CommonProcs.GetInnerRectangle(this);
            rect.Width = m_originalWidth - Frame.Border.Horizontal;
            if (m_Vscroll.Visible) rect.Width -= m_Vscroll.Width;
            m_Container.Bounds = rect;
            m_Container.Dock = DockStyle.None;
            m_Container.Visible = true;
        }

        protected override void OnRestored()
        {
            base.OnRestored();
            m_Container.Dock = DockStyle.Fill;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Any click on the minimized control restores it.
            if (Minimalized)
                DoRestore();
        }
        #endregion

        /// <summary>
        /// Handles control's drawing.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
			// When RuntimeEngine.EvalEnd is true, neither the base painting nor the minimized
			// header is drawn. Only the red message, centred and trimmed with an ellipsis, fills
			// the client area. The font is created for each paint and released right after.
			if (RuntimeEngine.EvalEnd)
			{
				Font tmpFont=new Font("Arial", 9.25f, FontStyle.Bold);
				Rectangle rect=ClientRectangle;
				StringDrawUtils.Instance.DrawStringInRectangle(e.Graphics, "TRIAL EXPIRED", rect, new CharacterFormat(tmpFont, Color.Red, false),
					new ParagraphFormat(ParagraphAlignment.Center, ParagraphVerticalAlignment.Center, false, true, StringTrimming.EllipsisCharacter, null));
				tmpFont.Dispose();
			}
			else
			{
				base.OnPaint (e);
				//Drawing band name herer if minimalized!!!
				if (Minimalized)
				{
					DrawMinimizedHeader(e.Graphics, CommonProcs.GetInnerRectangle(this));
				}
			}
        }

        #region Internal Properties

		/// <summary>
		/// Gets top panel with title menu.
		/// </summary>
		internal Control TitlePanel
		{
			get
			{
				return m_TopTitlePanel;
			}
		}

		/// <summary>
		/// Gets title menu control. Use for internal purposes only.
		/// </summary>
		internal AccessNavigatorTitle TitleControl
		{
			get
			{
				return m_Title;
			}
		}
        
        /// <summary>
        /// Gets title's currently selected group or item. Use for internal purposes only.
        /// </summary>
        internal NavigatorGroupBase TitleSelectedNavigatorGroup
        {
            get
            {
                return m_Title.SelectedNavigatorGroup;
            }
        }

		/// <summary>
		/// Gets or sets width of title's menu panel.
		/// </summary>
		[Category("Appearance"), DefaultValue(200)]
        public int TitleMenuWidth
        {
            get
            {
                return m_TitleMenuWidth;
            }
            set
            {
                m_TitleMenuWidth = value;
            }
        }

		[DefaultValue(true)]
		[Category("Behavior")]
		public bool EditableItems
		{
			get
			{
				return m_EditableItems;
			}
			set
			{
				m_EditableItems=value;
			}
		}
        private int m_TitleMenuWidth=200;

		private bool m_EditableItems=true;
        #endregion

        #region Public Properties
        /// <summary>
        /// Shows or hides navigator filter.
        /// </summary>
        public void ShowFilter(bool show)
        {
            m_TopFilterPanel.Visible = show;
        }

        /// <summary>
        /// Applies specified filter to its control
        /// </summary>
        /// <param name="text">Filter used for control nad item controls.</param>
        public void FilterItems(string text)
        {
            // A null filter leaves every visibility as it is. An empty string matches every text,
            // because every string starts with "", so it shows everything again; the filter bar's
            // clear area relies on this.
            if (text == null) return;

            // Matching is a case-insensitive prefix test under the current culture. "ca" matches
            // "Calendar" and "CARDS" but not "Recall".
            text = text.ToLower();
            // Every entry of Groups must be a NavigatorGroup, or the foreach cast throws.
            foreach (NavigatorGroup group in Groups)
            {
                int count = 0; //#of (hidden items) + sum(# of (hidden subitems))
                // Group visibility is decided inside this loop, so a group with no items is never
                // touched.
                foreach (NavigatorGroupItem item in group.Items)
                {
                    int hiddenSubitemCount = 0;
                    // An item or subitem whose Text is null keeps its visibility and is not
                    // counted as hidden.
                    if (item.Text != null)
                    {
                        if (!item.Text.ToLower().StartsWith(text))
                        {
                            item.Visible = false;
                            count++;
                        }
                        else
                            item.Visible = true;
                    }
                    foreach (NavigatorGroupSubitem subItem in item.Items)
                    {
                        if (subItem.Text != null)
                        {
                            if (!subItem.Text.ToLower().StartsWith(text))
                            {
                                subItem.Visible = false;
                                hiddenSubitemCount++;
                            }
                            else
                                subItem.Visible = true;
                        }
                    }
                    //subItems left -> show parent Item
                    if (hiddenSubitemCount != item.Items.Count)
                    {
                        // An item stays shown while any of its subitems matches, even when its own
                        // text doesn't: "Mail" with a subitem "Cars" remains for "ca". An item
                        // without subitems keeps whatever its own test set, since 0 equals 0.
                        item.Visible = true;
                        count--;
                    }
                    //assemble for the whole NavGroup
                    if (group.Items.Count == count)
                        group.Visible = false;
                    else
                    {
                        // The group's visibility is recomputed after each item, so the result
                        // after its last item is what stays. Filtering expands groups that remain
                        // visible but never collapses any.
                        group.Visible = true;
                        //need to make the visible label/NavGroup expanded
                        if (group.Visible && !group.Expanded)
                            group.Expanded = true;
                    }
                }
            }
        }

        /// <summary>
        /// Retrieves the frame drawn around the control.
        /// </summary>
        internal override Frame RetrieveFrame()
        {
            return new LineFrame(VisualManager.Instance.GetColor(ColorTarget.NavigatorControlFrame));
        }

        /// <summary>
        /// Gets a value indicating whether specified point hits the scroll bar.
        /// </summary>
        internal bool HitsScrollbars(Point pnt)
        {
            // pnt must be in the navigator's client coordinates, the space m_Vscroll.Bounds is in.
            if (VScrollVisible && m_Vscroll.Bounds.Contains(pnt))
                return true;
            return false;
        }

		/// <summary>
		/// Toggles navigator filter visibility.
		/// </summary>
		public void ToggleFilter()
		{
            m_TopFilterPanel.Visible = !m_TopFilterPanel.Visible;
		}

        #endregion

        #region Refresh focused methods

        /// <summary>
        /// Updates the location of inside component.
        /// </summary>
        public void RefreshLayout()
        {
			// Scrolling moves the inside control instead of clipping it. It is placed at the
			// container's client origin shifted up by the scroll value, so a value of 45 puts it
			// at (0, -45). With no visible bar the offset is 0.
			Point tmpPoint = InnerRect.Location + ScrollOffset;
            // Goes through the Control.Location property descriptor, so the setter declared on
            // Control is the one invoked even if the inside type declares its own Location member.
            TypeDescriptor.GetProperties(typeof(Control))["Location"].SetValue(m_Inside, tmpPoint);
            UpdateInnerControlSize();
        }

        /// <summary>
        /// Updates the size of inside component.
        /// </summary>
        private void UpdateInnerControlSize()
        {
            // Only the width follows the container. The height is the inside control's own, and
            // RefreshScrollBars turns it into the scroll range.
            if (m_Inside != null)
                m_Inside.Width = InnerRect.Width;
        }
        
        /// <summary>
        /// Updates the current inner size.
        /// </summary>
        public void RefreshScrollBars()
        {
            int innerHeight = m_Inside.Height;
            VScrollVisible = innerHeight > InnerRect.Height && !Minimalized;
            // This re-reads the bar's actual visibility instead of the condition just computed, so
            // when the setter did nothing (no handle yet) the range is left untouched. Inside this
            // branch innerHeight exceeds the view height, so Maximum - LargeChange is positive.
            if (VScrollVisible)
            {
                m_Vscroll.Maximum = innerHeight;
                m_Vscroll.LargeChange = InnerRect.Height;
                // Keeps the offset within 0..Maximum-LargeChange so the bottom of the inside
                // control never rises above the bottom of the view. Example: content 500 px high
                // in a 200 px view gives 0..300; a value of 300 puts the content at y = -300 and
                // its bottom at 200. This is also needed when the content shrinks or the view
                // grows, since the old value may then lie past the new range.
                m_Vscroll.Value = CommonProcs.Constraint(m_Vscroll.Value, 0, m_Vscroll.Maximum - m_Vscroll.LargeChange);
            }
            UpdateInnerControlSize();
            RefreshLayout();
        }
        #endregion

		#region Protected Properties

		/// <summary>
		/// Gets a value indicating whether vertical scroll bar is visible.
		/// </summary>
		protected bool VScrollVisible
		{
			// Control.Visible reads false whenever a parent is hidden, so this is false while the
			// navigator isn't shown, and ScrollOffset then falls back to zero.
			get
			{
				return m_Vscroll.Visible;
			}
			set
			{
				//31-12-2008 - rather not showing the control than causing crash as in bug #9430
				try
				{
					// Nothing happens until the handle exists, because Invoke needs a window
					// handle; before that the bar keeps its current visibility. Invoke runs
					// SetScrollVisible on the thread that owns the handle, and any exception it
					// throws is swallowed, leaving the bar as it was.
					if (m_HandleCreated)
						Invoke(new BoolDelegate(SetScrollVisible), new object[]{value});
				}
				catch {}
			}
		}

		/// <summary>
		/// Updates visibility of the vertical bar.
		/// </summary>
		/// <param name="visible">Value indicating whether control is to be visible.</param>
		private void SetScrollVisible(bool visible)
		{
            m_Vscroll.Visible = visible;
		}

		/// <summary>
		/// Gets current scroll offset.
		/// </summary>
		private Size ScrollOffset
		{
			get 
			{ 
				return new Size(0, VScrollVisible ? -m_Vscroll.Value : 0); 
			}
		}

		/// <summary>
		/// Gets current inner rectangle.
		/// </summary>
		internal Rectangle InnerRect
		{
            get
            {
                return m_Container.ClientRectangle;
            }
		}

		#endregion

        #region Public Properties

		/// <summary>
        /// Gets navigator groups.
        /// </summary>
        [Category("Data"), Editor(typeof(ListGroupInfoCollectionEditor), typeof(UITypeEditor)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual NavigatorGroupBaseCollection Groups
        {
            get
            {
                return m_TopLevel.Groups;
            }
        }

        /// <summary>
        /// Gets or sets the string displayed when no band filter is set.
        /// </summary>
        [Description("Gets or sets the string displayed when no band filter is set."), Category("Appearance"), DefaultValue("All Groups"), Localizable(true)]
        public string AllGroupsText
        {
            get
            {
                return m_Title.AllGroupsText;
            }
            set
            {
                m_Title.AllGroupsText = value;
            }
        }

        /// <summary>
        /// Gets or sets the string displayed in menu to toggle navigator filter.
        /// </summary>
        [Description("Gets or sets the string displayed in menu to toggle navigator filter."), Category("Appearance"), DefaultValue("Toggle Filter"), Localizable(true)]
        public string FilterToggleText
        {
            get
            {
                return m_Title.ToggleFilterText;
            }
            set
            {
                m_Title.ToggleFilterText = value;
            }
        }

        /// <summary>
        /// Gets or sets the fiter groups text.
        /// </summary>
        [Description("Gets or sets the fiter groups text."), Category("Appearance"), DefaultValue("Group Filtering"), Localizable(true)]
        public string FiterGroupsText
        {
            get
            {
                return m_Title.GroupFilteringText;
            }
            set
            {
                m_Title.GroupFilteringText = value;
            }
        }

        /// <summary>
        /// Gets or sets the filter search text.
        /// </summary>
        [Description("Gets or sets the filter search text."), Category("Appearance"), DefaultValue("Search..."), Localizable(true)]
        public string FilterSearchText
        {
            get
            {
                return m_Filter.FilterSearchText;
            }
            set
            {
                m_Filter.FilterSearchText = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this is minimalizable.
        /// </summary>
        [Description("Gets or sets a value indicating whether this is minimalizable."), Category("Appearance"), DefaultValue(true)]
        public new bool NavigatorMinimalizable
        {
            get
            {
                return base.NavigatorMinimalizable;
            }
            set
            {
                base.NavigatorMinimalizable = value;
                // The title also stops drawing its right-edge separator when this is false.
                m_MinimizeButtonPanel.Visible = value;
            }
        }

		/// <summary>
		/// Gets or sets a value indicating whether minimalizing Control will be animated.
		/// </summary>
		[Description("Gets or sets a value indicating whether minimalizing Control will be animated."), Category("Appearance"), DefaultValue(true)]
		[Browsable(false)]
		public new bool AllowAnimations
		{
			get
			{
				return base.AllowAnimations;
			}
			set
			{
				base.AllowAnimations = value;
			}
		}
        #endregion

        #region Hidden base class properties

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Image BackgroundImage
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        #region Selected element property

		/// <summary>
		/// Gets or sets currently selected item.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public NavigatorGroupBase SelectedItem
		{
			get
			{
				if (m_Selected == null) return null;
				return m_Selected.AssociatedNavigatorGroup;
			}
			set
			{
                // Clearing the selection raises neither ItemSelecting nor ItemSelected.
                if (value == null)
                {
                    if (m_Selected != null) m_Selected.Selected = false;
                    m_Selected = null;
                    return;
                }
                // Only the current inside is searched, two levels down: item controls directly
                // inside each AccessNavigatorItemInside, and those inside its
                // AccessNavigatorSubitemInside children. If value isn't found, nothing changes and
                // no event is raised.
                foreach (Control cc in m_Inside.Controls)
                {
                    if (cc is AccessNavigatorItemInside)
                    {
                        foreach (Control bc in cc.Controls)
                        {
                            if (bc is AccessNavigatorItemControl)
                            {
                                if ((bc as AccessNavigatorItemControl).AssociatedNavigatorGroup != value) continue;
                                GroupCancelEventArgs e1 = new GroupCancelEventArgs(value, false);
                                // A handler that sets Cancel leaves the old selection untouched.
                                // Choosing the item that is already selected still raises both
                                // events.
                                InvokeItemSelecting(this, e1);
                                if (e1.Cancel)
                                    return;
                                if (m_Selected != null) m_Selected.Selected = false;
                                m_Selected = (AccessNavigatorItemControl)bc;
                                // ItemSelected is raised after m_Selected is replaced, so
                                // SelectedItem already returns the new value inside the handler.
                                // The control's Selected flag is not yet set at that point.
                                InvokeItemSelected(this, new GroupEventArgs(value, bc));
                                m_Selected.Selected = true;
                                return;
                            }
                            else if (bc is AccessNavigatorSubitemInside)
                            {
                                foreach (Control c in bc.Controls)
                                {
                                    if (c is AccessNavigatorItemControl && (c as AccessNavigatorItemControl).AssociatedNavigatorGroup == value)
                                    {
                                        GroupCancelEventArgs e1 = new GroupCancelEventArgs(value, false);
                                        InvokeItemSelecting(this, e1);
                                        if (e1.Cancel)
                                            return;
                                        if (m_Selected != null) m_Selected.Selected = false;
                                        m_Selected = (AccessNavigatorItemControl)c;
                                        InvokeItemSelected(this, new GroupEventArgs(value, c));
                                        m_Selected.Selected = true;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
			}//set {}
		}//property

		#endregion

        #region Internal & Design Properties

        internal ArrayList GroupControls
        {
            get
            {
                return m_Inside.GroupControls;
            }
        }
        internal ArrayList GroupControlsInside
        {
            get
            {
                return m_TopLevel.GroupControlsInside;
            }
        }

        #endregion

		#region Internal Properties

		/// <summary>
        /// Gets or sets the inside control.
        /// </summary>
        internal AccessNavigatorInsideBase Inside
        {
            get
            {
                return m_Inside;
            }
            set
            {
                // Assigning the current inside again returns early, so its handlers are never
                // attached twice.
                if (m_Inside == value)
                    return;
                // Handlers come off the old inside before the switch, so a control that is no
                // longer shown cannot drive layout or raise GroupDoubleClick. The old inside is
                // removed from the container, not disposed.
                if (m_Inside != null)
                {
                    this.m_Container.Controls.Remove(m_Inside);
                    m_Inside.Resize -= Inside_Resize;
                    m_Inside.GroupDoubleClick -=Inside_GroupDoubleClick;
                }

                m_Inside = value;

                if (m_Inside != null)
                {
                    m_Inside.Resize += Inside_Resize;
                    m_Inside.GroupDoubleClick +=Inside_GroupDoubleClick;
                    this.m_Container.Controls.Add(m_Inside);
                }
            }
        }

        #endregion

        /// <summary>
        /// Occurs when navigator group is double-clicked.
        /// </summary>
        public event GroupEventHandler GroupDoubleClick;

        /// <summary>
        /// Occurs when control is going to be initialized.
        /// </summary>
        public void BeginInit()
        {
        }

        /// <summary>
        /// Occurs when control has been initialized.
        /// </summary>
        public void EndInit()
        {
            m_Container.Bounds = CommonProcs.GetInnerRectangle(this);
        }

		#region NavigatorTitle class

        /// <summary>
        /// Implements control used to provide control's title at the top of the control.
        /// </summary>
        [ToolboxItem(false)]
        [DesignTimeVisible(false)]
        internal class AccessNavigatorTitle : ControlWithBackground
        {
            // Private Members

            private NavigatorMenuWin m_MenuWin;
            private AccessNavigator m_Navigator;

			private string m_AllGroupsText;
			private string m_ToggleFilterText;
			private string m_GroupFilteringText;
            
            private Font m_Font;
            private NavigatorGroupBase m_SelectedNavigatorGroup = null;
            private bool m_MenuWinShown;
			private Background m_Background;

#region Events for Design

            internal event EventHandler MenuItemClickDesign;
            internal event EventHandler MenuShowDesign;

#endregion

            public AccessNavigatorTitle(AccessNavigator navigator)
                : base()
            {
                m_Navigator = navigator;
                m_AllGroupsText = "All Groups";
                m_ToggleFilterText = "Toggle Filter";
				m_GroupFilteringText = "Group Filtering";
                Height = 24;

                RefreshText();
            }

            // Public methods

            /// <summary>
            /// Closes menu if it is currently shown.
            /// </summary>
            public void CloseMenu()
            {
                if (m_MenuWin != null)
                    m_MenuWin.Hide();
            }

            protected override void OnReloadAppearance()
            {
                m_Font = null;
				m_Background = null;
                base.OnReloadAppearance();
            }

			internal override Background RetrieveBackground()
			{
				// The background is cached until OnReloadAppearance clears it, together with the
				// font.
				if (m_Background != null) return m_Background;
				StateDependentFill fill = VisualManager.Instance.GetStateDependentFill(StateDependentFillTarget.AccessNavigatorTitle);
				m_Background = new StateDependentBackground(fill);
				return m_Background;
			}

            // Private methods

            internal void RefreshText()
            {
                // With no group selected the title shows AllGroupsText, so changing that text
                // updates the title at once.
                if (m_SelectedNavigatorGroup == null)
                    Text = AllGroupsText;
                else
                    Text = m_SelectedNavigatorGroup.Text;
            }

            /// <summary>
            /// Displays menu with navigator filters and toggle filter menu item.
            /// </summary>
            private void ShowMenu()
            {
                if (Navigator == null) return;
                NavigatorMenuItemCollection items = new NavigatorMenuItemCollection();
                // Group entries carry their group in Tag and the All Groups entry carries the
                // string "AllGroups". The toggle and designer entries carry no Tag.
                // OnMenuWin_ItemClick tells them apart that way.
                items.Add(new NavigatorMenuSection(GroupFilteringText));
                for (int i = 0; i < m_Navigator.Groups.Count; i++)
                {
                    NavigatorGroupBase navGroup = m_Navigator.Groups[i];
                    NavigatorMenuItem menuItem = new NavigatorMenuItem(navGroup.Text);
                    menuItem.Tag = navGroup;
                    items.Add(menuItem);
                }
                items.Add(new NavigatorMenuSeparator());
                NavigatorMenuItem tmp = new NavigatorMenuItem(AllGroupsText);
                tmp.Tag = "AllGroups";
                items.Add(tmp);
                if (!Navigator.IsDesignMode)
                {
                    items.Add(new NavigatorMenuSeparator());
                    // Toggle Filter is offered only outside design mode. In design mode the
                    // Designer section appears instead.
                    items.Add(new NavigatorMenuItem(ToggleFilterText));
                }
                else if (Navigator.IsDesignMode || (Navigator.Parent is BaseControl && (Navigator.Parent as BaseControl).IsDesignMode))
                {

                    items.Add(new NavigatorMenuSection("Designer"));
                    if (m_SelectedNavigatorGroup == null)
                        items.Add(new NavigatorMenuItem("Add Navigator Group"));
                    else
                    {
                        items.Add(new NavigatorMenuItem("Add Navigator Item"));
                        // Add Navigator Subitem is offered only while an item is selected.
                        if (Navigator.SelectedItem != null) //designer code only
                            items.Add(new NavigatorMenuItem("Add Navigator Subitem"));
                    }
                }
                // The menu window is created once and reused, so TitleMenuWidth takes effect only
                // if it is set before the first menu is shown.
                if (m_MenuWin == null)
                {
                    m_MenuWin = new NavigatorMenuWin();
                    m_MenuWin.MenuItemClick += OnMenuWin_ItemClick;
                    m_MenuWin.Width = m_Navigator.TitleMenuWidth;
                }
                m_MenuWin.LoadTopLevelItems(items, true);
                m_MenuWin.Hidden += OnMenuWin_Hidden;

                // Location is in the parent's coordinates, so converting through Parent gives the
                // title's top-left corner on screen. Adding Height opens the menu just below the
                // title.
                Point containerPoint = Parent.PointToScreen(Location);
                containerPoint.Y += Height;

                if (MenuShowDesign != null)
                    MenuShowDesign(this, EventArgs.Empty);

                m_MenuWinShown = true;
                m_MenuWin.ShowUp(null, containerPoint, false);
            }

            /// <summary>
            /// Handles navigator menu item click (for both band filtering and toggle filter).
            /// </summary>
            private void OnMenuWin_ItemClick(NavigatorMenuItem item)
            {
                if (Navigator == null) return;
                // The toggle entry is recognised by its text, and this test comes before the tag
                // checks. A group whose text equals ToggleFilterText therefore toggles the filter
                // instead of selecting that group.
                if (item.Text == ToggleFilterText)
                {
                    m_Navigator.ToggleFilter();
                    return;
                }
                // Design-only entries have no Tag. Their text is passed as the sender, and the
                // navigator forwards it through its own MenuItemClickDesign.
                if (item.Tag == null && Navigator.IsDesignMode)
                {
                    //ADD new item/subitem
                    if (MenuItemClickDesign != null)
                        MenuItemClickDesign(item.Text, EventArgs.Empty);

                    return;
                }
                if (item.Tag is string && (string)item.Tag == "AllGroups")
                {
                    SelectedNavigatorGroup = null;
                    if (Navigator != null)
                        Navigator.InvokeMenuFilterGroup(new GroupEventArgs(null, null));
                    return;
                }
                // SelectedNavigatorGroup raises SelectedGroupChanged only on a real change.
                // Picking the current group again does not rebuild the inside, but MenuFilterGroup
                // is still raised.
                SelectedNavigatorGroup = item.Tag as NavigatorGroupBase; //null for groupless subitems!!!
                Navigator.InvokeMenuFilterGroup(new GroupEventArgs(item.Tag as NavigatorGroupBase, null));
            }

            private static void OnMenuWin_Hidden(object sender, EventArgs e)
            {
            }

            // Protected methods

            protected override void OnClick(EventArgs e)
            {
                if (Navigator == null) return;
                // In design mode every click opens the menu, and base.OnClick is not called.
                if (Navigator.IsDesignMode)
                {
                    ShowMenu();
                    return;
                }

                // Comment: Typicall clicking sequence - first click hides menu, second click displays it again

                if (m_MenuWinShown)
                {
                    CloseMenu();
                    m_MenuWinShown = false; 
                }
                else
                {
                    ShowMenu();
                    m_MenuWinShown = true;
                }
                base.OnClick(e);
            }

            protected override void OnMouseEnter(EventArgs e)
            {
                base.OnMouseEnter(e);

                // Comment: This allows us to match corresponding behaviour of menu, without showing it again

                if (m_MenuWin != null)
                {
                    // The menu window can hide itself without this control noticing. Syncing on
                    // mouse enter makes the next click open the menu instead of only clearing the
                    // flag.
                    m_MenuWinShown = m_MenuWin.Shown;
                }
            }

            protected override void OnTextChanged(EventArgs e)
            {
                base.OnTextChanged(e);
                Invalidate();
            }

            protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
            {
				base.OnPaintFace(e, faceIndex);
                // Comment: updates band navigator text rendering

				Padding pad = new Padding(2, 0, 20, 0);
				Rectangle rect = pad.SubtractFromRect(ClientRectangle);
				Color textColor = VisualManager.Instance.GetColor(ColorTarget.AccessNavigatorBandText);
                StringDrawUtils.Instance.DrawStringInRectangle(e.Graphics, Text, rect, new CharacterFormat(Font, textColor), ParagraphFormat.CenterLeft);
                
				// The two-pixel separator at the right edge is drawn only when the navigator can
				// be minimized.
				if (!m_Navigator.NavigatorMinimalizable)
					return;

				Color frameColor = VisualManager.Instance.GetColor(ColorTarget.NavigatorControlFrame);
				frameColor = DrawUtils.AlterColor(frameColor, 0D, VisualManager.Instance.Saturation - 0.1f);

				Pen pen = new Pen(frameColor, 1);
				e.Graphics.DrawLine(pen, ClientRectangle.Width - 2, 2, ClientRectangle.Width - 2, Height - 4);
				pen.Dispose();
				e.Graphics.DrawLine(Pens.White, ClientRectangle.Width - 1, 2, ClientRectangle.Width - 1, Height - 4);
            }

            /// <summary>
            /// Raises the SelectedGroupChanged event.
            /// </summary>
            protected virtual void OnSelectedGroupChanged()
            {
                RefreshText();
                // Comment: fire event if necessary

                if (SelectedGroupChanged != null)
                    SelectedGroupChanged(this, EventArgs.Empty);
            }

            /// <summary>
            /// Occurs when current navigator group is changed either programmaticaly or by selecting band from title menu.
            /// </summary>
            public event EventHandler SelectedGroupChanged;

            // Public properties

#region Internal & Design Properties

			internal override Padding TransparentPadding
			{
				get
				{
					return new Padding(1, 1, 0, 1);
				}
			}

			public Font Font
			{
				get
				{
					if (Navigator == null)
						return new Font(base.Font.FontFamily, 10f);
					// The font is 10 points in the navigator's font family and is cached until the
					// appearance reloads. With no navigator, a new font is built on every read.
					if (m_Font == null)
						m_Font = new Font(Navigator.Font.FontFamily, 10f);
					return m_Font;
				}
				set
				{
					base.Font = value;
				}
			}

			/// <summary>
			/// Gets a value indicating Navigator which holds this title.
			/// </summary>
			internal AccessNavigator Navigator
			{
				get
				{
					// Walks up the parents, so this is null until the title sits somewhere inside
					// an AccessNavigator. ShowMenu and OnClick do nothing until then.
					Control c = Parent;
					while (!(c is AccessNavigator) && c != null)
						c = c.Parent;
					return c as AccessNavigator;
				}
			}
#endregion

			/// <summary>
            /// Gets or sets the group filtering text header
            /// </summary>
			[Category("Appearance"), Localizable(true)]
            public string GroupFilteringText
            {
                get
                {
                    return m_GroupFilteringText;
                }
                set
                {
                    m_GroupFilteringText = value;
                }
            }

            /// <summary>
            /// Gets or sets the toggle filter out text header
            /// </summary>
			[Localizable(true), Category("Appearance")]
            public string ToggleFilterText
            {
                get
                {
                    return m_ToggleFilterText;
                }
                set
                {
                    m_ToggleFilterText = value;
                    RefreshText();
                }
            }

            /// <summary>
            /// Gets or sets the "All Groups" text displayed when there is no group filter selected.
            /// </summary>
			[Category("Appearance"), Localizable(true)]
            public string AllGroupsText
            {
                get
                {
                    return m_AllGroupsText;
                }
                set
                {
                    m_AllGroupsText = value;
                    RefreshText();
                }
            }

            /// <summary>
            /// Gets or sets currently selected navigator group. If none, NULL (Nothing) is returned.
            /// </summary>
            public NavigatorGroupBase SelectedNavigatorGroup
            {
                get
                {
                    return m_SelectedNavigatorGroup;
                }
                set
                {
                    // Assigning the current group raises no event and leaves the inside as it is.
                    if (m_SelectedNavigatorGroup == value)
                        return;
                    m_SelectedNavigatorGroup = value;
                    OnSelectedGroupChanged();
                }
            }
        }
		#endregion

		#region NavigatorFilter class

		/// <summary>
        /// Implements control used to provide control's filter navigation at the top of the control.
        /// </summary>
        [ToolboxItem(false)]
		[DesignTimeVisible(false)]
        internal class AccessNavigatorFilter : ControlWithBackground
        {
            // Privates members

            private int m_LastMouseX;
            private AccessNavigator m_Navigator;
            private string m_FilterSearchText = string.Empty;
            private TextBox m_TextBox;
            private Font m_Font;

            /// <summary>
            /// Initializes a new instance of the NavigatorFilter class.
            /// </summary>
            public AccessNavigatorFilter(AccessNavigator navigator)
                : base()
            {
                m_Navigator = navigator;

                m_TextBox = new TextBox();
                // Width here is the control's default width. Anchoring to all sides keeps the 5 px
                // left gap and the 25 px right gap (Width - (5 + Width - 30)) as the bar resizes.
                // That leaves room for the image drawn at Width - 20.
                m_TextBox.Width = Width - 30;
                m_TextBox.Left = 5;
                m_TextBox.Top = 5;
                m_TextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                // Filtering runs only when Enter is released, not on every keystroke. Other keys
                // just switch the look between pushed and hovered.
                m_TextBox.KeyUp += m_TextBox_KeyDown;
                m_TextBox.MouseEnter += m_TextBox_MouseEnter;
                m_TextBox.GotFocus += m_TextBox_GotFocus;
                m_TextBox.LostFocus += m_TextBox_LostFocus;
                m_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
                m_TextBox.Text = m_FilterSearchText;
                m_TextBox.Font = new Font(m_TextBox.Font, FontStyle.Italic);
                Controls.Add(m_TextBox);

                Height = 23;
            }

			protected override void OnReloadAppearance()
			{
				base.OnReloadAppearance();
				m_Font = null;
			}

			internal override Background RetrieveBackground()
			{
				// Unlike the title, this builds a new background on every call.
				StateDependentFill fill = VisualManager.Instance.GetStateDependentFill(StateDependentFillTarget.AccessNavigatorFilter);
				return new StateDependentBackground(fill);
			}

            /// <summary>
            /// Handles text editing.
            /// </summary>
            private void m_TextBox_KeyDown(object sender, KeyEventArgs e)
            {
                if (e.KeyCode== Keys.Return )
                {
                    Cursor.Current = Cursors.WaitCursor;
                    m_Navigator.FilterItems(m_TextBox.Text);
                    Cursor.Current = Cursors.Default;
                }

                if(m_TextBox.Text!=null && m_TextBox.Text!=String.Empty)
                {
                    SetState(ControlState.Pushed, true );
                }
                else
                {
                    SetState(ControlState.Hovered, true );
                }
                Refresh();
            }

            private void m_TextBox_MouseEnter(object sender, EventArgs e)
            {
            }

            private void m_TextBox_GotFocus(object sender, EventArgs e)
            {
                SetState(ControlState.Pushed, true );
                // The placeholder is recognised by comparing the text with FilterSearchText. A
                // search for exactly that text is therefore treated as no search: it is cleared on
                // focus and painted as idle.
                if (m_TextBox.Text == m_FilterSearchText)
                {
                    m_TextBox.Text = String.Empty;
                    m_TextBox.Font = new Font(m_TextBox.Font, FontStyle.Regular);
                }
            }

            private void m_TextBox_LostFocus(object sender, EventArgs e)
            {
                // Leaving the box empty puts the italic placeholder back.
                if(m_TextBox.Text == String.Empty)
                {
                    m_TextBox.Text = m_FilterSearchText;
                    m_TextBox.Font = new Font(m_TextBox.Font, FontStyle.Italic);
                }
                Refresh();
            }

            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);

                // Click carries no coordinates, so the x from the last mouse down is used. A click
                // in the rightmost 23 px, where the filter image sits, clears the text and reruns
                // the filter with an empty string, which shows everything.
                if (m_LastMouseX > Width - 23)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    m_TextBox.Text = String.Empty;
                    m_Navigator.FilterItems(m_TextBox.Text);
                    Cursor.Current = Cursors.Default;
                }
            }

            protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
            {
                base.OnMouseDown(e);
                m_LastMouseX = e.X;
            }

            protected override void OnTextChanged(EventArgs e)
            {
                base.OnTextChanged(e);

                Invalidate();
            }

            protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
            {
                // Comment: Draws basic filter control part and blue colored text when filtering is enabled

                if (m_TextBox.Focused || (m_TextBox.Text != string.Empty && m_TextBox.Text != m_FilterSearchText))
                    faceIndex = 2;
                else
                    faceIndex = 0;
                
                // The incoming face index is ignored. Face 2 is used while the box has focus or
                // holds a real search, and face 0 otherwise.
                base.OnPaintFace(e, faceIndex);
                //nice lines

                e.Graphics.DrawLine(Pens.White, 2, 4, Width - 24, 4);
                e.Graphics.DrawLine(Pens.White, 2, Height - 6, Width - 24, Height - 6);

                e.Graphics.DrawLine(Pens.White, 3, 3, 3, Height - 5);
                e.Graphics.DrawLine(Pens.White, 4, 3, 4, Height - 5);
                e.Graphics.DrawLine(Pens.White, Width - 26, 3, Width - 26, Height - 5);
                e.Graphics.DrawLine(Pens.White, Width - 25, 3, Width - 25, Height - 5);

                e.Graphics.DrawLine(Pens.Gray, Width - 24, 3, Width - 24, Height - 5);
                e.Graphics.DrawLine(Pens.Gray, 2, 3, Width - 24, 3);
                e.Graphics.DrawLine(Pens.Gray, 2, 3, 2, Height - 5);
                e.Graphics.DrawLine(Pens.Gray, 2, Height - 5, Width - 24, Height - 5);

                // Comment: Filter toggle image drawing

                if (m_TextBox.Text != string.Empty && m_TextBox.Text != m_FilterSearchText)
                {
                    // This image marks an active search and covers the clear area handled in
                    // OnClick.
                    Image image = VisualManager.Instance.GetImage(ImageTarget.AccessNavigatorFilterBarSelected);
                    e.Graphics.DrawImage(image, Width - 20, 1, image.Width, image.Height - 2);
                    return;
                }
                else if (m_TextBox.Focused || CurrentState == ControlState.Pushed)
                {
                    Image image = VisualManager.Instance.GetImage(ImageTarget.AccessNavigatorFilterBarHover);
                    e.Graphics.DrawImage(image, Width - 20, 1, image.Width, image.Height - 2);
                    return;
                }
                else
                {
                    Image image = VisualManager.Instance.GetImage(ImageTarget.AccessNavigatorFilterBar);
                    e.Graphics.DrawImage(image, Width - 20, -1, image.Width, image.Height);
                }
            }

			[Localizable(true)]
			[Category("Appearance")]
			public string FilterSearchText
			{
				get
				{
					return m_FilterSearchText;
				}
				set
				{
					// The box text is replaced only while it still shows the old placeholder, so a
					// search the user typed survives a placeholder change.
					if (m_FilterSearchText==m_TextBox.Text)
					m_TextBox.Text=value;
					m_FilterSearchText = value;
				}
			}

			internal override Padding TransparentPadding
			{
				get
				{
					return new Padding(1, 1, 0, 1);
				}
			}

			public Font Font
			{
				get
				{
					if (Navigator == null)
						return new Font(base.Font.FontFamily, 10f);
					if (m_Font == null)
						m_Font = new Font(Navigator.Font.FontFamily, 10f);
					return m_Font;
				}
				set
				{
					base.Font = value;
				}
			}

			/// <summary>
			/// Gets a value indicating Navigator which holds this filter.
			/// </summary>
			internal AccessNavigator Navigator
			{
				get
				{
					Control c = Parent;
					while (!(c is AccessNavigator) && c != null)
						c = c.Parent;
					return c as AccessNavigator;
				}
			}
		}

		#endregion

		private class TopPanel : ControlWithBackground
		{
			public TopPanel()
				: base()
			{
			}

			internal override Background RetrieveBackground()
			{
                // All three states use the same fill, so the panel looks the same whatever its
                // state.
                object fill = VisualManager.Instance.GetFill(FillTarget.NavigatorTitleBg);
				return new FillObjectBackground(fill, fill, fill);
			}

			protected override bool AllowAnimation
			{
				get
				{
					return false;
				}
			}
		}

        #region Delegates

        private delegate void BoolDelegate(bool value);

        #endregion
    }
}
