/*
 * Paints the background of buttons that sit side by side in a group. It clips the corner pixels
 * off the outer edges and lets the state-dependent base fill paint inside that clip. Then it draws
 * one-pixel vertical lines on each side: a dark edge where LeftEdge or RightEdge is set, otherwise
 * a light highlight or a frame-colored separator. In the Disabled state the disabled color set
 * replaces the normal one, and the caller's clip is restored at the end.
 */
using System.Drawing;
using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI.Elements
{	
	/// <summary>
	/// Adjust the frame of the background
	/// </summary>
	internal class GroupedButtonBackground:StateDependentBackground
	{	bool m_leftEdge = true;
		bool m_rightEdge = true;

		Color m_frameColor;
		Color m_lightColor;
		Color m_edgeColor;

		Color m_frameColorDisabled;
		Color m_lightColorDisabled;
		Color m_edgeColorDisabled;
		
		public GroupedButtonBackground() : base(StateDependentFillTarget.GroupedButtonFill)
		{	m_frameColor=VisualManager.Instance.GetColor(ColorTarget.ButtonGroupFrame);
			m_edgeColor = VisualManager.Instance.GetColor(ColorTarget.GroupedButtonEdge);
			// White at alpha 70 of 255 gives a semi-transparent highlight line over the fill.
			m_lightColor = Color.FromArgb(70, Color.White);
			m_frameColorDisabled = VisualManager.Instance.GetColorDisabled(ColorTarget.ButtonGroupFrame);
			m_edgeColorDisabled = VisualManager.Instance.GetColorDisabled(ColorTarget.GroupedButtonEdge);
			m_lightColorDisabled = DrawUtils.AlterColor(m_lightColor, 0, 0);

		}


		public override void Paint (Graphics gr, Rectangle rect, ControlState state)
		{	Region r = new Region(rect);
			// Excluding the single corner pixels on an outer edge keeps the fill from covering
			// those corners.
			if (LeftEdge)
			{	r.Exclude(new Rectangle(rect.Left, rect.Top, 1, 1));
				r.Exclude(new Rectangle(rect.Left, rect.Bottom-1, 1, 1));
			}
			if (RightEdge)
			{	r.Exclude(new Rectangle(rect.Right-1, rect.Top, 1, 1));
				// Rectangle.Right and Bottom lie one past the last pixel. For example, a rect at
				// x=0 with width 20 has Right=20, so its last column is 19.
				r.Exclude(new Rectangle(rect.Right-1, rect.Bottom-1, 1, 1));
			}
			Region old=gr.Clip;
			gr.Clip=r;
			
			base.Paint(gr, rect, state);

			Pen edge = new Pen(m_edgeColor);
			Pen white = new Pen(m_lightColor);
			// The default pens are disposed before the disabled ones replace them, so neither pen
			// is left undisposed.
			if (state==ControlState.Disabled)
			{
				edge.Dispose();
				white.Dispose();
				edge = new Pen(m_edgeColorDisabled);
				white = new Pen(m_lightColorDisabled);
			}
			if (LeftEdge)
			{	gr.DrawLine(edge, rect.Left, rect.Top, rect.Left, rect.Bottom-1);
				// The highlight runs one column inside the edge and is one pixel shorter at the
				// top and bottom.
				gr.DrawLine(white, rect.Left+1, rect.Top+1, rect.Left+1, rect.Bottom-2);
			}
			else
				gr.DrawLine(white, rect.Left, rect.Top+1, rect.Left, rect.Bottom-2);
			
			if (RightEdge)
				gr.DrawLine(edge, rect.Right-1, rect.Top, rect.Right-1, rect.Bottom-1);
			else
			{	Pen frame2 = new Pen(m_frameColor);
				if (state==ControlState.Disabled)
				{
					frame2.Dispose();
					frame2 = new Pen(m_frameColorDisabled);
				}
				gr.DrawLine(frame2, rect.Right-1, rect.Top+1, rect.Right-1, rect.Bottom-2);
				frame2.Dispose();
			}

			white.Dispose();
			edge.Dispose();
			
			gr.Clip=old;
		}

		public override Padding Border
		{
			get
			{
				return new Padding(1, 2, 2, 2);
			}
		}

		/// <summary>
		/// Gets or sets whether the left edge of the background will be drawn.
		/// </summary>
		public bool LeftEdge
		{
			get {return m_leftEdge;}
			set {m_leftEdge=value;}
		}

		/// <summary>
		/// Gets or sets whether the right edge of the background will be drawn.
		/// </summary>
		public bool RightEdge
		{
			get {return m_rightEdge;}
			set {m_rightEdge=value;}
		}
	}
}
