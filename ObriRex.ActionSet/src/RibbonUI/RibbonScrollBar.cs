/*
 * Paints a ribbon-styled scroll bar on top of AnimatedScrollBarBase by overriding its arrow, thumb
 * and track drawing hooks, and a subclass's IsHorizontal override sets its orientation.
 * OnReloadAppearance loads arrow images and fill objects from VisualManager.Instance into private
 * fields, picking horizontal or vertical targets. The draw methods then only read those fields, so
 * OnReloadAppearance must run before any arrow is painted, because DrawArrow reads the image
 * sizes. GetElementState makes hover spread from the area under the pointer to the other non-thumb
 * elements. Several inherited appearance properties are hidden from the property grid and from
 * designer serialization.
 */
#region Using

using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI.Elements;
using ObriRex.ActionSet.Controls;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

#endregion

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// Base class for a RibbonScrollBar control
	/// </summary>
	public abstract class RibbonScrollBar : AnimatedScrollBarBase
	{
		/// <summary>
		/// Arrow glyphs for the current orientation: the UpLeft image serves the Left and Up
		/// directions, and the DownRight image serves the Right and Down directions.
		/// </summary>
		private Image m_imgUpLeftArrow = null;
		private Image m_imgDownRightArrow = null;

		/// <summary>
		/// Thumb fills are held as plain objects and passed to DrawUtils.DrawFillObject. The Def
		/// fill is used for the default and disabled states, and the Hov fill for hovered and
		/// pushed.
		/// </summary>
		private object m_fillDefThumb = null;
		private object m_fillHovThumb = null;

		/// <summary>
		/// Background fills for the arrow buttons, chosen by state in the same way as the thumb
		/// fills.
		/// </summary>
		private object m_fillDefArrow = null;
		private object m_fillHovArrow = null;


		///<summary>
		///Initializes a new instance of the <see cref="RibbonScrollBar"/> that
		/// is contained in the System.Windows.Forms.Control class.
		///</summary>
		public RibbonScrollBar()
		{
		}

		#region Theming

		#region Drawing

		///<summary>
		///Draws arrows on the scroll bar
		///</summary>
		///<param name="gr">Graphics used to draw</param>
		///<param name="rect">Rectangle bounding the arrow</param>
		///<param name="d">Direction of the arrow</param>
		///<param name="state">State of the arrow</param>
		protected override void DrawArrow(Graphics gr, Rectangle rect, Direction d, ElementState state)
		{
			// The glyph rectangle is centred in the button using the size of the image that
			// matches the direction.
			Rectangle rectMiddle;
			if (d == Direction.Right || d == Direction.Down)
				rectMiddle = CommonProcs.CenterRectInRect(rect, m_imgDownRightArrow.Size);
			else
				rectMiddle = CommonProcs.CenterRectInRect(rect, m_imgUpLeftArrow.Size);

			// Any state other than the four listed draws no button background, but the glyph is
			// still drawn.
			switch (state)
			{
				case ElementState.Default:
				case ElementState.Disabled:
					DrawUtils.DrawFillObject(gr, m_fillDefArrow, rect);
					break;
				case ElementState.Hovered:
				case ElementState.Pushed:
					DrawUtils.DrawFillObject(gr, m_fillHovArrow, rect);
					break;
			}


			// The glyph is skipped when the centred rectangle comes out with no area.
			if (rectMiddle.Width > 0 && rectMiddle.Height > 0)
			{
				switch (d)
				{
					case Direction.Left:
					case Direction.Up:
						gr.DrawImage(m_imgUpLeftArrow, rectMiddle);
						break;
					case Direction.Down:
					case Direction.Right:
						gr.DrawImage(m_imgDownRightArrow, rectMiddle);
						break;
				}
			}
		}


		///<summary>
		///Draws the thumb
		///</summary>
		///<param name="gr">Ggraphics used to draw</param>
		///<param name="rect">Rectangle bounding the thumb</param>
		///<param name="o">Orientation the thumb</param>
		///<param name="state">State of the thumb</param>
		protected override void DrawThumb(Graphics gr, Rectangle rect, Orientation o, ElementState state)
		{
			switch (state)
			{
				case ElementState.Default:
				case ElementState.Disabled:
					DrawUtils.DrawFillObject(gr, m_fillDefThumb, rect);
					break;
				case ElementState.Hovered:
				case ElementState.Pushed:
					DrawUtils.DrawFillObject(gr, m_fillHovThumb, rect);
					break;
			}
		}

		///<summary>
		///Draws the interior area of the scroll bar
		///</summary>
		///<param name="gr">Ggraphics used to draw</param>
		///<param name="rect">Rectangle bounding the interior</param>
		///<param name="d">Direction of the interior, based on the location of the mouse</param>
		///<param name="state">State of the interior</param>
		protected override void DrawInside(Graphics gr, Rectangle rect, Direction d, ElementState state)
		{
			// A flat light-grey track is painted first, and the gradient strip below is drawn over
			// it.
			Brush br = new SolidBrush(Color.FromArgb(240, 240, 240));
			gr.FillRectangle(br, rect);
			br.Dispose();

			BrushDescriptor brushDesc;
			Rectangle rectGradient;
			if (IsHorizontal)
			{
				// For a horizontal bar, a 6-pixel strip starts 5 pixels above the bottom and
				// shades from grey to white downward. For example, with Top 0 and Height 15,
				// Bottom is 15, so the strip covers y 10 to 16.
				rectGradient = new Rectangle(rect.Left, rect.Bottom - 5, rect.Width, 6);
				brushDesc = new GradientBrushDescriptor(Color.FromArgb(240, 240, 240), Color.White,
																LinearGradientMode.Vertical);
			}
			else
			{
				// For a vertical bar, a 5-pixel strip runs along the left edge and shades from
				// white to grey left to right.
				rectGradient = new Rectangle(rect.Left, rect.Top, 5, rect.Height);
				brushDesc = new GradientBrushDescriptor(Color.White, Color.FromArgb(240, 240, 240),
																LinearGradientMode.Horizontal);
			}
			// No gradient brush is built for an empty strip, such as a zero-width or zero-height
			// track.
			if (rectGradient.Width > 0 && rectGradient.Height > 0)
			{
				Brush brGr = brushDesc.GetBrush(rectGradient);
				gr.FillRectangle(brGr, rectGradient);
				brGr.Dispose();
			}

		}

		///<summary>
		///Calculates the state of an element in a scroll bar
		///</summary>
		///<param name="face">Direction</param>
		///<param name="elem">Element</param>
		///<returns>State of the element</returns>
		protected override ElementState GetElementState(ScrollBarFace face, ScrollBarArea elem)
		{
			// The low four bits of face give the area under the pointer, and 0 means no area.
			// Every other element except the thumb is reported as Hovered. The hovered element
			// itself and the thumb fall back to the base state logic.
			ScrollBarArea area = (ScrollBarArea)((int)face & 15);
			if (area != elem && area != 0 &&
				elem != ScrollBarArea.Thumb)
				return ElementState.Hovered;
			else
				return base.GetElementState(face, elem);
		}
		#endregion

		#endregion

		protected override Size DefaultSize
		{
			get
			{
				// Only the thickness is forced to 15 pixels: the height for a horizontal bar or
				// the width for a vertical one. The length keeps the base default.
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
				// The arrow button length is 17 pixels along the bar, against a bar thickness of
				// 15.
				return 17;
			}
		}

		protected override void OnReloadAppearance()
		{
			// The base reload runs first, and then the images and fills for the current
			// orientation replace the fields read by the draw methods.
			base.OnReloadAppearance();
			if (IsHorizontal)
			{
				m_imgUpLeftArrow = VisualManager.Instance.GetImage(ImageTarget.ScrollBarLeft);
				m_imgDownRightArrow = VisualManager.Instance.GetImage(ImageTarget.ScrollBarRight);
				m_fillDefArrow = VisualManager.Instance.GetFill(FillTarget.HScrollBarArrowDef);
				m_fillHovArrow = VisualManager.Instance.GetFill(FillTarget.HScrollBarArrowHov);
				m_fillDefThumb = VisualManager.Instance.GetFill(FillTarget.HScrollBarThumbDef);
				m_fillHovThumb = VisualManager.Instance.GetFill(FillTarget.HScrollBarThumbHov);
			}
			else
			{
				m_imgUpLeftArrow = VisualManager.Instance.GetImage(ImageTarget.ScrollBarUp);
				m_imgDownRightArrow = VisualManager.Instance.GetImage(ImageTarget.ScrollBarDown);
				m_fillDefArrow = VisualManager.Instance.GetFill(FillTarget.VScrollBarArrowDef);
				m_fillHovArrow = VisualManager.Instance.GetFill(FillTarget.VScrollBarArrowHov);
				m_fillDefThumb = VisualManager.Instance.GetFill(FillTarget.VScrollBarThumbDef);
				m_fillHovThumb = VisualManager.Instance.GetFill(FillTarget.VScrollBarThumbHov);
			}
		}
		#region Attributes

		/// <summary>
		/// Font, BackColor, BackgroundImage, ForeColor and RightToLeft only forward to the base.
		/// Their attributes keep them out of the designer grid and out of generated code.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
			}
		}

		/// <summary>
		/// Visible and ScreenTip are declared with new rather than override, so the hiding
		/// attributes apply only when the member is reached through this type.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ActionScreenTip ScreenTip
		{
			get
			{
				return base.ScreenTip;
			}
			set
			{
				base.ScreenTip = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Image BackgroundImage
		{
			get
			{
				return base.BackgroundImage;
			}
			set
			{
				base.BackgroundImage = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override RightToLeft RightToLeft
		{
			get
			{
				return base.RightToLeft;
			}
			set
			{
				base.RightToLeft = value;
			}
		}
		#endregion
	}
}
