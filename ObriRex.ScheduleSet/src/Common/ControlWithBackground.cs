/*
 * Gives a multi-face control a background painted per visual state, and drives that state from the
 * mouse. Each ControlState value, cast to int, is used as a face index of MultiFaceControl. Hover,
 * press and release either cross-fade into the new face through StartTransition or switch at once
 * through SetFaceIndex. The Background object is built lazily by RetrieveBackground and rebuilt
 * when appearance reloads or BackColor changes. OnPaintFace paints it into the client area minus
 * TransparentPadding.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using ObriRex.ScheduleSet.Calendars.Common.Common;
using ObriRex.ScheduleSet.Calendars.Common.Elements;

namespace ObriRex.ScheduleSet.Calendars.Common
{
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    class ControlWithBackground : MultiFaceControl
    {
        Background m_background;


        public ControlWithBackground()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer, true);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the reference is dropped; the background object is not disposed here.
                m_background = null;
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// The default background uses BackColor for all three arguments, while MinimizeButton
        /// overrides this to return a state-dependent fill from VisualManager.
        /// </summary>
        public virtual Background RetrieveBackground()
        {
            return new FillObjectBackground(this.BackColor, this.BackColor, this.BackColor);
        }


        internal virtual void SetState(ControlState s, bool animated)
        {
            // Setting the state already shown does nothing, so repeated mouse events do not
            // restart a running transition.
            if (s == this.CurrentState)
            {
                return;
            }

            // Both the caller and the control must allow animation; AllowAnimation returns true
            // here, so only an override can force instant switching.
            if (animated && AllowAnimation)
            {
                StartTransition((int)s);
            }
            else
            {
                SetFaceIndex((int)s);
            }
        }


        protected override void OnReloadAppearance()
        {
            base.OnReloadAppearance();

            OnBackgroundChanged();
        }


        protected override void OnMouseEnter(EventArgs e)
        {
            SetState(ControlState.Hovered, true);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            SetState(ControlState.Default, true);
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            SetState(ControlState.Pushed, true);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Point p = new Point(e.X, e.Y);

            // Only a press that started on this control is resolved here, with the state masked by
            // BasicStatesMask before comparing. A release inside the client rectangle returns to
            // Hovered, and one outside returns to Default.
            if ((this.CurrentState & ControlState.BasicStatesMask) == ControlState.Pushed)
            {
                if (this.ClientRectangle.Contains(p))
                {
                    SetState(ControlState.Hovered, true);
                }
                else
                {
                    SetState(ControlState.Default, true);
                }
            }

            base.OnMouseUp(e);
        }


        /// <summary>
        /// Fires when the background changes.
        /// </summary>
        protected virtual void OnBackgroundChanged()
        {
            // The background is recreated, not just cleared, before the repaint is requested.
            m_background = this.RetrieveBackground();
           
            Invalidate();
        }

      
        protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
        {
            base.OnPaintFace(e, faceIndex);

            // clipping area
            Rectangle rect = this.TransparentPadding.SubtractFromRect(this.ClientRectangle);          

            // actual painting            
            this.Background.Paint(e.Graphics, rect, (ControlState)faceIndex);
        }


        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            OnBackgroundChanged();
        }



        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal ControlState CurrentState
        {
            get
            {
                // The face index is read back as a ControlState, which holds because SetState
                // stores state values as face indices.
                return (ControlState)this.CurrentFace;
            }
        }



        /// <summary>
        /// Gets if animation of visual state is allowed  (default: true).
        /// </summary>
        protected virtual bool AllowAnimation
        {
            get
            {
                return true;
            }
        }


        /// <summary>
        /// Gets the background of this control.
        /// </summary>
        internal Background Background
        {
            get
            {
                if (m_background == null)
                {
                    // Built on first use, so painting before any appearance reload still has a
                    // background.
                    m_background = this.RetrieveBackground();
                }
                return m_background;
            }
        }


        /// <summary>
        /// Gets the transparent padding of the control.
        /// Default with a padding with zero values. Should be always non-negative.
        /// </summary>
        protected virtual Common.Padding TransparentPadding
        {
            get
            {
                return new ObriRex.ScheduleSet.Calendars.Common.Common.Padding(0);
            }
        }
    }
}
