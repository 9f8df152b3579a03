using System.Drawing;
using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI.Elements
{
	/// <summary>
	/// Background of a gallery's item: nothing while idle, the gallery's hover fill framed in the
	/// gallery colour under the mouse, the office button's pushed fill while pressed.
	/// </summary>
	internal class GalleryButtonBackground : Background
	{
		private object m_hovered;
		private object m_pushed;
		private Color m_frame;

		public GalleryButtonBackground()
		{
			m_hovered = VisualManager.Instance.GetFill(FillTarget.GalleryBackgroundHovered);
			m_pushed = VisualManager.Instance.GetFill(FillTarget.OfficeButtonBgPsh);
			m_frame = VisualManager.Instance.GetColor(ColorTarget.GalleryFrame);
		}

		public override void Paint(Graphics gr, Rectangle rect, ControlState state)
		{
			ControlState basic = state & ControlState.BasicStatesMask;
			if (basic == ControlState.Hovered)
				DrawUtils.DrawFillObject(gr, m_hovered, rect);
			else if (basic == ControlState.Pushed)
				DrawUtils.DrawFillObject(gr, m_pushed, rect);
			else
				return;
			using (Pen pen = new Pen(m_frame))
				gr.DrawRectangle(pen, rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);
		}

		public override Padding Border
		{
			get { return new Padding(2); }
		}
	}
}
