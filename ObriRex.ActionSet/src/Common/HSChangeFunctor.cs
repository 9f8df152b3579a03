using System.Drawing;

namespace ObriRex.ActionSet.Common
{
	/// <summary>
	/// Holds a hue shift and a saturation factor so they can be handed on as a ColorFunction.
	/// </summary>
	internal class HSChangeFunctor
	{
		private double m_hue;
		private double m_sat;

		public HSChangeFunctor(double hue, double sat)
		{
			m_hue = hue;
			m_sat = sat;
		}

		public Color Fn(Color c)
		{
			return DrawUtils.AlterColor(c, m_hue, m_sat);
		}
	}
}
