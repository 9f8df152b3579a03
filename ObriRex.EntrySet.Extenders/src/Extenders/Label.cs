/*
 * Draws a text label on top of a shaped, painted background, with an optional underline. Each
 * paint first clips the control to the style's shape, then hands the control to its LabelStyle. It
 * then paints the fill and border unless a background image is set, and finally draws the text
 * placed by TextAlign and any underline. The control's foreground color and font are pushed into
 * the LabelStyle, and rendering reads from that style. With AutoSize on, text changes and resizes
 * remeasure the text and resize the control to fit it.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;
using System;
using System.ComponentModel;

namespace ObriRex.EntrySet.Extenders
{
	/// <summary>
	/// Label control.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DesignTimeVisible(false)]
	[System.ComponentModel.ToolboxItem(false)]
	internal class Label : System.Windows.Forms.Control
	{
		/// <summary>
		/// Holds the font, colors, shape, fill, border and underline settings that painting
		/// actually reads, so changes to the control's own colors or font matter only once copied
		/// in here.
		/// </summary>
		private LabelStyle m_Style;
		private bool m_Underline;
		private System.Drawing.ContentAlignment m_TextAlign = System.Drawing.ContentAlignment.TopLeft;
		private bool m_AutoSize;

		/// <summary>
		/// Creates a new instance of the control.
		/// </summary>
		public Label()
		{
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// The style must exist before ForeColor is set below, because OnForeColorChanged
			// pushes that value into it; the null guards in the change handlers cover events
			// raised earlier.
			m_Style = new LabelStyle(this);
			m_Style.Font = new Font(this.Font, FontStyle.Regular);
			BackColor = Color.Transparent;
			ForeColor = Color.Black;
		}

		#region Control Overridess
		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize (e);
			if (m_AutoSize)
			{
				RecalcLayout();
			}
		}
		protected override void OnBackColorChanged(System.EventArgs e)
		{
			// Any assigned back color is replaced by Transparent, and base is not called. This
			// does not loop, because Control only raises the change when the value actually
			// differs.
			this.BackColor = Color.Transparent;
		}
		protected override void OnForeColorChanged(System.EventArgs e)
		{
			base.OnForeColorChanged (e);
			if(m_Style == null)
				return;
			this.Style.SetForeColor(this.ForeColor);
		}
		protected override void OnFontChanged(System.EventArgs e)
		{
			base.OnFontChanged (e);
			if(m_Style == null)
				return;
			this.Style.SetFont(this.Font);
		}
		protected override void OnTextChanged(System.EventArgs e)
		{
			base.OnTextChanged (e);
			if(m_AutoSize)
			{
				// Reading Handle creates the window if it does not exist yet, so measuring works
				// before the control is shown.
				Graphics g = Graphics.FromHwnd(this.Handle);
				this.RecalcLayout(g);
			}
			// Repaints on every text change, even when AutoSize is off.
			this.Invalidate();
		}		
		/// <summary>
		/// Raises the Paint event.
		/// </summary>
		/// <param name="e">A PaintEventArgs that contains the event data.</param>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			// The region is rebuilt on every paint from the current Width and Height, so the
			// clipping shape follows resizes.
			OnSetRegion();
			base.OnPaint(e);
			m_Style.SetLabel(this);
			// A background image replaces the painted fill and border entirely, but the text is
			// still drawn over it.
			if(this.BackgroundImage == null)
				AreaPainter.PaintRectangle(e.Graphics, 0, 0, this.Width, this.Height - 1, m_Style.Shape, m_Style.FillStyle, m_Style.BackColor, m_Style.FadeColor, m_Style.BorderStyle, m_Style.BorderColor);
			OnPaintText(e);
		}
		#endregion

		#region Methods
		private void RecalcLayout()
		{
			Graphics g = Graphics.FromHwnd(this.Handle);
			RecalcLayout(g);
		}
		/// <summary>
		/// Fits the control to the measured text with padding of 9 px in width and 6 px in height,
		/// or 14 px when underlined. For example, text measuring 50.7 x 13.2 gives 59 x 19, or 59 x
		/// 27 with an underline.
		/// </summary>
		private void RecalcLayout(System.Drawing.Graphics g)
		{
			System.Drawing.SizeF sf = g.MeasureString(this.Text, this.Style.Font);
			// The inequality checks matter because setting Width or Height raises OnResize, which
			// calls back here while AutoSize is on. Once the sizes match, no further set happens
			// and the recursion ends.
			if(this.Width != (int)sf.Width + 9)
				this.Width = (int)sf.Width + 9;
			if(this.Underline == false)
			{
				if(this.Height != (int)sf.Height + 6)
					this.Height = (int)sf.Height + 6;
			}
			else
			{
				if(this.Height != (int)sf.Height + 14)
					this.Height = (int)sf.Height + 14;
			}
		}
		/// <summary>
		/// Paints the text and its underline.
		/// </summary>
		/// <param name="e">A PaintEventArgs that contains the event data.</param>
		protected virtual void OnPaintText(System.Windows.Forms.PaintEventArgs e)
		{
			// These defaults of 2,2 also apply to any alignment value not matched below.
			int x = 2;
			int y = 2;
			// Measured with the control width as the wrap limit, so wrapped multi-line text
			// reports its full height.
			SizeF sf = e.Graphics.MeasureString(this.Text, this.Style.Font, this.Width);
			if(this.TextAlign == ContentAlignment.BottomCenter)
			{
				// Example: a Width of 100 and text 40.6 wide give x = 50 - 20 = 30.
				x = this.Width / 2 - (int)(sf.Width) / 2;
				y = this.Height - 2 - (int)(sf.Height);
			}
			else if(this.TextAlign == ContentAlignment.BottomLeft)
			{
				x = 4;
				y = this.Height - 2 - (int)(sf.Height);
			}
			else if(this.TextAlign == ContentAlignment.BottomRight)
			{
				x = this.Width - 2 - (int)(sf.Width);
				y = this.Height - 2 - (int)(sf.Height);
			}
			else if(this.TextAlign == ContentAlignment.MiddleCenter)
			{
				x = this.Width / 2 - (int)(sf.Width) / 2;
				// Example: a Height of 30 and text 13 high give y = 15 - 6 - 1 = 8.
				y = this.Height / 2 - (int)(sf.Height) / 2 - 1;
			}
			else if(this.TextAlign == ContentAlignment.MiddleLeft)
			{
				x = 2;
				y = this.Height / 2 - (int)(sf.Height) / 2 - 1;
			}
			else if(this.TextAlign == ContentAlignment.MiddleRight)
			{
				x = this.Width - 4 - (int)(sf.Width);
				y = this.Height / 2 - (int)(sf.Height) / 2 - 1;
			}
			else if(this.TextAlign == ContentAlignment.TopCenter)
			{
				x = this.Width / 2 - (int)(sf.Width) / 2;
				y = 2;
			}
			else if(this.TextAlign == ContentAlignment.TopLeft)
			{
				x = 2;
				y = 2;
			}
			else if(this.TextAlign == ContentAlignment.TopRight)
			{
				x = this.Width - 2 - (int)(sf.Width);
				y = 2;
			}
			if(this.Underline)
			{
				// Bottom-aligned text is raised 4 px so that the underline drawn below it stays
				// inside the control.
				if(this.TextAlign == ContentAlignment.BottomCenter
				   || this.TextAlign == ContentAlignment.BottomLeft
				   || this.TextAlign == ContentAlignment.BottomRight)
					y = y - 4;
			}
			Brush fontBrush = new SolidBrush(this.Style.ForeColor);
			e.Graphics.DrawString
				(this.Text, 
				this.Style.Font, 
				fontBrush, 
				new Rectangle(x, y, this.Width - x, this.Height));
			fontBrush.Dispose();
			if(this.Underline)
			{
				Pen pen = new Pen(this.Style.UnderlineColor, 1F);
				// This measurement, with a 4 px narrower wrap, sizes only the straight, dashed and
				// dotted underline; the zigzag uses sf.
				SizeF s = e.Graphics.MeasureString(this.Text, this.Style.Font, this.Width - 4);

				if(this.Style.UnderlineStyle == UnderlineStyle.Spring)
				{
					// The zigzag spans the text width in 2 px steps, alternating between one pixel
					// above and one below the text's bottom edge. For example, a width of 41 gives
					// 20 segments covering 40 px.
					int py = x;
					int px = x + (int)(sf.Width);
					int p2 = y + (int)(sf.Height);
					int iTotalNoLines = (px - py) / 2;
					Boolean up = true;

					System.Drawing.Drawing2D.GraphicsPath graphpath= new GraphicsPath();
					for(int i = 0; i < iTotalNoLines; i++)
					{
						if(up)
							graphpath.AddLine(py + (i * 2), p2 - 1, py + ((i+1) * 2), p2 + 1);
						else
							graphpath.AddLine(py + (i * 2), p2 + 1, py + ((i+1) * 2), p2 - 1);
						up = !up;
					}
					e.Graphics.DrawPath(pen, graphpath);
					graphpath.Dispose();
					graphpath =null;
				}
				else
				{
					// Underline styles other than Spring, Dash and Dot fall through to a solid
					// line.
					if(this.Style.UnderlineStyle == UnderlineStyle.Dash)
						pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
					if(this.Style.UnderlineStyle == UnderlineStyle.Dot)
						pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
					// Drawn 2 px above the bottom of the measured text, starting 4 px right of the
					// text origin.
					e.Graphics.DrawLine(pen, x + 4, y + s.Height - 2, x + s.Width, y + s.Height - 2);
				}
				pen.Dispose();
			}
		}
		/// <summary>
		///  Shapes the control.
		/// </summary>
		protected virtual void OnSetRegion()
		{
			// Shapes other than the four handled here leave the current Region unchanged. Balloon
			// cuts 4 px diagonal corners, Rounded steps each corner over 4 px, and Slanted cuts
			// corners of 2 to 3 px.
			if(this.Style.Shape == Shape.Balloon)
			{
				System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
				gp.StartFigure();
				gp.AddLine(0, 4, 4, 0);
				gp.AddLine(this.Width-4, 0, this.Width, 4); 
				gp.AddLine(this.Width -1, this.Height - 4, this.Width -4, this.Height); 
				gp.AddLine(4, this.Height, 0, this.Height-4); 
				gp.CloseFigure();
				Region regCreateRegion = new Region(gp);
				this.Region = regCreateRegion;
			}
			else if(this.Style.Shape == Shape.Rectangle)
			{
				Region regCreateRegion = new Region(new Rectangle(0,0, Width, Height));
				this.Region = regCreateRegion;
			}
			else if(this.Style.Shape == Shape.Rounded)
			{
				System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
				gp.StartFigure();
				gp.AddLine(4, 0, this.Width-4, 0); 
				gp.AddLine(this.Width-3, 1, this.Width-2, 1); 
				gp.AddLine(this.Width-1, 2, this.Width-1, 3); 
				gp.AddLine(this.Width, 4, this.Width, this.Height -4); 
				gp.AddLine(this.Width-1, this.Height -3, this.Width-1, this.Height -2); 
				gp.AddLine(this.Width-2, this.Height -1, this.Width-3, this.Height -1); 
				gp.AddLine(this.Width -4, this.Height, 4, this.Height); 
				gp.AddLine(3, this.Height -1, 2, this.Height -1); 
				gp.AddLine(1, this.Height -2, 1, this.Height -3); 
				gp.AddLine(0, this.Height - 4, 0, 4); 
				gp.AddLine(1, 3, 1, 2); 
				gp.AddLine(2, 1, 3, 1); 
				gp.CloseFigure();
				Region regCreateRegion = new Region(gp);
				this.Region = regCreateRegion;
			}
			else if(this.Style.Shape == Shape.Slanted)
			{
				System.Drawing.Drawing2D.GraphicsPath gp = new GraphicsPath();
				gp.StartFigure();

				int xpos = 0;
				int ypos = 0;
				int LablHeight = this.Height;
				int LablWidth = this.Width;

				gp.AddLine(xpos + 2, ypos, xpos + LablWidth - 2, ypos); 
				gp.AddLine(xpos + LablWidth, ypos + 2, xpos+ LablWidth , ypos + LablHeight - 3); 

				gp.AddLine(xpos + LablWidth - 3, ypos + LablHeight, xpos + 2, ypos + LablHeight); 
				gp.AddLine(xpos, ypos + LablHeight - 3, xpos , ypos + 2); 
				
				gp.CloseFigure();
				this.Region = new Region(gp);

			}
		}
		#endregion

		#region Properties

  
		/// <summary>
		/// Hide this property.
		/// </summary>
		[Browsable(false), EditorBrowsable( EditorBrowsableState.Never )]
		new public RightToLeft RightToLeft
		{
			get { return base.RightToLeft; }
			set { base.RightToLeft = value; }
		}

		/// <summary>
		/// Hide this property.
		/// </summary>
		[Browsable(false), EditorBrowsable( EditorBrowsableState.Never )]
		new public bool TabStop
		{
			// Always reports false, and the setter ignores the value given, so the label never
			// takes focus by tabbing.
			get { return false; }
			set { base.TabStop = false; }
		}
		/// <summary>
		/// Hide this property.
		/// </summary>
		[Browsable( false ), EditorBrowsable( EditorBrowsableState.Never )]
		new public int TabIndex
		{
			get	{ return base.TabIndex; }
			set	{ base.TabIndex = value; }
		}

		/// <summary>
		/// BackColor is not directly accessible.
		/// </summary>
		[Browsable(false), EditorBrowsable( EditorBrowsableState.Never )] 
		new public Color BackColor
		{
			get { return base.BackColor; }
			// Any value set here ends up Transparent through OnBackColorChanged.
			set { base.BackColor = value; }
		}
		/// <summary>
		/// ForeColor is not directly accessible.
		/// </summary>
		[ Browsable( false ), EditorBrowsable( EditorBrowsableState.Never ) ]
		new public Color ForeColor
		{
			get	{ return base.ForeColor; }
			set	{ base.ForeColor = value; }
		}
		/// <summary>
		/// Font is not directly accessible.
		/// </summary>
		[ Browsable( false ), EditorBrowsable( EditorBrowsableState.Never ) ]
		new public Font Font
		{
			get	{ return base.Font; }
			set	{ base.Font = value; }
		}
		/// <summary>
		/// ImeMode is not directly accessible.
		/// </summary>
		[ Browsable( false ), EditorBrowsable( EditorBrowsableState.Never ) ]
		new public ImeMode ImeMode
		{
			get	{ return base.ImeMode; }
			set	{ base.ImeMode = value; }
		}
		/// <summary>
		/// Gets or sets the LabelStyle to use to render the LabelControl.
		/// </summary>
		[System.ComponentModel.Category("Appearance")]
		public LabelStyle Style
		{
			get { return m_Style; }
			set 
			{ 
				// A replacement style is linked to this control only when OnPaint calls SetLabel.
				m_Style = value;
				Invalidate();
			}
		}

		/// <summary>
		/// This property determines whether a label can be auto-sized.
		/// </summary>
		[System.ComponentModel.Category("Behavior")]
		public bool AutoSize
		{
			get{ return m_AutoSize; }
			set
			{
				// The control is refit to its text whenever this property is set, whether to true
				// or false. Later resizes and text changes refit it only while it is true.
				m_AutoSize = value;
				Graphics g = Graphics.FromHwnd(this.Handle);
				this.RecalcLayout(g);
				this.Invalidate();
			}
		}
		/// <summary>
		/// Provides the ability to change the alignment of the text on the label.
		/// </summary>
		[System.ComponentModel.Category("Appearance")]
		public System.Drawing.ContentAlignment TextAlign
		{
			get{ return m_TextAlign; }
			set
			{ 
				m_TextAlign = value;
				// Reuses the text-change path so that auto-sizing refits the control, which also
				// notifies TextChanged listeners.
				this.OnTextChanged(EventArgs.Empty);
				this.Invalidate();
			}
		}
		/// <summary>
		/// Gets or sets a flag whether to display an underline or not.
		/// </summary>
		[System.ComponentModel.Category("Behavior")]
		public bool Underline
		{
			get { return m_Underline; }
			set
			{
				// Does not refit the height; the extra underline allowance is applied at the next
				// RecalcLayout.
				m_Underline = value;
				this.Invalidate();
			}
		}
		#endregion
	}
}
