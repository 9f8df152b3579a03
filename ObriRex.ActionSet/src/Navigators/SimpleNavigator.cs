/*
 * Implements a scrollable navigator control. It hosts one inner item panel in a fill-docked
 * container, with a right-docked vertical scrollbar beside it, and re-exposes the item events that
 * panel raises. When the inner panel or the navigator resizes, RefreshScrollBars compares the
 * panel's height with the container's client height and shows or hides the scrollbar.
 * RefreshLayout then shifts the panel up by the scroll value and stretches it to the container
 * width. Item controls report clicks, selection and text edits through the internal Invoke
 * methods, which call protected virtual On methods that raise the public events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI;
using ObriRex.ActionSet.RibbonUI.Elements;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.Navigators.Collections;
using LicenseKit;

namespace ObriRex.ActionSet.Navigators
{
    /// <summary>
    /// The designer attribute supplies design-time behaviour, and the license provider attribute
    /// ties the control to license validation. The constructor starts that validation through
    /// RuntimeEngine.Run.
    /// </summary>
    [ToolboxItem(true), Designer(typeof(ObriRex.ActionSet.Navigators.Design.SimpleNavigatorDesigner)), ToolboxBitmap(typeof(SimpleNavigator), "Toolbox_ActionSetNavigators.bmp"), LicenseProvider(typeof(EncryptedLicenseProvider))]
    public class SimpleNavigator : ControlWithFrame, ISupportInitialize, INavigatorStyle
    {
        /// <summary>
        /// Backing fields for the INavigatorStyle properties. Their initial values match the
        /// DefaultValue attributes on those properties, so the designer does not serialize them
        /// unless they are changed.
        /// </summary>
        private bool m_ShowBorder = true;
        private bool m_ShowHierarchy = true;
        private bool m_ShowPlusMinus = true;
        private bool m_ShowImages = true;
        private NavigatorItemSize m_ItemSize = NavigatorItemSize.Small;
   
        /// <summary>
        /// The order of construction matters: the container and scrollbar must exist before Inside
        /// is assigned, and Inside must exist before RefreshScrollBars reads its height.
        /// </summary>
        public SimpleNavigator()
        {
            RuntimeEngine.Run(typeof(SimpleNavigator), this);

            this.m_Container = new Control();
            this.m_Container.Dock = DockStyle.Fill;
            this.Controls.Add(this.m_Container);

            // The scrollbar starts hidden. RefreshScrollBars shows it only when the inner panel is
            // taller than the visible area.
            this.m_Vscroll = new RibbonVScrollBar();
            this.m_Vscroll.Visible = false;
            this.m_Vscroll.Dock = DockStyle.Right;
            this.m_Vscroll.Minimum = 0;
            this.m_Vscroll.SmallChange = 15;
            this.m_Vscroll.Scroll += new ScrollEventHandler(VScroll_Scroll);
            this.Controls.Add(this.m_Vscroll);

            // Assigning through the Inside setter, not the field, adds the panel to the container
            // and subscribes Inside_Resize. Later height changes of the panel then update the
            // scrollbar.
            this.Inside = new SimpleNavigatorItemInside(this);

            this.Inside.Expanded = true;
            // Starting the panel at the navigator's own height gives RefreshScrollBars a first
            // height to compare against.
            this.Inside.Height = this.Height;

            this.RefreshScrollBars();

            // The container resize handler is attached only after the first layout pass, so the
            // initial setup does not run it.
            this.m_Container.Resize += new EventHandler(this.Container_Resize);
            this.BackColor = Color.White;
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        #region Drawing 
        protected override void OnPaint(PaintEventArgs e)
        {
            // Once RuntimeEngine.EvalEnd is true, the control paints only a centred red message
            // over its client area and skips the base painting entirely.
            if (RuntimeEngine.EvalEnd)
            {
                // The font is created per paint and disposed right after drawing, so no GDI font
                // is held between paints.
                Font f = new Font("Arial", 9.25f, FontStyle.Bold);
                StringDrawUtils.Instance.DrawStringInRectangle(e.Graphics, "TRIAL EXPIRED", ClientRectangle, new CharacterFormat(f, Color.Red, false), new ParagraphFormat(ParagraphAlignment.Center, ParagraphVerticalAlignment.Center, false, true, StringTrimming.EllipsisCharacter, null));
                f.Dispose();

                return;
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// Supplies the frame drawn around the control. With ShowBorder off, a NullFrame is
        /// returned. Otherwise a line frame is drawn in the colour the shared VisualManager gives
        /// for the navigator frame.
        /// </summary>
        internal override Frame RetrieveFrame()
        {
            if (!m_ShowBorder)
            {
                return new NullFrame();
            }
            return new LineFrame(VisualManager.Instance.GetColor(ColorTarget.NavigatorControlFrame));
        }
        #endregion

        /// <summary>
        /// The one item control currently marked Selected, or null. SelectedItem and
        /// SetSelectedItem keep it in step with that control's Selected flag.
        /// </summary>
        internal AccessNavigatorItemControlBase m_SelectedControl;
        internal Control InplaceEditBox;

        /// <summary>
        /// Scroll range and value are set only by RefreshScrollBars. Scroll events only re-run
        /// layout.
        /// </summary>
        internal RibbonVScrollBar m_Vscroll;

        private SimpleNavigatorItemInside m_Inside;
        private Control m_Container;
        internal object DesignSelectedObject;
        /// <summary>
        /// Returns true only while the scrollbar is visible and the point lies inside its bounds.
        /// The point must be in this control's client coordinates, since the scrollbar's bounds are
        /// relative to this control.
        /// </summary>
        internal bool HitsScrollbars(Point pnt)
        {
            if (this.VScrollVisible && m_Vscroll.Bounds.Contains(pnt))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Places the inner panel at the container's client origin plus the scroll offset. For
        /// example, with a client origin of (0,0) and a scroll value of 40, the panel moves to
        /// (0,-40), so its first 40 pixels are hidden above the top edge.
        /// </summary>
        public void RefreshLayout()
        {
            Point p = this.InnerRect.Location + this.ScrollOffset;
            // Location is set through the component model's property descriptor for Control rather
            // than by assigning the property directly.
            TypeDescriptor.GetProperties(typeof(Control))["Location"].SetValue(this.m_Inside, p);
            this.UpdateInnerControlSize();
        }

        /// <summary>
        /// Only the width is forced to match the container. The height stays whatever the panel's
        /// own content sets, and that height drives scrolling.
        /// </summary>
        private void UpdateInnerControlSize()
        {
            if (m_Inside != null)
            {
                m_Inside.Width = this.InnerRect.Width;
            }
        }
 
        /// <summary>
        /// Reads m_Inside.Height without a null check, so it must not run before Inside is
        /// assigned.
        /// </summary>
        public void RefreshScrollBars()
        {
            int FHeight = m_Inside.Height;
            // The scrollbar is needed only when content is taller than the visible area and the
            // control is not minimalized. For example, a 500-pixel panel in a 200-pixel client
            // area shows it.
            this.VScrollVisible = (FHeight > InnerRect.Height) && !this.Minimalized;

            if (this.VScrollVisible)
            {
                // Continuing the example: Maximum is 500 and LargeChange is 200. The current value
                // is passed with the bounds 0 and 300, so after shrinking the content the view
                // cannot stay scrolled past the last full page.
                this.m_Vscroll.Maximum = FHeight;
                this.m_Vscroll.LargeChange = this.InnerRect.Height;
                this.m_Vscroll.Value = CommonProcs.Constraint(this.m_Vscroll.Value, 0, this.m_Vscroll.Maximum - this.m_Vscroll.LargeChange);
            }

            // When the scrollbar is hidden, ScrollOffset is zero. RefreshLayout then puts the
            // panel back at the top, whatever value the scrollbar still holds.
            this.UpdateInnerControlSize();
            this.RefreshLayout();
        }
 

        [Category("Action")]
        public event ObriRex.ActionSet.Navigators.GroupCancelEventHandler ItemTextChanging;
        /// <summary>
        /// Each item event in this class follows the same pattern. An internal Invoke method,
        /// called by item controls, forwards to a protected virtual On method, which raises the
        /// public event only when handlers are attached.
        /// </summary>
        protected virtual void OnItemTextChanging(object sender, GroupCancelEventArgs e)
        {
            if (this.ItemTextChanging != null)
            {
                this.ItemTextChanging(sender, e);
            }
        }

        /// <summary>
        /// Entry point for item controls. A handler can cancel the text change by setting Cancel on
        /// the shared event args.
        /// </summary>
        internal void InvokeItemTextChanging(object sender, GroupCancelEventArgs e)
        {
            this.OnItemTextChanging(sender, e);
        }

        [Category("Action")]
        public event ObriRex.ActionSet.Navigators.GroupEventHandler ItemTextChanged;
        protected virtual void OnItemTextChanged(object sender, GroupEventArgs e)
        {
            if (this.ItemTextChanged != null)
            {
                this.ItemTextChanged(sender, e);
            }
        }

        internal void InvokeItemTextChanged(object sender, GroupEventArgs e)
        {
            this.OnItemTextChanged(sender, e);
        }

        [Category("Action")]
        public event ObriRex.ActionSet.Common.MenuItemClickEventHandler MenuItemClick;
        protected virtual void OnMenuItemClick(NavigatorMenuItem sender)
        {
            if (this.MenuItemClick != null)
            {
                this.MenuItemClick(sender);
            }
        }

        internal void InvokeMenuItemClick(NavigatorMenuItem sender)
        {
            this.OnMenuItemClick(sender);
        }

		[Category("Action"),Browsable(false)]
		public event System.EventHandler Minimalize;
		/// <summary>
		/// Raised with the navigator itself as sender and empty arguments.
		/// </summary>
		protected virtual void OnMinimalize()
		{
			if (this.Minimalize !=null)
			{
				this.Minimalize(this, EventArgs.Empty);
			}
		}

        [Category("Action"), Browsable(false)]
        public event CancelEventHandler Minimalizing;
		/// <summary>
		/// A fresh CancelEventArgs is passed to handlers, and this method does not read it
		/// afterwards.
		/// </summary>
		protected virtual void OnMinimalizing()
		{
			if (this.Minimalizing !=null)
			{
				this.Minimalizing(this, new CancelEventArgs());
			}
		}

        [Category("Action"),Browsable(false)]
		public event System.EventHandler Restore;
		protected virtual void OnRestore()
		{
			if (this.Restore !=null)
			{
				this.Restore(this, EventArgs.Empty);
			}
		}


        [Category("Action")]
        public event ObriRex.ActionSet.Navigators.GroupEventHandler ItemClick;
        protected virtual void OnItemClick(object sender, GroupEventArgs e)
        {
            if (this.ItemClick != null)
            {
                this.ItemClick(sender, e);
            }
        }

        internal void InvokeItemClick(object sender, GroupEventArgs e)
        {
            this.OnItemClick(sender, e);
        }

        [Category("Action")]
        public event ObriRex.ActionSet.Navigators.GroupEventHandler ItemDoubleClick;
        protected virtual void OnItemDoubleClick(object sender, GroupEventArgs e)
        {
            if (this.ItemDoubleClick != null)
            {
                this.ItemDoubleClick(sender, e);
            }
        }

        internal void InvokeItemDoubleClick(object sender, GroupEventArgs e)
        {
            this.OnItemDoubleClick(sender, e);
        }

        [Category("Action")]
        public event ObriRex.ActionSet.Navigators.GroupEventHandler ItemMouseEnter;
        protected virtual void OnItemMouseEnter(object sender, GroupEventArgs e)
        {
            if (this.ItemMouseEnter != null)
            {
                this.ItemMouseEnter(sender, e);
            }
        }

        internal void InvokeItemMouseEnter(object sender, GroupEventArgs e)
        {
            this.OnItemMouseEnter(sender, e);
        }

        [Category("Action")]
        public event ObriRex.ActionSet.Navigators.GroupEventHandler ItemMouseLeave;
        protected virtual void OnItemMouseLeave(object sender, GroupEventArgs e)
        {
            if (this.ItemMouseLeave != null)
            {
                this.ItemMouseLeave(sender, e);
            }
        }

        internal void InvokeItemMouseLeave(object sender, GroupEventArgs e)
        {
            this.OnItemMouseLeave(sender, e);
        }


        [Category("Action")]
        public event ObriRex.ActionSet.Navigators.GroupCancelEventHandler ItemSelecting;
        protected virtual void OnItemSelecting(object sender, GroupCancelEventArgs e)
        {
            if (this.ItemSelecting != null)
            {
                this.ItemSelecting(sender, e);
            }
        }

        internal void InvokeItemSelecting(object sender, GroupCancelEventArgs e)
        {
            this.OnItemSelecting(sender, e);
        }

        [Category("Action")]
        public event ObriRex.ActionSet.Navigators.GroupEventHandler ItemSelected;

        protected virtual void OnItemSelected(object sender, GroupEventArgs e)
        {
            if (this.ItemSelected != null)
            {
                this.ItemSelected(sender, e);
            }
        }

        internal void InvokeItemSelected(object sender, GroupEventArgs e)
        {
            this.OnItemSelected(sender, e);
        }


        /// <summary>
        /// Any size change of the inner panel, such as expanding or collapsing groups, re-evaluates
        /// the scrollbar and layout.
        /// </summary>
        private void Inside_Resize(object sender, EventArgs e)
        {
            OnInnerControlBoundsChanged();
        }
        /// <summary>
        /// A container resize only updates the panel width. The scrollbar is re-evaluated from
        /// OnResize of the navigator and from the panel's own Resize.
        /// </summary>
        private void Container_Resize(object sender, EventArgs e)
        {
            this.UpdateInnerControlSize();
        }

        /// <summary>
        /// RefreshScrollBars already calls UpdateInnerControlSize, so the second call sets the same
        /// width. In WinForms, an unchanged size raises no further Resize event, so this does not
        /// loop back into Inside_Resize.
        /// </summary>
        protected internal void OnInnerControlBoundsChanged()
        {
            this.RefreshScrollBars();
            this.UpdateInnerControlSize();
        }

        private void VScroll_Scroll(object sender, ScrollEventArgs e)
        {
            this.OnScroll();
        }

        /// <summary>
        /// Overridable hook. The base behaviour just re-applies the scroll offset to the panel's
        /// position.
        /// </summary>
        protected virtual void OnScroll()
        {
            this.RefreshLayout();
        }

        /// <summary>
        /// The base resize runs first, so the container's client area is already updated when
        /// RefreshScrollBars reads InnerRect.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.RefreshScrollBars();
        }

        /// <summary>
        /// Changes selection without raising ItemSelecting or ItemSelected. Passing null deselects
        /// the current control.
        /// </summary>
        internal void SetSelectedItem(NavigatorGroupBase item)
        {
            if (item == null)
            {
                if (m_SelectedControl != null)
                {
                    m_SelectedControl.Selected = false;
                }
                m_SelectedControl = null;
                return;
            }
            // Only controls of type AccessNavigatorItemControl whose group is the given item can
            // match. If none match, the previous selection is left unchanged. If several match,
            // the last one in Controls order ends up selected.
            foreach (Control c in m_Inside.Controls)
            {
                if (c is AccessNavigatorItemControl && ((AccessNavigatorItemControl)c).AssociatedNavigatorGroup == item)
                {
                    if (m_SelectedControl != null)
                    {
                        m_SelectedControl.Selected = false;
                    }
                    m_SelectedControl = (AccessNavigatorItemControl)c;
                    m_SelectedControl.Selected = true;
                }
            }
        }

        /// <summary>
        /// Hidden from the designer and serialization because it is runtime state. The getter
        /// returns the group of the selected control, or null when nothing is selected.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public NavigatorGroupBase SelectedItem
        {
            get
            {
                if (m_SelectedControl == null)
                {
                    return null;
                }
                return this.m_SelectedControl.AssociatedNavigatorGroup;
            }
            set
            {
                // Clearing the selection raises no events, unlike selecting an item.
                if (value == null)
                {
                    if (m_SelectedControl != null)
                    {
                        m_SelectedControl.Selected = false;
                    }
                    m_SelectedControl = null;
                    return;
                }
                foreach (Control c in m_Inside.Controls)
                {
                    if (c is AccessNavigatorItemControl && ((AccessNavigatorItemControl)c).AssociatedNavigatorGroup == value)
                    {
                        // ItemSelecting is raised with Cancel set to false. If any handler
                        // cancels, the setter returns and the old selection stays marked.
                        GroupCancelEventArgs e = new GroupCancelEventArgs(value, false);
                        this.InvokeItemSelecting(this, e);
                        if (e.Cancel)
                        {
                            return;
                        }
                        if (m_SelectedControl != null)
                        {
                            m_SelectedControl.Selected = false;
                        }
                        m_SelectedControl = (AccessNavigatorItemControl)c;
                        // m_SelectedControl is reassigned before ItemSelected is raised, so
                        // handlers reading SelectedItem already get the new group. The control's
                        // Selected flag is set only after the handlers return.
                        this.InvokeItemSelected(this, new GroupEventArgs(value, c));
                        m_SelectedControl.Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Replacing the panel moves the Resize subscription and the container membership from the
        /// old panel to the new one. Assigning the same panel again does nothing, which avoids
        /// subscribing twice.
        /// </summary>
        internal SimpleNavigatorItemInside Inside
        {
            get { return m_Inside; }
            set
            {
                if (m_Inside == value)
                {
                    return;
                }
                if (m_Inside != null)
                {
                    this.m_Container.Controls.Remove(m_Inside);
                    m_Inside.Resize -= new EventHandler(Inside_Resize);
                }
                m_Inside = value;
                if (m_Inside != null)
                {
                    m_Inside.Resize += new EventHandler(Inside_Resize);
                    this.m_Container.Controls.Add(m_Inside);
                }
            }
        }

        /// <summary>
        /// Visibility is stored only on the scrollbar control itself, so ScrollOffset and
        /// HitsScrollbars read it live.
        /// </summary>
        protected bool VScrollVisible
        {
            get { return this.m_Vscroll.Visible; }
            set { this.m_Vscroll.Visible = value; }
        }

        /// <summary>
        /// The offset is negative so that scrolling down moves the panel up. It is zero while the
        /// scrollbar is hidden.
        /// </summary>
        private Size ScrollOffset
        {
            get
            {
                return new Size(0, this.VScrollVisible ? -this.m_Vscroll.Value : 0);
            }
        }

        /// <summary>
        /// The container's client area is the visible region for items. The panel's width and the
        /// scroll page size follow this rectangle, not the whole navigator.
        /// </summary>
        internal Rectangle InnerRect
        {
            get { return this.m_Container.ClientRectangle; }
        }

        /// <summary>
        /// Items are delegated to the inner panel. Content serialization makes the designer write
        /// out the collection's items rather than replace the collection.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Data")]
        public virtual NavigatorGroupSubitemCollection Items
        {
            get { return this.m_Inside.Items; }
        }

        [DefaultValue(true), Category("Appearance"), Description("Gets or sets a value indicating whether this is minimalizable."), Browsable(false)]
        public bool NavigatorMinimalizable
        {
            // Always reports false, whatever value the setter stored in the base property.
            get
            {
                return false;
            }
            set
            {
                base.NavigatorMinimalizable = value;
            }
        }

        [Category("Appearance"), Description("Gets or sets a value indicating whether minimalizing Control will be animated."), DefaultValue(true), Browsable(false)]
        public bool AllowAnimations
        {
            get { return base.AllowAnimations; }
            set { base.AllowAnimations = value; }
        }

        /// <summary>
        /// This override and the three that follow only change designer attributes. They hide the
        /// property from the property grid and from serialization, and otherwise pass straight
        /// through to the base value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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

        #region Implement ISupportInitialize


        public void BeginInit()
        {

        }
        /// <summary>
        /// EndInit does all the work after designer-generated code has set properties. BeginInit
        /// does nothing.
        /// </summary>
        public void EndInit()
        {
            // The container's bounds are recomputed from the navigator before appearance is
            // reloaded and group sizes are recalculated.
            this.m_Container.Bounds = CommonProcs.GetInnerRectangle(this);

            this.OnReloadAppearance();
            // Each group's inner area recomputes its size. Size changes can then reach the inner
            // panel, and through its Resize event, the scrollbar.
            foreach (AbstractNavigatorGroup g in m_Inside.GroupControls)
            {
                g.AssociatedInside.UpdateSize();
            }

        }
        #endregion

        #region Implementing INavigatorStyle
        /// <summary>
        /// Each style setter stores the value, invalidates this control and its children, and
        /// reloads appearance. For the border, that reload can switch RetrieveFrame between the
        /// line and null frames.
        /// </summary>
        [Category("Appearance"), DefaultValue(true)]
        public bool ShowBorder
        {
            get { return this.m_ShowBorder; }
            set
            {
                this.m_ShowBorder = value;
                this.Invalidate(true);
                this.OnReloadAppearance();
            }
        }

        [Category("Appearance"), DefaultValue(true)]
        public bool ShowHierarchy
        {
            get { return this.m_ShowHierarchy; }
            set
            {
                this.m_ShowHierarchy = value;
                this.Invalidate(true);
                this.OnReloadAppearance();
            }
        }

        [Category("Appearance"), DefaultValue(true)]
        public bool ShowPlusMinus
        {
            get { return this.m_ShowPlusMinus; }
            set
            {
                this.m_ShowPlusMinus = value;
                this.Invalidate(true);
                this.OnReloadAppearance();
            }
        }

        [Category("Appearance"), DefaultValue(true)]
        public bool ShowImages
        {
            get { return this.m_ShowImages; }
            set
            {
                this.m_ShowImages = value;
                this.Invalidate(true);
                this.OnReloadAppearance();
            }
        }

        /// <summary>
        /// Item size is the only style property that notifies the shared VisualManager instead of
        /// reloading this control's appearance.
        /// </summary>
        [Category("Appearance"), DefaultValue(NavigatorItemSize.Small)]
        public NavigatorItemSize ItemSize
        {
            get { return this.m_ItemSize; }
            set
            {
                this.m_ItemSize = value;
                this.Invalidate(true);
                VisualManager.Instance.OnVisualChange();
            }
        }
        #endregion
    }
}
