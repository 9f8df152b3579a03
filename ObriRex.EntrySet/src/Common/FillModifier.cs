using System.Drawing;
using System.Drawing.Drawing2D;
#if !(FRAMEWORK20)
using System.ComponentModel.Design;
#endif

namespace ObriRex.EntrySet.Common
{
	internal abstract class FillModifier
	{
		private object m_fill;
		public abstract void Draw(System.Drawing.Graphics gr, Rectangle rect);
		public abstract FillModifier CloneWithAnotherFill(object newFill);
		public FillModifier(object fill)
		{
			m_fill = fill;
		}

		public object Fill
		{
			get
			{
				return m_fill;
			}
		}
	}

	internal class RoundRectFill : FillModifier	
	{
		private int m_radius;
		public RoundRectFill(int radius, object fill):base(fill)
		{
			m_radius = radius;
		}
		public override void Draw(System.Drawing.Graphics gr, Rectangle rect)
		{
			Region previousClip = gr.Clip;
			Region roundRect = RoundRectUtils.GetInstance().GetRoundRectRegion(new Rectangle(rect.Location, rect.Size + new Size(1, 1)), m_radius);
			gr.Clip = roundRect;
			DrawUtils.DrawFillObject(gr, this.Fill, rect);
			gr.Clip = previousClip;
			roundRect.Dispose();
		}

		public override FillModifier CloneWithAnotherFill(object newFill)
		{
			return new RoundRectFill(m_radius, newFill);
		}
	}
}
