/*
 * Pairs a fill object with a way of drawing it into a rectangle. RoundRectFill clips the graphics
 * to a rounded rectangle of its radius, hands the fill to DrawUtils.DrawFillObject, and then puts
 * the previous clip back. CloneWithAnotherFill builds a modifier with the same shape and radius
 * around a different fill.
 */
using ObriRex.ScheduleSet.Calendars.Common.Common;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ObriRex.ScheduleSet.Calendars.Common.Elements
{
	internal abstract class FillModifier
	{
		public abstract void Draw(Graphics gr, Rectangle rect);
		public abstract FillModifier CloneWithAnotherFill(object newFill);
		
		private object m_fill;

		public FillModifier(object fill)
		{
			m_fill = fill;
		}

		public object Fill
		{
			get { return m_fill; }
		}

	}

	internal class RoundRectFill: FillModifier
	{
		int m_radius;
		
		public RoundRectFill(int radius, object fill) :  base(fill)
		{
			m_radius = radius;
		}
		
		public override void  Draw(Graphics gr, Rectangle rect)
		{
			// Saves the caller's clip so it can be restored after the fill is drawn.
			Region oldClip = gr.Clip;
			Region rgn = RoundRectUtils.GetInstance().GetRoundRectRegion(new Rectangle(
				rect.Location, rect.Size+new Size(1,1)), m_radius);

			gr.Clip  = rgn;

			DrawUtils.DrawFillObject(gr, this.Fill, rect);

			gr.Clip = oldClip;
			rgn.Dispose();
		}

		public override FillModifier CloneWithAnotherFill(object newFill)
		{
			return new RoundRectFill(m_radius,newFill);
		}
	}
}
