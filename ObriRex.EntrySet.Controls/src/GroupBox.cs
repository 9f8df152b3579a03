/*
 * Draws a framed panel that can hold child controls, with an optional caption box over its top
 * edge. OnPaint paints the frame first, clipped so that it leaves a hole where the caption goes.
 * It then paints the caption through LabelPainter and finally reshapes the control's window Region
 * to match the theme. Changes to a GroupBoxStyle, or to its nested header style, raise Invalidate
 * events that repaint the control. A non-null FormManagerStyle replaces the style's colors and
 * registers the control with that style's FormManager.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Reflection;
using ObriRex.EntrySet.Controls.Design;
using ObriRex.EntrySet.Design;
using System.Windows.Forms.VisualStyles;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// The GroupBox control displays a frame around a group of controls with or without a caption.
	/// </summary>
	[ToolboxBitmap(typeof(GroupBox), "GroupBox.bmp")]
	[LicenseProvider(typeof(LicenseKit.EncryptedLicenseProvider))]
	[DefaultEvent("Click")]
	[DefaultProperty("Style")]
	[ToolboxItem(true)]
	[DefaultMember("")]
	[Designer(typeof(GroupBoxDesigner))]
	[Serializable()]
	public class GroupBox: System.Windows.Forms.Control, IFormManagerControl
	{
		/// <summary>
		/// Never null: the constructor creates one, and the Style setter turns null into a fresh
		/// default style.
		/// </summary>
		GroupBoxStyle m_Style;
		/// <summary>
		/// Null by default; when set, its colors win over m_Style's colors, while theme, font and
		/// border style still come from m_Style.
		/// </summary>
		FormManagerStyle m_FormManagerStyle;

		/// <summary>
		/// Initializes a new instance of the <see cref="GroupBox"/> class.
		/// </summary>
		public GroupBox()
		{
			RuntimeEngine.Run(this.GetType(), this);
	
			// ResizeRedraw is needed because the frame, caption hole and Region all depend on
			// Width and Height.
			SetStyle( ControlStyles.ResizeRedraw, true );
			SetStyle( ControlStyles.AllPaintingInWmPaint, true );
			SetStyle( ControlStyles.DoubleBuffer, true );
			// Without SupportsTransparentBackColor, assigning Color.Transparent to BackColor below
			// would throw an ArgumentException.
			SetStyle( ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.ContainerControl, true);
            // The control acts as a container for children but never takes focus itself.
            SetStyle(ControlStyles.Selectable, false);

			m_Style = new GroupBoxStyle();
			// Any property change on the style, including its header style, ends in a repaint
			// through this handler.
			m_Style.Invalidate += new EventHandler(OnInvalidateStyle);
			this.BackColor = Color.Transparent;

			base.Size = new Size(200,100);
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.Paint"></see> event.
		/// </summary>
		/// <param name="e"><see cref="T:System.Windows.Forms.PaintEventArgs"></see> object that contains the event data.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// When RuntimeEngine.EvalEnd is true, nothing is painted at all.
			if(RuntimeEngine.EvalEnd == true) return;
			
			// The Region is reset to the full rectangle before painting; RecalcLayout then
			// reshapes it for the current size and theme.
			base.Region = new Region(new Rectangle(0,0,base.Width, base.Height));
            

			base.OnPaint (e);
			// Background before foreground, because the caption box is drawn over the frame's top
			// edge, inside the hole the background leaves.
			this.PaintBackground(e.Graphics);
			this.PaintForeground(e.Graphics);
			this.RecalcLayout();
		}

		private void RecalcLayout()
		{
			if(RuntimeEngine.EvalEnd == true) return;

			if(this.Style.Theme == Theme.Mac)
			{
                // The Mac theme keeps a plain rectangular window.
                Region region = new Region(new Rectangle(0,0,base.Width, base.Height));
                this.Region = region;
                
			}
			else if(this.Style.Theme == Theme.Windows)
			{
				// Consecutive AddLine calls in one figure are joined automatically, so four edges
				// give an outline with cut corners. Example for 200x100: (2,0)-(198,0),
				// (200,2)-(200,97), (197,100)-(2,100), (0,97)-(0,2).
				GraphicsPath path = new GraphicsPath();

				path.StartFigure();

				int x = 0;
				int y = 0;
				int h = base.Height;
				int w = base.Width;

				path.AddLine(x+2, y, x+w-2, y);
				path.AddLine(x+w, y+2, x+w, y+h-3);
				path.AddLine(x+w-3, y+h, x+2, y+h);
				path.AddLine(x, y+h-3, x, y+2);

				path.CloseFigure();

				this.Region = new Region(path);
			}
		}
		

		private void PaintForeground(Graphics graphics)
		{
			if(RuntimeEngine.EvalEnd == true) return;

			// Null or empty text draws no caption box.
			if(this.Text == null || this.Text == String.Empty)
			{
				return;
			}
			

			LabelStyle ls = new LabelStyle();

			// Padding of 6 pixels wide and 4 high around the text. Example: text measuring 50x13
			// gives a 56x17 box.
			int textWidth = (int)graphics.MeasureString(Text, this.Style.Font).Width + 6;
			int textHeight = (int)graphics.MeasureString(Text, this.Style.Font).Height + 4;

			ls.BorderColor = this.Style.HeaderStyle.BorderColor;
			ls.BorderStyle = this.Style.HeaderStyle.BorderStyle;
			ls.BackColor = this.Style.HeaderStyle.BackColor;						
			ls.FadeColor	= this.Style.HeaderStyle.FadeColor;						
			ls.Font = this.Style.Font;
			// The caption corners are rounded only under the Windows theme, to match the rounded
			// frame.
			ls.Shape = (this.Style.Theme == Theme.Windows ? Shape.RoundedRectangle : Shape.Default);
			ls.FillStyle = this.Style.HeaderStyle.FillStyle;
			ls.ForeColor = this.Style.HeaderStyle.ForeColor;

            // Only the four colors are overridden; border style, fill style and font stay from the
            // header style.
            if(this.FormManagerStyle!=null)
            {
                ls.BorderColor = this.FormManagerStyle.BorderColor;
                ls.BackColor = this.FormManagerStyle.BackColor;
                ls.FadeColor = this.FormManagerStyle.FadeColor;
                ls.ForeColor = this.FormManagerStyle.ForeColor;
                
            }

			// The box is placed at (6,1), the same rectangle PaintBackground cuts out of the
			// frame.
			LabelPainter.PaintLabel(6, 1, textWidth, textHeight, this.Text, System.Drawing.ContentAlignment.MiddleCenter, ls, true ,true, graphics, 0);
		}

		private void PaintBackground(Graphics graphics)
		{
			if(RuntimeEngine.EvalEnd == true) return;

			// These must equal the sizes in PaintForeground so the clip hole lines up with the
			// caption box.
			int textWidth = (int)graphics.MeasureString(Text, this.Style.Font).Width + 6;
			int textHeight = (int)graphics.MeasureString(Text, this.Style.Font).Height + 4;
			
			if(this.Style.HeaderStyle.BackColor == Color.Transparent &&
				this.Style.HeaderStyle.FadeColor == Color.Transparent)
			{
				// A header with no fill and no visible border gets a narrower hole, starting at x
				// 8 with width textWidth-6. Example: textWidth 56 leaves x 8 to 58 instead of 6 to
				// 62. The test reads only the header style, not FormManagerStyle.
				if(this.Style.HeaderStyle.BorderColor == Color.Transparent || this.Style.HeaderStyle.BorderStyle == BorderStyle.None)
				{
					Region region2 = new Region(new Rectangle(0,0,base.Width, base.Height));
					region2.Exclude(new Rectangle(8, 1, textWidth-6, textHeight));
					graphics.Clip = region2;
				}
				else
				{
					Region region2 = new Region(new Rectangle(0,0,base.Width, base.Height));
					region2.Exclude(new Rectangle(6, 1, textWidth, textHeight));
					graphics.Clip = region2;
				}
			}
			else
			{
				// A header with any fill color gets a hole the full size of the caption box.
				Region region2 = new Region(new Rectangle(0,0,base.Width, base.Height));
				region2.Exclude(new Rectangle(6, 1, textWidth, textHeight));
				graphics.Clip = region2;
			}

			
			if(this.Style.Theme == Theme.Mac)
			{
				// The frame top sits at half the font height plus 2, so the caption straddles it.
				// Example: Font.Height 13 gives 13/2+2 = 8 with integer division.
				int midPoint = this.Style.Font.Height/2+2;

				if(FormManagerStyle!=null)
				{
					// The fill is painted without a border; only Solid and Dotted borders are
					// drawn below, so any other BorderStyle leaves the Mac frame borderless.
					AreaPainter.PaintRectangle(graphics, 0, midPoint, base.Width, base.Height - midPoint, Shape.Default, FormManagerStyle.FillStyle, FormManagerStyle.BackColor, FormManagerStyle.FadeColor, BorderStyle.None, System.Drawing.Color.Black);
				}
				else
				{
					AreaPainter.PaintRectangle(graphics, 0, midPoint, base.Width, base.Height - midPoint, Shape.Default, m_Style.FillStyle, m_Style.BackColor, m_Style.FadeColor, BorderStyle.None, System.Drawing.Color.Black);
				}


				if (Style.BorderStyle == BorderStyle.Solid)
				{
					Pen bPen = new Pen(this.Style.BorderColor);

					if(FormManagerStyle!=null)
					{
						bPen.Color = FormManagerStyle.BorderColor;
					}
					// The width and height are reduced by 1 because DrawRectangle also covers the
					// right and bottom pixel.
					graphics.DrawRectangle(bPen, 0, midPoint, base.Width-1, base.Height - 1 - midPoint);
					bPen.Dispose();
				}
				if (Style.BorderStyle == BorderStyle.Dotted)
				{
					Pen dPen = new Pen(this.Style.BorderColor);

					if(FormManagerStyle!=null)
					{
						dPen.Color = FormManagerStyle.BorderColor;
					}

					dPen.DashStyle = DashStyle.Dot;
					graphics.DrawRectangle(dPen, 0, midPoint, base.Width-1, base.Height - 1 - midPoint);
					dPen.Dispose();
				}

				

			}
			else if(this.Style.Theme == Theme.Windows)
			{
				// Same offset formula as the Mac branch, so the caption position matches in both
				// themes.
				int yLine = Style.Font.Height/2+2;

				
				if(FormManagerStyle!=null)
				{
					// Here AreaPainter draws both the fill and the rounded border. The border
					// style always comes from m_Style, even when FormManagerStyle supplies the
					// colors.
					AreaPainter.PaintRectangle(graphics, 0, yLine, base.Width-1, base.Height-yLine -1, Shape.RoundedRectangle, FormManagerStyle.FillStyle, FormManagerStyle.BackColor, FormManagerStyle.FadeColor, m_Style.BorderStyle, FormManagerStyle.BorderColor);
				}
				else
				{
					AreaPainter.PaintRectangle(graphics, 0, yLine, base.Width-1, base.Height-yLine -1, Shape.RoundedRectangle, m_Style.FillStyle, m_Style.BackColor, m_Style.FadeColor, m_Style.BorderStyle, m_Style.BorderColor);
				}

			}
			// The clip is restored to the whole control so PaintForeground can draw inside the
			// hole that was excluded.
			graphics.Clip = new Region(new Rectangle(0,0,base.Width, base.Height));
			
		}

		/// <summary>
		/// Raises the TextChanged event.
		/// </summary>
		/// <param name="e">An <see cref="T:System.EventArgs"></see> that contains the event data.</param>
		protected override void OnTextChanged(EventArgs e)
		{
			// When RuntimeEngine.EvalEnd is true, the TextChanged event is not raised either.
			if(RuntimeEngine.EvalEnd == true) return;
			
			base.OnTextChanged(e);
			// A new text changes the caption size and the hole in the frame, so the whole control
			// repaints.
			base.Invalidate();
		}


		private void OnInvalidateStyle(object sender, EventArgs e)
		{
			base.Invalidate();
		}		

		/// <summary>
		/// Gets or sets the style
		/// </summary>
		/// <value>The style.</value>
		[Category("Appearance")]
		[Description("Style of the group box object")]
		public GroupBoxStyle Style
		{
			get
			{
				return m_Style;
			}
			set
			{
				// The old style is unhooked so that it no longer repaints this control. A null
				// value is replaced by a default style.
				if(m_Style != null)
				{
					// A fresh delegate still unsubscribes, because delegates compare equal by
					// target and method.
					m_Style.Invalidate -= new System.EventHandler(this.OnInvalidateStyle);
				}
				m_Style = (value != null ? value : new GroupBoxStyle());

				if(m_Style != null)
				{
					m_Style.Invalidate += new System.EventHandler(this.OnInvalidateStyle);
				}

				// Swapping the style object raises no Invalidate event of its own, so the repaint
				// is requested here.
				base.Invalidate();
			}
		}
		
		/// <summary>
		/// Do not use
		/// </summary>
		/// <exclude/>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Color BackColor
		{
			// This is hidden from the designer because painting takes its colors from Style, not
			// from this value.
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}
		
		/// <summary>
		/// Found by name through the designer's ShouldSerialize convention; returning false keeps
		/// this value out of generated code. The four methods below work the same way.
		/// </summary>
		private bool ShouldSerializeBackColor() 
		{
			return false;
		}

		/// <summary>
		/// Do not use
		/// </summary>
		/// <exclude/>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Image BackgroundImage
		{
			get { return base.BackgroundImage; }
			set { base.BackgroundImage = value; }
		}

		private bool ShouldSerializeBackgroundImage() 
		{
			return false;
		}

		/// <summary>
		/// Do not use
		/// </summary>
		/// <exclude/>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Font Font
		{
			get { return base.Font; }
			set { base.Font = value; }
		}

		private bool ShouldSerializeFont() 
		{
			return false;
		}

		/// <summary>
		/// Do not use
		/// </summary>
		/// <exclude/>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Color ForeColor
		{
			get { return base.ForeColor; }
			set { base.ForeColor = value; }
		}

		private bool ShouldSerializeForeColor() 
		{
			return false;
		}
		/// <summary>
		/// Do not use
		/// </summary>
		/// <exclude/>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override RightToLeft RightToLeft
		{
			get { return base.RightToLeft; }
			set { base.RightToLeft = value; }
		}

		private bool ShouldSerializeRightToLeft() 
		{
			return false;
		}

		/// <summary>
		/// Sets the default style.
		/// </summary>
		public void SetDefaultStyle()
		{
			// This goes through the Style setter, so the old style is unhooked before the new one
			// is attached.
			this.Style = new GroupBoxStyle();
		}

		/// <summary>
		/// Sets the outlook white style.
		/// </summary>
		public void SetOutlookWhiteStyle()
		{
			// Each preset starts from a default style and changes only colors, fill and font, so
			// Theme stays Windows.
			this.SetDefaultStyle();

			this.Style.BorderColor = Color.FromArgb(0,45,150);
			this.Style.FadeColor = Color.Gainsboro;
			this.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
			this.Style.HeaderStyle.BackColor = Color.RoyalBlue;
			this.Style.HeaderStyle.BorderColor = Color.FromArgb(0,45,150);
			this.Style.HeaderStyle.FadeColor = Color.FromArgb(0,45,150);

		}

		/// <summary>
		/// Sets the outlook blue style.
		/// </summary>
		public void SetOutlookBlueStyle()
		{
			this.SetDefaultStyle();

			this.Style.BorderColor = Color.RoyalBlue;
			this.Style.FadeColor = Color.CornflowerBlue;
			this.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
			this.Style.HeaderStyle.BackColor = Color.CornflowerBlue;
			this.Style.HeaderStyle.BorderColor = Color.RoyalBlue;
			this.Style.HeaderStyle.FadeColor = Color.RoyalBlue;
		}

		/// <summary>
		/// Sets the money blue style.
		/// </summary>
		public void SetMoneyBlueStyle()
		{
			this.SetDefaultStyle();

			this.Style.BorderColor = Color.CornflowerBlue;
			this.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
			this.Style.HeaderStyle.BackColor = Color.FromArgb(108,163,255);
			this.Style.HeaderStyle.BorderColor = Color.CornflowerBlue;
			this.Style.HeaderStyle.FadeColor = Color.CornflowerBlue;
		}

		/// <summary>
		/// Sets the royal blue style.
		/// </summary>
		public void SetRoyalBlueStyle()
		{
			this.SetDefaultStyle();

			this.Style.BackColor = Color.FromArgb(108,163,255);
			this.Style.BorderColor = Color.LightSteelBlue;
			this.Style.FadeColor = Color.CornflowerBlue;
			this.Style.FillStyle = FillStyle.DiagonalForward;
			this.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
			this.Style.HeaderStyle.BackColor = Color.CornflowerBlue;
			this.Style.HeaderStyle.BorderColor = Color.LightSteelBlue;
			this.Style.HeaderStyle.FadeColor = Color.RoyalBlue;
		}

		/// <summary>
		/// Sets the light sky style.
		/// </summary>
		public void SetLightSkyStyle()
		{
			this.SetDefaultStyle();

			this.Style.BorderColor = Color.SteelBlue;
			this.Style.Font = new Font("Microsoft Sans Serif", 8.25f);
			this.Style.HeaderStyle.BackColor = Color.FromArgb(64,171,255);
			this.Style.HeaderStyle.BorderColor = Color.SteelBlue;
			this.Style.HeaderStyle.FadeColor = Color.SteelBlue;
		}


		/// <summary>
		/// Gets or sets the name of the FormManager style.
		/// </summary>
		/// <value>The FormManager style.</value>
		/// <remarks>Selecting a valid FormManagerStyle will control the color 
		/// and font scheme of the entire user interface of a windows form.</remarks>
		[Category("Appearance")]
		[Description("Gets or sets the name of the FormManager style.")]
		[DefaultValue(null)]
		[Editor(typeof(FormManagerStyleUIEditor),typeof(UITypeEditor))]
		public FormManagerStyle FormManagerStyle
		{
			get
			{
				return m_FormManagerStyle;
			}
			set
			{
				// The control is removed from the old FormManager before being added to the new
				// one, so it is never left in both.
				if(m_FormManagerStyle!=null && m_FormManagerStyle.FormManager!=null)
				{
					m_FormManagerStyle.FormManager.RemoveControl(this);
				}
				m_FormManagerStyle = value;

				if(m_FormManagerStyle!=null && m_FormManagerStyle.FormManager!=null)
				{
					m_FormManagerStyle.FormManager.AddControl(this);
				}
                
				base.Invalidate();

			}
		}

		/// <summary>
		/// Found by name by the designer as the Reset action. Together with DefaultValue(null), it
		/// clears the manager style and unregisters the control.
		/// </summary>
		private void ResetFormManagerStyle() 
		{
			this.FormManagerStyle = null;
		}
	}
}
