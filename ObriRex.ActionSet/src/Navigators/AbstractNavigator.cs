/*
 * Three layered controls make up a navigator. BaseControl switches its width between a saved full
 * width and a narrow minimized width, either at once or through a timed animation, and raises
 * cancelable events before each change and plain events after it. It also drives a minimize button
 * whose arrow and visibility it keeps in step with that state. ControlWithFrame docks four
 * transparent strips, sized from the current frame's border, along its edges and paints the frame,
 * reloading it on demand or when the visual manager reports a change. AbstractNavigator mirrors a
 * collection of group items as child group controls created by a subclass factory, and routes the
 * groups' expand and collapse requests back into the items' Expanded property.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.Navigators.Collections;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI.Elements;

namespace ObriRex.ActionSet.Navigators
{
    /// <summary>
    /// Base control of navigators which can be minimalized and restored.
    /// </summary>
    [ToolboxItem(false)]
    public class BaseControl : Control
    {
        #region Fields
        
        /// <summary>
        /// NavigatorMinimalizable class field.
        /// </summary>
        private bool m_NavigatorMinimalizable;
        /// <summary>
        /// Becomes true only once the width has reached the minimized width (at once or when the
        /// animation finishes), and false at the start of a restore.
        /// </summary>
        private bool  m_minimalized;
        private bool  m_AllowAnimations;
        
        /// <summary>
        /// -1 means no saved width. While minimized it holds the full width to return to, and it
        /// goes back to -1 once a restore completes.
        /// </summary>
        internal int  m_originalWidth; 
        /// <summary>
        /// Stays null until AssignMinimizeButton is called, so every use outside
        /// DrawMinimizedHeader checks for null first.
        /// </summary>
        internal MinimizeButton m_minBtn;
        /// <summary>
        /// Set after the base handler runs when the handle is created, and cleared before the base
        /// handler runs when it is destroyed.
        /// </summary>
        protected bool m_HandleCreated;
        #endregion
        #region Constructors
        
        public BaseControl()
        {
            SetStyle(ControlStyles.Selectable, true);
            m_minimalized = false;
            m_AllowAnimations = false;
            m_NavigatorMinimalizable = true;
            m_originalWidth = -1;
            this.Cursor = Cursors.Default;
        }

        #endregion
        

        #region Methods and overrides

        /// <summary>
        /// Called when control Gets focus
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus (e);
        }

        /// <summary>
        /// Minimalizes the navigator
        /// </summary>
        protected void DoMinimalize()
        {
            // Uses AllowAnimations, which is false unless a subclass turns it on.
            DoMinimalize(this.AllowAnimations);
        }

        /// <summary>
        /// Restores the navigator to its original size
        /// </summary>
        protected void DoRestore()
        {
            DoRestore(this.AllowAnimations);
        }

        /// <summary>
        /// Minimalizing by an animation if it is allowed
        /// </summary>
        /// <param name="animated"></param>
        protected virtual void DoMinimalize(bool animated)
        {
            // OnMinimalizing raises the event and invalidates even when a handler cancels, so a
            // cancel still repaints but leaves width and state unchanged.
            CancelEventArgs e = new CancelEventArgs(false);
            OnMinimalizing(e);
            if (e.Cancel)
                return;

            // The full width is saved before any change so DoRestore can return to it. A second
            // click during the animation keeps it rather than saving an intermediate width.
            if (m_originalWidth == -1)
                m_originalWidth = this.Width;
            // The animation steps Width from its current value to MinimalizedWidth over the visual
            // manager's transition time, then calls AnimatedMinimalizeFinished. Minimalized stays
            // false until that callback runs.
            if (animated)
            {
                // Layout stays suspended for the whole animation. The matching ResumeLayout is in
                // AnimatedMinimalizeFinished, so the immediate path never suspends.
                this.SuspendLayout();
                ObriRex.ActionSet.Events.TimingManager.Instance.GraduallyChangeIntProperty(
                    typeof(Control).GetProperty("Width"),
                    this, this.Width, this.MinimalizedWidth,
                    VisualManager.Instance.TransitionTime, 40,
                    new EventHandler(this.AnimatedMinimalizeFinished)
                    );
            }
            else
            {
                // Example: a width of 200 is saved in m_originalWidth, Width becomes 29, and a
                // later restore sets it back to 200.
                this.Width = this.MinimalizedWidth;
                m_minimalized = true;
                OnMinimalized();
            }
        }

        /// <summary>
        /// If minimalize animation is finished
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void AnimatedMinimalizeFinished(object o, EventArgs e)
        {
            // The state flips only here, after the width has reached its target, so Minimalized
            // reads false for the whole animation.
            m_minimalized = true;
            this.ResumeLayout();
            OnMinimalized();
        }

        /// <summary>
        /// Restoring from minimalizes by animations
        /// </summary>
        /// <param name="animated"></param>
        protected virtual void DoRestore(bool animated)
        {
            // OnRestoring also sets the button arrow, to restore if cancelled and to minimize
            // otherwise, before any width change.
            CancelEventArgs e = new CancelEventArgs(false);
            OnRestoring(e);
            if (e.Cancel)
                return;

            // Unlike minimizing, the flag is cleared before the width changes, so Minimalized is
            // already false while the restore animation runs.
            m_minimalized = false;

            if (animated)
            {
                // Animates from the current width back to the saved full width and calls
                // AnimatedRestoreFinished at the end.
                ObriRex.ActionSet.Events.TimingManager.Instance.GraduallyChangeIntProperty(
                    typeof(Control).GetProperty("Width"),
                    this, this.Width, this.m_originalWidth,
                    VisualManager.Instance.TransitionTime, 40,
                    new EventHandler(this.AnimatedRestoreFinished)
                    );
            }
            else
            {
                this.Width = this.m_originalWidth;
                // Clearing the saved width lets the next minimize record the width the control has
                // at that time.
                this.m_originalWidth = -1;
                OnRestored();
            }
        }

        /// <summary>
        /// restore animation is finished
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void AnimatedRestoreFinished(object o, EventArgs e)
        {
            // The saved width is kept until the animation ends, so RestoredWidth reports the
            // target width while it runs.
            this.m_originalWidth = -1;
            OnRestored();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // Any exception from base painting is caught and dropped, so painting carries on.
                base.OnPaint (e);
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Fills rect with the default-state header fill. If the height is positive, it renders
        /// Text turned 270 degrees into an image whose size swaps height and width so the text runs
        /// down the narrow strip, then draws two white lines. This path reads m_minBtn.Bottom, so
        /// it needs a button to have been assigned.
        /// </summary>
        protected virtual void DrawMinimizedHeader(Graphics gr, Rectangle rect)
        {
            StateDependentFill fill =
                VisualManager.Instance.GetStateDependentFill(StateDependentFillTarget.NavigatorMinimizedHeaderBg);
            object fillObject = fill[ControlState.Default];
            DrawUtils.DrawFillObject(gr, fillObject, rect);
            if (rect.Height > 0)
            {
                Font f = new Font(this.Font.Name, 12.25f, FontStyle.Bold);
                Brush b = new SolidBrush(VisualManager.Instance.GetColor(
                    ColorTarget.AccessNavigatorBandText));
                CharacterFormat cf = new CharacterFormat(f, b, 270f);
                Image img = StringDrawUtils.Instance.DrawStringInRectangle(Text,
                    new SizeF(rect.Height, rect.Width), cf, ParagraphFormat.Centered);
                // The font and brush are needed only while the text image is built, and the image
                // only until it is drawn, so each is disposed right after its last use.
                b.Dispose();
                f.Dispose();
                gr.DrawImage(img, rect.Left, rect.Top);
                img.Dispose();
                Pen p = Pens.White;
                // A horizontal line one pixel below the minimize button and a vertical line at x =
                // 1 run the length of the control.
                gr.DrawLine(p, 1, m_minBtn.Bottom + 1, Width - 2, m_minBtn.Bottom + 1);
                gr.DrawLine(p, 1, 1, 1, Height - 2);
            }
        }
        
        internal void AssignMinimizeButton(MinimizeButton minBtn)
        {
            m_minBtn = minBtn;
            // Set initial state
            m_minBtn.IsRestoreBtn = this.Minimalized;
            m_minBtn.Visible = this.NavigatorMinimalizable;
            // Removing before adding means calling this twice with the same button leaves one
            // Click handler rather than two toggles per click.
            m_minBtn.Click -= new EventHandler(this.MinimizeButton_Click);
            m_minBtn.Click += new EventHandler(this.MinimizeButton_Click);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated (e);
            m_HandleCreated = true;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            m_HandleCreated = false;
            base.OnHandleDestroyed (e);
        }
        #endregion
    
        #region Events
        
        /// <summary>
        /// Event is fired after the Navigator has been minimalized.
        /// </summary>
        /// <seealso cref="Minimalizing"/>
        /// <seealso cref="Maximalized"/>
        [Category("Action")]
        public event EventHandler Minimalize = null;

        /// <summary>
        /// Event is fired just before Navigator is minimalized.
        /// If event is cancelled, minimalizing is canceled.
        /// </summary>
        /// <seealso cref="Restoring"/>
        /// <seealso cref="Minimalize"/>
        [Category("Action")]
        public event CancelEventHandler Minimalizing = null;

        /// <summary>
        /// Event is fired just before Navigator is restored.
        /// If event is cancelled, restoring is canceled.
        /// </summary>
        /// <seealso cref="Minimalizing"/>
        [Category("Action")]
        public event CancelEventHandler Restoring = null;

        /// <summary>
        /// Event is fired after Navigator was restored from minimalized 
        /// status.
        /// </summary>
        /// <seealso cref="Minimalize"/>
        [Category("Action")]
        public event EventHandler Restore = null;

        #endregion

        #region event firing
        /// <summary>
        /// The arrow is switched to restore only after minimizing has finished, then Minimalize is
        /// raised and the control repainted.
        /// </summary>
        protected virtual void OnMinimalized()
        {
            if (m_minBtn != null)
            m_minBtn.IsRestoreBtn = this.Minimalized;

            if (Minimalize != null)
                Minimalize(this, EventArgs.Empty);

            Invalidate();
        }

        protected virtual void OnMinimalizing(CancelEventArgs e)
        {
            if (Minimalizing != null)
                Minimalizing(this, e);

            Invalidate();
        }

        /// <summary>
        /// If a handler cancels, the arrow stays on restore. Otherwise it switches to minimize
        /// before the width starts to change.
        /// </summary>
        protected virtual void OnRestoring(CancelEventArgs e)
        {
            if (Restoring != null)
                Restoring(this, e);

            if (e.Cancel)
            {
                if (m_minBtn != null)
                    m_minBtn.IsRestoreBtn = true;
                Invalidate();
                return;
            }

            if (m_minBtn != null)
                m_minBtn.IsRestoreBtn = false;

            Invalidate();
        }

        /// <summary>
        /// Raises only Restore, because the arrow and repaint were handled in OnRestoring.
        /// </summary>
        protected virtual void OnRestored()
        {
      
            if (Restore != null)
                Restore(this, EventArgs.Empty);
        }
        #endregion

        #region internal classes
        /// <summary>
        /// Title button whose face shows a minimize or restore arrow, chosen by IsRestoreBtn, over
        /// a background built from the navigator title-button fill.
        /// </summary>
        internal class MinimizeButton : ObriRex.ActionSet.Controls.ControlWithBackground
        {
            private bool m_isRestoreBtn;

            public MinimizeButton()
            {
                m_isRestoreBtn = false;
                this.Cursor = Cursors.Hand;
            }

            internal override RibbonUI.Elements.Background RetrieveBackground()
            {
                StateDependentFill fill = VisualManager.Instance.GetStateDependentFill(
                    StateDependentFillTarget.NavigatorTitleBtn);
                return new RibbonUI.Elements.StateDependentBackground(fill);
            }

            protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
            {
                base.OnPaintFace (e, faceIndex);

                Rectangle rect = this.ClientRectangle;
                Image img = VisualManager.Instance.GetImage(
                    this.IsRestoreBtn ? ImageTarget.NavigatorRestoreArrow : ImageTarget.NavigatorMinimizeArrow);
                // The arrow image is drawn centered in the client area, on top of the face painted
                // by the base class.
                e.Graphics.DrawImage(img, CommonProcs.CenterRectInRect(rect, img.Size));
            }

            public bool IsRestoreBtn
            {
                get { return m_isRestoreBtn; }
                set 
                {
                    m_isRestoreBtn = value;
                    // Invalidating makes the arrow image change at once when the state flips.
                    Invalidate();
                }
            }

            internal ObriRex.ActionSet.Common.Padding TransparentPadding
            {
                // Returns a new padding of 1 on every read.
                get { return new ObriRex.ActionSet.Common.Padding(1); }
            }
        }
        #endregion

        #region Properties

        internal bool IsDesignMode
        {
            get{ return this.DesignMode; }
        }

        internal int RestoredWidth
        {
            // Holds -1 when no full width is saved, which is the case before any minimize and
            // after a restore completes.
            get { return m_originalWidth; }
        }
        
        /// <summary>
        /// Gets width of control in minimalized state.
        /// </summary>
        protected virtual int  MinimalizedWidth{
            // Subclasses can override this to change the narrow width, which defaults to 29
            // pixels.
            get{ return 29;}
        }

        /// <summary>
        /// Gets or sets if the navigator could be minimalized
        /// </summary>
        protected bool NavigatorMinimalizable
        {
            get { return m_NavigatorMinimalizable; }
            set 
            {
                // OnMinimalizableChanged runs only on a real change, so setting the same value
                // twice does nothing.
                if (m_NavigatorMinimalizable != value)
                {
                    m_NavigatorMinimalizable = value;
                    OnMinimalizableChanged();
                }
            }
        }

        /// <summary>
        /// If navigator should be minimalized by animation
        /// </summary>
        protected bool AllowAnimations
        {
            get { return m_AllowAnimations; }
            set { m_AllowAnimations = value; }
        }

        protected internal bool Minimalized
        {
            get { return m_minimalized; }
        }
        /// <summary>
        /// Gets or sets if Navigator group is maximalized or not.
        /// <para>True if Navigator is in full size, False if is minimalized.</para>
        /// </summary>
        [Browsable(false)]
        public bool Maximalized{
            get{ return !m_minimalized;}
            set
            {
                // Maximalized is the inverse of m_minimalized, so equality here means the
                // requested state differs from the current one. Example: when minimized
                // (m_minimalized true), setting Maximalized to true matches it and restores.
                // Setting the current state does nothing.
                if (value == m_minimalized)
                {
                    if (value)
                        DoRestore();
                    else
                        DoMinimalize();
                }
            }
        }
        #endregion

        #region Other events
        protected virtual void OnMinimalizableChanged()
        {
            // Turning minimizing off while minimized restores the control first, so it cannot stay
            // stuck narrow with the button hidden.
            if (this.Minimalized && (!this.NavigatorMinimalizable))
                this.DoRestore();

            if (m_minBtn != null)
                m_minBtn.Visible = this.NavigatorMinimalizable;
        }

        #endregion
        #region Event Handlers
        private void MinimizeButton_Click(object sender, EventArgs e)
        {
            // Minimalized stays false during a minimize animation, so a click then calls
            // DoMinimalize again, and the saved width is kept because it is no longer -1.
            if (this.Minimalized)
                DoRestore();
            else
                DoMinimalize();
        }
        #endregion
    }
    /// <summary>
    /// Adds a frame painted on the client rectangle, with transparent strips docked to each edge
    /// that keep other docked children inside the border.
    /// </summary>
    [ToolboxItem(false)]
    public class ControlWithFrame : BaseControl
    {
        #region Fields
        
        /// <summary>
        /// Loaded lazily by OnReloadAppearance on the first paint or Frame read, and replaced
        /// whenever the visual manager signals a change.
        /// </summary>
        private Frame m_frame;
        /// <summary>
        /// The top, bottom, left and right strips take their heights and widths from the frame
        /// border's matching sides.
        /// </summary>
        private FillControl m_fillTop;
        private FillControl m_fillBottom;
        private FillControl m_fillLeft;
        private FillControl m_fillRight;
        
        private bool m_appearanceLoaded;
        #endregion
        #region Constructors
        public ControlWithFrame():base()
        {
            m_appearanceLoaded = false;

            m_fillTop = new FillControl();
            m_fillTop.Dock = DockStyle.Top;
            m_fillBottom = new FillControl();
            m_fillBottom.Dock = DockStyle.Bottom;
            m_fillLeft = new FillControl();
            m_fillLeft.Dock = DockStyle.Left;
            m_fillRight = new FillControl();
            m_fillRight.Dock = DockStyle.Right;

            this.Controls.Add(m_fillTop);
            this.Controls.Add(m_fillBottom);
            this.Controls.Add(m_fillLeft);
            this.Controls.Add(m_fillRight);

            // The handler is registered for the control's lifetime and removed in Dispose.
            VisualManager.Instance.RegisterVisualChangeHandler(this.OnReloadAppearance);
        }
        #endregion
        #region Methods and overrides
        protected override void Dispose (bool disposing)
        {
            // The handler is unregistered whether or not disposing is true.
            VisualManager.Instance.UnregisterVisualChangeHandler(this.OnReloadAppearance);
            base.Dispose (disposing);
        }

        [ToolboxItem(false)]
        #region internal class
        [DesignTimeVisible(false)]
        private class FillControl : Control
        {
            public FillControl() : base()
            {
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                SetStyle(ControlStyles.DoubleBuffer, true);
                this.BackColor = Color.Transparent;
            }
        }
        #endregion

        /// <summary>
        /// Default frame is a gray line. AbstractNavigator overrides it to use the navigator frame
        /// color.
        /// </summary>
        internal virtual Frame RetrieveFrame()
        {
            return new LineFrame(Color.Gray);
        }

        /// <summary>
        /// Moves every FillControl behind the last non-fill child, so the strips sit at the end of
        /// Controls. Windows Forms docks controls from the end of the collection first, so the
        /// strips take the outer edges before other docked children.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded (e);
            // fill control is always last in collection
            int noFills = 0;
            // noFills ends as the index of the last child that is not a FillControl, or 0 if there
            // is none.
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (!(this.Controls[i] is FillControl))
                    noFills = i;
            }
            for (int i = 0; i < noFills; i++)
            {
                if (this.Controls[i] is FillControl)
                {
                    this.Controls.SetChildIndex(this.Controls[i], this.Controls.Count - 1);
                    // Moving a strip to the end shifts the later children down by one, so the same
                    // index is checked again and the boundary moves back. Example: [Top, Bottom,
                    // Left, Right, X] becomes [X, Top, Bottom, Left, Right] after four moves,
                    // keeping the strips' order.
                    i--;
                    noFills--;
                }
            }
        }
        /// <summary>
        /// Reached on visual changes and lazily from OnPaint and Frame. It sets the loaded flag,
        /// fetches a new frame, resizes the four strips to its border and repaints.
        /// </summary>
        protected virtual void OnReloadAppearance()
        {
            if (!m_appearanceLoaded)
            {

                m_appearanceLoaded = true;
            }
            m_frame = this.RetrieveFrame();
            m_fillTop.Height = m_frame.Border.Top;
            m_fillBottom.Height = m_frame.Border.Bottom;
            m_fillLeft.Width = m_frame.Border.Left;
            m_fillRight.Width = m_frame.Border.Right;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // Loading here ensures m_frame exists before Draw reads it.
                if (!m_appearanceLoaded)
                    OnReloadAppearance();

                base.OnPaint (e);

                Rectangle rect = ClientRectangle;

                // Paint borders
                m_frame.Draw(e.Graphics, rect);
            }
            catch(Exception)
            {
            }
        }
        #endregion

        #region Properties & Indexer
        internal Frame Frame
        {
            get 
            {
                // Reading Frame before the first paint triggers the load, so callers never see a
                // null frame.
                if (!m_appearanceLoaded)
                    OnReloadAppearance();
                return m_frame; 
            }
        }
        #endregion
    }

    /// <summary>
    /// Base navigator control holding a collection of navigator groups.
    /// </summary>
    public abstract class AbstractNavigator : ControlWithFrame
    {
        #region Fields

        internal Control ParentControl;
        /// <summary>
        /// The group item collection is the model, and the controls in m_GroupControls are built
        /// from it through CreateGroup.
        /// </summary>
        private readonly NavigatorGroupBaseCollection m_Groups;
        private readonly ArrayList m_GroupControls;
        #endregion

        /// <summary>
        /// The parameterized constructor calls this while the base constructor is still running,
        /// before a subclass constructor body has run, so overrides must not rely on fields that
        /// body sets.
        /// </summary>
        internal abstract AbstractNavigatorGroup CreateGroup(NavigatorGroupBase bi);

        #region Constructors
        public AbstractNavigator()
        {
            m_Groups = new NavigatorGroupBaseCollection(null);
            m_Groups.CollectionChange += new CollectionChangeEventHandler(this.Collection_Change);
            m_Groups.ItemPropertyChange += new ItemPropertyChangeEventHandler(this.Groups_ItemPropertyChange);
            m_GroupControls = new ArrayList();
            this.BackColor = Color.White;

            // Owner-drawn, double-buffered painting, done entirely in the paint message and
            // repeated on every resize. UpdateStyles applies the flags to an existing handle.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            UpdateStyles();
        }

        public AbstractNavigator(NavigatorGroupBaseCollection navigatorGroups)
        {
            m_Groups = navigatorGroups;
            // Subscribes before building controls for the items already in the collection, which
            // may be shared with other code.
            m_Groups.CollectionChange += new CollectionChangeEventHandler(this.Collection_Change);
            m_Groups.ItemPropertyChange += new ItemPropertyChangeEventHandler(this.Groups_ItemPropertyChange);
            m_GroupControls = new ArrayList();
            this.BackColor = Color.White;

            // Each item already present gets a control, in collection order.
            for (int i = 0; i < m_Groups.Count; i++)
            {
                AbstractNavigatorGroup group = CreateGroup(m_Groups[i]);
                AddGroup(group);
            }

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            UpdateStyles();
        }
        #endregion

        #region Methods and overrides
        protected override void Dispose(bool disposing)
        {
            // Unsubscribing stops a collection that outlives this navigator from calling back into
            // a disposed control.
            m_Groups.CollectionChange -= new CollectionChangeEventHandler(this.Collection_Change);
            m_Groups.ItemPropertyChange -= new ItemPropertyChangeEventHandler(this.Groups_ItemPropertyChange);
            base.Dispose(disposing);
        }

        internal override Frame RetrieveFrame()
        {
            return new LineFrame(VisualManager.Instance.GetColor(ColorTarget.NavigatorControlFrame));
        }

        internal virtual void AddGroup(AbstractNavigatorGroup nb)
        {
            // Inserting at the item's index in Groups keeps GroupControls in the same order.
            // Example: with Groups [A, B, C] and controls for A and C, B's control goes to index
            // 1. Items not found in Groups are appended.
            int index = Groups.IndexOf(nb.AssociatedNavigatorGroup);
            if (index != -1)
                GroupControls.Insert(index, nb);
            else
                GroupControls.Add(nb);

            // Adding to Controls runs OnControlAdded, which moves the frame strips back to the
            // end.
            this.Controls.Add(nb);
            nb.CollapseRequest += new EventHandler(this.Group_CollapseRequest);
            nb.ExpandRequest += new EventHandler(this.Group_ExpandRequest);
        }

        /// <summary>
        /// Undoes AddGroup by dropping the control from the list, its two request handlers and the
        /// child collection.
        /// </summary>
        internal virtual void RemoveGroup(AbstractNavigatorGroup nb)
        {
            GroupControls.Remove(nb);
            nb.CollapseRequest -= new EventHandler(this.Group_CollapseRequest);
            nb.ExpandRequest -= new EventHandler(this.Group_ExpandRequest);
            this.Controls.Remove(nb);
        }

        internal AbstractNavigatorGroup FindGroup(NavigatorGroupBase bi)
        {
            // Linear search by reference that returns the first control whose item is bi, or null.
            foreach (AbstractNavigatorGroup group in GroupControls)
            {
                if (group.AssociatedNavigatorGroup == bi)
                    return group;
            }
            return null;
        }
        #endregion

        #region Event Handlers
        protected virtual void Collection_Change(object sender, CollectionChangeEventArgs e)
        {
            // Add builds and attaches a control. Remove detaches the first control bound to the
            // element and stops. Other actions are ignored.
            NavigatorGroupBase groupInfo = (NavigatorGroupBase)e.Element;
            if (e.Action == CollectionChangeAction.Add)
            {
                AbstractNavigatorGroup group = CreateGroup(groupInfo);
                AddGroup(group);
            }
            else if (e.Action == CollectionChangeAction.Remove)
            {
                for (int i = 0; i < GroupControls.Count; i++)
                {
                    // The cast to object makes this a reference comparison.
                    if ((object)((AbstractNavigatorGroup)GroupControls[i]).AssociatedNavigatorGroup == e.Element)
                    {
                        RemoveGroup((AbstractNavigatorGroup)GroupControls[i]);
                        return;
                    }
                }
            }
        }

        private void Group_CollapseRequest(object sender, EventArgs e)
        {
            // The sender is cast to AbstractNavigatorGroup, since only group controls are
            // subscribed in AddGroup.
            OnGroupCollapseRequest((AbstractNavigatorGroup)sender);
        }

        private void Group_ExpandRequest(object sender, EventArgs e)
        {
            OnGroupExpandRequest((AbstractNavigatorGroup)sender);
        }

        private void Groups_ItemPropertyChange(object sender, ItemPropertyChangeEventArgs e)
        {
            OnGroupInfoPropertyChange(e);
        }
        #endregion

        #region event firing
        internal virtual void OnGroupInfoPropertyChange(ItemPropertyChangeEventArgs e)
        {
            NavigatorGroupBase groupInfo = (NavigatorGroupBase)e.Item;
            // Only Expanded, ScreenTip and Text changes reach a hook. Other property names are
            // ignored.
            if (e.PropertyName == "Expanded")
            {
                if (groupInfo.Expanded)
                    OnGroupExpanded(groupInfo);
                else
                    OnGroupCollapsed(groupInfo);
            }
            else if (e.PropertyName == "ScreenTip")
            {
                OnGroupScreenTipChange(groupInfo);
            }
            else if (e.PropertyName == "Text")
            {
                OnGroupTextChange(groupInfo);
            }
        }

        /// <summary>
        /// Empty hooks for subclasses, called after an item's Expanded value changes.
        /// </summary>
        protected virtual void OnGroupExpanded(NavigatorGroupBase navigatorGroup)
        {
        }

        protected virtual void OnGroupCollapsed(NavigatorGroupBase navigatorGroup)
        {
        }

        internal virtual void OnGroupCollapseRequest(AbstractNavigatorGroup sender)
        {
            // Sets Expanded through its property descriptor rather than changing the control
            // directly. If the collection reports the change, it comes back through
            // OnGroupInfoPropertyChange to OnGroupCollapsed.
            TypeDescriptor.GetProperties(typeof(NavigatorGroupBase))["Expanded"].SetValue(
                sender.AssociatedNavigatorGroup, false);
        }

        internal virtual void OnGroupExpandRequest(AbstractNavigatorGroup sender)
        {
            // Same route as a collapse request, with true, ending in OnGroupExpanded.
            TypeDescriptor.GetProperties(typeof(NavigatorGroupBase))["Expanded"].SetValue(
                sender.AssociatedNavigatorGroup, true);
        }

        /// <summary>
        /// Empty hooks for subclasses, called when an item's ScreenTip or Text changes.
        /// </summary>
        protected virtual void OnGroupScreenTipChange(NavigatorGroupBase navigatorGroup)
        {
        }

        protected virtual void OnGroupTextChange(NavigatorGroupBase navigatorGroup)
        {
        }
        #endregion

        #region Properties
        public virtual NavigatorGroupBaseCollection Groups
        {
            get { return m_Groups; }
        }

        /// <summary>
        /// Contains only AbstractNavigatorGroup controls, added and removed through AddGroup and
        /// RemoveGroup.
        /// </summary>
        protected internal ArrayList GroupControls
        {
            get { return m_GroupControls; }
        }

        /// <summary>
        /// Empty here, so subclasses override it to provide resizing.
        /// </summary>
        protected internal virtual void UpdateSize()
        {
        }
        #endregion
    }

}
