/*
 * Paints the background of a ribbon tab button from three theme fills and the ribbon page frame
 * colour. All four values are fetched from VisualManager once at construction and can be shifted
 * by a hue and saturation. Paint separates the Selected flag from the basic state. A selected tab
 * gets the active hovered or active default fill. An unselected tab gets the inactive hover fill
 * when hovered or pushed, and otherwise only a frame-coloured line along its bottom edge.
 */
#region Using directives

using System.Drawing;

using ObriRex.ActionSet.Common;

#endregion

namespace ObriRex.ActionSet.RibbonUI.Elements
{
	internal class TabButtonBackground : Background
	{
		private object m_actDef;
		
		private object m_actHov;

		private object m_inaHov;

		private Color m_ribbonPageFrameColor;
		
		public TabButtonBackground() 
		{
			m_actDef = VisualManager.Instance.GetFill(FillTarget.TabButtonBgActDef);
			m_actHov = VisualManager.Instance.GetFill(FillTarget.TabButtonBgActHov);
			m_inaHov = VisualManager.Instance.GetFill(FillTarget.TabButtonBgInaHov);

			m_ribbonPageFrameColor = VisualManager.Instance.GetColor(ColorTarget.RibbonPageFrame);
		}

		public TabButtonBackground(double hue, double saturation) 
		{
			m_actDef = VisualManager.Instance.GetFill(FillTarget.TabButtonBgActDef, hue, saturation);
			m_actHov = VisualManager.Instance.GetFill(FillTarget.TabButtonBgActHov, hue, saturation);
			m_inaHov = VisualManager.Instance.GetFill(FillTarget.TabButtonBgInaHov, hue, saturation);

			m_ribbonPageFrameColor = VisualManager.Instance.GetColor(ColorTarget.RibbonPageFrame, hue, saturation);
		}
		
		public override void Paint (System.Drawing.Graphics gr,
									System.Drawing.Rectangle rect,
									ControlState state)
		{
			// State is a flag set; for example, Selected combined with Hovered gives selected true
			// and basicStates Hovered.
			bool selected = (state & ControlState.Selected) != 0;
			ControlState basicStates = state & ControlState.BasicStatesMask;

			if (selected)
			{
				// A pushed selected tab uses the active default fill, because only Hovered picks
				// the active hover fill.
				if (basicStates == ControlState.Hovered)
				{
					DrawUtils.DrawFillObject(gr, m_actHov, rect);
				}
				else
				{
					DrawUtils.DrawFillObject(gr, m_actDef, rect);
				}
			}
			else
			{
				if ((basicStates == ControlState.Hovered) ||
					(basicStates == ControlState.Pushed))
				{
					DrawUtils.DrawFillObject(gr, m_inaHov, rect);
				}
				else
				{
					Pen pen = new Pen (m_ribbonPageFrameColor);
					// The line lies on the last pixel row inside the rectangle, because Bottom is
					// one past it.
					gr.DrawLine (pen, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
					pen.Dispose();
				}
			}
		}
	}
}
