/*
 * Paints a rectangle with one of four fill objects chosen by control state and drawn through
 * DrawUtils.DrawFillObject. The constructors either take the default and disabled fills from
 * VisualManager for a fill target, or derive the disabled fill from a given default through
 * DrawUtils.AlterObject.
 */
#region Using directives

using System.Drawing;

using ObriRex.ActionSet.Common;
#endregion

namespace ObriRex.ActionSet.RibbonUI.Elements
{
	internal class FillObjectBackground : Background
	{
		private object m_default;

		private object m_disabled;

		private object m_hovered;
		
		private object m_pushed;
		
		public FillObjectBackground() 
		{
			m_default = Color.White;
			m_hovered = Color.Silver;
			m_pushed = Color.Gray;
		}
		
		public FillObjectBackground(FillTarget fillTarget, object hov, object pushed) 
		{
			m_default = VisualManager.Instance.GetFill(fillTarget);
			m_disabled = VisualManager.Instance.GetFillDisabled(fillTarget);
			m_hovered = hov;
			m_pushed = pushed;
		}
		
		public FillObjectBackground(object def, object hov, object pushed) 
		{
			m_default = def;
			// The disabled fill is computed from the default fill, so a caller supplies only
			// default, hovered and pushed fills.
			m_disabled = DrawUtils.AlterObject (m_default, 0.0, 0.0);
			m_hovered = hov;
			m_pushed = pushed;
		}
		
		public override void Paint (System.Drawing.Graphics gr,
									System.Drawing.Rectangle rect,
									ControlState state)
		{
			switch (state)
			{
				case ControlState.Disabled:
					DrawUtils.DrawFillObject (gr, m_disabled, rect);
					break;
				case ControlState.Hovered:
					DrawUtils.DrawFillObject (gr, m_hovered, rect);
					break;
				case ControlState.Pushed:
					DrawUtils.DrawFillObject (gr, m_pushed, rect);
					break;
				case ControlState.Default:
				// The switch matches exact values, so any state not listed, including combined
				// flag values, paints the default fill.
				default:
					DrawUtils.DrawFillObject (gr, m_default, rect);
					break;
			}
		}
	}
}
