/*
 * Paints a small check-box glyph onto a caller-supplied Graphics in one of five CheckBoxTheme
 * styles. The two shorter DrawSign overloads fill in default colors and forward to the full
 * overload. The full overload works in three passes: it draws the box background and border for
 * the theme, then the mark for Checked (a tick or a filled square) or Indeterminate (a dotted
 * hatch), and finally, for Glass only, a highlight stroke near the top-left corner. Pens, brushes
 * and the region are created for each group of strokes and disposed straight after it, while the
 * Graphics stays the caller's.
 */
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ObriRex.ActionSet.Navigators.Common
{
    /// <summary>
    /// Kept out of the designer and toolbox; the class only holds the static DrawSign overloads.
    /// </summary>
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]  
	
    internal class CheckPainter
    {
	
		
		//Paint Check Box	
		internal static void DrawSign(Graphics g, 
                                             Color checkBackColor,
                                             Color checkForeColor,            
		                             Color checkBorderColor,
		                             CheckBoxTheme theme,
		                             Rectangle rectSign,
		                             CheckState checkState)
		{
		    // Uses White as the fade color, which only the XP and Glass gradients read; the next
		    // overload then adds the glass highlight color.
		    DrawSign(g, 
		                   checkBackColor,
		                   Color.White,
		                   checkForeColor, 
		                   checkBorderColor,
		                   theme,
		                   rectSign,
		                   checkState);
		}
		
		internal static void DrawSign(Graphics g, 
                                             Color checkBackColor,
                                             Color checkFadeColor,
                                             Color checkForeColor,            
		                             Color checkBorderColor,
		                             CheckBoxTheme theme,
		                             Rectangle rectSign,
		                             CheckState checkState)
		{
		    // Supplies AliceBlue as the highlight color, which only the Glass pass at the end of
		    // the full overload draws.
		    DrawSign(g, 
		                   checkBackColor,
		                   checkFadeColor,
		                   checkForeColor, 
		                   checkBorderColor,
		                   theme,
		                   rectSign,
		                   checkState,
		                   Color.AliceBlue);
		}
		
		/// <summary>
		/// rectSign is the area given to the glyph. Flat and Glass draw a fixed 12x12 box centred
		/// in it, and the other themes use rectSign itself. With Unchecked only the box is drawn. A
		/// theme value other than the five handled here draws nothing in any pass.
		/// </summary>
		internal static void DrawSign(Graphics g, 
                                             Color checkBackColor,
                                             Color checkFadeColor,
                                             Color checkForeColor,            
		                             Color checkBorderColor,
		                             CheckBoxTheme theme,
		                             Rectangle rectSign,
		                             CheckState checkState,
		                             Color checkGlassEffectColor)
		{
		    Brush brushSign;
		    Pen penSign;
		    Color checkFadeColorInternal = checkFadeColor;
		    Color checkBackColorInternal = checkBackColor;
		    Color checkForeColorInternal = checkForeColor;
		    Color checkBorderColorInternal = checkBorderColor;
		    if(theme == CheckBoxTheme.Flat)
		    {
		        brushSign = new SolidBrush(checkBackColorInternal);
		        // Centres a fixed 12x12 box whatever the size of rectSign. For rectSign
		        // (0,0,14,14): X = 0+1+7-8 = 0 and Y = 0+7-6 = 1, giving a box at (0,1).
		        Rectangle rectCheck = new Rectangle(rectSign.X + 1 + rectSign.Width/2 - 8, 
					                                rectSign.Y + rectSign.Height/2 - 6,
					                                12,
					                                12);
		        g.FillRectangle(brushSign, rectCheck);
		        brushSign.Dispose();
		        brushSign = null;
		        penSign = new Pen(checkBorderColorInternal);
		        g.DrawRectangle(penSign,rectCheck);
		        penSign.Dispose();
		        penSign = null;
		    }
		    else if(theme == CheckBoxTheme.XP)
		    {
		        // With the default White fade, a white back color would make the gradient a single
		        // flat white, so XP swaps it for LightGray.
		        if(checkBackColorInternal == Color.White)
		        {
		            checkBackColorInternal = Color.LightGray;
		        }
		        // The gradient starts from the back color at alpha 128 (half transparent) and runs
		        // diagonally from the top-left corner to the fade color at the bottom-right.
		        brushSign = new LinearGradientBrush(rectSign, 
					                                Color.FromArgb(128,checkBackColorInternal),
					                                checkFadeColorInternal,
					                                LinearGradientMode.ForwardDiagonal);	
		        g.FillRectangle(brushSign, rectSign);	
		        brushSign.Dispose();
		        brushSign = null;					
		        penSign = new Pen(checkBorderColorInternal);
		        g.DrawRectangle(penSign, rectSign);
		        penSign.Dispose();
		        penSign = null;	
		    }
		    else if(theme == CheckBoxTheme.Classic3D)
		    {
		        brushSign = new SolidBrush(checkBackColorInternal);
		        g.FillRectangle(brushSign, rectSign);
		        brushSign.Dispose();
		        brushSign = null;
		        // The fill covers rectSign exactly, and the border rectangle is one pixel wider
		        // and taller so the sunken 3D edge wraps around that fill.
		        Rectangle rectangle = new Rectangle(rectSign.X, 
							                        rectSign.Y, 
							                        rectSign.Width + 1, 
							                        rectSign.Height + 1);
		        ControlPaint.DrawBorder3D(g, rectangle, Border3DStyle.Sunken);
		    }
		    else if(theme == CheckBoxTheme.Bold)
		    {
		        brushSign = new SolidBrush(checkBackColorInternal);
		        // The fill is inset two pixels at the top and left and shrunk by three, so it
		        // stays inside the 2-pixel border lines that sit at X+1 and X+Width. For a 13-wide
		        // box at X=0 the fill covers columns 2 to 11.
		        g.FillRectangle(brushSign, rectSign.X + 2, 
					                   rectSign.Y + 2, 
					                   rectSign.Width - 3, 
					                   rectSign.Height - 3);
		        brushSign.Dispose();
		        brushSign = null;
		        // The four lines draw the left, bottom, right and top sides, in that order, with a
		        // 2-pixel pen between X+1..X+Width and Y+1..Y+Height.
		        penSign = new Pen(checkBorderColorInternal,2);
		        g.DrawLine(penSign, rectSign.X + 1, 
					                rectSign.Y + 1, 
					                rectSign.X + 1, 
					                rectSign.Y + rectSign.Height);
		        g.DrawLine(penSign, rectSign.X + 1, 
					                rectSign.Y + rectSign.Height, 
					                rectSign.X + rectSign.Width, 
					                rectSign.Y + rectSign.Height);
		        g.DrawLine(penSign, rectSign.X + rectSign.Width, 
					                rectSign.Y + rectSign.Height, 
					                rectSign.X + rectSign.Width, 
					                rectSign.Y + 1);
		        g.DrawLine(penSign, rectSign.X + rectSign.Width, 
					                rectSign.Y + 1, 
					                rectSign.X + 1, 
					                rectSign.Y + 1);		    
		        penSign.Dispose();
		        penSign = null;
		    }
		    else if(theme == CheckBoxTheme.Glass)
		    {
		        Rectangle rectCheck = new Rectangle(rectSign.X + 1 + rectSign.Width/2 - 8, 
							                        rectSign.Y + rectSign.Height/2 - 6, 
							                        12, 
							                        12);
		        brushSign = new LinearGradientBrush(rectCheck, 
							                        checkBackColorInternal,
							                        checkFadeColorInternal,
							                        LinearGradientMode.ForwardDiagonal);
		        g.FillRectangle(brushSign, rectCheck);
		        brushSign.Dispose();
		        brushSign = null;
		        penSign = new Pen(checkBorderColorInternal);
		        g.DrawRectangle(penSign, rectCheck);
		        penSign.Dispose();
		        penSign = null;
		    }					
		    // Second pass: the mark. Each theme places its mark with its own offsets, so changing
		    // the box geometry above means changing these offsets too.
		    if(checkState == CheckState.Checked)
		    {
		        if(theme == CheckBoxTheme.Flat)
		        {
		            // The float division truncates back to int, so odd sizes round down. For
		            // 14x14, checkX=1 and checkY=2, and the tick spans X+3..X+9 and Y+4..Y+10.
		            // Each leg is three parallel one-pixel lines stacked one row apart, which
		            // gives a 3-pixel-thick tick.
		            int checkX = (int)((float)rectSign.Width / 2.0f) - 6;
		            int checkY = (int)((float)rectSign.Height / 2.0f) - 5;
		            penSign = new Pen(checkForeColorInternal,1);
		            g.DrawLine(penSign, rectSign.X + 2 + checkX, 
						                rectSign.Y + 4 + checkY, 
						                rectSign.X + 4 + checkX, 
						                rectSign.Y + 6 + checkY);
		            g.DrawLine(penSign, rectSign.X + 2 + checkX, 
						                rectSign.Y + 5 + checkY, 
						                rectSign.X + 4 + checkX, 
						                rectSign.Y + 7 + checkY);
		            g.DrawLine(penSign, rectSign.X + 2 + checkX, 
						                rectSign.Y + 6 + checkY, 
						                rectSign.X + 4 + checkX, 
						                rectSign.Y + 8 + checkY);
		            g.DrawLine(penSign, rectSign.X + 4 + checkX, 
						                rectSign.Y + 6 + checkY, 
						                rectSign.X + 8 + checkX, 
						                rectSign.Y + 2 + checkY);
		            g.DrawLine(penSign, rectSign.X + 4 + checkX, 
						                rectSign.Y + 7 + checkY, 
						                rectSign.X + 8 + checkX, 
						                rectSign.Y + 3 + checkY);
		            g.DrawLine(penSign, rectSign.X + 4 + checkX, 
						                rectSign.Y + 8 + checkY, 
						                rectSign.X + 8 + checkX, 
						                rectSign.Y + 4 + checkY);
		            penSign.Dispose();
		            penSign = null;
		        }
		        else if(theme == CheckBoxTheme.XP || theme == CheckBoxTheme.Classic3D)
		        {
		            // These offsets are fixed from the top-left of rectSign and are not centred.
		            // The tick always spans X+3..X+9 and Y+3..Y+9, so on a larger rectSign it
		            // stays in that corner.
		            penSign = new Pen(checkForeColorInternal,1);
		            g.DrawLine(penSign, rectSign.X + 3, 
						                rectSign.Y + 5, 
						                rectSign.X + 5, 
						                rectSign.Y + 7);
		            g.DrawLine(penSign, rectSign.X + 3, 
						                rectSign.Y + 6, 
						                rectSign.X + 5, 
						                rectSign.Y + 8);
		            g.DrawLine(penSign, rectSign.X + 3, 
						                rectSign.Y + 7, 
						                rectSign.X + 5, 
						                rectSign.Y + 9);
		            g.DrawLine(penSign, rectSign.X + 5, 
						                rectSign.Y + 7, 
						                rectSign.X + 9, 
						                rectSign.Y + 3);
		            g.DrawLine(penSign, rectSign.X + 5, 
						                rectSign.Y + 8, 
						                rectSign.X + 9, 
						                rectSign.Y + 4);
		            g.DrawLine(penSign, rectSign.X + 5, 
						                rectSign.Y + 9, 
						                rectSign.X + 9, 
						                rectSign.Y + 5);
		            penSign.Dispose();
		            penSign = null;
		        }
		        else if(theme == CheckBoxTheme.Glass)
		        {
		            // Same tick geometry as Flat, which suits the centred 12x12 box that Glass
		            // shares with Flat.
		            int checkX = (int)((float)rectSign.Width / 2.0f) - 6;
		            int checkY = (int)((float)rectSign.Height / 2.0f) - 5;
		            penSign = new Pen(checkForeColorInternal,1);
		            g.DrawLine(penSign, rectSign.X + 2 + checkX, 
						                rectSign.Y + 4 + checkY, 
						                rectSign.X + 4 + checkX, 
						                rectSign.Y + 6 + checkY);
		            g.DrawLine(penSign, rectSign.X + 2 + checkX, 
						                rectSign.Y + 5 + checkY, 
						                rectSign.X + 4 + checkX, 
						                rectSign.Y + 7 + checkY);
		            g.DrawLine(penSign, rectSign.X + 2 + checkX, 
						                rectSign.Y + 6 + checkY, 
						                rectSign.X + 4 + checkX, 
						                rectSign.Y + 8 + checkY);
		            g.DrawLine(penSign, rectSign.X + 4 + checkX, 
						                rectSign.Y + 6 + checkY, 
						                rectSign.X + 8 + checkX, 
						                rectSign.Y + 2 + checkY);
		            g.DrawLine(penSign, rectSign.X + 4 + checkX, 
						                rectSign.Y + 7 + checkY, 
						                rectSign.X + 8 + checkX, 
						                rectSign.Y + 3 + checkY);
		            g.DrawLine(penSign, rectSign.X + 4 + checkX, 
						                rectSign.Y + 8 + checkY, 
						                rectSign.X + 8 + checkX, 
						                rectSign.Y + 4 + checkY);
		            penSign.Dispose();
		            penSign = null;
		        }
		        else if(theme == CheckBoxTheme.Bold)
		        {
		            // The filled square starts 3 pixels in and spans Width-5 by Height-5, so its
		            // last column is X+Width-3 and its last row is Y+Height-3.
		            Rectangle rectangle = new Rectangle(rectSign.X + 3, 
						                                rectSign.Y + 3, 
						                                rectSign.Width - 5, 
						                                rectSign.Height - 5);
		            brushSign = new SolidBrush(checkForeColorInternal);
		            Region region = new Region(rectangle);
		            // The four Exclude calls each remove one pixel at a corner of the square:
		            // (X+3,Y+3), (X+3,Y+Height-3), (X+Width-3,Y+3) and (X+Width-3,Y+Height-3).
		            // This rounds the corners.
		            region.Exclude(new Rectangle(rectSign.X + 3, 
						                         rectSign.Y + 3, 
						                         1, 
						                         1));
		            region.Exclude(new Rectangle(rectSign.X + 3, 
						                         rectSign.Y + 3 + rectSign.Height - 6, 
						                         1, 
						                         1));
		            region.Exclude(new Rectangle(rectSign.X + 3 + rectSign.Width - 6, 
						                         rectSign.Y + 3, 
						                         1, 
						                         1));
		            region.Exclude(new Rectangle(rectSign.X + 3 + rectSign.Width - 6, 
						                         rectSign.Y + 3 + rectSign.Height - 6,
						                         1, 
						                         1));
		            g.FillRegion(brushSign, region);
		            region.Dispose();
		            brushSign.Dispose();
		            brushSign = null;
		            // A short white stroke from (X+4,Y+4) to (X+3,Y+3) puts a highlight at the
		            // top-left, over the corner pixel that was excluded above.
		            penSign = new Pen(Color.White);
		            g.DrawLine(penSign, rectSign.X + 4, 
						                rectSign.Y + 4, 
						                rectSign.X + 3, 
						                rectSign.Y + 3);
		            penSign.Dispose();
		            penSign = new Pen(checkForeColorInternal);
		            // The shade returned by ColorManager.SetBrightness with 0.2 draws four joined
		            // lines along the bottom and right, at fixed offsets from (X+4,Y+9) to
		            // (X+9,Y+4).
		            Color checkColor = ColorManager.SetBrightness(checkForeColorInternal, 0.2);
		            penSign.Dispose();
		            penSign = new Pen(checkColor);
		            g.DrawLine(penSign, rectSign.X + 4, 
						                rectSign.Y + 9, 
						                rectSign.X + 8, 
						                rectSign.Y + 9);
		            g.DrawLine(penSign, rectSign.X + 8, 
						                rectSign.Y + 9, 
						                rectSign.X + 8, 
						                rectSign.Y + 8);
		            g.DrawLine(penSign, rectSign.X + 8, 
						                rectSign.Y + 8, 
						                rectSign.X + 9, 
						                rectSign.Y + 8);
		            g.DrawLine(penSign, rectSign.X + 9, 
						                rectSign.Y + 8, 
						                rectSign.X + 9, 
						                rectSign.Y + 4);
		            // A second shade, from SetBrightness with 0.3, adds two short strokes just
		            // inside that edge, at (X+6..X+7,Y+8) and (X+8,Y+6..Y+7).
		            checkColor = ColorManager.SetBrightness(checkForeColorInternal , 0.3);
		            penSign.Dispose();
		            penSign = new Pen(checkColor);
		            g.DrawLine(penSign, rectSign.X + 6, 
						                rectSign.Y + 8, 
						                rectSign.X + 7, 
						                rectSign.Y + 8);
		            g.DrawLine(penSign, rectSign.X + 8, 
						                rectSign.Y + 7, 
						                rectSign.X + 8, 
						                rectSign.Y + 6);
		            penSign.Dispose();
		            penSign = null;
		        }
		    }
		    else if(checkState == CheckState.Indeterminate)
		    {
		        // The rectangle starts empty. If no theme branch below sets it, its height is
		        // zero, the row loop never runs, and nothing is drawn.
		        Rectangle rectCheck = new Rectangle();
		        if(theme == CheckBoxTheme.Flat || 
			       theme == CheckBoxTheme.Glass)
		        {
		            int checkX = (int)((float)rectSign.Width / 2.0f) - 6;
		            int checkY = (int)((float)rectSign.Height / 2.0f) - 5;
		            // The offsets match the Flat/Glass tick, so the 7x7 hatch sits where the tick
		            // would be. For 14x14 it starts at (X+3,Y+4).
		            rectCheck = new Rectangle(rectSign.X + 2 + checkX, 
							                  rectSign.Y + 2 + checkY, 
							                  7, 
							                  7);
		        }
		        else if(theme == CheckBoxTheme.Classic3D || 
				        theme == CheckBoxTheme.Bold ||
				        theme == CheckBoxTheme.XP)
		        {
		            // Fixed 7x7 hatch starting at (X+3,Y+3), the same corner as the XP/Classic3D
		            // tick.
		            rectCheck = new Rectangle(rectSign.X + 3, 
						                      rectSign.Y + 3, 
						                      7, 
						                      7);
		        }
		        penSign = new Pen(checkForeColorInternal,1);
		        // The dotted pen draws one line per row of rectCheck, 7 rows in all. Odd rows
		        // start one pixel further right, so their dots sit between the dots of the rows
		        // around them and form a checker-like hatch.
		        penSign.DashStyle = DashStyle.Dot;
		        for(int i = 0;i<rectCheck.Height; i++)
		        {
		            int mod = i%2;
		            if(mod == 0)
		            {
		                g.DrawLine(penSign, rectCheck.X, 
						                    rectCheck.Y + i, 
						                    rectCheck.X + rectCheck.Width, 
						                    rectCheck.Y + i);
		            }
		            else
		            {
		                g.DrawLine(penSign, rectCheck.X + 1, 
						                    rectCheck.Y + i, 
						                    rectCheck.X + rectCheck.Width, 
						                    rectCheck.Y + i);
		            }
		        }
		        penSign.Dispose();
		        penSign = null;
		    }
		    // Third pass, Glass only. It runs in every check state and after the mark, so the
		    // highlight is drawn over the box and the mark.
		    if(theme == CheckBoxTheme.Glass)
		    {
		        // These offsets are one pixel up and left of the tick offsets. For 14x14, checkX=0
		        // and checkY=1, and the strokes trace an arc through (X+2,Y+4), (X+4,Y+3) and
		        // (X+5,Y+3), just inside the box's top-left corner at (X,Y+1).
		        int checkX = (int)((float)rectSign.Width / 2.0f) - 7;
		        int checkY = (int)((float)rectSign.Height / 2.0f) - 6;
		        penSign = new Pen(checkGlassEffectColor,1);
		        g.DrawLine(penSign, rectSign.X + 2 + checkX, 
					                rectSign.Y + 3 + checkY, 
					                rectSign.X + 2 + checkX, 
					                rectSign.Y + 5 + checkY);
		        g.DrawLine(penSign, rectSign.X + 2 + checkX, 
					                rectSign.Y + 4 + checkY, 
					                rectSign.X + 4 + checkX, 
					                rectSign.Y + 2 + checkY);
		        g.DrawLine(penSign, rectSign.X + 3 + checkX, 
					                rectSign.Y + 2 + checkY, 
					                rectSign.X + 5 + checkX, 
					                rectSign.Y + 2 + checkY);
		        penSign.Dispose();
		        penSign = null;
		    }
		}  
    }	
}
