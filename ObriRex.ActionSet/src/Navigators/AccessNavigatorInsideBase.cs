/*
 * Abstract navigator control that stacks one child control per group, each with an optional inside
 * pane below it supplied by the subclass's CreateItemInside. AddGroup orders the children to
 * follow their order in Groups, wires their resize, visibility and double-click events, and sizes
 * the pane; RemoveGroup takes the pane out again. Expanding or collapsing a group animates its
 * pane's Height through TimingManager. Child size changes run RefreshSize, which resizes this
 * control to DefaultHeight only while Expanded is true. Double clicks on groups or panes surface
 * as GroupDoubleClick with this control as sender.
 */
using System;
using System.Windows.Forms;

using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI;
using ObriRex.ActionSet.Collections;
using ObriRex.ActionSet.RibbonUI.Elements;
using ObriRex.ActionSet.Design;
using ObriRex.ActionSet.Events;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.Navigators.Collections;
using ObriRex.ActionSet.Navigators;

namespace ObriRex.ActionSet.Navigators
{
	/// <summary>
	/// This component acts as an AccessNavigator pane manager. This manager can
	/// host different panes and alternate between them clicking in the bar items
	/// at its bottom
	/// </summary>
	/// <exclude/>
	internal abstract class AccessNavigatorInsideBase : AbstractNavigator
	{
		#region ctor

		/// <summary>
		/// Called from AddGroup for each new group; returning null leaves that group with no inside
		/// pane.
		/// </summary>
		protected abstract AccessNavigatorItemInside CreateItemInside(AbstractNavigatorGroup nb);

		/// <summary>
		/// Constructor
		/// </summary>
		public AccessNavigatorInsideBase(NavigatorGroupBaseCollection navigatorGroups) : base(navigatorGroups)
		{
			// Starts false so RefreshSize leaves the height alone until a caller sets Expanded.
			this.Expanded = false;

			this.SetStyle(ControlStyles.UserPaint, true);

			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);

			this.UpdateStyles();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public AccessNavigatorInsideBase()
		{
			this.Expanded	= false;

			this.SetStyle(ControlStyles.UserPaint, true);

			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);

			this.UpdateStyles();
		}

		#endregion

		#region 'STANDARD' METHODS TO BE IMPLEMENTED

		internal override Frame RetrieveFrame()
		{
			return new NullFrame();
		}

		/// <summary>
		/// The group is hidden while it is placed and shown afterwards; a group control not derived
		/// from AccessNavigatorItemControlBase makes the cast throw.
		/// </summary>
		internal override void AddGroup(AbstractNavigatorGroup nb)
		{
			nb.AssociatedNavigatorGroup.Navigator = this.ParentControl;
			nb.Visible = false;
			base.AddGroup(nb);
			AccessNavigatorItemControlBase anig = (AccessNavigatorItemControlBase) nb;

			// set the z order so the first group is the nearest the bottom...
			int index = this.Groups.IndexOf(anig.AssociatedNavigatorGroup);
			// Top-docked children are laid out from the back of the z-order, so index 0 sits
			// lowest. The last group, or one not found, goes to index 0; any other goes just
			// behind the next group's control. With Groups [A, B] and B at index 0, A lands at 1
			// and appears above B.
			if (index == -1 || index == this.Groups.Count - 1)
				this.Controls.SetChildIndex(anig, 0);
			else
			{
				AbstractNavigatorGroup ang = this.FindGroup(this.Groups[index + 1]);
				// If the next group has no control yet, fall back to the front.
				if (ang == null)
					this.Controls.SetChildIndex(anig, 0);
				else
				{
					int k = this.Controls.GetChildIndex(ang);
					this.Controls.SetChildIndex(anig, k + 1);
				}
			}

			anig.Visible = true;

			anig.Resize += new EventHandler(ChildControl_Resize);
			anig.VisibleChanged += new EventHandler(ChildControl_VisibleChanged);
			anig.DoubleClick += new EventHandler(ChildControl_DoubleClick);

			// create the item inside (only for groups)
			AccessNavigatorItemInside itemInside = this.CreateItemInside(anig);
			if (itemInside == null)
				anig.AssociatedInside = null;
			else
			{
				itemInside.Dock = DockStyle.Top;

				itemInside.Resize += new EventHandler(ChildControl_Resize);
				itemInside.VisibleChanged += new EventHandler(ChildControl_VisibleChanged);

				// Kept hidden while it is docked, ordered and sized, then shown.
				itemInside.Visible = false;

				this.Controls.Add(itemInside);
				int i = this.Controls.GetChildIndex(nb);
				// Moving the pane to the group's index pushes the group one place back, so the
				// pane docks right under it.
				this.Controls.SetChildIndex(itemInside, i);

				anig.AssociatedInside = itemInside;

				// The starting state comes from the GetInsideExpanded hook.
				itemInside.Expanded = this.GetInsideExpanded(anig.AssociatedNavigatorGroup);
				itemInside.RefreshSize();

				itemInside.Visible = true;

				itemInside.GroupDoubleClick += new GroupEventHandler(Inside_GroupDoubleClick);

			}

			this.RefreshSize();
		}

		/// <summary>
		/// By default reads the group's own Expanded flag.
		/// </summary>
		internal virtual bool GetInsideExpanded(NavigatorGroupBase group)
		{
			return group.Expanded;
		}

		internal override void RemoveGroup(AbstractNavigatorGroup nb)
		{
			base.RemoveGroup(nb);

			AccessNavigatorItemControlBase anib = (AccessNavigatorItemControlBase) nb;

			// Groups that got no pane from CreateItemInside have nothing more to remove.
			if (anib.AssociatedInside != null)
				this.Controls.Remove(anib.AssociatedInside);

			this.RefreshSize();
		}

		internal override void OnGroupInfoPropertyChange(ItemPropertyChangeEventArgs e)
		{
			base.OnGroupInfoPropertyChange(e);
			NavigatorGroupBase ab = (NavigatorGroupBase) e.Item;
			// Only Enabled and Visible are handled here. For Enabled, the first
			// AccessNavigatorItemControl tied to the group takes its value and the search stops;
			// Visible goes straight to the group's control from FindGroup.
			if (e.PropertyName == "Enabled")
			{
				foreach (Control item in this.Controls)
				{
					if (item is AccessNavigatorItemControl)
						if (((AccessNavigatorItemControl) item).AssociatedNavigatorGroup == ab)
					{
						item.Enabled = ab.Enabled;
						break;
					}
				}
			}
			else if (e.PropertyName == "Visible")
			{
				AbstractNavigatorGroup ang = this.FindGroup(ab);
				ang.Visible = ab.Visible;
			}
		}

		/// <summary>
		/// Refresh the current height of the control with the height of the
		/// inner items and the items in the title bar
		/// </summary>
		protected void RefreshSize()
		{
			// While Expanded is false the height is not touched, so the control keeps whatever
			// height it has.
			if (this.Expanded)
				this.Height = this.DefaultHeight;
		}

		protected override void OnGroupScreenTipChange(NavigatorGroupBase navigatorGroup)
		{
			base.OnGroupScreenTipChange(navigatorGroup);
			// Nothing happens for a null group or one that has no control here.
			if (navigatorGroup == null)
				return;
			AccessNavigatorItemControlBase anig = (AccessNavigatorItemControlBase) this.FindGroup(navigatorGroup);
			if (anig == null)
				return;

			anig.ScreenTip = navigatorGroup.ScreenTip;
		}

		protected override void OnGroupExpanded(NavigatorGroupBase newNavigatorGroup)
		{
			base.OnGroupExpanded(newNavigatorGroup);

			AccessNavigatorItemControlBase anig
				= (AccessNavigatorItemControlBase) this.FindGroup(newNavigatorGroup);

			AccessNavigatorItemInside itemInside
				= anig.AssociatedInside as AccessNavigatorItemInside;
			if (itemInside == null)
				return;

			if (itemInside != null)
			{
				itemInside.Expanded = true;
				// Starts from zero and grows to DefaultHeight over VisualManager's TransitionTime,
				// with OnGroupExpandedFinish run at the end. A pane whose content height is zero
				// stays at zero and gets no finish call.
				itemInside.Height = 0;
				if (itemInside.DefaultHeight > 0)
				{
					ObriRex.ActionSet.Events.TimingManager.Instance.GraduallyChangeIntProperty(
						typeof(AccessNavigatorItemInside).GetProperty("Height"),
						itemInside,
						0,
						itemInside.DefaultHeight,
						VisualManager.Instance.TransitionTime,
						40,
						new EventHandler(this.OnGroupExpandedFinish));
				}
			}
		}

		internal event EventHandler GroupExpandedFinish;
		protected virtual void OnGroupExpandedFinish(
			object sender, EventArgs e)
		{
			if (GroupExpandedFinish != null)
				GroupExpandedFinish(sender, e);
			// Repaints after notifying listeners so the final layout is drawn.
			this.Refresh();
		}

		protected override void OnGroupCollapsed(NavigatorGroupBase newNavigatorGroup)
		{
			base.OnGroupCollapsed(newNavigatorGroup);

			AccessNavigatorItemControlBase anig
				= (AccessNavigatorItemControlBase) this.FindGroup(newNavigatorGroup);

			AccessNavigatorItemInside itemInside
				= anig.AssociatedInside as AccessNavigatorItemInside;
			if (itemInside == null)
				return;

			if (itemInside != null)
			{
				itemInside.Expanded = false;
				// Shrinks from the current height to zero with no completion callback; a pane
				// already at zero is left alone.
				if (itemInside.Height > 0)
				{
					ObriRex.ActionSet.Events.TimingManager.Instance.GraduallyChangeIntProperty(
						typeof(AccessNavigatorItemInside).GetProperty("Height"),
						itemInside,
						itemInside.Height,
						0,
						VisualManager.Instance.TransitionTime,
						40,
						null);
				}
			}
		}

		private void ChildControl_Resize(object sender, EventArgs e)
		{
			this.RefreshSize();
			// Every child resize raises GroupExpandedFinish and a Refresh, including height
			// changes on an inside pane, not only the end of an expansion.
			this.OnGroupExpandedFinish(this, EventArgs.Empty);
		}

		private void ChildControl_VisibleChanged(object sender, EventArgs e)
		{
			this.RefreshSize();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			this.ResumeLayout(true);
		}

		public event GroupEventHandler GroupDoubleClick;

		private void Inside_GroupDoubleClick(object sender, GroupEventArgs e)
		{
			if (GroupDoubleClick != null)
				GroupDoubleClick(this, e);
		}

		private void ChildControl_DoubleClick(object sender, EventArgs e)
		{
			// The sender is the group control wired in AddGroup; the event carries its group and
			// the control itself.
			AbstractNavigatorGroup nb
				= (AbstractNavigatorGroup) sender;
			if (GroupDoubleClick != null)
				GroupDoubleClick(this,
					new GroupEventArgs(
						nb.AssociatedNavigatorGroup, sender as Control));
		}

		#endregion

		#region Some properties

		private bool m_Expanded;
		// 'this.Height' property has other use in this class...
		public bool Expanded
		{
			get
			{
				return this.m_Expanded;
			}
			set
			{
				this.m_Expanded = value;
			}
		}

		/// <summary>
		/// Sums the heights of visible children that are groups or navigators, which includes
		/// inside panes since they derive from AbstractNavigator; two 24-pixel groups and a
		/// 60-pixel pane give 108.
		/// </summary>
		public int DefaultHeight
		{
			get
			{
				int height = 0;
				foreach (Control ctrl in this.Controls)
				{
					if (
						(ctrl is AbstractNavigatorGroup)
						|| (ctrl is AbstractNavigator))
					{
						if (ctrl.Visible == true)
							height += ctrl.Height;
					}
				}
				return height;
			}
		}

		#endregion
	}
}
