/*
 * A Windows Forms label that paints its own background and text and clips its window to a chosen
 * shape. Colours, font, fill and shape come from a LabelStyle object, or from a FormManagerStyle
 * when one is assigned. The style raises two events: one makes the label resize itself to its
 * text, and the other rebuilds the clipping region. Each time, the label then tells whichever
 * editing control StickyLabelManager reports as its holder to update. While a holder exists and
 * EndInit has run, the public AutoSize and TextAlign setters refuse changes, and the internal
 * SetAutoSize and SetTextAlign bypass that lock.
 */
namespace ObriRex.EntrySet.Controls
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Reflection;

	/// <summary>
	/// BeginInit and EndInit bracket designer loading. Only EndInit has an effect: it arms the
	/// holder lock checked by the AutoSize and TextAlign setters.
	/// </summary>
	[DefaultMemberAttribute("")]
	[ToolboxItem(true)]
	[Serializable]
	[Designer(typeof(Design.LabelDesigner))]
	[DefaultEvent("Click")]
	[DefaultProperty("Style")]
	[LicenseProvider(typeof(LicenseKit.EncryptedLicenseProvider))]
	public class Label : System.Windows.Forms.Control, ISupportInitialize, IFormManagerControl
	{

		/// <summary>
		/// This is the style whose events the label handles. Replacing it through the Style
		/// property moves both event subscriptions to the new object.
		/// </summary>
		private LabelStyle m_Style; 
		private FormManagerStyle m_FormManagerStyle;
		private bool m_Underline = false;
		private bool m_AutoSize = false;
		private ContentAlignment m_TextAlign = ContentAlignment.TopLeft;
		/// <summary>
		/// This stays false until EndInit runs, so property assignments made before then pass the
		/// holder lock in the AutoSize and TextAlign setters.
		/// </summary>
		private bool m_Initialized = false;

		public Label()
		{
			Design.RuntimeEngine.Run(this.GetType(), this);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// A label is never selectable, which matches the CanSelect and TabStop overrides
			// below.
			SetStyle(ControlStyles.Selectable, false);
			m_Style = new LabelStyle(this);
			// The style font is a Regular copy of the control's inherited font. Text is measured
			// and drawn with this font, not with Control.Font.
			m_Style.Font = new Font(this.Font, FontStyle.Regular);
			// Any later BackColor assignment is reset to Transparent by OnBackColorChanged.
			// Setting the same value again raises no further change, so this stops after one step.
			// The background itself is painted from the style colours.
			BackColor = Color.Transparent;			
			ForeColor = Color.Black;
			m_Style.InvalidateStyle +=new EventHandler(m_Style_InvalidateStyle);
			m_Style.OnShapeSet +=new EventHandler(m_Style_OnShapeSet);
		}

		/// <summary>
		/// Auto-sizing runs before the region is rebuilt, so the clipping region is cut from the
		/// final Width and Height.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
            
			if(m_AutoSize)
			{				
				RecalcLayout();
			}
			OnSetRegion();
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			// The handler forces transparency and does not call the base handler.
			this.BackColor = Color.Transparent;
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged (e);

			// This guard and the one in OnFontChanged return early while m_Style is still null,
			// which is the case until the constructor assigns it.
			if(m_Style == null)
				return;
			
			// The control's ForeColor is pushed into the style, which supplies the brush used in
			// OnPaintText.
			Style.SetForeColor(this.ForeColor);
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged (e);
			if(m_Style == null)
				return;
			RecalcLayout();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged (e);
			
			Graphics g;
			
			// Reading Handle creates the window handle if none exists yet.
			if(m_AutoSize)
			{					
				g = Graphics.FromHwnd(Handle);
				RecalcLayout(g);
			}
			
			Refresh();
			
			// After a text change, only EditBox, ComboBox, RichEditBox or RichComboBox holders are
			// told to update. Any other holder type gets no update here.
			Control holder = StickyLabelManager.Instance.GetHolder(this);
			
			if(holder==null)
				return;

			if(holder is ObriRex.EntrySet.Controls.EditBox)
			{
				((EditBox)holder).UpdateLabelControl();
				return;
			}

			if(holder is ObriRex.EntrySet.Controls.ComboBox)
			{
				((ComboBox)holder).UpdateLabelControl();
				return;
			}

			if(holder is ObriRex.EntrySet.Controls.RichEditBox)
			{
				((RichEditBox)holder).UpdateLabelControl();
				return;
			}

			if(holder is ObriRex.EntrySet.Controls.RichComboBox)
			{
				((RichComboBox)holder).UpdateLabelControl();
				return;
			}

		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			
			// When the runtime engine's EvalEnd is set, nothing beyond the base paint is drawn.
			if(Design.RuntimeEngine.EvalEnd)
				return;
			
			// The label is handed back to its style on every paint, before any style value is
			// read.
			m_Style.SetLabel(this);

			// With a BackgroundImage set, the shaped background is skipped entirely, but the text
			// is still drawn.
			if(BackgroundImage == null)
			{
				// figure out the delta from shape and border style
				int myDelta = 0;
				// Subtracting a negative delta widens the painted area. With Width 100, a
				// borderless StickyNote or RoundRectangle paints 101 pixels wide, while a bordered
				// RoundedRectangle paints 99.
				if (m_Style.Shape == ObriRex.EntrySet.Controls.Shape.StickyNote && 
					m_Style.BorderStyle == ObriRex.EntrySet.Controls.BorderStyle.None)
				{					
					myDelta = -1;					
				}
				else if (m_Style.Shape == ObriRex.EntrySet.Controls.Shape.RoundRectangle && 
					m_Style.BorderStyle == ObriRex.EntrySet.Controls.BorderStyle.None)
				{					
					myDelta = -1;					
				}
				else if (m_Style.Shape == ObriRex.EntrySet.Controls.Shape.RoundedRectangle && 
					m_Style.BorderStyle != ObriRex.EntrySet.Controls.BorderStyle.None)
				{					
					myDelta = 1;					
				}


				// A FormManagerStyle supplies the fill and colours and always paints without a
				// border. The shape still comes from m_Style.
				if(FormManagerStyle != null)
				{				
					AreaPainter.PaintRectangle(e.Graphics, 
						0, 0, this.Width-myDelta, this.Height-myDelta, 									
						m_Style.Shape, 
						FormManagerStyle.FillStyle, FormManagerStyle.BackColor, FormManagerStyle.FadeColor, 
						ObriRex.EntrySet.Controls.BorderStyle.None, FormManagerStyle.BorderColor);					
				}
				else
				{				
					AreaPainter.PaintRectangle(e.Graphics, 
						0, 0, this.Width-myDelta, this.Height-myDelta, 									
						m_Style.Shape, 
						m_Style.FillStyle, m_Style.BackColor, m_Style.FadeColor, 
						m_Style.BorderStyle, m_Style.BorderColor);					
				}
				
			}
			
			// paint the text			
			OnPaintText(e);			
		}

		private void RecalcLayout()
		{
			if(!m_AutoSize)
				return;
			
			// This overload owns the Graphics it creates and disposes of it after measuring.
			using(Graphics g = Graphics.FromHwnd(Handle))
				RecalcLayout(g);
		}

		/// <summary>
		/// For text measuring 60.7 by 13.2, Width becomes 65 and Height 19, or 21 when underlined.
		/// The equality checks matter: setting Width raises OnResize, which calls back in here, and
		/// that second pass finds the values equal and stops.
		/// </summary>
		private void RecalcLayout(Graphics g)
		{			
			if(!m_AutoSize)
				return;
			
			SizeF strSize;
							
			strSize = g.MeasureString(this.Text, this.Style.Font);
			
			if(Width!=(int)strSize.Width+5)
				Width = (int)strSize.Width+5;
			
			if(!Underline)
			{
				if(Height != (int)strSize.Height+6)
					Height = (int)strSize.Height+6;
			}
			else
			{
				if(Height != (int)strSize.Height+8)
					Height = (int)strSize.Height+8;
			}

		}

		/// <summary>
		/// A layout origin is picked from TextAlign with a 2-pixel margin, 4 on the right for
		/// MiddleRight. Text is measured with Width as the wrap width. For example, with Width 100,
		/// Height 20 and text measuring 40 by 13, MiddleCenter gives x = 50 - 20 = 30 and y = 10 -
		/// 6 - 1 = 3.
		/// </summary>
		protected virtual void OnPaintText(PaintEventArgs e)
		{
			if(Design.RuntimeEngine.EvalEnd)
				return;
			
			int x = 2;
			int y = 2;
			SizeF strSize;

			strSize = e.Graphics.MeasureString(this.Text, this.Style.Font, this.Width);
			
			if(TextAlign == ContentAlignment.BottomCenter)
			{
				x = (this.Width/2)-((int)strSize.Width/2);
				y = this.Height-2-(int)strSize.Height;
			}
			else
				if(TextAlign == ContentAlignment.BottomLeft)
			{
				x = 2;
				y = this.Height-2-(int)strSize.Height;
				// The three left alignments share this rule. In a control narrower than 18 pixels,
				// Webdings and Wingdings text starts at x = -3 instead of 2.
				if(Width<18 && (Style.Font.FontFamily.Name=="Webdings" || 
					Style.Font.FontFamily.Name.StartsWith("Wingdings")))
				{					
					x = -3;
				}
			}
			else
				if(TextAlign == ContentAlignment.BottomRight)
			{
				x = (this.Width-2)-(int)strSize.Width;
				y = this.Height-2-(int)strSize.Height;
			}
			else
				if(TextAlign == ContentAlignment.MiddleCenter)
			{
				x = (Width/2)-((int)strSize.Width/2);
				y = (Height/2)-((int)strSize.Height/2)-1;
			}
			else
				if(TextAlign == ContentAlignment.MiddleLeft)
			{
				x = 2;
				y = (Height/2)-((int)strSize.Height/2)-1;
				if(Width<18 && (Style.Font.FontFamily.Name=="Webdings" || 
					Style.Font.FontFamily.Name.StartsWith("Wingdings")))
				{						
					x = -3;
				}
			}
			else
				if(TextAlign == ContentAlignment.MiddleRight)
			{
				x = (Width-4)-(int)strSize.Width;
				y = (Height/2)-((int)strSize.Height/2)-1;
			}
			else
				if(TextAlign == ContentAlignment.TopCenter)
			{
				x = (Width/2)-((int)strSize.Width/2);
				y = 2;
			}
			else
				if(TextAlign == ContentAlignment.TopLeft)
			{
				x = 2;
				y = 2;
				if(Width<18 && (Style.Font.FontFamily.Name=="Webdings" || 
					Style.Font.FontFamily.Name.StartsWith("Wingdings")))
				{						
					x = -3;
				}
			}
			else
				if(TextAlign == ContentAlignment.TopRight)
			{
				x = (Width-2)-(int)strSize.Width;
				y = 2;
			}
			// With an underline, bottom-aligned text is lifted 4 pixels to leave room for the line
			// below it.
			if(Underline)
			{
				if(TextAlign == ContentAlignment.BottomCenter)
					y -= 4;
				if(TextAlign == ContentAlignment.BottomLeft)
					y -= 4;
				if(TextAlign == ContentAlignment.BottomRight)
					y -= 4;
			}


			Brush b = new SolidBrush(Style.ForeColor);
			
			// A FormManagerStyle foreground colour takes precedence over the style's ForeColor.
			if(FormManagerStyle != null)
			{
				b = new SolidBrush(FormManagerStyle.ForeColor);			
			}

			StringFormat f = new StringFormat();			
			f.LineAlignment = StringAlignment.Near;			
			// The layout rectangle runs from the computed origin to the right edge, so long text
			// wraps inside the control. Its height is the full control Height, so the text starts
			// at y.
			e.Graphics.DrawString(this.Text, Style.Font, b, new Rectangle(x, y, Width-x, Height), f);						
			b.Dispose();

			if(Underline)
			{
				Pen p = new Pen(Style.UnderlineColor, 1f);
				SizeF strSize2;

				// The straight underline is measured at Width - 4, while the wavy one uses
				// strSize, which was measured at the full Width.
				strSize2 = e.Graphics.MeasureString(this.Text, this.Style.Font, this.Width-4);
				
				if(Style.UnderlineStyle == ObriRex.EntrySet.Controls.UnderlineStyle.Wavy)
				{
					// do custom wavy path drawing	
					int startX = x;
					int endX = x + (int)strSize.Width;
					int y2 = y +  (int)strSize.Height;
					// determine the number of segments
					int intSegments = (int)((endX-startX)/2);
					
					bool blnUp = true;
					GraphicsPath gp = new GraphicsPath();
					
					for(int ii=0;ii<intSegments;ii++)
					{
						if(blnUp)
						{
							gp.AddLine(startX +(ii*2), y2-1, startX +((ii+1)*2), y2+1);
						}
						else
						{
							gp.AddLine(startX +(ii*2), y2+1, startX +((ii+1)*2), y2-1);
						}
						blnUp=!blnUp;
					}
					e.Graphics.DrawPath(p, gp);	
					gp.Dispose();
					gp = null;
				}
				else
				{

					if(Style.UnderlineStyle == ObriRex.EntrySet.Controls.UnderlineStyle.Dash)	
					{
						p.DashStyle = DashStyle.Dash;
					}
					if(Style.UnderlineStyle == ObriRex.EntrySet.Controls.UnderlineStyle.Dot)	
					{
						p.DashStyle = DashStyle.Dot;
					}
					
					// The line is drawn 2 pixels above the bottom of the measured text block, from
					// x+1 to x plus the measured width.
					e.Graphics.DrawLine(p, x+1, y+strSize2.Height-2, x+strSize2.Width, y+strSize2.Height-2);										
				}
				p.Dispose();												

			}
		}

		/// <summary>
		/// The control's Region is replaced so that clicks and drawing outside the shape are
		/// clipped. A shape other than the four handled here leaves the current Region in place.
		/// </summary>
		protected virtual void OnSetRegion()
		{			
			
			if(Design.RuntimeEngine.EvalEnd)
				return;
			
			if (Style.Shape == ObriRex.EntrySet.Controls.Shape.StickyNote)		
			{
				GraphicsPath path = new GraphicsPath();
				path.StartFigure();
				// Consecutive AddLine calls join end to start, giving an octagon. For a 50 by 20
				// control its points are (0,4), (4,0), (46,0), (50,4), (49,17), (46,20), (4,20)
				// and (0,17).
				path.AddLine(0,4,4,0);
				path.AddLine(this.Width-4,0,this.Width,4);
				path.AddLine(this.Width-1,this.Height-3,this.Width-4,this.Height);
				path.AddLine(4,this.Height,0,this.Height-3);
				path.CloseFigure();				
				Region r = new Region(path);
				//exclude the bottom left corner point
				r.Exclude(new Rectangle(0,Height-3,1,1));
				Region = r;
				return;
			}
			else if (Style.Shape == ObriRex.EntrySet.Controls.Shape.Rectangle)
			{
				Region r = new Region(new Rectangle(0,0,this.Width,this.Height));
				Region = r;
				return;
			}
			else if (Style.Shape == ObriRex.EntrySet.Controls.Shape.RoundRectangle)
			{
				// Small strips are removed from each corner of the full rectangle, so every corner
				// loses a stepped notch up to 4 pixels long.
				Region r = new Region(new Rectangle(0,0,this.Width,this.Height));
				//top left
				r.Exclude(new Rectangle(0,0,4,1));
				r.Exclude(new Rectangle(0,1,2,1));
				r.Exclude(new Rectangle(0,0,1,4));
				//top right
				r.Exclude(new Rectangle(this.Width-4,0,5,1));
				r.Exclude(new Rectangle(this.Width-2,1,4,1));
				r.Exclude(new Rectangle(this.Width-1,0,1,4));
				//bottom left
				r.Exclude(new Rectangle(0,this.Height-4,1,4));
				r.Exclude(new Rectangle(1,this.Height-2,1,2));
				r.Exclude(new Rectangle(0,this.Height-1,4,1));
				//bottom right
				r.Exclude(new Rectangle(this.Width-1,this.Height-4,1,4));
				r.Exclude(new Rectangle(this.Width-2,this.Height-2,1,2));
				r.Exclude(new Rectangle(this.Width-4,this.Height-1,4,1));

				Region = r;
				return;
			}
			else if (Style.Shape == ObriRex.EntrySet.Controls.Shape.RoundedRectangle)
			{
				// draw a round rectangle
				GraphicsPath path = new GraphicsPath();
				path.StartFigure();
				int x = 0;
				int y = 0;
				int h = this.Height;
				int w = this.Width;				
				// The corners are cut diagonally, by 2 pixels at the top and left and by 3 pixels
				// at the bottom right.
				path.AddLine(x+2,y,x+w-2,y);
				path.AddLine(x+w,y+2,x+w,y+h-3);
				path.AddLine(x+w-3,y+h,x+2,y+h);
				path.AddLine(x,y+h-3,x,y+2);
				path.CloseFigure();				
				Region = new Region(path);			
			}
			
		}

		#region InvalidateStyle

		/// <summary>
		/// On a style invalidation, the label only recomputes its auto-size and does not repaint
		/// itself. Unlike the other holder notifications, this one also covers a DatePicker holder.
		/// </summary>
		private void m_Style_InvalidateStyle(object sender, EventArgs e)
		{
			RecalcLayout();
			
			Control holder = StickyLabelManager.Instance.GetHolder(this);
			
			if(holder==null)
				return;

			if(holder is ObriRex.EntrySet.Controls.EditBox)
			{
				((EditBox)holder).UpdateLabelControl();
				return;
			}

			if(holder is ObriRex.EntrySet.Controls.ComboBox)
			{
				((ComboBox)holder).UpdateLabelControl();
				return;
			}
			if(holder is ObriRex.EntrySet.Controls.RichEditBox)
			{
				((RichEditBox)holder).UpdateLabelControl();
				return;
			}
			if(holder is ObriRex.EntrySet.Controls.RichComboBox)
			{
				((RichComboBox)holder).UpdateLabelControl();
				return;
			}
			if(holder is ObriRex.EntrySet.Controls.DatePicker)
			{
				((DatePicker)holder).UpdateLabelControl();
				return;
			}			
			
		}

		#endregion

		#region OnShapeSet
		private void m_Style_OnShapeSet(object sender, EventArgs e)
		{
			// The region is rebuilt from the new shape before the holder is told to update.
			this.OnSetRegion();
			
			Control holder = StickyLabelManager.Instance.GetHolder(this);
			
			if(holder==null)
				return;

			if(holder is ObriRex.EntrySet.Controls.EditBox)
			{
				((EditBox)holder).UpdateLabelControl();
				return;
			}

			if(holder is ObriRex.EntrySet.Controls.ComboBox)
			{
				((ComboBox)holder).UpdateLabelControl();
				return;
			}
			if(holder is ObriRex.EntrySet.Controls.RichEditBox)
			{
				((RichEditBox)holder).UpdateLabelControl();
				return;
			}

			if(holder is ObriRex.EntrySet.Controls.RichComboBox)
			{
				((RichComboBox)holder).UpdateLabelControl();
				return;
			}
		}
		#endregion
		

		#region Hidden Members

		/// <summary>
		/// The members in this region are hidden from the property grid and from IntelliSense.
		/// BackColor, ForeColor and Font still reach the base class, so they still trigger the
		/// change handlers above.
		/// </summary>
		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public new RightToLeft RightToLeft
		{
			get
			{
				return base.RightToLeft;
			}
			set
			{
				base.RightToLeft = value;
			}
		}

		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false)
		]
		public new bool CanSelect
		{
			get
			{
				// This always returns false, whatever the base control would report.
				return false;
			}
		}

		[
		EditorBrowsable(EditorBrowsableState.Never), 
		Browsable(false)
		]
		public new bool TabStop
		{
			get
			{
				return false;
			}
			set
			{
				// Any value written here is ignored, and the base TabStop is always forced to
				// false.
				base.TabStop = false;
			}
		}

		[
		EditorBrowsable(EditorBrowsableState.Never), 
		Browsable(false)
		]
		public new int TabIndex
		{
			get
			{
				return base.TabIndex;
			}
			set
			{
				base.TabIndex = value;
			}
		}

		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public new Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false)
		]
		public new Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
			}
		}

		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public new Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
			}
		}

		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public new ImeMode ImeMode
		{
			get
			{
				return base.ImeMode;
			}
			set
			{
				base.ImeMode = value;
			}
		}
		#endregion




		[Category("Appearance"),
		Description("Gets or sets the Style for the control.")]
		public LabelStyle Style
		{
			// Handlers are detached from the outgoing style before the new one is stored, so an
			// old style can no longer raise events into this label. The setter only invalidates:
			// it neither resizes the label nor rebuilds its region.
			set
			{
				if(m_Style!=null)
				{
					m_Style.InvalidateStyle-=new EventHandler(this.m_Style_InvalidateStyle);
					m_Style.OnShapeSet-=new EventHandler(m_Style_OnShapeSet);
				}
				
				m_Style = value;
				
				if(m_Style!=null)
				{
					m_Style.InvalidateStyle+=new EventHandler(this.m_Style_InvalidateStyle);
					m_Style.OnShapeSet+=new EventHandler(m_Style_OnShapeSet);
				}

				this.Invalidate();
			}

			get
			{
				return m_Style;				
			}
		}

		[Category("Behavior"),		
		DefaultValue(false),
		Description("Gets or sets whether the control is auto sized.")]
		public bool AutoSize
		{
			
			set
			{
				// While the label is held and EndInit has run, a differing value is refused. In
				// design mode a message is shown; at run time the value is dropped silently.
				Control holder = StickyLabelManager.Instance.GetHolder(this);			
				
				if(holder!=null)
				{
					if(m_AutoSize != value && m_Initialized)
					{					
						if(this.DesignMode)
						{
							MessageBox.Show("Cannot change AutoSize while in Stickylabel mode.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information );	
						}
						return;
					}

				}

				m_AutoSize = value;				
				Graphics g;
				g = Graphics.FromHwnd(Handle);
				// RecalcLayout returns immediately when auto-size is off, so switching it off
				// keeps the current size.
				RecalcLayout(g);
				Invalidate();
			}
			get
			{
				return m_AutoSize;
			}
		}

		/// <summary>
		/// This sets the flag with no holder check and no re-measuring.
		/// </summary>
		internal void SetAutoSize(bool size)
		{			
			m_AutoSize = size;			
		}
		
		[Category("Appearance"),
		DefaultValue(ContentAlignment.TopLeft),
		Description("Gets or sets how text is aligned in the control.")]
		public ContentAlignment TextAlign
		{		
			// The same holder lock as in AutoSize applies, including the design-mode message.
			set
			{
				Control holder = StickyLabelManager.Instance.GetHolder(this);			
				
				if(holder!=null)
				{
					if(m_TextAlign != value && m_Initialized)
					{					
						if(this.DesignMode)
						{
							MessageBox.Show("Cannot change TextAlignment while in Stickylabel mode.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information );	
						}
						return;
					}

				}
				m_TextAlign = value;				
				Invalidate();
			}
			get
			{
				return m_TextAlign;
			}
		}

		/// <summary>
		/// This bypasses the holder lock and repaints the label.
		/// </summary>
		internal void SetTextAlign(ContentAlignment alignment)
		{
			m_TextAlign = alignment;
			Invalidate();
		}

		[Category("Behavior"),		
		DefaultValue(false),
		Description("Gets or sets whether the control's text is underlined.")]		
		public bool Underline
		{
			// Underlining adds 2 pixels to the auto-sized height and changes where bottom-aligned
			// text sits.
			set
			{
				m_Underline = value;
				RecalcLayout();
				Invalidate();		
			}
			get
			{
				return m_Underline;
			}
		}


		public void SetDefaultStyle()
		{
			// The fresh style goes through the Style setter, so event subscriptions move to it and
			// the label is invalidated.
			Style = new LabelStyle(this);			
		}

		/// <summary>
		/// Each preset starts from a fresh default style and then overrides colours. The Outlook
		/// blue preset leaves the border and fade colours at their defaults, and the light sky
		/// preset also replaces the font.
		/// </summary>
		public void SetGrayStyle()
		{
			this.SetDefaultStyle();
			Style.BackColor = Color.Silver;
			Style.BorderColor = Color.DimGray;
			Style.FadeColor = Color.DimGray;
			Style.ForeColor = Color.White;
		}

		public void SetRoyalBlueStyle()
		{
			this.SetDefaultStyle();
			Style.BackColor = Color.RoyalBlue;
			Style.BorderColor = Color.FromArgb(0, 45, 150);
			Style.FadeColor = Color.FromArgb(0, 45, 150);
			Style.ForeColor = Color.White;
		}

		public void SetOutlookBlueStyle()
		{
			this.SetDefaultStyle();
			Style.BackColor = Color.CornflowerBlue;			
			Style.ForeColor = Color.White;
		}

		public void SetMoneyBlueStyle()
		{
			this.SetDefaultStyle();
			Style.BackColor = Color.FromArgb(108,163,255);
			Style.BorderColor = Color.CornflowerBlue;
			Style.FadeColor = Color.CornflowerBlue;			
			Style.ForeColor = Color.White;
		}

		public void SetLightSkyStyle()
		{
			this.SetDefaultStyle();
			Style.BackColor = Color.FromArgb(64,171,255);
			Style.BorderColor = Color.SteelBlue;
			Style.FadeColor = Color.SteelBlue;
			Style.Font = new Font("Microsoft Sans Serif",8.25f);			
			Style.ForeColor = Color.White;			
		}

		#region ISupportInitialize Members

		public void BeginInit()
		{
			
		}

		public void EndInit()
		{
			// From here on, the holder lock in the AutoSize and TextAlign setters is active.
			m_Initialized = true;
		}

		#endregion

		#region IFormManagerControl Members

		[
		Category("Appearance"),
		Description("Gets or sets the name of the FormManager style."),
		DefaultValue(null),
		Editor(typeof(ObriRex.EntrySet.Controls.Design.FormManagerStyleUIEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public ObriRex.EntrySet.Controls.FormManagerStyle FormManagerStyle
		{
			get
			{
				return m_FormManagerStyle;			
			}
			// The label is removed from the outgoing style's FormManager, if it has one, and added
			// to the incoming style's FormManager, if that has one. Null is accepted and returns
			// painting to m_Style.
			set
			{
				if(m_FormManagerStyle!=null)
				{
					if(m_FormManagerStyle.FormManager!=null)
					{
						m_FormManagerStyle.FormManager.RemoveControl(this);
					}
				}

				m_FormManagerStyle = value;

				if(m_FormManagerStyle!=null)
				{
					if(m_FormManagerStyle.FormManager!=null)
					{
						m_FormManagerStyle.FormManager.AddControl(this);
					}

				}


				this.Invalidate();
			}
		}

		/// <summary>
		/// By the Windows Forms Reset naming pattern, the designer calls this to clear the
		/// property, which also detaches the label from its FormManager.
		/// </summary>
		private void ResetFormManagerStyle()
		{
			this.FormManagerStyle = null;
		}
		#endregion
		
	}
}
