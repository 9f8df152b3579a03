/*
 * Paints a gallery's frame. Its colors and disabled fill are read once from the shared
 * VisualManager when it is constructed. Paint draws a one-pixel rounded frame in the normal or
 * disabled frame color and fills the area first only when the gallery is disabled. The Border
 * property reports a Padding of 1.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI.Elements
{
	internal class GalleryBackground : Background
	{
		private Color m_frmColor;
		private Color m_frmColorDisabled;
		private object m_bgHoveredDisabled;
	
		public GalleryBackground()
		{
			m_frmColor = VisualManager.Instance.GetColor(ColorTarget.GalleryFrame);
			m_frmColorDisabled = VisualManager.Instance.GetColorDisabled(ColorTarget.GalleryFrame);
			m_bgHoveredDisabled = VisualManager.Instance.GetFillDisabled(FillTarget.GalleryBackgroundHovered);
		}

		public override void Paint(Graphics gr, Rectangle rect, ControlState state)
		{
			// Only the disabled state gets a background fill here. The fill is drawn before the
			// frame so that the frame stays on top.
			if (state == ControlState.Disabled)
				DrawUtils.DrawFillObject(gr, m_bgHoveredDisabled, rect);
				
			if (state != ControlState.Disabled)
				RoundRectUtils.GetInstance().DrawRoundRect(gr, m_frmColor, 1, rect, 1);
			else
				RoundRectUtils.GetInstance().DrawRoundRect(gr, m_frmColorDisabled, 1, rect, 1);
		}

		public override Common.Padding Border
		{
			get
			{
				return new Padding(1);
			}
		}
	}
}
