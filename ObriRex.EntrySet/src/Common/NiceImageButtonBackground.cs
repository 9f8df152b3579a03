/*
 * Paints a button background by picking a normal, hovered, pushed or disabled image for the
 * current control state. The disabled image is built from the normal one when the object is
 * created. Dispose releases all four images.
 */
using System;
using System.Drawing;
using ObriRex.EntrySet.Common;
using System.Drawing.Drawing2D;
using ObriRex.EntrySet.Lists;

namespace ObriRex.EntrySet.Common
{
    internal class NiceImageButtonBackground : Background, IDisposable
	{
		private object m_background, m_hoveredBackground, m_pushedBackground, m_disabledBackground;

		public NiceImageButtonBackground(System.Drawing.Image bgrnd, System.Drawing.Image hoveredBackground, System.Drawing.Image pushedBackground)
		{
			m_background = bgrnd;
			m_hoveredBackground = hoveredBackground;
			m_pushedBackground = pushedBackground;
				// The disabled image is built only when a normal image exists; otherwise it stays
				// null and the Disabled state paints nothing.
				if(m_background != null)
				{
					m_disabledBackground = VisualManager.Instance.AlterImage(bgrnd, 0, 0);
				}
		}
		public override void Paint(Graphics gr, Rectangle rect, ControlState state)
		{
			RoundRectUtils instance = RoundRectUtils.GetInstance();
			switch(state)
			{
				case(ControlState.Normal):
					if(m_background != null)
					{						
						DrawUtils.DrawFillObject(gr, m_background, rect);
					}
					break;
				// Hovered and Pushed pass their image to DrawUtils as it is, with no null check
				// here.
				case(ControlState.Hovered):
					DrawUtils.DrawFillObject(gr, m_hoveredBackground, rect);
					break;
				case(ControlState.Disabled):
					if(m_disabledBackground != null)
					{
						DrawUtils.DrawFillObject(gr, m_disabledBackground, rect);
					}
					break;
				case(ControlState.Pushed):
					DrawUtils.DrawFillObject(gr, m_pushedBackground, rect);
					break;
			}
		}

		/// <summary>
		/// Reports a fixed inset of 2 on every side, whatever the images.
		/// </summary>
		public override Padding Border
		{
			get
			{
				return new Padding(2);
			}
		}

		#region IDisposable Members


		/// <summary>
		/// Each image is disposed in its own try block, so an error on one still lets the others be
		/// disposed; errors are swallowed. This also disposes the three images passed to the
		/// constructor.
		/// </summary>
		public void Dispose()
		{
			try
			{
				if(m_pushedBackground != null) ((Image)m_pushedBackground).Dispose();
			}
			catch{}
			try
			{
				if(m_hoveredBackground != null) ((Image)m_hoveredBackground).Dispose();
			}
			catch{}
			try
			{
				if(m_background != null) ((Image)m_background).Dispose();
			}
			catch{}
			try
			{
				if(m_disabledBackground != null) ((Image)m_disabledBackground).Dispose();
			}
			catch{}
		}

		#endregion
	}
}
