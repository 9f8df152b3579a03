/*
 * CheckPainter draws a checkbox glyph into a given rectangle in one of five CheckBoxTheme styles.
 * The two shorter DrawSign overloads only supply defaults, White for the fade color and then
 * AliceBlue for the glass highlight, and pass everything on to the full overload. That overload
 * works in three stages: first a background and border for the theme, then a mark for Checked
 * (tick lines, or a filled square for Bold) or a dotted hatch for Indeterminate, and last, for
 * Glass only, a small highlight stroke. Unchecked draws only the first stage. Each brush, pen and
 * region is created for a single drawing step and disposed right after it.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Draws checkbox
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    class CheckPainter
    {
        /// <summary>
        /// The fade color defaults to White; the next overload then adds the glass default.
        /// </summary>
        internal static void DrawSign(Graphics g, Color checkBackColor, Color checkForeColor, Color checkBorderColor, CheckBoxTheme theme, Rectangle rectSign, CheckState checkState)
        {
            DrawSign(g, checkBackColor, Color.White, checkForeColor, checkBorderColor, theme, rectSign, checkState);
        }
        internal static void DrawSign(Graphics g, Color checkBackColor, Color checkFadeColor, Color checkForeColor, Color checkBorderColor, CheckBoxTheme theme, Rectangle rectSign, CheckState checkState)
        {
            // AliceBlue is used as the glass highlight color when the caller gives none; it only
            // matters for the Glass theme.
            DrawSign(g, checkBackColor, checkFadeColor, checkForeColor, checkBorderColor, theme, rectSign, checkState, Color.AliceBlue);
        }
        internal static void DrawSign(Graphics g, Color checkBackColor, Color checkFadeColor, Color checkForeColor, Color checkBorderColor, CheckBoxTheme theme, Rectangle rectSign, CheckState checkState, Color checkGlassEffectColor)
        {
            System.Drawing.Brush fillBrush;
            System.Drawing.Pen outlinePen;

            Color fadeColor = checkFadeColor;
            Color backColor = checkBackColor;
            Color foreColor = checkForeColor;
            Color borderColor = checkBorderColor;

            // Flat and Glass draw a fixed 12x12 box roughly centred in rectSign, while the other
            // themes fill rectSign itself. For example, rectSign (0,0,20,16) gives X = 0+1+10-8 =
            // 3 and Y = 0+8-6 = 2, so the box is (3,2,12,12).
            if (theme == CheckBoxTheme.Flat)
            {
                fillBrush = new System.Drawing.SolidBrush(backColor);

                Rectangle rect = new Rectangle(rectSign.X + 1 + rectSign.Width / 2 - 8, rectSign.Y + rectSign.Height / 2 - 6, 12, 12);
                
                g.FillRectangle(fillBrush, rect);
                fillBrush.Dispose();
                fillBrush = null;

                outlinePen = new Pen(borderColor);
                g.DrawRectangle(outlinePen, rect);
                outlinePen.Dispose();
                outlinePen = null;
            }
            else if (theme == CheckBoxTheme.XP)
            {
                // A White back color is replaced with LightGray before use. The gradient then runs
                // diagonally from that color at alpha 128 to the fade color across rectSign.
                if (backColor == Color.White)
                {
                    backColor = Color.LightGray;
                }
                fillBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rectSign, Color.FromArgb(128, (backColor)), fadeColor, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
                g.FillRectangle(fillBrush, rectSign);
                fillBrush.Dispose();
                fillBrush = null;

                outlinePen = new Pen(borderColor);
                g.DrawRectangle(outlinePen, rectSign);
                outlinePen.Dispose();
                outlinePen = null;

            }
            else if (theme == CheckBoxTheme.Classic3D)
            {
                fillBrush = new System.Drawing.SolidBrush(backColor);
                g.FillRectangle(fillBrush, rectSign);
                fillBrush.Dispose();
                fillBrush = null;

                // DrawRectangle covers Width+1 by Height+1 pixels, so growing the rectangle by one
                // makes the sunken 3D border span the same outer area as the outlines of the other
                // themes.
                Rectangle rect = new Rectangle(rectSign.X, rectSign.Y, rectSign.Width + 1, rectSign.Height + 1);
                ControlPaint.DrawBorder3D(g, rect, Border3DStyle.Sunken);
            }
            else if (theme == CheckBoxTheme.Bold)
            {
                // The fill is inset by 2 on the top-left and ends at X+Width-1 and Y+Height-1.
                // This leaves room for the 2-pixel-wide frame lines that follow, which are drawn
                // along X+1, Y+1, X+Width and Y+Height.
                fillBrush = new System.Drawing.SolidBrush(backColor);
                g.FillRectangle(fillBrush, rectSign.X + 2, rectSign.Y + 2, rectSign.Width - 3, rectSign.Height - 3);
                fillBrush.Dispose();
                fillBrush = null;
                
                outlinePen = new Pen(borderColor,2);

                g.DrawLine(outlinePen, rectSign.X + 1, rectSign.Y + 1, rectSign.X + 1, rectSign.Y + rectSign.Height);
                g.DrawLine(outlinePen, rectSign.X + 1, rectSign.Y + rectSign.Height, rectSign.X + rectSign.Width, rectSign.Y + rectSign.Height);
                g.DrawLine(outlinePen, rectSign.X + rectSign.Width, rectSign.Y + rectSign.Height, rectSign.X + rectSign.Width, rectSign.Y + 1);
                g.DrawLine(outlinePen, rectSign.X + rectSign.Width, rectSign.Y + 1, rectSign.X + 1, rectSign.Y + 1);
                
                outlinePen.Dispose();
                outlinePen = null;
            }
            else if (theme == CheckBoxTheme.Glass)
            {
                Rectangle rect = new Rectangle(rectSign.X + 1 + rectSign.Width / 2 - 8, rectSign.Y + rectSign.Height / 2 - 6, 12, 12);
                fillBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, backColor, fadeColor, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
                g.FillRectangle(fillBrush, rect);
                fillBrush.Dispose();
                fillBrush = null;
                outlinePen = new Pen(borderColor);
                g.DrawRectangle(outlinePen, rect);
                outlinePen.Dispose();
                outlinePen = null;
            }

            // Every tick is six 1-pixel lines: three parallel lines for the short down stroke and
            // three for the long up stroke, which together give a stroke 3 pixels thick.
            if (checkState == CheckState.Checked)
            {
                if(theme == CheckBoxTheme.Flat)
                {
                    // addX and addY shift the tick so it sits in the centred box. For rectSign
                    // Width 20 and Height 16, addX = 4 and addY = 3, so the tick spans X+6 to X+12
                    // and Y+5 to Y+11.
                    int addX = rectSign.Width / 2 - 6;
                    int addY = rectSign.Height / 2 - 5;
                    outlinePen = new Pen(foreColor, 1);
                    g.DrawLine(outlinePen, rectSign.X + 2 + addX, rectSign.Y + 4 + addY, rectSign.X + 4 + addX, rectSign.Y + 6 + addY);
                    g.DrawLine(outlinePen, rectSign.X + 2 + addX, rectSign.Y + 5 + addY, rectSign.X + 4 + addX, rectSign.Y + 7 + addY);
                    g.DrawLine(outlinePen, rectSign.X + 2 + addX, rectSign.Y + 6 + addY, rectSign.X + 4 + addX, rectSign.Y + 8 + addY);
                    g.DrawLine(outlinePen, rectSign.X + 4 + addX, rectSign.Y + 6 + addY, rectSign.X + 8 + addX, rectSign.Y + 2 + addY);
                    g.DrawLine(outlinePen, rectSign.X + 4 + addX, rectSign.Y + 7 + addY, rectSign.X + 8 + addX, rectSign.Y + 3 + addY);
                    g.DrawLine(outlinePen, rectSign.X + 4 + addX, rectSign.Y + 8 + addY, rectSign.X + 8 + addX, rectSign.Y + 4 + addY);
                
                    outlinePen.Dispose();
                    outlinePen = null;
                }
                else if(theme== CheckBoxTheme.XP || theme == CheckBoxTheme.Classic3D)
                {
                    // XP and Classic3D place the tick at fixed offsets from the top-left corner of
                    // rectSign, spanning X+3 to X+9 and Y+3 to Y+9, with no centring. It therefore
                    // lines up only when rectSign is about 12 pixels square.
                    outlinePen = new Pen(foreColor, 1);
                    g.DrawLine(outlinePen, rectSign.X + 3, rectSign.Y + 5, rectSign.X + 5, rectSign.Y + 7);
                    g.DrawLine(outlinePen, rectSign.X + 3, rectSign.Y + 6, rectSign.X + 5, rectSign.Y + 8);
                    g.DrawLine(outlinePen, rectSign.X + 3, rectSign.Y + 7, rectSign.X + 5, rectSign.Y + 9);
                    g.DrawLine(outlinePen, rectSign.X + 5, rectSign.Y + 7, rectSign.X + 9, rectSign.Y + 3);
                    g.DrawLine(outlinePen, rectSign.X + 5, rectSign.Y + 8, rectSign.X + 9, rectSign.Y + 4);
                    g.DrawLine(outlinePen, rectSign.X + 5, rectSign.Y + 9, rectSign.X + 9, rectSign.Y + 5);
                
                    outlinePen.Dispose();
                    outlinePen = null;
                }
                else if (theme == CheckBoxTheme.Glass)
                {
                    int addX = rectSign.Width / 2 - 6;
                    int addY = rectSign.Height / 2 - 5;
                    outlinePen = new Pen(foreColor, 1);
                    g.DrawLine(outlinePen, rectSign.X + 2 + addX, rectSign.Y + 4 + addY, rectSign.X + 4 + addX, rectSign.Y + 6 + addY);
                    g.DrawLine(outlinePen, rectSign.X + 2 + addX, rectSign.Y + 5 + addY, rectSign.X + 4 + addX, rectSign.Y + 7 + addY);
                    g.DrawLine(outlinePen, rectSign.X + 2 + addX, rectSign.Y + 6 + addY, rectSign.X + 4 + addX, rectSign.Y + 8 + addY);
                    g.DrawLine(outlinePen, rectSign.X + 4 + addX, rectSign.Y + 6 + addY, rectSign.X + 8 + addX, rectSign.Y + 2 + addY);
                    g.DrawLine(outlinePen, rectSign.X + 4 + addX, rectSign.Y + 7 + addY, rectSign.X + 8 + addX, rectSign.Y + 3 + addY);
                    g.DrawLine(outlinePen, rectSign.X + 4 + addX, rectSign.Y + 8 + addY, rectSign.X + 8 + addX, rectSign.Y + 4 + addY);
                    outlinePen.Dispose();
                    outlinePen = null;
                }
                else if (theme == CheckBoxTheme.Bold)
                {
                    // Bold marks Checked with a filled square inset by 3 pixels, with its four
                    // corner pixels cut out through a region. For a 13x13 rectSign the square is
                    // 8x8, and the offset Width-6 = 7 hits its last column exactly.
                    Rectangle rect = new Rectangle(rectSign.X + 3, rectSign.Y + 3, rectSign.Width - 5, rectSign.Height - 5);
                    fillBrush = new System.Drawing.SolidBrush(foreColor);
                    Region reg = new Region(rect);
                    reg.Exclude(new Rectangle(rectSign.X + 3, rectSign.Y + 3, 1, 1));
                    reg.Exclude(new Rectangle(rectSign.X + 3, rectSign.Y + 3 + rectSign.Height - 6, 1, 1));
                    reg.Exclude(new Rectangle(rectSign.X + 3 + rectSign.Width - 6, rectSign.Y + 3, 1, 1));
                    reg.Exclude(new Rectangle(rectSign.X + 3 + rectSign.Width - 6, rectSign.Y + 3 + rectSign.Height - 6, 1, 1));
                    g.FillRegion(fillBrush, reg);
                    fillBrush.Dispose();
                    fillBrush = null;
                    reg.Dispose();
                    // A single short White line brightens the top-left corner of the square. Two
                    // shades derived from the fore color with ColorManager.SetBrightness, at 0.2
                    // and then 0.3, then trace fixed pixels along its lower-right edges.
                    outlinePen = new Pen(Color.White);
                    g.DrawLine(outlinePen, rectSign.X + 4, rectSign.Y + 4, rectSign.X + 3, rectSign.Y + 3);
                    outlinePen.Dispose();
                    Color col = ColorManager.SetBrightness(foreColor, .2);
                    outlinePen = new Pen(col);
                    g.DrawLine(outlinePen, rectSign.X + 4, rectSign.Y + 9, rectSign.X + 8, rectSign.Y + 9);
                    g.DrawLine(outlinePen, rectSign.X + 8, rectSign.Y + 9, rectSign.X + 8, rectSign.Y + 8);
                    g.DrawLine(outlinePen, rectSign.X + 8, rectSign.Y + 8, rectSign.X + 9, rectSign.Y + 8);
                    g.DrawLine(outlinePen, rectSign.X + 9, rectSign.Y + 8, rectSign.X + 9, rectSign.Y + 4);
                    outlinePen.Dispose();
                    col = ColorManager.SetBrightness(foreColor, .3);
                    outlinePen = new Pen(col);
                    g.DrawLine(outlinePen, rectSign.X + 6, rectSign.Y + 8, rectSign.X + 7, rectSign.Y + 8);
                    g.DrawLine(outlinePen, rectSign.X + 8, rectSign.Y + 7, rectSign.X + 8, rectSign.Y + 6);
                    outlinePen.Dispose();
                    outlinePen = null;
                }
            }
            else if (checkState == CheckState.Indeterminate)
            {
                // The Indeterminate mark is a 7x7 area. Flat and Glass centre it with the same
                // offsets as the tick, while the other three themes place it at X+3, Y+3. If the
                // theme matches none of the five, the rectangle stays empty and the loop draws
                // nothing.
                Rectangle rect = new Rectangle();
                if (theme == CheckBoxTheme.Flat || theme == CheckBoxTheme.Glass)
                {
                    int addX = rectSign.Width / 2 - 6;
                    int addY = rectSign.Height / 2 - 5;
                    rect = new Rectangle(rectSign.X + 2 + addX, rectSign.Y + 2 + addY, 7, 7);
                }
                else if (theme == CheckBoxTheme.Classic3D || theme == CheckBoxTheme.Bold || theme == CheckBoxTheme.XP)
                {
                    rect = new Rectangle(rectSign.X + 3, rectSign.Y + 3, 7, 7);
                }

                outlinePen = new Pen(foreColor, 1);
                outlinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                // Each row is drawn with a dotted pen, and odd rows start one pixel further right.
                // This staggers the dots into a checkerboard-like fill: row 0 starts at rect.X and
                // row 1 at rect.X+1.
                for (int h = 0; h < rect.Height; h++)
                {
                    int modul = h % 2;
                    if (modul == 0)
                    {
                        g.DrawLine(outlinePen, rect.X, rect.Y + h, rect.X + rect.Width, rect.Y + h);
                    }
                    else
                    {
                        g.DrawLine(outlinePen, rect.X + 1, rect.Y + h, rect.X + rect.Width, rect.Y + h);
                    }
                }
                outlinePen.Dispose();
                outlinePen = null;
            }

            // The Glass highlight is drawn last, on top of any mark, using checkGlassEffectColor.
            // Its offsets use 7 and 6 instead of 6 and 5. For rectSign (0,0,20,16), addX = 3 and
            // addY = 2, so the three strokes cover X+5 to X+8 and Y+4 to Y+7, inside the top-left
            // corner of the 12x12 box at (3,2).
            if (theme == CheckBoxTheme.Glass)
            {
                outlinePen = new Pen(checkGlassEffectColor, 1);
                int addX = rectSign.Width / 2 - 7;
                int addY = rectSign.Height / 2 - 6;
                g.DrawLine(outlinePen, rectSign.X + 2 + addX, rectSign.Y + 3 + addY, rectSign.X + 2 + addX, rectSign.Y + 5 + addY);
                g.DrawLine(outlinePen, rectSign.X + 2 + addX, rectSign.Y + 4 + addY, rectSign.X + 4 + addX, rectSign.Y + 2 + addY);
                g.DrawLine(outlinePen, rectSign.X + 3 + addX, rectSign.Y + 2 + addY, rectSign.X + 5 + addX, rectSign.Y + 2 + addY);

                outlinePen.Dispose();
                outlinePen = null;
            }
        }
    }
}
