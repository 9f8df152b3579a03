/*
 * Paints an Office-like scroll bar from stored images: two arrow images and four frames, a default
 * and a hover frame for the arrows and for the thumb. Which set is used depends on the orientation
 * that derived classes report through IsHorizontal. When HueShift or Saturation differ from the
 * defaults 0.0 and 1.0, the images are recolored through AreaPainter.AlterImage and the frames are
 * built with the same values; otherwise the stored images are used as they are. DrawArrow,
 * DrawThumb and DrawInside override AnimatedScrollBarBase to paint each area from these images.
 * Changing either theme value reloads them all.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Lists
{
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal abstract class OfficeScrollBar : AnimatedScrollBarBase
	{		
		#region Constructor, Initializers, Destructor, Cleanup

		public OfficeScrollBar()
		{			
			// Runs after the field initializers have set hue 0.0 and saturation 1.0, so a new bar
			// starts with the unaltered images. IsHorizontal is a virtual call and reaches the
			// derived class here.
			InitializeScrollBar();
		}

		protected override void Dispose(bool disposing)
		{			
			if (disposing)
			{
				// Only recolored arrow images are disposed. Unaltered ones are the objects handed
				// out by ImageStore.Instance and are left to it.
				if ((m_ThemeHueShift != OfficeScrollBar.HUESHIFT) || (m_ThemeSaturation != OfficeScrollBar.SATURATION))
				{
					m_imgUpLeftArrow.Dispose();
					m_imgDownRightArrow.Dispose();
				}
			}
			
			base.Dispose(disposing);
		}

		private void InitializeScrollBar()
		{
			if (IsHorizontal)
			{
				if ((m_ThemeHueShift != OfficeScrollBar.HUESHIFT) || (m_ThemeSaturation != OfficeScrollBar.SATURATION))
				{
					m_imgUpLeftArrow = AreaPainter.AlterImage(ImageStore.Instance.GetImage("hScrollLeftImage"), m_ThemeHueShift, m_ThemeSaturation);
					m_imgDownRightArrow = AreaPainter.AlterImage(ImageStore.Instance.GetImage("hScrollRightImage"), m_ThemeHueShift, m_ThemeSaturation);
					m_frameDefArrow = new ImageFrame("hScrollDef_Arrow", true, m_ThemeHueShift, m_ThemeSaturation);
					m_frameHovArrow = new ImageFrame("hScrollHov_Arrow", true, m_ThemeHueShift, m_ThemeSaturation);
					m_frameDefThumb = new ImageFrame("hScrollDef_Thumb", true, m_ThemeHueShift, m_ThemeSaturation);
					m_frameHovThumb = new ImageFrame("hScrollHov_Thumb", true, m_ThemeHueShift, m_ThemeSaturation);
				}
				else
				{
					m_imgUpLeftArrow = ImageStore.Instance.GetImage("hScrollLeftImage");
					m_imgDownRightArrow = ImageStore.Instance.GetImage("hScrollRightImage");
					m_frameDefArrow = new ImageFrame("hScrollDef_Arrow", true);
					m_frameHovArrow = new ImageFrame("hScrollHov_Arrow", true);
					m_frameDefThumb = new ImageFrame("hScrollDef_Thumb", true);
					m_frameHovThumb = new ImageFrame("hScrollHov_Thumb", true);
				}
			}
			else
			{
				if ((m_ThemeHueShift != OfficeScrollBar.HUESHIFT) || (m_ThemeSaturation != OfficeScrollBar.SATURATION))
				{
					m_imgUpLeftArrow = AreaPainter.AlterImage(ImageStore.Instance.GetImage("vScrollUpImage"), m_ThemeHueShift, m_ThemeSaturation);
					m_imgDownRightArrow = AreaPainter.AlterImage(ImageStore.Instance.GetImage("vScrollDownImage"), m_ThemeHueShift, m_ThemeSaturation);
					m_frameDefArrow = new ImageFrame("vScrollDef_Arrow", true, m_ThemeHueShift, m_ThemeSaturation);
					m_frameHovArrow = new ImageFrame("vScrollHov_Arrow", true, m_ThemeHueShift, m_ThemeSaturation);
					m_frameDefThumb = new ImageFrame("vScrollDef_Thumb", true, m_ThemeHueShift, m_ThemeSaturation);
					m_frameHovThumb = new ImageFrame("vScrollHov_Thumb", true, m_ThemeHueShift, m_ThemeSaturation);
				}
				else
				{
					m_imgUpLeftArrow = ImageStore.Instance.GetImage("vScrollUpImage");
					m_imgDownRightArrow = ImageStore.Instance.GetImage("vScrollDownImage");
					m_frameDefArrow = new ImageFrame("vScrollDef_Arrow", true);
					m_frameHovArrow = new ImageFrame("vScrollHov_Arrow", true);
					m_frameDefThumb = new ImageFrame("vScrollDef_Thumb", true);
					m_frameHovThumb = new ImageFrame("vScrollHov_Thumb", true);
				}
			}
		}

		#endregion

		#region Member functions

		protected override void DrawArrow(Graphics gr, Rectangle rect, Direction d, ElementState state)
		{
			Rectangle result;

			// The image whose size gets centered must match the one drawn below. Right and Down
			// use the down/right image; every other direction uses the up/left one.
			if ((d == Direction.Right) || (d == Direction.Down))
			{
				// Calculate the blit rectangle.
				result = CommonProcs.CenterRectInRect(rect, m_imgDownRightArrow.Size);
			}
			else
			{
				result = CommonProcs.CenterRectInRect(rect, m_imgUpLeftArrow.Size);

			}
			
			// Disabled arrows get the default frame, while Default, Hovered and Pushed all get the
			// hover frame. Any other state draws no frame.
			switch (state)
			{
				case ElementState.Disabled:
					m_frameDefArrow.Draw(gr, rect);
					break;
				
				case ElementState.Default:
				case ElementState.Hovered:
				case ElementState.Pushed:
					m_frameHovArrow.Draw(gr, rect);
					break;
			}

			// Skips the arrow glyph when the centered rectangle has no area.
			if ((result.Width > 0) && (result.Height > 0))
			{
				switch (d)
				{
					case Direction.Left:
					case Direction.Up:
						gr.DrawImage(m_imgUpLeftArrow, result);
						break;
				
					case Direction.Right:
					case Direction.Down:
						gr.DrawImage(m_imgDownRightArrow, result);
						break;
				}
			}
		}

		protected override void DrawThumb(Graphics gr, Rectangle rect, Orientation o, ElementState state)
		{
			// Default and Disabled share the default thumb frame, and Hovered and Pushed share the
			// hover frame.
			switch (state)
			{
				case ElementState.Default:
				case ElementState.Disabled:
					m_frameDefThumb.Draw(gr, rect); 
					break;
				
				case ElementState.Hovered:
				case ElementState.Pushed:
					m_frameHovThumb.Draw(gr, rect);
					break; 
			}
		}

		protected override void DrawInside(Graphics gr, Rectangle rect, Direction d, ElementState state)
		{
			// The whole area is first filled with light gray (240,240,240), and then a gradient
			// strip is laid along one edge.
			Brush br = new SolidBrush(Color.FromArgb(240, 240, 240));
			gr.FillRectangle(br, rect);
			br.Dispose();

			BrushDescriptor desc;
			Rectangle rightedge;
			if (IsHorizontal)
			{
				// Horizontal bars get a strip 6 pixels high that starts 5 pixels above rect.Bottom
				// and blends from gray to white downward; for rect (17,0,100,15) the strip is
				// (17,10,100,6). Vertical bars get a strip 5 pixels wide on the left edge that
				// blends from white to gray rightward.
				rightedge = new Rectangle(rect.Left, rect.Bottom - 5, rect.Width, 6);
				desc = new GradientBrushDescriptor(Color.FromArgb(240, 240, 240), Color.White, LinearGradientMode.Vertical);
			}
			else
			{
				rightedge = new Rectangle(rect.Left, rect.Top, 5, rect.Height);
				desc = new GradientBrushDescriptor(Color.White, Color.FromArgb(240, 240, 240), LinearGradientMode.Horizontal);
			}

			// An empty strip, for example from an area of zero width, skips the gradient. Each
			// brush is disposed right after use.
			if ((rightedge.Width > 0) && (rightedge.Height > 0))
			{
				br = desc.GetBrush(rightedge);
				gr.FillRectangle(br, rightedge);
				br.Dispose();
			}
		}

		protected override ElementState GetElementState(ScrollBarFace face, ScrollBarArea elem)
		{
			// The low four bits of face (mask 15) are read as a ScrollBarArea. When they name an
			// area other than elem and not None, every element except the thumb reports Hovered;
			// for example, if they name Thumb, all other elements draw hovered. Otherwise the base
			// class decides.
			ScrollBarArea innerface = (ScrollBarArea)((int)face & 15);

			if ((innerface != elem) && 
				(innerface != ScrollBarArea.None) &&
				(elem != ScrollBarArea.Thumb))
			{
				return ElementState.Hovered;
			}
			return base.GetElementState (face, elem);
		}

		#endregion

		#region Public properties

		public double HueShift
		{
			get
			{
				return m_ThemeHueShift;
			}

			set
			{
				// Setting either theme value rebuilds all images and frames at once. Setting the
				// defaults again switches back to the unaltered images.
				m_ThemeHueShift = value;
				InitializeScrollBar();
			}
		}

		public double Saturation
		{
			get
			{
				return m_ThemeSaturation;
			}

			set
			{
				m_ThemeSaturation = value;
				InitializeScrollBar();
			}
		}

		#endregion

		#region Overriden properties

		protected override Size DefaultSize
		{
			get
			{
				// Only the thickness across the bar is fixed at 15 pixels; the length keeps the
				// base default.
				Size sz = base.DefaultSize;
				if (IsHorizontal)
					sz.Height = 15;
				else
					sz.Width = 15;
				return sz;
			}
		}

		protected override int DefaultArrowSize
		{
			get
			{
				// The arrow size is 17, compared with a bar thickness of 15.
				return 17;
			}
		}

		#endregion

		private Image m_imgUpLeftArrow = null;
		private Image m_imgDownRightArrow = null;

		private Frame m_frameDefThumb = null;
		private Frame m_frameHovThumb = null;
		private Frame m_frameDefArrow = null;
		private Frame m_frameHovArrow = null;

		/// <summary>
		/// These start equal to HUESHIFT and SATURATION, which is what selects the unaltered
		/// images.
		/// </summary>
		private double m_ThemeHueShift = 0.0;
		private double m_ThemeSaturation = 1.0;

		/// <summary>
		/// Reference values: any hue or saturation that differs from them means recolored images,
		/// which this class then owns and disposes.
		/// </summary>
		private static double SATURATION = 1.0;
		private static double HUESHIFT = 0.0;
	}
}
