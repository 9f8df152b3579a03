/*
 * Paints a button background from images inside a rounded clip, choosing the enabled, hovered,
 * pushed or disabled image by control state.
 */
using System;
using System.Drawing;

namespace ObriRex.EntrySet.Lists.Common {
	internal class ImageButtonBackground : Background {
		private Object m_background;
		private Object m_hoveredBackground;
		private Object m_pushedBackground;
		private Object m_disabledBackground;

		public ImageButtonBackground( Image bgrnd, Image hoveredBackground, Image pushedBackground ) {
			m_background = bgrnd;
			m_hoveredBackground = hoveredBackground;
			m_pushedBackground = pushedBackground;
			// The disabled image is derived once from the normal image. With no normal image it
			// stays null, and disabled buttons draw nothing.
			if( m_background != null ) m_disabledBackground = VisualManager.Instance.AlterImage( bgrnd, 0.0, 0.0 );
		}
		#region Background Members

		public override Padding Border {
			get {
				return new Padding( 2 );
			}
		}
		public override void Paint( System.Drawing.Graphics gr, System.Drawing.Rectangle rect, ControlState state ) {
			RoundRectUtils rru = RoundRectUtils.GetInstance();
			// The caller's clip is saved and restored after drawing so the rounded clip does not
			// carry over into later painting.
			Region tmp = gr.Clip;
			Region rgn = rru.GetRoundRectRegion( rect, 1 );
			gr.Clip = rgn;
			// A state that matches no branch, or Enabled with no normal image, leaves the area
			// unpainted.
			if( state == ControlState.Enabled && m_background != null ) DrawUtils.DrawFillObject( gr, m_background, rect );
			else if( state == ControlState.Hovered ) DrawUtils.DrawFillObject( gr, m_hoveredBackground, rect );
			else if( state == ControlState.Disabled && m_disabledBackground != null ) DrawUtils.DrawFillObject( gr, m_disabledBackground, rect );
			else if( state == ControlState.Pushed ) DrawUtils.DrawFillObject( gr, m_pushedBackground, rect );
			gr.Clip = tmp;
		}
		#endregion
	}
}
