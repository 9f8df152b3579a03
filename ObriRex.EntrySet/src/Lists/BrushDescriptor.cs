/*
 * Describes a fill as either one color or a two-color linear gradient, and makes a matching GDI+
 * brush for a given rectangle. FillRect creates, uses and disposes that brush for one fill.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
namespace ObriRex.EntrySet.Lists {
	internal abstract class BrushDescriptor {
		public abstract Brush GetBrush( Rectangle rect );
		public void FillRect( Graphics gr, Rectangle rect ) {
			Brush b = GetBrush( rect );
			gr.FillRectangle( b, rect );
			b.Dispose();
		}
	}
	internal class SolidBrushDescriptor : BrushDescriptor {
		public readonly Color Color;
		public SolidBrushDescriptor( Color c ) {
			Color = c;
		}
		public override Brush GetBrush( Rectangle rect ) {
			return new SolidBrush( Color );
		}
	}
	internal class GradientBrushDescriptor : BrushDescriptor {
		public readonly Color First;
		public readonly Color Second;
		public readonly LinearGradientMode Mode;
		public GradientBrushDescriptor( Color first, Color second, LinearGradientMode mode ) {
			First = first;
			Second = second;
			Mode = mode;
		}
		public override Brush GetBrush( Rectangle rect ) {
			// A linear gradient brush cannot be built over a zero-width or zero-height rectangle,
			// so such an area falls back to a solid brush of the first color.
			if( rect.Width == 0 || rect.Height == 0 )
				return new SolidBrush( First );
			return new LinearGradientBrush( rect, First, Second, Mode );
		}
	}
}
