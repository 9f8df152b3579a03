using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using System.Security.Permissions;
using System.Security;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Design;
using ObriRex.EntrySet.Controls.ComboBoxInternal;
using ObriRex.EntrySet.Controls.Design;
using LicenseKit;
using ObriRex.EntrySet.Lists;
using TimingManager = ObriRex.EntrySet.Common.TimingManager;
using TimingEventHandler = ObriRex.EntrySet.Common.TimingEventHandler;
using TimingEventArgs = ObriRex.EntrySet.Common.TimingEventArgs;
using DrawUtils = ObriRex.EntrySet.Common.DrawUtils;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Color picker control with a drop-down color editor.
	/// </summary>
	[LicenseProvider(typeof(EncryptedLicenseProvider))]	
	[DefaultEvent("ValueChanged")]
	[ToolboxBitmap(typeof(ColorPicker), "EntrySet_Controls.bmp")]
	[DefaultProperty("Style")]
	[Serializable]
	[DefaultMember("")]
	[Designer(typeof(ColorPickerDesigner))] 
	public class ColorPicker:  Control, IFormManagerControl, ISupportInitialize, IControlDescription, IStickyLabelControl,
		IControlHighlight
	{
		#region Private fields

		private ScreenTip m_ScreenTip = null;
		private ScreenTipCtrlImpl m_ToolTip = null;
		private bool	m_MouseHover = false;
		private bool	m_MouseEnter = false;
		private ComboBoxButton m_Button = null;
		private ColorUIEditorCtrl m_ColorCtrl = null;
		private Control m_Tooltip = new Control();	
		private ColorPickerStyle m_Style = new ColorPickerStyle();
		private bool			m_LeftMarkMouseOver = false;
		private TooltipWnd		m_TooltipWndLeft = null;
		private TooltipWnd		m_TooltipWndRight = null;
		private bool			m_RightMarkMouseOver = false;
		private Point			m_MousePos = new Point();
		/// <summary>
		/// Stays false until the first paint, which performs the deferred layout.
		/// </summary>
		private bool			m_RecalcLayout =  false;
		private FormManagerStyle m_FormManagerStyle = null;
		private bool m_DesignDisabled = false;
		private StickyLabel				m_StickyLabel = null;
		private EventHandler			m_EventSizeChanged = null;
		private EventHandler			m_EventLocationChanged = null;
		private EventHandler			m_EventParentChanged = null;
		private EventHandler			m_EventTextChanged = null;
		private bool m_ReadOnly = false;
		private Mark			m_LeftMark = new Mark();
		private Mark			m_RightMark = new Mark();
		private int				m_ValueProgress = 0;
		private Color			m_Value = Color.White;
		/// <summary>
		/// Reentrancy guard. UpdateLabelControl moves the label, whose LocationChanged handler
		/// moves this control, whose OnLocationChanged calls UpdateLabelControl again. While this
		/// flag is false, both ends return early, so the loop stops after one pass.
		/// </summary>
		private bool			m_CanUpdateLabelControl = true;
		/// <summary>
		/// False between BeginInit and EndInit, and before EndInit first runs. Label layout is
		/// skipped while it is false.
		/// </summary>
		private bool			m_Initialized = false;
		private string			m_Description = null;
		private bool			m_ControlHighlight = false;
		/// <summary>
		/// Replaced by a new container every time the popup opens. The Hidden handler attached in
		/// the constructor belongs only to this first instance.
		/// </summary>
		private DropDownPopupContainer m_DropDownControl = new DropDownPopupContainer();

		#endregion Private fields

		#region Construction/Destruction

		/// <summary>
		/// Creates a new instance of the control.
		/// </summary>
		public ColorPicker()
		{
			// The handlers are kept in fields so that every attach and detach on the label control
			// uses the same delegates.
			m_EventSizeChanged = new EventHandler(LabelControl_SizeChanged);
			m_EventLocationChanged = new EventHandler(LabelControl_LocationChanged);
			m_EventParentChanged = new EventHandler(LabelControl_ParentChanged);
			m_EventTextChanged = new EventHandler(LabelControl_TextChanged);

			RuntimeEngine.Run(this.GetType(), this);

			m_ScreenTip = new global::ObriRex.EntrySet.Controls.ScreenTip();

			InitializeComponent();

			m_ColorCtrl = new ColorUIEditorCtrl(Value);
			m_ColorCtrl.OKClick += new EventHandler(m_ColorCtrl_OKClick);
			m_ColorCtrl.CancelClick += new EventHandler(m_ColorCtrl_CancelClick);

			// m_Button exists only after InitializeComponent, so these subscriptions must follow
			// it.
			m_Button.MouseDown +=new MouseEventHandler(DropDown_MouseDown);
			m_Button.MouseUp +=new MouseEventHandler(DropDown_MouseUp);
			m_Button.MouseLeave +=new EventHandler(m_Button_MouseLeave);
			m_Button.TabStop = false;

			// Double buffering avoids flicker, ResizeRedraw repaints the whole control on every
			// resize, and transparent back colors are allowed.
			SetStyle(ControlStyles.DoubleBuffer|ControlStyles.ResizeRedraw|
				ControlStyles.SupportsTransparentBackColor, true);
			
			m_Style.Invalidate += new EventHandler(OnInvalidateStyle);
			m_LeftMark.Invalidate += new EventHandler(OnInvalidateStyle);
			m_RightMark.Invalidate += new EventHandler(OnInvalidateStyle);

			m_StickyLabel = new StickyLabel();
			m_StickyLabel.Invalidate += new EventHandler(OnInvalidateStyle);
			
			// Replaces the designer size. The height is recomputed again from the font by
			// RecalcLayout.
			this.Size = new System.Drawing.Size(121, 20);
			this.Cursor = Cursors.IBeam;

			m_DropDownControl.Hidden +=new EventHandler(OnDropDownControl_PopupClose);
		}

		/// <summary>
		/// Releases the resources used by the <see cref="ColorPicker"/>.
		/// </summary>
		~ColorPicker()
		{
			// Destroy remains
			Dispose(false);
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"/> and its child controls and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) 
			{
				// Dispose remains
				if (Region != null)
					Region.Dispose();
				if (m_Button != null)
				{
					m_Button.Dispose();
					m_Button = null;
				}
			}
			base.Dispose(disposing);
		}

		#endregion Construction/Destruction

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>		
		private void InitializeComponent()
		{
			this.m_Button = new ComboBoxButton();
			this.SuspendLayout();
			// 
			// m_Button
			// 
			this.m_Button.Location = new System.Drawing.Point(64, 4);
			this.m_Button.Name = "m_Button";
			this.m_Button.TabIndex = 1;
			this.m_Button.Text = "";
			this.m_Button.Cursor = Cursors.Arrow;
			this.Controls.Add(this.m_Button);
			// 
			// ColorPicker
			// 
			this.Name = "ColorPicker";
			this.Size = new System.Drawing.Size(144, 32);
			this.ResumeLayout(false);

		}
		#endregion

		#region Internal methods
		internal void DisableControls()
		{
			m_DesignDisabled = true;
			m_Button.Enabled = false;
		}
		#endregion

		#region Private and protected methods
		/// <summary>
		/// Shows the screen tip at most once per hover, since the flag is cleared before showing.
		/// Invoke runs ShowUp on the thread that owns the control's handle.
		/// </summary>
		private void OnTooltipProc(TimingData sender, TimingEventArgs a)
		{			
			if (!m_MouseHover)
				return;

			m_MouseHover = false;
			if (!m_ScreenTip.Active)
				return;

			m_ToolTip = new ScreenTipCtrlImpl(m_ScreenTip, this);

			ColorPicker.RibbonTipDelegate d = new ColorPicker.RibbonTipDelegate(m_ToolTip.ShowUp);
			this.Invoke(d, new object[] { false, 3000 } );
		}

		/// <summary>
		///Profides painting of the control
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (RuntimeEngine.EvalEnd)
				return;

			// On the first paint the button and region are laid out first. That paint draws
			// nothing, and Invalidate requests a second paint that uses the new layout.
			if (m_RecalcLayout == false)
			{
				// button hasn't been initialized yet since the parent form is loading
				m_RecalcLayout = true;
				RecalcLayout();
				Invalidate();
				return;
			}						

			// Order matters: background (including the swatch, progress and text), then border,
			// then marks. The shadow comes last so it lies over everything.
			OnPaintBackground(e);
			OnPaintBorder(e);
			OnPaintMarkers(e);

			OnPaintShadow(e);
		}

		private void OnPaintShadow(System.Windows.Forms.PaintEventArgs e)
		{
			if (Style.Shadow == Shadow.None)
				return;

			// Each side is drawn for its own value and for the combinations that include it. Full
			// draws all four sides.
			if (Style.Shadow == Shadow.Top || Style.Shadow == Shadow.TopLeft || Style.Shadow == Shadow.Full)
			{
				DrawUtils.DrawShadowTop(e.Graphics, 1, 1, Width - 2, Color.Black);
			}
			if (Style.Shadow == Shadow.Left || Style.Shadow == Shadow.TopLeft || Style.Shadow == Shadow.Full)
			{
				DrawUtils.DrawShadowLeft(e.Graphics, 1, 1, Height-2, Color.Black);
			}
			if (Style.Shadow == Shadow.Right || Style.Shadow == Shadow.BottomRight || Style.Shadow == Shadow.Full)
			{   
				DrawUtils.DrawShadowRight(e.Graphics, Width - 2, 1, Height - 2, Color.Black);
			}
			if (Style.Shadow == Shadow.Bottom || Style.Shadow == Shadow.BottomRight || Style.Shadow == Shadow.Full)
			{ 
				DrawUtils.DrawShadowBottom(e.Graphics, 1, Height-2, Width - 2, Color.Black);
			}
		}

		/// <summary>
		/// Profides painting of the background of the control
		/// </summary>
		/// <param name="pevent"></param>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			if (RuntimeEngine.EvalEnd)
				return;

			base.OnPaintBackground (pevent);

			// A disabled control is painted flat light gray and returns early, without swatch,
			// text or progress.
			if (!Enabled)
			{
				AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, this.Width, this.Height, ObriRex.EntrySet.Shape.Classic, FillStyle.Flat, Color.LightGray,
					Color.LightGray, ObriRex.EntrySet.BorderStyle.None, Color.Gray);				
				return;
			}

			if (this.FormManagerStyle != null && !m_ControlHighlight)
				AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, this.Width, this.Height, ObriRex.EntrySet.Shape.Classic, 
					this.FormManagerStyle.FillStyle, this.FormManagerStyle.BackColor, 
					this.FormManagerStyle.FadeColor, ObriRex.EntrySet.BorderStyle.None, Color.Transparent);
			else
				AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, this.Width, this.Height, ObriRex.EntrySet.Shape.Classic, 
					this.Style.FillStyle, this.Style.BackColor, 
					this.Style.FadeColor, ObriRex.EntrySet.BorderStyle.None, Color.Transparent);

			// Progress width is a percentage of Width: Width 121 at 50 gives (int)(1.21 * 50) = 60
			// px. It is painted after the background and before the swatch and text, so both stay
			// on top.
			if (this.ValueProgress > 0)
				AreaPainter.PaintRectangle(pevent.Graphics, 0, 0,
					(int)((double)this.Width / 100 * this.ValueProgress), this.Height, ObriRex.EntrySet.Shape.Classic, 
					this.Style.ProgressStyle.FillStyle, this.Style.ProgressStyle.BackColor, 
					this.Style.ProgressStyle.FadeColor, ObriRex.EntrySet.BorderStyle.None, this.Style.BorderColor);

			// The swatch fill covers 14 x 13 px at (3,3). The outline adds one pixel right and
			// below, so text starts at x = 18.
			Brush brush = new SolidBrush(this.Value);
			pevent.Graphics.FillRectangle(brush, 3, 3, 14, 13);
			pevent.Graphics.DrawRectangle(Pens.Gray, 3, 3, 14, 13);

			brush.Dispose();
			brush = null;
			brush = new SolidBrush(this.Style.ForeColor);
			if (this.FormManagerStyle != null && !m_ControlHighlight)
				brush = new SolidBrush(this.FormManagerStyle.ForeColor);
			
			StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
			// calc the text rect
			Rectangle textRect = new Rectangle(18, 3, this.Width - 37, this.Height - 5);

			// draw the text
			pevent.Graphics.DrawString(this.Text, Style.Font, brush, textRect, format);

			brush.Dispose();
			brush = null;
		}

		/// <summary>
		/// Occurs when the font is changed.
		/// </summary>
		/// <param name="e">A <see cref="EventArgs"></see> that contains the event data.</param>		
		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged (e);
			// A font change reruns the layout, because the height is derived from the font.
			this.OnResize(e);
		}

		/// <summary>
		/// Profides painting of the control markers
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnPaintMarkers(PaintEventArgs e)
		{	
			if (RuntimeEngine.EvalEnd)
				return;

			// draw marks
			SmoothingMode oldMode = e.Graphics.SmoothingMode;
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;		

			// Left marks draw at the control's left edge. The right marks shift left by the button
			// width plus 2, e.g. 16 px for a 14 px button, so they sit beside the button.
			int oldShift = 0;

			if (this.LeftMark.Visible)
			{
				Pen pen = new Pen(this.LeftMark.Style.Color);

				// The corner mark is a small wedge of horizontal lines shrinking from 5 to 2 px,
				// set 2 px in from the corner.
				if (this.LeftMark.Style.Alignment == MarkAlignment.UpperCorner)
				{
					e.Graphics.DrawLine(pen, 2 + oldShift, 2, 6 + oldShift, 2);
					e.Graphics.DrawLine(pen, 2 + oldShift, 3, 5 + oldShift, 3);
					e.Graphics.DrawLine(pen, 2 + oldShift, 4, 4 + oldShift, 4);
					e.Graphics.DrawLine(pen, 2 + oldShift, 5, 3 + oldShift, 5);
					e.Graphics.DrawLine(pen, 2 + oldShift, 5, 2 + oldShift, 6);
				}
				else if (this.LeftMark.Style.Alignment == MarkAlignment.LowerCorner)
				{
					e.Graphics.DrawLine(pen, 2 + oldShift, this.Height - 3, 6 + oldShift, this.Height - 3);
					e.Graphics.DrawLine(pen, 2 + oldShift, this.Height - 4, 5 + oldShift, this.Height - 4);
					e.Graphics.DrawLine(pen, 2 + oldShift, this.Height - 5, 4 + oldShift, this.Height - 5);
					e.Graphics.DrawLine(pen, 2 + oldShift, this.Height - 6, 3 + oldShift, this.Height - 6);
					e.Graphics.DrawLine(pen, 2 + oldShift, this.Height - 5, 2 + oldShift, this.Height - 7);
				}
				else if (this.LeftMark.Style.Alignment == MarkAlignment.Strip)
				{
					// The strip mark is two 1 px lines, running from 2 px below the top to 3 px
					// above the bottom.
					e.Graphics.DrawLine(pen, 2 + oldShift, 2, 2 + oldShift, this.Height - 3);
					e.Graphics.DrawLine(pen, 3 + oldShift, 2, 3 + oldShift, this.Height - 3);
				}

				pen.Dispose();
				pen = null;
			}
						
			if (this.RightMark.Visible)
			{
				oldShift = m_Button.Width + 2;
				Pen pen = new Pen(this.RightMark.Style.Color);

				if (this.RightMark.Style.Alignment == MarkAlignment.UpperCorner)
				{
					e.Graphics.DrawLine(pen, Width - 3 - oldShift, 2, Width - 7 - oldShift, 2);
					e.Graphics.DrawLine(pen, Width - 3 - oldShift, 3, Width - 6 - oldShift, 3);
					e.Graphics.DrawLine(pen, Width - 3 - oldShift, 4, Width - 5 - oldShift, 4);
					e.Graphics.DrawLine(pen, Width - 3 - oldShift, 5, Width - 4 - oldShift, 5);
					e.Graphics.DrawLine(pen, Width - 3 - oldShift, 5, Width - 3 - oldShift, 6);
				}
				else if (this.RightMark.Style.Alignment == MarkAlignment.LowerCorner)
				{
					e.Graphics.DrawLine(pen, Width - 3 - oldShift, Height - 3, Width - 7 - oldShift, Height - 3);
					e.Graphics.DrawLine(pen, Width - 3 - oldShift, Height - 4, Width - 6 - oldShift, Height - 4);
					e.Graphics.DrawLine(pen, Width - 3 - oldShift, Height - 5, Width - 5 - oldShift, Height - 5);
					e.Graphics.DrawLine(pen, Width - 3 - oldShift, Height - 6, Width - 4 - oldShift, Height - 6);
					e.Graphics.DrawLine(pen, Width - 3 - oldShift, Height - 6, Width - 3 - oldShift, Height - 7);
				}
				else if (this.RightMark.Style.Alignment == MarkAlignment.Strip)
				{
					e.Graphics.DrawLine(pen, Width - 3 - oldShift, 2, Width - 3 - oldShift, this.Height - 3);
					e.Graphics.DrawLine(pen, Width - 4 - oldShift, 2, Width - 4 - oldShift, this.Height - 3);
				}

				pen.Dispose();
				pen = null;			
			}

			e.Graphics.SmoothingMode = oldMode;
		}
				
		/// <summary>
		/// Profides painting of the control border
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnPaintBorder(PaintEventArgs e)
		{
			if (RuntimeEngine.EvalEnd)
				return;

			int left = 0;
			int top = 0;
			int width = this.Width;
			int height = this.Height;

			// get the border color
			Color color = this.Style.BorderColor;
			// A FormManagerStyle overrides the control's own colors unless ControlHighlight is
			// set, in which case the own Style is used.
			if (this.FormManagerStyle != null && !m_ControlHighlight)
				color = this.FormManagerStyle.BorderColor;
			
			// Only Classic and Vista draw a border, and only for the Solid, Double and Dot styles.
			// The rectangle is width - 1 wide because DrawRectangle covers width + 1 pixels.
			if (Style.Theme == Theme.Classic)
			{
				// classic border style
				if (Style.BorderStyle == ObriRex.EntrySet.BorderStyle.Solid)
				{
					Pen pen = new Pen(color);
					e.Graphics.DrawRectangle(pen, left, top, width-1, height-1);
					pen.Dispose();
				}
				else if (Style.BorderStyle == ObriRex.EntrySet.BorderStyle.Double)
				{
					Pen pen = new Pen(color);
					e.Graphics.DrawRectangle(pen, left, top, width-1, height-1);
					e.Graphics.DrawRectangle(pen, left+1, top+1, width-3, height-3);
					pen.Dispose();
				}
				else if (Style.BorderStyle == ObriRex.EntrySet.BorderStyle.Dot)
				{
					Pen pen = new Pen(color);
					pen.DashStyle = DashStyle.Dot;
					e.Graphics.DrawRectangle(pen, left, top, width-1, height-1);
					pen.Dispose();
				}
			}
			else if (Style.Theme == Theme.Vista)
			{
				// The Vista outline trims 2 px at each corner, matching the region set in
				// RecalcLayout.
				GraphicsPath path = new GraphicsPath();
				path.StartFigure();
				path.AddLine(left + 2, top, left + width-2, top);
				path.AddLine(left + width - 1 , top + 2, left + width - 1, top + height - 3);
				path.AddLine(left + width - 3, top + height - 1 , left + 2, top + height - 1);
				path.AddLine(left , top + height - 3, left, top + 2);
				path.CloseFigure();

				if (Style.BorderStyle == ObriRex.EntrySet.BorderStyle.Solid)
				{
					Pen pen = new Pen(color);
					e.Graphics.DrawPath(pen, path);
					pen.Dispose();
				}
				else if (Style.BorderStyle == ObriRex.EntrySet.BorderStyle.Double)
				{
					Pen pen = new Pen(color);
					e.Graphics.DrawPath(pen, path);
					e.Graphics.DrawRectangle(pen, left+1, top+1, width-3, height-3);
					pen.Dispose();
				}
				else if (Style.BorderStyle == ObriRex.EntrySet.BorderStyle.Dot)
				{
					Pen pen = new Pen(color);
					pen.DashStyle = DashStyle.Dot;
					e.Graphics.DrawPath(pen, path);
					pen.Dispose();
				}
			}

		}

		/// <summary>
		/// Raises the <see cref="E:CreateControl"/> event.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl ();	
			RecalcLayout();
		}

		/// <summary>
		/// Height is always forced to the style font height plus 7, overriding any height set from
		/// outside. Example: font height 13 gives Height 20 and a button 14 x 16 placed at Width -
		/// 16, leaving a 2 px right margin.
		/// </summary>
		private void RecalcLayout()
		{
			this.Font = this.Style.Font;
			// Font is copied from Style.Font because the control's own Font is hidden from the
			// designer and never serialized.
			this.Height = this.Style.Font.Height + 7;

			m_Button.Location = new Point(this.Width - 16, 2);
			m_Button.Width = 14;
			m_Button.Height = this.Height - 4;

			// Anchored right so the button follows the right edge when the control is resized
			// between layouts.
			m_Button.Anchor = AnchorStyles.Top|AnchorStyles.Right;

			// Classic keeps a full rectangular region. The existing region is disposed before it
			// is replaced.
			if (Style.Theme == Theme.Classic)
			{
				Region region = new Region(new Rectangle(0, 0, this.Width, this.Height));
				if (this.Region != null)
					this.Region.Dispose();
				this.Region = region;
			}
			else if (Style.Theme == Theme.Vista)
			{
				GraphicsPath path = new GraphicsPath();
				path.StartFigure();

				int left = 0;
				int top = 0;

				int height = this.Height;
				int width = this.Width;

				// The Vista region cuts 2 px off each corner. It uses width and height rather than
				// width - 1, so the border path drawn in OnPaintBorder falls inside it.
				path.AddLine(left + 2, top, left + width-2, top);
				path.AddLine(left + width , top + 2, left + width, top + height - 3);
				path.AddLine(left + width - 3, top + height , left + 2, top + height );
				path.AddLine(left , top + height - 3, left, top + 2);
				path.CloseFigure();

				if (this.Region != null)
					this.Region.Dispose();
				this.Region = new Region(path);

				// Pixels at the button's right-hand corners are cut from its region so the button
				// does not cover the cut corners of the Vista outline.
				Rectangle rect = new Rectangle(0, 0, m_Button.Width, m_Button.Height);
				Region newRegion = new Region(rect);
				newRegion.Exclude(new Rectangle(m_Button.Width, 0, 1, 1));
				
				newRegion.Exclude(new Rectangle(m_Button.Width-1, 0, 1, 1));
				newRegion.Exclude(new Rectangle(m_Button.Width, 1, 1, 1));

				newRegion.Exclude(new Rectangle(m_Button.Width, m_Button.Height, 0, 1));

				newRegion.Exclude(new Rectangle(m_Button.Width-1, m_Button.Height-1, 1, 1));
                newRegion.Exclude(new Rectangle(m_Button.Width, m_Button.Height-2, 1, 1));				

				m_Button.Region = newRegion;
			}
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.KeyDown"/> event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.Windows.Forms.KeyEventArgs"></see> that contains the event data.</param>		
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown (e);

			// Alt+Down opens the popup through the same path as a left click on the button.
			if (e.Alt == true && e.KeyCode == Keys.Down)
				DropDown_MouseDown(this, new MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 0, 0, 0));
		}

		/// <summary>
		/// The chosen color is read from the editor before the popup closes. Hiding first means
		/// ValueChanged handlers run with the popup already gone.
		/// </summary>
		private void m_ColorCtrl_OKClick(object sender, EventArgs e)
		{
			Color oldVal = m_ColorCtrl.Value;

			m_DropDownControl.Hide();	

			// Value raises ValueChanged only on a change anyway. The check also avoids a needless
			// repaint.
			if (Value != oldVal)
				Value = oldVal;
		}

		/// <summary>
		/// Cancel only closes the popup. The editor keeps the discarded color until the next
		/// opening reloads it from Value.
		/// </summary>
		private void m_ColorCtrl_CancelClick(object sender, EventArgs e)
		{
			m_DropDownControl.Hide();	
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.Resize"/> event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.EventArgs"></see> that contains the event data.</param>		
		protected override void OnResize(EventArgs e)
		{
			// After resizing, the button is laid out and raised above the painted surface, and the
			// attached label is moved to match.
			base.OnResize (e);
			this.RecalcLayout();
			this.m_Button.Invalidate();
			this.m_Button.BringToFront();

			this.UpdateLabelControl();
		}

		private void m_Button_MouseLeave(object sender, EventArgs e)
		{			
		
		}

		private void DropDown_MouseUp(object sender, MouseEventArgs e)
		{
			
		}

		private void DropDown_MouseDown(object sender, MouseEventArgs e)
		{
			if (m_ReadOnly)
				return;

			m_Button.DropDown = true;
			
			this.PerformDropDown();
		}

		/// <summary>
		/// Toggles the popup. A second request while it is shown only hides it. Otherwise a new
		/// container is built for every opening, and the one color editor is moved into it.
		/// </summary>
		private void PerformDropDown()
		{
			// See if the control with list is already displayed
			if (m_DropDownControl.Shown)
			{
				// If so, hide it
				m_DropDownControl.Hide();
				m_DropDownControl.Visible = false;
				return;
			}

			// Remove the hidden handler
			m_DropDownControl.Hidden -= new EventHandler(m_DropDownControl_Hidden);

			// Create a new top level container to hold the control
			// that has the dropdown list. Add an event handler that
			// will fire when the container is hidden
			DropDownPopupContainer oldDropDownControl = m_DropDownControl;
			m_DropDownControl = new DropDownPopupContainer();
			m_DropDownControl.Hidden += new EventHandler(m_DropDownControl_Hidden);

			// Set the background color of the container
			m_DropDownControl.BackColor = Color.WhiteSmoke;

			m_ColorCtrl.Left = 1;
			m_ColorCtrl.Top = 1;			
			m_ColorCtrl.Visible = true;
			m_ColorCtrl.Value = this.Value;
			// Size the container to the size of the dropdown control
			m_DropDownControl.Size = new Size(m_ColorCtrl.Size.Width + 2, m_ColorCtrl.Size.Height + 2);			

			// Raised before the popup is positioned and shown. A handler may change Value; the
			// line after ShowUp picks that up.
			if (DropDown != null)
				DropDown(this, EventArgs.Empty);			
			
			// Set the parent of the control with the dropdown list to
			// be the new container control
			m_ColorCtrl.Parent = m_DropDownControl;
			oldDropDownControl.Dispose();

			// Parent must be set here, because the popup position is computed from the control's
			// top-left corner in screen coordinates.
			Point loc = this.Parent.PointToScreen(this.Location);

			// Determine how much room, if any the control has below its top and left edges
			Rectangle r = System.Windows.Forms.SystemInformation.VirtualScreen;
			int maxHeight = r.Height;
			int maxWidth = System.Windows.Forms.SystemInformation.VirtualScreen.Width;

			int mod = 0;

			// The popup opens 1 px below the control. Example: loc.Y 700, Height 20, popup 200
			// high, screen height 768 gives y = 721. Since 721 + 200 > 768, it flips above the
			// control to 700 - 200 - 1 = 499.
			int y = loc.Y + Height + 1 + mod;
			int x = loc.X;

			// if it goes beyond the bottom of the screen
			if (y + m_DropDownControl.Height > maxHeight)
			{
				// show it upper
				y = loc.Y - m_DropDownControl.Height - 1 + mod;
			}

			// Horizontally the popup is only pulled left, so that its right edge lands 1 px inside
			// the virtual screen width.
			if (x + m_DropDownControl.Width > maxWidth)
			{
				// show left
				x = maxWidth - m_DropDownControl.Width - 1;
			}

			// Show the container at the right location
			m_DropDownControl.ShowUp(null, new Point(x, y), true);			

			// The editor value is loaded again after showing, because DropDown handlers run after
			// the first load and may have changed Value.
			m_ColorCtrl.Value = this.Value; 
			m_DropDownControl.Refresh();
		}

		private void OnDropDownControl_PopupClose(object sender, EventArgs e)
		{
			
		}

		private void OnTextBoxMouseDown(object sender, MouseEventArgs e)
		{
			OnMouseDown(e);
		}

		private void OnTextBoxMouseEnter(object sender, EventArgs e)
		{
			if (m_MouseEnter == true)
				return;

			m_MouseEnter = true;
			base.OnMouseEnter(EventArgs.Empty);
		}

		/// <summary>
		/// Processes a command key.
		/// </summary>
		/// <param name="msg">A <see cref="T:System.Windows.Forms.Message"></see>, passed by reference, that represents the Win32 message to process.</param>
		/// <param name="keyData">One of the <see cref="T:System.Windows.Forms.Keys"></see> values that represents the key to process.</param>
		/// <returns>
		/// true if the character was processed by the control; otherwise, false.
		/// </returns>
		[SecurityPermission(SecurityAction.Demand, Flags=SecurityPermissionFlag.UnmanagedCode)]
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Shift+Tab moves focus to the previous control and is consumed here.
			if (keyData == (Keys.Tab | Keys.Shift))
			{
				// safe processing of reverse tab
				FindForm().SelectNextControl(this, false, true, true, true);
				return true;
			}
			// Delete resets the color to white but is still passed on to the base handling.
			if (keyData == Keys.Delete && !m_ReadOnly)
			{
				this.ResetValue();
			}
			return base.ProcessCmdKey (ref msg, keyData);
		}

		private void OnTextBoxKeyPress(object sender, KeyPressEventArgs e)
		{
			OnKeyPress(e);
		}

		private void OnTextBoxKeyUp(object sender, KeyEventArgs e)
		{
			OnKeyUp(e);
		}

		/// <summary>
		/// Occurs when [left mark mouse enter].
		/// </summary>
		[Category("Left Mark")]
		public event global::System.ComponentModel.CancelEventHandler LeftMarkMouseEnter;

		/// <summary>
		/// Raises the <see cref="E:LeftMarkMouseEnter"/> event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.EventArgs"></see> that contains the event data.</param>		
		protected virtual void OnLeftMarkMouseEnter(global::System.ComponentModel.CancelEventArgs e)
		{		
			// Without tooltip text, no enter event is raised and nothing is shown. An already
			// visible tooltip is not duplicated, and a handler can cancel before a new window is
			// created.
			if (this.LeftMark.Tooltip == string.Empty || this.LeftMark.Tooltip == null)
				return;

			if (m_TooltipWndLeft != null && m_TooltipWndLeft.Visible == true)
				return;

			if (this.LeftMarkMouseEnter != null)
				this.LeftMarkMouseEnter(this, e);
			if (e.Cancel)
				return;

			m_TooltipWndLeft = new TooltipWnd();

			// UpperCorner shows above the control, Strip at the mouse height and LowerCorner 2 px
			// below. Each tooltip stays up for 5000 ms.
			if (this.LeftMark.Style.Alignment == MarkAlignment.UpperCorner)
			{		
				Point loc = this.Parent.PointToScreen(this.Location);
				m_TooltipWndLeft.Show(loc.X, loc.Y - this.Style.Font.Height - 8, this.LeftMark.Style.TooltipForeColor, 
					this.LeftMark.Style.TooltipBackColor, this.LeftMark.Style.TooltipBorderColor, this.Style.Font, 
					this.LeftMark.Tooltip, 5000);
			}
			else if (this.LeftMark.Style.Alignment == MarkAlignment.Strip)
			{				
				Point loc = PointToScreen(m_MousePos);
				Point parLoc = this.Parent.PointToScreen(this.Location);

				m_TooltipWndLeft.Show(parLoc.X, loc.Y - this.Style.Font.Height - 12, this.LeftMark.Style.TooltipForeColor, 
					this.LeftMark.Style.TooltipBackColor, this.LeftMark.Style.TooltipBorderColor, this.Style.Font, 
					this.LeftMark.Tooltip, 5000);
			}
			else if (this.LeftMark.Style.Alignment == MarkAlignment.LowerCorner)
			{				
				Point loc = this.Parent.PointToScreen(this.Location);
				m_TooltipWndLeft.Show(loc.X, loc.Y + this.Height + 2, this.LeftMark.Style.TooltipForeColor, 
					this.LeftMark.Style.TooltipBackColor, this.LeftMark.Style.TooltipBorderColor, this.Style.Font, 
					this.LeftMark.Tooltip, 5000);
			}
		}

		/// <summary>
		/// Occurs when left mark mouse moves.
		/// </summary>
		[Category("Left Mark")]
		public event MouseEventHandler LeftMarkMouseMove;

		/// <summary>
		/// Raises the <see cref="E:LeftMarkMouseMove"/> event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.EventArgs"></see> that contains the event data.</param>		
		protected virtual void OnLeftMarkMouseMove(MouseEventArgs e)
		{		
			if (this.LeftMarkMouseMove != null)
				LeftMarkMouseMove(this, e);
		}

		/// <summary>
		/// Occurs when left mark mouse leaves the control
		/// </summary>
		[Category("Left Mark")]
		public event EventHandler LeftMarkMouseLeave;

		/// <summary>
		/// Raises the <see cref="E:LeftMarkMouseLeave"/> event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.EventArgs"></see> that contains the event data.</param>		
		protected virtual void OnLeftMarkMouseLeave(EventArgs e)
		{
			
			if (this.LeftMarkMouseLeave != null)
				this.LeftMarkMouseLeave(this, e);
		}

		/// <summary>
		/// Occurs when right mark mouse enters the control
		/// </summary>
		[Category("Right Mark")]
		public event global::System.ComponentModel.CancelEventHandler RightMarkMouseEnter;

		/// <summary>
		/// Raises the <see cref="E:RightMarkMouseEnter"/> event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.EventArgs"></see> that contains the event data.</param>		
		protected virtual void OnRightMarkMouseEnter(System.ComponentModel.CancelEventArgs e)
		{		
			if (this.RightMark.Tooltip == string.Empty || this.RightMark.Tooltip == null)
				return;

			if (m_TooltipWndRight != null && m_TooltipWndRight.Visible == true)
				return;

			if (this.RightMarkMouseEnter != null)
				this.RightMarkMouseEnter(this, e);
			if (e.Cancel)
				return;

			m_TooltipWndRight = new TooltipWnd();

			// Right-mark tooltips start at the control's right edge (loc.X + Width).
			if (RightMark.Style.Alignment == MarkAlignment.UpperCorner)
			{			
				Point loc = this.Parent.PointToScreen(this.Location);
				m_TooltipWndRight.Show(loc.X + Width, loc.Y - this.Style.Font.Height - 8, this.RightMark.Style.TooltipForeColor, 
					this.RightMark.Style.TooltipBackColor, this.RightMark.Style.TooltipBorderColor, this.Style.Font, 
					this.RightMark.Tooltip, 5000);
			}
			else if (this.RightMark.Style.Alignment == MarkAlignment.Strip)
			{			
				Point loc = PointToScreen(m_MousePos);				
				Point parLoc = this.Parent.PointToScreen(this.Location);

				m_TooltipWndRight.Show(parLoc.X + Width, loc.Y - this.Style.Font.Height - 12, this.RightMark.Style.TooltipForeColor, 
					this.RightMark.Style.TooltipBackColor, this.RightMark.Style.TooltipBorderColor, this.Style.Font, 
					this.RightMark.Tooltip, 5000);
			}
			else if (this.RightMark.Style.Alignment == MarkAlignment.LowerCorner)
			{			
				Point loc = this.Parent.PointToScreen(this.Location);
				m_TooltipWndRight.Show(loc.X + Width, loc.Y + this.Height + 2, this.RightMark.Style.TooltipForeColor, 
					this.RightMark.Style.TooltipBackColor, this.RightMark.Style.TooltipBorderColor, this.Style.Font, 
					this.RightMark.Tooltip, 5000);
			}
		}

		/// <summary>
		/// Occurs when mouse moves over the control right mark.
		/// </summary>
		[Category("Right Mark")]
		public event MouseEventHandler RightMarkMouseMove;

		/// <summary>
		/// Raises the <see cref="E:RightMarkMouseMove"/> event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.EventArgs"></see> that contains the event data.</param>		
		protected virtual void OnRightMarkMouseMove(MouseEventArgs e)
		{		
			if (this.RightMarkMouseMove != null)
				RightMarkMouseMove(this, e);
		}

		/// <summary>
		/// Occurs when right mark mouse leaves the control
		/// </summary>
		[Category("Right Mark")]
		public event EventHandler RightMarkMouseLeave;

		/// <summary>
		/// Raises the <see cref="E:RightMarkMouseLeave"/> event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.EventArgs"></see> that contains the event data.</param>		
		protected virtual void OnRightMarkMouseLeave(EventArgs e)
		{			
			if (this.RightMarkMouseLeave != null)
				this.RightMarkMouseLeave(this, e);
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.MouseMove"/> event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.Windows.Forms.MouseEventArgs"></see> that contains the event data.</param>		
		protected override void OnMouseMove(MouseEventArgs e)
		{
			// The mouse position is kept for placing Strip-mark tooltips.
			m_MousePos = new Point(e.X, e.Y);
			m_MouseHover = true;

			if (!LeftMark.Visible && !RightMark.Visible)
				return;

			if (LeftMark.Visible) 
			{
				Rectangle leftMarkRect = new Rectangle();
				// Left hot zone: 6 px wide, full height. Right hot zone: 8 px just left of the
				// button. Enter fires only on the outside-to-inside transition, Move on every move
				// inside, and Leave on exit.
				leftMarkRect = new Rectangle(0, 0, 6, this.Height);
				if (leftMarkRect.Contains(m_MousePos))
				{
					if (!m_LeftMarkMouseOver)
						OnLeftMarkMouseEnter(new global::System.ComponentModel.CancelEventArgs(false));
					OnLeftMarkMouseMove(e);
					m_LeftMarkMouseOver = true;
				}
				else
				{
					if (m_LeftMarkMouseOver)
					{
						OnLeftMarkMouseLeave(EventArgs.Empty);
					}
					m_LeftMarkMouseOver = false;
				}
			}

			if (RightMark.Visible) 
			{
				Rectangle rightMarkRect = new Rectangle();
				rightMarkRect = new Rectangle(m_Button.Left - 8, 0, 8, this.Height);
				if (rightMarkRect.Contains(m_MousePos))
				{
					if (!m_RightMarkMouseOver)
						OnRightMarkMouseEnter(new System.ComponentModel.CancelEventArgs(false));
					OnRightMarkMouseMove(e);
					m_RightMarkMouseOver = true;
				}
				else
				{
					if (m_RightMarkMouseOver)
					{
						OnRightMarkMouseLeave(EventArgs.Empty);
					}
					m_RightMarkMouseOver = false;
				}
			}

			base.OnMouseMove(e);
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.LocationChanged"/> event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.EventArgs"></see> that contains the event data.</param>		
		protected override void OnLocationChanged(EventArgs e)
		{
			base.OnLocationChanged (e);

			m_Button.BringToFront();	

			this.UpdateLabelControl();
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.MouseEnter"/> event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.EventArgs"></see> that contains the event data.</param>		
		protected override void OnMouseEnter(EventArgs e)
		{
			// The flag is raised before the base event so handlers already see the mouse as
			// inside.
			m_MouseEnter = true;
			base.OnMouseEnter (e);

			if (!m_ScreenTip.Active)
				return;

            // The timer is started once per hover. OnMouseMove also sets the flag, which keeps a
            // pending tip alive.
            if (m_MouseHover == true)
                return;

			m_MouseHover = true;

			// The hidden Control m_Tooltip serves only as this picker's key into the timing data.
			// The same object is locked here and in OnMouseLeave.
			TimingData tid = TimingManager.Instance.Data[m_Tooltip];
			lock (tid)
			{
				tid.InitTiming(new TimingEventHandler(this.OnTooltipProc), 
					1300, 1299);
			}
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.MouseLeave"/> event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.EventArgs"></see> that contains the event data.</param>		
		protected override void OnMouseLeave(EventArgs e)
		{
			m_MouseEnter = false;
			// Mark leave events are raised before the bounds check, so they fire even when the
			// cursor has only moved onto the button.
			if (m_LeftMarkMouseOver)
				OnLeftMarkMouseLeave(EventArgs.Empty);
			m_LeftMarkMouseOver = false;

			if (m_RightMarkMouseOver)
				OnRightMarkMouseLeave(EventArgs.Empty);
			m_RightMarkMouseOver = false;

			// The mouse can leave this control by moving onto its child drop-down button. Windows
			// then raises MouseLeave here although the cursor is still inside the bounds. In that
			// case the base event, the hover flag and the screen tip are left as they are.
			Point p = Cursor.Position;
			Rectangle r = new Rectangle(this.Parent.PointToScreen(this.Location), this.Size);
			if (r.Contains(p))
				return;

			base.OnMouseLeave (e);
			m_MouseHover = false;

			TimingData tid = TimingManager.Instance.Data[m_Tooltip];
			lock (tid)
			{
				// Ends the hover timing and hides a screen tip that is already showing.
				tid.FinishTiming(2001); 

				if (m_ToolTip != null)
				{
					if (m_ToolTip.ShownUp)
						m_ToolTip.HideUp();
				}
			}
		}

		/// <summary>
		/// Occurs when the drop down list is requested
		/// </summary>
		public event EventHandler DropDown;

		/// <summary>
		/// Any change in the style, marks or sticky label relays out, repaints the control and its
		/// button, and moves the label.
		/// </summary>
		private void OnInvalidateStyle(object sender, EventArgs e)
		{			
			this.RecalcLayout(); 

			this.Invalidate(true);
			m_Button.Invalidate();			

			this.Font = Style.Font;

			this.UpdateLabelControl();
		}

		private void m_DropDownControl_Hidden(object sender, EventArgs e)
		{
			// Runs whenever the popup hides, whether by OK, Cancel or a toggle, and returns the
			// button from its pressed look to normal.
			m_Button.DropDown = false;	
			m_Button.SetState(ControlState.Default, false);
		}

		/// <summary>
		/// Occurs when the value changes.
		/// </summary>
		public event EventHandler ValueChanged ;

		#endregion Private and protected methods

		#region Public properties

		/// <summary>
		/// Gets or sets the screen tip.
		/// </summary>
		/// <value></value>
		/// <returns>The screen tip.</returns>		
		[Category("Appearance")]
		[Description("Gets or sets the screen tip.")]
		public ScreenTip ScreenTip
		{
			get
			{
				return m_ScreenTip;
			}
			set
			{
				m_ScreenTip = value;
			}
		}

		/// <summary>
		/// Gets or sets the value progress.
		/// </summary>
		/// <value></value>
		/// <returns>The value progress.</returns>
		[DefaultValue(0)]
		[Description("Gets or sets the value progress.")]
		[Category("Data")]
		public int ValueProgress
		{
			get
			{
				return m_ValueProgress;
			}
			set
			{
				// Clamped to 0..100, so 150 is stored as 100 and -5 as 0. The value is a
				// percentage of the control width when painted.
				m_ValueProgress = value;

				if (m_ValueProgress < 0)
					m_ValueProgress = 0;
				if (m_ValueProgress > 100)
					m_ValueProgress = 100;

				this.Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets whether the date picker is readonly.
		/// </summary>
		/// <value>
		/// Whether the date picker is readonly.
		/// </value>
		[DefaultValue(false)]
		[Description("Gets or sets whether the date picker is readonly.")]
		[Category("Behavior")]
		public bool ReadOnly
		{
			get
			{
				return m_ReadOnly;
			}
			set
			{
				m_ReadOnly = value;
			}
		}		

		/// <summary>
		/// Gets or sets the value of the control.
		/// </summary>
		/// <value></value>
		/// <returns>The value of the control.</returns>		
		[Category("Data")]
		[Description("Gets or sets the value of the control.")]
		public Color Value
		{ 
			get { 
				return m_Value;
			}
			// The control always repaints. ValueChanged fires only when the new color differs by
			// Color equality, which also compares the name state: assigning Color.FromArgb(255,
			// 255, 255) over Color.White raises the event.
			set { 
				Color old = m_Value;
				m_Value = value;
				this.Invalidate();

				if (old != value && ValueChanged != null)
					this.ValueChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// Paired with Value for the designer's Reset command. It is also used by the Delete key;
		/// white matches the initial value.
		/// </summary>
		private void ResetValue()
		{
			this.Value = Color.White;
		}

		/// <summary>
		/// Gets or sets the control label.
		/// </summary>
		/// <value>
		/// Control label.
		/// </value>
		[Category("Appearance")]
		[Description("Gets or sets the control label.")]		
		public StickyLabel StickyLabel
		{
			get
			{
				return m_StickyLabel;
			}
			set
			{
				// Handlers move from the old label settings object to the new one, so only the
				// current one drives layout.
				if (m_StickyLabel != null)
				{						
					m_StickyLabel.Invalidate -= new EventHandler(OnInvalidateStyle);
					m_StickyLabel.LabelControlSet -= new EventHandler(this.OnLabelControlSet);					
				}

				m_StickyLabel = value;

				if (m_StickyLabel != null)
				{										
					m_StickyLabel.Invalidate += new EventHandler(OnInvalidateStyle);					
					m_StickyLabel.LabelControlSet += new EventHandler(this.OnLabelControlSet);					
				}
			}
		}

		/// <summary>
		/// Clears sticky handlers.
		/// </summary>
		public void ClearStickyHandlers()
		{
			if (m_StickyLabel != null)
			{
				m_StickyLabel.Invalidate -= new EventHandler(OnInvalidateStyle);
				m_StickyLabel.LabelControlSet -= new EventHandler(this.OnLabelControlSet);
				
				if (m_StickyLabel.LabelControl != null)
				{
					this.StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
					this.StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
					this.StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
					this.StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
				}
			}
		}

		/// <summary>
		/// A label control can stick to only one holder. The previous holder's link is cleared
		/// first, then the label is registered for this picker. Removing before adding keeps
		/// exactly one subscription per event.
		/// </summary>
		private void OnLabelControlSet(object sender, EventArgs e)
		{
			Control holder = StickyLabelManager.Instance.GetHolder(((StickyLabel)sender).LabelControl);
			if (holder != null)
			{
				if (holder is EditBox)
					((EditBox)holder).StickyLabel.LabelControl = null;
				else if (holder is ComboBox)
					((ComboBox)holder).StickyLabel.LabelControl = null;
				else if (holder is RichEditBox)
					((RichEditBox)holder).StickyLabel.LabelControl = null;
				else if (holder is RichComboBox)
					((RichComboBox)holder).StickyLabel.LabelControl = null;
				else if (holder is ColorPicker)
					((ColorPicker)holder).StickyLabel.LabelControl = null;
			}

			StickyLabelManager.Instance.AddLabel(((StickyLabel)sender).LabelControl, this); 
			
			this.StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
			this.StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
			this.StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
			this.StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
					
			this.StickyLabel.LabelControl.SizeChanged += m_EventSizeChanged;
			this.StickyLabel.LabelControl.LocationChanged += m_EventLocationChanged;
			this.StickyLabel.LabelControl.ParentChanged += m_EventParentChanged;
			this.StickyLabel.LabelControl.TextChanged += m_EventTextChanged;
		}

		/// <summary>
		/// Updates the label control.
		/// </summary>
		public void UpdateLabelControl()
		{
			if (m_CanUpdateLabelControl == false)
				return;

			try
			{
				// Nothing is done before EndInit has run or while no label control is attached.
				if (this.StickyLabel == null || this.StickyLabel.LabelControl == null || m_Initialized == false)
					return;

				m_CanUpdateLabelControl = false;			

				// The label's size, location and parent handlers are detached while the label is
				// resized and moved, so its own change events do not call back in here. They are
				// attached again near the end.
				this.StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
				this.StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
				this.StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
			
			
				int CaptionSize = 0;
				int diffHeight = 0;
				int borderPad = 0;
				// With a border, the label extends 2 px beyond the picker on each side it
				// surrounds.
				if (this.StickyLabel.Border)
					borderPad = 2;

				// AutoSize is turned off so this method alone sizes the label. MiddleCenter is
				// drawn as MiddleLeft, so the caption stays to the left of the picker.
				if (this.StickyLabel.LabelControl is Label)
				{
					Label label = (Label)this.StickyLabel.LabelControl;
					label.AutoSize = false;
					label.SetTextAlign(this.StickyLabel.Alignment);
					if (this.StickyLabel.Alignment == ContentAlignment.MiddleCenter)
						label.SetTextAlign(ContentAlignment.MiddleLeft);

					Graphics graphics = Graphics.FromHwnd(label.Handle);

					SizeF size = graphics.MeasureString(label.Text, label.Style.Font);

					Region region;
					Point reg = DrawUtils.MeasureDisplayString(graphics, label.Text, label.Style.Font, (int)(size.Width) + 20, (int)(size.Height) + 20, out region);

					// The caption band is the measured text width plus 2 px. diffHeight is the
					// text height plus 1 px, used when the caption sits above or below.
					CaptionSize = reg.X + 2; 
					diffHeight = (int)size.Height + 1;

					graphics.Dispose();
				}
				else if (this.StickyLabel.LabelControl is RichLabel)
				{
					RichLabel label = (RichLabel)this.StickyLabel.LabelControl;

					if (this.StickyLabel.Alignment == ContentAlignment.BottomCenter)
					{
						label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
						label.Style.SetParagraphAlignment(ParagraphAlignment.Center);
					}
					else if (this.StickyLabel.Alignment == ContentAlignment.BottomLeft)
					{
						label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
						label.Style.SetParagraphAlignment(ParagraphAlignment.Left);
					}				
					else if (this.StickyLabel.Alignment == ContentAlignment.BottomRight)
					{
						label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
						label.Style.SetParagraphAlignment(ParagraphAlignment.Right);
					}
					else if (this.StickyLabel.Alignment == ContentAlignment.MiddleCenter || this.StickyLabel.Alignment == ContentAlignment.MiddleLeft)
					{
						label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Center);
						label.Style.SetParagraphAlignment(ParagraphAlignment.Left);
					}				
					else if (this.StickyLabel.Alignment == ContentAlignment.MiddleRight)
					{
						label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Center);
						label.Style.SetParagraphAlignment(ParagraphAlignment.Right);
					}
					else if (this.StickyLabel.Alignment == ContentAlignment.TopCenter)
					{
						label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
						label.Style.SetParagraphAlignment(ParagraphAlignment.Center);
					}				
					else if (this.StickyLabel.Alignment == ContentAlignment.TopLeft)
					{
						label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
						label.Style.SetParagraphAlignment(ParagraphAlignment.Left);
					}				
					else if (this.StickyLabel.Alignment == ContentAlignment.TopRight)
					{
						label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
						label.Style.SetParagraphAlignment(ParagraphAlignment.Right);
					}				


					Graphics graphics = Graphics.FromHwnd(label.Handle);

					SizeF size = graphics.MeasureString(label.TextUnformatted, label.Style.Font);
					
					Region region;
					Point reg = DrawUtils.MeasureDisplayString(graphics, label.TextUnformatted, label.Style.Font, (int)(size.Width) + 20, (int)(size.Height) + 20, out region);

					CaptionSize = reg.X + 2; 
					diffHeight = (int)size.Height + 1;

					graphics.Dispose();
				}

				// With AutoSize, the caption band comes from the measured text. Example
				// (MiddleLeft, border on): picker Left 100, Width 121, caption 40 gives label Left
				// 58 and Width 165, so its right edge is 2 px past the picker's.
				if (this.StickyLabel.AutoSize)
				{
					if (this.StickyLabel.Alignment == ContentAlignment.MiddleLeft || this.StickyLabel.Alignment == ContentAlignment.MiddleCenter)
					{
						this.StickyLabel.LabelControl.Left = Left - CaptionSize - 2;
						this.StickyLabel.LabelControl.Top = Top - borderPad;
						this.StickyLabel.LabelControl.Width = Width + CaptionSize + 2 * borderPad;
						this.StickyLabel.LabelControl.Height = Height + 2 * borderPad;
					}
					else if (this.StickyLabel.Alignment == ContentAlignment.MiddleRight)
					{
						this.StickyLabel.LabelControl.Left = Left - borderPad;
						this.StickyLabel.LabelControl.Top = Top - borderPad;
						this.StickyLabel.LabelControl.Width = Right - this.StickyLabel.LabelControl.Left + 2 + borderPad + CaptionSize;
						this.StickyLabel.LabelControl.Height = Height + 2 * borderPad;
					}
					else if (this.StickyLabel.Alignment == ContentAlignment.TopCenter ||
						this.StickyLabel.Alignment == ContentAlignment.TopLeft ||
						this.StickyLabel.Alignment == ContentAlignment.TopRight)
					{
						this.StickyLabel.LabelControl.Left = Left - borderPad;
						this.StickyLabel.LabelControl.Top = Top - 2 - diffHeight - 2;
						this.StickyLabel.LabelControl.Width = Width + 2 * borderPad;
						this.StickyLabel.LabelControl.Height = Height + 3 + 2*borderPad + diffHeight;				
					}
					else if (this.StickyLabel.Alignment == ContentAlignment.BottomCenter ||
						this.StickyLabel.Alignment == ContentAlignment.BottomLeft ||
						this.StickyLabel.Alignment == ContentAlignment.BottomRight)
					{
						this.StickyLabel.LabelControl.Left = Left - borderPad;
						this.StickyLabel.LabelControl.Top = Top - borderPad;
						this.StickyLabel.LabelControl.Width = Width + 2*borderPad;
						this.StickyLabel.LabelControl.Height = Height + 2 * borderPad + diffHeight;	
					}
				}
				else
				{
					if (this.StickyLabel.Alignment == ContentAlignment.MiddleLeft || this.StickyLabel.Alignment == ContentAlignment.MiddleCenter)
					{
						this.StickyLabel.LabelControl.Width = this.StickyLabel.Size + Width + 2*borderPad;
						this.StickyLabel.LabelControl.Left = Left - borderPad - this.StickyLabel.Size;		
						this.StickyLabel.LabelControl.Top = Top - borderPad;
						this.StickyLabel.LabelControl.Height = Height + 2*borderPad;
					
						if (this.StickyLabel.LabelControl is Label)
						{
							if (((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Vista ||
								((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Rounded)
								this.StickyLabel.LabelControl.Height += 1;
						}
						else if (this.StickyLabel.LabelControl is RichLabel)
						{
							if (((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Vista ||
								((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Rounded)
								this.StickyLabel.LabelControl.Height += 1;
						}
					}
					else if (this.StickyLabel.Alignment == ContentAlignment.MiddleRight)
					{
						this.StickyLabel.LabelControl.Left = Left - borderPad;
						this.StickyLabel.LabelControl.Top = Top - borderPad;
						this.StickyLabel.LabelControl.Width = Width + this.StickyLabel.Size + 2*borderPad;
						this.StickyLabel.LabelControl.Height = Height + 2*borderPad;

						if (this.StickyLabel.LabelControl is Label)
						{
							if (((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Vista ||
								((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Rounded)
								this.StickyLabel.LabelControl.Height += 1;
						}
						else if (this.StickyLabel.LabelControl is RichLabel)
						{
							if (((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Vista ||
								((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Rounded)
								this.StickyLabel.LabelControl.Height += 1;
						}
					}
					else if (this.StickyLabel.Alignment == ContentAlignment.TopCenter ||
						this.StickyLabel.Alignment == ContentAlignment.TopLeft ||
						this.StickyLabel.Alignment == ContentAlignment.TopRight)
					{
						this.StickyLabel.LabelControl.Left = Left - borderPad;
						this.StickyLabel.LabelControl.Height = this.StickyLabel.Size + Height + 2*borderPad;
						this.StickyLabel.LabelControl.Top = Top - borderPad - this.StickyLabel.Size;		
						this.StickyLabel.LabelControl.Width = Width + 2*borderPad;

						if (this.StickyLabel.LabelControl is Label)
						{
							if (((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Chamfered ||
								((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Classic)
								this.StickyLabel.LabelControl.Width -= 1;
						}
						else if (this.StickyLabel.LabelControl is RichLabel)
						{
							if (((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Chamfered ||
								((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Classic)
								this.StickyLabel.LabelControl.Height -= 1;
						}
					}
					else if (this.StickyLabel.Alignment == ContentAlignment.BottomCenter ||
						this.StickyLabel.Alignment == ContentAlignment.BottomLeft ||
						this.StickyLabel.Alignment == ContentAlignment.BottomRight)
					{
						this.StickyLabel.LabelControl.Left = Left - borderPad;
						this.StickyLabel.LabelControl.Height = this.StickyLabel.Size + Height + 2*borderPad;
						this.StickyLabel.LabelControl.Top = Top - borderPad + 1;		
						this.StickyLabel.LabelControl.Width = Width + 2*borderPad;

						if (this.StickyLabel.LabelControl is Label)
						{
							if (((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Chamfered ||
								((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Classic)
								this.StickyLabel.LabelControl.Width -= 1;
						}
						else if (this.StickyLabel.LabelControl is RichLabel)
						{
							if (((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Chamfered ||
								((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Classic)
								this.StickyLabel.LabelControl.Height -= 1;
						}
					}
				}

				// The label is moved into the picker's parent, and the picker is brought to front
				// so the label it sits inside does not cover it.
				if (this.Parent != null)
					this.StickyLabel.LabelControl.Parent = this.Parent;

				this.BringToFront();

				this.StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
				this.StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
				this.StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
				this.StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
				
				this.StickyLabel.LabelControl.SizeChanged += m_EventSizeChanged;
				this.StickyLabel.LabelControl.LocationChanged += m_EventLocationChanged;
				this.StickyLabel.LabelControl.ParentChanged += m_EventParentChanged;
				this.StickyLabel.LabelControl.TextChanged += m_EventTextChanged;

				m_CanUpdateLabelControl = true;
			}
			catch
			{
				// Any failure while laying out the label detaches it from the picker instead of
				// leaving it half-positioned.
				if (this.StickyLabel != null)
					this.StickyLabel.LabelControl = null;
			}
			finally
			{
				// Reset in finally as well, so an exception partway through cannot leave the guard
				// stuck at false and block every later label update.
				m_CanUpdateLabelControl = true;
			}			
		}

		private void LabelControl_SizeChanged(object sender, EventArgs e)
		{
			
		}

		/// <summary>
		/// A text change alters the measured caption size, so the label is laid out again.
		/// </summary>
		private void LabelControl_TextChanged(object sender, EventArgs e)
		{
			this.UpdateLabelControl();
		}

		/// <summary>
		/// The picker follows the label into its new parent. A null parent means the label was
		/// removed, so the picker stays where it is.
		/// </summary>
		private void LabelControl_ParentChanged(object sender, EventArgs e)
		{
			if (((System.Windows.Forms.Control)sender).Parent == null)
				return;

			this.Parent = ((System.Windows.Forms.Control)sender).Parent;

			LabelControl_LocationChanged(sender, e);
		}

		/// <summary>
		/// This is the inverse of UpdateLabelControl: it places the picker inside the label's
		/// bounds. Example (MiddleLeft, border on): label Left 58, Width 165, picker Width 121
		/// gives picker Left 58 + 165 - 2 - 121 = 100.
		/// </summary>
		private void LabelControl_LocationChanged(object sender, EventArgs e)
		{	
			Point loc = ((System.Windows.Forms.Control)sender).Location;
			Size size = ((System.Windows.Forms.Control)sender).Size;

			if (this.StickyLabel.LabelControl == null)
				return;

			if (m_CanUpdateLabelControl == false)
				return;

			// Set before moving the picker, so its OnLocationChanged does not push the label back
			// while the label is the one being moved.
			m_CanUpdateLabelControl = false;

			int borderPad = 0;
			if (this.StickyLabel.Border)
				borderPad = 2;

			if (this.StickyLabel.Alignment == ContentAlignment.MiddleLeft || this.StickyLabel.Alignment == ContentAlignment.MiddleCenter)
			{
				this.Left = loc.X + size.Width - borderPad - this.Width;				
				this.Top = loc.Y + borderPad;
			}
			else if (this.StickyLabel.Alignment == ContentAlignment.MiddleRight)
			{
				this.Left = loc.X + borderPad;				
				this.Top = loc.Y + borderPad;
			}
			else if (this.StickyLabel.Alignment == ContentAlignment.TopCenter ||
				this.StickyLabel.Alignment == ContentAlignment.TopLeft ||
				this.StickyLabel.Alignment == ContentAlignment.TopRight)
			{
				this.Left = loc.X + borderPad;				
				this.Top = loc.Y + size.Height - 2*borderPad - this.Height + 1;								
			}
			else if (this.StickyLabel.Alignment == ContentAlignment.BottomCenter ||
				this.StickyLabel.Alignment == ContentAlignment.BottomLeft ||
				this.StickyLabel.Alignment == ContentAlignment.BottomRight)
			{
				this.Left = loc.X + borderPad;				
				this.Top = loc.Y + borderPad;								
			}

			this.BringToFront();
			
			m_CanUpdateLabelControl = true;
		}
		#endregion Public properties

		#region Public properties overridden
		/// <summary>
		/// Gets the text representation of the selected color.
		/// </summary>		
		[Browsable(false)]
		public new string Text
		{
			// Known, named and system colors show their name. Any other color shows its
			// components, e.g. FromArgb(10, 20, 30) gives "10; 20; 30"; alpha is not shown. This
			// hides Control.Text, and painting reads this property.
			get {
				if (Value.IsKnownColor || Value.IsNamedColor || Value.IsSystemColor)
					return Value.Name;
				else
					return Value.R.ToString() + "; " + Value.G.ToString() + "; " + Value.B.ToString();
			}
		}

		/// <summary>
		/// Gets or sets the style of the control.
		/// </summary>
		/// <value></value>
		/// <returns>The style of the control.</returns>		
		[Category("Appearance")]
		[Description("Gets or sets the style of the control.")]
		public ColorPickerStyle Style
		{
			get
			{
				return m_Style;
			}
			set
			{
				if (m_Style != null)
					m_Style.Invalidate -= new EventHandler(OnInvalidateStyle);
				m_Style = value;
				if (m_Style != null)
					m_Style.Invalidate += new EventHandler(OnInvalidateStyle);
			}
		}

		/// <summary>
		/// Gets or sets the left mark object for the control.
		/// </summary>
		/// <value>The left mark.</value>
		[Description("Gets or sets the left mark object for the control.")]
		[Category("Appearance")]
		public Mark LeftMark
		{
			get
			{
				return m_LeftMark;
			}
			set
			{
				if (m_LeftMark != null)
					m_LeftMark.Invalidate -= new EventHandler(OnInvalidateStyle);
				m_LeftMark = value;
				if (m_LeftMark != null)
					m_LeftMark.Invalidate += new EventHandler(OnInvalidateStyle);
			}
		}

		/// <summary>
		/// Gets or sets the right mark object for the control.
		/// </summary>
		/// <value>The right mark.</value>
		[Category("Appearance")]
		[Description("Gets or sets the right mark object for the control.")]
		public Mark RightMark
		{
			get
			{
				return m_RightMark;
			}
			set
			{
				if (m_RightMark != null)
					m_RightMark.Invalidate -= new EventHandler(OnInvalidateStyle);
				m_RightMark = value;
				if (m_RightMark != null)
					m_RightMark.Invalidate += new EventHandler(OnInvalidateStyle);
			}
		}

		/// <summary>
		/// Gets or sets the background color for the control.
		/// </summary>
		/// <value></value>
		/// <returns>A <see cref="T:System.Drawing.Color"></see> that represents the background color of the control.
		/// The default is the value of the <see cref="P:System.Windows.Forms.Control.DefaultBackColor"></see> property.</returns>
		/// <exception cref="T:System.Drawing.ArgumentInfo.ArgumentOutOfRangeException">
		/// The assigned value is fully transparent and <see cref="P:System.Windows.Forms.Control.BackColor"></see> 
		/// is not set to a value of true in the SetStyle method.
		/// </exception>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override Color BackColor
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

		/// <summary>
		/// Returning false keeps the designer from writing these hidden appearance properties. They
		/// come from Style instead.
		/// </summary>
		private bool ShouldSerializeBackColor()
		{	
			return false;
		}

		/// <summary>
		/// Gets or sets the background image displayed in the control.
		/// </summary>
		/// <value></value>
		/// <returns>
		/// An <see cref="T:System.Drawing.Image"></see> that represents the image to display in the background of the control.
		/// </returns>
		/// <exception cref="T:System.Drawing.ArgumentInfo.ArgumentException">
		/// The image is the same as the <see cref="T:System.Windows.Forms.Control"></see> that
		/// is set as the parent of this control.
		/// </exception>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override Image BackgroundImage
		{ 
			get
			{
				return base.BackgroundImage;
			}
			set
			{
				base.BackgroundImage = value;
			}
		}

		private bool ShouldSerializeBackgroundImage()
		{	
			return false;
		}

		/// <summary>
		/// Gets or sets the background image layout as defined in the <see cref="T:System.Windows.Forms.ImageLayout"></see> enumeration.
		/// </summary>
		/// <value></value>
		/// <returns>One of the <see cref="T:System.Windows.Forms.ImageLayout"></see> values.</returns>
		/// <exception cref="T:System.Drawing.ArgumentInfo.InvalidEnumArgumentException">
		/// The assigned value does not exist.
		/// </exception>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override ImageLayout BackgroundImageLayout
		{ 
			get
			{
				return base.BackgroundImageLayout;
			}
			set
			{
				base.BackgroundImageLayout = value;
			}
		}

		/// <summary>
		/// Gets or sets the foreground color of the control.
		/// </summary>
		/// <value></value>
		/// <returns>The foreground <see cref="T:System.Drawing.Color"></see> of the control. The default is the value of the <see cref="P:System.Windows.Forms.Control.DefaultForeColor"></see> property.
		///             </returns>
		/// <exception cref="T:System.Drawing.ArgumentInfo.ArgumentException">
		/// The <see cref="P:System.Windows.Forms.Control.ForeColor"></see> property is set to <see cref="F:System.Drawing.Color.Transparent"></see>.
		///             </exception>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Color ForeColor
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

		private bool ShouldSerializeForeColor()
		{	
			return false;
		}

		/// <summary>
		/// Gets a value indicating whether the control has input focus.
		/// </summary>
		/// <value></value>
		/// <returns>Returns true if the control has focus; otherwise, false.
		///             </returns>
		[Browsable(false)]
		public override bool Focused
		{
			get
			{
				// Focus on the child button counts as focus on the picker.
				return ContainsFocus;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the text should be read from right to left.
		/// </summary>
		/// <value></value>
		/// <returns>One of the <see cref="T:System.Windows.Forms.RightToLeft"></see> values. The default is <see cref="F:System.Windows.Forms.RightToLeft.No"></see>.
		/// </returns>
		/// <exception cref="T:System.Drawing.ArgumentInfo.InvalidEnumArgumentException">
		/// The value assigned is not one of the
		/// <see cref="T:System.Windows.Forms.RightToLeft"></see> values.
		/// </exception>
		[DefaultValue(System.Windows.Forms.RightToLeft.No)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override RightToLeft RightToLeft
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

		/// <summary>
		/// Gets or sets the font of the text displayed by the control.
		/// </summary>
		/// <value></value>
		/// <returns>The <see cref="T:System.Drawing.Font"></see> to apply to the text displayed by the control. The default is the value of the
		///             <see cref="P:System.Windows.Forms.Control.DefaultFont"></see> property.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override Font Font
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

		private bool ShouldSerializeFont()
		{
			return false;
		}

		/// <summary>
		/// Gets or sets the name of the FormManager style.
		/// </summary>
		/// <value></value>
		/// <returns>The name of the FormManager style.</returns>		
		[Category("Appearance")]
		[Description("Gets or sets the name of the FormManager style.")]
		[Editor(typeof(FormManagerStyleUIEditor), typeof(UITypeEditor))]
		[DefaultValue(null)]
		public FormManagerStyle FormManagerStyle
		{
			get
			{
				return m_FormManagerStyle;
			}
			set
			{
				// The control is removed from the old style's manager and added to the new one's,
				// so only one manager tracks it.
				if (m_FormManagerStyle != null && m_FormManagerStyle.FormManager != null)
					m_FormManagerStyle.FormManager.RemoveControl(this);

				m_FormManagerStyle = value;

				if (m_FormManagerStyle != null && m_FormManagerStyle.FormManager != null)					
					m_FormManagerStyle.FormManager.AddControl(this);				

				Invalidate();
			}
		}

		private void ResetFormManagerStyle()
		{
			this.FormManagerStyle = null;
		}
		#endregion Public properties overridden

		/// <summary>
		/// Signals the object that initialization is starting.
		/// </summary>
		public void BeginInit()
		{
			m_Initialized = false;
		}

		/// <summary>
		/// Signals the object that initialization is complete.
		/// </summary>
		public void EndInit()
		{
			// Handlers are removed before being added because the StickyLabel setter may already
			// have attached them. This keeps exactly one subscription each.
			if (m_StickyLabel != null)
			{
				m_StickyLabel.Invalidate -= new EventHandler(OnInvalidateStyle);
				m_StickyLabel.LabelControlSet -= new EventHandler(this.OnLabelControlSet);

				m_StickyLabel.Invalidate += new EventHandler(OnInvalidateStyle);					
				m_StickyLabel.LabelControlSet += new EventHandler(this.OnLabelControlSet);

				if (m_StickyLabel.LabelControl != null)
				{
					StickyLabelManager.Instance.AddLabel(m_StickyLabel.LabelControl, this); 
					this.StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
					this.StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
					this.StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
					this.StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
					
					this.StickyLabel.LabelControl.SizeChanged += m_EventSizeChanged;
					this.StickyLabel.LabelControl.LocationChanged += m_EventLocationChanged;
					this.StickyLabel.LabelControl.ParentChanged += m_EventParentChanged;
					this.StickyLabel.LabelControl.TextChanged += m_EventTextChanged;
				}
			}
			
			this.Invalidate();

			// Set last, so label layout becomes possible only after the label is fully wired.
			m_Initialized = true;
		}

		/// <summary>
		/// Sets the money blue style.
		/// </summary>
		public void SetMoneyBlueStyle()
		{
			// Each preset starts from a fresh ColorPickerStyle, so earlier customization is
			// dropped before its colors are applied.
			this.SetDefaultStyle();
			this.Style.BorderColor = Color.CornflowerBlue;
		}

		/// <summary>
		/// Sets the light sky style.
		/// </summary>
		public void SetLightSkyStyle()
		{
			this.SetDefaultStyle();
			this.Style.BackColor = Color.LightCyan;
			this.Style.BorderColor = Color.CornflowerBlue;
		}

		/// <summary>
		/// Sets the red alert style.
		/// </summary>
		public void SetRedAlertStyle()
		{
			this.SetDefaultStyle();
			this.Style.BackColor = Color.MistyRose;
			this.Style.BorderColor = Color.Red;
		}

		/// <summary>
		/// Sets the orange box style.
		/// </summary>
		public void SetOrangeBoxStyle()
		{
			this.SetDefaultStyle();
			this.Style.BackColor = Color.NavajoWhite;
			this.Style.BorderColor = Color.DarkOrange;
		}

		/// <summary>
		/// Sets the default style.
		/// </summary>
		public void SetDefaultStyle()
		{
			this.Style = new ColorPickerStyle();
		}

		/// <summary>
		/// Copies styles, parent and size from another picker, then moves this control down by its
		/// own height plus 10 px from its current location.
		/// </summary>
		internal void ApplyBox(ColorPicker picker)
		{
			this.StickyLabel.ApplyStyle(picker.StickyLabel);
			base.Text = picker.Text;

			this.LeftMark.ApplyStyle(picker.LeftMark);
			this.RightMark.ApplyStyle(picker.RightMark);
			this.Style.ApplyStyle(picker.Style);

			this.Parent = picker.Parent;
			this.Size = picker.Size;

			Point newLoc = this.Location;
			newLoc.Offset(0, this.Height+10);
			this.Location = newLoc;
		}

		// IControlDescription

		/// <summary>
		/// Gets or sets the desctiption of the control. It is then used
		/// in the ControlHighlight component when DescriptionControl is set.
		/// </summary>
		/// <value>
		/// The description.
		/// </value>
		[Description("Gets or sets the desctiption of the control. It is then used in the ControlHighlight component when DescriptionControl is set.")]
		[Category("Appearance")]
		public string Description
		{
			get
			{
				return m_Description;
			}
			set
			{
				m_Description = value;
			}
		}

		/// <summary>
		/// Gets or sets whether the control is highlighted with the ControlHighlight.
		/// </summary>
		/// <value>
		/// Whether the control is highlighted with the ControlHighlight.
		/// </value>
		[DefaultValue(false)]
		[Category("Appearance")]
		[Browsable(false)]
		public bool ControlHighlight
		{
			get
			{
				return m_ControlHighlight;
			}
			set
			{
				m_ControlHighlight = value;
			}
		}

		/// <summary>
		/// The signature matches ScreenTipCtrlImpl.ShowUp so it can be passed to Invoke.
		/// </summary>
		internal delegate void RibbonTipDelegate(bool animate, int delay);

	}
}
