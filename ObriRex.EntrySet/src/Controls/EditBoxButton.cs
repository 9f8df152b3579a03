/*
 * Implements a small image button that draws a black border and then an image chosen from its
 * enabled state and the current mouse state. Mouse overrides move the state between None, Hover
 * and Pushed and force a repaint. The button owns its four images and disposes them with itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ObriRex.EntrySet.Controls.Design;

namespace ObriRex.EntrySet.Controls
{
	[Designer(typeof(EditBoxButtonDesigner)),
	ToolboxItem(false)]
	public class EditBoxButton : Control
	{
		/// <summary>
		/// Any image given through the constructor or the properties is disposed in Dispose, so it
		/// must not be shared with another owner.
		/// </summary>
		private Image m_Image;
		private Image m_ImageHover;
		private Image m_ImagePushed;
		private Image m_ImageDisabled;
		
		/// <summary>
		/// Starts as None, the enum's zero value, until the mouse hovers or presses.
		/// </summary>
		private MouseState m_MouseState;

		#region Constructors

		public EditBoxButton()
		{
			// Double buffering with all painting done in WM_PAINT avoids flicker when the image
			// changes on every mouse state change.
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            Cursor = Cursors.Arrow;

		}

		/// <summary>
		/// Chains to the parameterless constructor so the paint styles and cursor are set first.
		/// </summary>
		public EditBoxButton(Image image, Image imageHover, Image imagePushed, Image imageDisabled) : this()
		{
			m_Image = image;
			m_ImageHover = imageHover;
			m_ImagePushed = imagePushed;
			m_ImageDisabled = imageDisabled;
		}

		#endregion

		#region Private

		private enum MouseState {
			None = 0,
			Hover = 1,
			Pushed = 2
		}
			
		#endregion

		#region Overridden events

        /// <summary>
        /// Each image is disposed and set to null only on explicit disposal, and never from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_Image != null)
                {
                    m_Image.Dispose();
                    m_Image = null;
                }
                if (m_ImageHover != null)
                {
                    m_ImageHover.Dispose();
                    m_ImageHover = null;
                }

                if (m_ImagePushed != null)
                {
                    m_ImagePushed.Dispose();
                    m_ImagePushed = null;
                }

                if (m_ImageDisabled != null)
                {
                    m_ImageDisabled.Dispose();
                    m_ImageDisabled = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// OnPaint event.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The border is drawn first, and the image is then stretched over the whole client
            // area, so the border shows only where there is no image or the image is transparent.
            e.Graphics.DrawRectangle(Pens.Black, 0, 0, this.Width - 1, this.Height - 1);

            // The disabled state takes priority and falls back to Image. Hover and Pushed also
            // fall back to Image when their own image is null.
            if(!Enabled) {
                if(m_ImageDisabled != null)                
                    e.Graphics.DrawImage(m_ImageDisabled, 0, 0, this.Width, this.Height);
                else if(m_Image != null)
                    e.Graphics.DrawImage(m_Image, 0, 0, this.Width, this.Height);

            } else if(m_MouseState == MouseState.Hover && m_ImageHover != null)
                e.Graphics.DrawImage(m_ImageHover, 0, 0, this.Width, this.Height);

            else if(m_MouseState == MouseState.Pushed && m_ImagePushed != null)
                e.Graphics.DrawImage(m_ImagePushed, 0, 0, this.Width, this.Height);

            else if(m_Image != null)
                e.Graphics.DrawImage(m_Image, 0, 0, this.Width, this.Height);
        }

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			m_MouseState = MouseState.Pushed;
			this.Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);
			m_MouseState = MouseState.Hover;
			this.Invalidate();
		}

		/// <summary>
		/// Repaints only when the state actually changes. Until this event fires, moving the
		/// pointer in leaves the state at None.
		/// </summary>
		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);
			
			if (m_MouseState != MouseState.Hover){
				m_MouseState = MouseState.Hover;
				this.Invalidate();
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			// Leaving always resets to None, even while the button is pressed.
			m_MouseState = MouseState.None;
			this.Invalidate();
		}

		#endregion

		#region Properties

		[Category("Appearance"),
		DefaultValue(null)]
        public Image Image
		{
			get{return m_Image;}
			// None of these setters repaints or disposes the previous image, so a new image
			// appears only at the next paint.
			set{m_Image = value;}
		}

		[Category("Appearance"),
		DefaultValue(null)]
        public Image ImageHover
		{
			get{return m_ImageHover;}
			set{m_ImageHover = value;}
		}

		[Category("Appearance"),
		DefaultValue(null)]
        public Image ImagePushed
		{
			get{return m_ImagePushed;}
			set{m_ImagePushed = value;}
		}

		[Category("Appearance"),
		DefaultValue(null)]
        public Image ImageDisabled
		{
			get{return m_ImageDisabled;}
			set{m_ImageDisabled = value;}
		}

		#endregion
	}
}
