/*
 * Base control whose faces stand for ControlState values. Mouse enter, leave, press and release
 * switch it between Default, Hovered and Pushed, with animation when allowed. The background
 * object is built lazily through the overridable RetrieveBackground and rebuilt when the back
 * colour changes or appearance is reloaded. Each face is painted by asking that background to draw
 * the matching state into the client area less TransparentPadding.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using ObriRex.EntrySet.Design;
using ObriRex.EntrySet.Lists;
using Padding = ObriRex.EntrySet.Lists.Padding;

namespace ObriRex.EntrySet.Common
{
	/// <summary>
	/// Basic component with background
	/// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class ControlWithBackground : MultiFaceControl
	{
		#region Fields

        private Background m_background;

		#endregion

		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public ControlWithBackground() : base()
		{
            // ResizeRedraw makes a size change repaint the whole control, so the background, which
            // is sized from ClientRectangle, is drawn again at the new size.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer, true);
		}

		#endregion

		#region Destructor

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
                // Only the reference is dropped; a later read of Background would build a new one
                // through RetrieveBackground.
                m_background = null;
            }

            base.Dispose(disposing);
		}

		#endregion

		#region Background ops

		protected virtual Background RetrieveBackground()
		{
			// no need to clone this one, as system colors are generic (not global!)
			return new FillObjectBackground(BackColor, BackColor, BackColor);
		}

		#endregion

		#region State ops

		/// <summary>
		/// State values are used directly as face indices. Asking for the current state does
		/// nothing; otherwise the face changes through an animated transition only when the caller
		/// asks for it and AllowAnimation permits, else at once.
		/// </summary>
		public virtual void SetState(ControlState s, bool animated)
		{
			if (s == CurrentState)
				return;

			if (animated && AllowAnimation)
				StartTransition((int)s);
			else
				SetFaceIndex((int)s);
		}

		#endregion

		#region Behavior

		protected override void OnReloadAppearance()
		{
			base.OnReloadAppearance();
			
			// recreate background: reference to local parent changed
			OnBackgroundChanged();
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			SetState(ControlState.Hovered, true);

			base.OnMouseEnter (e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			SetState(ControlState.Default, true);

			base.OnMouseLeave (e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			SetState(ControlState.Pushed, true);

			base.OnMouseDown (e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			Point pt = new Point(e.X, e.Y);
			// The mask strips bits outside the basic states, so a pushed state carrying extra
			// flags still ends here. A release inside the client area gives Hovered, outside gives
			// Default; a release in any other state leaves the state unchanged.
			if ((CurrentState & ControlState.BasicStatesMask) == ControlState.Pushed)
			{
				if (ClientRectangle.Contains(pt))
					SetState(ControlState.Hovered, true);
				else
					SetState(ControlState.Default, true);
			}

			base.OnMouseUp (e);
		}

		protected virtual void OnBackgroundChanged()
		{
			m_background = RetrieveBackground();
			Invalidate();
		}

		#endregion

		#region Non-client area rendering

		protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
		{
			base.OnPaintFace (e, faceIndex);

			Rectangle backgroundRect = TransparentPadding.SubtractFromRect(ClientRectangle);
			// Reads the Background property rather than the field, so painting works even before
			// any change notification has built the background.
			Background.Paint(e.Graphics, backgroundRect, (ControlState)faceIndex);
		}

		#endregion

		#region color schemes

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged (e);

			OnBackgroundChanged();
		}

		#endregion

		#region Properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		internal ControlState CurrentState
		{
			get { return (ControlState) CurrentFace; }
		}

		protected virtual bool AllowAnimation
		{
			get { return true; }
		}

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
		/// Get transparent padding for background and other elements rendering.
		/// </summary>
		internal virtual Padding TransparentPadding
		{
			get
			{
				return new Padding(0);
			}
		}

		#endregion
	}
}
