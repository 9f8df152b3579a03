using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
	// Represents a control that has a basic background and also supports animation of background transitions.
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class ControlWithBackground : MultiFaceControl
	{
		#region Private data

		// This background is used at the current time
		private Background m_background;

		#endregion Private data
		public ControlWithBackground()
			: base()
		{
			// ResizeRedraw makes the faces repaint at the new size.
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer, true);
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_background = null;
			}
			base.Dispose(disposing);
		}
		// Returns the control's background corresponding to its current state.
		internal virtual Background RetrieveBackground()
		{
			// All three states use BackColor, so no visible change occurs between states.
			return new FillObjectBackground(BackColor, BackColor, BackColor);
		}

		// This method should be used to set any state
		internal virtual void SetState(ControlState s, bool animated)
		{
			// Repeating the current state would restart the fade, so it is ignored.
			if (s == CurrentState)
				return;
			
			if (animated && AllowAnimation)
				StartTransition((int)s);
			else
				SetFaceIndex((int)s);
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal ControlState CurrentState
		{
			get { return (ControlState)CurrentFace; }
		}

		// This method handle clicks...
		protected override void OnClick(EventArgs e)
		{
			// Click is raised only if the control is still pushed when the click arrives.
			if ((CurrentState & ControlState.BasicStatesMask) == ControlState.Pushed)
				base.OnClick(e);
		}

		// ...the following methods handle mouse events which result in state changes.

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
			if (e.Button == MouseButtons.Left)
				SetState(ControlState.Pushed, true);
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			Point pt = new Point(e.X, e.Y);

			// On release inside the control the state returns to Hovered, outside it to Default.
			if ((CurrentState & ControlState.BasicStatesMask) == ControlState.Pushed)
			{
				if (ClientRectangle.Contains(pt))
					SetState(ControlState.Hovered, true);
				else
					SetState(ControlState.Default, true);
			}
			base.OnMouseUp(e);
		}

		// The following methods are called to update the control's background.

		protected virtual void OnBackgroundChanged()
		{
			// The background is rebuilt so it reflects the new colour or images.
			m_background = RetrieveBackground();
			Invalidate();
		}

		protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
		{
			base.OnPaintFace(e, faceIndex);
			
			// The face index is cast back to ControlState, so face numbers are ControlState
			// values.
			Background.Paint(e.Graphics, new Rectangle(0, 0, Width, Height), (ControlState)faceIndex);
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			OnBackgroundChanged();
		}

		internal Background Background
		{
			get
			{
				// Built on first use, since subclasses' RetrieveBackground may depend on fields
				// set after the base constructor.
				if (m_background == null)
					m_background = RetrieveBackground();
				return m_background;
			}
		}

		protected virtual bool AllowAnimation
		{
			get {
				return true;
			}
		}
	}
}
