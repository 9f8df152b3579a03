/*
 * Wraps a fill object so it can be painted in a modified way. RoundRectFill clips the graphics to
 * a rounded rectangle, draws the fill into that clip and then restores the caller's clip.
 */
using System.Drawing;
using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI.Elements
{
	/// <summary>
	/// Base class for fills that are drawn in a modified way.
	/// </summary>
	internal abstract class FillModifier
	{	object m_fill;
		public abstract void Draw (Graphics gr, Rectangle rect);
		/// <summary>
		/// Returns a modifier with the same settings, such as the radius, that paints newFill
		/// instead.
		/// </summary>
		public abstract FillModifier CloneWithAnotherFill(object newFill);
		
		public FillModifier(object fill)
		{	m_fill=fill;
		}

		public object Fill
		{	get {return m_fill;}
		}
	}

	internal class RoundRectFill:FillModifier
	{	int m_radius;
		
		public RoundRectFill(int radius, object fill) : base(fill)
		{	m_radius=radius;
		}

		public override void Draw (Graphics gr, Rectangle rect)
		{	Region clip=gr.Clip;
			Region reg=RoundRectUtils.GetInstance().GetRoundRectRegion(new Rectangle(rect.Location, rect.Size+new Size(1, 1)), m_radius);
			gr.Clip=reg;
			DrawUtils.DrawFillObject(gr, Fill, rect);
			// The previous clip is put back before the region is disposed, so later drawing is not
			// clipped to the rounded shape.
			gr.Clip=clip;
			reg.Dispose();
		}

		public override FillModifier CloneWithAnotherFill(object newFill)
		{
			return new RoundRectFill(m_radius, newFill);
		}
	}
}
