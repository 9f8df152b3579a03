using System;

using System.ComponentModel;
using System.Windows.Forms;
using ObriRex.EntrySet.Lists;

namespace ObriRex.EntrySet.Common
{
	/// <summary>
	/// Encapsulates the functionality of a control that may have multiple states, and animated transitions between them
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal class MultiFaceControl : BaseControl
	{
		#region protected members

		/// <summary>
		/// Holds -1 until the first StartTransition, and that value is passed unchanged to
		/// OnPaintFace, so overrides must accept a face index of -1.
		/// </summary>
		protected int m_previousFace;
		protected int m_currentFace;

		#endregion

		#region private members

		private System.Drawing.Image m_currentImage;
		private System.Drawing.Image m_backgroundImage;

		private bool m_appearanceLoaded;

		#endregion

		#region public methods

		/// <summary>
		/// Default constructor for the MultiFaceControl class
		/// </summary>
		public MultiFaceControl()
			: base()
		{
			m_currentImage = null;
			m_currentFace = 0;
			m_previousFace = -1;

			m_appearanceLoaded = false;

			//set the styles of the control
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer, true);
			BackColor = System.Drawing.Color.Transparent;

			// These handlers are removed in Dispose. A new delegate over the same instance method
			// compares equal to the one registered here.
			VisualManager.Instance.RegisterVisualChangeHandler(new SimpleDelegate(OnReloadAppearance));
			VisualManager.Instance.RegisterVisualChangeFinishedHandler(new SimpleDelegate(OnVisualChangeFinished));
		}

		/// <summary>
		/// Disposes any unmanaged resources associated with the MultiFaceControl instance
		/// </summary>
		/// <param name="disposing">true if disposing managed resources</param>
		protected override void Dispose(bool disposing)
		{
			VisualManager.Instance.UnregisterVisualChangeHandler(new SimpleDelegate(OnReloadAppearance));
			VisualManager.Instance.UnregisterVisualChangeFinishedHandler(new SimpleDelegate(OnVisualChangeFinished));

			base.Dispose(disposing);
		}

		/// <summary>
		/// Starts a face transition towards the specified state index
		/// </summary>
		/// <param name="finalFace">index of the face to transition to</param>
		protected void StartTransition(int finalFace)
		{
			StartTransition(finalFace, VisualManager.Instance.TransitionTime);
		}

		/// <summary>
		/// Starts a face transition towards the specified state index
		/// </summary>
		/// <param name="finalFace">index of the face to transition to</param>
		/// <param name="duration">duration of the transition in milliseconds</param>
		protected void StartTransition(int finalFace, int duration)
		{
			// The previous face has to be captured before m_currentFace is overwritten, so the
			// fade always starts from the face that was last current.
			TimingData tData = TimingManager.Instance.Data[this];
			lock (tData)
			{
				m_previousFace = m_currentFace;

				tData.InitTiming(new TimingEventHandler(RefreshingProc), duration, 40);

				m_currentFace = finalFace;
			}
		}

		/// <summary>
		/// Sets the active face of the control without transition
		/// </summary>
		/// <param name="faceIndex"></param>
		protected void SetFaceIndex(int faceIndex)
		{
			// Leaves m_previousFace and the timing untouched, so if a transition is running it
			// continues toward this new index.
			m_currentFace = faceIndex;
			Invalidate();
		}

		#endregion

		#region private methods

		private delegate void VoidDelegate();

		/// <summary>
		/// Timer procedure that invalidates the control to refresh it, used for the tranistion animations
		/// </summary>
		/// <param name="sender">The control to refresh</param>
		/// <param name="a">Not used</param>
		private void RefreshingProc(TimingData sender, TimingEventArgs a)
		{
			// Refresh is run through Invoke on the thread that owns the handle. Exceptions are
			// swallowed, for example when a tick arrives after the handle is gone, so they never
			// reach the timing callback.
			try
			{
				Invoke(new VoidDelegate(Refresh));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Draws the specified face
		/// </summary>
		/// <param name="faceIndex">index of the face to draw</param>
		/// <returns>The image representing the face.</returns>
		private System.Drawing.Image GetFaceImage(int faceIndex)
		{
			//obtain the image from the background and create graphics to draw on the (new) image
			System.Drawing.Image img;
			System.Drawing.Graphics g;
			// The cached background is reused only at exactly the control's size. It is cloned so
			// that OnPaintFace draws on a copy and the cache stays intact. Otherwise the cached
			// background is drawn unscaled at the origin.
			if (m_backgroundImage != null && m_backgroundImage.Size == Size)
			{
				img = (System.Drawing.Image)m_backgroundImage.Clone();
				g = System.Drawing.Graphics.FromImage(img);
			}
			else
			{
				img = new System.Drawing.Bitmap(Width, Height);
				g = System.Drawing.Graphics.FromImage(img);

				if (m_backgroundImage != null)
					g.DrawImage(m_backgroundImage, new System.Drawing.Point(0, 0));
			}

			//call OnPaintFace to draw the actual face
			OnPaintFace(new PaintEventArgs(g, new System.Drawing.Rectangle(0, 0, Width, Height)), faceIndex);

			//dispse of the graphics object
			g.Dispose();

			//return the image
			return img;
		}

		#endregion

		#region protected overriden methods

		/// <summary>
		/// Handler for the OnReloadAppearance event, used to reload all appearance info
		/// </summary>
		protected virtual void OnReloadAppearance()
		{
			Invalidate();
		}

		/// <summary>
		/// Handler for the OnVisualChangeFinished event, used to prerender (cache) the concurrent image
		/// </summary>
		protected virtual void OnVisualChangeFinished()
		{
			// A zero width or height would make the Bitmap constructor throw.
			if (Width > 0 && Height > 0)
				m_currentImage = GetFaceImage(m_currentFace);
		}

		/// <summary>
		/// Appearance is loaded exactly once, on the first parent change or the first paint,
		/// whichever comes first.
		/// </summary>
		protected override void OnParentChanged(EventArgs e)
		{
			if (!m_appearanceLoaded)
			{
				OnReloadAppearance();
				m_appearanceLoaded = true;
			}

			base.OnParentChanged(e);
		}

		/// <summary>
		/// OnPaintBackground override to handle untransparent color buttons that want to be placed
		/// within other MultiFaceControls
		/// </summary>
		/// <param name="pevent"></param>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			// new Bitmap(0, h) throws, so zero-sized controls keep no background.
			if (Width == 0 || Height == 0)
				return;

			// The previous background is dropped on every call, so GetFaceImage only ever sees the
			// one built for the current bounds.
			if (m_backgroundImage != null)
				m_backgroundImage.Dispose();
			m_backgroundImage = null;

			// This method never draws on pevent.Graphics; it only builds m_backgroundImage. Inside
			// a MultiFaceControl parent, that background is cut from the parent's rendered face so
			// the child blends with it.
			if (Parent is MultiFaceControl && ((MultiFaceControl)Parent).CurrentImage != null && ((MultiFaceControl)Parent).CurrentImage.Size == Parent.Size)
			{
				System.Drawing.Image parentImage = ((MultiFaceControl)Parent).CurrentImage;
				if (parentImage is System.Drawing.Bitmap)
					if (new System.Drawing.Rectangle(new System.Drawing.Point(0, 0), parentImage.Size).Contains(Bounds))
					{
						// Fast path when Bounds lies wholly inside the parent image. Bitmap.Clone
						// throws for a rectangle outside the source.
						m_backgroundImage = ((System.Drawing.Bitmap)parentImage).Clone(Bounds, parentImage.PixelFormat);
						return;
					}

				// Example: a parent image of 100x40 and child bounds of (90,10,20,20) land here.
				// DrawImage clips, and the part beyond the parent stays transparent.
				m_backgroundImage = new System.Drawing.Bitmap(Width, Height);
				System.Drawing.Graphics g2 = System.Drawing.Graphics.FromImage(m_backgroundImage);
				g2.DrawImage(parentImage, new System.Drawing.Rectangle(0, 0, Width, Height), Bounds, System.Drawing.GraphicsUnit.Pixel);
				g2.Dispose();
				return;
			}

			m_backgroundImage = new System.Drawing.Bitmap(Width, Height);

			System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(m_backgroundImage);
			base.OnPaintBackground(new PaintEventArgs(g, new System.Drawing.Rectangle(0, 0, Width, Height)));
			g.Dispose();
		}

		/// <summary>
		/// This method is called when a face should be drawn on the control. 
		/// Override it to perform the drawing of the face.
		/// </summary>
		/// <param name="e">Describes the drawing area</param>
		/// <param name="faceIndex">index of the face to draw</param>
		protected virtual void OnPaintFace(PaintEventArgs e, int faceIndex)
		{
		}

		/// <summary>
		/// OnPaint override to draw the respective faces
		/// </summary>
		/// <param name="e">Describes the drawing area</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (!m_appearanceLoaded)
			{
				OnReloadAppearance();
				m_appearanceLoaded = true;
			}

			//draw the background
			base.OnPaint(e);

			//dispose of the cached image
			if (m_currentImage != null)
				m_currentImage.Dispose();
			// The cache is rebuilt on every paint. Children read it through CurrentImage in their
			// own OnPaintBackground.
			m_currentImage = null;

			//bail out if the width or height are 0 (such events do not occur, however that doesn't guarantee that they won't)
			if (Width == 0 || Height == 0)
				return;

			//check if a face transition is in progress
			float progress = TimingManager.Instance.Data[this].GetProgress();

			// A progress of 0 shows only the previous face and 1 only the current one. Anything
			// between blends the two.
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
				//get the previous image then get the current one
				System.Drawing.Image previous = GetFaceImage(m_previousFace);
				System.Drawing.Image current = GetFaceImage(m_currentFace);

				System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(previous);
				System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, Width, Height);

				//create imaging matrix stuff to impose the current picture over the first one (use alpha overlay) :)
				float[][] colorMatrixElements = {
                                                    new float[]{1, 0, 0, 0, 0},
                                                    new float[]{0, 1, 0, 0, 0},
                                                    new float[]{0, 0, 1, 0, 0},
                                                    new float[]{0, 0, 0, progress, 0}, 
                                                    new float[]{0, 0, 0, 0, 1}
                                                };
				// Only the alpha row is scaled. For example, a progress of 0.25 draws the current
				// face at 25% opacity over the previous one.
				System.Drawing.Imaging.ColorMatrix matrix = new System.Drawing.Imaging.ColorMatrix(colorMatrixElements);

				System.Drawing.Imaging.ImageAttributes attrs = new System.Drawing.Imaging.ImageAttributes();
				attrs.SetColorMatrix(matrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

				g.DrawImage(current, rect, rect.X, rect.Y, rect.Width, rect.Height, System.Drawing.GraphicsUnit.Pixel, attrs);

				current.Dispose();
				g.Dispose();

				// The composited previous image becomes the cache; the current image is already
				// disposed.
				m_currentImage = previous;
			}

			//apply the image to the control
			e.Graphics.DrawImage(m_currentImage, new System.Drawing.Point(0, 0));
		}

		/// <summary>
		/// The returned image is disposed at the next paint, so callers must not keep it.
		/// </summary>
		protected System.Drawing.Image CurrentImage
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

		#endregion
	}
}
