/*
 * A Background whose Paint draws nothing, leaving the given rectangle as it is.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ObriRex.EntrySet.Lists.LightGridInternal
{
  class EmptyBackground : Background
  {
    public EmptyBackground() 
    { }
    public override void Paint(System.Drawing.Graphics gr, System.Drawing.Rectangle rect, ControlState state)
    {
      
    }
  }
}
