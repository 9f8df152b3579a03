/*
 * Paints a filled, optionally bordered area onto a caller-supplied Graphics in one of four
 * outlines: chamfered corners, a plain rectangle, pixel-stepped rounded corners, or corners
 * clipped by one or two pixels. PaintRectangle picks the outline painter from the Shape value.
 * Each painter then chooses brushes from the FillStyle and a pen from the BorderStyle, and fills
 * before stroking so the border lies on top. The Glassy and WinXP/VerticalFading3 styles split the
 * area at height / 2 and give each half its own vertical gradient. Pens and brushes are created
 * and disposed within each call and no state is kept between calls, while the two extra
 * PaintRectangle overloads and the colour helpers only convert their arguments and forward them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet
{
	/// <summary>
	/// Every member is static, so the class is used only through calls such as
	/// AreaPainter.PaintRectangle(...). The two designer attributes keep it off the toolbox and the
	/// design surface.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[Serializable]
	internal class AreaPainter : Object
	{
		/// <summary>
		/// Dispatches on shape to one outline painter, passing the same values with graphics moved
		/// to the last parameter. A Shape value other than the four tested here paints nothing. The
		/// caller keeps ownership of graphics. The painters change its SmoothingMode only around
		/// single calls and put the previous mode back.
		/// </summary>
		public static void PaintRectangle(Graphics graphics, int x, int y, 
			int width, int height, Shape shape, FillStyle fillStyle, 
			Color backColor, Color fadeColor, 
			BorderStyle borderStyle, Color borderColor) 
		{
			if (shape == Shape.Chamfered)
				OnPaintBackgroundChamfered(
					x, 
					y, 
					width, 
					height, 
					fillStyle, 
					backColor,
					fadeColor,
					borderStyle,
					borderColor, 
					graphics);
			else if (shape == Shape.Classic)
				OnPaintBackgroundClassic(
					x, 
					y, 
					width, 
					height, 
					fillStyle, 
					backColor,
					fadeColor,
					borderStyle,
					borderColor, 
					graphics);
			else if (shape == Shape.Rounded)
				OnPaintBackgroundRounded(
					x, 
					y, 
					width, 
					height, 
					fillStyle, 
					backColor,
					fadeColor,
					borderStyle,
					borderColor, 
					graphics);			
			else if (shape == Shape.RoundedOffice2006)
				OnPaintBackgroundRoundedOffice2006(
					x, 
					y, 
					width, 
					height, 
					fillStyle, 
					backColor,
					fadeColor,
					borderStyle,
					borderColor, 
					graphics);
		}

		/// <summary>
		/// Chamfered outline: each corner is cut by a 45-degree line that spans 4 pixels on each
		/// axis. Glassy and WinXP/VerticalFading3 fills return from inside their own blocks. Every
		/// other FillStyle falls through to the last block, which fills with one brush and strokes
		/// the border there.
		/// </summary>
		private static void OnPaintBackgroundChamfered(int x, int y, 
												int width, int height, 
												FillStyle fillStyle, 
												Color backColor, 
												Color fadeColor,
												BorderStyle borderStyle,
												Color borderColor, 
												Graphics graphics)
		{
			// A zero size is replaced by 4, so the smallest call still yields a non-empty shape.
			// Negative sizes pass through unchanged.
			if (height == 0)
				height = 4;

			if (width == 0)
				width = 4;

			// mBrush is only used by the single-brush fills in the final else block. The gradient
			// blocks use their own local brushes.
			Brush mBrush;

			// Glassy paints three layers in order: a gradient over the top half, a gradient over
			// the bottom half, and then a translucent highlight laid over the bottom half.
			if (fillStyle == FillStyle.Glassy) 
			{
				// Shrinking width by one makes x + width, the right edge used by the paths below,
				// equal to x + W - 1 for an incoming W. The single-brush paths further down reach
				// the same column with x + width - 1. With W = 100, the right edge is x + 99
				// either way.
				width -= 1;

				// The three border branches repeat the same fills, and only the stroke after them
				// differs. A border style other than Dotted or Solid, Thick included, gets no
				// border with this fill.
				if (borderStyle == BorderStyle.Dotted)
				{
					Brush mBrushBackTop = null;
					Brush mBrushBackBottom = null;
					Brush mBrushForeTop = null;

					// The top gradient runs from fadeColor at its top to backColor at its bottom.
					// Its rectangle starts one pixel above and left of the area and is 4 pixels
					// taller than the half. With height 40 it spans y - 1 to y + 23, so the
					// painted half, y to y + 20, lies inside it.
					mBrushBackTop= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height / 2 + 4), 
						fadeColor, 
						backColor,
						LinearGradientMode.Vertical);

					// The bottom gradient reverses the colours, from backColor to fadeColor, and
					// starts 2 pixels above the midline. The two halves therefore meet in
					// backColor near y + height / 2, and both edges of the area end in fadeColor.
					mBrushBackBottom= new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						backColor, 
						fadeColor,
						LinearGradientMode.Vertical);

					// Highlight brush: both end colours come from ColorManager.ModifyBrightness
					// applied to backColor with factors .15 and 1.4. They are then given alpha 50
					// and 10 out of 255, so the gradient underneath stays visible through it.
					mBrushForeTop = new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						Color.FromArgb(50, ColorManager.ModifyBrightness(backColor, .15)), 
						Color.FromArgb(10, ColorManager.ModifyBrightness(backColor, 1.4)),
						LinearGradientMode.Vertical);

					// Blend factors give the share of the end colour at each position. Here the
					// mix is 40 percent of the way to the end colour at the gradient's midpoint
					// and 55 percent at 0.55, and it then runs linearly to full. At position 0.775
					// the factor lies midway between .55 and 1, about .775.
					Blend blend = new Blend();
					blend.Factors = new float[]{0f, .4f, .55f, 1f};
					blend.Positions = new float[]{0f, .5f, .55f, 1f};
					((LinearGradientBrush)mBrushForeTop).Blend = blend;

					// Top-half polygon for x = y = 0, width 99 after the decrement and height 40:
					// (0,4) to (4,0), (95,0) to (99,4), then down to (99,20) and back to (0,20).
					// Consecutive AddLine calls in one figure are joined automatically, so each
					// call adds one cut corner plus the straight run leading to it.
					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + 4, x + 4, y);
					path.AddLine(x + width - 4, y, x + width, y + 4);
					path.AddLine(x + width, y + height/2, x, y + height/2);
					path.CloseFigure();
					Region region = new Region(path);

					// Filling through a Region built from the path limits the gradient to the
					// chamfered top half.
					graphics.FillRegion(mBrushBackTop, region);

					// Bottom-half polygon: it starts on the midline and ends with the lower
					// chamfers, reaching y + height at the bottom. With an odd height of 41 the
					// midline is y + 20 (integer division), so the bottom half is one pixel taller
					// than the top.
					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + height / 2, x + width, y + height / 2);
					path.AddLine(x + width, y + height - 4, x + width - 4, y + height);
					path.AddLine(x + 4, y + height, x, y + height - 4);
					path.CloseFigure();
					region = new Region(path);

					graphics.FillRegion(mBrushBackBottom, region);
					// The highlight is a plain rectangle inset 1 pixel on the left and right and 3
					// pixels from the bottom, which keeps it clear of the chamfers. With height 40
					// it covers y + 20 to y + 37.
					graphics.FillRectangle(mBrushForeTop, 
						x + 1, 
						y + height / 2, 
						width - 2, 
						height / 2 - 3);

					// The brushes are released once filling is done, because the border below
					// needs only a pen.
					mBrushBackTop.Dispose();
					mBrushBackBottom.Dispose();
					mBrushForeTop.Dispose();
					
					// The whole outline, both halves joined, is the path stroked as the border.
					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + 4, x + 4, y);
					path.AddLine(x + width - 4, y, x + width, y + 4);
					path.AddLine(x + width, y + height - 4, x + width - 4, y + height);
					path.AddLine(x + 4, y + height, x, y + height - 4);
					path.CloseFigure();
					region = new Region(path);
					
					Pen pen = new Pen(borderColor);
					// DashStyle.Dot strokes the path as alternating dots and gaps one pen-width
					// long. Smoothing is left as the caller set it.
					pen.DashStyle = DashStyle.Dot;
					graphics.DrawPath(pen, path);		
					pen.Dispose();
				}
				else if (borderStyle == BorderStyle.Solid) 
				{
					// Solid border: the fills are identical to the Dotted branch, and only the
					// final stroke differs.
					Brush mBrushBackTop = null;
					Brush mBrushBackBottom = null;
					Brush mBrushForeTop = null;

					mBrushBackTop= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height / 2 + 4), 
						fadeColor, 
						backColor,
						LinearGradientMode.Vertical);

					mBrushBackBottom= new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						backColor, 
						fadeColor,
						LinearGradientMode.Vertical);

					mBrushForeTop = new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						Color.FromArgb(50, ColorManager.ModifyBrightness(backColor, .15)), 
						Color.FromArgb(10, ColorManager.ModifyBrightness(backColor, 1.4)),
						LinearGradientMode.Vertical);

					Blend blend = new Blend();
					blend.Factors = new float[]{0f, .4f, .55f, 1f};
					blend.Positions = new float[]{0f, .5f, .55f, 1f};
					((LinearGradientBrush)mBrushForeTop).Blend = blend;

					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + 4, x + 4, y);
					path.AddLine(x + width - 4, y, x + width, y + 4);
					path.AddLine(x + width, y + height/2, x, y + height/2);
					path.CloseFigure();
					Region region = new Region(path);

					graphics.FillRegion(mBrushBackTop, region);

					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + height / 2, x + width, y + height / 2);
					path.AddLine(x + width, y + height - 4, x + width - 4, y + height);
					path.AddLine(x + 4, y + height, x, y + height - 4);
					path.CloseFigure();
					region = new Region(path);

					graphics.FillRegion(mBrushBackBottom, region);
					graphics.FillRectangle(mBrushForeTop, 
						x + 1, 
						y + height / 2, 
						width - 2, 
						height / 2 - 3);

					mBrushBackTop.Dispose();
					mBrushBackBottom.Dispose();
					mBrushForeTop.Dispose();
					
					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + 4, x + 4, y);
					path.AddLine(x + width - 4, y, x + width, y + 4);
					path.AddLine(x + width, y + height - 4, x + width - 4, y + height);
					path.AddLine(x + 4, y + height, x, y + height - 4);
					path.CloseFigure();
					region = new Region(path);

					Pen pen = new Pen(borderColor);

					// The Solid border is drawn with HighQuality smoothing. The caller's mode is
					// saved first and restored straight after, so later painting on the same
					// Graphics is unaffected.
					SmoothingMode prevSmoothingMode = graphics.SmoothingMode;
					graphics.SmoothingMode = SmoothingMode.HighQuality;
					graphics.DrawPath(pen, path);		
					graphics.SmoothingMode = prevSmoothingMode;
					pen.Dispose();

				}

				else 				
				{	
					// No border is drawn here: the same three layers are painted and nothing is
					// stroked. This branch covers BorderStyle.None and BorderStyle.Thick for this
					// fill.
					Brush mBrushBackTop = null;
					Brush mBrushBackBottom = null;
					Brush mBrushForeTop = null;

					mBrushBackTop= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height / 2 + 4), 
						fadeColor, 
						backColor,
						LinearGradientMode.Vertical);

					mBrushBackBottom= new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						backColor, 
						fadeColor,
						LinearGradientMode.Vertical);

					mBrushForeTop = new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						Color.FromArgb(50, ColorManager.ModifyBrightness(backColor, .15)), 
						Color.FromArgb(10, ColorManager.ModifyBrightness(backColor, 1.4)),
						LinearGradientMode.Vertical);

					Blend blend = new Blend();
					blend.Factors = new float[]{0f, .4f, .55f, 1f};
					blend.Positions = new float[]{0f, .5f, .55f, 1f};
					((LinearGradientBrush)mBrushForeTop).Blend = blend;

					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + 4, x + 4, y);
					path.AddLine(x + width - 4, y, x + width, y + 4);
					path.AddLine(x + width, y + height/2, x, y + height/2);
					path.CloseFigure();
					Region region = new Region(path);

					graphics.FillRegion(mBrushBackTop, region);

					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + height / 2, x + width, y + height / 2);
					path.AddLine(x + width, y + height - 4, x + width - 4, y + height);
					path.AddLine(x + 4, y + height, x, y + height - 4);
					path.CloseFigure();
					region = new Region(path);

					graphics.FillRegion(mBrushBackBottom, region);
					graphics.FillRectangle(mBrushForeTop, 
						x + 1, 
						y + height / 2, 
						width - 2, 
						height / 2 - 3);

					mBrushBackTop.Dispose();
					mBrushBackBottom.Dispose();
					mBrushForeTop.Dispose();
				}

				// Returning here keeps the single-brush block below from painting over the
				// gradient layers.
				return;
			}
			else if (fillStyle == FillStyle.WinXP || fillStyle == FillStyle.VerticalFading3) 
			{
				// Same right-edge adjustment as for Glassy: the outline ends at the incoming x +
				// width - 1.
				width -= 1;

				if (borderStyle == BorderStyle.Dotted)
				{
					Brush mBrushBackTop = null;
					Brush mBrushBackBottom = null;

					// Same top-half gradient as in Glassy, running from fadeColor down to
					// backColor over a rectangle slightly larger than the half.
					mBrushBackTop= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height / 2 + 4), 
						fadeColor, 
						backColor,
						LinearGradientMode.Vertical);

					mBrushBackBottom= new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						backColor, 
						fadeColor,
						LinearGradientMode.Vertical);

					// Same chamfered top-half polygon as in Glassy. Only the brushes that follow
					// differ.
					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + 4, x + 4, y);
					path.AddLine(x + width - 4, y, x + width, y + 4);
					path.AddLine(x + width, y + height/2, x, y + height/2);
					path.CloseFigure();
					Region region = new Region(path);

						graphics.FillRegion(mBrushBackTop, region);

					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + height / 2, x + width, y + height / 2);
					path.AddLine(x + width, y + height - 4, x + width - 4, y + height);
					path.AddLine(x + 4, y + height, x, y + height - 4);
					path.CloseFigure();
					region = new Region(path);

					graphics.FillRegion(mBrushBackBottom, region);
					

					// Both gradient brushes are disposed before the border path is built, since
					// the stroke needs only a pen.
					mBrushBackTop.Dispose();
					mBrushBackBottom.Dispose();
					
					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + 4, x + 4, y);
					path.AddLine(x + width - 4, y, x + width, y + 4);
					path.AddLine(x + width, y + height - 4, x + width - 4, y + height);
					path.AddLine(x + 4, y + height, x, y + height - 4);
					path.CloseFigure();
					region = new Region(path);
					
					// The dotted stroke is drawn in the caller's current smoothing mode.
					Pen pen = new Pen(borderColor);
					pen.DashStyle = DashStyle.Dot;
					graphics.DrawPath(pen, path);		
					pen.Dispose();
				}
				else if (borderStyle == BorderStyle.Solid) 
				{
					Brush mBrushBackTop = null;
					Brush mBrushBackBottom = null;

					mBrushBackTop= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height / 2 + 4), 
						fadeColor, 
						backColor,
						LinearGradientMode.Vertical);

					mBrushBackBottom= new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						backColor, 
						fadeColor,
						LinearGradientMode.Vertical);

					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + 4, x + 4, y);
					path.AddLine(x + width - 4, y, x + width, y + 4);
					path.AddLine(x + width, y + height/2, x, y + height/2);
					path.CloseFigure();
					Region region = new Region(path);

					graphics.FillRegion(mBrushBackTop, region);

					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + height / 2, x + width, y + height / 2);
					path.AddLine(x + width, y + height - 4, x + width - 4, y + height);
					path.AddLine(x + 4, y + height, x, y + height - 4);
					path.CloseFigure();
					region = new Region(path);

					graphics.FillRegion(mBrushBackBottom, region);
					
					mBrushBackTop.Dispose();
					mBrushBackBottom.Dispose();
					
					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + 4, x + 4, y);
					path.AddLine(x + width - 4, y, x + width, y + 4);
					path.AddLine(x + width, y + height - 4, x + width - 4, y + height);
					path.AddLine(x + 4, y + height, x, y + height - 4);
					path.CloseFigure();
					region = new Region(path);

					// Solid border pen: one pixel wide, drawn with smoothing switched to
					// HighQuality for the stroke only.
					Pen pen = new Pen(borderColor);

					SmoothingMode prevSmoothingMode = graphics.SmoothingMode;
					graphics.SmoothingMode = SmoothingMode.HighQuality;
					graphics.DrawPath(pen, path);		
					graphics.SmoothingMode = prevSmoothingMode;
					pen.Dispose();

				}

				else 				
				{	
					// Any border style other than Dotted or Solid falls here, and only the two
					// fills are painted.
					Brush mBrushBackTop = null;
					Brush mBrushBackBottom = null;

					mBrushBackTop= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height / 2 + 4), 
						fadeColor, 
						backColor,
						LinearGradientMode.Vertical);

					mBrushBackBottom= new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						backColor, 
						fadeColor,
						LinearGradientMode.Vertical);

					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + 4, x + 4, y);
					path.AddLine(x + width - 4, y, x + width, y + 4);
					path.AddLine(x + width, y + height/2, x, y + height/2);
					path.CloseFigure();
					Region region = new Region(path);

					graphics.FillRegion(mBrushBackTop, region);

					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + height / 2, x + width, y + height / 2);
					path.AddLine(x + width, y + height - 4, x + width - 4, y + height);
					path.AddLine(x + 4, y + height, x, y + height - 4);
					path.CloseFigure();
					region = new Region(path);

					graphics.FillRegion(mBrushBackBottom, region);
		
					mBrushBackTop.Dispose();
					mBrushBackBottom.Dispose();

				}

				// Returning prevents the single-brush block below from running as well.
				return;
			}
			else 
			{
				// The brush starts as solid backColor and is used as-is for Flat and for any
				// FillStyle not tested below. A matching gradient style assigns a new brush in its
				// place.
				mBrush = new SolidBrush(backColor); 
				
				if (fillStyle == FillStyle.Diagonal1)
				{
					// The four gradient styles share a rectangle one pixel larger than the area on
					// every side and run from backColor to fadeColor; only the direction differs.
					// BackwardDiagonal runs from the top-right corner toward the bottom-left.
					mBrush= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height + 2), 
						backColor, 
						fadeColor,
						LinearGradientMode.BackwardDiagonal);
				}
				else if (fillStyle == FillStyle.Diagonal2)
				{
					// ForwardDiagonal runs from the top-left corner toward the bottom-right.
					mBrush= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height + 2), 
						backColor, 
						fadeColor,
						LinearGradientMode.ForwardDiagonal);
				}
				else if (fillStyle == FillStyle.GradientHorizontal)
				{
					// Horizontal puts backColor at the left edge and fadeColor at the right.
					mBrush= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height + 2), 
						backColor, 
						fadeColor,
						LinearGradientMode.Horizontal);
				}
				else if (fillStyle == FillStyle.GradientVertical)
				{
					// Vertical puts backColor at the top and fadeColor at the bottom.
					mBrush= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height + 2), 
						backColor, 
						fadeColor,
						LinearGradientMode.Vertical);
				}

				// Width is not decremented in this block, so the right and bottom edges are
				// written as x + width - 1 and y + height - 1. With x = y = 0, width 100 and
				// height 40, the corners are (0,4)-(4,0), (95,0)-(99,4), (99,35)-(95,39) and
				// (4,39)-(0,35).
				if (borderStyle == BorderStyle.Dotted) 
				{
					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + 4, x + 4, y);
					path.AddLine(x + width - 5, y, x + width - 1, y + 4);
					path.AddLine(x + width - 1, y + height - 5, x + width - 5, y + height - 1);
					path.AddLine(x + 4, y + height - 1, x, y + height - 5);
					path.CloseFigure();
					Region region = new Region(path);
	
					// The fill comes before the stroke so the border is drawn over the fill's edge
					// pixels.
					graphics.FillRegion(mBrush, region);
					
					Pen pen = new Pen(borderColor);
					pen.DashStyle = DashStyle.Dot;
					graphics.DrawPath(pen, path);		
					pen.Dispose();
				}
				else if (borderStyle == BorderStyle.Solid) 
				{
					// Solid uses the same outline as Dotted, stroked with a one-pixel pen under
					// HighQuality smoothing.
					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + 4, x + 4, y);
					path.AddLine(x + width - 5, y, x + width - 1, y + 4);
					path.AddLine(x + width - 1, y + height - 5, x + width - 5, y + height - 1);
					path.AddLine(x + 4, y + height - 1, x, y + height - 5);
					path.CloseFigure();
					Region region = new Region(path);
		
					graphics.FillRegion(mBrush, region);
					
					Pen pen = new Pen(borderColor);
					SmoothingMode prevSmoothingMode = graphics.SmoothingMode;
					graphics.SmoothingMode = SmoothingMode.HighQuality;
					graphics.DrawPath(pen, path);		
					graphics.SmoothingMode = prevSmoothingMode;
					pen.Dispose();

				}
				else if (borderStyle == BorderStyle.Thick) 
				{
					// Thick cuts the lower-right corner by 5 pixels instead of 4, from (x + width
					// - 1, y + height - 6) to (x + width - 6, y + height - 1). The other three
					// corners match the other branches.
					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + 4, x + 4, y);
					path.AddLine(x + width - 5, y, x + width - 1, y + 4);
					path.AddLine(x + width - 1, y + height - 6, x + width - 6, y + height - 1);
					path.AddLine(x + 4, y + height - 1, x, y + height - 5);
					path.CloseFigure();
					Region region = new Region(path);
		
					graphics.FillRegion(mBrush, region);
					
					// A 2-pixel pen is centred on the path, so the stroke spreads about one pixel
					// to each side of the outline.
					Pen pen = new Pen(borderColor, 2);
					SmoothingMode prevSmoothingMode = graphics.SmoothingMode;
					graphics.SmoothingMode = SmoothingMode.HighQuality;
					graphics.DrawPath(pen, path);		
					graphics.SmoothingMode = prevSmoothingMode;
					pen.Dispose();

				}
				else if (borderStyle == BorderStyle.None) 
				{
					// None fills the same outline as Dotted and strokes nothing.
					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + 4, x + 4, y);
					path.AddLine(x + width - 5, y, x + width - 1, y + 4);
					path.AddLine(x + width - 1, y + height - 5, x + width - 5, y + height - 1);
					path.AddLine(x + 4, y + height - 1, x, y + height - 5);
					path.CloseFigure();
					Region region = new Region(path);
		
					graphics.FillRegion(mBrush, region);
				}
				
				// Disposed on every route through this block. If the border style matches none of
				// the four branches, nothing is drawn.
				mBrush.Dispose();
			}
		}

		
		/// <summary>
		/// Plain rectangle: fill and border are independent steps here, so any FillStyle combines
		/// with any border style, Thick included. Zero sizes become 4, and width is never
		/// decremented.
		/// </summary>
		private static void OnPaintBackgroundClassic(int x, int y, 
											int width, int height, 
											FillStyle fillStyle, 
											Color backColor, 
											Color fadeColor,
											BorderStyle borderStyle,
											Color borderColor, 
											Graphics graphics)
		{
			if (height == 0)
				height = 4;

			if (width == 0)
				width = 4;

			Brush mBrush;

			// Glassy here fills two overlapping rectangles and then lays the highlight across the
			// midline. No Region or path is needed, because the outline is square.
			if (fillStyle == FillStyle.Glassy) 
			{
				Brush mBrushBackTop;
				Brush mBrushBackBottom;
				Brush mBrushForeTop;

				mBrushBackTop= new LinearGradientBrush(
					new Rectangle(x - 1, y - 1, width + 2, height / 2 + 4), 
					fadeColor, 
					backColor,
					LinearGradientMode.Vertical);

				mBrushBackBottom= new LinearGradientBrush(
					new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
					backColor, 
					fadeColor,
					LinearGradientMode.Vertical);

				// This highlight rectangle is 2 pixels taller than the half instead of 4, and its
				// blend differs from the other painters' blends.
				mBrushForeTop = new LinearGradientBrush(
					new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 2), 
					Color.FromArgb(50, ColorManager.ModifyBrightness(backColor, .15)), 
					Color.FromArgb(10, ColorManager.ModifyBrightness(backColor, 1.4)),
					LinearGradientMode.Vertical);

				// Factors 0, 0, .05 and 1 at positions 0, .5, .55 and 1 keep the highlight at its
				// start colour for the first half of the gradient. It moves only 5 percent toward
				// the end colour by 0.55 and then rises to the end colour over the rest.
				Blend blend = new Blend();
				blend.Factors = new float[] {0.0f, 0.0f, 0.05f, 1.0f};
				blend.Positions = new float[] {0.0f, 0.5f, 0.55f, 1.0f};
				((LinearGradientBrush)mBrushForeTop).Blend = blend;

				// The upper rectangle covers height / 2 + 1 rows, and the lower one starts at y +
				// height / 2 - 1, so the halves overlap by two rows and no seam shows. With height
				// 40, the top covers y to y + 20 and the bottom covers y + 19 to y + 39.
				graphics.FillRectangle(mBrushBackTop, x, y, width, height / 2 + 1);
				graphics.FillRectangle(mBrushBackBottom, x, y + height / 2 - 1, width, height / 2 + 1);

				// Smoothing is switched only for the highlight fill and restored right after it.
				SmoothingMode prevSmoothingMode = graphics.SmoothingMode;
				graphics.SmoothingMode = SmoothingMode.HighQuality;
				// The highlight starts one row above the midline and is inset 1 pixel on the left
				// and 2 on the right (width - 3).
				graphics.FillRectangle(mBrushForeTop, 
					x + 1, 
					y + height / 2 - 1, 
					width - 3, 
					height / 2 + 1);
				graphics.SmoothingMode = prevSmoothingMode;

				mBrushBackTop.Dispose();
				mBrushBackBottom.Dispose();
				mBrushForeTop.Dispose();

			}
			else if (fillStyle == FillStyle.WinXP || fillStyle == FillStyle.VerticalFading3) 
			{
				Brush mBrushBackTop;
				Brush mBrushBackBottom;

				mBrushBackTop= new LinearGradientBrush(
					new Rectangle(x - 1, y - 1, width + 2, height / 2 + 4), 
					fadeColor, 
					backColor,
					LinearGradientMode.Vertical);

				mBrushBackBottom= new LinearGradientBrush(
					new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
					backColor, 
					fadeColor,
					LinearGradientMode.Vertical);

				// The caller's smoothing mode is saved and restored around both half fills.
				SmoothingMode prevSmoothingMode = graphics.SmoothingMode;
				graphics.SmoothingMode = SmoothingMode.HighQuality;

				// The top fill is exactly height / 2 rows, and the bottom fill starts one row
				// above the midline. With height 40, row y + 19 is painted twice: the top covers y
				// to y + 19 and the bottom covers y + 19 to y + 39.
				graphics.FillRectangle(mBrushBackTop, x, y, width, height / 2);
				graphics.FillRectangle(mBrushBackBottom, x, y + height / 2 - 1, width, height / 2 + 1);

				graphics.SmoothingMode = prevSmoothingMode;

				mBrushBackTop.Dispose();
				mBrushBackBottom.Dispose();

			}
			else 
			{
				// The brush starts as null. Diagonal1, Diagonal2, Flat, GradientHorizontal and
				// GradientVertical each assign one below.
				mBrush = null;
				if (fillStyle == FillStyle.Diagonal1)
				{
					mBrush= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height + 2), 
						backColor, 
						fadeColor,
						LinearGradientMode.BackwardDiagonal);
				}
				else if (fillStyle == FillStyle.Diagonal2)
				{
					mBrush= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height + 2), 
						backColor, 
						fadeColor,
						LinearGradientMode.ForwardDiagonal);
				}
				else if (fillStyle == FillStyle.Flat)
				{
					mBrush= new SolidBrush(backColor); 
				}
				else if (fillStyle == FillStyle.GradientHorizontal)
				{
					mBrush= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height + 2), 
						backColor, 
						fadeColor,
						LinearGradientMode.Horizontal);
				}
				else if (fillStyle == FillStyle.GradientVertical)
				{
					mBrush= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height + 2), 
						backColor, 
						fadeColor,
						LinearGradientMode.Vertical);
				}
				// Fills the full width-by-height area. The border below reduces its size by one to
				// land on the same last column and row.
				graphics.FillRectangle(mBrush, x, y, width, height);
				mBrush.Dispose();
			}

			// The border is drawn after whichever fill ran. None, or any style not listed, adds
			// nothing.
			if (borderStyle == BorderStyle.Dotted) 
			{
				Pen pen = new Pen(borderColor);
				pen.DashStyle = DashStyle.Dot;
				// DrawRectangle's width and height are one less because its right and bottom lines
				// fall on x + width - 1 and y + height - 1. With width 100 the right line is at x
				// + 99, the last column the fill painted.
				graphics.DrawRectangle(pen, x, y, width - 1, height - 1);
				pen.Dispose();
			}
			else if (borderStyle == BorderStyle.Solid) 
			{
				Pen pen = new Pen(borderColor);
				graphics.DrawRectangle(pen, x, y, width - 1, height - 1);
				pen.Dispose();
			}
			else if (borderStyle == BorderStyle.Thick) 
			{
				// The Thick rectangle is inset by one pixel on each side, and the 2-pixel pen
				// centred on it widens the line by about one pixel each way.
				Pen pen = new Pen(borderColor, 2);
				graphics.DrawRectangle(pen, 
					x + 1, 
					y + 1, 
					width - 2, 
					height - 2);
				pen.Dispose();
			}
		}







		/// <summary>
		/// Rounded corners are approximated by a staircase of short segments about 4 pixels deep.
		/// Unlike the chamfered and Office-style painters, this one neither replaces a zero size
		/// nor decrements width, and its right edge is x + width - 1 directly. Glassy and
		/// WinXP/VerticalFading3 return after drawing their own borders, while other fills reach
		/// the shared border block at the end.
		/// </summary>
		private static void OnPaintBackgroundRounded(int x, int y, 
											int width, int height, 
											FillStyle fillStyle, 
											Color backColor, 
											Color fadeColor,
											BorderStyle borderStyle,
											Color borderColor, 
											Graphics graphics)
		{

			Brush mBrush;

			// Glassy uses the same three layers as the chamfered painter: top gradient, bottom
			// gradient, then a translucent highlight.
			if (fillStyle == FillStyle.Glassy) 
			{
				if (borderStyle == BorderStyle.Dotted)
				{
					Brush mBrushBackTop = null;
					Brush mBrushBackBottom = null;
					Brush mBrushForeTop = null;

					mBrushBackTop= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height / 2 + 4), 
						fadeColor, 
						backColor,
						LinearGradientMode.Vertical);

					mBrushBackBottom= new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						backColor, 
						fadeColor,
						LinearGradientMode.Vertical);

					mBrushForeTop = new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						Color.FromArgb(50, ColorManager.ModifyBrightness(backColor, .15)), 
						Color.FromArgb(10, ColorManager.ModifyBrightness(backColor, 1.4)),
						LinearGradientMode.Vertical);
					
					Blend blend = new Blend();
					blend.Factors = new float[]{0f, .4f, .55f, 1f};
					blend.Positions = new float[]{0f, .5f, .55f, 1f};
					((LinearGradientBrush)mBrushForeTop).Blend = blend;

					// Top-right corner steps: (x + width - 5, y), then (x + width - 4, y + 1) to
					// (x + width - 3, y + 1), then (x + width - 2, y + 2) to (x + width - 2, y +
					// 3), then (x + width - 1, y + 4). The left side mirrors this up through (x +
					// 1, y + 3), (x + 1, y + 2), (x + 2, y + 1) and (x + 3, y + 1), and
					// CloseFigure joins it back to (x + 4, y).
					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x + 4, y, x + width - 5, y);
					path.AddLine(x + width - 4, y + 1, x + width - 3, y + 1);
					path.AddLine(x + width - 2, y + 2, x + width - 2, y + 3);
					path.AddLine(x + width - 1, y + 4, x + width - 1, y + height / 2);
					path.AddLine(x + width, y + height/2, x, y + height/2);
					path.AddLine(x, y + height / 2, x, y + 4);
					path.AddLine(x + 1, y + 3, x + 1, y + 2);
					path.AddLine(x + 2, y + 1, x + 3, y + 1);
					path.CloseFigure();
					Region region = new Region(path);

					// In this branch each brush is passed through mBrush in turn before filling.
					// The Solid and no-border branches pass the same brushes directly.
					mBrush = mBrushBackTop;
					// Smoothing goes to HighQuality before the top fill and stays that way for the
					// bottom and highlight fills. It is restored only just before the dotted
					// border is stroked.
					SmoothingMode prevSmoothingMode = graphics.SmoothingMode;
					graphics.SmoothingMode = SmoothingMode.HighQuality;
					graphics.FillRegion(mBrush, region);

					// Bottom-half path: it starts on the midline, then traces the lower stepped
					// corners, which mirror the top ones at y + height - 5 through y + height - 1.
					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + height / 2, x + width, y + height / 2);
					path.AddLine(x + width - 1, y + 4, x + width - 1, y + height - 5);
					path.AddLine(x + width - 2, y + height - 4, x + width - 2, y + height - 3);
					path.AddLine(x + width - 3, y + height - 2, x + width - 4, y + height - 2);
					path.AddLine(x + width - 5, y + height - 1, x + 4, y + height - 1);
					path.AddLine(x + 3, y + height - 2, x + 2, y + height - 2);
					path.AddLine(x + 1, y + height - 3, x + 1, y + height - 4);
					path.AddLine(x, y + height - 5, x, y + height / 2);
					path.CloseFigure();
					region = new Region(path);

					mBrush = mBrushBackBottom;
					graphics.FillRegion(mBrush, region);
					mBrush = mBrushForeTop;
					// The highlight ends 5 pixels short of the bottom (height / 2 - 5), above the
					// stepped lower corners. With height 40 it covers y + 20 to y + 35.
					graphics.FillRectangle(mBrush, 
						x + 1, 
						y + height / 2, 
						width - 2, 
						height / 2 - 5);

					mBrushBackTop.Dispose();
					mBrushBackBottom.Dispose();
					mBrushForeTop.Dispose();
					
					// The full outline is twelve segments tracing all four stepped corners
					// clockwise from the top edge. This same sequence is rebuilt for every rounded
					// border below.
					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x + 4, y, x + width - 5, y);
					path.AddLine(x + width - 4, y + 1, x + width - 3, y + 1);
					path.AddLine(x + width - 2, y + 2, x + width - 2, y + 3);
					path.AddLine(x + width - 1, y + 4, x + width - 1, y + height - 5);
					path.AddLine(x + width - 2, y + height - 4, x + width - 2, y + height - 3);
					path.AddLine(x + width - 3, y + height - 2, x + width - 4, y + height - 2);
					path.AddLine(x + width - 5, y + height - 1, x + 4, y + height - 1);
					path.AddLine(x + 3, y + height - 2, x + 2, y + height - 2);
					path.AddLine(x + 1, y + height - 3, x + 1, y + height - 4);
					path.AddLine(x, y + height - 5, x, y + 4);
					path.AddLine(x + 1, y + 3, x + 1, y + 2);
					path.AddLine(x + 2, y + 1, x + 3, y + 1);
					path.CloseFigure();
					region = new Region(path);
					
					Pen pen = new Pen(borderColor);
					pen.DashStyle = DashStyle.Dot;
					// Because the mode is restored before stroking, the dotted border is drawn in
					// the caller's smoothing mode.
					graphics.SmoothingMode = prevSmoothingMode;
					graphics.DrawPath(pen, path);		
					pen.Dispose();
				}
				else if (borderStyle == BorderStyle.Solid) 
				{
					Brush mBrushBackTop = null;
					Brush mBrushBackBottom = null;
					Brush mBrushForeTop = null;

					mBrushBackTop= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height / 2 + 4), 
						fadeColor, 
						backColor,
						LinearGradientMode.Vertical);

					mBrushBackBottom= new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						backColor, 
						fadeColor,
						LinearGradientMode.Vertical);

					mBrushForeTop = new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						Color.FromArgb(50, ColorManager.ModifyBrightness(backColor, .15)), 
						Color.FromArgb(10, ColorManager.ModifyBrightness(backColor, 1.4)),
						LinearGradientMode.Vertical);

					Blend blend = new Blend();
					blend.Factors = new float[]{0, .4f, .55f, 1f};
					blend.Positions = new float[]{0, .5f, .55f, 1f};
					((LinearGradientBrush)mBrushForeTop).Blend = blend;

					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x + 4, y, x + width - 5, y);
					path.AddLine(x + width - 4, y + 1, x + width - 3, y + 1);
					path.AddLine(x + width - 2, y + 2, x + width - 2, y + 3);
					path.AddLine(x + width - 1, y + 4, x + width - 1, y + height / 2);
					path.AddLine(x + width, y + height/2, x, y + height/2);
					path.AddLine(x, y + height / 2, x, y + 4);
					path.AddLine(x + 1, y + 3, x + 1, y + 2);
					path.AddLine(x + 2, y + 1, x + 3, y + 1);
					path.CloseFigure();
					Region region = new Region(path);

					// The Solid branch fills in the caller's smoothing mode. Only the border
					// stroke below switches to HighQuality.
					graphics.FillRegion(mBrushBackTop, region);

					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + height / 2, x + width, y + height / 2);
					path.AddLine(x + width - 1, y + 4, x + width - 1, y + height - 5);
					path.AddLine(x + width - 2, y + height - 4, x + width - 2, y + height - 3);
					path.AddLine(x + width - 3, y + height - 2, x + width - 4, y + height - 2);
					path.AddLine(x + width - 5, y + height - 1, x + 4, y + height - 1);
					path.AddLine(x + 3, y + height - 2, x + 2, y + height - 2);
					path.AddLine(x + 1, y + height - 3, x + 1, y + height - 4);
					path.AddLine(x, y + height - 5, x, y + height / 2);
					path.CloseFigure();
					region = new Region(path);

					graphics.FillRegion(mBrushBackBottom, region);
					graphics.FillRectangle(mBrushForeTop, 
						x + 1, 
						y + height / 2, 
						width - 2, 
						height / 2 - 5);

					mBrushBackTop.Dispose();
					mBrushBackBottom.Dispose();
					mBrushForeTop.Dispose();
					
					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x + 4, y, x + width - 5, y);
					path.AddLine(x + width - 4, y + 1, x + width - 3, y + 1);
					path.AddLine(x + width - 2, y + 2, x + width - 2, y + 3);
					path.AddLine(x + width - 1, y + 4, x + width - 1, y + height - 5);
					path.AddLine(x + width - 2, y + height - 4, x + width - 2, y + height - 3);
					path.AddLine(x + width - 3, y + height - 2, x + width - 4, y + height - 2);
					path.AddLine(x + width - 5, y + height - 1, x + 4, y + height - 1);
					path.AddLine(x + 3, y + height - 2, x + 2, y + height - 2);
					path.AddLine(x + 1, y + height - 3, x + 1, y + height - 4);
					path.AddLine(x, y + height - 5, x, y + 4);
					path.AddLine(x + 1, y + 3, x + 1, y + 2);
					path.AddLine(x + 2, y + 1, x + 3, y + 1);
					path.CloseFigure();
					region = new Region(path);

					Pen pen = new Pen(borderColor);
					SmoothingMode prevSmoothingMode = graphics.SmoothingMode;
					graphics.SmoothingMode = SmoothingMode.HighQuality;
					graphics.DrawPath(pen, path);		
					graphics.SmoothingMode = prevSmoothingMode;
					pen.Dispose();

				}
				else 
				{
					// No border here: the three fills only. This branch covers both None and Thick
					// for this fill.
					Brush mBrushBackTop = null;
					Brush mBrushBackBottom = null;
					Brush mBrushForeTop = null;

					mBrushBackTop= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height / 2 + 4), 
						fadeColor, 
						backColor,
						LinearGradientMode.Vertical);

					mBrushBackBottom= new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						backColor, 
						fadeColor,
						LinearGradientMode.Vertical);

					mBrushForeTop = new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						Color.FromArgb(50, ColorManager.ModifyBrightness(backColor, .15)), 
						Color.FromArgb(10, ColorManager.ModifyBrightness(backColor, 1.4)),
						LinearGradientMode.Vertical);

					Blend blend = new Blend();
					blend.Factors = new float[]{0f, .4f, .55f, 1f};
					blend.Positions = new float[]{0f, .5f, .55f, 1f};
					((LinearGradientBrush)mBrushForeTop).Blend = blend;

					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x + 4, y, x + width - 5, y);
					path.AddLine(x + width - 4, y + 1, x + width - 3, y + 1);
					path.AddLine(x + width - 2, y + 2, x + width - 2, y + 3);
					path.AddLine(x + width - 1, y + 4, x + width - 1, y + height / 2);
					path.AddLine(x + width, y + height/2, x, y + height/2);
					path.AddLine(x, y + height / 2, x, y + 4);
					path.AddLine(x + 1, y + 3, x + 1, y + 2);
					path.AddLine(x + 2, y + 1, x + 3, y + 1);
					path.CloseFigure();
					Region region = new Region(path);
	
					graphics.FillRegion(mBrushBackTop, region);
					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + height / 2, x + width, y + height / 2);
					path.AddLine(x + width - 1, y + 4, x + width - 1, y + height - 5);
					path.AddLine(x + width - 2, y + height - 4, x + width - 2, y + height - 3);
					path.AddLine(x + width - 3, y + height - 2, x + width - 4, y + height - 2);
					path.AddLine(x + width - 5, y + height - 1, x + 4, y + height - 1);
					path.AddLine(x + 3, y + height - 2, x + 2, y + height - 2);
					path.AddLine(x + 1, y + height - 3, x + 1, y + height - 4);
					path.AddLine(x, y + height - 5, x, y + height / 2);
					path.CloseFigure();
					region = new Region(path);
		
					graphics.FillRegion(mBrushBackBottom, region);
					graphics.FillRectangle(mBrushForeTop, 
						x + 1, 
						y + height / 2, 
						width - 2, 
						height / 2 - 5);

					mBrushBackTop.Dispose();
					mBrushBackBottom.Dispose();
					mBrushForeTop.Dispose();
				}

				// Returning skips the shared border block at the end, which would otherwise stroke
				// a second border over the one drawn above.
				return;
			}
			else if (fillStyle == FillStyle.WinXP || fillStyle == FillStyle.VerticalFading3) 
			{
				if (borderStyle == BorderStyle.Dotted)
				{
					Brush mBrushBackTop = null;
					Brush mBrushBackBottom = null;

					mBrushBackTop= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height / 2 + 4), 
						fadeColor, 
						backColor,
						LinearGradientMode.Vertical);

					mBrushBackBottom= new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						backColor, 
						fadeColor,
						LinearGradientMode.Vertical);

					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x + 4, y, x + width - 5, y);
					path.AddLine(x + width - 4, y + 1, x + width - 3, y + 1);
					path.AddLine(x + width - 2, y + 2, x + width - 2, y + 3);
					path.AddLine(x + width - 1, y + 4, x + width - 1, y + height / 2);
					path.AddLine(x + width, y + height/2, x, y + height/2);
					path.AddLine(x, y + height / 2, x, y + 4);
					path.AddLine(x + 1, y + 3, x + 1, y + 2);
					path.AddLine(x + 2, y + 1, x + 3, y + 1);
					path.CloseFigure();
					Region region = new Region(path);

					graphics.FillRegion(mBrushBackTop, region);

					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + height / 2, x + width, y + height / 2);
					path.AddLine(x + width - 1, y + 4, x + width - 1, y + height - 5);
					path.AddLine(x + width - 2, y + height - 4, x + width - 2, y + height - 3);
					path.AddLine(x + width - 3, y + height - 2, x + width - 4, y + height - 2);
					path.AddLine(x + width - 5, y + height - 1, x + 4, y + height - 1);
					path.AddLine(x + 3, y + height - 2, x + 2, y + height - 2);
					path.AddLine(x + 1, y + height - 3, x + 1, y + height - 4);
					path.AddLine(x, y + height - 5, x, y + height / 2);
					path.CloseFigure();
					region = new Region(path);

					graphics.FillRegion(mBrushBackBottom, region);
					

					mBrushBackTop.Dispose();
					mBrushBackBottom.Dispose();
					
					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x + 4, y, x + width - 5, y);
					path.AddLine(x + width - 4, y + 1, x + width - 3, y + 1);
					path.AddLine(x + width - 2, y + 2, x + width - 2, y + 3);
					path.AddLine(x + width - 1, y + 4, x + width - 1, y + height - 5);
					path.AddLine(x + width - 2, y + height - 4, x + width - 2, y + height - 3);
					path.AddLine(x + width - 3, y + height - 2, x + width - 4, y + height - 2);
					path.AddLine(x + width - 5, y + height - 1, x + 4, y + height - 1);
					path.AddLine(x + 3, y + height - 2, x + 2, y + height - 2);
					path.AddLine(x + 1, y + height - 3, x + 1, y + height - 4);
					path.AddLine(x, y + height - 5, x, y + 4);
					path.AddLine(x + 1, y + 3, x + 1, y + 2);
					path.AddLine(x + 2, y + 1, x + 3, y + 1);
					path.CloseFigure();
					region = new Region(path);
					
					Pen pen = new Pen(borderColor);
					pen.DashStyle = DashStyle.Dot;
					// Dotted stroke in the caller's smoothing mode.
					graphics.DrawPath(pen, path);		
					pen.Dispose();
				}
				else if (borderStyle == BorderStyle.Solid) 
				{
					Brush mBrushBackTop = null;
					Brush mBrushBackBottom = null;

					mBrushBackTop= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height / 2 + 4), 
						fadeColor, 
						backColor,
						LinearGradientMode.Vertical);

					mBrushBackBottom= new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						backColor, 
						fadeColor,
						LinearGradientMode.Vertical);

					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x + 4, y, x + width - 5, y);
					path.AddLine(x + width - 4, y + 1, x + width - 3, y + 1);
					path.AddLine(x + width - 2, y + 2, x + width - 2, y + 3);
					path.AddLine(x + width - 1, y + 4, x + width - 1, y + height / 2);
					path.AddLine(x + width, y + height/2, x, y + height/2);
					path.AddLine(x, y + height / 2, x, y + 4);
					path.AddLine(x + 1, y + 3, x + 1, y + 2);
					path.AddLine(x + 2, y + 1, x + 3, y + 1);
					path.CloseFigure();
					Region region = new Region(path);

					graphics.FillRegion(mBrushBackTop, region);

					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + height / 2, x + width, y + height / 2);
					path.AddLine(x + width - 1, y + 4, x + width - 1, y + height - 5);
					path.AddLine(x + width - 2, y + height - 4, x + width - 2, y + height - 3);
					path.AddLine(x + width - 3, y + height - 2, x + width - 4, y + height - 2);
					path.AddLine(x + width - 5, y + height - 1, x + 4, y + height - 1);
					path.AddLine(x + 3, y + height - 2, x + 2, y + height - 2);
					path.AddLine(x + 1, y + height - 3, x + 1, y + height - 4);
					path.AddLine(x, y + height - 5, x, y + height / 2);
					path.CloseFigure();
					region = new Region(path);

					graphics.FillRegion(mBrushBackBottom, region);
					
					mBrushBackTop.Dispose();
					mBrushBackBottom.Dispose();
					
					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x + 4, y, x + width - 5, y);
					path.AddLine(x + width - 4, y + 1, x + width - 3, y + 1);
					path.AddLine(x + width - 2, y + 2, x + width - 2, y + 3);
					path.AddLine(x + width - 1, y + 4, x + width - 1, y + height - 5);
					path.AddLine(x + width - 2, y + height - 4, x + width - 2, y + height - 3);
					path.AddLine(x + width - 3, y + height - 2, x + width - 4, y + height - 2);
					path.AddLine(x + width - 5, y + height - 1, x + 4, y + height - 1);
					path.AddLine(x + 3, y + height - 2, x + 2, y + height - 2);
					path.AddLine(x + 1, y + height - 3, x + 1, y + height - 4);
					path.AddLine(x, y + height - 5, x, y + 4);
					path.AddLine(x + 1, y + 3, x + 1, y + 2);
					path.AddLine(x + 2, y + 1, x + 3, y + 1);
					path.CloseFigure();
					region = new Region(path);

					// Solid stroke, with the mode saved, set to HighQuality and restored around
					// it.
					Pen pen = new Pen(borderColor);
					SmoothingMode prevSmoothingMode = graphics.SmoothingMode;
					graphics.SmoothingMode = SmoothingMode.HighQuality;
					graphics.DrawPath(pen, path);		
					graphics.SmoothingMode = prevSmoothingMode;
					pen.Dispose();

				}
				else 
				{
					// Neither Dotted nor Solid: only the two half fills are painted, so Thick gets
					// no border with this fill.
					Brush mBrushBackTop = null;
					Brush mBrushBackBottom = null;

					mBrushBackTop= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height / 2 + 4), 
						fadeColor, 
						backColor,
						LinearGradientMode.Vertical);

					mBrushBackBottom= new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						backColor, 
						fadeColor,
						LinearGradientMode.Vertical);

					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x + 4, y, x + width - 5, y);
					path.AddLine(x + width - 4, y + 1, x + width - 3, y + 1);
					path.AddLine(x + width - 2, y + 2, x + width - 2, y + 3);
					path.AddLine(x + width - 1, y + 4, x + width - 1, y + height / 2);
					path.AddLine(x + width, y + height/2, x, y + height/2);
					path.AddLine(x, y + height / 2, x, y + 4);
					path.AddLine(x + 1, y + 3, x + 1, y + 2);
					path.AddLine(x + 2, y + 1, x + 3, y + 1);
					path.CloseFigure();
					Region region = new Region(path);
	
					graphics.FillRegion(mBrushBackTop, region);
					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + height / 2, x + width, y + height / 2);
					path.AddLine(x + width - 1, y + 4, x + width - 1, y + height - 5);
					path.AddLine(x + width - 2, y + height - 4, x + width - 2, y + height - 3);
					path.AddLine(x + width - 3, y + height - 2, x + width - 4, y + height - 2);
					path.AddLine(x + width - 5, y + height - 1, x + 4, y + height - 1);
					path.AddLine(x + 3, y + height - 2, x + 2, y + height - 2);
					path.AddLine(x + 1, y + height - 3, x + 1, y + height - 4);
					path.AddLine(x, y + height - 5, x, y + height / 2);
					path.CloseFigure();
					region = new Region(path);
		
					graphics.FillRegion(mBrushBackBottom, region);

					mBrushBackTop.Dispose();
					mBrushBackBottom.Dispose();

				}

				return;
			}
			else
			{
				// Same single-brush choice as in the chamfered painter. Solid backColor is
				// replaced when a gradient style matches.
				mBrush = new SolidBrush(backColor); 
				if (fillStyle == FillStyle.Diagonal1)
				{
					mBrush= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height + 2), 
						backColor, 
						fadeColor,
						LinearGradientMode.BackwardDiagonal);
				}
				else if (fillStyle == FillStyle.Diagonal2)
				{
					mBrush= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height + 2), 
						backColor, 
						fadeColor,
						LinearGradientMode.ForwardDiagonal);
				}
				else if (fillStyle == FillStyle.GradientHorizontal)
				{
					mBrush= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height + 2), 
						backColor, 
						fadeColor,
						LinearGradientMode.Horizontal);
				}
				else if (fillStyle == FillStyle.GradientVertical)
				{
					mBrush= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height + 2), 
						backColor, 
						fadeColor,
						LinearGradientMode.Vertical);
				}

				// The whole rounded outline is filled directly with FillPath, without building a
				// Region.
				GraphicsPath path = new GraphicsPath();
				path.StartFigure();
				path.AddLine(x + 4, y, x + width - 5, y);
				path.AddLine(x + width - 4, y + 1, x + width - 3, y + 1);
				path.AddLine(x + width - 2, y + 2, x + width - 2, y + 3);
				path.AddLine(x + width - 1, y + 4, x + width - 1, y + height - 5);
				path.AddLine(x + width - 2, y + height - 4, x + width - 2, y + height - 3);
				path.AddLine(x + width - 3, y + height - 2, x + width - 4, y + height - 2);
				path.AddLine(x + width - 5, y + height - 1, x + 4, y + height - 1);
				path.AddLine(x + 3, y + height - 2, x + 2, y + height - 2);
				path.AddLine(x + 1, y + height - 3, x + 1, y + height - 4);
				path.AddLine(x, y + height - 5, x, y + 4);
				path.AddLine(x + 1, y + 3, x + 1, y + 2);
				path.AddLine(x + 2, y + 1, x + 3, y + 1);
				path.CloseFigure();
				
				graphics.FillPath(mBrush, path);
				mBrush.Dispose();
			}

			// Shared border block, reached only after the single-brush fill. Each branch rebuilds
			// the same twelve-segment outline and strokes it.
			if (borderStyle == BorderStyle.Dotted) 
			{
				GraphicsPath path = new GraphicsPath();
				path.StartFigure();
				path.AddLine(x + 4, y, x + width - 5, y);
				path.AddLine(x + width - 4, y + 1, x + width - 3, y + 1);
				path.AddLine(x + width - 2, y + 2, x + width - 2, y + 3);
				path.AddLine(x + width - 1, y + 4, x + width - 1, y + height - 5);
				path.AddLine(x + width - 2, y + height - 4, x + width - 2, y + height - 3);
				path.AddLine(x + width - 3, y + height - 2, x + width - 4, y + height - 2);
				path.AddLine(x + width - 5, y + height - 1, x + 4, y + height - 1);
				path.AddLine(x + 3, y + height - 2, x + 2, y + height - 2);
				path.AddLine(x + 1, y + height - 3, x + 1, y + height - 4);
				path.AddLine(x, y + height - 5, x, y + 4);
				path.AddLine(x + 1, y + 3, x + 1, y + 2);
				path.AddLine(x + 2, y + 1, x + 3, y + 1);
				path.CloseFigure();
				
				Pen pen = new Pen(borderColor);
				pen.DashStyle = DashStyle.Dot;
				// The dotted stroke uses the caller's smoothing mode.
				graphics.DrawPath(pen, path);		
				pen.Dispose();
			}
			else if (borderStyle == BorderStyle.Solid) 
			{
				GraphicsPath path = new GraphicsPath();
				path.StartFigure();
				path.AddLine(x + 4, y, x + width - 5, y);
				path.AddLine(x + width - 4, y + 1, x + width - 3, y + 1);
				path.AddLine(x + width - 2, y + 2, x + width - 2, y + 3);
				path.AddLine(x + width - 1, y + 4, x + width - 1, y + height - 5);
				path.AddLine(x + width - 2, y + height - 4, x + width - 2, y + height - 3);
				path.AddLine(x + width - 3, y + height - 2, x + width - 4, y + height - 2);
				path.AddLine(x + width - 5, y + height - 1, x + 4, y + height - 1);
				path.AddLine(x + 3, y + height - 2, x + 2, y + height - 2);
				path.AddLine(x + 1, y + height - 3, x + 1, y + height - 4);
				path.AddLine(x, y + height - 5, x, y + 4);
				path.AddLine(x + 1, y + 3, x + 1, y + 2);
				path.AddLine(x + 2, y + 1, x + 3, y + 1);
				path.CloseFigure();
				
				// The one-pixel Solid stroke is drawn under HighQuality smoothing, and the mode is
				// restored straight after.
				Pen pen = new Pen(borderColor);
				SmoothingMode prevSmoothingMode = graphics.SmoothingMode;
				graphics.SmoothingMode = SmoothingMode.HighQuality;
				graphics.DrawPath(pen, path);		
				graphics.SmoothingMode = prevSmoothingMode;
				pen.Dispose();
			}
			else if (borderStyle == BorderStyle.Thick) 
			{
				GraphicsPath path = new GraphicsPath();
				path.StartFigure();
				path.AddLine(x + 4, y, x + width - 5, y);
				path.AddLine(x + width - 4, y + 1, x + width - 3, y + 1);
				path.AddLine(x + width - 2, y + 2, x + width - 2, y + 3);
				path.AddLine(x + width - 1, y + 4, x + width - 1, y + height - 5);
				path.AddLine(x + width - 2, y + height - 4, x + width - 2, y + height - 3);
				path.AddLine(x + width - 3, y + height - 2, x + width - 4, y + height - 2);
				path.AddLine(x + width - 5, y + height - 1, x + 4, y + height - 1);
				path.AddLine(x + 3, y + height - 2, x + 2, y + height - 2);
				path.AddLine(x + 1, y + height - 3, x + 1, y + height - 4);
				path.AddLine(x, y + height - 5, x, y + 4);
				path.AddLine(x + 1, y + 3, x + 1, y + 2);
				path.AddLine(x + 2, y + 1, x + 3, y + 1);
				path.CloseFigure();
				
				// The 2-pixel pen is centred on the stepped outline, so about one pixel of the
				// border lies outside the filled path.
				Pen pen = new Pen(borderColor, 2);
				SmoothingMode prevSmoothingMode = graphics.SmoothingMode;
				graphics.SmoothingMode = SmoothingMode.HighQuality;
				graphics.DrawPath(pen, path);		
				graphics.SmoothingMode = prevSmoothingMode;
				pen.Dispose();
			}
		}

		/// <summary>
		/// Office-style outline: corners are clipped by only 1 or 2 pixels. Glassy and
		/// WinXP/VerticalFading3 do not return early, but nothing follows their blocks, so the
		/// method ends there. Zero sizes become 4, as in the chamfered painter.
		/// </summary>
		private static void OnPaintBackgroundRoundedOffice2006(int x, int y, 
											int width, int height, 
											FillStyle fillStyle, 
											Color backColor, 
											Color fadeColor,
											BorderStyle borderStyle,
											Color borderColor, 
											Graphics graphics)
		{
			if (height == 0)
				height = 4;

			if (width == 0)
				width = 4;

			Brush mBrush;

			if (fillStyle == FillStyle.Glassy) 
			{
				// Glassy and WinXP/VerticalFading3 decrement width here as well. The single-brush
				// block at the end does not.
				width -= 1;

				if (borderStyle == BorderStyle.Dotted)
				{
					Brush mBrushBackTop = null;
					Brush mBrushBackBottom = null;
					Brush mBrushForeTop = null;

					mBrushBackTop= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height / 2 + 4), 
						fadeColor, 
						backColor,
						LinearGradientMode.Vertical);

					mBrushBackBottom= new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						backColor, 
						fadeColor,
						LinearGradientMode.Vertical);

					mBrushForeTop = new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						Color.FromArgb(50, ColorManager.ModifyBrightness(backColor, .15)), 
						Color.FromArgb(10, ColorManager.ModifyBrightness(backColor, 1.4)),
						LinearGradientMode.Vertical);
					
					Blend blend = new Blend();
					blend.Factors = new float[]{0f, .4f, .55f, 1f};
					blend.Positions = new float[]{0f, .5f, .55f, 1f};
					((LinearGradientBrush)mBrushForeTop).Blend = blend;

					// Top half for x = y = 0, width 99 after the decrement and height 40: (1,0) to
					// (97,0), then (99,1) down to (99,20), across to (0,20). Closing back to (1,0)
					// gives the left side a single slanted edge up from the midline.
					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x + 1, y, x + width - 2, y);
					path.AddLine(x + width, y + 1, x + width, y + height / 2);
					path.AddLine(x + width, y + height/2, x, y + height/2);
					path.CloseFigure();
					Region region = new Region(path);

					graphics.FillRegion(mBrushBackTop, region);

					// Bottom half: the midline, down the right side to y + height - 1, then the
					// bottom edge from (x + width - 2, y + height) to (x + 1, y + height). Closing
					// runs back up to the midline's left end.
					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + height / 2, x + width, y + height / 2);
					path.AddLine(x + width, y + height / 2, x + width, y + height - 1);
					path.AddLine(x + width - 2, y + height, x + 1, y + height);
					path.CloseFigure();
					region = new Region(path);

					graphics.FillRegion(mBrushBackBottom, region);
					// Highlight inset 1 pixel on the left and right and 3 pixels above the bottom,
					// matching the chamfered painter. With height 40 it covers y + 20 to y + 37.
					graphics.FillRectangle(mBrushForeTop, 
						x + 1, 
						y + height / 2, 
						width - 2, 
						height / 2 - 3);

					mBrushBackTop.Dispose();
					mBrushBackBottom.Dispose();
					mBrushForeTop.Dispose();
					
					// The dotted outline starts at x + 1 on the top and bottom edges and has
					// 2-pixel cuts on the sides, running from (x, y + height - 2) up to (x, y +
					// 2).
					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x + 1, y, x + width - 2, y);
					path.AddLine(x + width, y + 2, x + width, y + height - 2);
					path.AddLine(x + width - 2, y + height, x + 1, y + height);
					path.AddLine(x, y + height - 2, x, y + 2);
					path.CloseFigure();
					region = new Region(path);
					
					Pen pen = new Pen(borderColor);
					pen.DashStyle = DashStyle.Dot;
					graphics.DrawPath(pen, path);		
					pen.Dispose();
				}
				else if (borderStyle == BorderStyle.Solid) 
				{
					Brush mBrushBackTop = null;
					Brush mBrushBackBottom = null;
					Brush mBrushForeTop = null;

					mBrushBackTop= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height / 2 + 4), 
						fadeColor, 
						backColor,
						LinearGradientMode.Vertical);

					mBrushBackBottom= new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						backColor, 
						fadeColor,
						LinearGradientMode.Vertical);

					mBrushForeTop = new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						Color.FromArgb(50, ColorManager.ModifyBrightness(backColor, .15)), 
						Color.FromArgb(10, ColorManager.ModifyBrightness(backColor, 1.4)),
						LinearGradientMode.Vertical);

					Blend blend = new Blend();
					blend.Factors = new float[]{0f, .4f, .55f, 1f};
					blend.Positions = new float[]{0f, .5f, .55f, 1f};
					((LinearGradientBrush)mBrushForeTop).Blend = blend;

					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					// In the Solid variant the top edge ends at x + width - 1 instead of x + width
					// - 2, and the bottom edge starts at x + width - 1 too.
					path.AddLine(x + 1, y, x + width - 1, y);
					path.AddLine(x + width, y + 1, x + width, y + height / 2);
					path.AddLine(x + width, y + height/2, x, y + height/2);
					path.CloseFigure();
					Region region = new Region(path);

					graphics.FillRegion(mBrushBackTop, region);

					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + height / 2, x + width, y + height / 2);
					path.AddLine(x + width, y + height / 2, x + width, y + height - 1);
					path.AddLine(x + width - 1, y + height, x + 1, y + height);
					path.CloseFigure();
					region = new Region(path);

					graphics.FillRegion(mBrushBackBottom, region);
					// Only the highlight fill and the border stroke use HighQuality here. Each
					// switch saves and restores the caller's mode separately.
					SmoothingMode prevSmoothingMode = graphics.SmoothingMode;
					graphics.SmoothingMode = SmoothingMode.HighQuality;
					graphics.FillRectangle(mBrushForeTop, 
						x + 1, 
						y + height / 2, 
						width - 2, 
						height / 2 - 3);
					graphics.SmoothingMode = prevSmoothingMode;

					mBrushBackTop.Dispose();
					mBrushBackBottom.Dispose();
					mBrushForeTop.Dispose();
					
					path = new GraphicsPath();
					path.StartFigure();
					// The Solid border uses a symmetric outline with 2-pixel cuts at all four
					// corners, from (x + 2, y) to (x + width - 2, y) and so on around.
					path.AddLine(x + 2, y, x + width - 2, y);
					path.AddLine(x + width, y + 2, x + width, y + height - 2);
					path.AddLine(x + width - 2, y + height, x + 2, y + height);
					path.AddLine(x, y + height - 2, x, y + 2);
					path.CloseFigure();
					region = new Region(path);

					Pen pen = new Pen(borderColor);

					prevSmoothingMode = graphics.SmoothingMode;
					graphics.SmoothingMode = SmoothingMode.HighQuality;
					graphics.DrawPath(pen, path);		
					graphics.SmoothingMode = prevSmoothingMode;
					pen.Dispose();

				}

				else 
				{
					// Neither Dotted nor Solid: the three fills only, with no stroke.
					Brush mBrushBackTop = null;
					Brush mBrushBackBottom = null;
					Brush mBrushForeTop = null;

					mBrushBackTop= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height / 2 + 4), 
						fadeColor, 
						backColor,
						LinearGradientMode.Vertical);

					mBrushBackBottom= new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						backColor, 
						fadeColor,
						LinearGradientMode.Vertical);

					mBrushForeTop = new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						Color.FromArgb(50, ColorManager.ModifyBrightness(backColor, .15)), 
						Color.FromArgb(10, ColorManager.ModifyBrightness(backColor, 1.4)),
						LinearGradientMode.Vertical);

					Blend blend = new Blend();
					blend.Factors = new float[]{0, .4f, .55f, 1f};
					blend.Positions = new float[]{0, .5f, .55f, 1f};
					((LinearGradientBrush)mBrushForeTop).Blend = blend;

					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x + 1, y, x + width - 1, y);
					path.AddLine(x + width, y + 1, x + width, y + height / 2);
					path.AddLine(x + width, y + height/2, x, y + height/2);
					path.CloseFigure();
					Region region = new Region(path);
	
					graphics.FillRegion(mBrushBackTop, region);
					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + height / 2, x + width, y + height / 2);
					path.AddLine(x + width, y + height / 2, x + width, y + height - 1);
					path.AddLine(x + width - 1, y + height, x + 1, y + height);
					path.CloseFigure();
					region = new Region(path);
		
					graphics.FillRegion(mBrushBackBottom, region);
					graphics.FillRectangle(mBrushForeTop, 
						x + 1, 
						y + height / 2, 
						width - 2, 
						height / 2 - 3);

					mBrushBackTop.Dispose();
					mBrushBackBottom.Dispose();
					mBrushForeTop.Dispose();

				}
			}
			else if (fillStyle == FillStyle.WinXP || fillStyle == FillStyle.VerticalFading3) 
			{
				// The same width decrement as for Glassy.
				width -= 1;

				if (borderStyle == BorderStyle.Dotted)
				{
					Brush mBrushBackTop = null;
					Brush mBrushBackBottom = null;

					mBrushBackTop= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height / 2 + 4), 
						fadeColor, 
						backColor,
						LinearGradientMode.Vertical);

					mBrushBackBottom= new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						backColor, 
						fadeColor,
						LinearGradientMode.Vertical);

					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x + 1, y, x + width - 2, y);
					path.AddLine(x + width, y + 1, x + width, y + height / 2);
					path.AddLine(x + width, y + height/2, x, y + height/2);
					path.CloseFigure();
					Region region = new Region(path);

					graphics.FillRegion(mBrushBackTop, region);

					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + height / 2, x + width, y + height / 2);
					path.AddLine(x + width, y + height / 2, x + width, y + height - 1);
					path.AddLine(x + width - 2, y + height, x + 1, y + height);
					path.CloseFigure();
					region = new Region(path);

					graphics.FillRegion(mBrushBackBottom, region);
					

					mBrushBackTop.Dispose();
					mBrushBackBottom.Dispose();
					
					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x + 1, y, x + width - 2, y);
					path.AddLine(x + width, y + 2, x + width, y + height - 2);
					path.AddLine(x + width - 2, y + height, x + 1, y + height);
					path.AddLine(x, y + height - 2, x, y + 2);
					path.CloseFigure();
					region = new Region(path);
					
					Pen pen = new Pen(borderColor);
					pen.DashStyle = DashStyle.Dot;
					graphics.DrawPath(pen, path);		
					pen.Dispose();
				}
				else if (borderStyle == BorderStyle.Solid) 
				{
					Brush mBrushBackTop = null;
					Brush mBrushBackBottom = null;

					mBrushBackTop= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height / 2 + 4), 
						fadeColor, 
						backColor,
						LinearGradientMode.Vertical);

					mBrushBackBottom= new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						backColor, 
						fadeColor,
						LinearGradientMode.Vertical);

					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x + 1, y, x + width - 1, y);
					path.AddLine(x + width, y + 1, x + width, y + height / 2);
					path.AddLine(x + width, y + height/2, x, y + height/2);
					path.CloseFigure();
					Region region = new Region(path);

					graphics.FillRegion(mBrushBackTop, region);

					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + height / 2, x + width, y + height / 2);
					path.AddLine(x + width, y + height / 2, x + width, y + height - 1);
					path.AddLine(x + width - 1, y + height, x + 1, y + height);
					path.CloseFigure();
					region = new Region(path);

					graphics.FillRegion(mBrushBackBottom, region);
					
					mBrushBackTop.Dispose();
					mBrushBackBottom.Dispose();
					
					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x + 2, y, x + width - 2, y);
					path.AddLine(x + width, y + 2, x + width, y + height - 2);
					path.AddLine(x + width - 2, y + height, x + 2, y + height);
					path.AddLine(x, y + height - 2, x, y + 2);
					path.CloseFigure();
					region = new Region(path);

					// This WinXP Solid border is stroked without changing smoothing, unlike the
					// Glassy Solid border above.
					Pen pen = new Pen(borderColor);

					graphics.DrawPath(pen, path);		
					pen.Dispose();

				}

				else 
				{
					// Only the two half fills; no border is stroked for None or Thick.
					Brush mBrushBackTop = null;
					Brush mBrushBackBottom = null;

					mBrushBackTop= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height / 2 + 4), 
						fadeColor, 
						backColor,
						LinearGradientMode.Vertical);

					mBrushBackBottom= new LinearGradientBrush(
						new Rectangle(x, y + height / 2 - 2, width + 2, height / 2 + 4), 
						backColor, 
						fadeColor,
						LinearGradientMode.Vertical);

					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x + 1, y, x + width - 1, y);
					path.AddLine(x + width, y + 1, x + width, y + height / 2);
					path.AddLine(x + width, y + height/2, x, y + height/2);
					path.CloseFigure();
					Region region = new Region(path);

					graphics.FillRegion(mBrushBackTop, region);
					path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x, y + height / 2, x + width, y + height / 2);
					path.AddLine(x + width, y + height / 2, x + width, y + height - 1);
					path.AddLine(x + width - 1, y + height, x + 1, y + height);
					path.CloseFigure();
					region = new Region(path);
		
					graphics.FillRegion(mBrushBackBottom, region);

					mBrushBackTop.Dispose();
					mBrushBackBottom.Dispose();

				}

			}
			else
			{
				// Same single-brush choice as the other painters: solid backColor unless a
				// gradient style replaces it.
				mBrush = new SolidBrush(backColor); 
				if (fillStyle == FillStyle.Diagonal1)
				{
					mBrush= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height + 2), 
						backColor, 
						fadeColor,
						LinearGradientMode.BackwardDiagonal);
				}
				else if (fillStyle == FillStyle.Diagonal2)
				{
					mBrush= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height + 2), 
						backColor, 
						fadeColor,
						LinearGradientMode.ForwardDiagonal);
				}
				else if (fillStyle == FillStyle.GradientHorizontal)
				{
					mBrush= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height + 2), 
						backColor, 
						fadeColor,
						LinearGradientMode.Horizontal);
				}
				else if (fillStyle == FillStyle.GradientVertical)
				{
					mBrush= new LinearGradientBrush(
						new Rectangle(x - 1, y - 1, width + 2, height + 2), 
						backColor, 
						fadeColor,
						LinearGradientMode.Vertical);
				}

				// Width is not decremented in this block, so the outline runs out to x + width and
				// y + height. Every border style here uses the same symmetric outline with 2-pixel
				// corner cuts.
				if (borderStyle == BorderStyle.Dotted) 
				{
					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x + 2, y, x + width - 2, y);
					path.AddLine(x + width, y + 2, x + width, y + height - 2);
					path.AddLine(x + width - 2, y + height, x + 2, y + height);
					path.AddLine(x, y + height - 2, x, y + 2);
					path.CloseFigure();
					Region region = new Region(path);
	
					graphics.FillRegion(mBrush, region);
					
					Pen pen = new Pen(borderColor);
					pen.DashStyle = DashStyle.Dot;
					graphics.DrawPath(pen, path);		
					pen.Dispose();
				}
				else if (borderStyle == BorderStyle.Solid) 
				{
					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x + 2, y, x + width - 2, y);
					path.AddLine(x + width, y + 2, x + width, y + height - 2);
					path.AddLine(x + width - 2, y + height, x + 2, y + height);
					path.AddLine(x, y + height - 2, x, y + 2);
					path.CloseFigure();
					Region region = new Region(path);
		
					graphics.FillRegion(mBrush, region);
					
					// Solid stroke in the caller's smoothing mode.
					Pen pen = new Pen(borderColor);
					graphics.DrawPath(pen, path);		
					pen.Dispose();

				}
				else if (borderStyle == BorderStyle.Thick) 
				{
					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x + 2, y, x + width - 2, y);
					path.AddLine(x + width, y + 2, x + width, y + height - 2);
					path.AddLine(x + width - 2, y + height, x + 2, y + height);
					path.AddLine(x, y + height - 2, x, y + 2);
					path.CloseFigure();
					Region region = new Region(path);
		
					graphics.FillRegion(mBrush, region);
					
					// Thick strokes the same outline with a 2-pixel pen and no smoothing change.
					Pen pen = new Pen(borderColor, 2);
					graphics.DrawPath(pen, path);		
					pen.Dispose();

				}
				else if (borderStyle == BorderStyle.None) 
				{
					GraphicsPath path = new GraphicsPath();
					path.StartFigure();
					path.AddLine(x + 2, y, x + width - 2, y);
					path.AddLine(x + width, y + 2, x + width, y + height - 2);
					path.AddLine(x + width - 2, y + height, x + 2, y + height);
					path.AddLine(x, y + height - 2, x, y + 2);
					path.CloseFigure();
					Region region = new Region(path);
		
					graphics.FillRegion(mBrush, region);
					
				}
				
				// Disposed after whichever branch ran. A border style matching none of the four
				// draws nothing.
				mBrush.Dispose();
			}
		}

		/// <summary>
		/// The same for a rectangle.
		/// </summary>
		public static void PaintRectangle(Graphics graphics, RectangleF rect, Shape shape, FillStyle fillStyle,
			Color backColor, Color fadeColor, BorderStyle borderStyle, Color borderColor)
		{
			// Each float field is cast to int, which truncates toward zero. A RectangleF of (10.7,
			// 5.2, 99.9, 40.5) paints at (10, 5) with size 99 by 40.
			PaintRectangle(graphics, (int)rect.X, (int)rect.Y, (int)rect.Width, (int)rect.Height, shape, fillStyle, backColor, fadeColor, borderStyle, borderColor);
		}

		/// <summary>
		/// The same, with the colours tinted by a theme's saturation and hue shift first.
		/// </summary>
		public static void PaintRectangle(Graphics graphics, int x, int y, int width, int height, Shape shape,
			FillStyle fillStyle, Color backColor, Color fadeColor, BorderStyle borderStyle, Color borderColor,
			double saturation, double hueShift)
		{
			// The signature takes saturation before hueShift, while AlterColor takes hueShift
			// first; these calls put the two in AlterColor's order. All three colours, the border
			// colour included, are altered before the int overload dispatches.
			PaintRectangle(graphics, x, y, width, height, shape, fillStyle, AlterColor(backColor, hueShift, saturation),
				AlterColor(fadeColor, hueShift, saturation), borderStyle, AlterColor(borderColor, hueShift, saturation));
		}

		/// <summary>
		/// Shifts the hue and scales the saturation of a colour, as the lists' themes do.
		/// </summary>
		public static Color AlterColor(Color color, double hueShift, double saturation)
		{
			// Forwards to the shared VisualManager.Instance. The colour transform used when
			// painting is whatever that object defines, so changing it there changes every tinted
			// PaintRectangle call.
			return ObriRex.EntrySet.Lists.VisualManager.Instance.AlterColor(color, hueShift, saturation);
		}

		/// <summary>
		/// Returns a copy of a bitmap with every pixel's hue shifted and saturation scaled; null stays null.
		/// </summary>
		public static Image AlterImage(Image image, double hueShift, double saturation)
		{
			// Forwards images to the same shared instance as colours, so images and painted areas
			// are tinted by one transform.
			return ObriRex.EntrySet.Lists.VisualManager.Instance.AlterImage(image, hueShift, saturation);
		}
	}
}
