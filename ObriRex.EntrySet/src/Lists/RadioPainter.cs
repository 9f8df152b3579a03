/*
 * Draws a radio-button indicator into a given rectangle with GDI+. The two shorter overloads fill
 * in defaults, a white fade color and then an AliceBlue highlight color, and pass everything on to
 * the full overload. The Normal theme fills the rectangle's background and outlines a 12-pixel
 * circle. The Glass theme fills that circle with a diagonal gradient and adds a small highlight
 * stroke. A checked state adds an 8-pixel dot, and any other theme value draws nothing.
 * Antialiasing is turned on for the drawing and then set back to Default, not to the caller's
 * earlier mode.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ObriRex.EntrySet.Design;



namespace ObriRex.EntrySet.Lists
{
    [System.ComponentModel.DesignTimeVisible(false)]
    [System.ComponentModel.ToolboxItem(false)]
	internal class RadioPainter
	{
		internal static void DrawSign(Graphics g, Color radioBackColor, Color radioForeColor, Color radioBorderColor, RadioButtonTheme theme, Rectangle rectSign, CheckState radioState)
		{
		    DrawSign(g, radioBackColor, Color.White, radioForeColor, radioBorderColor, theme, rectSign, radioState);
		}
        
		internal static void DrawSign(Graphics g, Color radioBackColor, Color radioFadeColor, Color radioForeColor, Color radioBorderColor, RadioButtonTheme theme, Rectangle rectSign, CheckState radioState)
		{
		    DrawSign(g, radioBackColor, radioFadeColor, radioForeColor,radioBorderColor, theme, rectSign, radioState, Color.AliceBlue);
		}

        internal static void DrawSign(Graphics g, Color radioBackColor, Color radioFadeColor, Color radioForeColor, Color radioBorderColor, RadioButtonTheme theme, Rectangle rectSign, CheckState radioState, Color radioGlassEffectColor)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Brush b;
            Pen p;
            Color radioFade = radioFadeColor;
            Color radioCol = radioBackColor;
            Color radioDot = radioForeColor;
            Color radioBorder = radioBorderColor;

            if (theme == RadioButtonTheme.Normal)
            {
                b = new SolidBrush(radioCol);
                // The circle is centred on the rectangle. For a 16×16 rectangle at (0,0): x =
                // 0+1+8-8 = 1, y = 1, size 12, so its centre is at (7,7).
                Rectangle rectCircle = new Rectangle(rectSign.X + 1 + rectSign.Width / 2 - 8, rectSign.Y + 1 + rectSign.Height / 2 - 8, 12, 12);
                // The background is inset by one pixel on the top and left sides and stops before
                // the right and bottom edges.
                g.FillRectangle(b, rectSign.X + 1, rectSign.Y + 1, rectSign.Width - 3, rectSign.Height - 2);
                b.Dispose();
                b = null;
                p = new Pen(radioBorder);
                g.DrawEllipse(p, rectCircle);
                p.Dispose();
                p = null;
            }
            else if (theme == RadioButtonTheme.Glass)
            {
                Rectangle rectCircle = new Rectangle(rectSign.X + 1 + rectSign.Width / 2 - 8, rectSign.Y + 1 + rectSign.Height / 2 - 8, 12, 12);
                // The gradient spans the circle's bounds, running from the back color at top-left
                // to the fade color at bottom-right.
                b = new LinearGradientBrush(rectCircle, radioCol, radioFade, LinearGradientMode.ForwardDiagonal);
                g.FillEllipse(b, rectCircle);
                b.Dispose();
                b = null;
                p = new Pen(radioBorder);
                g.DrawEllipse(p, rectCircle);
                p.Dispose();
                p = null;
            }

            // Unchecked and Indeterminate states draw no dot.
            if (radioState == CheckState.Checked)
            {
                if (theme == RadioButtonTheme.Normal || theme == RadioButtonTheme.Glass)
                {
                    // It is concentric with the outer circle. For a 16×16 rectangle: x = 0+1+8-6 =
                    // 3, size 8, so its centre is also at (7,7).
                    Rectangle rectCircle = new Rectangle(rectSign.X + 1 + rectSign.Width / 2 - 6, rectSign.Y + 1 + rectSign.Height / 2 - 6, 8, 8);
                    g.FillEllipse(new SolidBrush(radioDot), rectCircle);
                }
            }

            if (theme == RadioButtonTheme.Glass)
            {
                p = new Pen(radioGlassEffectColor, 1.0f);

                // The offsets move the highlight together with the centred circle. For a 16×16
                // rectangle dx = dy = 1, so the three strokes form a small arc near the circle's
                // top-left, roughly between x 3–6 and y 3–6.
                int dx = rectSign.Width / 2 - 7;
                int dy = rectSign.Height / 2 - 7;
                g.DrawLine(p, rectSign.X + 2 + dx, rectSign.Y + 3 + dy, rectSign.X + 2 + dx, rectSign.Y + 5 + dy);
                g.DrawLine(p, rectSign.X + 2 + dx, rectSign.Y + 4 + dy, rectSign.X + 4 + dx, rectSign.Y + 2 + dy);
                g.DrawLine(p, rectSign.X + 3 + dx, rectSign.Y + 2 + dy, rectSign.X + 5 + dx, rectSign.Y + 2 + dy);

                p.Dispose();
                p = null;
            }
            g.SmoothingMode = SmoothingMode.Default;
        }
    }
}
