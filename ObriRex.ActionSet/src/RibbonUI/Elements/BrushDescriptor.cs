/*
 * Describes fills as reusable settings that build a fresh GDI+ brush for a given rectangle: a
 * solid color, a two-color linear gradient, or a gradient through several colors. Gradient brushes
 * depend on the rectangle's bounds, so a new brush is built for each fill, and whoever calls
 * GetBrush owns the brush it returns.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ObriRex.ActionSet.RibbonUI.Elements
{
	internal abstract class BrushDescriptor
	{
		public abstract Brush GetBrush(Rectangle rect);

		protected BrushDescriptor()
		{
		}
		/// <summary>
		/// Builds, uses and disposes one brush per call, so each fill creates and releases its own
		/// GDI+ object.
		/// </summary>
		public void FillRect(Graphics gr, Rectangle rect)
		{
			Brush br = GetBrush(rect);
			gr.FillRectangle(br, rect);
			br.Dispose();
		}
	}

	internal class SolidBrushDescriptor : BrushDescriptor
	{
		public readonly Color Color;

		public SolidBrushDescriptor(Color c)
		{
			Color = c;
		}

		public override Brush GetBrush(Rectangle rect)
		{
			return new SolidBrush(Color);
		}
	}

	internal class GradientBrushDescriptor : BrushDescriptor
	{
		public readonly Color First;
		public readonly Color Second;
		public readonly LinearGradientMode Mode;

		public GradientBrushDescriptor(Color first, Color second, LinearGradientMode mode)
		{
			First = first;
			Second = second;
			Mode = mode;
		}

		public override Brush GetBrush(Rectangle rect)
		{
			// A LinearGradientBrush cannot be built over a zero-width rectangle, so the first
			// color is used as a plain fill instead.
			if (rect.Width == 0)
				return new SolidBrush(First);
			// The brush area starts one pixel higher and is one pixel taller. For example, rect
			// (10,20,50,30) becomes (10,19,50,31).
			Rectangle br = new Rectangle(rect.Location - new Size(0, 1), rect.Size + new Size(0, 1));
			return new LinearGradientBrush(br, First, Second, Mode);
		}
	}

	internal class MulticolorGradientBrushDescriptor : BrushDescriptor
	{
		public readonly Color[] Colors;
		public readonly float[] Positions;
		public readonly LinearGradientMode Mode;

		public MulticolorGradientBrushDescriptor(Color[] colors, LinearGradientMode mode)
		{
			Colors = colors;
			Mode = mode;
			// Spreads the colors evenly over 0 to 1, so four colors get the positions 0, 1/3, 2/3
			// and 1. Both end values are set first, and the loop fills only the interior slots.
			int n = Colors.Length;
			Positions = new float[n];
			Positions[0] = 0.0f;
			Positions[n-1] = 1.0f;
			for (int i = 1; i < n-1; i++)
				Positions[i] = (float)i / (float)(n-1);
		}

		/// <summary>
		/// Positions are used as given. For the blend to be accepted, they need one entry per
		/// color, starting at 0 and ending at 1.
		/// </summary>
		public MulticolorGradientBrushDescriptor(Color[] colors, float[] positions, LinearGradientMode mode)
		{
			Colors = colors;
			Positions = positions;
			Mode = mode;
		}

		public override Brush GetBrush(Rectangle rect)
		{
			if (rect.Width == 0)
				return new SolidBrush(Colors[0]);
			Rectangle br = new Rectangle(rect.Location - new Size(0, 1), rect.Size + new Size(0, 1));
			int numColors = Colors.Length;
			// The two end colors given here are replaced by the InterpolationColors blend set
			// below.
			LinearGradientBrush brush = new LinearGradientBrush(br, Colors[0], Colors[numColors-1], Mode);
			ColorBlend blend = new ColorBlend(numColors);
			blend.Positions = Positions;
			blend.Colors = Colors;
			brush.InterpolationColors = blend;
			return brush;
		}

	}
}
