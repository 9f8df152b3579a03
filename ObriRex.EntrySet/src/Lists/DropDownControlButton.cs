/*
 * Draws the small drop-down button: a background chosen per mouse state from three images, topped
 * by a 1px frame and a chevron unless DrawStandardIcon is false. Setting any image property
 * rebuilds the background through OnBackgroundChanged, which calls RetrieveBackground again. While
 * DropDown is true, the mouse enter, leave and up handlers first let the base class change the
 * state. They then force it back to Pushed without animation, so the button keeps looking pressed
 * while DropDown stays set.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace ObriRex.EntrySet.Lists
{
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class DropDownControlButton : ControlWithBackground
	{
		private Image							m_Image;
		private Image							m_ImageHovered;
		private Image							m_ImagePushed;

		/// <summary>
		/// When true, the mouse handlers below pin the state to Pushed.
		/// </summary>
		internal bool							DropDown = false;
		internal bool							DrawStandardIcon = true;

		/// <summary>
		/// Each setter calls OnBackgroundChanged, so the background is rebuilt three times during
		/// construction; only the last build carries all three images.
		/// </summary>
		public DropDownControlButton()
		{
			Image = ImageStore.Instance.GetImage("dropdown");
			ImageHovered = ImageStore.Instance.GetImage("offButtonBgHover");
			ImagePushed = ImageStore.Instance.GetImage("offButtonBgPushed");			
		}

		/// <summary>
		/// Called by the base class when its cached background is null and on every
		/// OnBackgroundChanged; it uses the image fields as they are at that moment.
		/// </summary>
		internal override Background RetrieveBackground()
		{
			return new ObriRex.EntrySet.Lists.Common.ImageButtonBackground(Image, ImageHovered, ImagePushed);
		}

		#region Common properties
		// The basic image.
		[DefaultValue((string)null)]
		[Description("Get or set the basic image. If null nothing is painted by default.")]
		[Category("Appearance")]
		public Image Image
		{
			get { return m_Image; }
			set {
				m_Image = value;
				OnBackgroundChanged();
				Invalidate();
			}
		}

		private void ResetImage()
		{
			Image = null;
		}

		// The image for the hovered state.
		[DefaultValue((string)null)]
		[Description("Get or set the hovered image.")]
		[Category("Appearance")]
		public Image ImageHovered
		{
			get { return m_ImageHovered; }
			set {
				m_ImageHovered = value;
				OnBackgroundChanged();
				Invalidate();
			}
		}

		private void ResetImageHovered()
		{
			ImageHovered = null;
		}

		// The image for the pushed state.
		[DefaultValue((string)null)]
		[Description("Get or set the pushed image.")]
		[Category("Appearance")]
		public Image ImagePushed
		{
			get { return m_ImagePushed; }
			set {
				m_ImagePushed = value;
				OnBackgroundChanged();
				Invalidate();
			}
		}

		private void ResetImagePushed()
		{
			ImagePushed = null;
		}
		#endregion

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// The base call comes first because it may move the state from Pushed to Hovered or
			// Default; the check below then restores Pushed.
			base.OnMouseUp(e);

			if (DropDown)
				SetState(ControlState.Pushed,false);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!DrawStandardIcon)
				return;
			// Each edge stops one pixel short of the corners, so the corner pixels stay unpainted;
			// for a 20x16 button the top line runs from x=1 to x=18 at y=0.
			Pen mFramePen = new Pen(Color.FromArgb(75, 86, 111));
			e.Graphics.DrawLine(mFramePen, 1, 0, Width - 2, 0);
			e.Graphics.DrawLine(mFramePen, 0, 1, 0, Height - 2);
			e.Graphics.DrawLine(mFramePen, 1, Height - 1, Width - 2, Height - 1);
			e.Graphics.DrawLine(mFramePen, Width - 1, 1, Width - 1, Height - 2);

			mFramePen.Color = Color.FromArgb(77, 97, 133);
			// Chevron lines are placed from the control size, so they are centred on
			// the control.
			e.Graphics.DrawLine(mFramePen, Width / 2 - 3, Height / 2 - 1, Width / 2, Height / 2 + 2);
			// Each arm is drawn twice, one pixel apart vertically, making a 2px-thick V; with
			// Width=20 and Height=16 the left arm runs from (7,7) to (10,10) and again from (7,6)
			// to (10,9).
			e.Graphics.DrawLine(mFramePen, Width / 2 - 3, Height / 2 - 2, Width / 2, Height / 2 + 1);
			e.Graphics.DrawLine(mFramePen, Width / 2 + 3, Height / 2 - 1, Width / 2, Height / 2 + 2);
			e.Graphics.DrawLine(mFramePen, Width / 2 + 3, Height / 2 - 2, Width / 2, Height / 2 + 1);

			mFramePen.Dispose();
			mFramePen = null;
		}

		/// <summary>
		/// The base handler asks for Hovered first; with DropDown set, the state is then forced to
		/// Pushed without animation.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			if (DropDown)
				SetState(ControlState.Pushed, false);
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (DropDown)
				SetState(ControlState.Pushed, false);
		}

		/// <summary>
		/// This hides Control.CanFocus with a constant false rather than overriding it, so code
		/// holding a Control reference still gets the base value.
		/// </summary>
		public bool CanFocus
		{
			get { return false; }
		}
	}
}
