/*
 * Paints a ribbon button's background from fills and frame colours read from the visual manager
 * once, at construction. Paint picks the pushed or hovered pair from the control state, fills the
 * whole rectangle and traces a rounded frame of radius 2 over it.
 */
using System.Drawing;
using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI.Elements
{
	/// <summary>
	/// Background of the ribbon's buttons: nothing while idle, the office button's hover or pushed
	/// fill framed in its colour otherwise. Checked (selected) buttons paint as pushed.
	/// </summary>
	internal class RibbonButtonBackground : Background
	{
		private object m_hovered;
		private object m_pushed;
		private Color m_hoveredFrame;
		private Color m_pushedFrame;

		public RibbonButtonBackground()
		{
			// Read once here; Paint uses only these stored values.
			m_hovered = VisualManager.Instance.GetFill(FillTarget.OfficeButtonBgHov);
			m_pushed = VisualManager.Instance.GetFill(FillTarget.OfficeButtonBgPsh);
			m_hoveredFrame = VisualManager.Instance.GetColor(ColorTarget.OfficeButtonFrameHov);
			m_pushedFrame = VisualManager.Instance.GetColor(ColorTarget.OfficeButtonFramePsh);
		}

		public override void Paint(Graphics gr, Rectangle rect, ControlState state)
		{
			// Only the basic bits are compared, so extra flags do not spoil the match against
			// Disabled, Pushed or Hovered.
			ControlState basic = state & ControlState.BasicStatesMask;
			// Disabled paints nothing, even when Selected is set.
			if (basic == ControlState.Disabled)
				return;
			// Selected is tested on the unmasked state.
			if (basic == ControlState.Pushed || (state & ControlState.Selected) != 0)
			{
				DrawUtils.DrawFillObject(gr, m_pushed, rect);
				// The frame rectangle is one pixel smaller so its right and bottom edges fall
				// inside rect.
				RoundRectUtils.GetInstance().DrawRoundRect(gr, m_pushedFrame, 1, new Rectangle(rect.Location, rect.Size - new Size(1, 1)), 2);
			}
			else if (basic == ControlState.Hovered)
			{
				DrawUtils.DrawFillObject(gr, m_hovered, rect);
				RoundRectUtils.GetInstance().DrawRoundRect(gr, m_hoveredFrame, 1, new Rectangle(rect.Location, rect.Size - new Size(1, 1)), 2);
			}
		}

		public override Padding Border
		{
			get { return new Padding(2); }
		}
	}
}
