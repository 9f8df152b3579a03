/*
 * Draws a button as one of three resource images stretched over its whole area, chosen by mouse
 * state. It uses the hover image while the pointer is over it and it is not pressed, the checked
 * image while Pressed is set, and the unchecked image otherwise. The mouse overrides keep the
 * hover flag and Pressed current and invalidate, so each change leads to a repaint with the right
 * image. Every property setter also invalidates. Text is drawn only when PaintText is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Resources;
using System.Drawing;
using System.Drawing.Design;

namespace ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design
{
	[global::System.ComponentModel.ToolboxItem(false)]
	[global::System.ComponentModel.DesignTimeVisible(false)]

	[Serializable()]
	internal class ImageButton : System.Windows.Forms.Button
	{
		#region Private members

		private System.Drawing.Image	m_ImageChecked;
		private System.Drawing.Image	m_ImageUnchecked;
		private System.Drawing.Image	m_ImageHover;
		private bool			m_MousePressed = false;
		private bool			m_MouseHover = false;
		private bool m_PaintText = false;

		#endregion				

		public ImageButton()
		{
			// All three images are read from embedded resources through VisualExtenderDesigner
			// when the button is created.
			this.m_ImageChecked=Image.FromStream(VisualExtenderDesigner.GetResourceStream("Btn1_3.png"));
			this.m_ImageUnchecked=Image.FromStream(VisualExtenderDesigner.GetResourceStream("Btn1_1.png"));
			this.m_ImageHover=Image.FromStream(VisualExtenderDesigner.GetResourceStream("Btn1_2.png"));

			// Double buffering draws each paint off-screen before showing it.
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		#region Overridables

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle displayRectangle = new Rectangle(
				0, 0, 
				this.Width,
				this.Height);
			Region newRegion = new Region(displayRectangle);

			// Cutting one pixel from each corner gives the button clipped corners. The region is
			// rebuilt on every paint so it follows the current size; for a 75x23 button the
			// removed pixels are (0,0), (74,0), (0,22) and (74,22).
			newRegion.Exclude(new Rectangle(0,0,1,1));
			newRegion.Exclude(new Rectangle(this.Width-1,0,1,1));
			newRegion.Exclude(new Rectangle(0,this.Height-1,1,1));
			newRegion.Exclude(new Rectangle(this.Width-1,this.Height-1,1,1));

			this.Region = newRegion;

			// The base paints first, so the stretched image drawn next covers the standard button
			// face.
			base.OnPaint (e);
			
			// The hover image is used only when it is not null and the button is not pressed;
			// otherwise Pressed picks ImageChecked or ImageUnchecked.
			if (this.m_MouseHover && m_ImageHover != null && !this.Pressed)
				e.Graphics.DrawImage(this.ImageHover, 0, 0, this.Width, this.Height);
			else
				if (this.Pressed)
					e.Graphics.DrawImage(this.ImageChecked, 0, 0, this.Width, this.Height);
				else
					e.Graphics.DrawImage(this.ImageUnchecked, 0, 0, this.Width, this.Height);
			
			// Drawn in white at a fixed offset of (3,2) from the top-left corner.
			if (PaintText) e.Graphics.DrawString(this.Text, this.Font, System.Drawing.Brushes.White, 3, 2);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter (e);
			this.m_MouseHover = true;
			this.Invalidate();
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);
			this.m_MouseHover = false;
			this.Invalidate();
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// Dragging with the left button held sets Pressed again on each move, and each set
			// invalidates.
			if (e.Button == MouseButtons.Left) this.Pressed=true;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			this.Pressed=true;
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Any mouse-up clears Pressed and raises Click directly, whichever button was
			// released.
			base.OnMouseUp (e);
			this.Pressed=false;
			this.OnClick(EventArgs.Empty);
		}
		#endregion

		public bool PaintText
		{
			set
			{
				this.m_PaintText=value;
				this.Invalidate();
			}
			get
			{
				return this.m_PaintText;
			}
		}

		public Image ImageChecked
		{
			get
			{
				return this.m_ImageChecked;
			}
			set
			{
				this.m_ImageChecked = value;
				this.Invalidate();
			}
		}
		public Image ImageHover
		{
			get
			{
				return this.m_ImageHover;
			}
			set
			{
				this.m_ImageHover = value;
				this.Invalidate();
			}
		}
		public Image ImageUnchecked
		{
			get
			{
				return this.m_ImageUnchecked; 
			}
			set
			{
				this.m_ImageUnchecked = value;
				this.Invalidate();
			}
		}

		public bool Pressed
		{
			get
			{
				return this.m_MousePressed;
			}
			set
			{
				this.m_MousePressed = value;
				this.Invalidate();
			}
		}
	}
}
