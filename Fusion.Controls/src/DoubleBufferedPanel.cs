/*
 * A Panel that paints everything itself in WM_PAINT through an off-screen buffer, which cuts
 * flicker on redraw.
 */
using System.Windows.Forms;

namespace Fusion.Controls
{
    public class DoubleBufferedPanel : Panel
    {
        public DoubleBufferedPanel() : base()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
        }
    }
}
