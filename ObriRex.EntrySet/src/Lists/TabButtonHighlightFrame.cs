/*
 * Draws a highlight outline on the left, top and right of a tab button, leaving the bottom open,
 * with a 2.5-pixel round-capped pen built from the given BrushDescriptor; Border has a zero bottom
 * to match.
 */
namespace ObriRex.EntrySet.Lists {
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	internal class TabButtonHighlightFrame:Frame {
		public readonly BrushDescriptor Brush;

		public TabButtonHighlightFrame( 
			BrushDescriptor brush 
			) {
			Brush = brush;
		}

		/// <summary>
		/// The lines follow a rectangle shrunk by 2 on each side, 1 at top and bottom, and 1 more
		/// on the right, while the brush spans the full rect. For rect (0, 0, 40, 20) that gives
		/// left x 2, top y 1 and right x 37.
		/// </summary>
		public override void Draw(	Graphics gr, Rectangle rect ) {
			Rectangle r = rect;
			r.Inflate(-2,-1);
			r.Width -= 1;
			Brush brush = Brush.GetBrush(rect);
			Pen pen = new Pen(brush,2.5f);
			pen.StartCap = pen.EndCap = LineCap.Round;
			int off = 1;
			gr.DrawLine(pen,r.Left,r.Bottom-off,r.Left,r.Top+off);
			gr.DrawLine(pen,r.Left+off,r.Top,r.Right-off,r.Top);
			gr.DrawLine(pen,r.Right,r.Bottom-off,r.Right,r.Top+off);
			pen.Dispose();
			brush.Dispose();
		}

		public override Padding  Border {
			get {
				return new Padding(3,4,4,0);
			}
		}
	}
}
