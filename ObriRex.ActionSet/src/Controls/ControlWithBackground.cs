using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI.Elements;
using LicenseKit;

namespace ObriRex.ActionSet.Controls
{
    /// <summary>
	/// MultiFaceControl based control which is able to switch between states (ControlState) and paints specified
	/// background.
	/// </summary>
    [LicenseProvider(typeof(EncryptedLicenseProvider))]
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class ControlWithBackground : MultiFaceControl
    {
        private Background m_background;

		/// <summary>
		/// See <see cref="ControlWithBackground"/>
		/// </summary>
        public ControlWithBackground()
        {
            RuntimeEngine.Run(this.GetType(), this);
            // selectively double buffering
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer, true);
        }

		/// <summary>
		/// Overridable. Called when background has changed.
		/// </summary>
        internal virtual Background RetrieveBackground()
        {
            return new FillObjectBackground(null, null, null);
        }

		/// <summary>
		/// Sets new state based with respect to animation
		/// </summary>
		/// <param name="s">New controlstate</param>
		/// <param name="animated">Value whether to perform animation or not.</param>
        internal virtual void SetState(ControlState s, bool animated)
        {
            if (s == CurrentState)
                return;

            if (animated && AllowAnimation)
                StartTransition((int)s);
            else
                SetFaceIndex((int)s);
        }

		/// <summary>
		/// See <see cref="MultiFaceControl.OnReloadAppearance"/>.
		/// </summary>
        protected override void OnReloadAppearance()
        {
            base.OnReloadAppearance();
            OnBackgroundChanged();
        }

		/// <summary>
		/// See <see cref="MultiFaceControl.OnClick"/>
		/// </summary>
        protected override void OnClick(EventArgs e)
        {
            if ((CurrentState & ControlState.BasicStatesMask) == ControlState.Pushed)
                base.OnClick(e);
        }

		/// <summary>
		/// See <see cref="MultiFaceControl.OnMouseEnter"/>
		/// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            SetState(ControlState.Hovered, true);
            base.OnMouseEnter(e);
        }

		/// <summary>
		/// See <see cref="MultiFaceControl.OnMouseLeave"/>
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
        {
            SetState(ControlState.Default, true);
            base.OnMouseLeave(e);
        }

		/// <summary>
		/// See <see cref="MultiFaceControl.OnMouseDown"/>
		/// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                SetState(ControlState.Pushed, true);
            base.OnMouseDown(e);
        }

		/// <summary>
		/// See <see cref="MultiFaceControl.OnMouseUp"/>
		/// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            Point clientPt = new Point(e.X, e.Y);
            if ((CurrentState & ControlState.BasicStatesMask) == ControlState.Pushed)
            {
                if (ClientRectangle.Contains(clientPt))
                    SetState(ControlState.Hovered, true);
                else
                    SetState(ControlState.Default, true);
            }
            base.OnMouseUp(e);
        }

		/// <summary>
		/// Performs reset after the background has been modified.
		/// </summary>
        protected virtual void OnBackgroundChanged()
        {
            m_background = RetrieveBackground();
            Invalidate();
        }

		/// <summary>
		/// See <see cref="MultiFaceControl.OnPaintFace"/>
		/// </summary>
        protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
        {
            base.OnPaintFace(e, faceIndex);

            if (RuntimeEngine.EvalEnd && !NotTestingLicense)
            {
                e.Graphics.FillRectangle(Brushes.White, 0, 0, Width, Height);
                return;
            }
            try
            {
                Rectangle solidRect = this.TransparentPadding.SubtractFromRect(ClientRectangle);

                if (solidRect.Width <= 0 || solidRect.Height <= 0)
                    return;

                Background.Paint(e.Graphics, solidRect, (ControlState)faceIndex);
            }
            catch
            {
            }
        }

		protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);

            if (RuntimeEngine.EvalEnd && !NotTestingLicense)
                return;

            OnBackgroundChanged();
        }


		/// <summary>
		/// Gets <see cref="ControlState"/> corresponding to current face index.
		/// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal ControlState CurrentState
        {
            get { return (ControlState)CurrentFace; }
        }

		/// <summary>
		/// Overridable. Value indicating whether to use animations.
		/// </summary>
        protected virtual bool AllowAnimation
        {
            get { return true; }
        }

		/// <summary>
		/// Gets specified background for this control
		/// </summary>
        internal Background Background
        {
            get
            {
                if (m_background == null)
                    m_background = RetrieveBackground();
                return m_background;
            }
        }

		/// <summary>
		/// Gets the "invisible rim" for this control. (Padding of the control which should be ommited while painting). Overridable.
		/// </summary>
        internal virtual ObriRex.ActionSet.Common.Padding TransparentPadding
        {
            get { return new ObriRex.ActionSet.Common.Padding(0); }
        }
    }
}
