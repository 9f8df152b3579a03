/*
 * Draws a control as one of several numbered faces and cross-fades between two faces over time. A
 * subclass paints each face in OnPaintFace. OnPaintBackground first captures what lies behind the
 * control, either the matching part of a MultiFaceControl parent's last rendered image or the
 * normal background, and GetFaceImage paints each face over a copy of that capture. OnPaint reads
 * the transition progress from TimingManager and shows the previous face, the current face or a
 * blend of both. It keeps the result as CurrentImage so that nested MultiFaceControl children can
 * use it as their background.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Imaging;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Lists
{
	// This class represents a control that supports animation by making transactions between its faces (appearances).
	[ToolboxItem(false)]
	internal class MultiFaceControl : Control
	{
		#region Private data

		// The last stable appearance of the control.
		private int m_previousFace;

		// The current appearance of the control.
		private int m_currentFace;

		// The currently shown image...
		private Image m_currentImage;

		// ...and its background
		private Image m_backgroundImage;

		#endregion Private data

		public MultiFaceControl()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.UserPaint, true);

			this.BackColor = Color.Transparent;

			m_currentImage = null;
			m_currentFace = 0;
			// The previous face stays -1 until the first StartTransition, and OnPaint passes it
			// unchanged to GetFaceImage whenever progress is 0.
			m_previousFace = -1;
		}


		delegate void VoidDelegate();

		#region TimingManager support

		// Starts transaction to the specified appearance.
		protected void StartTransition(int finalFace)
		{
			// Uses a default duration of 200, with the step of 40 set in the overload below.
			StartTransition(finalFace, 200);
		}

		// Starts transaction to the specified appearance with the given duration.
		protected void StartTransition(int finalFace, int duration)
		{
			TimingData data = TimingManager.Instance.Data[this];

			lock (data)
			{
				// The previous face is saved before m_currentFace changes, so OnPaint can blend
				// from the old face to the new one. Both writes and InitTiming happen under the
				// lock on the shared timing data; InitTiming registers RefreshingProc, which
				// invalidates the control each time it is called.
				m_previousFace = m_currentFace;
				data.InitTiming(new TimingEventHandler(RefreshingProc), duration, 40);
				m_currentFace = finalFace;
			}
		}

		// Sets the specified appearance.
		protected void SetFaceIndex(int faceIndex)
		{
			// Changes the face at once and requests a repaint, leaving m_previousFace unchanged.
			m_currentFace = faceIndex;
			Invalidate();
		}

		// Invalidates the control in regular intervals.
		private void RefreshingProc(TimingData sender, TimingEventArgs a)
		{
			Invalidate();
		}

		#endregion TimingManager support

		#region Painting

		// Paints face onto an image.
		private Image GetFaceImage(int faceIndex)
		{
			Image img;
			Graphics gr;

			// The captured background is reused when its size still matches the control. Otherwise
			// it is drawn at the top left of a new bitmap of the current size, and the bitmap
			// stays blank if there is no capture.
			if (m_backgroundImage != null && m_backgroundImage.Size == Size)
			{
				img = (Image)m_backgroundImage.Clone();
				gr = Graphics.FromImage(img);
			}
			else
			{
				img = new Bitmap(Width, Height);
				gr = Graphics.FromImage(img);
				
				if (m_backgroundImage != null)
					gr.DrawImage(m_backgroundImage, new Point(0, 0));
			}

			// The face is painted over the background copy; the caller owns the returned image and
			// must dispose it.
			OnPaintFace(new PaintEventArgs(gr, new Rectangle(0, 0, Width, Height)), faceIndex);
			gr.Dispose();
				
			return img;
		}

		// Paints background of the control onto background of the image.
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			if (Width == 0 || Height == 0)
				return;

			// The background is recaptured on every background paint, so a moved or resized
			// control picks up the right part of what lies behind it.
			if (m_backgroundImage != null)
			{
				m_backgroundImage.Dispose();
				m_backgroundImage = null;
			}

			if (Parent is MultiFaceControl && ((MultiFaceControl)Parent).CurrentImage != null)
			{
				Image current = ((MultiFaceControl)Parent).CurrentImage;

				if (current is Bitmap)
				{
					Rectangle copyBounds = new Rectangle(new Point(0, 0), current.Size);

					// When the control's Bounds lie fully inside the parent's image, that region
					// is cloned directly; for example, a 20x16 child at (5,5) in a 100x50 parent
					// image copies (5,5) to (25,21). Otherwise the region is drawn onto a new
					// bitmap of the control's size.
					if (copyBounds.Contains(Bounds))
					{
						m_backgroundImage = ((Bitmap)current).Clone(Bounds, current.PixelFormat);
					}
					else
					{
						m_backgroundImage = new Bitmap(Width, Height);

						Graphics mBGGr = Graphics.FromImage(m_backgroundImage);
						mBGGr.DrawImage(current, new Rectangle(0, 0, Width, Height), Bounds, GraphicsUnit.Pixel);
						mBGGr.Dispose();
					}
				}
				else
				{
					m_backgroundImage = new Bitmap(Width, Height);

					Graphics mBGGr = Graphics.FromImage(m_backgroundImage);
					mBGGr.DrawImage(current, new Rectangle(0, 0, Width, Height), Bounds, GraphicsUnit.Pixel);
					mBGGr.Dispose();
				}
			}
			else
			{
				m_backgroundImage = new Bitmap(Width, Height);

				Graphics bgg = Graphics.FromImage(m_backgroundImage);
				// With no MultiFaceControl parent image to copy, Control paints its normal
				// background into the bitmap, using the transparent BackColor set in the
				// constructor.
				base.OnPaintBackground(new PaintEventArgs(bgg, new Rectangle(0, 0, Width, Height)));
				bgg.Dispose();
			}
		}

		// Paints the specified appearance.
		protected virtual void OnPaintFace(PaintEventArgs e, int faceIndex)
		{
		}

		// Paints the control.
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// The previous frame is disposed first; the new frame is kept until the next paint so
			// that child controls can read it.
			if (m_currentImage != null)
			{
				m_currentImage.Dispose();
				m_currentImage = null;
			}

			if (Width == 0 || Height == 0)
				return;

			// A progress of 0 shows the previous face and 1 shows the current face; any value in
			// between blends the two.
			float progress = TimingManager.Instance.Data[this].GetProgress();

			if (progress == 0)
			{
				m_currentImage = GetFaceImage(m_previousFace);
			}
			else if (progress == 1.0f)
			{
				m_currentImage = GetFaceImage(m_currentFace);
			}
			else
			{
				Image img1 = GetFaceImage(m_previousFace);
				Image img2 = GetFaceImage(m_currentFace);

				Graphics gr = Graphics.FromImage(img1);

				Rectangle drawingBounds = new Rectangle(0, 0, Width, Height);

				// Only the alpha row is scaled, so at progress 0.25 the current face is drawn over
				// the previous one at a quarter of its opacity, reaching full opacity when
				// progress is 1.
				float[][] colorMatrixElements = {
												new float[] {1,0,0,0,0},
												new float[] {0,1,0,0,0},
												new float[] {0,0,1,0,0},
												new float[] {0,0,0, progress,0},
												new float[] {0, 0, 0, 0, 1}
											   };
				ColorMatrix colorMatrix = new ColorMatrix(colorMatrixElements);
				ImageAttributes attrs = new ImageAttributes();
				attrs.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default,
									ColorAdjustType.Bitmap);
				
				gr.DrawImage(img2, drawingBounds, drawingBounds.X, drawingBounds.Y, drawingBounds.Width,
					drawingBounds.Height, GraphicsUnit.Pixel, attrs);

				img2.Dispose();
				gr.Dispose();

				m_currentImage = img1;
			}

			e.Graphics.DrawImage(m_currentImage, new Point(0, 0));
		}

		#endregion Painting

		/// <summary>
		/// The last frame shown by OnPaint, which child controls read in OnPaintBackground; it is
		/// null before the first paint and after a paint at zero size.
		/// </summary>
		protected Image CurrentImage
		{
			get { return m_currentImage; }
		}

		/// <summary>
		/// The target face of any running transition, which is not necessarily the face on screen
		/// during a fade.
		/// </summary>
		protected int CurrentFace
		{
			get { return m_currentFace; }
		}
	}
}
