/*
 * A Background whose Paint draws nothing, leaving the given rectangle untouched for every control
 * state.
 */
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Drawing.Design;
using ObriRex.EntrySet.Lists;

namespace ObriRex.EntrySet.Common
{
	internal class EmptyBackground : Background
	{
		public EmptyBackground()
		{
		}

		public override void Paint(Graphics gr, Rectangle rect, ControlState state)
		{
		}
	}
}
