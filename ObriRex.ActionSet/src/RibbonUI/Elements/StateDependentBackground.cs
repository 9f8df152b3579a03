/*
 * Draws a background whose fill is chosen by control state from a StateDependentFill, using a
 * separate disabled fill set when one exists.
 */
using System.Drawing;
using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI.Elements
{	internal class StateDependentBackground:Background
	{	StateDependentFill m_fill;
		StateDependentFill m_fillDisabled;

		public StateDependentBackground(StateDependentFillTarget fillTarget) : base()
		{	m_fill = VisualManager.Instance.GetStateDependentFill(fillTarget);
			m_fillDisabled = VisualManager.Instance.GetStateDependentFillDisabled(fillTarget);
		}

		/// <summary>
		/// No disabled set is kept here, so the Disabled state is looked up in m_fill like any
		/// other state.
		/// </summary>
		public StateDependentBackground(StateDependentFill fill) : base()
		{	m_fill = fill;
			m_fillDisabled = null;
		}

		/// <summary>
		/// When Disabled, the Default entry of the disabled set is used. If m_fill has no entry for
		/// a combined state, the Pressed flag is cleared and the remaining state is looked up.
		/// </summary>
		public override void Paint(System.Drawing.Graphics gr, System.Drawing.Rectangle rect, ControlState state)
		{	if (state==ControlState.Disabled && m_fillDisabled!=null)
				DrawUtils.DrawFillObject(gr, m_fillDisabled[ControlState.Default], rect);
			else if (m_fill.ContainsState(state))
					 DrawUtils.DrawFillObject(gr, m_fill[state], rect);
				   else
				     DrawUtils.DrawFillObject(gr, m_fill[state & ~ControlState.Pressed], rect);
		}
	}
}
