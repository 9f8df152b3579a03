using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.RibbonUI;
using ObriRex.ActionSet.RibbonUI.Elements;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.Navigators.Design;
using ObriRex.ActionSet.Navigators.Collections;
using LicenseKit;

namespace ObriRex.ActionSet.Navigators {

	/// <summary>
	/// Represents a navigator panel which displays groups of items in a scrollable tree.
	/// </summary>
	[DesignerAttribute(typeof(AccessNavigatorPanelDesigner))]
	[ToolboxBitmap(typeof(AccessNavigatorPanel), "Toolbox_ActionSetNavigators.bmp"), ToolboxItem(true)]
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	public class AccessNavigatorPanel : ControlWithFrame, ISupportInitialize, INavigatorStyle {

		/// <summary>
		/// Occurs when user clicked on some portion of AccessNavigatorControl.
		/// </summary>
		[Category("Action")]
		public event GroupEventHandler ItemClick;

		/// <summary>
		/// Raises the ItemClick event.
		/// </summary>
		/// <param name="sender">Control which invoked event.</param>
		/// <param name="e">GroupEventArgs which contains arguments for this event.</param>
		protected virtual void OnItemClick(object sender, GroupEventArgs e) {
			if (ItemClick != null) {
				ItemClick(sender, e);
			}
		}

		/// <summary>
		/// The Invoke* members let other navigator classes in this assembly raise the protected On*
		/// methods, which derived classes may override.
		/// </summary>
		internal void InvokeItemClick(object sender, GroupEventArgs e) {
			OnItemClick(sender, e);
		}

		/// <summary>
		/// Occurs when user clicked on some portion of AccessNavigatorControl by double clicking.
		/// </summary>
		[Category("Action")]
		public event GroupEventHandler ItemDoubleClick;

		/// <summary>
		/// Raises the ItemDoubleClick event.
		/// </summary>
		/// <param name="sender">Control which invoked event.</param>
		/// <param name="e">GroupEventArgs which contains arguments for this event.</param>
		protected virtual void OnItemDoubleClick(object sender, GroupEventArgs e) {
			if (ItemDoubleClick != null) {
				ItemDoubleClick(sender, e);
			}
		}

		internal void InvokeItemDoubleClick(object sender, GroupEventArgs e) {
			OnItemDoubleClick(sender, e);
		}

		/// <summary>
		/// Occurs when mouse cursor hovers over AccessNavigatorControl portion.
		/// </summary>
		[Category("Action")]
		public event GroupEventHandler ItemMouseEnter;

		/// <summary>
		/// Raises the ItemMouseEnter event.
		/// </summary>
		/// <param name="sender">Control which invoked event.</param>
		/// <param name="e">GroupEventArgs which contains arguments for this event.</param>
		protected virtual void OnItemMouseEnter(object sender, GroupEventArgs e) {
			if (ItemMouseEnter != null) {
				ItemMouseEnter(sender, e);
			}
		}

		internal void InvokeItemMouseEnter(object sender, GroupEventArgs e) {
			OnItemMouseEnter(sender, e);
		}

		/// <summary>
		/// Occurs when mouse cursor leaved over AccessNavigatorControl portion.
		/// </summary>
		[Category("Action")]
		public event GroupEventHandler ItemMouseLeave;

		/// <summary>
		/// Raises the ItemMouseLeave event.
		/// </summary>
		/// <param name="sender">Control which invoked event.</param>
		/// <param name="e">GroupEventArgs which contains arguments for this event.</param>
		protected virtual void OnItemMouseLeave(object sender, GroupEventArgs e) {
			if (ItemMouseLeave != null) {
				ItemMouseLeave(sender, e);
			}
		}

		internal void InvokeItemMouseLeave(object sender, GroupEventArgs e) {
			OnItemMouseLeave(sender, e);
		}

		/// <summary>
		/// Occurs when selection of one AccessNavigatorGroupBase is about to change by user.
		/// </summary>
		[Category("Action")]
		public event GroupCancelEventHandler ItemSelecting;

		/// <summary>
		/// Raises the ItemSelecting event.
		/// </summary>
		/// <param name="sender">Control which invoked event.</param>
		/// <param name="e">GroupCancelEventHandler which contains arguments for this event.</param>
		protected virtual void OnItemSelecting(object sender, GroupCancelEventArgs e) {
			if (ItemSelecting != null) {
				ItemSelecting(sender, e);
			}
		}

		internal void InvokeItemSelecting(object sender, GroupCancelEventArgs e) {
			OnItemSelecting(sender, e);
		}

		/// <summary>
		/// Occurs when user clicked menu item of AccessNavigatorItem.
		/// </summary>
		[Category("Action")]
		public event MenuItemClickEventHandler MenuItemClick;

		/// <summary>
		/// Raises the MenuItemClick event.
		/// </summary>
		/// <param name="sender">NavigatorMenuItem raising the event.</param>
		protected virtual void OnMenuItemClick(NavigatorMenuItem sender) {
			if (MenuItemClick != null) {
				MenuItemClick(sender);
			}
		}

		internal void InvokeMenuItemClick(NavigatorMenuItem sender) {
			OnMenuItemClick(sender);
		}

		/// <summary>
		/// Occurs when Text of access navigator item is changing by user.
		/// </summary>
		[Category("Action")]
		public event GroupCancelEventHandler ItemTextChanging;

		/// <summary>
		/// Raises the ItemTextChanging event.
		/// </summary>
		/// <param name="sender">AccessNavigatorItem raising the event.</param>
		/// <param name="e">GroupCancelEventArgs which contains arguments for this event.</param>
		protected virtual void OnItemTextChanging(object sender, GroupCancelEventArgs e) {
			if (ItemTextChanging != null) {
				ItemTextChanging(sender, e);
			}
		}

		internal void InvokeItemTextChanging(object sender, GroupCancelEventArgs e) {
			OnItemTextChanging(sender, e);
		}

		/// <summary>
		/// Occurs when Text of access navigator item has been changed by user.
		/// </summary>
		[Category("Action")]
		public event GroupEventHandler ItemTextChanged;

		/// <summary>
		/// Raises the ItemTextChanged event.
		/// </summary>
		/// <param name="sender">AccessNavigatorItem raising the event.</param>
		/// <param name="e">GroupEventArgs which contains arguments for this event.</param>
		protected virtual void OnItemTextChanged(object sender, GroupEventArgs e) {
			if (ItemTextChanged != null) {
				ItemTextChanged(sender, e);
			}
		}

		internal void InvokeItemTextChanged(object sender, GroupEventArgs e) {
			OnItemTextChanged(sender, e);
		}

		/// <summary>
		/// Occurs when AccessNavigatorGroupBase has been selected by user.
		/// </summary>
		[Category("Action")]
		public event GroupEventHandler ItemSelected;

		/// <summary>
		/// Raises the ItemSelected event.
		/// </summary>
		/// <param name="sender">Control raising the event.</param>
		/// <param name="e">GroupEventArgs which contains arguments for this event.</param>
		protected virtual void OnItemSelected(object sender, GroupEventArgs e) {
			if (ItemSelected != null) {
				ItemSelected(sender, e);
			}
		}

		internal void InvokeItemSelected(object sender, GroupEventArgs e) {
			OnItemSelected(sender, e);
		}

		private bool m_ShowBorder = true;

		private bool m_ShowHierarchy = true;

		private bool m_ShowPlusMinus = true;

		private bool m_ShowImages = true;

		private NavigatorItemSize m_ItemSize = NavigatorItemSize.Small;

		private bool firstPaint = true;

		private readonly Control m_Container;

		internal RibbonVScrollBar m_Vscroll;

		private AccessNavigatorInsideBase m_Inside;

		private readonly AccessNavigatorInside m_TopLevel;

		internal AccessNavigatorItemControlBase m_SelectedControl;

		internal Control InplaceEditBox;

		internal bool IsDesignMode;
		internal object DesignSelectedObject = null;

		/// <summary>
		/// Initializes new instance of AccessNavigatorPanel control.
		/// </summary>
		public AccessNavigatorPanel() {
			RuntimeEngine.Run(typeof(AccessNavigatorPanel), this);

			m_Container = new Control();
			m_Container.Dock = DockStyle.Fill;
			Controls.Add(m_Container);
			m_Vscroll = new RibbonVScrollBar();
			m_Vscroll.Visible = false;
			m_Vscroll.Dock = DockStyle.Right;
			m_Vscroll.Minimum = 0;
			// Maximum is set from the inner control's height, so scroll units are pixels and one
			// arrow step moves 15 pixels.
			m_Vscroll.SmallChange = 15;
			m_Vscroll.Scroll += new ScrollEventHandler(VScroll_Scroll);
			Controls.Add(m_Vscroll);
			// Docking runs in reverse z-order, so bringing the container to the front last makes
			// it dock after the right-docked scroll bar and fill only the space left beside it.
			m_Vscroll.BringToFront();
			m_Container.BringToFront();
			m_TopLevel = new AccessNavigatorInside(this);
			Inside = m_TopLevel;
			// This is subscribed once, on m_TopLevel only, and is not moved if Inside is later
			// replaced.
			m_Inside.GroupExpandedFinish += new EventHandler(m_Inside_GroupExpandedFinish);
			// The scroll bar stays hidden here unless m_HandleCreated is already true, because the
			// VScrollVisible setter does nothing without it.
			RefreshScrollBars();
			m_Container.Resize += new EventHandler(Container_Resize);
			BackColor = Color.White;
			// Together these give double-buffered painting with no separate background erase, and
			// a full repaint on every resize.
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			UpdateStyles();
		}

		internal override Frame RetrieveFrame() {
			if (ShowBorder) {
				return new LineFrame(VisualManager.Instance.GetColor(ColorTarget.NavigatorControlFrame));
			}
			return new NullFrame();
		}

		internal bool HitsScrollbars(Point pnt) {
			// The point is in this panel's coordinates, since the scroll bar is a direct child; a
			// hidden bar never counts as a hit.
			if (VScrollVisible && m_Vscroll.Bounds.Contains(pnt)) {
				return true;
			}
			return false;
		}

		private void RefreshLayout() {
			// The inner control is shifted up by the scroll value; with Value 40 it sits at y =
			// -40 in the container, so content from pixel 40 down is visible.
			Point location = InnerRect.Location + ScrollOffset;
			// This goes through Control's own Location property descriptor, so the base Control
			// setter is used whatever the runtime type of m_Inside declares.
			TypeDescriptor.GetProperties(typeof(Control))["Location"].SetValue(m_Inside, location);
			UpdateInnerControlSize();
		}

		private void UpdateInnerControlSize() {
			if (m_Inside != null) {
				// Only the width follows the container; the inner control's own height is what
				// drives the scroll range.
				m_Inside.Width = InnerRect.Width;
			}
		}

		private void RefreshScrollBars() {
			int insideHeight = m_Inside.Height;
			// The bar is needed only when the inner content is taller than the visible area and
			// the panel is not Minimalized.
			VScrollVisible = (insideHeight > InnerRect.Height && !Minimalized) ? true : false;
			if (VScrollVisible) {
				m_Vscroll.Maximum = insideHeight;
				m_Vscroll.LargeChange = InnerRect.Height;
				// This clamps the old position when the content shrinks; with content 500 high and
				// a view 300 high, Value is held within 0..200 so no space appears below the last
				// row.
				m_Vscroll.Value = CommonProcs.Constraint(m_Vscroll.Value, 0, m_Vscroll.Maximum - m_Vscroll.LargeChange);
			}
			UpdateInnerControlSize();
			RefreshLayout();
		}

		/// <summary>
		/// Occurs when inner control is being double-clicked showing it's frame.
		/// </summary>
		public event GroupEventHandler GroupDoubleClick;

		private void m_Inside_GroupExpandedFinish(object sender, EventArgs e) {
			OnInnerControlBoundsChanged();
		}

		/// <summary>
		/// Any size change of the inner control, such as rows added or removed, recomputes the
		/// scroll range and layout.
		/// </summary>
		private void Inside_Resize(object sender, EventArgs e) {
			OnInnerControlBoundsChanged();
		}

		private void Container_Resize(object sender, EventArgs e) {
			UpdateInnerControlSize();
		}

		/// <summary>
		/// Refreshes scroll bars and inner control size after the inner control bounds changed.
		/// </summary>
		protected internal void OnInnerControlBoundsChanged() {
			RefreshScrollBars();
			UpdateInnerControlSize();
		}

		private void VScroll_Scroll(object sender, ScrollEventArgs e) {
			OnScroll();
		}

		/// <summary>
		/// Refreshes the layout when AccessNavigatorControl is scrolled.
		/// </summary>
		protected virtual void OnScroll() {
			RefreshLayout();
		}

		/// <summary>
		/// Raises OnResize event.
		/// </summary>
		/// <param name="e">EventArgs which contains arguments for this event.</param>
		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			RefreshScrollBars();
		}

		private void Inside_GroupDoubleClick(object sender, GroupEventArgs e) {
			if (GroupDoubleClick != null) {
				GroupDoubleClick(this, e);
			}
		}

		protected override void OnPaint(PaintEventArgs e) {
			// After RuntimeEngine.EvalEnd only the notice is painted; the base paint and the
			// first-paint layout below are skipped.
			if (RuntimeEngine.EvalEnd) {
				Font font = new Font("Arial", 9.25f, FontStyle.Bold);
				StringDrawUtils.Instance.DrawStringInRectangle(e.Graphics, "TRIAL EXPIRED", ClientRectangle, new CharacterFormat(font, Color.Red, false), new ParagraphFormat(ParagraphAlignment.Center, ParagraphVerticalAlignment.Center, false, true, StringTrimming.EllipsisCharacter, null));
				// The font is created per paint, so it is disposed here to free the GDI handle.
				font.Dispose();
				return;
			}
			base.OnPaint(e);

			if (firstPaint) {
				// The container is fitted inside the frame once, on the first real paint; EndInit
				// does the same after designer initialization.
				m_Container.Bounds = CommonProcs.GetInnerRectangle(this);
				firstPaint = false;
			}
		}

		/// <summary>
		/// Gets or sets selected AccessNavigatorGroupBase instance.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public NavigatorGroupBase SelectedItem {

			get {
				if (m_SelectedControl == null) {
					return null;
				}
				return m_SelectedControl.AssociatedNavigatorGroup;
			}
			set {
				// Clearing the selection raises neither ItemSelecting nor ItemSelected.
				if (value == null) {
					if (m_SelectedControl != null) {
						m_SelectedControl.Selected = false;
					}
					m_SelectedControl = null;
					return;
				}
				// Only item controls of the current Inside are searched, at two depths: directly
				// under an AccessNavigatorItemInside, or one level down inside an
				// AccessNavigatorSubitemInside. If value is not found, the selection and events
				// are left untouched.
				foreach (Control control in m_Inside.Controls) {
					if (control is AccessNavigatorItemInside) {
						foreach (Control child in control.Controls) {
							if (child is AccessNavigatorItemControl) {
								if (((AccessNavigatorItemControl)child).AssociatedNavigatorGroup != value) {
									// A mismatch moves on to the next child, so later item
									// controls in the same group are still checked.
									continue;
								}
								GroupCancelEventArgs e = new GroupCancelEventArgs(value, false);
								InvokeItemSelecting(this, e);
								// A cancelled ItemSelecting leaves the previous selection and its
								// Selected flag unchanged.
								if (e.Cancel) {
									return;
								}
								if (m_SelectedControl != null) {
									m_SelectedControl.Selected = false;
								}
								m_SelectedControl = (AccessNavigatorItemControl)child;
								// ItemSelected handlers already see the new SelectedItem, but the
								// control's Selected flag is set only after they return.
								InvokeItemSelected(this, new GroupEventArgs(value, child));
								m_SelectedControl.Selected = true;
								return;
							}
							if (child is AccessNavigatorSubitemInside) {
								foreach (Control subc in child.Controls) {
									if ((subc is AccessNavigatorItemControl) && (((AccessNavigatorItemControl)subc).AssociatedNavigatorGroup == value)) {
										// This is the same selection sequence as for top-level
										// items, applied to a nested subitem.
										GroupCancelEventArgs e = new GroupCancelEventArgs(value, false);
										InvokeItemSelecting(this, e);
										if (e.Cancel) {
											return;
										}
										if (m_SelectedControl != null) {
											m_SelectedControl.Selected = false;
										}
										m_SelectedControl = (AccessNavigatorItemControl)subc;
										InvokeItemSelected(this, new GroupEventArgs(value, subc));
										m_SelectedControl.Selected = true;
										return;
									}
								}
							}
						}
					}
				}
			}
		}

		internal ArrayList GroupControls {
			get {
				// This follows whichever Inside is current, unlike GroupControlsInside, which
				// always reads m_TopLevel.
				return m_Inside.GroupControls;
			}
		}

		internal ArrayList GroupControlsInside {
			get {
				return m_TopLevel.GroupControlsInside;
			}
		}

		internal AccessNavigatorInsideBase Inside {
			get {
				return m_Inside;
			}
			set {
				// Reassigning the same instance returns early, so its handlers are never
				// subscribed twice.
				if (m_Inside == value) {
					return;
				}
				if (m_Inside != null) {
					// The old inner control is removed and unhooked before the new one is
					// attached, so it no longer raises Resize or GroupDoubleClick here.
					m_Container.Controls.Remove(m_Inside);
					m_Inside.Resize -= new EventHandler(Inside_Resize);
					m_Inside.GroupDoubleClick -= new GroupEventHandler(Inside_GroupDoubleClick);
				}
				m_Inside = value;
				if (m_Inside != null) {
					m_Inside.Resize += new EventHandler(Inside_Resize);
					m_Inside.GroupDoubleClick += new GroupEventHandler(Inside_GroupDoubleClick);
					m_Container.Controls.Add(m_Inside);
				}
			}
		}

		private delegate void BoolDelegate(bool value);

		protected bool VScrollVisible {
			get {
				return m_Vscroll.Visible;
			}
			set {
				try {
					// Invoke needs a window handle; until m_HandleCreated is true the requested
					// visibility is dropped rather than stored.
					if (m_HandleCreated) {
						Invoke(new BoolDelegate(SetScrollVisible), value);
					}
				} catch {
				}
			}
		}

		private void SetScrollVisible(bool visible) {
			m_Vscroll.Visible = visible;
		}

		private Size ScrollOffset {
			get {
				// The offset is applied only while the bar is shown, so a leftover Value on a
				// hidden bar does not shift the content.
				return new Size(0, ((VScrollVisible) ? -m_Vscroll.Value : 0));
			}
		}

		internal Rectangle InnerRect {
			get {
				return m_Container.ClientRectangle;
			}
		}

		/// <summary>
		/// Gets or sets collection of AccessNavigatorGroupBase instances which are associated with AccessNavigatorControl instance.
		/// </summary>
		[Category("Data"), Editor(typeof(ListGroupInfoCollectionEditor), typeof(System.Drawing.Design.UITypeEditor)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public virtual NavigatorGroupBaseCollection Groups {
			get {
				return m_TopLevel.Groups;
			}
		}

		#region NON-USED INTERFACE PROPERTIES AND METHODS
		/// <summary>
		/// NON-USED
		/// </summary>
		[Category("Appearance"), Browsable(false), DefaultValue(false), Description("Gets or sets a value indicating whether this is minimalizable.")]
		public bool NavigatorMinimalizable {
			get {
				return false;
			}
			set {
				base.NavigatorMinimalizable = value;
			}
		}

		/// <summary>
		/// NON-USED
		/// </summary>
		[Browsable(false), Category("Appearance"), DefaultValue(true), Description("Gets or sets a value indicating whether minimalizing Control will be animated.")]
		public bool AllowAnimations {
			get {
				return false;
			}
			set {
				base.AllowAnimations = value;
			}
		}

		/// <summary>
		/// NON-USED
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override ContextMenu ContextMenu {
			get {
				return base.ContextMenu;
			}
			set {
				base.ContextMenu = value;
			}
		}

		/// <summary>
		/// NON-USED
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override ContextMenuStrip ContextMenuStrip {
			get {
				return base.ContextMenuStrip;
			}
			set {
				base.ContextMenuStrip = value;
			}
		}

		/// <summary>
		/// NON-USED
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override ImageLayout BackgroundImageLayout {
			get {
				return base.BackgroundImageLayout;
			}
			set {
				base.BackgroundImageLayout = value;
			}
		}

		/// <summary>
		/// NON-USED
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override Color BackColor {
			get {
				return base.BackColor;
			}
			set {
				base.BackColor = value;
			}
		}
		/// <summary>
		/// NON-USED
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override Image BackgroundImage {
			get {
				return base.BackgroundImage;
			}
			set {
				base.BackgroundImage = value;
			}
		}

		/// <summary>
		/// NON-USED
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override Color ForeColor {
			get {
				return base.ForeColor;
			}
			set {
				base.ForeColor = value;
			}
		}

		/// <summary>
		/// NON-USED
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override RightToLeft RightToLeft {
			get {
				return base.RightToLeft;
			}
			set {
				base.RightToLeft = value;
			}
		}

		/// <summary>
		/// NON-USED
		/// </summary>
		public void BeginInit() {
		}

		/// <summary>
		/// Ends initialization, reloads appearance and lays out the inner container.
		/// </summary>
		public void EndInit() {
			OnReloadAppearance();
			// The container's bounds are set to the area inside the frame once the appearance has
			// been reloaded.
			m_Container.Bounds = CommonProcs.GetInnerRectangle(this);
		}

		#endregion

		/// <summary>
		/// Gets or sets a value indicating whether rounded border around NavigatorControl frame will be shown.
		/// </summary>
		[Category("Appearance"), DefaultValue(true)]
		public bool ShowBorder {
			get {
				return m_ShowBorder;
			}
			set {
				m_ShowBorder = value;
				Invalidate(true);
				OnReloadAppearance();
			}
		}

		/// <summary>
		/// Not used.
		/// </summary>
		[Category("Appearance"), DefaultValue(true)]
		public bool ShowHierarchy {
			get {
				return m_ShowHierarchy;
			}
			set {
				m_ShowHierarchy = value;
				Invalidate(true);
				OnReloadAppearance();
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether plus or minus images will be shown on NavigatorControl.
		/// </summary>
		[Category("Appearance"), DefaultValue(true)]
		public bool ShowPlusMinus {
			get {
				return m_ShowPlusMinus;
			}
			set {
				m_ShowPlusMinus = value;
				Invalidate(true);
				OnReloadAppearance();
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether Image attribute defined on Navigator Items will be shown.
		/// </summary>
		[Category("Appearance"), DefaultValue(true)]
		public bool ShowImages {
			get {
				return m_ShowImages;
			}
			set {
				m_ShowImages = value;
				Invalidate(true);
				OnReloadAppearance();
			}
		}

		/// <summary>
		/// Gets or sets a value indicating the item size.
		/// </summary>
		[DefaultValue(NavigatorItemSize.Small), Category("Appearance")]
		public NavigatorItemSize ItemSize {
			get {
				return m_ItemSize;
			}
			set {
				m_ItemSize = value;
				Invalidate(true);
				// Unlike the Show* setters, this notifies VisualManager.Instance instead of
				// calling OnReloadAppearance.
				VisualManager.Instance.OnVisualChange();
			}
		}
	}
}
