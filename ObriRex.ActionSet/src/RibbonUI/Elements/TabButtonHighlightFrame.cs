/*
 * Paints the highlight outline of a ribbon tab button as three rounded strokes (left, top and
 * right) with no bottom edge. The stroke is drawn with a brush taken from a BrushDescriptor.
 * Border reports matching fixed insets with zero at the bottom.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI.Elements
{
    internal class TabButtonHighlightFrame : Frame
    {
        public readonly BrushDescriptor Brush;

        public TabButtonHighlightFrame( BrushDescriptor brush )
        {
            Brush = brush;
        }

        public override void Draw( Graphics gr, Rectangle rect )
        {
            Rectangle r = rect;
            // Pulls the outline inside the cell. For rect (0,0,80,24) this gives (2,1,76,22), and
            // the width cut makes Right 77 and Bottom 23.
            r.Inflate( -2, -1 );
            r.Width -= 1;

            // The brush is sized to the full rect rather than the shrunken one; it and the pen are
            // disposed at the end of every call.
            Brush b = Brush.GetBrush( rect );
            Pen p = new Pen( b, 2.5f );
            p.StartCap = p.EndCap = LineCap.Round;

            // Each stroke stops one pixel short of the corners so the round caps of neighbouring
            // strokes meet instead of overlapping.
            int adj = 1;
            gr.DrawLine( p, r.Left, r.Bottom - adj, r.Left, r.Top + adj );
            gr.DrawLine( p, r.Left + adj, r.Top, r.Right - adj, r.Top );
            gr.DrawLine( p, r.Right, r.Bottom - adj, r.Right, r.Top + adj );

            p.Dispose();
            b.Dispose();
        }

        public override Padding Border
        {
            get
            {
                return new Padding( 3, 4, 4, 0 );
            }
        }
    }
}
