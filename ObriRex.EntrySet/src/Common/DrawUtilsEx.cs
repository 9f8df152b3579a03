/*
 * Describes brushes as values that can build a GDI+ brush for a given rectangle.
 * BrushDescriptor.FillRect asks the subclass for a brush sized to the target, fills with it and
 * disposes it, so each fill creates a new brush. The subclasses give a solid color, a two-color
 * linear gradient and a gradient through several colors.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ObriRex.EntrySet.Common
{
    abstract class BrushDescriptor
    {
        public abstract Brush GetBrush(Rectangle rect);

        protected BrushDescriptor()
        {
        }

        /// <summary>
        /// The brush is made on each call because gradients depend on rect, and it is disposed
        /// after the fill.
        /// </summary>
        public void FillRect(Graphics gr, Rectangle rect)
        {
            Brush b = GetBrush(rect);
            gr.FillRectangle(b, rect);
            b.Dispose();
        }
    }

    class SolidBrushDescriptor : BrushDescriptor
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

    class GradientBrushDescriptor : BrushDescriptor
    {
        public readonly Color First, Second;
        public readonly LinearGradientMode Mode;

        public GradientBrushDescriptor(Color first, Color second, LinearGradientMode mode)
        {
            First = first;
            Second = second;
            Mode = mode;
        }

        public override Brush GetBrush(Rectangle rect)
        {
            // The gradient rectangle starts one pixel above rect and is one pixel taller, so rect
            // (0, 10, 100, 20) gives (0, 9, 100, 21).
            Rectangle r2 = new Rectangle(rect.Location - new Size(0, 1), rect.Size + new Size(0, 1));
            return new LinearGradientBrush(r2, First, Second, Mode);
        }
    }

    class MulticolorGradientBrushDescriptor : BrushDescriptor
    {
        public readonly Color[] Colors;
        public readonly float[] Positions;
        public readonly LinearGradientMode Mode;

        /// <summary>
        /// Spreads the colors evenly from 0 to 1, so three colors give positions 0, 0.5 and 1. The
        /// colors array is stored as given, not copied, and at least one color is needed.
        /// </summary>
        public MulticolorGradientBrushDescriptor(Color[] colors, LinearGradientMode mode)
        {
            Colors = colors;
            Mode = mode;
            int count = Colors.Length;
            Positions = new float[count];
            Positions[0] = 0;
            Positions[count - 1] = 1;
            for (int i = 1; i < count - 1; i++)
                Positions[i] = (float)i / (count - 1);

        }

        public MulticolorGradientBrushDescriptor(Color[] colors, float[] positions, LinearGradientMode mode)
        {
            Colors = colors;
            // The positions must match the colors in length and run from 0 to 1, as the ColorBlend
            // below expects.
            Positions = positions;
            Mode = mode;
        }

        public override Brush GetBrush(Rectangle rect)
        {
            Rectangle r2 = new Rectangle(rect.Location - new Size(0, 1), rect.Size + new Size(0, 1));
            int colorCount = Colors.Length;
            // The two end colors only seed the brush; InterpolationColors then sets the full
            // blend.
            LinearGradientBrush lgb = new LinearGradientBrush(r2, Colors[0], Colors[colorCount - 1], Mode);
            ColorBlend cb = new ColorBlend(colorCount);
            cb.Positions = Positions;
            cb.Colors = Colors;
            lgb.InterpolationColors = cb;
            return lgb;
        }
    }
}
