using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ObriRex.ScheduleSet.Calendars.Common.Events;
using ObriRex.ScheduleSet.Calendars.Common.Elements;
using ObriRex.ScheduleSet.Calendars.Common.Common;


namespace ObriRex.ScheduleSet.Calendars.Common
{
    /// <summary>
    /// Base for navigator-style controls that can collapse to the narrow MinimalizedWidth strip and
    /// be restored to their earlier width. It also keeps an optional minimize button in step with
    /// that state.
    /// </summary>
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    class BaseControl : Control
    {
        bool m_NavigatorMinimalizable;
        bool m_minimalized;
        bool m_AllowAnimations;
        /// <summary>
        /// Holds the width from before minimizing, so it can be restored. It is -1 in the
        /// constructor and after a restore completes. It keeps the saved value for the whole
        /// restore animation, so RestoredWidth stays usable until the animation ends.
        /// </summary>
        int m_originalWidth;

        MinimizeButton m_minBtn;


        /// <summary>
        /// Gets value of IsDesignMode flag.
        /// </summary>
        internal bool IsDesignMode
        {
            get
            {
                return DesignMode;
            }
        }


        /// <summary>
        /// Gets the original control width is it's minimalized.
        /// </summary>
        internal int RestoredWidth
        {
            get
            {
                return m_originalWidth;
            }
        }


        /// <summary>
        /// Gets width of control when it's minimalized. This property is closelly tied to the
        /// navigator.
        /// </summary>
        protected virtual int MinimalizedWidth
        {
            get
            {
                // Subclasses override this so the collapsed strip matches the width their
                // navigator expects.
                return 35;
            }
        }


        /// <summary>
        /// Gets or sets if control is enabled to minimalize (i.e if has button for minimalizing).
        /// </summary>
        protected bool NavigatorMinimalizable
        {
            get
            {
                return m_NavigatorMinimalizable;
            }
            set
            {
                // Returns early on an unchanged value, so OnMinimalizableChanged runs only on a
                // real change.
                if (m_NavigatorMinimalizable == value)
                {
                    return;
                }

                m_NavigatorMinimalizable = value;
                OnMinimalizableChanged();
            }
        }


        /// <summary>
        /// Gets or sets if animation using property interpolation is allowed.
        /// </summary>
        protected bool AllowAnimations
        {
            get
            {
                return m_AllowAnimations;
            }
            set
            {
                m_AllowAnimations = value;
            }
        }


        /// <summary>
        /// Gets if this control is minimalized.
        /// </summary>
        protected internal bool Minimalized
        {
            get
            {
                return m_minimalized;
            }
        }


        /// <summary>
        /// Initializes a new instance of the BaseControl.
        /// </summary>
        public BaseControl()
        {
            // implicid assignments
            this.SetStyle(ControlStyles.Selectable, true);

            // default assignments
            m_minimalized = false;
            m_AllowAnimations = false;
            m_NavigatorMinimalizable = true;
            m_originalWidth = -1; // -1 indicating "not minimalized".
        }


        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
        }


        /// <summary>
        /// Triggers minimalizing the control.
        /// </summary>
        protected void DoMinimalize()
        {
            DoMinimalize(AllowAnimations);
        }


        /// <summary>
        /// Triggers restoring the control.
        /// </summary>
        protected void DoRestore()
        {
            DoRestore(AllowAnimations);
        }


        /// <summary>
        /// Triggers minimalizing the control. Overridable.
        /// </summary>
        protected virtual void DoMinimalize(bool animated)
        {
            // Minimalizing handlers can cancel. In that case the width and m_originalWidth stay
            // untouched, but OnMinimalizing has already invalidated.
            CancelEventArgs e = new CancelEventArgs(false);
            OnMinimalizing(e);
            if (e.Cancel)
            {
                return;
            }
            
            // parameters assigning
            if (m_originalWidth == -1)
            {
                m_originalWidth = Width;
            }

            // In the animated path, Minimalized stays false for the whole animation and only
            // becomes true in AnimatedMinimalizeFinished. Layout stays suspended until that
            // callback resumes it.
            if (animated)
            {
                SuspendLayout();
                // Interpolates Control.Width through reflection, from the current width down to
                // MinimalizedWidth over TransitionTime. The 40 is the same refresh interval that
                // StartTransition uses.
                TimingManager.Instance.GraduallyChangeIntProperty(typeof(Control).GetProperty("Width"), this, Width,
                    MinimalizedWidth, VisualManager.Instance.TransitionTime, 40, new EventHandler(AnimatedMinimalizeFinished));
            }
            else
            {
                Width = MinimalizedWidth;
                m_minimalized = true;
                OnMinimalized();
            }
        }


        /// <summary>
        /// Completes the state change that the animated branch deferred. ResumeLayout pairs with
        /// the SuspendLayout call in DoMinimalize.
        /// </summary>
        void AnimatedMinimalizeFinished(object o, EventArgs e)
        {
            m_minimalized = true;
            ResumeLayout();
            OnMinimalized();
        }


        /// <summary>
        /// Triggers restoring the control. Overridable.
        /// </summary>
        protected virtual void DoRestore(bool animated)
        {
            // Unlike minimizing, restore clears the flag and raises Restore before the width
            // changes, so the button switches image at the start. There is no cancellable event
            // for restoring.
            m_minimalized = false;
            OnRestored();

            if (animated)
            {
                TimingManager.Instance.GraduallyChangeIntProperty(typeof(Control).GetProperty("Width"), this, Width,
                    m_originalWidth, VisualManager.Instance.TransitionTime, 40, new EventHandler(AnimatedRestoreFinished));
            }
            else
            {
                Width = m_originalWidth;
                m_originalWidth = -1; // -1 indicating "not minimalized".
            }
        }


        void AnimatedRestoreFinished(object o, EventArgs e)
        {
            m_originalWidth = -1; // -1 indicating "not minimalized".
        }


        /// <summary>
        /// Fills rect with the default-state fill and draws Text rotated 90 degrees. The layout
        /// size swaps width and height: a 35 x 400 strip lays out text in 400 x 35.
        /// </summary>
        protected virtual void DrawMinimizedHeader(Graphics gr, Rectangle rect)
        {
            StateDependentFill fill = VisualManager.Instance.GetStateDependentFill(
                Common.StateDependentFillTarget.NavigatorMinimizedHeaderBg);
            object fillObject = fill[ControlState.Default];
            Common.DrawUtils.DrawFillObject(gr, fillObject, rect);

            // A header with no height leaves no room for text, so only the fill is drawn.
            if (rect.Height > 0)
            {
                Font textFont = new Font(this.Font.Name, 15f, FontStyle.Bold);
                Brush textBrush = new SolidBrush(VisualManager.Instance.GetColor(
                    Common.ColorTarget.AccessNavigatorBandText));
                CharacterFormat charFormat = new CharacterFormat(textFont, textBrush, 90);

                Image txt = StringDrawUtils.GetInstance().DrawStringInRectangle(this.Text, new SizeF(rect.Height, rect.Width), charFormat, ParagraphFormat.Centered);
                gr.DrawImage(txt, rect.Left, rect.Top);
                txt.Dispose();
                
                textBrush.Dispose();
                textFont.Dispose();
            }
        }


        /// <summary>
        /// Assigns minimalize button to the control.
        /// </summary>
        /// <param name="minBtn">Control that serves as minimalize button.</param>
        internal void AssignMinimizeButton(MinimizeButton minBtn)
        {
            m_minBtn = minBtn;
            // The button may be assigned while the control is already minimized or not
            // minimalizable, so it takes the current state here.
            m_minBtn.IsRestoreBtn = Minimalized;
            m_minBtn.Visible = NavigatorMinimalizable;
            // Removing before adding keeps one subscription when the same button is assigned
            // again. A double subscription would minimize and then restore on a single click.
            m_minBtn.Click -= new EventHandler(MinimizeButton_Click);
            m_minBtn.Click += new EventHandler(MinimizeButton_Click);
        }



        /// <summary>
        /// Gets rect of free space.
        /// </summary>
        protected Rectangle GetInnerRectangle()
        {
            // Sums the thickness of visible docked children on each side; Fill and None children
            // are ignored. Two visible top-docked children of 20 px give Top = 40. Hidden children
            // take no space.
            Common.Padding padding = new Common.Padding(0);

            foreach (Control ctrl in this.Controls)
            {
                if (ctrl.Visible)
                {
                    switch (ctrl.Dock)
                    {
                        case DockStyle.Top: padding.Top += ctrl.Height; break;
                        case DockStyle.Bottom: padding.Bottom += ctrl.Height; break;
                        case DockStyle.Left: padding.Left += ctrl.Width; break;
                        case DockStyle.Right: padding.Right += ctrl.Width; break;
                    }
                }
            }

            Rectangle rect = padding.SubtractFromRect(this.ClientRectangle);
            return rect;
        }




        #region Minimalize and restore events

        /// <summary>
        /// Event that is fired when the control is minimalized.
        /// </summary>
        [Category("Action")]
        public event EventHandler Minimalize;


        /// <summary>
        /// Event that is fired just before the control will be minimalized.
        /// </summary>
        [Category("Action")]
        public event CancelEventHandler Minimalizing;


        /// <summary>
        /// Event that is fired when the control is restored.
        /// </summary>
        [Category("Action")]
        public event EventHandler Restore;


        /// <summary>
        /// Fires OnMinimalized event. Overridable.
        /// </summary>
        protected virtual void OnMinimalized()
        {
            // Runs after the flag is set, so the button shows the restore image.
            if (m_minBtn != null)
            {
                m_minBtn.IsRestoreBtn = Minimalized;
            }
            if (Minimalize != null)
            {
                Minimalize(this, EventArgs.Empty);
            }

            Invalidate();
        }


        /// <summary>
        /// Fires Minimalizing event with specified CancelEventArgs object as arguments. Overridable.
        /// </summary>
        protected virtual void OnMinimalizing(CancelEventArgs e)
        {
            if (Minimalizing != null)
            {
                Minimalizing(this, e);
            }

            Invalidate();
        }


        /// <summary>
        /// Fires OnRestored event. Overridable.
        /// </summary>
        protected virtual void OnRestored()
        {
            if (m_minBtn != null)
            {
                m_minBtn.IsRestoreBtn = Minimalized;
            }
            if (Restore != null)
            {
                Restore(this, EventArgs.Empty);
            }

            Invalidate();
        }


        /// <summary>
        /// Fires when value of NavigatorMinimalizable changes.
        /// </summary>
        protected virtual void OnMinimalizableChanged()
        {
            // The button is about to be hidden, which leaves no way to restore, so the control is
            // restored first. The animation setting follows AllowAnimations.
            if (Minimalized && !NavigatorMinimalizable) // if control wasn't restored and the button fires no events
            {
                DoRestore();
            }
            if (m_minBtn != null)
            {
                m_minBtn.Visible = NavigatorMinimalizable;
            }
        }


        /// <summary>
        /// One button toggles both ways, depending on the current state.
        /// </summary>
        void MinimizeButton_Click(object sender, EventArgs e)
        {
            if (Minimalized)
            {
                DoRestore();
            }
            else
            {
                DoMinimalize();
            }
        }

        #endregion


        /// <summary>
        /// Button that minimalizes or restores the owning control.
        /// </summary>
        internal class MinimizeButton : ControlWithBackground
        {
            bool m_isRestoreBtn;


            public MinimizeButton()
            {
                m_isRestoreBtn = false;
            }


            /// <summary>
            /// Takes its per-state fill from the theme, so hovered and pushed look differ.
            /// </summary>
            public override Background RetrieveBackground()
            {
                StateDependentFill fill = VisualManager.Instance.GetStateDependentFill(
                    Common.StateDependentFillTarget.NavigatorTitleBtn);
                return new StateDependentBackground(fill);
            }


            protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
            {
                base.OnPaintFace(e, faceIndex);

                Rectangle rect = this.ClientRectangle;
                Image image = VisualManager.Instance.GetImage(
                    IsRestoreBtn ? ImageTarget.NavigatorRestoreArrow : ImageTarget.NavigatorMinimizeArrow);
                e.Graphics.DrawImage(image, CommonProcs.CenterRectInRect(rect, image.Size));
            }


            /// <summary>
            /// Gets or sets if the button shows the restore image instead of the minimize one.
            /// </summary>
            public bool IsRestoreBtn
            {
                get
                {
                    return m_isRestoreBtn;
                }
                set
                {
                    m_isRestoreBtn = value;
                    // Repaints so the image swaps as soon as the state flag changes.
                    Invalidate();
                }
            }


            protected new Common.Padding TransparentPadding
            {
                get
                {
                    return new Common.Padding(1);
                }
            }
        }
    }
}
