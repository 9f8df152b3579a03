/*
 * A Windows Forms button that draws itself in one of five themes (Flat, Standard, RoundedSmall,
 * Vista, Rounded), with colours, font and theme read from a ButtonStyle object. Each paint runs
 * background, then border, then text, then any handlers added to the Paint event. The control's
 * clipping Region is rebuilt by OnSetTheme on the first paint, on every resize and after EndInit,
 * because the shape depends on Width, Height and the theme. For the Vista theme, leaving the mouse
 * starts a background thread that steps a hover colour's saturation down and repaints through
 * Invoke; entering the mouse again aborts that thread.
 */
using System;
using System.ComponentModel;
using System.Timers;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using ObriRex.EntrySet.Controls.Design;
using System.Drawing.Drawing2D;
using ObriRex.EntrySet.Design;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using LicenseKit;

namespace ObriRex.EntrySet.Controls
{
	[Serializable]
	[
	DefaultProperty("Style"), 
	DefaultEvent("Click"),
	ToolboxItem(true),
	LicenseProvider(typeof(EncryptedLicenseProvider)),
	Designer(typeof(ButtonDesigner)),
	ToolboxBitmap(typeof(Button),"Button.bmp"),
	DefaultMember("")
	]
	public class Button : ButtonBase, ISupportInitialize, IControlDescription
	{
		/// <summary>
		/// Holds the handlers added through the hiding Paint event; they are called at the end of
		/// OnPaint, after the button's own drawing.
		/// </summary>
		private PaintEventHandler bg;
		private string m_Description;
		private bool m_IsInDesignMode = false;
		/// <summary>
		/// This initializer's object is replaced in the constructor, so every instance ends up with
		/// the ButtonStyle created there.
		/// </summary>
		private ButtonStyle m_ButtonStyle = new ButtonStyle();


		public Button()
		{
			// Called before any other setup.
			RuntimeEngine.Run( this.GetType(), this );

			// The style keeps a reference back to this button through its Button property.
			m_ButtonStyle = new ButtonStyle();
			m_ButtonStyle.Button = this;

			// UserPaint with AllPaintingInWmPaint makes OnPaint do all of the drawing, double
			// buffering keeps the layered background, border and text from flickering, and
			// ResizeRedraw repaints the whole control after a size change.
			SetStyle( ControlStyles.DoubleBuffer, true );
			SetStyle( ControlStyles.AllPaintingInWmPaint, true );
			SetStyle( ControlStyles.UserPaint, true );
			SetStyle( ControlStyles.SupportsTransparentBackColor, true );
			SetStyle( ControlStyles.Selectable, true );
			SetStyle( ControlStyles.ResizeRedraw, true );
		}

		[DescriptionAttribute("Gets or sets the style of the Button.")]
		[CategoryAttribute( "Appearance" )]
		public ButtonStyle Style
		{
			get{  return m_ButtonStyle; }
			// Assigning a new style does not set its Button property; OnPaint sets it again before
			// each paint.
			set{  m_ButtonStyle = value; Invalidate(); }
		}

		/// <summary>
		/// Each preset starts from a new ButtonStyle so values from an earlier preset are reset,
		/// then sets colours and font and sets Theme last.
		/// </summary>
		public void SetRoundedStyle()
		{
			SetDefaultStyle();
			Style.BackColor = Color.White;
			Style.BorderColor = Color.Gray;
			Style.FadeColor = Color.Silver;
			Style.Font = new Font("Microsoft Sans Serif", 8.25f);
			Style.Theme = ButtonTheme.Rounded;
		}

		public void SetRoundedSmallStyle()
		{
			SetDefaultStyle();
			Style.BackColor = Color.WhiteSmoke;
			Style.BorderColor = Color.Gray;
			Style.FadeColor = Color.DarkGray;
			Style.Font = new Font("Microsoft Sans Serif", 8.25f);
			Style.Theme = ButtonTheme.RoundedSmall;
		}

		public void SetFlatStyle()
		{
			SetDefaultStyle();
			Style.BackColor = Color.Silver;
			Style.BorderColor = Color.Gray;
			Style.FadeColor = Color.Gainsboro;
			Style.Font = new Font("Microsoft Sans Serif", 8.25f);
			Style.Theme = ButtonTheme.Flat;
		}

		/// <summary>
		/// Unlike the other presets this one leaves BorderColor at the new ButtonStyle's value.
		/// </summary>
		public void SetStandardStyle()
		{
			SetDefaultStyle();
			Style.BackColor = Color.Silver;
			Style.FadeColor = Color.WhiteSmoke;
			Style.Font = new Font("Microsoft Sans Serif", 8.25f);
			Style.Theme = ButtonTheme.Standard;
		}

		public void SetDefaultStyle()
		{
			Style = new ButtonStyle();
		}
		
		/// <summary>
		/// When disposing, a running fade thread is aborted first so it does not go on calling
		/// Invoke on a disposed control; an exception from Abort is ignored.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && m_ThreadVista != null )
			{
				try
				{
					m_ThreadVista.Abort();
					m_ThreadVista = null;
				}
				catch{}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The Region is built from Width and Height, so it has to be rebuilt at the new size.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize( e );

			OnSetTheme();
		}

		/// <summary>
		/// Hides the base Paint event so handlers are stored in bg and run after the custom
		/// drawing; add and remove lock on the instance.
		/// </summary>
		public new event PaintEventHandler Paint
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				bg += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				bg -= value;
			}
		}

		protected override void OnPaint(PaintEventArgs pevent)
		{
			// When RuntimeEngine.EvalEnd is true nothing is drawn; every painting method here
			// checks it as well.
			if( RuntimeEngine.EvalEnd )
				return;

			// Relinks the current style to this button, since Style and SetDefaultStyle can
			// replace the object without setting it.
			m_ButtonStyle.Button = this;
			PaintBackground( pevent.Graphics ); 
			PaintBorder( pevent.Graphics );
			OnPaintForeground( pevent.Graphics );

			if( bg != null )
				bg( this, pevent );

			// The first paint builds the Region once; OnSetTheme then calls Invalidate, which
			// causes a second paint with the clipped shape.
			if( !m_ShapeSet )
			{
				m_ShapeSet = true;
				OnSetTheme();
			}
		}

		protected internal override void OnSetTheme()
		{
			if( RuntimeEngine.EvalEnd )
				return;

			base.OnSetTheme ();
				
			// RoundedSmall and Vista clip three pixels at each corner, an L of (0,0), (0,1) and
			// (1,0) at the top left and its mirror at the other three corners, which matches the
			// diagonal corner lines PaintBorder draws for these themes.
			if( Style.Theme == ButtonTheme.RoundedSmall || Style.Theme == ButtonTheme.Vista  )
			{
				Region r = new Region( new Rectangle(0,0,Width,Height) );
				r.Exclude ( new Rectangle(0,0,1,1));
				r.Exclude ( new Rectangle(0,1,1,1));
				r.Exclude ( new Rectangle(1,0,1,1));
				r.Exclude ( new Rectangle(Width -1,0,1,1));
				r.Exclude ( new Rectangle(Width-1,1,1,1));
				r.Exclude ( new Rectangle(Width-2,0,1,1));
				r.Exclude ( new Rectangle(0,Height-2,1,1));
				r.Exclude ( new Rectangle(0,Height-1,1,1));
				r.Exclude ( new Rectangle(1,Height-1,1,1));
				r.Exclude ( new Rectangle(Width-1,Height-1,1,1));
				r.Exclude ( new Rectangle(Width-1,Height-2,1,1));
				r.Exclude ( new Rectangle(Width-2,Height-1,1,1));
				Region = r;
			}
			else if( Style.Theme == ButtonTheme.Rounded )
			{
				// Rounded uses a closed path inset four pixels along each edge, with one-pixel
				// steps at each corner, and the Region is built from that path.
				GraphicsPath p = new GraphicsPath();
				p.StartFigure();
				p.AddLine( 4, 0, Width - 4,0 ); //Line 1 top
				p.AddLine( Width - 3, 1, Width - 2 , 1 );
				p.AddLine( Width - 1, 2, Width - 1 , 3 );
				p.AddLine( Width, 4, Width , Height - 4 );
				p.AddLine( Width - 1, Height - 3, Width -1 , Height - 2 );
				p.AddLine( Width - 2, Height - 1, Width - 3 , Height - 1 );
				p.AddLine( Width - 4, Height, 4, Height );
				p.AddLine( 3, Height - 1 , 2 , Height - 1  );
				p.AddLine( 1, Height - 2 , 1 , Height - 3  );
				p.AddLine( 0, Height - 4 , 0 , 4 );
				p.AddLine( 1, 3 , 1 , 2 );
				p.AddLine( 2, 1 , 3 , 1 );
				p.CloseFigure();
				Region r = new Region(p);
				Region = r;
			}
			else
			{
				// Any other theme uses the full rectangle, which removes clipping left by an
				// earlier theme.
				Region = new Region(new Rectangle( 0,0,Width, Height) );
			}

			// Assigning the property to itself only runs the ButtonStyle setter again; the value
			// does not change.
			Style.BorderColor = Style.BorderColor;
			Invalidate();
		}

		private void PaintBackground( Graphics graphics )
		{
			if( RuntimeEngine.EvalEnd )
				return;

			// A disabled button is filled light gray and the themed background, default-button
			// frame and focus rectangle are not drawn.
			if( !Enabled )
			{
				graphics.FillRectangle( Brushes.LightGray, 0 , 0, Width, Height );
				return;
			}

			// One method per theme; a theme matching none of these branches paints no background.
			if( Style.Theme == ButtonTheme.Flat )
			{
				PaintBackgroundFlat( graphics );
				return;
			}
			else if( Style.Theme == ButtonTheme.Standard )
			{
				PaintBackgroundStandard( graphics );
				return;
			}
			else if( Style.Theme == ButtonTheme.RoundedSmall )
			{
				PaintBackgroundXP( graphics );
				return;
			}
			else if( Style.Theme == ButtonTheme.Vista )
			{
				PaintBackgroundVista( graphics );
				return;
			}
			else if( Style.Theme == ButtonTheme.Rounded )
			{
				PaintBackgroundRounded( graphics );
				return;
			}
		}

		private void PaintBackgroundFlat( Graphics graphics )
		{
			if( RuntimeEngine.EvalEnd )
				return;

			Color back_Color = Style.BackColor;
			Color fade_Color = Style.FadeColor;

			// Hover colours apply only when enabled; an Empty hover colour falls back to the
			// normal style colour, so a hover style can override just one of the two.
			if( m_State == ButtonStates.MouseOver && Enabled )
			{
				back_Color = Style.HoverStyle.BackColor;
				fade_Color = Style.HoverStyle.FadeColor;
			}

			if( back_Color == Color.Empty )
				back_Color = Style.BackColor;

			if( fade_Color == Color.Empty )
				fade_Color = Style.FadeColor;

			AreaPainter.PaintRectangle( graphics, 0,0,Width,Height,Shape.None, Style.FillStyle, back_Color, fade_Color, BorderStyle.None, Color.Transparent );

			// The default button gets a three-pixel frame in the border colour; the pen is
			// disposed right after use.
			if( m_DefaultButton )
			{
				Pen p = new Pen(  Style.BorderColor, 3 );
				graphics.DrawRectangle( p, 0 ,0, Width-1, Height -1 );
				p.Dispose();
			}

			if( Focused )
			{
				// The focus rectangle is inset three pixels from every edge, e.g. 94 by 24 on a
				// 100 by 30 button.
				ControlPaint.DrawFocusRectangle( graphics, new Rectangle( 3,3,Width-6,Height-6), Color.Black, Style.BackColor );
			}
		}

		private void PaintBackgroundStandard( Graphics graphics )
		{
			if( RuntimeEngine.EvalEnd )
				return;

			// Normal and hover share one fill; the pushed state below always uses the base
			// colours, and its pressed look comes from PaintBorder's RaisedOuter border.
			if( m_State == ButtonStates.Normal || m_State == ButtonStates.MouseOver )
			{
				Color back_Color = Style.BackColor;
				Color fade_Color = Style.FadeColor;

				if( m_State == ButtonStates.MouseOver )
				{
					back_Color = Style.HoverStyle.BackColor;
					fade_Color = Style.HoverStyle.FadeColor;
				}

				// Disabled colours are checked after hover so they take priority, with the same
				// Empty fallback to the base style.
				if( !Enabled )
				{
					back_Color = Style.DisableStyle.BackColor;
					fade_Color = Style.DisableStyle.FadeColor;
				}

				if( back_Color == Color.Empty )
					back_Color = Style.BackColor;

				if( fade_Color == Color.Empty )
					fade_Color = Style.FadeColor;

				AreaPainter.PaintRectangle( graphics, 0,0,Width,Height,Shape.None, Style.FillStyle, back_Color, fade_Color, BorderStyle.None, Color.Transparent );
			}

			if( m_State == ButtonStates.Pushed )
			{
				Color back_Color =  Style.BackColor;
				Color fade_Color = Style.FadeColor;
					

				AreaPainter.PaintRectangle( graphics, 0,0,Width,Height,Shape.None, Style.FillStyle, back_Color, fade_Color, BorderStyle.None, Color.Transparent );
			}

			if( m_DefaultButton )
			{
				Pen p = new Pen(  Style.BorderColor, 3 );
				graphics.DrawRectangle( p, 0 ,0, Width-1, Height -1 );
				p.Dispose();
			}

			if( Focused )
			{
				ControlPaint.DrawFocusRectangle( graphics, new Rectangle( 3,3,Width-6,Height-6), Color.Black, Style.BackColor );
			}
		}

		private void PaintBackgroundXP( Graphics graphics )
		{
			if( RuntimeEngine.EvalEnd )
				return;

			Color back_Color = Style.BackColor;
			Color fade_Color = Style.FadeColor;

			if( m_State == ButtonStates.MouseOver )
			{
				back_Color = Style.HoverStyle.BackColor;
				fade_Color = Style.HoverStyle.FadeColor;
			}

			if( !Enabled )
			{
				back_Color = Style.DisableStyle.BackColor;
				fade_Color = Style.DisableStyle.FadeColor;
			}

			if( back_Color == Color.Empty )
				back_Color = Style.BackColor;

			if( fade_Color == Color.Empty )
				fade_Color = Style.FadeColor;

			AreaPainter.PaintRectangle( graphics, 0,0,Width,Height,Shape.None, Style.FillStyle, back_Color, fade_Color, BorderStyle.None, Color.Transparent );

			// The default-button frame here is a vertical gradient from light to darker blue drawn
			// one pixel inside the edge, so it stays inside the clipped corners.
			if( m_DefaultButton )
			{
				Brush b  = new LinearGradientBrush( new Rectangle(1 ,1 , Width-2, Height-2 ) , Color.FromArgb(206, 231, 255), Color.FromArgb(105,130,238), LinearGradientMode.Vertical );
				Pen p = new Pen(  b, 3 );
				graphics.DrawRectangle( p, 1 ,1, Width-3, Height-3 );
				p.Dispose();
				b.Dispose();
			}

			if( Focused )
			{
				ControlPaint.DrawFocusRectangle( graphics, new Rectangle( 3,3,Width-6,Height-6), Color.Black, Style.BackColor );
			}
		}

		private void PaintBackgroundRounded( Graphics graphics )
		{
			if( RuntimeEngine.EvalEnd )
				return;

			Color back_Color = Style.BackColor;
			Color fade_Color = Style.FadeColor;
			// This theme also picks a border colour by state, because AreaPainter draws the
			// rounded border together with the fill and PaintBorder skips this theme.
			Color border_Color = Style.BorderColor;

			if( m_State == ButtonStates.MouseOver )
			{
				back_Color = Style.HoverStyle.BackColor;
				fade_Color = Style.HoverStyle.FadeColor;
				border_Color = Style.HoverStyle.BorderColor;
			}

			if( !Enabled )
			{
				back_Color = Style.DisableStyle.BackColor;
				fade_Color = Style.DisableStyle.FadeColor;
				border_Color = Style.DisableStyle.BorderColor;
			}

			if( back_Color == Color.Empty )
				back_Color = Style.BackColor;

			if( fade_Color == Color.Empty )
				fade_Color = Style.FadeColor;

			if( border_Color == Color.Empty )
				border_Color = Style.BorderColor;

			AreaPainter.PaintRectangle( graphics, 0 , 0 , Width, Height , Shape.Rounded, Style.FillStyle, back_Color, fade_Color, BorderStyle.Rounded, border_Color );

			if( m_DefaultButton )
			{
				Brush b  = new LinearGradientBrush( new Rectangle(1 ,1 , Width-2, Height-2 ) , Color.FromArgb(206, 231, 255), Color.FromArgb(105,130,238), LinearGradientMode.Vertical );
				Pen p = new Pen(  b, 3 );
				graphics.DrawRectangle( p, 1 ,1, Width-3, Height-3 );
				p.Dispose();
				b.Dispose();
			}

			if( Focused )
			{
				ControlPaint.DrawFocusRectangle( graphics, new Rectangle( 3,3,Width-6,Height-6), Color.Black, Style.BackColor );
			}
		}

		private void PaintBackgroundVista( Graphics graphics )
		{
			if( RuntimeEngine.EvalEnd )
				return;

			// The idle Vista colours are the hover colours with saturation set to zero, so at rest
			// the button shows a gray gradient of the same brightness; note that back is taken
			// from the hover fade colour and fade from the hover back colour.
			ObriRex.EntrySet.Design.ColorManagerWheel.HSV  hsv;
			hsv = ColorManagerWheel.RGBtoHSV ( new ColorManagerWheel.RGB( Style.HoverStyle.FadeColor.R, Style.HoverStyle.FadeColor.G, Style.HoverStyle.FadeColor.B  ) );
			hsv.Saturation  = 0;
			Color back = ColorManagerWheel.HSVtoColor( hsv );

			hsv = ColorManagerWheel.RGBtoHSV ( new ColorManagerWheel.RGB( Style.HoverStyle.BackColor.R, Style.HoverStyle.BackColor.G, Style.HoverStyle.BackColor.B  ) );
			hsv.Saturation  = 0;
			Color fade = ColorManagerWheel.HSVtoColor( hsv );

			// Hover or keyboard focus shows the full hover colours; disabled colours then override
			// them.
			if( m_State == ButtonStates.MouseOver || Focused )
			{
				back = Style.HoverStyle.BackColor;
				fade = Style.HoverStyle.FadeColor;
			}
			if( !Enabled )
			{
				back = Style.DisableStyle.BackColor;
				fade = Style.DisableStyle.FadeColor;
			}

			if( back == Color.Empty )
				back = Style.BackColor;
			if( fade == Color.Empty )
				fade = Style.FadeColor;

			// While the fade thread runs, its current colour over white replaces everything chosen
			// above, including the disabled colours.
			if( m_VistaFadeInProgress )
			{
				back = m_VistaBackColor;
				fade = Color.White;
			}

			// Vista always fills with a linear gradient, whatever Style.FillStyle holds.
			AreaPainter.PaintRectangle( graphics, 0,0,Width,Height,Shape.None, FillStyle.Linear , back , fade, BorderStyle.None, Color.Transparent );

			if( m_DefaultButton )
			{
				Pen p = new Pen(  Color.LightBlue, 3 );
				graphics.DrawRectangle( p, 1 ,1, Width-3, Height -3 );
				p.Dispose();
			}
			if( Focused )
			{
				ControlPaint.DrawFocusRectangle( graphics, new Rectangle( 3,3,Width-6,Height-6), Color.Black, Style.BackColor );
			}
		}

		private void PaintBorder( Graphics graphics )
		{
			// The Rounded theme's border is drawn with its background, so this method skips it.
			if( RuntimeEngine.EvalEnd || Style.Theme == ButtonTheme.Rounded )
				return;

			Color color = Style.BorderColor;
			if( m_State == ButtonStates.MouseOver )
			{
				color = Style.HoverStyle.BorderColor;
			}
			
			if( color == Color.Empty )
				color = Style.BorderColor;
			
			if( Style.Theme == ButtonTheme.Flat )
			{
				Pen p = new Pen( color );
				graphics.DrawRectangle( p, 0,0, Width-1,Height-1 );
				p.Dispose();
				return;
			}
			else if( Style.Theme == ButtonTheme.Standard )
			{
				// Pushed draws a RaisedOuter 3D border and other states a Raised one, giving the
				// sunken and raised looks.
				if( m_State == ButtonStates.Pushed )
				{
					ControlPaint.DrawBorder3D( graphics , 0, 0, Width, 0, Border3DStyle.RaisedOuter, Border3DSide.Top);
					ControlPaint.DrawBorder3D( graphics , Width, 0, 0, Height, Border3DStyle.RaisedOuter, Border3DSide.Right);
					ControlPaint.DrawBorder3D( graphics , 0, Height, Width, 0, Border3DStyle.RaisedOuter, Border3DSide.Bottom);
					ControlPaint.DrawBorder3D( graphics , 0, 0, 0, Height, Border3DStyle.RaisedOuter, Border3DSide.Left);
				}
				else
				{
					ControlPaint.DrawBorder3D( graphics , 0, 0, Width, 0, Border3DStyle.Raised, Border3DSide.Top);
					ControlPaint.DrawBorder3D( graphics , Width, 0, 0, Height, Border3DStyle.Raised, Border3DSide.Right);
					ControlPaint.DrawBorder3D( graphics , 0, Height, Width, 0, Border3DStyle.Raised, Border3DSide.Bottom);
					ControlPaint.DrawBorder3D( graphics , 0, 0, 0, Height, Border3DStyle.Raised, Border3DSide.Left);
				}
				return;
			}
			else if( Style.Theme == ButtonTheme.RoundedSmall )
			{
				Pen p = new Pen( color );

				// Smoothing is switched on only for the corner diagonals and restored afterwards
				// so later drawing on this Graphics is unaffected.
				SmoothingMode oldmode = graphics.SmoothingMode;
				graphics.SmoothingMode = SmoothingMode.AntiAlias;

				// Four edges plus two-pixel diagonals at each corner trace the outline left by the
				// RoundedSmall/Vista Region.
				graphics.DrawLine( p , 2, 0 , Width - 3 , 0 ); //Line 1 top
				
				graphics.DrawLine( p , 2 , 0 , 0 , 2 );
				graphics.DrawLine( p , Width - 3 , 0 , Width-1, 2 );

				graphics.DrawLine( p , 0, 2 , 0 , Height - 3 ); //Line 2 Left
				graphics.DrawLine( p , 0, Height -3 , 2 , Height -1 ); 
				
				graphics.DrawLine( p , 2, Height -1 , Width -3 , Height -1 ); //Line 3 Bottom
				
				graphics.DrawLine( p , Width-1, 2 , Width-1 , Height -3 ); //Line 4 right
				graphics.DrawLine( p , Width-3 , Height -1 , Width -1, Height -3 );

				graphics.SmoothingMode = oldmode;
				p.Dispose();
				return;
			}
			else if( Style.Theme == ButtonTheme.Vista )
			{
				// Vista shows a fixed dark gray border unless the mouse is over the button or it
				// has focus, in which case the style's border colour is used.
				Pen p = new Pen( Color.FromArgb(85,85,85));
				if( m_State == ButtonStates.MouseOver || Focused )
					p.Color = Style.BorderColor;
				SmoothingMode oldmode = graphics.SmoothingMode;
				graphics.SmoothingMode = SmoothingMode.AntiAlias;

				graphics.DrawLine( p , 2, 0 , Width - 3 , 0 ); //Line 1 top
				
				graphics.DrawLine( p , 2 , 0 , 0 , 2 );
				graphics.DrawLine( p , Width - 3 , 0 , Width-1, 2 );

				graphics.DrawLine( p , 0, 2 , 0 , Height - 3 ); //Line 2 Left
				graphics.DrawLine( p , 0, Height -3 , 2 , Height -1 ); 
				
				graphics.DrawLine( p , 2, Height -1 , Width -3 , Height -1 ); //Line 3 Bottom
				
				graphics.DrawLine( p , Width-1, 2 , Width-1 , Height -3 ); //Line 4 right
				graphics.DrawLine( p , Width-3 , Height -1 , Width -1, Height -3 );

				graphics.SmoothingMode = oldmode;
				p.Dispose();
			}
		}

		protected virtual void OnPaintForeground( Graphics graphics )
		{
			if( RuntimeEngine.EvalEnd )
				return;

			// Nothing is measured or drawn when there is no text.
			if( Text == null || Text == string.Empty)
				return;

			Color color = Style.ForeColor;
			Color border = Style.BorderColor;
			Font font = Style.Font;

			// The hover border colour is chosen but not used in the drawing below.
			if( m_State == ButtonStates.MouseOver )
			{
				color = Style.HoverStyle.ForeColor;
				border = Style.HoverStyle.BorderColor;
			}
			
			if( color == Color.Empty )
				color = Style.ForeColor;
			
			if( border == Color.Empty )
				border = Style.BorderColor;

			if( font == null )
				font = Style.Font;

			Brush b = new SolidBrush( color );

			int xpos = 4;
			int ypos = 4;
			// Text stays on one line, the mnemonic character after & is underlined, and overflow
			// ends in an ellipsis.
			StringFormat format = new StringFormat( StringFormatFlags.NoWrap );
			format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			format.Trimming = StringTrimming.EllipsisCharacter;

			SizeF size = graphics.MeasureString( Text, font, new PointF(xpos, ypos) , format);

			// Positions keep a four-pixel margin; for MiddleCenter with Width 100, Height 30 and
			// text 40 by 13, xpos is 50 - 20 = 30 and ypos is 15 - 6 = 9, using integer division.
			if( TextAlign == ContentAlignment.BottomCenter )
			{
				xpos = Width / 2 - (int)size.Width / 2;
				ypos = Height - 4 - (int)size.Height;
			}
			else if( TextAlign == ContentAlignment.BottomLeft )
			{
				xpos = 4;
				ypos = Height -4 - (int)size.Height; 
			}
			else if( TextAlign ==  ContentAlignment.BottomRight )
			{
				xpos = Width - 4 - (int)size.Width;
				ypos = Height -4 - (int)size.Height; 
			}
			else if( TextAlign == ContentAlignment.MiddleCenter )
			{
				xpos = Width / 2 - (int)size.Width / 2;
				ypos = Height / 2 - (int)size.Height/2;
			}
			else if( TextAlign == ContentAlignment.MiddleLeft )
			{
				xpos = 4;
				ypos = Height / 2 - (int)size.Height/2;
			}
			else if( TextAlign == ContentAlignment.MiddleRight )
			{
				xpos = Width - 4 - (int)size.Width;
				ypos = Height / 2 - (int)size.Height/2;
			}
			else if( TextAlign == ContentAlignment.TopCenter )
			{
				xpos = Width / 2 - (int)size.Width / 2;
				ypos = 4;
			}
			else if( TextAlign == ContentAlignment.TopLeft )
			{
				xpos = 4;
				ypos = 4;
			}
			else if( TextAlign == ContentAlignment.TopRight )
			{
				xpos = Width - 4 - (int) size.Width;
				ypos = 4 ;
			}

			// When pushed, the text moves one pixel right and down to look pressed.
			if( m_State == ButtonStates.Pushed )
			{
				xpos++;
				ypos++;
			}

			// Text that is wider or taller than the button would get a negative position, so both
			// are clamped to two pixels, and the layout rectangle is kept at least 1 by 1 so
			// DrawString always gets a valid area.
			if( xpos < 2 )
				xpos = 2;

			if( ypos < 2 )
				ypos = 2;

			int width = Width - 2 - xpos;
			if( width < 1 )
				width = 1;

			int height = (Height - ypos - 2);
			if( height < 1 )
				height = 1;

			Rectangle rec = new Rectangle( xpos , ypos , width , height );
			
			// Disabled text is drawn by ControlPaint in the engraved disabled style with white as
			// the background colour, instead of with the style's fore colour.
			if( !Enabled )
				ControlPaint.DrawStringDisabled( graphics, Text, font, Color.White, rec , format);
			else
				graphics.DrawString( Text, font, b , rec , format );

			b.Dispose();
		}
		#region ISupportInitialize Members

		public void BeginInit()
		{
			m_Initializing = true;
		}

		public void EndInit()
		{
			// Reassigning Theme runs its setter once all designer-set properties are in place,
			// then the Region is rebuilt for the final size and theme.
			Style.Theme = Style.Theme;
			this.m_Initializing = false;
			OnSetTheme ();
		}

		#endregion

		/// <summary>
		/// These let other code in the assembly run the button's mouse handlers without a real
		/// mouse event.
		/// </summary>
		internal void InvokeOnMouseEnter()
		{
			this.OnMouseEnter( EventArgs.Empty );
		}

		internal void InvokeOnMouseLeave()
		{
			this.OnMouseLeave( EventArgs.Empty );
		}

		internal void InvokeOnMouseMove()
		{
			this.OnMouseMove( null );
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave( e );
			// Only the Vista theme fades back to its idle colours after the pointer leaves.
			if( m_ButtonStyle.Theme == ButtonTheme.Vista )
				OnStartFadingThread();
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			// Entering stops any fade in progress so the hover colours appear at once.
			m_VistaFadeInProgress = false;
			if( m_ThreadVista != null )
			{
				try
				{
					m_ThreadVista.Abort();
					m_ThreadVista = null;
				}
				catch{}
			}

			base.OnMouseEnter (e);
			Invalidate();
		}

		protected override void OnClick(EventArgs e)
		{
			// A button with a DialogResult sets it on its containing form before raising Click; a
			// button that is not on a form only raises Click.
			if( DialogResult != DialogResult.None )
			{
				Form frm = FindForm();
				if( frm != null )
					frm.DialogResult = DialogResult;

			}
			
			base.OnClick (e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
		}

		protected override bool ProcessMnemonic(char charCode)
		{
			// An Alt+key matching the &-marked character in Text clicks the button and reports the
			// key as handled.
			if( Control.IsMnemonic( charCode, Text ) )
			{
				PerformClick();
				return true;
			}
			return base.ProcessMnemonic (charCode);
		}

		private delegate void VoidDelegate();

		private void OnStartFadingThread()
		{
			// A fade still running from an earlier leave is aborted before a new one starts.
			if(  m_ThreadVista != null )
			{
				try
				{
					m_ThreadVista.Abort();
				}
				catch{}
			}

			m_ThreadVista = new Thread( new ThreadStart( OnVistaButtonFade ) );
			// A background thread does not keep the process alive if the application exits during
			// a fade.
			m_ThreadVista.IsBackground = true;
			m_ThreadVista.Start();
			Invalidate();
		}

		/// <summary>
		/// Runs on the fade thread: it lowers the hover back colour's saturation by 4 per step, 4
		/// ms apart, and repaints on the UI thread through Invoke each time; from saturation 100
		/// that is 25 steps, painted at 100, 96 and so on down to 4.
		/// </summary>
		private void OnVistaButtonFade()
		{
			try
			{
				ColorManagerWheel.HSV hsv = ColorManagerWheel.RGBtoHSV ( new ColorManagerWheel.RGB( Style.HoverStyle.BackColor.R, Style.HoverStyle.BackColor.G, Style.HoverStyle.BackColor.B  ) );
				m_VistaBackColor = ColorManagerWheel.HSVtoColor( hsv );

				// Set after the starting colour is stored, so PaintBackgroundVista never reads an
				// unset fade colour.
				m_VistaFadeInProgress = true;

				for( int i = hsv.Saturation ; i > 0 ; i = i - 4 )
				{
					m_VistaBackColor = ColorManagerWheel.HSVtoColor( hsv );
					// A failed Invoke, such as when the handle is gone, is ignored and the loop
					// carries on.
					try
					{
						this.Invoke( new VoidDelegate( Refresh ) );
					}
					catch{}
							
					hsv.Saturation = hsv.Saturation - 4;
					Thread.Sleep( 4 );
				}
			}
			catch{}

			// Cleared after the loop or after any exception, so painting returns to the normal
			// Vista colours.
			m_VistaFadeInProgress = false;
		}

		/// <summary>
		/// A flag stored for other code; nothing in this class reads it.
		/// </summary>
		internal bool IsInDesignMode
		{
			get
			{
				return m_IsInDesignMode;
			}
			set
			{
				m_IsInDesignMode = value;
			}
		}

		[DescriptionAttribute("Gets or sets the desctiption of the control. It is then used in the ControlHighlight component when DescriptionControl is set.")]
		[CategoryAttribute( "Appearance" )]
		public string Description
		{
		    get
			{
				return m_Description;
			}
			set
			{
				this.m_Description = value;
			}
		}


	}
}
