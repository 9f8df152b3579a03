/*
 * Paints a control as one of several numbered faces and cross-fades between them over time.
 * OnPaintBackground captures what lies behind the control into a bitmap, preferring the matching
 * region of a MultiFaceControl parent's last composed image. GetFaceImage then layers a face,
 * drawn by a subclass's OnPaintFace, over that bitmap. StartTransition arms a timer in
 * TimingManager keyed by this control, and each tick calls Refresh. OnPaint reads the timer's
 * progress to blend the previous face into the current one, caching the result as CurrentImage for
 * the next paint and for child controls. A second timer, keyed by a hidden control, tracks mouse
 * hover.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ObriRex.ScheduleSet.Calendars.Common.Events;
using ObriRex.ScheduleSet.Calendars.Common.Elements;
using ObriRex.ScheduleSet.Calendars.Common.Common;
using System.Drawing.Imaging;

namespace ObriRex.ScheduleSet.Calendars.Common
{
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    class MultiFaceControl : BaseControl
    {
        /// <summary>
        /// The previous face is the one faded out during a transition; it starts at -1.
        /// </summary>
        protected int m_previousFace;
        protected int m_currentFace;
        Image m_currentImage; // used for obtaining last current image (used mainly when control transition ends, 
        // so then the image can be refreshed)
        Image m_backgroundImage;
        bool m_appearanceLoaded;
        bool m_MouseHover;
        /// <summary>
        /// This control is never shown. It serves only as a separate TimingManager key, so the
        /// hover timer gets its own TimingData apart from the transition timer keyed by this.
        /// </summary>
        System.Windows.Forms.Control m_Tooltip = new System.Windows.Forms.Control(); // to make TimingManager work


        public MultiFaceControl()
        {
            m_currentImage = null;
            m_currentFace = 0;
            m_previousFace = -1;
            m_appearanceLoaded = false;
            // With AllPaintingInWmPaint, OnPaintBackground runs inside WM_PAINT right before
            // OnPaint, which the background capture relies on. The transparent BackColor set below
            // makes the base background painting render the parent's content.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer, true);
            this.BackColor = Color.Transparent;

            VisualManager.Instance.RegisterVisualChangeHandler(new SimpleDelegate(OnReloadAppearance));
            VisualManager.Instance.RegisterVisualChangeFinishedHandler(new SimpleDelegate(OnVisualChangeFinished));
        }


        protected override void Dispose(bool disposing)
        {
            // Both VisualManager handlers are unregistered whether or not disposing is true.
            VisualManager.Instance.UnregisterVisualChangeHandler(new SimpleDelegate(this.OnReloadAppearance));
            VisualManager.Instance.UnregisterVisualChangeFinishedHandler(new SimpleDelegate(OnVisualChangeFinished));

            if (disposing)
            {
                m_currentImage = null;
                m_backgroundImage = null;

                if (m_Tooltip != null)
                {
                    m_Tooltip.Dispose();
                    m_Tooltip = null;
                }
            }

            base.Dispose(disposing);
        }


        public delegate void NavigatorTipDelegate(bool animate, int delay);


        /// <summary>
        /// Starts transition from current face into specified one using VisualManager's TransitionTime and predefined refresh interval.
        /// </summary>
        protected void StartTransition(int finalFace)
        {
            StartTransition(finalFace, VisualManager.Instance.TransitionTime);
        }


        /// <summary>
        /// Starts transition from current face into specified one with specified duration and predefined refresh interval.
        /// </summary>
        protected void StartTransition(int finalFace, int duration)
        {
            TimingData data = TimingManager.Instance.Data[this];
            // Previous and current face change while the lock on this control's TimingData is
            // held, the same object whose progress OnPaint reads. The timing is started with
            // RefreshingProc and refresh interval 40.
            lock (data)
            {
                this.m_previousFace = this.m_currentFace;
                data.InitTiming(new TimingEventHandler(this.RefreshingProc), duration, 40);
                this.m_currentFace = finalFace;
            }
        }


        protected void SetFaceIndex(int faceIndex)
        {
            // Switches faces at once, without touching m_previousFace or the timer.
            this.m_currentFace = faceIndex;
            this.Invalidate();
        }


        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (m_MouseHover) // tooltip should be shown even in timer-tick event, so it shouln't be launched with mouseenter event
                return; // and it is also fired when the control is resizing (and mouse is on the control border).

            // mouse enter even in control timer started
            TimingData data = TimingManager.Instance.Data[this.m_Tooltip];
            lock (data)
            {
                // The hover timer is armed only once per hover; OnTooltipProc clears m_MouseHover
                // when it fires, so a later enter can arm it again.
                data.InitTiming(new TimingEventHandler(this.OnTooltipProc), 1000, 999);
            }
            m_MouseHover = true;
        }


        protected override void OnMouseLeave(EventArgs e)
        {
            TimingData data = TimingManager.Instance.Data[this.m_Tooltip];
            lock (data)
            {
                // Ends the hover timer, and the flag is cleared so the next enter starts a fresh
                // one.
                data.FinishTiming(2001);
            }
            base.OnMouseLeave(e);
            m_MouseHover = false;
        }


        void RefreshingProc(TimingData sender, TimingEventArgs a)
        {
            // Refresh paints synchronously, so each tick reruns OnPaint and recomputes the blend
            // at the new progress.
            Refresh();
        }


        void OnTooltipProc(TimingData sender, TimingEventArgs a)
        {
            if (!m_MouseHover)
                return;
            m_MouseHover = false;
        }


        Image GetFaceImage(int faceIndex)
        {
            Image image;
            Graphics gr;

            // The returned image is control-sized and owned by the caller. A cached background of
            // matching size is cloned; otherwise a new bitmap is made and any stale background is
            // drawn at the top-left without scaling.
            if (m_backgroundImage != null && m_backgroundImage.Size == this.Size)
            {
                image = (Image)m_backgroundImage.Clone();
                gr = Graphics.FromImage(image);
            }
            else
            {
                image = new Bitmap(this.Width, this.Height);
                gr = Graphics.FromImage(image);
                if (m_backgroundImage != null)
                {
                    gr.DrawImage(m_backgroundImage, new Point(0, 0));
                }
            }

            // The subclass draws the face onto the bitmap, not onto the screen.
            OnPaintFace(new PaintEventArgs(gr, new Rectangle(0, 0, this.Width, this.Height)), faceIndex);
            gr.Dispose();
            return image;
        }


        #region Event handlers

        protected virtual void OnReloadAppearance()
        {
            Invalidate();
        }


        /// <summary>
        /// Fires when visual change started in VisualManager (i.e new visual properties are applied) finishes.
        /// Used for creating default (last) image.
        /// </summary>
        protected virtual void OnVisualChangeFinished()
        {
            // Rebuilds the cached image for the current face after a visual change, skipped when
            // the control has no area because a zero-size Bitmap cannot be created.
            if (Width > 0 && Height > 0)
            {
                m_currentImage = GetFaceImage(m_currentFace);
            }
        }


        protected override void OnParentChanged(EventArgs e)
        {
            // Appearance is loaded once, on whichever of parent change or first paint comes first.
            if (!m_appearanceLoaded)
            {
                OnReloadAppearance();
                m_appearanceLoaded = true;
            }

            base.OnParentChanged(e);
        }


        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // Nothing is drawn to pevent; this method only rebuilds m_backgroundImage, which
            // GetFaceImage composes faces on during OnPaint.
            if (Width == 0 || Height == 0)
            {
                return;
            }

            if (m_backgroundImage != null)
            {
                m_backgroundImage.Dispose();
                m_backgroundImage = null;
            }

            // The parent's cached image is reused only while its size still equals the parent's
            // size.
            if (this.Parent is MultiFaceControl
                && ((MultiFaceControl)Parent).CurrentImage != null
                && ((MultiFaceControl)Parent).CurrentImage.Size == this.Parent.Size)
            {
                Image pfx = ((MultiFaceControl)Parent).CurrentImage; // just a shorter name
                if (pfx is Bitmap)
                {
                    // Fast path: when this control's bounds lie inside the parent image, for
                    // example bounds (10,5,20,15) in a 100x50 image, that region is cloned
                    // directly.
                    if (new Rectangle(new Point(0,0), pfx.Size).Contains(this.Bounds))
                    {
                        m_backgroundImage = ((Bitmap)pfx).Clone(this.Bounds, pfx.PixelFormat);
                        return; // we have done our job (optimization).
                    }
                }
                // Otherwise the overlapping part of the parent image is copied into a new bitmap,
                // and areas outside the parent image stay transparent.
                m_backgroundImage = new Bitmap(this.Width, this.Height);
                Graphics gr = Graphics.FromImage(m_backgroundImage);
                gr.DrawImage(pfx, new Rectangle(0, 0, Width, Height), this.Bounds, GraphicsUnit.Pixel);
                gr.Dispose();
                return;
            }
            else // draw it our self...
            {
                m_backgroundImage = new Bitmap(Width, Height);
                Graphics gr = Graphics.FromImage(m_backgroundImage);
                // Lets Control paint its usual background, the parent's content for a transparent
                // BackColor, into the bitmap instead of the screen.
                base.OnPaintBackground(new PaintEventArgs(gr, new Rectangle(0, 0, this.Width, this.Height)));
                gr.Dispose();
            }
        }


        protected virtual void OnPaintFace(PaintEventArgs e, int faceIndex)
        {
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            if (!m_appearanceLoaded)
            {
                OnReloadAppearance();
                m_appearanceLoaded = true;
            }

            base.OnPaint(e);

            // The previous composed image is disposed before a new one is built, so an image
            // obtained from CurrentImage is valid only until the next paint.
            if (m_currentImage != null)
            {
                m_currentImage.Dispose();
                m_currentImage = null;
            }

            if (Width == 0 || Height == 0)
            {
                return;
            }

            // Progress 0 shows the previous face and 1 the current face; in between, the current
            // face is blended over the previous one.
            float progress = TimingManager.Instance.Data[this].GetProgress();
            if (progress == 0)
            {
                m_currentImage = GetFaceImage(m_previousFace);
            }
            else if (progress == 1)
            {
                m_currentImage = GetFaceImage(m_currentFace);
            }
            else
            {
                Image rowImage = GetFaceImage(m_previousFace);
                Image image = GetFaceImage(m_currentFace);

                Graphics gr = Graphics.FromImage(rowImage);
                Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);

                // Only the alpha row is scaled, so the current face's alpha is multiplied by
                // progress. At progress 0.25 it is drawn at a quarter of its opacity over the
                // previous face.
                float[][] matrixItems = 
                { 
                    new float[] {1,     0,      0,      0,  0},
                    new float[] {0,     1,      0,      0,  0},
                    new float[] {0,     0,      1,      0,  0},
                    new float[] {0,     0,      0, progress,0},
                    new float[] {0,     0,      0,      0,  1}
                };

                ColorMatrix colorMatrix = new ColorMatrix(matrixItems);
                ImageAttributes attr = new ImageAttributes();
                attr.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                gr.DrawImage(image, rect, rect.X, rect.Y, rect.Width, rect.Height, GraphicsUnit.Pixel, attr);
                image.Dispose();
                gr.Dispose();

                // The blended bitmap becomes the cached image; the other face image was disposed
                // above.
                m_currentImage = rowImage;
            }

            e.Graphics.DrawImage(m_currentImage, new Point(0, 0));
        }

        #endregion


        /// <summary>
        /// This is the last composed image; child MultiFaceControls read it in OnPaintBackground to
        /// build their own backgrounds.
        /// </summary>
        protected Image CurrentImage
        {
            get
            {
                return m_currentImage;
            }
        }

        protected int CurrentFace
        {
            get
            {
                return m_currentFace;
            }
        }
    }
}
