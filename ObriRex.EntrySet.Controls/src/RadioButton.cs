/*
 * A Windows Forms radio button that draws its own round sign, optional image and caption in one of
 * several themes, taking its colors and font from a CheckBoxStyle object. Checking one button
 * clears every other RadioButton with the same parent by walking the parent's tab order, both in
 * the Checked setter and again in EndInit. Value ties the state to data: setting it compares
 * against ValueForCheck and ValueForUncheck and may check or uncheck the button. Each change of
 * Checked also updates the linked EnableControl and VisibleControl and raises CheckedChanged.
 * Painting runs OnPaint, then PaintHandler, which lays out, draws the background, sign and label,
 * and finally the focus rectangle.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;

using ObriRex.EntrySet.Controls.Design;
using LicenseKit;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Keywords: radio button control, true, false, caption, entryset, toggle
	/// <br />
	/// RadioButton class extended control.
	/// </summary>
	[ToolboxItem(true)]
	[Designer(typeof(RadioButtonDesigner))]
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	[Serializable()]
	[ToolboxBitmap(typeof(RadioButton),"RadioButton.bmp")]
	[DefaultEvent("CheckedChanged")]
	public partial class RadioButton : System.Windows.Forms.Control, ISupportInitialize, IControlDescription
	{
		private CheckBoxStyle m_Style;
		private object m_ValueForCheck;
		private object m_ValueForUncheck;
		private object m_Value;
		private Control m_EnableControl;
		private Control m_VisibleControl;
		private Image m_Image;
		private CheckBoxImageAlign m_ImageAlign;
		private bool m_ReadOnly;
		private bool m_AutoSize;
		private ContentAlignment m_CheckAlign;
		private ContentAlignment m_TextAlign;
		private bool m_Checked;
		/// <summary>
		/// Backs the new Enabled property. The base Control.Enabled is never changed through it, so
		/// mouse and keyboard events still arrive, and the overrides below test this flag
		/// themselves.
		/// </summary>
		private bool m_Enabled;
		private Point m_IndentSign;
		private Rectangle m_RectSign;
		private Rectangle m_RectText;
		private Size m_RealSizeText;
		private StringFormat m_FormatText;
		private int m_UlFrom;
		private int m_UlTo;
		private int m_UlY;
		private Point m_PointImage;
		/// <summary>
		/// Tested against the image bounds in OnMouseUp together with the release point, so a press
		/// outside the image followed by a release inside it does not count as an image click.
		/// </summary>
		private Point m_PointClick;
		/// <summary>
		/// Applied as the control's Cursor on every mouse move.
		/// </summary>
		private Cursor m_CursorMouse;
		/// <summary>
		/// The size PaintHandler forces onto the control while AutoSize is on.
		/// </summary>
		private Size m_SizeRequsted;
		/// <summary>
		/// The size saved when AutoSize is turned on and put back when it is turned off.
		/// </summary>
		private Size m_SizeOldSize;
		private string m_Description;

		[Category("Behavior")]
		[Description("Gets or sets the value for the checked control.")]
		[DefaultValue(null)]
		[TypeConverter(typeof(System.ComponentModel.StringConverter))]
		public object ValueForCheck
		{
			get{return m_ValueForCheck;}
			// Re-evaluates the current Value against the new pair, but only when Value is
			// non-null. For example, with Value "A" already set, setting ValueForCheck to "A"
			// checks the button at once.
			set
			{
				m_ValueForCheck=value;
				if(m_Value!=null)
					SetSign(m_Value);
				this.Invalidate();
			}
		}
		[Category("Behavior")]
		[Description("Gets or sets the value for the unchecked control.")]
		[DefaultValue(null)]
		[TypeConverter(typeof(System.ComponentModel.StringConverter))]
		public object ValueForUncheck
		{
			get{return m_ValueForUncheck;}
			set
			{
				m_ValueForUncheck=value;
				if(m_Value!=null)
					SetSign(m_Value);
				this.Invalidate();
			}
		}
		[Category("Behavior")]
		[Description("Gets or sets the value of the control.")]
		[DefaultValue(null)]
		[TypeConverter(typeof(System.ComponentModel.StringConverter))]
		public object Value
		{
			get{return m_Value;}
			// Calls SetSign even for null. With both match values left at their null defaults,
			// setting Value to null therefore unchecks. A value matching neither leaves Checked
			// unchanged, and clicks that change Checked do not write back into Value.
			set
			{
				m_Value=value;
				SetSign(value);
				this.Invalidate();
			}
		}
		
		[Category("Appearance")]
		[Description("Enables automatic resizing.")]
		[DefaultValue(false)]
		[RefreshProperties(RefreshProperties.All)]
		public bool AutoSize
		{
			get{return m_AutoSize;}
			// Turning AutoSize on remembers the current size, and turning it off restores that
			// size. Refresh forces an immediate paint, in which PaintHandler applies
			// m_SizeRequsted.
			set
			{
				if(m_AutoSize!=value)
				{
					if(value)
					{
						m_SizeOldSize=this.Size;
					}
					else
					{
						this.Size=m_SizeOldSize;
					}
					m_AutoSize=value;
					if(m_AutoSize)
					{
						this.Refresh();
					}
					this.Invalidate();
				}
			}
		}
		[Category("Appearance")]
		[Description("Gets or sets the style of the control.")]
		[Bindable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public CheckBoxStyle Style
		{
			get{return m_Style;}
			set
			{
				m_Style=value;
				this.Invalidate();
			}
		}
		[Category("Appearance")]
		[Description("Gets or sets the image of the control.")]
		[DefaultValue(null)]
		public Image Image
		{
			get{return m_Image;}
			set
			{
				m_Image=value;
				// When AutoSize is on, Refresh repaints at once, so the size is recomputed for the
				// new image right away instead of on a later paint.
				if(m_AutoSize)
				{
					this.Refresh();
				}
				this.Invalidate();
			}
		}
		[Category("Appearance")]
		[Description("Gets or sets the image alignment.")]
		[DefaultValue(CheckBoxImageAlign.InfrontOfText)]
		public CheckBoxImageAlign ImageAlign
		{
			get{return m_ImageAlign;}
			set
			{
				m_ImageAlign=value;
				if(m_AutoSize)
				{
					this.Refresh();
				}
				this.Invalidate();
			}
		}
		[Category("Appearance")]
		[Description("Gets or sets the alignment of the control.")]
		[DefaultValue(ContentAlignment.MiddleLeft)]
		public ContentAlignment CheckAlign
		{
			get{return m_CheckAlign;}
			set
			{
				m_CheckAlign=value;
				if(m_AutoSize)
				{
					this.Refresh();
				}
				this.Invalidate();
			}
		}
		[Category("Appearance")]
		[Description("Gets or sets the text of the control.")]
		public new string Text
		{
			get{return base.Text;}
			set{base.Text=value;this.Invalidate();}
		}
		[Category("Appearance")]
		[Description("Gets or sets the alignment of the text.")]
		[DefaultValue(ContentAlignment.MiddleLeft)]
		public ContentAlignment TextAlign
		{
			get{return m_TextAlign;}
			set{m_TextAlign=value;this.Invalidate();}
		}
		[Category("Behavior")]
		[Description("Gets or sets whether the control is ReadOnly.")]
		[DefaultValue(false)]
		public bool ReadOnly
		{
			get{return m_ReadOnly;}
			set
			{
				m_ReadOnly=value;
				Invalidate();
			}
		}
		[Category("Appearance")]
		[Description("Gets or sets the cjecked state of the control.")]
		[DefaultValue(false)]
		public bool Checked
		{
			get{return m_Checked;}
			// The loop walks the parent's tab order starting after this control. A null result
			// restarts the walk at the first control, so the loop ends only when it reaches this
			// button again. Only direct siblings are cleared, because the walk can also return
			// nested controls. Each cleared sibling runs this setter with false, which fires its
			// own CheckedChanged before this button's. The clearing is skipped in the designer,
			// and outside it when there is no parent.
			set
			{
				if(m_Checked!=value)
				{
					m_Checked=value;
					if(!this.DesignMode)
					{
						if (value && this.Parent != null) 
						{
							for (Control c = this.Parent.GetNextControl(this, true); c != this; c = this.Parent.GetNextControl(c, true))
							{
								if (c is RadioButton && c.Parent == this.Parent) 
								{
									RadioButton b = c as RadioButton;
									b.Checked = false;
								}
							}
						}
					}
					// Runs for both checking and unchecking, including on each sibling cleared
					// above, so every linked control follows its own button.
					SetEnabledControl();
					SetVisibledControl();
					if(CheckedChanged!=null)
					{
						CheckedChanged(this,EventArgs.Empty);
					}
					this.Invalidate();
				}
			}
		}
		public event EventHandler CheckedChanged;
		public event EventHandler ImageClicked;
		/// <summary>
		/// Fills the whole client area through AreaPainter. When BackColor is transparent, the fade
		/// color is passed as transparent too, and only the fill style and border settings come
		/// from the style.
		/// </summary>
		private void DrawBackground(Graphics g, CheckBoxLabelStyle cst)
		{
			if(RuntimeEngine.EvalEnd)
			{
				return;
			}
			if(cst.BackColor!=Color.Transparent)
			{
				AreaPainter.PaintRectangle(g,0,0,this.Width,this.Height,Shape.Rectangle,cst.FillStyle,cst.BackColor,cst.FadeColor,cst.BorderStyle,cst.BorderColor);
			}
			else
			{
				AreaPainter.PaintRectangle(g,0,0,this.Width,this.Height,Shape.Rectangle,cst.FillStyle,Color.Transparent,Color.Transparent,cst.BorderStyle,cst.BorderColor);
			}
		}
		/// <summary>
		/// Draws the image at m_PointImage at its own size, then the text in m_RectText using
		/// m_FormatText. Disabled text goes through ControlPaint.DrawStringDisabled with white and
		/// ignores the style ForeColor.
		/// </summary>
		private void DrawLabel(Graphics g, CheckBoxLabelStyle cst)
		{
			if(RuntimeEngine.EvalEnd)
			{
				return;
			}
			if(this.Image!=null)
			{
				g.DrawImage(this.Image,m_PointImage);
			}
			Brush b=new SolidBrush(cst.ForeColor);
			if(!this.Enabled)
			{
				ControlPaint.DrawStringDisabled(g,this.Text,cst.Font,Color.White,m_RectText,m_FormatText);
			}
			else
			{
				g.DrawString(this.Text,cst.Font,b,m_RectText,m_FormatText);
			}
			b.Dispose();
			b=null;
		}
		/// <summary>
		/// The draw methods read m_RectSign, m_RectText and m_PointImage, so CalculateCoordinate
		/// runs before them. With AutoSize on and a size that differs from m_SizeRequsted, the
		/// control only resizes and returns, drawing nothing in this pass.
		/// </summary>
		private void PaintHandler(PaintEventArgs pe)
		{
			if(RuntimeEngine.EvalEnd)
			{
				return;
			}
			this.CalculateCoordinate(pe.Graphics,this.Style.LabelStyle);
			if(this.AutoSize)
			{
				if(m_SizeRequsted.Width!=this.Size.Width||m_SizeRequsted.Height!=this.Size.Height)
				{
					this.Size=m_SizeRequsted;
					return;
				}
			}
			DrawBackground(pe.Graphics,this.Style.LabelStyle);
			DrawSign(pe.Graphics);
			DrawLabel(pe.Graphics,this.Style.LabelStyle);
			if(this.Focused)
			{
				// The focus rectangle is drawn after the label, two pixels left of the text area,
				// so the text itself was drawn with the unshifted rectangle.
				m_RectText.Offset(-2,0);
				ControlPaint.DrawFocusRectangle(pe.Graphics,m_RectText);
			}
		}
		/// <summary>
		/// Works in three stages: the theme's outline and fill, then the dot when checked, then the
		/// Glass highlight on top. A disabled button swaps in gray colors. Ellipse themes scale
		/// with m_RectSign, but the Flat outline and every dot use fixed pixel offsets from its
		/// top-left corner.
		/// </summary>
		private void DrawSign(Graphics g)
		{
			if(RuntimeEngine.EvalEnd)
			{
				return;
			}
			Brush b2;
			Pen p;
			Color cback=this.Style.CheckStyle.BackColor;
			Color cfore=this.Style.CheckStyle.ForeColor;
			Color cborder=this.Style.CheckStyle.BorderColor;
			if(this.Style.Theme==CheckBoxTheme.Flat) 
			{ 
				// The Flat outline is a closed polygon of one-pixel steps inside a 12 by 12 cell
				// (offsets 0 to 11), so it ignores m_RectSign's width and height.
				System.Drawing.Drawing2D.GraphicsPath gp=new System.Drawing.Drawing2D.GraphicsPath();
				gp.StartFigure(); 
				gp.AddLine(m_RectSign.X+4,m_RectSign.Y,m_RectSign.X+7,m_RectSign.Y); 
				gp.AddLine(m_RectSign.X+7,m_RectSign.Y,m_RectSign.X+8,m_RectSign.Y+1); 
				gp.AddLine(m_RectSign.X+8,m_RectSign.Y+1,m_RectSign.X+9,m_RectSign.Y+1); 
				gp.AddLine(m_RectSign.X+9,m_RectSign.Y+1,m_RectSign.X+10,m_RectSign.Y+2); 
				gp.AddLine(m_RectSign.X+10,m_RectSign.Y+2,m_RectSign.X+10,m_RectSign.Y+3); 
				gp.AddLine(m_RectSign.X+10,m_RectSign.Y+3,m_RectSign.X+11,m_RectSign.Y+4); 
				gp.AddLine(m_RectSign.X+11,m_RectSign.Y+4,m_RectSign.X+11,m_RectSign.Y+7); 
				gp.AddLine(m_RectSign.X+11,m_RectSign.Y+7,m_RectSign.X+10,m_RectSign.Y+8); 
				gp.AddLine(m_RectSign.X+10,m_RectSign.Y+8,m_RectSign.X+10,m_RectSign.Y+9); 
				gp.AddLine(m_RectSign.X+10,m_RectSign.Y+9,m_RectSign.X+9,m_RectSign.Y+10); 
				gp.AddLine(m_RectSign.X+9,m_RectSign.Y+10,m_RectSign.X+8,m_RectSign.Y+10); 
				gp.AddLine(m_RectSign.X+8,m_RectSign.Y+10,m_RectSign.X+7,m_RectSign.Y+11); 
				gp.AddLine(m_RectSign.X+7,m_RectSign.Y+11,m_RectSign.X+4,m_RectSign.Y+11); 
				gp.AddLine(m_RectSign.X+4,m_RectSign.Y+11,m_RectSign.X+3,m_RectSign.Y+10); 
				gp.AddLine(m_RectSign.X+3,m_RectSign.Y+10,m_RectSign.X+2,m_RectSign.Y+10); 
				gp.AddLine(m_RectSign.X+2,m_RectSign.Y+10,m_RectSign.X+1,m_RectSign.Y+9); 
				gp.AddLine(m_RectSign.X+1,m_RectSign.Y+9,m_RectSign.X+1,m_RectSign.Y+8); 
				gp.AddLine(m_RectSign.X+1,m_RectSign.Y+8,m_RectSign.X,m_RectSign.Y+7); 
				gp.AddLine(m_RectSign.X,m_RectSign.Y+7,m_RectSign.X,m_RectSign.Y+4); 
				gp.AddLine(m_RectSign.X,m_RectSign.Y+4,m_RectSign.X+1,m_RectSign.Y+3); 
				gp.AddLine(m_RectSign.X+1,m_RectSign.Y+3,m_RectSign.X+1,m_RectSign.Y+2); 
				gp.AddLine(m_RectSign.X+1,m_RectSign.Y+2,m_RectSign.X+2,m_RectSign.Y+1); 
				gp.AddLine(m_RectSign.X+2,m_RectSign.Y+1,m_RectSign.X+3,m_RectSign.Y+1); 
				gp.CloseFigure(); 
				if(this.Enabled) 
				{ 
					b2=new SolidBrush(cback); 
				} 
				else 
				{ 
					b2=new SolidBrush(Color.LightGray); 
				} 
				g.FillPath(b2,gp); 
				b2.Dispose(); 
				b2=null; 
				if(this.Enabled) 
				{ 
					p=new Pen(cborder); 
				} 
				else 
				{ 
					p=new Pen(Color.Gray); 
				} 
				g.DrawPath(p,gp); 
				p.Dispose(); 
				p=null; 
				gp.Dispose(); 
				gp=null; 
			} 
			else if(this.Style.Theme==CheckBoxTheme.XP) 
			{
				// Only a color equal to Color.White is replaced, so the gradient from the
				// half-transparent color to white does not run white to white.
				// System.Drawing.Color equality also compares the known-color identity, so a white
				// built from ARGB values is left as it is.
				Color c=cback;
				if(c==Color.White)
				{
					c=Color.LightGray;
				}
				if(!this.Enabled)
				{
					c=Color.LightGray;
				}
				b2=new System.Drawing.Drawing2D.LinearGradientBrush(m_RectSign,Color.FromArgb(128,c),Color.White,System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal); 
				g.FillEllipse(b2,m_RectSign.X,m_RectSign.Y,m_RectSign.Width,m_RectSign.Height); 
				b2.Dispose(); 
				b2=null; 
				p=new Pen(cborder); 
				if(!this.Enabled) 
				{ 
					p.Color=Color.Gray; 
				} 
				// Anti-aliasing is switched on only for the outline and then set back to Default,
				// not to the earlier mode, so the dot and label are drawn unsmoothed.
				g.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				g.DrawEllipse(p,m_RectSign.X,m_RectSign.Y,m_RectSign.Width,m_RectSign.Height);
				g.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.Default;
				p.Dispose(); 
				p=null; 

			} 
			else if(this.Style.Theme==CheckBoxTheme.Classic3D) 
			{ 
				// Classic3D uses the system radio button one pixel larger and draws the checked
				// state itself, so the checked block below has no Classic3D branch. This theme
				// ignores the style colors and the Enabled flag.
				Rectangle r=new Rectangle(m_RectSign.X,m_RectSign.Y,m_RectSign.Width+1,m_RectSign.Height+1); 
				if(this.Checked) 
				{ 
					ControlPaint.DrawRadioButton(g,r,ButtonState.Checked); 
				} 
				else 
				{ 
					ControlPaint.DrawRadioButton(g,r,ButtonState.Normal); 
				} 
			} 
			else if(this.Style.Theme==CheckBoxTheme.Bold) 
			{ 
				if(this.Enabled) 
				{ 
					b2=new SolidBrush(cback); 
				} 
				else 
				{ 
					b2=new SolidBrush(Color.LightGray); 
				} 
				// The ellipse is inset by one pixel on each side. The width-2 pen is centred on
				// that path, so its outer edge reaches m_RectSign's border: with a 12-pixel-wide
				// sign, a 10-wide ellipse at X+1 is stroked from X to X+12.
				g.FillEllipse(b2,m_RectSign.X+1,m_RectSign.Y+1,m_RectSign.Width-2,m_RectSign.Height-2); 
				b2.Dispose(); 
				b2=null; 
				g.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				p=new Pen(cborder,2); 
				if(!this.Enabled) 
				{ 
					p.Color=Color.Gray; 
				} 
				g.DrawEllipse(p,m_RectSign.X+1,m_RectSign.Y+1,m_RectSign.Width-2,m_RectSign.Height-2); 
				p.Dispose(); 
				p=null; 
				g.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.Default;
			} 
			else if(this.Style.Theme==CheckBoxTheme.Glass) 
			{ 
				Color c=cback;
				if(!this.Enabled) 
				{ 
					c=Color.LightGray; 
				} 
				b2=new System.Drawing.Drawing2D.LinearGradientBrush(m_RectSign,c,Color.White,System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal); 
				g.FillEllipse(b2,m_RectSign.X,m_RectSign.Y,m_RectSign.Width,m_RectSign.Height); 
				b2.Dispose(); 
				b2=null; 
				p=new Pen(cborder); 
				if(!this.Enabled) 
				{ 
					p.Color=Color.Gray; 
				} 
				g.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				g.DrawEllipse(p,m_RectSign.X,m_RectSign.Y,m_RectSign.Width,m_RectSign.Height);
				g.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.Default;
				p.Dispose(); 
				p=null; 
			} 
			// Draws the dot only for the Flat, XP, Glass and Bold themes. Its position is fixed at
			// offsets 4 to 9 inside the sign.
			if(this.Checked) 
			{ 
				if(this.Style.Theme==CheckBoxTheme.Flat) 
				{ 
					p=new Pen(cfore,1); 
					if(!this.Enabled) 
					{ 
						p.Color=Color.Gray; 
					} 
					// The Flat dot is stroked, not filled, from four short vertical segments in
					// columns 4 to 7.
					System.Drawing.Drawing2D.GraphicsPath gp=new System.Drawing.Drawing2D.GraphicsPath(); 
					gp.StartFigure(); 
					gp.AddLine(m_RectSign.X+4,m_RectSign.Y+5,m_RectSign.X+4,m_RectSign.Y+6); 
					gp.AddLine(m_RectSign.X+5,m_RectSign.Y+4,m_RectSign.X+5,m_RectSign.Y+7); 
					gp.AddLine(m_RectSign.X+6,m_RectSign.Y+4,m_RectSign.X+6,m_RectSign.Y+7); 
					gp.AddLine(m_RectSign.X+7,m_RectSign.Y+5,m_RectSign.X+7,m_RectSign.Y+6); 
					
					g.DrawPath(p,gp); 
					p.Dispose(); 
					p=null; 
				} 
				else if((this.Style.Theme==CheckBoxTheme.XP)||(this.Style.Theme==CheckBoxTheme.Glass)) 
				{ 
					p=new Pen(cfore,1); 
					if(!this.Enabled) 
					{ 
						p.Color=Color.Gray; 
					} 
					// XP and Glass fill a small polygon spanning offsets 4 to 9 with the style
					// ForeColor.
					System.Drawing.Drawing2D.GraphicsPath gp=new System.Drawing.Drawing2D.GraphicsPath(); 
					gp.AddLine(m_RectSign.X+5,m_RectSign.Y+4,m_RectSign.X+8,m_RectSign.Y+4); 
					gp.AddLine(m_RectSign.X+8,m_RectSign.Y+4,m_RectSign.X+9,m_RectSign.Y+5); 
					gp.AddLine(m_RectSign.X+9,m_RectSign.Y+5,m_RectSign.X+9,m_RectSign.Y+7); 
					gp.AddLine(m_RectSign.X+9,m_RectSign.Y+7,m_RectSign.X+7,m_RectSign.Y+9); 
					gp.AddLine(m_RectSign.X+7,m_RectSign.Y+9,m_RectSign.X+5,m_RectSign.Y+9); 
					gp.AddLine(m_RectSign.X+5,m_RectSign.Y+9,m_RectSign.X+5,m_RectSign.Y+8); 
					gp.AddLine(m_RectSign.X+5,m_RectSign.Y+8,m_RectSign.X+4,m_RectSign.Y+7); 
					gp.AddLine(m_RectSign.X+4,m_RectSign.Y+7,m_RectSign.X+4,m_RectSign.Y+5); 
					gp.AddLine(m_RectSign.X+4,m_RectSign.Y+5,m_RectSign.X+5,m_RectSign.Y+4); 
					b2=new SolidBrush(cfore); 
					g.FillPath(b2,gp); 
					b2.Dispose(); 
					b2=null; 
					p.Dispose(); 
					p=null; 
				} 
				else if(this.Style.Theme==CheckBoxTheme.Bold) 
				{ 
					// A white highlight at row 5 is drawn first, then the dot body in ForeColor
					// (LightGray when disabled), which partly overdraws it. After that come edge
					// lines in shades from ColorManager.SetBrightness with 0.3 and then 0.2 along
					// the lower-right.
					p=new Pen(Color.White); 
					g.DrawLine(p,m_RectSign.X+5,m_RectSign.Y+5,m_RectSign.X+6,m_RectSign.Y+5); 
					if(!this.Enabled) 
					{ 
						cfore=Color.LightGray; 
					} 
					p=new Pen(cfore); 
					g.DrawLine(p,m_RectSign.X+5,m_RectSign.Y+4,m_RectSign.X+8,m_RectSign.Y+4); 
					g.DrawLine(p,m_RectSign.X+6,m_RectSign.Y+5,m_RectSign.X+8,m_RectSign.Y+5); 
					g.DrawLine(p,m_RectSign.X+4,m_RectSign.Y+6,m_RectSign.X+7,m_RectSign.Y+6); 
					g.DrawLine(p,m_RectSign.X+4,m_RectSign.Y+7,m_RectSign.X+7,m_RectSign.Y+7); 
					g.DrawLine(p,m_RectSign.X+4,m_RectSign.Y+8,m_RectSign.X+5,m_RectSign.Y+8); 
					g.DrawLine(p,m_RectSign.X+4,m_RectSign.Y+5,m_RectSign.X+4,m_RectSign.Y+6); 
					Color c; 
					c=ColorManager.SetBrightness(cfore,0.3); 
					p=new Pen(c); 
					g.DrawLine(p,m_RectSign.X+6,m_RectSign.Y+8,m_RectSign.X+8,m_RectSign.Y+8); 
					g.DrawLine(p,m_RectSign.X+8,m_RectSign.Y+8,m_RectSign.X+8,m_RectSign.Y+6); 
					c=ColorManager.SetBrightness(cfore,0.2); 
					p=new Pen(c); 
					g.DrawLine(p,m_RectSign.X+5,m_RectSign.Y+9,m_RectSign.X+8,m_RectSign.Y+9); 
					g.DrawLine(p,m_RectSign.X+9,m_RectSign.Y+5,m_RectSign.X+9,m_RectSign.Y+8); 
					p.Dispose(); 
					p=null; 
				} 
			} 
			// The Glass highlight is drawn in every state, checked or not, as three short white
			// steps near the top-left, on top of the dot.
			if(this.Style.Theme==CheckBoxTheme.Glass) 
			{ 
				p=new Pen(Color.White,1); 
				g.DrawLine(p,m_RectSign.X+3,m_RectSign.Y+4,m_RectSign.X+4,m_RectSign.Y+4); 
				g.DrawLine(p,m_RectSign.X+4,m_RectSign.Y+3,m_RectSign.X+5,m_RectSign.Y+3); 
				g.DrawLine(p,m_RectSign.X+5,m_RectSign.Y+2,m_RectSign.X+6,m_RectSign.Y+2); 
				p.Dispose(); 
				p=null; 
			} 
		}
		private void SetSign(object Value)
		{
			// Uses object.Equals, so the match is by value: a boxed number or a separately built
			// string equal in content matches. The uncheck value is tested first, so if both
			// values are equal the control always unchecks.
			if(object.Equals(Value,m_ValueForUncheck))
			{
				Checked=false;
			}
			else if(object.Equals(Value,m_ValueForCheck))
			{
				Checked=true;
			}
		}
		/// <summary>
		/// Does nothing in the designer, so linked controls keep their designer state. At run time
		/// the linked control is enabled exactly while this button is checked.
		/// </summary>
		private void SetEnabledControl()
		{
			if(this.DesignMode)
			{
				return;
			}
			if(m_EnableControl!=null)
			{
				m_EnableControl.Enabled=this.Checked;
			}
		}
		private void SetVisibledControl()
		{
			if(this.DesignMode)
			{
				return;
			}
			if(m_VisibleControl!=null)
			{
				m_VisibleControl.Visible=this.Checked;
				// The linked control is moved to the top of the z-order whether it has just been
				// shown or hidden.
				m_VisibleControl.BringToFront();
			}
		}

		[Category("Behavior")]
		[Description("Gets or sets whether the control is enabled.")]
		public new bool Enabled
		{
			get{return m_Enabled;}
			set
			{
				m_Enabled=value;
				this.Invalidate();
			}
		}
		[Category("Behavior")]
		[Description("Gets or sets the associated control or enabling funtionality.")]
		[DefaultValue(null)]
		public Control EnableControl
		{
			get{return m_EnableControl;}
			set
			{
				m_EnableControl=value;
				// Applies the current Checked state to the newly linked control at once.
				SetEnabledControl();
				this.Invalidate();
			}
		}
		[Category("Behavior")]
		[Description("Gets or sets the associated control or visible funtionality.")]
		[DefaultValue(null)]
		public Control VisibleControl
		{
			get{return m_VisibleControl;}
			set
			{
				m_VisibleControl=value;
				SetVisibledControl();
				this.Invalidate();
			}
		}
		
		/// <summary>
		/// Suppresses the Click event while read-only or disabled. The state change itself happens
		/// in OnMouseUp, not here.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			if(!ReadOnly&&Enabled)
			{
				base.OnClick(e);
			}
		}
		/// <summary>
		/// Suppresses the Enter event while disabled.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			if(Enabled)
			{
				base.OnEnter(e);
			}
		}
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if(!ReadOnly&&Enabled)
			{
				base.OnKeyPress(e);
			}
		}
		/// <summary>
		/// Space only ever checks, never unchecks, so a checked button stays checked until a
		/// sibling or code clears it. base.OnKeyUp runs in every case.
		/// </summary>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			if(!ReadOnly&&Enabled)
			{
				if(e.KeyCode==Keys.Space)
				{
					this.Checked=true;
					this.Invalidate();
				}
			}
			base.OnKeyUp(e);
		}
		/// <summary>
		/// A release of any mouse button checks the control. ImageClicked is raised even when
		/// read-only or disabled, but only if both the press and release points lie in the image
		/// rectangle. For example, with a 16 by 16 image at (2,3), a press at (5,5) and release at
		/// (10,10) raises it; a release at (20,5) does not.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			if(!ReadOnly&&Enabled)
			{
				this.Checked=true;
				this.Invalidate();
			}
			if(Image!=null)
			{
				if(this.ImageClicked!=null)
				{
					if(PointInRectangle(m_PointClick.X,m_PointClick.Y,new Rectangle(m_PointImage,Image.Size)))
					{
						if(PointInRectangle(e.X,e.Y,new Rectangle(m_PointImage,Image.Size)))
						{
							this.ImageClicked(this,EventArgs.Empty);
						}
					}
				}
			}
			base.OnMouseUp(e);
		}
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			this.Invalidate();
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			this.Cursor=m_CursorMouse;
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			this.Invalidate();
		}
		/// <summary>
		/// When disabled, focus is passed to the next tab stop on the form (forward, nested,
		/// wrapping) and GotFocus is not raised. The control repaints in either case.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			if(Enabled)
			{
				base.OnGotFocus(e);
			}
			else
			{ 
				this.FindForm().SelectNextControl(this,true,true,true,true);
			}
			this.Invalidate();
		}
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			this.Invalidate();
		}
		
		/// <summary>
		/// base.OnPaint runs first, so Paint subscribers draw before the control's own drawing
		/// covers them. The style receives this control before every paint.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			if(RuntimeEngine.EvalEnd)
			{
				return;
			}
			this.Style.SetParent(this);
			PaintHandler(e);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
		}
		/// <summary>
		/// Measures the bounds of the whole text laid out in m_RectText with m_FormatText's
		/// alignment and wrapping. The height is raised to at least one "A" line plus one, so a
		/// short rectangle does not clip the text to nothing. Empty text gives 0 by 0, and bounds
		/// of 57.6 by 13.2 become 57 by 13. The character range stays set on m_FormatText
		/// afterwards.
		/// </summary>
		private Size MeasureDisplayString(Graphics graphics, string text, Font font)
		{
			RectangleF rect;
			if (text.Length > 0)
			{
				SizeF oneCharSize = graphics.MeasureString("A", font);
				rect = m_RectText;
				if (rect.Height < oneCharSize.Height)
				{
					rect.Height = (int)oneCharSize.Height + 1;
				}

				CharacterRange[] ranges = { new CharacterRange(0, text.Length) };
				Region[] rangeRegions = {};
				m_FormatText.SetMeasurableCharacterRanges(ranges);
				rangeRegions = graphics.MeasureCharacterRanges(text, font, rect, m_FormatText);
				rect = rangeRegions[0].GetBounds(graphics);
			}
			else
			{
				rect=new RectangleF(0,0,0,0);
			}
			return new Size((int)rect.Width, (int)rect.Height);
		}
		/// <summary>
		/// Rectangle.Contains includes the left and top edges and excludes the right and bottom: a
		/// rectangle (2,3,16,16) contains X from 2 to 17.
		/// </summary>
		private bool PointInRectangle(int X,int Y,Rectangle rect)
		{
			return rect.Contains(X,Y);
		}
		/// <summary>
		/// These base appearance properties are hidden from the property grid and not serialized.
		/// Drawing takes its colors and font from Style.LabelStyle instead.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor
		{
			get{return base.BackColor;}
			set{base.BackColor = value;}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Image BackgroundImage
		{
			get{return base.BackgroundImage;}
			set{base.BackgroundImage = value;}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color ForeColor
		{
			get{return base.ForeColor;}
			set{base.ForeColor = value;}
		}
		[Browsable(false)]
		[Description("Gets or sets a value indicating whether control's elements are aligned to support locales using right-to-left fonts.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override System.Windows.Forms.RightToLeft RightToLeft
		{
			get{return base.RightToLeft;}
			set{base.RightToLeft=value;}
		}
		[Browsable(false)]
		[Description("Gets or sets the font of the text displayed by the control.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Font Font
		{
			get{return base.Font;}
			set{base.Font=value;}		
		}
		
		#region ISupportInitialize Members
		public void BeginInit()
		{
		}
		/// <summary>
		/// Repeats the sibling clearing once initialization is done, when the parent is set. Any
		/// exception, including the one raised when Parent is null, is swallowed, so EndInit never
		/// throws.
		/// </summary>
		public void EndInit()
		{
			try
			{
				if (m_Checked) 
				{
						for (Control c = this.Parent.GetNextControl(this, true); c != this; c = this.Parent.GetNextControl(c, true))
						{
							if (c is RadioButton && c.Parent == this.Parent) 
							{
								RadioButton b = c as RadioButton;
								b.Checked = false;
							}
						}
				}
			}
			catch
			{
			}
		}
		#endregion
		#region IControlDescription Members

		[Category("Appearance")]
		[Description("Gets or sets the desctiption of the control. It is then used in the ControlHighlight component when DescriptionControl is set.")]
		public string Description
		{
			get{return m_Description;}
			set{m_Description=value;}
		}
		#endregion
		/// <summary>
		/// Each preset starts from a fresh CheckBoxStyle through SetDefaultStyle, discarding
		/// earlier settings, and then overrides a few colors and the theme.
		/// </summary>
		public void SetBoldStyle()
		{
			SetDefaultStyle();
			this.Style.CheckStyle.BackColor=Color.White;
			this.Style.CheckStyle.BorderColor=Color.Black;
			this.Style.CheckStyle.ForeColor=Color.Red;
			this.Style.Theme=CheckBoxTheme.Bold;
		}
		public void SetBlueStyle()
		{
			SetDefaultStyle();
			this.Style.CheckStyle.BorderColor=Color.MidnightBlue;
			this.Style.CheckStyle.ForeColor=Color.RoyalBlue;
			this.Style.Theme=CheckBoxTheme.XP;
		}
		public void SetFlatStyle()
		{
			SetDefaultStyle();
			this.Style.CheckStyle.BackColor=Color.White;
			this.Style.CheckStyle.ForeColor=Color.DodgerBlue;
			this.Style.Theme=CheckBoxTheme.Flat;
		}
		/// <summary>
		/// Replacing Style goes through its setter, which invalidates. The colors the presets set
		/// afterwards go straight into the style object within the same call, so they show on that
		/// same pending repaint.
		/// </summary>
		public void SetDefaultStyle()
		{
			Style=new CheckBoxStyle();
		}
		
		/// <summary>
		/// Sets no theme, so the default theme of a new CheckBoxStyle is kept.
		/// SetRoyalBlueShapeStyle does the same.
		/// </summary>
		public void SetLightSkyShapeStyle()
		{
			SetDefaultStyle();
			Style.CheckIndent=4;
			Style.CheckStyle.BackColor=Color.Cyan;
			Style.CheckStyle.BorderColor=Color.DodgerBlue;
			Style.CheckStyle.ForeColor=Color.DarkOrange;
			Style.LabelStyle.BackColor=Color.FromArgb(64,171,255);
			Style.LabelStyle.ForeColor=Color.White;
		}
		public void SetMoneyBlueShapeStyle()
		{
			SetDefaultStyle();
			Style.CheckIndent=4;
			Style.CheckStyle.BackColor=Color.White;
			Style.CheckStyle.BorderColor=Color.MidnightBlue;
			Style.CheckStyle.ForeColor=Color.Black;
			Style.LabelStyle.BackColor=Color.FromArgb(108,163,255);
			Style.LabelStyle.ForeColor=Color.White;
			Style.Theme=CheckBoxTheme.Flat;
		}
		public void SetOutlookBlueShapeStyle()
		{
			SetDefaultStyle();
			Style.CheckIndent=4;
			Style.CheckStyle.BackColor=Color.WhiteSmoke;
			Style.CheckStyle.ForeColor=Color.RoyalBlue;
			Style.LabelStyle.BackColor=Color.CornflowerBlue;
			Style.LabelStyle.ForeColor=Color.White;
			Style.Theme=CheckBoxTheme.XP;
		}
		public void SetRoyalBlueShapeStyle()
		{
			SetDefaultStyle();
			Style.CheckIndent=4;
			Style.CheckStyle.BorderColor=Color.MidnightBlue;
			Style.CheckStyle.ForeColor=Color.DarkGreen;
			Style.LabelStyle.BackColor=Color.RoyalBlue;
			Style.LabelStyle.ForeColor=Color.White;
		}
	}
}
