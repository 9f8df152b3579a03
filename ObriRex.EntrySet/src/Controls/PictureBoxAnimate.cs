/*
 * A Windows Forms control that animates an ImageList by drawing one of its images at a time at
 * offset (1,1). Calling EndInit starts a background thread that advances the shared m_Step index,
 * runs Refresh on the UI thread through Invoke, and then sleeps StepDuration milliseconds, or
 * StepDurationFinal after the last image. OnPaint reads m_Step to choose which image to draw.
 * Setting Images or either duration restarts at the first image and repaints, and Dispose stops
 * the thread.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Represents an animation.
    /// </summary>
    [ToolboxBitmap(typeof(ColorPicker), "EntrySet_Controls.bmp")]
    [LicenseProvider(typeof(LicenseKit.EncryptedLicenseProvider))]
    [ToolboxItem(true)]
    [DefaultMember("")]
    [DefaultProperty("Images")]
    [DefaultEvent("Click")]
	[Serializable]
    public class PictureBoxAnimate : Control, ISupportInitialize
    {
        public PictureBoxAnimate()
        {
            ObriRex.EntrySet.Common.RuntimeEngine.Run(typeof(PictureBoxAnimate), this);
            // Double buffering, with all painting done in WM_PAINT, limits flicker when a new
            // frame is repainted at each step.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Must come after SetStyle, because Windows Forms rejects a transparent BackColor
            // unless SupportsTransparentBackColor is enabled.
            base.BackColor = Color.Transparent;
        }

        #region Members

        private ImageList m_Images;
        /// <summary>
        /// Index of the image being shown; the refresh thread advances it while OnPaint and the
        /// property setters on the UI thread clamp or reset it, with no locking between them.
        /// </summary>
        private int m_Step = 0;
        /// <summary>
        /// Pause in milliseconds after every image except the last one.
        /// </summary>
        private int m_StepDuration = 250;
        private int m_StepDurationFinal = 250;
        private Thread m_RefreshThread = null;

        #endregion

        #region Destructor

        protected override void Dispose(bool disposing)
        {
            // The thread is stopped first so its loop stops invoking Refresh on a control that is
            // being disposed.
            StopRefreshThread();
            base.Dispose(disposing);
        }

        #endregion

        #region Thread

        private void StopRefreshThread()
        {
            if (m_RefreshThread != null)
            {
                try
                {
                    // Any exception from Abort is swallowed so that disposal and thread restarts
                    // still go on.
                    m_RefreshThread.Abort();
                }
                catch
                {
                }
            }
        }

        private void StartRefreshThread()
        {
            // Aborting the previous loop keeps repeated EndInit calls from running two threads
            // that advance the same m_Step.
            this.StopRefreshThread();
            m_RefreshThread = new Thread(new ThreadStart(OnRefreshImages));
            // A background thread does not keep the process alive, which matters because this loop
            // never exits on its own.
            m_RefreshThread.IsBackground = true;
            m_RefreshThread.Start();
        }

        private void OnRefreshImages()
        {
            if (this.DesignMode) return;
            // These checks run only once; if Images is still null at this point the thread ends,
            // and a later Images assignment does not restart it.
            if (this.Images == null || this.Images.Images == null) return;

            while (true)
            {
                ImageList images = this.Images;
                // Images is read again on each pass because it can be replaced or cleared while
                // the loop runs; a missing list counts as zero images.
                int count = (images == null || images.Images == null) ? 0 : images.Images.Count;
                m_Step++;
                // With 3 images the step goes 1, 2, 0, 1 and so on; with no images it stays at 0.
                if (m_Step >= count) m_Step = 0;

                try
                {
                    // The repaint has to run on the thread that owns the control, and a failed
                    // Invoke is ignored so the loop keeps going.
                    Invoke(new VoidDelegate(Refresh));
                }
                catch
                {
                }

                Application.DoEvents();

                // With 3 images, the pause after index 2 is StepDurationFinal; with 0 images count
                // - 1 is -1, so StepDuration is always used.
                if (m_Step == count - 1)
                    Thread.Sleep(this.m_StepDurationFinal);
                else
                    Thread.Sleep(this.m_StepDuration);

                Application.DoEvents();
            }
        }
        #region VoidDelegate

        private delegate void VoidDelegate();

        #endregion
        #endregion

        #region Paint

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (this.Images == null || this.Images.Images == null) return;
            if (ObriRex.EntrySet.Common.RuntimeEngine.EvalEnd) return;

            // In the designer the first image and a dashed outline are drawn so the control's
            // bounds stay visible.
            if (this.DesignMode)
            {
                Images.Draw(e.Graphics, 1, 1, 0);
                Pen p = new Pen(Color.LightGray);
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                e.Graphics.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
                p.Dispose();
            }

            // Clamps m_Step when the list has shrunk since the last step, and skips drawing on an
            // empty list so Draw is never given an invalid index.
            if (m_Step >= this.Images.Images.Count) m_Step = 0;
            if (this.Images.Images.Count == 0) return;
            Images.Draw(e.Graphics, 1, 1, m_Step);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the images.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the images.")]
        public ImageList Images
        {
            get { return m_Images; }
            set
            {
                m_Images = value;
                // Each setter restarts at the first image and repaints at once.
                m_Step = 0;
                Refresh();
            }
        }

        /// <summary>
        /// Gets or sets the step duration.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the step duration.")]
        [DefaultValue(250)]
        public int StepDuration
        {
            get { return m_StepDuration; }
            set
            {
                m_StepDuration = value;
                m_Step = 0;
                Refresh();
            }
        }

        /// <summary>
        /// Gets or sets the step duration for final step.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the step duration for final step.")]
        [DefaultValue(250)]
        public int StepDurationFinal
        {
            get { return m_StepDurationFinal; }
            set
            {
                m_StepDurationFinal = value;
                m_Step = 0;
                Refresh();
            }
        }

        /// <summary>
        /// The members below are hidden from the Properties window and from IntelliSense; most of
        /// them only pass values through to the base class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new RightToLeft RightToLeft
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

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new bool CanSelect
        {
            get { return false; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new bool TabStop
        {
            get { return false; }
            // Tab focus stays disabled whatever value is assigned.
            set { base.TabStop = false; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new int TabIndex
        {
            get { return base.TabIndex; }
            set { base.TabIndex = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new ImeMode ImeMode
        {
            get
            {
                return base.ImeMode;
            }
            set
            {
                base.ImeMode = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override Image BackgroundImage
        {
            get { return base.BackgroundImage; }
            set { base.BackgroundImage = value; }
        }

        /// <summary>
        /// Returning false means the designer never writes BackgroundImage into generated code.
        /// </summary>
        private bool ShouldSerializeBackgroundImage()
        {
            return false;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override ImageLayout BackgroundImageLayout
        {
            get { return base.BackgroundImageLayout; }
            set { base.BackgroundImageLayout = value; }
        }
        #endregion
        #region ISupportInitialize

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            // BeginInit does nothing, so the animation starts only here, after initialization has
            // set the properties.
            StartRefreshThread();
        }

        #endregion
    }
}
