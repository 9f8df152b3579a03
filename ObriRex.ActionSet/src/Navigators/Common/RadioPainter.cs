/*
 * Paints a radio-button sign into a given rectangle with GDI+. The two shorter DrawSign overloads
 * supply defaults, white for the fade color and AliceBlue for the highlight color, and pass them
 * on to the full overload. The full overload draws in three layers: a background shape chosen by
 * the theme, then a dot when the state is Checked, then, for the Glass theme only, highlight
 * strokes.
 */
namespace ObriRex.ActionSet.Navigators.Common
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    [DesignTimeVisible(false), ToolboxItem(false)]
    internal class RadioPainter
    {
        /// <summary>
        /// Uses white as the fade color, which only the Glass theme's gradient reads.
        /// </summary>
        internal static void DrawSign(Graphics g, Color radioBackColor, Color radioForeColor, Color radioBorderColor, RadioButtonTheme theme, Rectangle rectSign, CheckState radioState)
        {
            DrawSign(g, radioBackColor, Color.White, radioForeColor, radioBorderColor, theme, rectSign, radioState);
        }

        /// <summary>
        /// Uses AliceBlue for the highlight strokes, which only the Glass theme draws.
        /// </summary>
        internal static void DrawSign(Graphics g, Color radioBackColor, Color radioFadeColor, Color radioForeColor, Color radioBorderColor, RadioButtonTheme theme, Rectangle rectSign, CheckState radioState)
        {
            DrawSign(g, radioBackColor, radioFadeColor, radioForeColor, radioBorderColor, theme, rectSign, radioState, Color.AliceBlue);
        }

        /// <summary>
        /// Theme values other than Default and Glass draw nothing at all. Unchecked and
        /// Indeterminate states draw no dot. Swapping the order of the layers would let the
        /// background cover the dot, or the dot cover the highlight.
        /// </summary>
        internal static void DrawSign(Graphics g, Color radioBackColor, Color radioFadeColor, Color radioForeColor, Color radioBorderColor, RadioButtonTheme theme, Rectangle rectSign, CheckState radioState, Color radioGlassEffectColor)
        {
            // Neither variable is initialized, because each branch assigns a new object before
            // using it.
            Brush brush;
            Pen pen;
            Color radioFadeColorInternal = radioFadeColor;
            Color radioBackColorInternal = radioBackColor;
            Color radioForeColorInternal = radioForeColor;
            Color radioBorderColorInternal = radioBorderColor;
            if (theme == RadioButtonTheme.Default)
            {
                brush = new SolidBrush(radioBackColorInternal);
                // The 12x12 ring is placed from the sign's center. For a 20x20 sign at the origin,
                // X and Y are 1 + 10 - 8 = 3, so the ring spans 3 to 15.
                Rectangle rect = new Rectangle(((rectSign.X + 1) + (rectSign.Width / 2)) - 8, ((rectSign.Y + 1) + (rectSign.Height / 2)) - 8, 12, 12);
                // The fill covers the whole sign, inset one pixel at the top-left and shortened by
                // 3 in width and 2 in height, so it is drawn before the ring and lies under it.
                g.FillRectangle(brush, rectSign.X + 1, rectSign.Y + 1, rectSign.Width - 3, rectSign.Height - 2);
                // Each pen and brush here is disposed as soon as its shape is drawn, and its
                // variable is cleared so the next step can assign a new one.
                brush.Dispose();
                brush = null;
                pen = new Pen(radioBorderColorInternal);
                g.DrawEllipse(pen, rect);
                pen.Dispose();
                pen = null;
            }
            else if (theme == RadioButtonTheme.Glass)
            {
                // The ring has the same top-left as the Default ring but is one pixel smaller, so
                // a 20x20 sign gives (3,3) with size 11.
                Rectangle ringRect = new Rectangle(((rectSign.X + 1) + (rectSign.Width / 2)) - 8, ((rectSign.Y + 1) + (rectSign.Height / 2)) - 8, 11, 11);
                // The gradient runs from the back color at the top-left to the fade color at the
                // bottom-right of the ring.
                brush = new LinearGradientBrush(ringRect, radioBackColorInternal, radioFadeColorInternal, LinearGradientMode.ForwardDiagonal);
                g.FillEllipse(brush, ringRect);
                brush.Dispose();
                brush = null;
                pen = new Pen(radioBorderColorInternal);
                g.DrawEllipse(pen, ringRect);
                pen.Dispose();
                pen = null;
            }
            if (radioState == CheckState.Checked)
            {
                if ((theme == RadioButtonTheme.Default) || (theme == RadioButtonTheme.Glass))
                {
                    // For a 20x20 sign the dot is at (5,5) with size 7, so it falls inside either
                    // ring.
                    Rectangle dotRect = new Rectangle(((rectSign.X + 1) + (rectSign.Width / 2)) - 6, ((rectSign.Y + 1) + (rectSign.Height / 2)) - 6, 7, 7);
                    g.FillEllipse(new SolidBrush(radioForeColorInternal), dotRect);
                }
            }
            // The highlight is drawn last so it lies over the dot. For a 20x20 sign, offsetX and offsetY
            // are 3, and the three strokes run (5,6)-(5,8), (5,7)-(7,5) and (6,5)-(8,5).
            if (theme == RadioButtonTheme.Glass)
            {
                pen = new Pen(radioGlassEffectColor, 1f);
                // These offsets move the fixed stroke pattern with the sign's size. For a 14x14
                // sign both are 0, and integer division rounds odd sizes down.
                int offsetX = (rectSign.Width / 2) - 7;
                int offsetY = (rectSign.Height / 2) - 7;
                g.DrawLine(pen, ((((rectSign.X + 2) + offsetX) - 1) + 1), ((((rectSign.Y + 3) + offsetY) - 1) + 1), ((((rectSign.X + 2) + offsetX) - 1) + 1), ((((rectSign.Y + 5) + offsetY) - 1) + 1));
                g.DrawLine(pen, ((((rectSign.X + 2) + offsetX) - 1) + 1), ((((rectSign.Y + 4) + offsetY) - 1) + 1), ((((rectSign.X + 4) + offsetX) - 1) + 1), ((((rectSign.Y + 2) + offsetY) - 1) + 1));
                g.DrawLine(pen, ((((rectSign.X + 3) + offsetX) - 1) + 1), ((((rectSign.Y + 2) + offsetY) - 1) + 1), ((((rectSign.X + 5) + offsetX) - 1) + 1), ((((rectSign.Y + 2) + offsetY) - 1) + 1));
                pen.Dispose();
                pen = null;
            }
        }
    }
}
