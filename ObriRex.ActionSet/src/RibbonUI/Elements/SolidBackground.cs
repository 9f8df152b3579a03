/*
 * Fills a rectangle with a solid colour chosen by control state: hovered, pushed, or the default
 * colour for every other state, disabled included. Each Paint call creates its own brush and
 * disposes it afterwards.
 */
#region Using directives

using System.Drawing;

using ObriRex.ActionSet.Common;

#endregion

namespace ObriRex.ActionSet.RibbonUI.Elements
{
	internal class SolidBackground : Background
	{
		private Color m_defaultColor;
		
		private Color m_hoveredColor;

		private Color m_pushedColor;
		
		public SolidBackground() 
		{
			m_defaultColor = Color.White;
			m_hoveredColor = Color.Silver;
			m_pushedColor = Color.Gray;
		}
		
		public SolidBackground(Color defaultColor, Color hoveredColor, Color pushedColor) 
		{
			m_defaultColor = defaultColor;
			m_hoveredColor = hoveredColor;
			m_pushedColor = pushedColor;
		}
		
		public override void Paint (System.Drawing.Graphics gr,
									System.Drawing.Rectangle rect,
									ControlState state)
		{
			Brush brush;

			switch (state)
			{
				case ControlState.Hovered:
				    brush = new SolidBrush(m_hoveredColor);
					break;
				case ControlState.Pushed:
				    brush = new SolidBrush(m_pushedColor);
					break;
				case ControlState.Default:
				// Disabled and combined flag values also fall through to the default colour.
				default:
				    brush = new SolidBrush(m_defaultColor);
					break;
			}
			
			gr.FillRectangle(brush, rect);
			brush.Dispose();
		}
	}
}
