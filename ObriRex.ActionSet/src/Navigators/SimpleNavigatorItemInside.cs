using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Events;
using ObriRex.ActionSet.Navigators.Collections;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.RibbonUI.Elements;

namespace ObriRex.ActionSet.Navigators
{
    /// <summary>
    /// An inside part of a simple navigator control
    /// </summary>
    internal class SimpleNavigatorItemInside : AbstractNavigator
    {

        #region Private members
        private readonly NavigatorGroupSubitemCollection m_Items;
        private readonly ArrayList m_ItemControls;
        private bool m_Expanded;
        private NavigatorGroup m_AssociatedGroup;
        #endregion

        /// <summary>
        /// Event handler for expand finish
        /// </summary>
        internal event EventHandler GroupExpandedFinish;

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="parent"></param>
        public SimpleNavigatorItemInside(Control parent)
        {
            // Starts with an empty collection, so items added later arrive only through
            // Collection_Change.
            ParentControl = parent;
            m_Items = new NavigatorGroupSubitemCollection(null);
            m_Items.CollectionChange += Collection_Change;
            m_Items.ItemPropertyChange += Groups_ItemPropertyChange;
            m_ItemControls = new ArrayList();
            BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Class constructor
        /// </summary>
		public SimpleNavigatorItemInside(NavigatorGroup associatedGroup, NavigatorGroupSubitemCollection items)
		{
		    // Shares the caller's item collection, so changes made to it elsewhere reach this
		    // control through the handlers below.
		    m_AssociatedGroup = associatedGroup;
            m_Items = items;
            m_Items.CollectionChange += Collection_Change;
            m_Items.ItemPropertyChange += Groups_ItemPropertyChange;
            m_ItemControls = new ArrayList();
            BackColor = System.Drawing.Color.White;

            // create the group navs, attach the events
            for (int i = 0; i < m_Items.Count; ++i)
            {
                // Builds a control for every item already present, because the handlers only see
                // later changes.
                AbstractNavigatorGroup anb = CreateGroup(m_Items[i]);
                AddGroup(anb);
            }
        }

        /// <summary>
        /// Disposes the object
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The collection can outlive this control, so its handlers are detached here.
            // Otherwise it would keep the disposed control reachable and keep calling it.
            m_Items.CollectionChange -= Collection_Change;
            m_Items.ItemPropertyChange -= Groups_ItemPropertyChange;
            base.Dispose(disposing);
        }

        #region Private methods
        /// <summary>
        /// Refreshes control size to from an inside
        /// </summary>
        protected void RefreshSize()
        {
            // Expanded height is the sum of the child heights, e.g. a group of 24 and an open
            // inside of 60 give 84. Collapsed height is always 0.
            Height = DefaultHeight;
            if (!Expanded)
            {
                Height = 0;
            }
        }
        #endregion

        #region Overriden from AbstractNavigator

        /// <summary>
        /// Retrieves the frame settings for this navigator
        /// </summary>
        internal override Frame RetrieveFrame()
        {
            return new LineFrame(System.Drawing.Color.Transparent);
        }

        /// <summary>
        /// Creates an abstract navigator group
        /// </summary>
        internal override AbstractNavigatorGroup CreateGroup(NavigatorGroupBase nb)
        {
            // Every nesting level points at the same ParentControl.
            nb.Navigator = ParentControl;

            // Depth counts ancestors, e.g. an item whose parent has no parent gets level 1.
            int level = 0;
            NavigatorGroupBase parent = nb.Parent;
            while (parent != null)
            {
                parent = parent.Parent;
                ++level;
            }

            // base item control
            AccessNavigatorItemControl anb = new AccessNavigatorItemControl(nb, level);
            anb.ScreenTip = nb.ScreenTip;
            anb.Dock = DockStyle.Top;
            anb.Expanded = nb.Expanded;
            return anb;
        }

        /// <summary>
        /// Adds a new navigator group control
        /// </summary>
        internal override void AddGroup(AbstractNavigatorGroup nb)
        {
            nb.AssociatedNavigatorGroup.Navigator = ParentControl;

            // Hide for now
            nb.Visible = false;
            // Added hidden so it is not shown before its child index is set below.
            base.AddGroup(nb);

            // Adjust child index
            AccessNavigatorItemControlBase cb = (AccessNavigatorItemControlBase)nb;
            // Top-docked controls are laid out from the highest child index down, so index 0 ends
            // up lowest. The last group goes to index 0, and any other group goes just above the
            // control of the group after it. This keeps screen order equal to collection order.
            int index = Groups.IndexOf(cb.AssociatedNavigatorGroup);
            if (index == -1 || index == Groups.Count - 1)
            {
                Controls.SetChildIndex(cb, 0);
            }
            else
            {
                AbstractNavigatorGroup anav = FindGroup(Groups[index + 1]);
                if (anav == null)
                {
                    Controls.SetChildIndex(cb, 0);
                }
                else
                {
                    int previndex = Controls.GetChildIndex(anav);
                    Controls.SetChildIndex(cb, previndex + 1);
                }
            }
            
            // now show the base control
            // and add events
            cb.Visible = true;
            // Handlers are attached after the control is shown, so making it visible here does not
            // trigger ChildControl_VisibleChanged.
            cb.Resize += ChildControl_Resize;
            cb.VisibleChanged += ChildControl_VisibleChanged;
            cb.DoubleClick += ChildControl_DoubleClick;
            
            // create and add item inside
            SimpleNavigatorItemInside i = CreateItemInside(cb);

            // if there are no items inside, do not add at all
            if (i == null)
            {
                // Only NavigatorGroupSubitem items get an inside.
                cb.AssociatedInside = null;
            }
            else
            {
                i.Dock = DockStyle.Top;
                i.Resize += ChildControl_Resize;
                i.VisibleChanged += ChildControl_VisibleChanged;
                // Kept hidden until its expanded state and height are set.
                i.Visible = false;

                Controls.Add(i);

                // Taking the group's index pushes the group up by one, so the inside docks
                // directly below its group.
                int _index = Controls.GetChildIndex(nb);
                Controls.SetChildIndex(i, _index);

                // create an association
                cb.AssociatedInside = i;

                // fire expand
                i.Expanded = GetInsideExpanded(cb.AssociatedNavigatorGroup);
                // Sets the starting height with no animation: 0 if collapsed, otherwise its
                // content height.
                i.RefreshSize();
                i.Visible = true;

                // group double clicked
                i.GroupDoubleClick += Inside_GroupDoubleClick;
            }
            // Added controls change DefaultHeight, so this control's own height is recomputed.
            RefreshSize();
        }

        /// <summary>
        /// Removes a navigator group
        /// </summary>
        /// <param name="nb">Abstract navigator group</param>
        protected virtual void RemoveItem(AbstractNavigatorGroup nb)
        {
            ItemControls.Remove(nb);
            Controls.Remove(nb);
            nb.CollapseRequest -= Group_CollapseRequest;
            nb.ExpandRequest -= Group_ExpandRequest;
            RefreshSize();
        }

        /// <summary>
        /// Gets the matching navigator item control by navigator group
        /// </summary>
        /// <param name="bi">Navigator group</param>
        /// <returns></returns>
        protected AbstractNavigatorGroup FindItem(NavigatorGroupBase bi)
        {
            // Returns the first control bound to bi, or null if there is none.
            foreach (AbstractNavigatorGroup anav in ItemControls)
            {
                if (anav.AssociatedNavigatorGroup == bi)
                {
                    return anav;
                }
            }
            return null;
        }

        /// <summary>
        /// Creates the item inside visual part
        /// </summary>
        protected virtual SimpleNavigatorItemInside CreateItemInside(AbstractNavigatorGroup nb)
        {
            if (!(nb.AssociatedNavigatorGroup is NavigatorGroupSubitem))
            {
                return null;
            }

            NavigatorGroupSubitem ng = (NavigatorGroupSubitem)nb.AssociatedNavigatorGroup;
            ng.ScreenTip = nb.ScreenTip;
            // The nested inside lists the subitem's own Items and shares this ParentControl. Its
            // associated group is the subitem's parent, or null when that parent is not a
            // NavigatorGroup.
            return new SimpleNavigatorItemInside((nb.AssociatedNavigatorGroup.Parent as NavigatorGroup), ng.Items) { ParentControl = ParentControl };
        }

        /// <summary>
        /// Gets a flag that determines whether child inside is expanded or not
        /// </summary>
        /// <param name="group">Associated navigator group</param>
        internal virtual bool GetInsideExpanded(NavigatorGroupBase group)
        {
            // Overrides can choose the initial open state of a nested inside. By default it
            // follows the group's Expanded flag.
            return group.Expanded;
        }


        /// <summary>
        /// Updates child control size
        /// </summary>
        protected internal override void UpdateSize()
        {
            // Runs the base sizing first, then forces height to 0 or the content height.
            base.UpdateSize();

            if (!Expanded)
            {
                Height = 0;
            }
            else
            {
                Height = DefaultHeight;
            }
        }

        /// <summary>
        /// Gets fired off when a group instance is modified
        /// </summary>
        internal override void OnGroupInfoPropertyChange(ItemPropertyChangeEventArgs e)
        {
            base.OnGroupInfoPropertyChange(e);
            NavigatorGroupBase nb = (NavigatorGroupBase)e.Item;

            // Property names are compared as literal strings, and only "Enabled" and "Visible" are
            // acted on. Enabled updates only the first item control bound to the group.
            if (e.PropertyName == "Enabled")
            {
                foreach (Control c in Controls)
                {
                    if (c is AccessNavigatorItemControl && ((AccessNavigatorItemControl)c).AssociatedNavigatorGroup == nb)
                    {
                        c.Enabled = nb.Enabled;
                        break;
                    }
                }
            }
            else if (e.PropertyName == "Visible")
            {
                AbstractNavigatorGroup ang = FindGroup(nb);
                ang.Visible = nb.Visible;
            }
        }


        /// <summary>
        /// Gets fired off when the size of the control changed
        /// Forces ResumeLayout(true) on Group control
        /// in order to properly update size of grip strip
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResumeLayout(true);
        }
        #endregion

        #region Events declaration

        /// <summary>
        /// Gets fired off after group control has finished expanding
        /// </summary>
        protected virtual void OnGroupExpandedFinish(object sender, EventArgs e)
        {
            // Invoke
            if (GroupExpandedFinish != null)
            {
                // Raised both when an expand animation completes and on every child resize.
                GroupExpandedFinish(sender, e);
            }

            // Refresh control
            Refresh();
        }

        /// <summary>
        /// Handles child control resize
        /// </summary>
        private void ChildControl_Resize(object sender, EventArgs e)
        {
            // An inside animating open resizes on each step. This keeps each ancestor's height in
            // step and reports the change upward through GroupExpandedFinish.
            RefreshSize();
            OnGroupExpandedFinish(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Handles child control visibility change
        /// </summary>
        private void ChildControl_VisibleChanged(object sender, EventArgs e)
        {
            RefreshSize();
        }

        #region Outside and inside events
        /// <summary>
        /// Gets fired off when a group instance is clicked
        /// </summary>
        public event GroupEventHandler GroupDoubleClick;

        private void Inside_GroupDoubleClick(object sender, GroupEventArgs e)
        {
            if (GroupDoubleClick != null)
            {
                // Relays a nested inside's double click unchanged, with this control as sender, so
                // it surfaces at the top level.
                GroupDoubleClick(this, e);
            }
        }

        private void ChildControl_DoubleClick(object sender, EventArgs e)
        {
            AbstractNavigatorGroup ang = (AbstractNavigatorGroup)sender;
            // group double clicked

            if (GroupDoubleClick != null)
            {
                // Sender is a group control, since AddGroup attaches this handler only to group
                // controls.
                GroupDoubleClick.Invoke(this, new GroupEventArgs(ang.AssociatedNavigatorGroup, sender as Control));
            }
        }
        #endregion

        #region Group-preference and Groups events
        /// <summary>
        /// Handles group collapse request
        /// </summary>
        private void Group_CollapseRequest(object sender, EventArgs e)
        {
            OnGroupCollapseRequest((AbstractNavigatorGroup)sender);
        }

        /// <summary>
        /// Handles group expand request
        /// </summary>
        private void Group_ExpandRequest(object sender, EventArgs e)
        {
            OnGroupExpandRequest((AbstractNavigatorGroup)sender);
        }

        private void Groups_ItemPropertyChange(object sender, ItemPropertyChangeEventArgs e)
        {
            OnGroupInfoPropertyChange(e);
        }
        #endregion


        #region Model events

        /// <summary>
        /// Handles group screentip modification
        /// </summary>
        protected override void OnGroupScreenTipChange(NavigatorGroupBase navigatorGroup)
        {
            // Stops at the first item control bound to the group.
            for (int i = 0; i < ItemControls.Count; ++i)
            {
                if (((AbstractNavigatorGroup)ItemControls[i]).AssociatedNavigatorGroup == navigatorGroup)
                {
                    ((AbstractNavigatorGroup)ItemControls[i]).ScreenTip = navigatorGroup.ScreenTip;
                    return;
                }
            }
        }

        /// <summary>
        /// Handles group collapse event
        /// </summary>
        protected override void OnGroupCollapsed(NavigatorGroupBase newNavigatorGroup)
        {
            base.OnGroupCollapsed(newNavigatorGroup);

            // find the item control with specified group
            AccessNavigatorItemControlBase ancb = (AccessNavigatorItemControlBase)FindGroup(newNavigatorGroup);
            SimpleNavigatorItemInside _inside = ancb.AssociatedInside as SimpleNavigatorItemInside;

            if (_inside == null)
            {
                return;
            }

            if (_inside != null)
            {
                // The flag is cleared at once, and the height shrinks to 0 over TransitionTime. An
                // inside already at height 0 only gets the flag changed.
                _inside.Expanded = false;
                if (_inside.Height > 0)
                {
                    TimingManager.Instance.GraduallyChangeIntProperty(
                        typeof(AccessNavigatorItemInside).GetProperty("Height"),
                        _inside,
                        _inside.Height,
                        0,
                        VisualManager.Instance.TransitionTime,
                        40,
                        null);
                }
            }
        }

        /// <summary>
        /// Handles group expand event
        /// </summary>
        protected override void OnGroupExpanded(NavigatorGroupBase newNavigatorGroup)
        {
            base.OnGroupExpanded(newNavigatorGroup);

            // find the item control with specified group
            AccessNavigatorItemControlBase ancb = (AccessNavigatorItemControlBase)FindGroup(newNavigatorGroup);
            SimpleNavigatorItemInside _inside = ancb.AssociatedInside as SimpleNavigatorItemInside;

            if (_inside == null)
            {
                return;
            }

            if (_inside != null)
            {
                _inside.Expanded = true;
                // Starts from 0 and grows to the content height measured now. If that height is 0,
                // nothing animates and OnGroupExpandedFinish is not called.
                _inside.Height = 0;
                if (_inside.DefaultHeight > 0)
                {
                    TimingManager.Instance.GraduallyChangeIntProperty(
                        typeof(AccessNavigatorItemInside).GetProperty("Height"),
                        _inside,
                        0,
                        _inside.DefaultHeight,
                        VisualManager.Instance.TransitionTime,
                        40,
                        OnGroupExpandedFinish);
                }
            }
        }
        #endregion

        #endregion

        #region Public properties
        /// <summary>
        /// Gets the underlying collection of group items
        /// </summary>
        [Category("Data")]
        public NavigatorGroupSubitemCollection Items
        {
            get
            {
                return m_Items;
            }
        }

        /// <summary>
        /// Gets a collection of item controls on this instance
        /// </summary>
        public ArrayList ItemControls
        {
            get
            {
                return m_ItemControls;
            }
        }

        /// <summary>
        /// Gets a default height that a navigator has
        /// </summary>
        public int DefaultHeight
        {
            get
            {
                // Sums group and navigator children, including hidden ones and collapsed insides
                // at height 0.
                int i = 0;
                foreach (Control c in Controls)
                {
                    // has to be item control with associated
                    // groups of NavigatorGroupFolder or NavigatorGroup
                    if (c is AbstractNavigatorGroup || c is AbstractNavigator)
                    {
                        i += c.Height;
                    }
                }
                return i;
            }
        }

        /// <summary>
        /// Gets or sets a flag that determines whether this navigator instance is expanded or not
        /// </summary>
        public bool Expanded
        {
            get { return m_Expanded; }
            set
            {
                // Only stores the flag. Height follows on the next RefreshSize, UpdateSize or
                // animation.
                m_Expanded = value;
            }
        }
        #endregion
    }
}
