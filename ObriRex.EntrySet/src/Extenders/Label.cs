/*
 * An internal owner-drawn label. Before each paint, OnSetRegion clips the window to the style's
 * shape. It then paints the background through AreaPainter, and draws the text at a position
 * chosen by TextAlign, with an optional underline that is either a solid, dashed or dotted line or
 * a tilde zigzag. With AutoSize on, measuring the text sets Width and Height whenever the text
 * changes, the control is resized, or AutoSize is assigned. Fore color and font changes are copied
 * into the LabelStyle, while the back color is forced to transparent.
 */
namespace ObriRex.EntrySet.Extenders
{
	using System;
	using System.Drawing.Design;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	/**
	 * EntrySet label control.
	 */
	[Serializable()]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class Label : Control
	{
		#region Variables

		/// <summary>
		/// Supplies the colors, font, shape, fill and underline settings used for painting. It is
		/// created in the constructor and bound to this control.
		/// </summary>
		private LabelStyle m_Style;
		private bool m_Underline;
		private bool m_AutoSize;
		private ContentAlignment m_TextAlign = ContentAlignment.TopLeft;

		#endregion

		#region Constructors

		/**
		 * Creates a new instance of the <see cref="Label"/> class
		 */
		public Label()
		{
			// ResizeRedraw repaints the whole control after a resize so the alignment is
			// recomputed. SupportsTransparentBackColor is required before BackColor can be set to
			// Color.Transparent below; without it that assignment throws.
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			// Initialize style
			m_Style = new LabelStyle(this);
			// The style is created before ForeColor is assigned, so the OnForeColorChanged
			// override can copy the color into it.
			m_Style.Font = new Font(this.Font, FontStyle.Regular);
			BackColor = Color.Transparent;
			ForeColor = Color.Black;
		}

		#endregion

		#region OnXXXXX Methods

		/**
		 * OnResize Method
		 */
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);

			// RecalcLayout assigns Width and Height, which raises Resize again. That second pass
			// changes nothing, because RecalcLayout only assigns sizes that differ.
			if (m_AutoSize)
				RecalcLayout();

		}
		protected override void OnBackColorChanged(EventArgs e)
		{
			// Any back color is replaced with Transparent. Assigning the same value again raises
			// no further change, so this does not recurse.
			BackColor = Color.Transparent;
		}
		/**
		 * OnForeColorChanged Method
		 */
		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged (e);

			// m_Style is null until the constructor creates it, so changes raised before then are
			// not copied.
			if (m_Style == null)
				return;

			Style.SetForeColor(this.ForeColor);
		}

		/**
		 * OnFontChanged Method
		 */
		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged (e);

			if (m_Style == null)
				return;

			Style.SetFont(this.Font);
		}
		/**
		 * OnTextChanged Method
		 */
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged (e);

			if (m_AutoSize)
			{
				Graphics g = Graphics.FromHwnd(Handle);
				RecalcLayout(g);
			}

			// Repaints whether or not AutoSize resized the control.
			Invalidate();
		}

		/**
		 * OnPaint Method
		 */
		protected override void OnPaint(PaintEventArgs e)
		{
			// Set Region
			OnSetRegion();

			// Base
			base.OnPaint(e);

			// Set label
			Style.SetLabel(this);

			// Render background (if not background image set)
			if (BackgroundImage == null)
				AreaPainter.PaintRectangle(e.Graphics, 0, 0, this.Width, this.Height - 1, Style.Shape, Style.FillStyle, Style.BackColor, Style.FadeColor, Style.BorderStyle, Style.BorderColor);

			// Render the text
			OnPaintText(e);
		}

		#endregion

		#region Private Methods

		/**
		 * RecalcLayout Method
		 */
		private void RecalcLayout()
		{
			Graphics g = Graphics.FromHwnd(Handle);
			RecalcLayout(g);
		}

		/**
		 * RecalcLayout Method
		 */
		private void RecalcLayout(Graphics g)
		{
			SizeF size;
			size = g.MeasureString(this.Text, Style.Font);

			// Pads the measured text: 9 pixels in width and 6 in height, or 14 in height with an
			// underline. For example, text measuring 40.7 by 13.2 gives Width 49 and Height 19, or
			// 27 with an underline.
			if (Width != (int) size.Width + 9)
				Width = (int) size.Width + 9;

			if (!m_Underline)
			{
				if (Height != (int) size.Height + 6)
					Height = (int) size.Height + 6;
			}
			else
			{
				if (Height != (int) size.Height + 14)
					Height = (int) size.Height + 14;
			}
		}

		/**
		 * OnPaintText Method
		 */

		protected virtual void OnPaintText(PaintEventArgs e)
		{
			int x = 2;
			int y = 2;

			// Calculate string position

			SizeF sizeNoMaxWidth = e.Graphics.MeasureString(Text, Style.Font, this.Width);

			if (TextAlign == ContentAlignment.BottomCenter)
			{
				// Centers horizontally. For example, Width 100 and text width 40 give x = 30.
				x = (Width / 2) - ((int) sizeNoMaxWidth.Width / 2);
				y = Height - 2 - (int) sizeNoMaxWidth.Height;
			}
			else if (TextAlign == ContentAlignment.BottomLeft)
			{
				x = 4;
				y = Height - 2 - (int) sizeNoMaxWidth.Height;
			}
			else if (TextAlign == ContentAlignment.BottomRight)
			{
				x = Width - 2 - (int) sizeNoMaxWidth.Width;
				y = Height - 2 - (int) sizeNoMaxWidth.Height;
			}
			else if (TextAlign == ContentAlignment.MiddleCenter)
			{
				x = (Width / 2) - ((int) sizeNoMaxWidth.Width / 2);
				// Vertically centered, then raised one pixel.
				y = (Height / 2) - ((int) sizeNoMaxWidth.Height / 2) - 1;
			}
			else if (TextAlign == ContentAlignment.MiddleLeft)
			{
				x = 2;
				y = (Height / 2) - ((int) sizeNoMaxWidth.Height / 2) - 1;
			}
			else if (TextAlign == ContentAlignment.MiddleRight)
			{
				x = Width - 4 - (int) sizeNoMaxWidth.Width;
				y = (Height / 2) - ((int) sizeNoMaxWidth.Height / 2) - 1;
			}
			else if (TextAlign == ContentAlignment.TopCenter)
			{
				x = (Width / 2) - ((int) sizeNoMaxWidth.Width / 2);
				y = 2;
			}
			else if (TextAlign == ContentAlignment.TopLeft)
			{
				x = 2;
				y = 2;
			}
			else if (TextAlign == ContentAlignment.TopRight)
			{
				x = Width - 2 - (int) sizeNoMaxWidth.Width;
				y = 2;
			}

			if (Underline)
			{
				// For bottom alignments with an underline, the text moves up 4 pixels to leave
				// room for the line.
				if (TextAlign == ContentAlignment.BottomCenter || TextAlign == ContentAlignment.BottomLeft || TextAlign == ContentAlignment.BottomRight)
				{
					y -= 4;
				}
			}

			// Render text
			Brush brush = new SolidBrush(Style.ForeColor);
			// The layout rectangle runs from (x, y) to the right edge, so the text wraps within
			// the remaining width.
			e.Graphics.DrawString(Text, Style.Font, brush, new Rectangle(x, y, Width - x, Height));
			brush.Dispose();

			// Render underline
			if (Underline)
			{
				Pen penUnderline = new Pen(Style.UnderlineColor, 1.0f);
				// A second measurement, limited to Width-4, sets the length of the straight
				// underline.
				SizeF sizeWithMaxWidth = e.Graphics.MeasureString(Text, Style.Font, Width - 4);

				// Draw styles
				if (Style.UnderlineStyle == UnderlineStyle.Tilde)
				{
					int xMin = x;
					int xMax = x + (int) sizeNoMaxWidth.Width;
					int yPos = y + (int) sizeNoMaxWidth.Height;

					// The zigzag uses 2-pixel segments alternating between yPos-1 and yPos+1. For
					// example, a text width of 11 gives 5 segments covering 10 pixels.
					int iterations = (xMax - xMin) / 2;

					bool bFlipFlop = true;

					GraphicsPath path = new GraphicsPath();

					for (int i = 0 ; i < iterations ; i++)
					{
						if (bFlipFlop)
							path.AddLine(xMin + (i * 2), yPos - 1, xMin + ((i + 1) * 2), yPos + 1);
						else
							path.AddLine(xMin + (i * 2), yPos + 1, xMin + ((i + 1) * 2), yPos - 1);

						bFlipFlop = !bFlipFlop;
					}

					e.Graphics.DrawPath(penUnderline, path);

					path.Dispose();
					path = null;
				}
				else
				{
					if (Style.UnderlineStyle == UnderlineStyle.Dash)
						penUnderline.DashStyle = DashStyle.Dash;

					if (Style.UnderlineStyle == UnderlineStyle.Dot)
						penUnderline.DashStyle = DashStyle.Dot;

					// The line runs 2 pixels above the bottom of the measured text, starting 4
					// pixels right of x.
					e.Graphics.DrawLine(penUnderline,
						x + 4, y + sizeWithMaxWidth.Height - 2,
						x + sizeWithMaxWidth.Width, y + sizeWithMaxWidth.Height - 2);
				}

				penUnderline.Dispose();
			}
		}

		/**
		 * OnSetRegion Method
		 */
		protected virtual void OnSetRegion()
		{
			// Builds a window region for each shape and disposes the previous Region before
			// replacing it. Any other shape leaves the current Region as it is.
			if (Style.Shape == ObriRex.EntrySet.Shape.Chamfered)
			{
				GraphicsPath p = new GraphicsPath();
				p.StartFigure();
				// Chamfered: each corner is cut by a 4-pixel diagonal. Consecutive AddLine calls
				// are joined, and CloseFigure closes the outline.
				p.AddLine(0, 4, 4, 0);
				p.AddLine(Width - 4, 0, Width, 4);
				p.AddLine(Width - 1, Height - 4, Width - 4, Height);
				p.AddLine(4, Height, 0, Height - 4);	
				p.CloseFigure();

				Region r = new Region(p);
				if (Region != null)
					Region.Dispose();
				Region = r;
			}
			else if (Style.Shape == ObriRex.EntrySet.Shape.Cropped)
			{
				Region r = new Region(new Rectangle(0, 0, Width, Height));
				if (Region != null)
					Region.Dispose();
				Region = r;
			}
			else if (Style.Shape == ObriRex.EntrySet.Shape.Rounded)
			{
				// Rounded corners are approximated by short 1-pixel steps.
				GraphicsPath p = new GraphicsPath();
				p.StartFigure();
				p.AddLine(4, 0, Width - 4, 0);
				p.AddLine(Width - 3, 1, Width - 2, 1);
				p.AddLine(Width - 1, 2, Width - 1, 3);
				p.AddLine(Width, 4, Width, Height - 4);
				p.AddLine(Width - 1, Height - 3, Width - 1, Height - 2);
				p.AddLine(Width - 2, Height - 1, Width - 3, Height - 1);
				p.AddLine(Width - 4, Height, 4, Height);
				p.AddLine(3, Height - 1, 2, Height - 1);
				p.AddLine(1, Height - 2, 1, Height - 3);
				p.AddLine(0, Height - 4, 0, 4);
				p.AddLine(1, 3, 1, 2);
				p.AddLine(2,1,3,1);
				p.CloseFigure();

				Region r = new Region(p);
				if (Region != null)
					Region.Dispose();
				Region = r;
			}
			else if (Style.Shape == ObriRex.EntrySet.Shape.Vista)
			{
				// The corners are cut by 2 pixels at the top and 3 pixels at the bottom.
				GraphicsPath path = new GraphicsPath();
				path.StartFigure();

				int x = 0;
				int y = 0;

				int height = Height;
				int width = Width;

				// Top left
				path.AddLine(x + 2, y, x + width - 2, y);

				// Top right
				path.AddLine(x + width, y + 2, x + width, y + height - 3);

				// Bottom right
				path.AddLine(x + width - 3, y + height, x + 2, y + height);

				// Bottom left
				path.AddLine(x, y + height - 3, x, y + 2);

				// Close
				path.CloseFigure();

				// Update Region
				if (this.Region != null)
					this.Region.Dispose();
				this.Region = new Region(path);
			}
		}
	
		#endregion

		#region Properties

		/// <summary>
		/// These members are hidden from the designer and IntelliSense; the getters and setters
		/// only pass through to the base.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new System.Windows.Forms.RightToLeft RightToLeft
		{
			get { return base.RightToLeft; }
			set { base.RightToLeft = value; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new bool TabStop
		{
			// TabStop always reads false, and the setter ignores the value it is given.
			get { return false; }
			set { base.TabStop = false; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new int TabIndex
		{
			get { return base.TabIndex; }
			set { base.TabIndex = value; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new Color BackColor
		{
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new Color ForeColor
		{
			get { return base.ForeColor; }
			set { base.ForeColor = value; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new Font Font
		{
			get { return base.Font; }
			set { base.Font = value; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new ImeMode ImeMode
		{
			get { return base.ImeMode; }
			set { base.ImeMode = value; }
		}

		/**
		 * Style Property
		 */
		[Category("Appearance")]
		public LabelStyle Style
		{
			get { return m_Style; }
			set 
			{ 
				// Replacing the style does not copy the control's current ForeColor or Font into
				// the new one.
				m_Style = value;
				Invalidate();
			}
		}

		/**
		 * AutoSize Property
		 */
		[Category("Behavior")]
		public bool AutoSize
		{
			get { return m_AutoSize; }
			set
			{
				m_AutoSize = value;

				// The size is recomputed on every assignment, including when AutoSize is set to
				// false.
				Graphics g = Graphics.FromHwnd(Handle);
				RecalcLayout(g);

				Invalidate();
			}
		}

		/**
		 * TextAlign Property
		 */
		[Category("Appearance")]
		public ContentAlignment TextAlign
		{
			get { return m_TextAlign; }
			set 
			{ 
				m_TextAlign = value;
				// Goes through OnTextChanged, so an AutoSize label is resized and TextChanged is
				// raised.
				OnTextChanged(EventArgs.Empty);
				Invalidate();
			}
		}

		/**
		 * Underline Property
		 */
		[Category("Behavior")]
		public bool Underline
		{
			get { return m_Underline; }
			set 
			{ 
				m_Underline = value;
				// Only repaints. With AutoSize on, the height is recalculated at the next text
				// change or resize.
				Invalidate();
			}
		}

		#endregion
	}
}
