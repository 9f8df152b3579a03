/*
 * Draws a control's look as numbered faces into an off-screen bitmap and cross-fades between two
 * faces over time. StartTransition records the old face and starts a TimingData run whose events
 * invalidate the control. On each WM_PAINT, GetCurrentFace builds the buffer: it takes the
 * background under the control, either from a parent MultiFaceControl's buffer or from a capture
 * of the parent, paints the previous and current faces through OnPaintFace, blends them by timing
 * progress, and the result is blitted to the window. ValidityManager is told whenever the control
 * is invalidated and after each successful paint. A separate timing shows a screen tip after a
 * hover delay.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Events;
using System.Drawing.Imaging;
using LicenseKit;

namespace ObriRex.ActionSet.Controls
{
    /// <summary>
	/// A base class based on Control used for a smoother rendering and easier fading among its faces.
	/// </summary>
    [LicenseProvider(typeof(EncryptedLicenseProvider))]
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class MultiFaceControl : Control
    {
        /// <summary>
        /// Never displayed; it only serves as the key for a second TimingData entry in
        /// TimingManager, so the hover-delay timing runs apart from the face-transition timing
        /// keyed on this control.
        /// </summary>
        private Control m_Tooltip = new Control();
        /// <summary>
        /// m_previousFace is the face faded from and m_currentFace the face faded to;
        /// GetCurrentFace draws the previous face at progress 0, the current face at progress 1 and
        /// a blend of both in between.
        /// </summary>
        protected int m_previousFace, m_currentFace;
        /// <summary>
        /// Owned buffer, rebuilt on every GetCurrentFace call; its Tag holds the visible client
        /// rectangle it covers, which OnPaint, OnWmPaint and child controls reading CurrentImage
        /// rely on.
        /// </summary>
        private Image m_currentImage;
        private bool m_appearanceLoaded;
        /// <summary>
        /// Set when a hover delay starts and cleared when it fires or the mouse leaves, so the
        /// tooltip handler acts at most once per hover.
        /// </summary>
        private bool m_MouseHover;
        private ActionScreenTip m_ScreenTip;
        private ActionScreenTipCtrl m_RibbonToolTip;

        private bool m_NotTestingLicense;

        /// <summary>
		/// Initializes a new instance of the <see cref="MultiFaceControl"/> class.
		/// </summary>
        public MultiFaceControl()
        {
            RuntimeEngine.Run(this.GetType(), this);

            m_currentImage = null;
            m_currentFace = 0;
            // An inactive timing reports progress 1, so until a transition starts GetCurrentFace
            // draws m_currentFace and this -1 is not painted on its own.
            m_previousFace = -1;
            m_appearanceLoaded = false;

            // AllPaintingInWmPaint together with UserPaint routes painting through WM_PAINT, which
            // WndProc intercepts; DoubleBuffer stays off because the whole image is already
            // composed in m_currentImage before it is drawn.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);

            SetStyle(ControlStyles.ResizeRedraw, true);

            SetStyle(ControlStyles.DoubleBuffer, false);

            // Appearance changes reach the control through these handlers; Dispose unregisters
            // them with new delegates on the same methods, which compare equal to these.
            VisualManager.Instance.RegisterVisualChangeHandler(
                new SimpleDelegate(OnReloadAppearance));
            VisualManager.Instance.RegisterVisualChangeFinishedHandler(
                new SimpleDelegate(OnVisualChangeFinished));

            m_ScreenTip = new ActionScreenTip();

            
            Cursor = Cursors.Default;
        }

        /// <summary>
		/// See <see cref="Control.Dispose"/>
		/// </summary>
        protected override void Dispose(bool disposing)
        {
            // Any exception from unregistering or disposing the buffer is swallowed so
            // base.Dispose still runs.
            try
            {
                VisualManager.Instance.UnregisterVisualChangeHandler(
                    new SimpleDelegate(OnReloadAppearance));
                VisualManager.Instance.UnregisterVisualChangeFinishedHandler(
                    new SimpleDelegate(OnVisualChangeFinished));

                if (disposing && m_currentImage != null)
                {
                    m_currentImage.Dispose();
                    m_currentImage = null;
                }
            }
            catch { }

            base.Dispose(disposing);
        }

		/// <summary>
		/// See <see cref="System.Windows.Forms.Control.CreateParams"/>
		/// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams ret = base.CreateParams;
                // With WS_CLIPCHILDREN cleared, this control's painting can reach child areas;
                // OnWmPaint excludes each visible child's rectangle by hand before its blit.
                ret.Style &= ~(int)Win32.WS.CLIPCHILDREN;

                return ret;
            }
        }

        
		/// <summary>
		/// Starts transition from current face to <paramref name="finalFace"/>
		/// </summary>
        protected void StartTransition(int finalFace)
        {
            StartTransition(finalFace, VisualManager.Instance.TransitionTime);
        }

		/// <summary>
		/// Starts transition from current face to <paramref name="finalFace"/>
		/// </summary>
        protected void StartTransition(int finalFace, int duration)
        {
            // Faces that differ only in IgnoredFaceBits count as equal, and the index is stored
            // without animation or repaint. For example, with IgnoredFaceBits 4, faces 1 and 5
            // both map to 5, so going from 1 to 5 just updates the index.
            if ((finalFace | IgnoredFaceBits) == (m_currentFace | IgnoredFaceBits))
            {
                m_currentFace = finalFace;
                return;
            }

            TimingData td = TimingManager.Instance.Data[this];
            // Locking the timing keeps the previous face, the timing restart and the new face
            // consistent against DoEvent, which locks the same instance. If a fade is still
            // running, m_currentFace is its target, so the new fade starts from that target face.
            lock (td)
            {
                m_previousFace = m_currentFace;
                // Each timing event calls RefreshingProc; MinAnimationFrameDelay becomes the
                // timing's TickDelta, the spacing used for NextEstimatedTick.
                td.InitTiming(new TimingEventHandler(RefreshingProc), duration, 
                    VisualManager.Instance.MinAnimationFrameDelay);
                m_currentFace = finalFace;
            }
        }

		/// <summary>
		/// Assignes <paramref name="faceIndex"/> to the <see cref="CurrentFace"/> without smooth transition. Resets any transition currently in progress.
		/// </summary>
        protected void SetFaceIndex(int faceIndex)
        {
            // Same ignored-bit rule as StartTransition; only a real change of face triggers
            // Invalidate.
            if ((faceIndex | IgnoredFaceBits) == (m_currentFace | IgnoredFaceBits))
            {
                m_currentFace = faceIndex;
                return;
            }

            m_currentFace = faceIndex;
            Invalidate();
        }

        internal delegate void ActionTipDelegate(bool animate, int delay);

		/// <summary>
		/// TimingEventHandler used for transitions
		/// </summary>
		/// <param name="sender">TimingData issuing the event.</param>
		/// <param name="a"></param>
        private void RefreshingProc(TimingData sender, TimingEventArgs a)
        {
            // While the parent MultiFaceControl has its own active timing, this control skips its
            // own invalidation.
            if (Parent is MultiFaceControl && TimingManager.Instance.Data[Parent].Active)
                return;

            // Passing false leaves child controls out of the invalidated region.
            Invalidate(false);
        }

        /// <summary>
		/// TimingEventHandler used for tooltips
		/// </summary>
		/// <param name="sender">TimingData issuing the event.</param>
		/// <param name="a"></param>
        private void OnTooltipProc(TimingData sender, TimingEventArgs a)
        {
            // Returns when the mouse has already left, since OnMouseLeave clears m_MouseHover.
            if (!m_MouseHover)
                return;

            m_MouseHover = false;

            if (!m_ScreenTip.Active)
                return;

            // A new screen tip control is built on each hover from the current ScreenTip data.
            m_RibbonToolTip = new ActionScreenTipCtrl(m_ScreenTip.Description, m_ScreenTip.Text, m_ScreenTip.Image, this, m_ScreenTip.Width);
            m_RibbonToolTip.Font = VisualManager.Instance.Font;

            // ShowUp is marshalled onto this control's thread with Invoke, with false for animate
            // and 3000 for delay.
            Invoke(new ActionTipDelegate(m_RibbonToolTip.ShowUp), new object[] { false, 3000 });
        }

        #region Paint-related

		/// <summary>
		/// Returns background image under the control.
		/// </summary>
		/// <param name="rect">Defines area for which to get the background image.
		/// Must fit inside <see cref="Control.ClientRectangle"/> of this control.</param>
		/// <returns></returns>
        private Bitmap GetBackgroundImage(Rectangle rect)
        {
            // The bitmaps below are sized from rect, so it must lie inside the client area and
            // have both sides non-zero.
            Rectangle checkRect = ClientRectangle;
            if (!checkRect.Contains(rect))
                throw new ArgumentException("The rect argument must fit into the client rectangle.", "rect");
            if (rect.Width == 0 || rect.Height == 0)
                throw new ArgumentException("The rect argument must be nonempty.", "rect");

            // Inside a parent MultiFaceControl, the background is cut from the parent's face
            // buffer; if the parent has none yet, it is built first.
            if (Parent is MultiFaceControl)
            {
                MultiFaceControl mfctl = (MultiFaceControl)Parent;
                Bitmap img;
                if (mfctl.CurrentImage != null)
                    img = (Bitmap)mfctl.CurrentImage;
                else
                    img = (Bitmap)mfctl.GetCurrentFace();

                Rectangle searchedRect = rect;
                // Maps rect from this control's client coordinates into the parent's buffer:
                // adding Location gives parent client coordinates, then subtracting the parent's
                // visible-rect origin from the buffer Tag gives buffer pixels. For example, rect
                // (0,0,20,10), Location (30,40) and a parent visible rect at (5,0) give
                // (25,40,20,10).
                searchedRect.Offset(Location);

                Rectangle parentVisibleRect = (Rectangle)img.Tag;
                searchedRect.Offset(-parentVisibleRect.X, -parentVisibleRect.Y);
                // An area wholly inside the parent buffer is cloned directly; otherwise it is
                // drawn into a new bitmap, leaving the part outside the buffer empty.
                if (new Rectangle(0, 0, img.Width, img.Height).Contains(searchedRect))
                    return img.Clone(searchedRect, PixelFormat.Format32bppArgb);
                else
                {
                    Bitmap ret = new Bitmap(rect.Width, rect.Height);
                    using (Graphics g = Graphics.FromImage(ret))
                    {
                        g.DrawImage(img, new Rectangle(0, 0, rect.Width, rect.Height), searchedRect, GraphicsUnit.Pixel);
                    }
                    return ret;
                }
            }
            else
            {
                Bitmap ret = new Bitmap(rect.Width, rect.Height);
                if (Parent != null)
                {
                    // Only a parent of exactly type Form contributes just its BackColor; other
                    // parents are captured with an offset that puts the pixels under this control
                    // at the bitmap's origin. Without a parent the bitmap stays blank.
                    if (Parent.GetType() == typeof(Form))
                    {
                        using (Graphics g = Graphics.FromImage(ret))
                            g.Clear(Parent.BackColor);
                    }
                    else
                    {
                        rect.Offset(Location);
                        Win32.Capture(Parent, ref ret, new Point(-rect.X, -rect.Y));
                    }
                }
                return ret;
            }
        }

		/// <summary>
		/// Renders face of index <paramref name="faceIndex"/> to image <paramref name="img"/> using offset specified by <paramref name="visibleRect"/>.
		/// </summary>
		/// <param name="img"></param>
		/// <param name="faceIndex"></param>
		/// <param name="visibleRect">Portion of this display rectangle whose faces of this control are to be rendered to <paramref name="img"/>.</param>
        private void DrawFaceImage(Image img, int faceIndex, Rectangle visibleRect)
        {
            using (Graphics g = Graphics.FromImage(img))
            {
                // Lets face code paint in client coordinates while the bitmap's origin is the
                // visible rect's corner; for example, a visible rect starting at (10,5) puts
                // client point (10,5) at pixel (0,0).
                g.TranslateTransform(-visibleRect.Left, -visibleRect.Top);
                OnPaintFace(new PaintEventArgs(g, visibleRect), faceIndex);
            }
        }

        /// <summary>
		/// Gets what should currently be displayed (the image buffer).
		/// </summary>
		/// <returns></returns>
        private Image GetCurrentFace()
        {
            // Only the visible part of the client area is buffered; a zero-sized visible area
            // returns null, which both paint paths treat as nothing to draw.
            Rectangle rect = CommonProcs.GetVisibleClientRect(this);
            if (rect.Width == 0 || rect.Height == 0)
                return null;

            Bitmap img;
            // Solid faces start from an empty transparent bitmap instead of the background.
            if (HasSolidFace)
            {
                img = new Bitmap(rect.Width, rect.Height);
                img.MakeTransparent();
            }
            else
                img = GetBackgroundImage(rect);

            // The previous buffer is disposed before being replaced, so an image returned earlier
            // is no longer usable after the next call.
            if (m_currentImage != null)
            {
                m_currentImage.Dispose();
                m_currentImage = null;
            }

            // An inactive timing reports 1, so outside transitions only the current face is drawn.
            float progress = TimingManager.Instance.Data[this].GetProgress();

            if (progress == 0)
            {
                DrawFaceImage(img, m_previousFace, rect);
                m_currentImage = img;
            }
            else if (progress == 1)
            {
                DrawFaceImage(img, m_currentFace, rect);
                m_currentImage = img;
            }
            else
            {
                // Both faces are painted over separate copies of the same background and then
                // blended with progress as the weight; the blend becomes the buffer.
                Image img1 = (Image)img.Clone();
                Image img2 = img;

                DrawFaceImage(img1, m_previousFace, rect);
                DrawFaceImage(img2, m_currentFace, rect);
                m_currentImage = DrawUtils.BlendImages(img1, img2, progress);

                img2.Dispose();
            }

            // PaintAdornment subscribers draw over the finished buffer in client coordinates,
            // using the same translation as DrawFaceImage.
            if (PaintAdornment != null)
            {
                using (Graphics g = Graphics.FromImage(m_currentImage))
                {
                    g.TranslateTransform(-rect.Left, -rect.Top);
                    PaintAdornment(this, new PaintEventArgs(g, rect));
                }
            }

            // The Tag records where the buffer sits in client coordinates; OnWmPaint, OnPaint and
            // child controls' GetBackgroundImage read it back.
            m_currentImage.Tag = rect;
            return m_currentImage;
        }

        #endregion

        #region Overrides

        /// <summary>
		/// See <see cref="System.Windows.Forms.Control.WndProc"/>
		/// </summary>
        protected override void WndProc(ref Message m)
        {
            bool cancelMessage = false;
            switch (m.Msg)
            {
                // Outside Mono the message is handled entirely in OnWmPaint and never passed to
                // base.WndProc.
                case (int)Win32.WM.PAINT:
                    if (Win32.IsMono)
                    {
                        // Mono has no BeginPaint/BitBlt: build the face here, base.WndProc paints it in OnPaint.
                        if (!ValidityManager.Instance.IsInvalidMultifaceControl(Parent) && Width != 0 && Height != 0 && GetCurrentFace() != null)
                        {
                            // Validity is updated only when a buffer was built, as in OnWmPaint.
                            ValidityManager.Instance.Revalidate(this);
                            ValidityManager.Instance.MakeChildrenValid(this);
                        }
                        break;
                    }
                    OnWmPaint();
                    cancelMessage = true;
                    break;
            }

            if (!cancelMessage)
                base.WndProc(ref m);
        }

		/// <summary>
		/// Reacts to the change of appearance.
		/// </summary>
        protected virtual void OnReloadAppearance()
        {
            // Only repaints here; overrides can reload their own looks before calling it.
            Invalidate();
        }

        /// <summary>
        /// Called when a visual change finishes; empty in this class.
        /// </summary>
        protected virtual void OnVisualChangeFinished() { }

		/// <summary>
		/// See <see cref="System.Windows.Forms.Control.OnInvalidated"/>
		/// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);

            // Every invalidation, including those from transition events, is reported to
            // ValidityManager, which OnWmPaint consults for the parent.
            ValidityManager.Instance.Invalidate(this);
        }

		/// <summary>
		/// See <see cref="System.Windows.Forms.Control.OnParentChanged"/>
		/// </summary>
		protected override void OnParentChanged(EventArgs e)
        {
            // Only the first parent change triggers an appearance load; later reparenting does
            // not.
            if (!m_appearanceLoaded)
            {
                OnReloadAppearance();
                m_appearanceLoaded = true;
            }

            base.OnParentChanged(e);
        }

		/// <summary>
		/// Subclasses paint the given face here; the Graphics is already translated to client
		/// coordinates and e.ClipRectangle is the visible client rectangle.
		/// </summary>
		protected virtual void OnPaintFace(PaintEventArgs e, int faceIndex)
        {
        }

		/// <summary>
		/// See <see cref="System.Windows.Forms.Control.OnPaintBackground"/>
		/// </summary>
        protected sealed override void OnPaintBackground(PaintEventArgs pevent)
        {
            //this does nothing. to prevent flickering.
            return;
        }

		/// <summary>
		/// Overridable WmPaint handler
		/// </summary>
        private void OnWmPaint()
        {
            // While the parent is reported invalid, the paint is acknowledged with an empty
            // BeginPaint/EndPaint pair and nothing is drawn.
            if (ValidityManager.Instance.IsInvalidMultifaceControl(Parent))
            {
                Win32.PAINTSTRUCT ps;
                Win32.BeginPaint(Handle, out ps);
                Win32.EndPaint(Handle, ref ps);
            }
            else
            {
                if (Width == 0 || Height == 0)
                    return;

                Image img = GetCurrentFace();
                if (img == null)
                    return;

                // The Tag gives the buffer's place in client coordinates, so the blit covers only
                // the visible part.
                Rectangle rect = (Rectangle)img.Tag;

                Win32.PAINTSTRUCT ps;
                Win32.BeginPaint(Handle, out ps);

                try
                {
                    Bitmap bmp = (Bitmap)img;
                    IntPtr realDC = ps.hdc;
                    IntPtr tempDC = Win32.CreateCompatibleDC(realDC);

                    // GetHbitmap makes a GDI bitmap from the buffer; it and the memory DC are
                    // deleted after the blit.
                    IntPtr hbm = bmp.GetHbitmap();
                    Win32.SelectObject(tempDC, hbm);

                    // Because WS_CLIPCHILDREN is cleared, visible children are excluded from the
                    // clip region here so the blit doesn't paint over them.
                    foreach (Control childCtrl in Controls)
                    {
                        if (childCtrl.Visible)
                            Win32.ExcludeClipRect(realDC, childCtrl.Left, childCtrl.Top, childCtrl.Right, childCtrl.Bottom);
                    }

                    Win32.BitBlt(realDC, rect.X, rect.Y, rect.Width, rect.Height,
                        tempDC, 0, 0, (uint)Win32.TernaryRasterOperations.SRCCOPY);

                    Win32.DeleteDC(tempDC);
                    Win32.DeleteObject(hbm);
                }
                finally
                {
                    Win32.EndPaint(Handle, ref ps);
                }

                // This control and its children are marked valid only after a buffer was actually
                // blitted.
                ValidityManager.Instance.Revalidate(this);
                ValidityManager.Instance.MakeChildrenValid(this);
            }
        }

		/// <summary>
		/// See <see cref="System.Windows.Forms.Control.OnPaint"/>
		/// </summary>
        protected sealed override void OnPaint(PaintEventArgs e)
        {
            // When EvalEnd is set, the control is filled white instead of showing its face.
            if (RuntimeEngine.EvalEnd)
            {
                e.Graphics.FillRectangle(Brushes.White, 0, 0, Width, Height);
                return;
            }

            // Draws the buffer built during WM_PAINT handling; on Mono this is the path that shows
            // the face.
            if (m_currentImage != null)
            {
                e.Graphics.DrawImage(m_currentImage, (Rectangle)m_currentImage.Tag);
            }
            
        }

		/// <summary>
		/// See <see cref="System.Windows.Forms.Control.OnMove"/>
		/// </summary>
        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);

            // A move changes what lies behind the control, so it repaints unless the face is solid
            // and fully visible, in which case the buffer doesn't depend on position.
            if (!HasSolidFace || CommonProcs.GetVisibleClientRect(this) != ClientRectangle)
                Invalidate(false);
        }

		/// <summary>
		/// See <see cref="System.Windows.Forms.Control.OnMouseEnter"/>
		/// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            // Hover tips are suppressed when EvalEnd is set, unless NotTestingLicense is set.
            if (RuntimeEngine.EvalEnd && !m_NotTestingLicense)
                return;

            if (!m_ScreenTip.Active)
                return;


            // Further enter events during a pending hover delay don't restart it.
            if (m_MouseHover)
                return;

            TimingData td = TimingManager.Instance.Data[m_Tooltip];

            lock (td)
            {
                // OnTooltipProc runs from this timing's events; since it clears m_MouseHover, only
                // its first call can show a tip.
                td.InitTiming(new TimingEventHandler(OnTooltipProc), 1300, 1299);
            }
            m_MouseHover = true;
        }

		/// <summary>
		/// See <see cref="System.Windows.Forms.Control.OnMouseLeave"/>
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
        {
            if (RuntimeEngine.EvalEnd && !m_NotTestingLicense)
                return;

            TimingData td = TimingManager.Instance.Data[m_Tooltip];
            lock (td)
            {
                // Stops the pending hover delay and hides any tip already shown, under the same
                // lock used to start it.
                td.FinishTiming(2001);
                if (m_RibbonToolTip != null && m_RibbonToolTip.ShownUp)
                    m_RibbonToolTip.HideUp();
            }

            base.OnMouseLeave(e);
            m_MouseHover = false;
        }

        #endregion

        #region Events

		/// <summary>
		/// Occurs when this control is going to be painted, after it filled up its internal rendering buffer.
		/// </summary>
		internal event PaintEventHandler PaintAdornment;

        #endregion

        #region Props

		/// <summary>
		/// See <see cref="System.Windows.Forms.Control.Enabled"/>
		/// </summary>
        new public bool Enabled
        {
            get
            {
                // Reports disabled whenever the direct parent is disabled, whatever this control's
                // own setting.
                if (Parent != null && !Parent.Enabled)
                    return false;
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }


		/// <summary>
		/// The current face (buffer) image to display.
		/// </summary>
        protected Image CurrentImage
        {
            get { return m_currentImage; }
        }

		/// <summary>
		/// Gets the current displayed face index
		/// </summary>
        protected int CurrentFace
        {
            get { return m_currentFace; }
        }

		/// <summary>
		/// Gets value whether this control's faces are entirely covered by the face's image and requires no background
		/// </summary>
        internal virtual bool HasSolidFace
        {
            get { return false; }
        }

		/// <summary>
		/// Gets the value of current IgnoredFaceBits.
		/// </summary>
		internal virtual int IgnoredFaceBits
        {
            get { return 0; }
        }

        /// <summary>
		/// Gets or sets the data (<see cref="ObriRex.RibbonUI.ActionScreenTip"/>) associated with 
        /// the screentip on the <see cref="ObriRex.RibbonUI.ActionObjectBarItem"/>.
		/// </summary>
        [Browsable(true), Description("Gets or sets the data associated with the screentip on the control."), Category("Behavior")]
        public ActionScreenTip ScreenTip
        {
            get { return m_ScreenTip; }
            set { m_ScreenTip = value; }
        }
        /// <summary>
        /// The designer serializes ScreenTip only when it is set and active.
        /// </summary>
        private bool ShouldSerializeScreenTip()
        {
            if (m_ScreenTip == null)
                return false;
            return m_ScreenTip.Active;
        }

        /// <summary>
		/// <see cref="Control.BackColor"/>
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                // Transparent is ignored; the background under the control comes from
                // GetBackgroundImage instead.
                if (value == Color.Transparent)
                    return;
                base.BackColor = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        internal bool NotTestingLicense
        {
            get { return m_NotTestingLicense; }
            set { m_NotTestingLicense = value; }
        }

        #endregion
    }
}
