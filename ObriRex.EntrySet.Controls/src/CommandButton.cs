using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Threading;
using ObriRex.EntrySet.Design;
using ObriRex.EntrySet.Controls.Design;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// The Command Button is a button that displays a entrty/menu of options from which one can be chosen. The control can be programmed to execute
	/// the selected command or simply leave this to the user.
	/// </summary>
	/// <remarks>
	/// This control can be set up as a standard button, or it can use one of the predefined styles of flat, 3D and rounded in which you can change the colors
	/// of just about everything.
	/// </remarks>
	[Serializable]
	[ToolboxItem(true)]
	[DefaultEvent("Click")]
	[Designer(typeof(ObriRex.EntrySet.Controls.Design.CommandButtonDesigner))]
	[ToolboxBitmap(typeof(CommandButton), "CommandButton.bmp")]
	[DefaultProperty("Style")]
	[LicenseProvider(typeof(LicenseKit.EncryptedLicenseProvider))]
	[DefaultMember("")]
	public class CommandButton: ButtonBase, ISupportInitialize, IControlDescription
	{
		#region Private Member Variables ************************************************************************
		private string m_Description;
		private bool m_IsInDesignMode=false;
		private Point m_MouseDown=Point.Empty;
		private CommandButtonStyle m_ButtonStyle=new CommandButtonStyle();
		private CommandButtonItemCollection m_Items=new CommandButtonItemCollection();
		private ButtonMenu m_Menu=null;
		private bool m_ShowLastCommand=true;
		private CommandButtonItem m_LastCommandItem=null;
		#endregion
		#region Internal/Private Events ************************************************************************
		internal event EventHandler ButtonMenuClosing;
		#endregion
		#region Public Events **********************************************************************************
		/// <summary>
		/// Occurs when a command from the list is clicked.
		/// </summary>
		public event CommandButtonCommandClickHandler CommandClick;
		/// <summary>
		/// Occurs before the command menu is shown.
		/// </summary>
		public event CancelEventHandler CommandMenuShowing;
		/// <summary>
		/// Occurs after the command menu is shown.
		/// </summary>
		public event EventHandler CommandMenuShow;
		#endregion
		#region Constructor/Destructor *************************************************************************
		/// <summary>
		/// <see cref="ObriRex.EntrySet.Controls.CommandButton">CommandButton</see> default constructor.
		/// </summary>
		public CommandButton()
			: base()
		{
			RuntimeEngine.Run(this.GetType(),this);

			// The style needs a link back to this button.
			m_ButtonStyle=new CommandButtonStyle();
			m_ButtonStyle.Button=this;
			this.Width=120;
			this.Height=23;

			// These calls turn on various bits, ask Microsoft for info
			SetStyle(ControlStyles.DoubleBuffer,true);
			// With DoubleBuffer, all painting goes to a back buffer, which keeps the themed
			// drawing from flickering. ResizeRedraw below repaints the whole control on every size
			// change.
			SetStyle(ControlStyles.AllPaintingInWmPaint,true);
			SetStyle(ControlStyles.UserPaint,true);
			SetStyle(ControlStyles.SupportsTransparentBackColor,true);
			SetStyle(ControlStyles.Selectable,true);
			SetStyle(ControlStyles.ResizeRedraw,true);
		}
		/// <summary>
		/// Dispose resources
		/// </summary>
		/// <param name="disposing">is true if user disposing</param>
		protected override void Dispose(bool disposing) 
		{
			if(disposing)
			{
				if(m_Menu!=null)
				{
					// An open menu is hidden so it does not stay on screen after the button is
					// disposed.
					m_Menu.Hide();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Protected/Private Member Functions *************************************************************
		/// <summary>
		/// Detects when control is resized.
		/// </summary>
		/// <param name="e">EventArgs type for resize.</param>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// The clip region is built from Width and Height, so it is rebuilt on every resize.
			this.OnSetTheme();
		}
		/// <summary>
		/// Paints special text over top of control.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pevent)
		{
			if(RuntimeEngine.EvalEnd)
			{
				return;
			}

			// Style can be swapped through the property or SetDefaultStyle, and a new style is not
			// linked to the button there. It is relinked here on every paint.
			this.m_ButtonStyle.Button=this;
			this.OnPaintBackground(pevent);
			this.OnPaintForeground(pevent.Graphics);
		}
		/// <summary>
		/// Switches the theme of the control.
		/// </summary>
		internal protected override void OnSetTheme()
		{
			if(RuntimeEngine.EvalEnd)
			{
				return;
			}

			base.OnSetTheme ();

			//rounded theme
			if((Style.Theme==ButtonTheme.RoundedSmall) || (Style.Theme==ButtonTheme.Vista))
			{
				Region r=new Region(new Rectangle(0,0,Width,Height));
				r.Exclude(new Rectangle(0,0,1,1));
				r.Exclude(new Rectangle(0,1,1,1));
				r.Exclude(new Rectangle(1,0,1,1));
			 
				r.Exclude(new Rectangle(Width-1,0,1,1));
				r.Exclude(new Rectangle(Width-1,1,1,1));
				r.Exclude(new Rectangle(Width-2,0,1,1));
			 
				r.Exclude(new Rectangle(0,Height-2,1,1));
				r.Exclude(new Rectangle(0,Height-1,1,1));
				r.Exclude(new Rectangle(1,Height-1,1,1));

				r.Exclude(new Rectangle(Width-1,Height-1,1,1));
				r.Exclude(new Rectangle(Width-1,Height-2,1,1));
				r.Exclude(new Rectangle(Width-2,Height-1,1,1));
				Region=r;
			}
			else if(Style.Theme==ButtonTheme.Rounded)
			{
				// Rounded uses a closed path with corners cut about 4 pixels deep. The single
				// pixels excluded after it trim the two lower corners further.
				GraphicsPath path=new GraphicsPath();
			
				path.StartFigure();;

				path.AddLine(4,0,Width-4,0); 
				path.AddLine(Width-3,1,Width-2,1);  
				path.AddLine(Width-1,2,Width-1,3);  

				path.AddLine(Width,4,Width,Height-4);
				path.AddLine(Width-1,Height-3,Width-1,Height-2);  
				path.AddLine(Width-2,Height-1,Width-3,Height-1);  

				path.AddLine(Width-4,Height,4,Height);
				path.AddLine(3,Height-1,2,Height-1);  
				path.AddLine(1,Height-2,1,Height-3);  

				path.AddLine(0,Height-4,0,4);
				path.AddLine(1,3,1,2);
				path.AddLine(2,1,3,1 );  

				path.CloseFigure();
				Region r=new Region(path);

				r.Exclude(new Rectangle(0,Height-4,1,1));
				r.Exclude(new Rectangle(1,Height-2,1,1));
				r.Exclude(new Rectangle(3,Height-1,1,1));
	 
				r.Exclude(new Rectangle(Width-1,Height-4,1,1));
				r.Exclude(new Rectangle(Width-2,Height-2,1,1));
				r.Exclude(new Rectangle(Width-4,Height-1,1,1));
				Region=r;
			}
			else
			{
				// Other themes get the full rectangle, so a region left from a rounded theme is
				// cleared.
				Region=new Region(new Rectangle(0,0,Width,Height));
			}

			this.Style.BorderColor=this.Style.BorderColor;

			// Changing theme ends any fade state, so the new theme paints with its own colours.
			this.m_VistaFadeInProgress=false;
			Invalidate();
		}
		/// <summary>
		/// Paints the background of the control.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			if(RuntimeEngine.EvalEnd)
			{
				return;
			}

			// Perform specific Windows XP painting, if turned-on
			if((Style.BackColor==Color.Transparent) && (BackColor==Color.Transparent) && (Style.FillStyle==FillStyle.Solid))
			{
				base.OnPaintBackground(pevent);
			}
			else
			{
				pevent.Graphics.FillRectangle(Brushes.White,0,0,Width,Height);

				PaintBackground(pevent.Graphics);
				PaintBorder(pevent.Graphics);
			}
		}
		/// <summary>
		/// Paints the background of the control.
		/// </summary>
		/// <param name="graphics">Graphics object to paint with.</param>
		private void PaintBackground(Graphics graphics)
		{
			if(RuntimeEngine.EvalEnd)
			{
				return;
			}

			// Disabled always wins over the theme and paints plain light grey.
			if(!Enabled)
			{
				graphics.FillRectangle(Brushes.LightGray,0,0,Width,Height);
			}
			else if(Style.Theme==ButtonTheme.Flat)
			{
				PaintBackgroundFlat(graphics);
			}
			else if(Style.Theme==ButtonTheme.Standard)
			{
				PaintBackgroundStandard(graphics);
			}
			else if(Style.Theme==ButtonTheme.RoundedSmall)
			{
				PaintBackgroundXP(graphics);
			}
			else if(Style.Theme==ButtonTheme.Vista)
			{
				PaintBackgroundVista(graphics);
			}
			else if(Style.Theme==ButtonTheme.Rounded)
			{
				PaintBackgroundRounded(graphics);
			}
		}
		/// <summary>
		/// Paints the background of a rounded command button.
		/// </summary>
		/// <param name="graphics">Graphics object to paint with.</param>
		private void PaintBackgroundRounded(Graphics graphics)
		{
			if(RuntimeEngine.EvalEnd)
			{
				return;
			}

			Color backColor=Style.BackColor;
			Color fadeColor=Style.FadeColor;
			Color borderColor=Style.BorderColor;

			if(m_State==ButtonBase.ButtonStates.MouseOver)
			{
				backColor=Style.HoverStyle.BackColor;
				fadeColor=Style.HoverStyle.FadeColor;
				borderColor=Style.HoverStyle.BorderColor;
			}

			if(!Enabled)
			{
				backColor=Style.DisableStyle.BackColor;
				fadeColor=Style.DisableStyle.FadeColor;
				borderColor=Style.DisableStyle.BorderColor;
			}

			// Empty means the hover or disabled colour was not set, so the normal style colour is
			// used. Disabled is checked after hover, so it overrides hover.
			if(backColor==Color.Empty)
			{
				backColor=Style.BackColor;
			}

			if(fadeColor==Color.Empty)
			{
				fadeColor=Style.FadeColor;
			}

			if(borderColor==Color.Empty)
			{
				borderColor=Style.BorderColor;
			}

			// Perform specific Rounded painting
			AreaPainter.PaintRectangle(graphics,0,0,Width,Height,Shape.RoundedRectangle,Style.FillStyle,backColor,fadeColor,BorderStyle.Solid,borderColor);
			
			// The default-button frame is a 3-pixel gradient pen drawn one pixel inside the edge.
			if(m_DefaultButton)
			{
				System.Drawing.Brush brush2=new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(1,1,Width-2,Height-2),
					Color.FromArgb(206,231,255),Color.FromArgb(105,130,238),
					System.Drawing.Drawing2D.LinearGradientMode.Vertical);
				Pen newpen2=new Pen(brush2,3);
				graphics.DrawRectangle(newpen2,1,1,Width-3,Height-3);
				newpen2.Dispose();
				brush2.Dispose();
			}

			if(Focused)
			{
				// The focus rectangle sits 3 pixels inside every edge.
				ControlPaint.DrawFocusRectangle(graphics,new Rectangle(3,3,Width-6,Height-6),Color.Black, Style.BackColor);
			}
		}
		/// <summary>
		/// Paints the background of a XP command button.
		/// </summary>
		/// <param name="graphics">Graphics object to paint with.</param>
		private void PaintBackgroundVista(Graphics graphics)
		{
			if(RuntimeEngine.EvalEnd)
			{
				return;
			}

			// When idle, Vista paints the hover colours with their saturation set to zero, that
			// is, as greys. The fade colour goes first and the back colour second, the reverse of
			// their hover order.
			ColorManagerWheel.HSV myColorStart=ColorManagerWheel.RGBtoHSV(new ColorManagerWheel.RGB(Style.HoverStyle.FadeColor.R,Style.HoverStyle.FadeColor.G,Style.HoverStyle.FadeColor.B ));
			myColorStart.Saturation=0;
			Color backColor=ColorManagerWheel.HSVtoColor(myColorStart);

			ColorManagerWheel.HSV myColorEnd=ColorManagerWheel.RGBtoHSV(new ColorManagerWheel.RGB(Style.HoverStyle.BackColor.R,Style.HoverStyle.BackColor.G,Style.HoverStyle.BackColor.B ));
			myColorEnd.Saturation=0;
			Color fadeColor=ColorManagerWheel.HSVtoColor(myColorEnd);

			// Focus keeps the full hover colours even when the mouse is elsewhere.
			if((m_State==ButtonBase.ButtonStates.MouseOver) || (Focused))
			{
				backColor=Style.HoverStyle.BackColor;
				fadeColor=Style.HoverStyle.FadeColor;
			}

			if(!Enabled)
			{
				backColor=Style.DisableStyle.BackColor;
				fadeColor=Style.DisableStyle.FadeColor;
			}

			if(backColor==Color.Empty)
			{
				backColor=Style.BackColor;
			}

			if(fadeColor==Color.Empty)
			{
				fadeColor=Style.FadeColor;
			}

			// A running fade overrides every other colour, the disabled look included, and pairs
			// the fading colour with white.
			if(m_VistaFadeInProgress)
			{
				backColor=m_VistaBackColor;
				fadeColor=Color.White;
			}
			
			// Perform specific Rounded painting
			AreaPainter.PaintRectangle(graphics,0,0,Width,Height,Shape.Rectangle,FillStyle.Mirror,backColor,fadeColor,BorderStyle.None,Color.Transparent);
		
			if(m_DefaultButton)
			{
				Pen newpen2=new Pen(Color.LightBlue,3);
				graphics.DrawRectangle(newpen2,1,1,Width-3,Height-3);
				newpen2.Dispose();
			}

			if(Focused)
			{
				ControlPaint.DrawFocusRectangle(graphics,new Rectangle(3,3,Width-6,Height-6),Color.Black, Style.BackColor);
			}
		}
		/// <summary>
		/// Paints the background of a standard command button.
		/// </summary>
		/// <param name="graphics">Graphics object to paint with.</param>
		private void PaintBackgroundFlat(Graphics graphics)
		{
			if(RuntimeEngine.EvalEnd)
			{
				return;
			}

			Color backColor=Style.BackColor;
			Color fadeColor=Style.FadeColor;

			if(m_State==ButtonBase.ButtonStates.MouseOver)
			{
				backColor=Style.HoverStyle.BackColor;
				fadeColor=Style.HoverStyle.FadeColor;
			}

			if(!Enabled)
			{
				backColor=Style.DisableStyle.BackColor;
				fadeColor=Style.DisableStyle.FadeColor;
			}

			if(backColor==Color.Empty)
			{
				backColor=Style.BackColor;
			}

			if(fadeColor==Color.Empty)
			{
				fadeColor=Style.FadeColor;
			}

			// Perform specific Flat painting
			AreaPainter.PaintRectangle(graphics,0,0,Width,Height,Shape.Rectangle,Style.FillStyle,backColor,fadeColor,BorderStyle.None,Color.Transparent);
			
			if(m_DefaultButton)
			{
				Pen newpen2=new Pen(Color.LightBlue,3);
				graphics.DrawRectangle(newpen2,2,2,Width-4,Height-4);
				newpen2.Dispose();
			}

			if(Focused)
			{
				ControlPaint.DrawFocusRectangle(graphics,new Rectangle(3,3,Width-6,Height-6),Color.Black, Style.BackColor);
			}
		}
		/// <summary>
		/// Paints the background of a standard command button.
		/// </summary>
		/// <param name="graphics">Graphics object to paint with.</param>
		private void PaintBackgroundStandard(Graphics graphics)
		{
			if(RuntimeEngine.EvalEnd)
			{
				return;
			}
			// Perform specific flat painting
			if((m_State==ButtonBase.ButtonStates.None) || (m_State==ButtonBase.ButtonStates.MouseOver))
			{
				Color backColor=Style.BackColor;
				Color fadeColor=Style.FadeColor;

				if(m_State==ButtonBase.ButtonStates.MouseOver)
				{
					backColor=Style.HoverStyle.BackColor;
					fadeColor=Style.HoverStyle.FadeColor;
				}

				if(!Enabled)
				{
					backColor=Style.DisableStyle.BackColor;
					fadeColor=Style.DisableStyle.FadeColor;
				}

				if(backColor==Color.Empty)
				{
					backColor=Style.BackColor;
				}

				if(fadeColor==Color.Empty)
				{
					fadeColor=Style.FadeColor;
				}


				// Perform specific Flat painting
				AreaPainter.PaintRectangle(graphics,0,0,Width,Height,Shape.Rectangle,Style.FillStyle,backColor,fadeColor,BorderStyle.None,Color.Transparent);
			}

			if((m_State==ButtonBase.ButtonStates.Pushed) || (m_State==ButtonBase.ButtonStates.MenuPushed))
			{
				Color backColor=Style.BackColor;
				Color fadeColor=Style.FadeColor;

				AreaPainter.PaintRectangle(graphics,0,0,Width,Height,Shape.Rectangle,Style.FillStyle,backColor,fadeColor,BorderStyle.None,Color.Transparent);

			}

			if(m_DefaultButton)
			{
				Pen newpen2=new Pen(Color.LightBlue,3);
				graphics.DrawRectangle(newpen2,2,2,Width-4,Height-4);
				newpen2.Dispose();
			}

			if(Focused)
			{
				ControlPaint.DrawFocusRectangle(graphics,new Rectangle(3,3,Width-6,Height-6),Color.Black,Style.BackColor);
			}
		}
		/// <summary>
		/// Paints the background of a XP command button.
		/// </summary>
		/// <param name="graphics">Graphics object to paint with.</param>
		private void PaintBackgroundXP(Graphics graphics)
		{
			if(RuntimeEngine.EvalEnd)
			{
				return;
			}

			Color backColor=Style.BackColor;
			Color fadeColor=Style.FadeColor;

			if(m_State==ButtonBase.ButtonStates.MouseOver)
			{
				backColor=Style.HoverStyle.BackColor;
				fadeColor=Style.HoverStyle.FadeColor;
			}

			if(!Enabled)
			{
				backColor=Style.DisableStyle.BackColor;
				fadeColor=Style.DisableStyle.FadeColor;
			}

			if(backColor==Color.Empty)
			{
				backColor=Style.BackColor;
			}

			if(fadeColor==Color.Empty)
			{
				fadeColor=Style.FadeColor;
			}
			

			// Perform specific Rounded painting
			AreaPainter.PaintRectangle(graphics,0,0,Width,Height,Shape.Rectangle,Style.FillStyle,backColor,fadeColor,BorderStyle.None,Color.Transparent);
			
			if(m_DefaultButton)
			{
				Pen newpen2=new Pen(Color.LightBlue,3);
				graphics.DrawRectangle(newpen2,2,2,Width-4,Height-4);
				newpen2.Dispose();
			}

			if(Focused)
			{
				ControlPaint.DrawFocusRectangle(graphics,new Rectangle(3,3,Width-6,Height-6),Color.Black, Style.BackColor);
			}
		}
		/// <summary>
		/// Paints the border of the control.
		/// </summary>
		/// <param name="graphics">Graphics object to paint with.</param>
		private void PaintBorder(Graphics graphics)
		{
			if(RuntimeEngine.EvalEnd)
			{
				return;
			}

			// The border takes the hover colour but never the disabled colour. Rounded draws no
			// border here, because its painter call already draws a solid rounded border.
			Color borderColor=Style.BorderColor;

			if(m_State==ButtonBase.ButtonStates.MouseOver)
			{
				borderColor=Style.HoverStyle.BorderColor;
			}

			if(borderColor==Color.Empty)
			{
				borderColor=Style.BorderColor;
			}

			if(Style.Theme==ButtonTheme.Flat) 
			{
				Pen pen = new Pen(borderColor); 
				graphics.DrawRectangle(pen,0,0,Width-1,Height-1); 
				pen.Dispose();
			} 
			else if(Style.Theme==ButtonTheme.Standard) 
			{
				// When pushed, RaisedOuter gives a thinner frame than Raised, so the button looks
				// pressed in.
				if((m_State==ButtonBase.ButtonStates.Pushed) || (m_State==ButtonBase.ButtonStates.MenuPushed))
				{
					ControlPaint.DrawBorder3D(graphics,0,0,Width,0,Border3DStyle.RaisedOuter,Border3DSide.Top); 
					ControlPaint.DrawBorder3D(graphics,Width,0,0,Height,Border3DStyle.RaisedOuter,Border3DSide.Right); 
					ControlPaint.DrawBorder3D(graphics,0,Height,Width,0,Border3DStyle.RaisedOuter,Border3DSide.Bottom); 
					ControlPaint.DrawBorder3D(graphics,0,0,0,Height,Border3DStyle.RaisedOuter,Border3DSide.Left); 
				}
				else
				{
					ControlPaint.DrawBorder3D(graphics,0,0,Width,0,Border3DStyle.Raised,Border3DSide.Top); 
					ControlPaint.DrawBorder3D(graphics,Width,0,0,Height,Border3DStyle.Raised,Border3DSide.Right); 
					ControlPaint.DrawBorder3D(graphics,0,Height,Width,0,Border3DStyle.Raised,Border3DSide.Bottom); 
					ControlPaint.DrawBorder3D(graphics,0,0,0,Height,Border3DStyle.Raised,Border3DSide.Left); 
				}
			}
			else if(Style.Theme==ButtonTheme.RoundedSmall) 
			{
				Pen pen = new Pen(borderColor); 
			
				graphics.DrawLine(pen, 2,0,Width-3,0);
				graphics.DrawLine(pen, 2,0,	  0,2);
				graphics.DrawLine(pen, Width-3,0,Width-1,2);

				graphics.DrawLine(pen, 0,2,0,Height-3);
				graphics.DrawLine(pen, 0,Height-3,2,Height-1);
				
				graphics.DrawLine(pen, 2,Height-1,Width-3,Height-1); 

				graphics.DrawLine(pen, Width-1,2, Width-1,Height-3);
				graphics.DrawLine(pen, Width-3,Height-1,Width-1,Height-3);
			 
				pen.Dispose();
			} 
			else if(Style.Theme==ButtonTheme.Vista)
			{
				// Vista always uses a fixed dark grey border, whatever BorderColor says.
				Pen pen2=new Pen(Color.FromArgb(85,85,85));
				SmoothingMode o=graphics.SmoothingMode;
				graphics.SmoothingMode=SmoothingMode.AntiAlias;
				graphics.DrawLine(pen2, 2,0,Width-3,0);
				graphics.DrawLine(pen2, 2,0,	  0,2);
				graphics.DrawLine(pen2, Width-3,0,Width-1,2);

				graphics.DrawLine(pen2, 0,2,0,Height-3);
				graphics.DrawLine(pen2, 0,Height-3,2,Height-1);
				
				graphics.DrawLine(pen2, 2,Height-1,Width-3,Height-1); 

				graphics.DrawLine(pen2, Width-1,2, Width-1,Height-3);
				graphics.DrawLine(pen2, Width-3,Height-1,Width-1,Height-3);
				// The previous smoothing mode is restored so drawing done later is not
				// antialiased.
				graphics.SmoothingMode=o;
				pen2.Dispose();
			}
		}
		/// <summary>
		/// Paints the foreground of the control.
		/// </summary>
		/// <param name="graphics">Graphics object to paint with.</param>
		protected virtual void OnPaintForeground(Graphics graphics)
		{
			if(RuntimeEngine.EvalEnd)
			{
				return;
			}

			Color foreColor=Style.ForeColor;
			Color borderColor=Style.BorderColor;
			Font font=Style.Font;

			if(m_State==ButtonBase.ButtonStates.MouseOver)
			{
				foreColor=Style.HoverStyle.ForeColor;
				borderColor=Style.HoverStyle.BorderColor;
			}

			if(foreColor==Color.Empty)
			{
				foreColor=Style.ForeColor;
			}
			if(borderColor==Color.Empty)
			{
				borderColor=Style.BorderColor;
			}
			// Font is only read from Style, so this fallback gives the same value.
			if(font==null)
			{
				font=Style.Font;
			}

			Brush brush=new SolidBrush(foreColor);
			int xpos=4;
			int ypos=4;
			System.Drawing.SizeF size=graphics.MeasureString(this.Text,font);
		
			// Centred layouts shift 9 pixels left and right-hand layouts 17, clearing the arrow
			// strip. For example, at Width 120 with text 40 wide, MiddleCenter gives x=60-20-9=31
			// and MiddleRight gives x=120-4-40-17=59.
			if((this.TextAlign==ContentAlignment.BottomCenter))
			{
				xpos=(Width/2)-((int)size.Width/2);
				ypos=Height-4-((int)size.Height);
				//shift for image
				xpos-=9;
			}
			else if((this.TextAlign==ContentAlignment.BottomLeft))
			{
				xpos=4;
				ypos=Height-4-((int)size.Height);
			}
			else if((this.TextAlign==ContentAlignment.BottomRight))
			{
				xpos=Width-4-((int)size.Width);
				ypos=Height-4-((int)size.Height);
				 //shift for image
				xpos-=17;
			}
			else if((this.TextAlign==ContentAlignment.MiddleCenter))
			{
				xpos=(Width/2)-((int)size.Width/2);
				ypos=(Height/2)-((int)size.Height/2);
				//shift for image
				xpos-=9;
			}
			else if((this.TextAlign==ContentAlignment.MiddleLeft))
			{
				xpos=4;
				ypos=(Height/2)-((int)size.Height/2);
			}
			else if((this.TextAlign==ContentAlignment.MiddleRight))
			{
				xpos=Width-4-((int)size.Width);
				ypos=(Height/2)-((int)size.Height/2);
				//shift for image
				xpos-=17;
			}
			else if((this.TextAlign==ContentAlignment.TopCenter))
			{
				xpos=(Width/2)-((int)size.Width/2);
				ypos=4;
				//shift for image
				xpos-=9;
			}
			else if((this.TextAlign==ContentAlignment.TopLeft))
			{
				xpos=4;
				ypos=4;
			}
			else if((this.TextAlign==ContentAlignment.TopRight))
			{
				xpos=Width-4-((int)size.Width);
				ypos=4;
				//shift for image
				xpos-=17;
			}

			
			// shift for push
			if(m_State==ButtonStates.Pushed)
			{
				// While pushed, the text moves down and right by one pixel.
				xpos++;
				ypos++;
			}
			// try to preserve integrity
			if(xpos<2)
			{
				xpos=2;
			}
			if(ypos<2)
			{
				ypos=2;
			}

			// The text box stops 15 pixels short of the right edge. With x=31 and Width 120 it is
			// 74 wide. It is kept at least 1 wide and high so the rectangle stays valid on tiny
			// buttons.
			int width=Width-15-xpos;
			if(width<1)
			{
				width=1;
			}
			int height=Height-ypos-2;
			if(height<1)
			{
				height=1;
			}

			Rectangle rect=new Rectangle(xpos,ypos,width,height);
			// The text stays on one line and is cut with an ellipsis, never wrapped into the arrow
			// strip.
			System.Drawing.StringFormat stringFormat=new StringFormat(StringFormatFlags.NoWrap);
			stringFormat.Trimming=StringTrimming.EllipsisCharacter;
			if(!Enabled)
			{							  
				// The disabled text ignores the fore colour and is drawn with the system engraved
				// look.
				ControlPaint.DrawStringDisabled(graphics,Text,font,Color.White,rect,stringFormat);
			}
			else
			{	  
				graphics.DrawString(this.Text,font,brush,rect,stringFormat);
			}
			

			brush.Dispose();

			// need a standard button to dispaly
			if(this.TextAlign==ContentAlignment.BottomCenter || (this.TextAlign==ContentAlignment.BottomLeft) || this.TextAlign==ContentAlignment.BottomRight)
			{

				Pen p=new Pen(ColorManager.ModifyBrightness(foreColor,1.2));
				// standard command arrow
				graphics.DrawLine(p,Width-13,Height-12,Width-5,Height-12);
				graphics.DrawLine(p,Width-12,Height-11,Width-6,Height-11);
				graphics.DrawLine(p,Width-11,Height-10,Width-7,Height-10);
				graphics.DrawLine(p,Width-10,Height-9,Width-8,Height-9);
				graphics.DrawLine(p,Width-9,Height-9,Width-9,Height-8);

				// The dotted divider at Width-17 matches the strip the click test treats as the
				// arrow. Here it keeps the arrow's colour; the top and middle cases switch to the
				// border colour.
				p.DashStyle=DashStyle.Dot;
				// 17Q command line
				if((Style.Theme==ButtonTheme.Flat) || (Style.Theme==ButtonTheme.RoundedSmall))
				{
					// How long the divider is depends on the theme, so it stays inside rounded or
					// 3D edges. Flat and RoundedSmall run it full height, Vista and Rounded inset
					// it 2 pixels, and Standard 3.
					graphics.DrawLine(p,Width-17,0,Width-17,Height);
				}
				else if((Style.Theme==ButtonTheme.Vista) || (Style.Theme==ButtonTheme.Rounded))
				{
					graphics.DrawLine(p,Width-17,2,Width-17,Height-2);
				}
				else if(Style.Theme==ButtonTheme.Standard)
				{
					graphics.DrawLine(p,Width-17,3,Width-17,Height-3);
				}
				p.Dispose();

			}
			else if(TextAlign==ContentAlignment.TopCenter || TextAlign==ContentAlignment.TopLeft || TextAlign==ContentAlignment.TopRight)
			{
				Pen p=new Pen(ColorManager.ModifyBrightness(foreColor,1.2));
				// standard command arrow
				graphics.DrawLine(p,Width-13,9,Width-5,9);
				graphics.DrawLine(p,Width-12,10,Width-6,10);
				graphics.DrawLine(p,Width-11,11,Width-7,11);
				graphics.DrawLine(p,Width-10,12,Width-8,12);
				graphics.DrawLine(p,Width-9,12,Width-9,13);
				p.Color=borderColor;
				p.DashStyle=DashStyle.Dot;
				// 17Q command line
				if((Style.Theme==ButtonTheme.Flat) || (Style.Theme==ButtonTheme.RoundedSmall))
				{
					graphics.DrawLine(p,Width-17,0,Width-17,Height);
				}
				else if((Style.Theme==ButtonTheme.Vista) || (Style.Theme==ButtonTheme.Rounded))
				{
					graphics.DrawLine(p,Width-17,2,Width-17,Height-2);
				}
				else if(Style.Theme==ButtonTheme.Standard)
				{
					graphics.DrawLine(p,Width-17,3,Width-17,Height-3);
				}

				p.Dispose();
			}
			else if(TextAlign==ContentAlignment.MiddleCenter || TextAlign==ContentAlignment.MiddleLeft || TextAlign==ContentAlignment.MiddleRight)
			{
				Pen p=new Pen(ColorManager.ModifyBrightness(foreColor,1.2));
				// standard command arrow
				graphics.DrawLine(p,Width-13,(Height/2)-2,Width-5,(Height/2)-2);
				graphics.DrawLine(p,Width-12,(Height/2)-1,Width-6,(Height/2)-1);
				graphics.DrawLine(p,Width-11,(Height/2),Width-7,(Height/2));
				graphics.DrawLine(p,Width-10,(Height/2)+1,Width-8,(Height/2)+1);
				graphics.DrawLine(p,Width-9,(Height/2)+1,Width-9,(Height/2)+2);
				p.Color=borderColor;
				p.DashStyle=DashStyle.Dot;
				// 17Q command line
				if((Style.Theme==ButtonTheme.Flat) || (Style.Theme==ButtonTheme.RoundedSmall))
				{
					graphics.DrawLine(p,Width-17,0,Width-17,Height);
				}
				else if((Style.Theme==ButtonTheme.Vista) || (Style.Theme==ButtonTheme.Rounded))
				{
					graphics.DrawLine(p,Width-17,2,Width-17,Height-2);
				}
				else if(Style.Theme==ButtonTheme.Standard)
				{
					graphics.DrawLine(p,Width-17,3,Width-17,Height-3);
				}

				p.Dispose();
			}

		}
		#region Iinitializaton
		/// <summary>
		/// Implements the BeginInit function of the <see cref="System.ComponentModel.ISupportInitialize">ISupportInitialize</see> interface.
		/// </summary>
		/// <remarks>
		/// Called by the designer when a properties are being initialized at runtime. 
		/// This function is reserved for future use.
		/// </remarks>
		public void BeginInit()
		{
		}
		/// <summary>
		/// Implements the EndInit function of the <see cref="System.ComponentModel.ISupportInitialize">ISupportInitialize</see> interface.
		/// </summary>
		/// <remarks>
		/// This function resizes the triangles and control to their respectful sizes.
		/// </remarks>
		public void EndInit()
		{
			// Theme is assigned to itself so its setter runs again once all designer-set values
			// are loaded. The region is then rebuilt for the final size.
			this.Style.Theme=this.Style.Theme;
			this.OnSetTheme();
		}		
		#endregion
		#region Other Functions
		/// <summary>
		/// In design mode the menu opens only for a point inside the arrow strip and only when
		/// Items is not empty. It returns true only when a menu was shown. No ItemClick handler is
		/// attached, so picking an entry runs no command.
		/// </summary>
		internal bool ShowButtonMenuDesignMode(Point p)
		{
			if(Items.Count==0)
			{
				return false;
			}

			if((p.X>Width-17) && p.X<=Width)
			{
				
				if(m_Menu!=null)
				{ 
					m_Menu.Hide();
				}
				m_Menu=new ButtonMenu(this,this.Style.MenuStyle);

				// The closing notice is passed on through ButtonMenuClosing.
				this.m_Menu.Closing+=new EventHandler(this.OnButtonMenuClosing);

				foreach(CommandButtonItem item in Items)
				{
					m_Menu.AddMenuItem(item.Text,item.Image);
				}

				Point pt=this.Parent.PointToScreen(Location);

				// DesignMode is set before RecalcLayout and Show, so the menu is laid out already
				// in that mode.
				m_Menu.DesignMode=true;
				m_Menu.RecalcLayout();
				m_Menu.Show(pt.X+Width-m_Menu.Width+4,pt.Y+Height-1);
	
				return true;
			}
			return false;
		}
		private void ShowButtonMenu()
		{
			if(Items.Count==0)
			{
				return;
			}

			// MenuPushed makes the Standard theme paint its pressed background and its flatter
			// RaisedOuter border while the menu is open.
			m_State=ButtonStates.MenuPushed;
	
			// Any menu still open is hidden before it is replaced, so at most one menu belongs to
			// this button.
			if(m_Menu!=null)
			{ 
				m_Menu.Hide();
			}

			m_Menu=new ButtonMenu(this,this.Style.MenuStyle);

			// At run time the menu's ItemClick is wired to run commands. The design-mode menu
			// wires only Closing.
			this.m_Menu.ItemClick+=new ObriRex.EntrySet.Controls.ButtonMenu.ItemClickEventHandler(this.ButtonMenuItemClick);

			foreach(CommandButtonItem item in Items)
			{
				m_Menu.AddMenuItem(item.Text,item.Image);
			}

			// Location is in the parent's client coordinates, so it is converted through Parent
			// and not through this control.
			Point p=this.Parent.PointToScreen(Location);
			// Layout must be worked out before Show, because the menu's Width sets the x position.
			// The menu is right-aligned to the button and starts one pixel above its bottom edge.
			// For example, a button at screen (100,200), 120 wide and 23 high, with a 150-wide
			// menu, shows it at x=100+120-150+4=74, y=200+23-1=222.
			m_Menu.RecalcLayout();
			m_Menu.Show(p.X+Width-m_Menu.Width+4,p.Y+Height-1);
		}
		private void OnButtonMenuClosing(object sender,System.EventArgs e)
		{
			// bubble the event
			if(ButtonMenuClosing!=null)
			{
				ButtonMenuClosing(sender,e);
			}
		}
		/// <summary>
		/// These helpers let other types in the assembly raise this button's mouse handlers.
		/// </summary>
		internal void InvokeOnMouseEnter()
		{
			this.OnMouseEnter(System.EventArgs.Empty);
		}
		internal void InvokeOnMouseLeave()
		{
			this.OnMouseLeave(System.EventArgs.Empty);
		}
		internal void InvokeOnMouseMove()
		{
			// The move handler receives null, not event data.
			this.OnMouseMove(null);
		}
		private void ButtonMenuItemClick(ButtonMenuItem menuItem)
		{		
			
			// The chosen menu entry is matched back to its item by Text, and the first match wins.
			// When two items share the same text, the earlier one in Items is always the one that
			// runs.
			CommandButtonItem item=null;
			foreach(CommandButtonItem i in Items)
			{
				if(i.Text==menuItem.Text)
				{
					item=i;
					break;
				}
			}

			// The item's own handler runs before CommandClick, so CommandClick listeners see the
			// item after it has acted.
			item.FireOnClick(item,EventArgs.Empty);

			if(CommandClick!=null)
			{
				CommandClick(this,new CommandItemEventArgs(item,this));
			}
	
			if(m_ShowLastCommand)
			{
				// The caption becomes the chosen command's text, and that item is kept so a later
				// caption click repeats it. With ShowLastCommand off, the command runs but neither
				// Text nor LastCommandItem changes.
				Text=item.Text;
				m_LastCommandItem=item;
			}
		}
		/// <summary>
		/// Handles the mouse enter for the control.
		/// </summary>
		/// <param name="e">Event Argument.</param>
		protected override void OnMouseEnter(EventArgs e)
		{
			// Coming back over the button cancels any fade, so the hover colours show at once.
			m_VistaFadeInProgress=false;
			if(m_ThreadVista!=null)
			{
				try
				{
					m_ThreadVista.Abort();
					m_ThreadVista=null;
				}
				catch
				{
				}
			}
			base.OnMouseEnter (e);
			Invalidate();
		}
		/// <summary>
		/// Handles the mouse leave for the control.
		/// </summary>
		/// <param name="e">Event Argument.</param>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);
			// Only the Vista theme fades out on leave. Other themes just repaint in their idle
			// colours.
			if(m_ButtonStyle.Theme==ButtonTheme.Vista)
			{
				this.OnStartFadingThread();
			}
		}
		private void OnStartFadingThread()
		{
			if(m_ThreadVista!=null)
			{
				try
				{
					m_ThreadVista.Abort();
				}
				catch
				{
				}
			}
			// Any fade already running is stopped first, so only one thread writes the fade colour
			// at a time.
			m_ThreadVista=new Thread(new ThreadStart(OnVistaButtonFade));
			// A background thread does not keep the process alive if the form closes mid-fade.
			m_ThreadVista.IsBackground = true;
			m_ThreadVista.Start();
			this.Invalidate();
		}
		private delegate void VoidDelegate();

		/// <summary>
		/// This runs on a worker thread. Each step lowers the hover colour's saturation by 4 and
		/// then sleeps 4 ms. For example, a saturation of 100 takes 25 repaints plus 100 ms of
		/// sleep. The steps stop once saturation is no longer above zero.
		/// </summary>
		private void OnVistaButtonFade()
		{
			try
			{
				ColorManagerWheel.HSV myColorEnd=ColorManagerWheel.RGBtoHSV(new ColorManagerWheel.RGB(Style.HoverStyle.BackColor.R,Style.HoverStyle.BackColor.G,Style.HoverStyle.BackColor.B ));
				// The colour is stored before the flag is raised, so a paint that sees the flag
				// always has a colour to use.
				m_VistaBackColor=ColorManagerWheel.HSVtoColor(myColorEnd);
				m_VistaFadeInProgress=true;
				for(int i=myColorEnd.Saturation;i>0;i-=4)
				{
					m_VistaBackColor=ColorManagerWheel.HSVtoColor(myColorEnd);
					try
					{
						// Refresh must run on the thread that owns the control, so it is
						// marshalled through Invoke. Invoke throws once the handle is gone, and
						// the catch keeps the loop going.
						Invoke(new VoidDelegate(Refresh));
					}
					catch
					{
					}
					myColorEnd.Saturation-=4;
					Thread.Sleep(4);
				}
			}
			catch
			{
			}
			// Clearing the flag lets the normal idle colours return on the next paint.
			m_VistaFadeInProgress=false;
		}
		/// <summary>
		/// Records where the press was, so that the click can tell the arrow strip from the caption.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			m_MouseDown=new Point(e.X,e.Y);
			base.OnMouseDown(e);
		}
		/// <summary>
		/// Handles the click event for the control.
		/// </summary>
		/// <param name="e">Event Argument.</param>
		protected override void OnClick(EventArgs e)
		{

			// Only a press whose recorded X lies past Width-17 counts as a click on the arrow
			// strip, the same 17 pixels the dotted line marks off in OnPaintForeground.
			if(this.m_MouseDown.X>this.Width-17)
			{
				// show sub-menu
				// raise an event before showing the button menu and allow it to be cancelled
				CancelEventArgs ce=new CancelEventArgs(false);
				if(CommandMenuShowing!=null)
				{
					CommandMenuShowing(this,ce);
				}
				// When a handler cancels, the menu stays closed, but the plain Click event is
				// still raised.
				if(ce.Cancel)
				{
					base.OnClick (e);
					// Clear the stored press so a later click is tested against a fresh press and
					// not against this one.
					this.m_MouseDown=Point.Empty;
					return;
				}
				else
				{
					// CommandMenuShow is raised after ShowButtonMenu returns. If Items is empty no
					// menu opens, but the event is still raised.
					this.ShowButtonMenu();
					this.m_MouseDown=Point.Empty;
					if(CommandMenuShow!=null)
					{
						CommandMenuShow(this,EventArgs.Empty);
					}
					return;
				}
			}
			// A click on the caption part repeats the last chosen command, but only while
			// ShowLastCommand is on. The item's own click runs first, then CommandClick, then the
			// base Click.
			if(m_LastCommandItem!=null && m_ShowLastCommand)
			{
				m_LastCommandItem.FireOnClick(m_LastCommandItem,EventArgs.Empty);

				if(CommandClick!=null)
				{
					CommandClick(this,new CommandItemEventArgs(m_LastCommandItem,this));
				}
			}

			base.OnClick (e);
		}
	
		internal bool IsInDesignMode
		{
			get
			{
				return m_IsInDesignMode;
			}
			set
			{
				m_IsInDesignMode=value;
			}
		}
		#endregion
		#endregion
		#region Public Properties/Functions ********************************************************************
		/// <summary>
		/// The style of the control.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets/sets the style of the control.")]
		public CommandButtonStyle Style
		{
			get
			{
				return m_ButtonStyle;
			}
			set
			{
				// A style assigned here is relinked to the button at the next paint.
				m_ButtonStyle=value;
				Invalidate();
			}
		}
		/// <summary>
		/// The list of items in the command menu.
		/// </summary>
		[Description("Gets/sets the control item list.")]
		[Category("Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CommandButtonItemCollection Items
		{
			get
			{
				return m_Items;
			}
			set
			{
				m_Items=value;
				Invalidate();
			}
		}
		/// <summary>
		/// Indicates whether or not the last chosen command from the list, should be shown inside the <see cref="ObriRex.EntrySet.Controls.CommandButton">CommandButton</see>.
		/// </summary>
		[Description("Specifies whether the last chosen command from the list should be shown in the Text of the control.")]
		[Category("Appearance")]
		[DefaultValue(true)]
		public bool ShowLastCommand
		{
			get
			{
				return m_ShowLastCommand;
			}
			set
			{
				m_ShowLastCommand=value;
				Invalidate();
			}	
		}
		/// <summary>
		/// The last item on the list that was clicked.
		/// </summary>
		[Description("Gets the control's last selected command list.")]
		[Browsable(false)]
		public CommandButtonItem LastCommandItem
		{
			get
			{
				return m_LastCommandItem;
			}
		}
		/// <summary>
		/// Sets the control style to a rounded style.
		/// </summary>
		public void SetRoundedStyle()
		{
			// Each preset starts from a fresh default style, so nothing from an earlier style
			// carries over.
			SetDefaultStyle();
			Style.BackColor=Color.White;
			Style.BorderColor=Color.Gray;
			Style.FadeColor=Color.Silver;
			Style.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			Style.Theme=ButtonTheme.Rounded;
		}
		/// <summary>
		/// Sets the control style to a more rounded look.
		/// </summary>
		public void SetRoundedSmallStyle()
		{
			SetDefaultStyle();
			Style.BackColor=Color.WhiteSmoke;
			Style.BorderColor=Color.Gray;
			Style.FadeColor=Color.DarkGray;
			Style.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			Style.Theme=ButtonTheme.RoundedSmall;
		}
		/// <summary>
		/// Sets the control style to a look resemebling the ComboBox control.
		/// </summary>
		public void SetFlatStyle()
		{
			SetDefaultStyle();
			Style.BackColor=Color.Silver;
			Style.BorderColor=Color.Gray;
			Style.FadeColor=Color.Gainsboro;
			Style.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			Style.Theme=ButtonTheme.Flat;
		}
		/// <summary>
		/// Sets the control style to a more traditional look.
		/// </summary>
		public void SetStandardStyle()
		{
			SetDefaultStyle();
			Style.BackColor=Color.Silver;
			Style.FadeColor=Color.WhiteSmoke;
			Style.Font= new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			Style.Theme=ButtonTheme.Standard;
		}
		/// <summary>
		/// Resets the control style to its default look.
		/// </summary>
		public void SetDefaultStyle()
		{
			// This replaces the style object, so references to the old style no longer affect the
			// button.
			Style=new CommandButtonStyle();
		}
		/// <summary>
		/// The bottom of the vertically centred text, where the designer puts the baseline snap line.
		/// </summary>
		internal int BaseLine
		{
			get { return (Height + Font.Height) / 2; }
		}

		#region IControlDescription Members

		
        /// <summary>
		/// Gets\sets the description of the control that is used in the <see cref="ObriRex.EntrySet.Controls.ControlHighlight">ControlHighlight</see> component.
		/// </summary>
		[Description("Gets or sets the desctiption of the control. It is then used in the ControlHighlight component when DescriptionControl is set.")]
		[Category("Appearance")]
		public string Description
		{
			get
			{
				return this.m_Description;
			}
			set
			{
				m_Description=value;
			}
		}
		#endregion
        #endregion
    }
}
