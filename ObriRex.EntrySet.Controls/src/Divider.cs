// Source file contents for Divider
//*****************************************************************************************
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using ObriRex.EntrySet.Design;
using ObriRex.EntrySet.Controls.Design;
using LicenseKit;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Divider class represents a User control used to draw a divider line.
	/// You can use this control if you want to draw lines for better organization of ui.
	/// </summary>
	[Serializable, 
    DesignerAttribute( typeof( DividerDesigner ) ), 
    LicenseProvider(typeof(EncryptedLicenseProvider)),
    DefaultProperty("Style"),
    DefaultEvent("Click"),
    ToolboxItem( true)]
	public class Divider : Control
	{
		/// <summary>
		/// Created in the constructor and bound to this control; a style assigned later through
		/// Style is rebound in OnPaint.
		/// </summary>
		private DividerStyle m_Style;
		private DividerOrientation m_Orientation = DividerOrientation.Horizontal;

		/// <summary>
		/// Initializes a new instance of the <see cref="Divider"/> class.
		/// </summary>
		public Divider() : base()
		{
            RuntimeEngine.Run( this.GetType(), this );

			// Passing this lets the style's own property setters invalidate the control when they
			// change.
			this.m_Style = new DividerStyle( this );

			// ResizeRedraw makes the line recentre on every resize. Selectable false keeps the
			// divider out of focus handling, matching TabStop, which is always false.
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.Selectable, false);

			// Transparent is accepted only because SupportsTransparentBackColor was set just
			// above. The default 100 by 2 size gives a horizontal line at y 1.
			this.BackColor = Color.Transparent;
			this.Size = new System.Drawing.Size(100, 2);
		}

		/// <summary>
		/// Draws one line through the middle of the control, moved by step pixels across the line
		/// direction. OnPaint calls it one to three times for the Simple, Double and Triple styles.
		/// A new brush and pen are built and disposed on each call.
		/// </summary>
		protected virtual void PaintLine(Graphics graphics, int step)
		{
			if(this.Orientation == DividerOrientation.Horizontal)
			{
				int y=0;
				int x=0;
				
				if(this.Height == 0)
					return;
	
				// With Height 1 the line stays at y 0 and step is ignored. Otherwise y is Height/2
				// plus step; for example, Height 10 with Size 2 and Triple gives y 1, 5 and 9.
				if(this.Height>1)
					y=(int)(this.Height/2) + step;

				Brush brush = null;
					
				if(this.Style.Fading == DividerFading.None)
				{
					brush = new SolidBrush(this.Style.LineColor);;
				}
				else if(this.Style.Fading == DividerFading.CenterFade)
				{
					// The gradient runs from FadeColor at the left end to LineColor at the right,
					// over a band as tall as the line. A blend factor of 0 means FadeColor and a
					// factor of 1 means LineColor.
					brush = new LinearGradientBrush(new Rectangle(x,y,this.Width - x, this.Style.Size),
						this.Style.FadeColor, this.Style.LineColor, 0, false);
					Blend blend = new Blend();
					// The factors peak at 1 at position 0.5 and fall toward both ends, so the line
					// is strongest at its centre. FadingSize/200 raises every factor, capped at 1,
					// which shortens the fade; with FadingSize 40 the first four factors become
					// 0.2, 0.3, 0.9 and 1.
					blend.Factors = new float[9]{	0.0f + this.Style.FadingSize/200f > 1 ? 1 : 0.0f + this.Style.FadingSize/200f,
													0.1f + this.Style.FadingSize/200f > 1 ? 1 : 0.1f + this.Style.FadingSize/200f,
													0.7f + this.Style.FadingSize/200f > 1 ? 1 : 0.7f + this.Style.FadingSize/200f,
													0.95f + this.Style.FadingSize/200f > 1 ? 1 : 0.95f + this.Style.FadingSize/200f,
													1.0f ,
													0.95f + this.Style.FadingSize/200f > 1 ? 1 : 0.95f + this.Style.FadingSize/200f,
													0.7f + this.Style.FadingSize/200f > 1 ? 1 : 0.7f + this.Style.FadingSize/200f,
													0.1f + this.Style.FadingSize/200f > 1 ? 1 : 0.1f + this.Style.FadingSize/200f,
													0.0f + this.Style.FadingSize/200f > 1 ? 1 : 0.0f + this.Style.FadingSize/200f};

					// The positions are symmetric about 0.5 and pair one to one with the nine
					// factors.
					blend.Positions = new float[9]{	0.0f,
													0.1f,
													0.2f,
													0.4f,
													0.5f,
													0.6f,
													0.8f,
													0.9f,
													1f};

	
					((LinearGradientBrush)brush).Blend = blend;
				}
				else if(this.Style.Fading == DividerFading.SideFade)
				{
					// Here the gradient runs from LineColor at the left to FadeColor at the right,
					// so only the right end fades.
					brush = new LinearGradientBrush(new Rectangle(x,y,this.Width - x, this.Style.Size),
						this.Style.LineColor, this.Style.FadeColor, LinearGradientMode.Horizontal);
					Blend blend = new Blend();
					// FadingSize/130 is subtracted from each factor and clamped at 0, which keeps
					// more of the line at full LineColor. With FadingSize 26 the factors become 0,
					// 0, 0.15, 0.75 and 1. The last factor stays 1, so the right end always
					// reaches FadeColor.
					blend.Factors = new float[5]{0.0f - this.Style.FadingSize/130f < 0 ? 0 : 0.0f - this.Style.FadingSize/130f,
													0.15f - this.Style.FadingSize/130f < 0 ? 0 : 0.15f - this.Style.FadingSize/130f,
													0.35f - this.Style.FadingSize/130f < 0 ? 0 : 0.35f - this.Style.FadingSize/130f,
													0.95f - this.Style.FadingSize/130f < 0 ? 0 : 0.95f - this.Style.FadingSize/130f,
													1.0f};
					blend.Positions = new float[5]{0.0f,
													0.3f,
													0.5f,
													0.8f,
													1f};

					((LinearGradientBrush)brush).Blend = blend;
				}

				// The pen takes its colouring from whichever brush was chosen above and is
				// Style.Size wide.
				Pen pen =new Pen(brush, this.Style.Size);

				// Spans from x 0 to the full Width at the computed y.
				graphics.DrawLine(pen, x, y, this.Width, y);
				pen.Dispose();
				brush.Dispose();
			}
			else
			{
				// Mirrors the horizontal branch: x is Width/2 plus step (or 0 when Width is 1),
				// and the gradients run top to bottom.
				int y=0;
				int x=0;
				
				if(this.Width == 0)
					return;
	
				if(this.Width >1)
					x=(int)(this.Width/2) + step;

				Brush brush = null;
				
				if(this.Style.Fading == DividerFading.None)
				{
					brush = new SolidBrush(this.Style.LineColor);;
				}
				else if(this.Style.Fading == DividerFading.CenterFade)
				{
					// Uses the same nine CenterFade factors as the horizontal case, with FadeColor
					// and LineColor at the gradient's top and bottom ends.
					brush = new LinearGradientBrush(new Rectangle(x, y, this.Style.Size, this.Height - y), this.Style.FadeColor, this.Style.LineColor, LinearGradientMode.Vertical);
					Blend blend = new Blend();
					blend.Factors = new float[9]{0.0f + this.Style.FadingSize/200f > 1 ? 1 : 0.0f + this.Style.FadingSize/200f,
													0.1f + this.Style.FadingSize/200f > 1 ? 1 : 0.1f + this.Style.FadingSize/200f,
													0.7f + this.Style.FadingSize/200f > 1 ? 1 : 0.7f + this.Style.FadingSize/200f,
													0.95f + this.Style.FadingSize/200f > 1 ? 1 : 0.95f + this.Style.FadingSize/200f,
													1.0f,
													0.95f + this.Style.FadingSize/200f > 1 ? 1 : 0.95f + this.Style.FadingSize/200f,
													0.7f + this.Style.FadingSize/200f > 1 ? 1 : 0.7f + this.Style.FadingSize/200f,
													0.1f + this.Style.FadingSize/200f > 1 ? 1 : 0.1f + this.Style.FadingSize/200f,
													0.0f + this.Style.FadingSize/200f > 1 ? 1 : 0.0f + this.Style.FadingSize/200f};

					blend.Positions = new float[9]{0.0f,
													0.1f,
													0.2f,
													0.4f,
													0.5f,
													0.6f,
													0.8f,
													0.9f,
													1f};

	
					((LinearGradientBrush)brush).Blend = blend;
				}
				else if(this.Style.Fading == DividerFading.SideFade)
				{
					// For SideFade, LineColor is at the top and fades toward FadeColor at the
					// bottom.
					brush = new LinearGradientBrush(new Rectangle(x, y, this.Style.Size, this.Height - y),
						this.Style.LineColor, this.Style.FadeColor, LinearGradientMode.Vertical);
					Blend blend = new Blend();
					blend.Factors = new float[5]{0.0f - this.Style.FadingSize/130f < 0 ? 0 : 0.0f - this.Style.FadingSize/130f,
													0.15f - this.Style.FadingSize/130f < 0 ? 0 : 0.15f - this.Style.FadingSize/130f,
													0.35f - this.Style.FadingSize/130f < 0 ? 0 : 0.35f - this.Style.FadingSize/130f,
													0.95f - this.Style.FadingSize/130f < 0 ? 0 : 0.95f - this.Style.FadingSize/130f,
													1.0f};
					blend.Positions = new float[5]{0.0f,
													0.3f,
													0.5f,
													0.8f,
													1f};

					((LinearGradientBrush)brush).Blend = blend;
				}

				Pen pen =new Pen(brush, this.Style.Size);

				// Drawn from the top edge to the full Height at the computed x.
				graphics.DrawLine(pen, x, y, x, this.Height);
				pen.Dispose();
				brush.Dispose();

			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
            // When RuntimeEngine.EvalEnd is true, only the base painting happens and no line is
            // drawn.
            if ( RuntimeEngine.EvalEnd ) return;
			// Antialiasing is switched on only for this paint, and the previous mode is restored
			// at the end because the Graphics belongs to the paint event.
			SmoothingMode previousSmoothingMode = e.Graphics.SmoothingMode;
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Rebinds the style on every paint. This way a DividerStyle assigned through Style, or
            // built by the parameterless constructor that DividerStyleConverter points designer
            // code to, invalidates this control when its properties change.
            this.m_Style.SetDivider( this );

			if(this.Style.LineStyle == DividerLineStyle.Simple)
			{
				this.PaintLine(e.Graphics, 0);
			}
			else if(this.Style.LineStyle == DividerLineStyle.Double)
			{
				// Double lines sit Size pixels either side of the centre, and Triple lines are
				// spaced 2*Size apart. A LineStyle matching none of the three cases draws nothing.
				this.PaintLine(e.Graphics, -this.Style.Size);
				this.PaintLine(e.Graphics, this.Style.Size);
			}
			else if(this.Style.LineStyle == DividerLineStyle.Triple)
			{
				this.PaintLine(e.Graphics, -2*this.Style.Size);
				this.PaintLine(e.Graphics, 0);
				this.PaintLine(e.Graphics,2*this.Style.Size);
			}

			e.Graphics.SmoothingMode = previousSmoothingMode;
		}

		#region Default Major>Minor - Ctrl

		#region Overrides
		/// <summary>
		/// Gets or sets the text associated with this control.
		/// </summary>
        /// <returns>The text associated with this control.</returns>
		/// <PermissionSet>
		/// 	<IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="UnmanagedCode"/>
		/// </PermissionSet>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new string Text {
			get	{ return base.Text;	}
			set { base.Text = value; }
		}

		/// <summary>
		/// Like Text above, ImeMode, TabIndex and RightToLeft keep their base behaviour and are
		/// only hidden from the property grid and editor completion.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never),Browsable(false)]
		public new ImeMode ImeMode {
			get	{ return base.ImeMode;}
			set {base.ImeMode = value;}
		}

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new bool TabStop {
			// The getter always reports false and the setter ignores its value, so the divider
			// never becomes a tab stop.
			get { return false;}
			set { base.TabStop = false;}
		}

		[Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)]
		public new int TabIndex {
			get {return base.TabIndex;}
			set  {base.TabIndex = value;}
		}

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new RightToLeft RightToLeft {
			get	{return base.RightToLeft; }
			set	{ base.RightToLeft = value;}
		}
		#endregion

		#region Public

		[Category("Appearance"), Description("Gets or sets the style of the control.")]
		public DividerStyle Style
		{
			get{return this.m_Style;}
			// Replaces the style object without binding it to this control; OnPaint does the
			// rebinding on the next paint.
			set
			{
				this.m_Style = value;
				this.Invalidate();
			}
		}
		
		[Category("Appearance"), Description("Gets or sets the orientation of the control."), DefaultValue(DividerOrientation.Horizontal)]
		[RefreshProperties(RefreshProperties.All)]
		public DividerOrientation Orientation
		{
			get{return this.m_Orientation;}
			set
			{
				// On an actual change, the control's length moves to the other axis and its
				// thickness becomes Size + 2. For example, a 100 by 2 horizontal divider with Size
				// 1 becomes 3 wide and 100 high.
				if(this.m_Orientation != value)
				{
					if(this.m_Orientation == DividerOrientation.Horizontal)
					{
						this.Height = this.Width;
						this.Width = this.Style.Size + 2;
					}
					else
					{
						this.Width = this.Height;
						this.Height = this.Style.Size +2;
					}
				}
				// Stored and invalidated even when the value is unchanged.
				this.m_Orientation = value;
				this.Invalidate();
			}
		}

		#endregion
		#region New Overrides
		/// <summary>
		/// These overrides hide BackColor, BackgroundImage, ForeColor and Font from the property
		/// grid and keep them out of designer-generated code. As a result, the Transparent back
		/// colour set in the constructor is not written out.
		/// </summary>
		[Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public override Color BackColor 
		{
			get{ return base.BackColor;}
			set{ base.BackColor = value;}
		}

		[Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public override Image BackgroundImage 
		{
			get{ return base.BackgroundImage;}
			set{ base.BackgroundImage = value;}
		}

		[Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public override Color ForeColor	
		{
			get{ return base.ForeColor;}
			set{ base.ForeColor = value;}
		}

		[Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public override Font Font 
		{
			get{ return base.Font;}
			set{ base.Font = value;}
		}

		#endregion
		#endregion
	}
}
