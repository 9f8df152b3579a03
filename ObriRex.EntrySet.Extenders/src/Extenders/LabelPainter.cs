/*
 * Paints a label onto a caller-supplied Graphics: an optional background shape first, then
 * optional caption text, so the text always lands on top. The shorter PaintLabel overloads forward
 * to the full overload with no underline and no hyperlink. The full overload picks a background
 * painter from style.Shape and then calls OnPaintText. The background painters hand Colorful and
 * ColorfulCentered fills, and all RoundedOffice2006 painting, to AreaPainter.PaintRectangle.
 * Otherwise they build their own brush from style.FillStyle, fill the outline, and stroke a solid
 * or dotted border. Everything arrives through parameters, so no state is kept between calls.
 */
namespace ObriRex.EntrySet.Extenders
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	
	
	/// <summary>
	/// Holds no fields; every painting member is static and works only on the Graphics and values
	/// passed in.
	/// </summary>
	[Serializable]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class LabelPainter
	{
		
		/// <summary>
		/// Paints an enabled label with no underline and no hyperlink colouring.
		/// </summary>
		public static void PaintLabel(
			int x,
			int y,
			int width,
			int height,
			string label,
			ContentAlignment textAlign,
			LabelStyle style,
			bool paintCaption,
			bool paintShape,
			Graphics graphics)
		{
			// The Black and Blue colours passed here are never used, because isHyperlink is false.
			LabelPainter.PaintLabel(x,y,width,height,label,textAlign,
				style,paintCaption,paintShape,graphics,false,false,
                false,false,Color.Black,Color.Blue,true);
		}


        /// <summary>
        /// Same as the simpler overload, except that the caller decides whether the caption is
        /// drawn enabled or disabled.
        /// </summary>
        public static void PaintLabel(
            int x,
            int y,
            int width,
            int height,
            string label,
            ContentAlignment textAlign,
            LabelStyle style,
            bool paintCaption,
            bool paintShape,
            Graphics graphics,
            bool enabled)
        {
            LabelPainter.PaintLabel(x, y, width, height, label, textAlign,
                style, paintCaption, paintShape, graphics, false, false,
                false, false, Color.Black, Color.Blue, enabled);
        }

        public static void PaintLabel(
            int x,
            int y,
            int width,
            int height,
            string label,
            ContentAlignment textAlign,
            LabelStyle style,
            bool paintCaption,
            bool paintShape,
            Graphics graphics,
            bool underline,
            bool isHyperlink,
            bool hyperlinkActive,
            bool hyperLinkUnderline,
            Color hyperlinkColor,
            Color hyperlinkActiveColor,
            bool enabled)
		{
			// The background is painted before the caption so the text is not covered. If
			// style.Shape matches none of the four branches, no background is drawn, but the
			// caption can still be.
			if(paintShape)
			{
				if(style.Shape == Shape.Chamfered) 
				{
					OnPaintBackgroundChamfered(x,y,width,height,label,style,graphics);
				}
				else if(style.Shape == Shape.Classic) 
				{
					OnPaintBackgroundClassic(x,y,width,height,label,style,graphics);
				}
				else if(style.Shape == Shape.Rounded) 
				{
					OnPaintBackgroundRounded(x,y,width,height,label,style,graphics);
				}
				else if(style.Shape == Shape.RoundedOffice2006) 
				{
					OnPaintBackgroundRoundedOffice2006(x,y,width,height,label,style,graphics);
				}
			}

            if (paintCaption)
            {
                OnPaintText(x, y, width, height, label, style, graphics, textAlign, underline,
                    isHyperlink, hyperlinkActive, hyperLinkUnderline, hyperlinkColor,
                    hyperlinkActiveColor, enabled);
            }
		}
		
		/// <summary>
		/// Hands every fill style to AreaPainter, unlike the other three shapes, which paint most
		/// fill styles themselves.
		/// </summary>
		private static void OnPaintBackgroundRoundedOffice2006(
			int x, 
			int y, 
			int width, 
			int height, 
			string label, 
			LabelStyle style,
			Graphics graphics)
		{ 
			AreaPainter.PaintRectangle(graphics,x,y,width,height,Shape.RoundedOffice2006,style.FillStyle,style.BackColor,style.FadeColor, 
				style.BorderStyle,style.BorderColor);  
			
		}

		private static void OnPaintBackgroundChamfered(
			int x, 
			int y, 
			int width, 
			int height, 
			string label, 
			LabelStyle style,
			Graphics graphics)
		{ 
			
			// Both colourful fill styles go to AreaPainter with the Chamfered shape and return
			// before any local brush or path is built.
			if(style.FillStyle == FillStyle.Colorful) 
			{
				AreaPainter.PaintRectangle(graphics,x,y,width,height,Shape.Chamfered,style.FillStyle,style.BackColor,style.FadeColor, 
					style.BorderStyle,style.BorderColor);  
				return;
			}
			if(style.FillStyle == FillStyle.ColorfulCentered) 
			{
				AreaPainter.PaintRectangle(graphics,x,y,width,height,Shape.Chamfered,style.FillStyle,style.BackColor,style.FadeColor, 
					style.BorderStyle,style.BorderColor);  
				return;
			}

			Brush brush = null;
			Pen pen = null;
			if(style.FillStyle == FillStyle.Diagonal) 
			{ 
				// The gradient rectangle is grown by one pixel on every side. For x=0 and
				// width=100 it spans -1..100, so the painted pixels 0..99 lie wholly inside the
				// gradient.
				brush = new LinearGradientBrush(
					new Rectangle(x-1,y-1,width+2,height+2), 
					style.BackColor, 
					style.FadeColor, 
					LinearGradientMode.BackwardDiagonal);
			}
			else if(style.FillStyle == FillStyle.DiagonalReverse) 
			{ 
				brush = new LinearGradientBrush(
					new Rectangle(x-1,y-1,width+2,height+2), 
					style.BackColor, 
					style.FadeColor, 
					LinearGradientMode.ForwardDiagonal);
			}
			else if(style.FillStyle == FillStyle.FlatColor) 
			{ 
				brush = new SolidBrush(style.BackColor);
			}
			else if(style.FillStyle == FillStyle.Horizontal) 
			{ 
				brush = new LinearGradientBrush(
					new Rectangle(x-1,y-1,width+2,height+2), 
					style.BackColor, 
					style.FadeColor, 
					LinearGradientMode.Horizontal);
			}
			else if(style.FillStyle == FillStyle.Vertical) 
			{ 
				brush = new LinearGradientBrush(
					new Rectangle(x-1,y-1,width+2,height+2), 
					style.BackColor, 
					style.FadeColor, 
					LinearGradientMode.Vertical);
			}
		  
			// Builds an octagon with 4-pixel diagonal corners. For x=y=0, width=100 and height=20,
			// the segments are (0,4)-(4,0), (95,0)-(99,4), (99,15)-(95,19) and (4,19)-(0,15).
			// AddLine joins consecutive segments, which forms the straight edges. The far edges
			// sit at width-1 and height-1, so the border stays inside the box.
			GraphicsPath path = new GraphicsPath();
			path.StartFigure();
			path.AddLine(x,y+4,x+4,y);
			path.AddLine(x+width-5,y,x+width-1,y+4);
			path.AddLine(x+width-1,y+height-5,x+width-5,y+height-1);
			path.AddLine(x+4,y+height-1,x,y+height-5);
			path.CloseFigure();
			Region region = new Region(path);
			graphics.FillRegion(brush,region);
			
			// A border style other than Solid or Dotted leaves the shape without an outline.
			if(style.BorderStyle == BorderStyle.Solid) 
			{
				pen = new Pen(style.BorderColor);
				graphics.DrawPath(pen,path);
				pen.Dispose();
			}
			else if(style.BorderStyle == BorderStyle.Dotted) 
			{
				pen = new Pen(style.BorderColor);
				pen.DashStyle = DashStyle.Dot;
				graphics.DrawPath(pen,path);
				pen.Dispose();
			}
			// The brush is kept until after the border is stroked and disposed only at the end;
			// the pens are disposed right after each use.
			brush.Dispose();
		}
		
		private static void OnPaintBackgroundClassic(
			int x, 
			int y, 
			int width, 
			int height, 
			string label, 
			LabelStyle style,
			Graphics graphics)
		{ 
			// Colourful fills are delegated exactly as in the chamfered painter, but with the
			// Classic shape.
			if(style.FillStyle == FillStyle.Colorful) 
			{
				AreaPainter.PaintRectangle(graphics,x,y,width,height,Shape.Classic,style.FillStyle,style.BackColor,style.FadeColor, 
					style.BorderStyle,style.BorderColor);  
				return;
			}
			if(style.FillStyle == FillStyle.ColorfulCentered) 
			{
				AreaPainter.PaintRectangle(graphics,x,y,width,height,Shape.Classic,style.FillStyle,style.BackColor,style.FadeColor, 
					style.BorderStyle,style.BorderColor);  
				return;
			}
			Brush brush = null;
			Pen pen = null;
			if(style.FillStyle == FillStyle.Diagonal) 
			{ 
				brush = new LinearGradientBrush(
					new Rectangle(x-1,y-1,width+2,height+2), 
					style.BackColor, 
					style.FadeColor, 
					LinearGradientMode.BackwardDiagonal);
			}
			else if(style.FillStyle == FillStyle.DiagonalReverse) 
			{ 
				brush = new LinearGradientBrush(
					new Rectangle(x-1,y-1,width+2,height+2), 
					style.BackColor, 
					style.FadeColor, 
					LinearGradientMode.ForwardDiagonal);
			}
			else if(style.FillStyle == FillStyle.FlatColor) 
			{ 
				brush = new SolidBrush(style.BackColor);
			}
			else if(style.FillStyle == FillStyle.Horizontal) 
			{ 
				brush = new LinearGradientBrush(
					new Rectangle(x-1,y-1,width+2,height+2), 
					style.BackColor, 
					style.FadeColor, 
					LinearGradientMode.Horizontal);
			}
			else if(style.FillStyle == FillStyle.Vertical) 
			{ 
				brush = new LinearGradientBrush(
					new Rectangle(x-1,y-1,width+2,height+2), 
					style.BackColor, 
					style.FadeColor, 
					LinearGradientMode.Vertical);
			}
		  
			// The fill covers the full width by height. The border uses width-1 and height-1
			// because DrawRectangle strokes one pixel past its size arguments, which keeps the
			// outline on the last pixel inside the area.
			graphics.FillRectangle(brush,x,y,width,height);
			brush.Dispose();
			if(style.BorderStyle == BorderStyle.Solid) 
			{
				pen = new Pen(style.BorderColor);
				graphics.DrawRectangle(pen,x,y,width-1,height-1);
				pen.Dispose();
			}
			else if(style.BorderStyle == BorderStyle.Dotted) 
			{
				pen = new Pen(style.BorderColor);
				pen.DashStyle = DashStyle.Dot;
				graphics.DrawRectangle(pen,x,y,width-1,height-1);
				pen.Dispose();
			}
		}
		
		private static void OnPaintBackgroundRounded(
			int x, 
			int y, 
			int width, 
			int height, 
			string label, 
			LabelStyle style,
			Graphics graphics)
		{ 
			// Colourful fills are delegated with the Rounded shape; all other fills use the
			// stepped path built below.
			if(style.FillStyle == FillStyle.Colorful) 
			{
				AreaPainter.PaintRectangle(graphics,x,y,width,height,Shape.Rounded,style.FillStyle,style.BackColor,style.FadeColor, 
					style.BorderStyle,style.BorderColor);  
				return;
			}
			if(style.FillStyle == FillStyle.ColorfulCentered) 
			{
				AreaPainter.PaintRectangle(graphics,x,y,width,height,Shape.Rounded,style.FillStyle,style.BackColor,style.FadeColor, 
					style.BorderStyle,style.BorderColor);  
				return;
			}
			Brush brush = null;
			Pen pen = null;
			if(style.FillStyle == FillStyle.Diagonal) 
			{ 
				brush = new LinearGradientBrush(
					new Rectangle(x-1,y-1,width+2,height+2), 
					style.BackColor, 
					style.FadeColor, 
					LinearGradientMode.BackwardDiagonal);
			}
			else if(style.FillStyle == FillStyle.DiagonalReverse) 
			{ 
				brush = new LinearGradientBrush(
					new Rectangle(x-1,y-1,width+2,height+2), 
					style.BackColor, 
					style.FadeColor, 
					LinearGradientMode.ForwardDiagonal);
			}
			else if(style.FillStyle == FillStyle.FlatColor) 
			{ 
				brush = new SolidBrush(style.BackColor);
			}
			else if(style.FillStyle == FillStyle.Horizontal) 
			{ 
				brush = new LinearGradientBrush(
					new Rectangle(x-1,y-1,width+2,height+2), 
					style.BackColor, 
					style.FadeColor, 
					LinearGradientMode.Horizontal);
			}
			else if(style.FillStyle == FillStyle.Vertical) 
			{ 
				brush = new LinearGradientBrush(
					new Rectangle(x-1,y-1,width+2,height+2), 
					style.BackColor, 
					style.FadeColor, 
					LinearGradientMode.Vertical);
			}
		  
			// Approximates rounded corners with small pixel steps. At the top-right, the top edge
			// ends at x+width-5, steps to (w-4,1)-(w-3,1) and then (w-2,2)-(w-2,3), and the right
			// edge starts at y+4. The other three corners mirror this.
			GraphicsPath path = new GraphicsPath();
			path.StartFigure();
			path.AddLine(x+4,y,x+width-5,y);
			path.AddLine(x+width-4,y+1,x+width-3,y+1);
			path.AddLine(x+width-2,y+2,x+width-2,y+3);
			path.AddLine(x+width-1,y+4,x+width-1,y+height-5);
			path.AddLine(x+width-2,y+height-4,x+width-2,y+height-3);
			path.AddLine(x+width-3,y+height-2,x+width-4,y+height-2);
			path.AddLine(x+width-5,y+height-1,x+4,y+height-1);
			path.AddLine(x+3,y+height-2,x+2,y+height-2);
			path.AddLine(x+1,y+height-3,x+1,y+height-4);
			path.AddLine(x,y+height-5,x,y+4);
			path.AddLine(x+1,y+3,x+1,y+2);
			path.AddLine(x+2,y+1,x+3,y+1);
			path.CloseFigure();
			
			graphics.FillPath(brush,path);
			brush.Dispose();
			if(style.BorderStyle == BorderStyle.Solid) 
			{
				pen = new Pen(style.BorderColor);
				graphics.DrawPath(pen,path);
				pen.Dispose();
			}
			else if(style.BorderStyle == BorderStyle.Dotted) 
			{
				pen = new Pen(style.BorderColor);
				pen.DashStyle = DashStyle.Dot;
				graphics.DrawPath(pen,path);
				pen.Dispose();
			}
		}
		
		private static void OnPaintText(
			int x, 
			int y, 
			int width, 
			int height, 
			string label, 
			LabelStyle style,
			Graphics graphics,
			ContentAlignment TextAlign,
            bool underline,
            bool isHyperlink,
            bool hyperlinkActive,
            bool hyperLinkUnderline,
            Color hyperlinkColor,
            Color hyperlinkActiveColor,
            bool enabled)
		{
			// These defaults, a 2-pixel inset from the top-left, stay in effect when TextAlign
			// matches none of the branches below.
			int x_text_pos = x+2;
			int y_text_pos = y+2;
			// Measuring with width as the layout width lets long text wrap, so stringSize reflects
			// the wrapped block used for positioning.
			SizeF stringSize = graphics.MeasureString(label,style.Font,width);
			
			if(TextAlign == ContentAlignment.BottomCenter) 
			{
				// The measured size is cast to int before halving. With x=0, width=100 and a
				// measured width of 41.6, the position is 50-41/2 = 50-20 = 30.
				x_text_pos = x+width/2-(int)stringSize.Width/2;
				// Bottom alignment leaves a 2-pixel margin below the measured text height.
				y_text_pos = y+height-2-(int)stringSize.Height;
			}
			else if(TextAlign == ContentAlignment.BottomLeft) 
			{
				// BottomLeft insets by 4 pixels, while MiddleLeft and TopLeft inset by 2.
				x_text_pos = x+4;
				y_text_pos = y+height-2-(int)stringSize.Height;
			}
			else if(TextAlign == ContentAlignment.BottomRight) 
			{
				x_text_pos = x+width-2-(int)stringSize.Width;
				y_text_pos = y+height-2-(int)stringSize.Height;
			}
			else if(TextAlign == ContentAlignment.MiddleCenter) 
			{
				x_text_pos = x+width/2-(int)stringSize.Width/2;
				// Middle alignment centres vertically and then moves the text up one more pixel.
				y_text_pos = y+height/2-(int)stringSize.Height/2-1;
			}
			else if(TextAlign == ContentAlignment.MiddleLeft) 
			{
				x_text_pos = x+2;
				y_text_pos = y+height/2-(int)stringSize.Height/2-1;
			}
			else if(TextAlign == ContentAlignment.MiddleRight) 
			{
				// MiddleRight keeps a 4-pixel right margin, while the other right alignments keep
				// 2.
				x_text_pos = x+width-4-(int)stringSize.Width;
				y_text_pos = y+height/2-(int)stringSize.Height/2-1;
			}
			else if(TextAlign == ContentAlignment.TopCenter) 
			{
				x_text_pos = x+width/2-(int)stringSize.Width/2;
				y_text_pos = y+2;
			}
			else if(TextAlign == ContentAlignment.TopLeft) 
			{
				x_text_pos = x+2;
				y_text_pos = y+2;
			}
			else if(TextAlign == ContentAlignment.TopRight) 
			{
				x_text_pos = x+width-2-(int)stringSize.Width;
				y_text_pos = y+2;
			}
            
            // A hyperlink replaces style.ForeColor with the active or normal link colour. An
            // underlined font is created only when hyperLinkUnderline is set, which is separate
            // from the underline parameter handled below.
            Font fontToUse = style.Font;
            Color colorToUse = style.ForeColor;
            if (isHyperlink)
            {
                if (hyperlinkActive)
                    colorToUse = hyperlinkActiveColor;
                else
                    colorToUse = hyperlinkColor;
                
                if (hyperLinkUnderline)
                    fontToUse = new Font(fontToUse, FontStyle.Underline);
            }

            Brush b = new SolidBrush(colorToUse);
            
            // Enabled text is drawn into a width by height rectangle that starts at the aligned
            // position, so it can run past the label box. Disabled text goes through
            // ControlPaint.DrawStringDisabled with Color.White and does not use colorToUse.
            if (enabled)
			    graphics.DrawString(label,fontToUse,b,new Rectangle(x_text_pos,y_text_pos,width,height));
            else
                System.Windows.Forms.ControlPaint.DrawStringDisabled(graphics, label, fontToUse, Color.White, new RectangleF((float)x_text_pos, (float)y_text_pos, (float)width, (float)height), StringFormat.GenericDefault);

            b.Dispose();

			// The drawn underline is measured with style.Font, not with any underlined hyperlink
			// font.
			if(underline) 
			{
				Pen pen = new Pen(style.UnderlineColor,1.0f);

				// This measure uses width-4, while the line drawn below starts 4 pixels in from
				// the text position.
				SizeF underlineSize = graphics.MeasureString(label,style.Font,width-4);
					
				// The zigzag spans the measured text width at the text's bottom edge. For a width
				// of 41, lines = 20, so 20 two-pixel segments alternate between y3-1 and y3+1 and
				// cover 40 pixels.
				if(style.UnderlineStyle == UnderlineStyle.WavePattern) 
				{
					int x1 = x_text_pos;
					int x2 = x_text_pos+(int)stringSize.Width;
					int y3 = y_text_pos+(int)stringSize.Height;
					int lines = (x2-x1)/2;
					bool up = true;
					GraphicsPath path = new GraphicsPath();
					for(int i = 0;i < lines;i++) 
					{
						if(up)
							path.AddLine(x1+i*2,y3-1,x1+((i+1)*2),y3+1);
						else
							path.AddLine(x1+i*2,y3+1,x1+((i+1)*2),y3-1);
						// Flipping direction after each segment makes the next one slope the other
						// way, which creates the wave.
						up = !up;		
					}
					graphics.DrawPath(pen,path);
					path.Dispose();
					path = null;
				}
				else 
				{
					// Dash and dot styles change only the pen pattern; any other non-wave style
					// draws a solid line.
					if(style.UnderlineStyle == UnderlineStyle.LineDashStyle) 
					{
						pen.DashStyle = DashStyle.Dash;
					}
					if(style.UnderlineStyle == UnderlineStyle.LineDotStyle) 
					{
						pen.DashStyle = DashStyle.Dot;
					}
				
					// The line runs from 4 pixels after the text start to the measured width, 2
					// pixels above the bottom of the measured text.
					graphics.DrawLine(pen,
						x_text_pos+4,y_text_pos+(float)underlineSize.Height-2,
						x_text_pos+underlineSize.Width,y_text_pos+(float)underlineSize.Height-2);
				}
				pen.Dispose();
				pen = null;
			}
		}
		/// <summary>
		/// Placeholder constructor
		/// </summary>
		public LabelPainter()
		{
		}
	}
}
