/*
 * A numeric spin box built from a transparent text box and two stacked spin buttons, all laid out
 * by RecalcLayout. Value is clamped to Minimum and Maximum and written back to the text box as a
 * culture-formatted number. Text typed into the box is parsed back into Value on every change, and
 * the buttons and Up/Down keys step it by Increment. Most text-box events are forwarded so the
 * outer control raises them as its own. Painting layers background, progress bar, border, corner
 * marks and shadow, and a sticky label control is kept wrapped around the box once EndInit or
 * Initialized has set m_Initialized.
 */
using System;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Controls.EditBoxInternal;
using ObriRex.EntrySet.Controls.SpinEditBoxInternal;
using System.Drawing.Drawing2D;
using ObriRex.EntrySet;
using ObriRex.EntrySet.Controls.Design;
using System.Globalization;

namespace ObriRex.EntrySet.Controls
{ 
	/// <summary>
	/// Represents a Windows text box control.
	/// </summary>
	[LicenseProvider(typeof(LicenseKit.EncryptedLicenseProvider))] 
	[Designer(typeof(SpinEditBoxDesigner))]
	[DefaultProperty("Style")]		
	[DefaultBindingProperty("Text")]		
	[ToolboxBitmap(typeof(SpinEditBox), "EntrySet_Controls.bmp")]
	[DefaultMember("")]		
	[Serializable] 
	public class SpinEditBox : Control, ISupportInitialize, IFormManagerControl, IControlDescription, IStickyLabelControl, IControlHighlight
	{
		
		#region Inner Data 
		
		/// <summary>
		/// Screen tip settings; its Active flag decides whether entering the text box starts the
		/// delayed tooltip timer.
		/// </summary>
		private ScreenTip m_ScreenTip;
		/// <summary>
		/// Created fresh in OnTooltipProc each time the tip is shown, and hidden by OnMouseLeave
		/// once the pointer has really left the control.
		/// </summary>
		private ScreenTipCtrlImpl m_ToolTip = null;
		/// <summary>
		/// Set when a hover timing run starts. OnTooltipProc shows the tip only if this is still
		/// set and clears it, so one timer run shows the tip at most once and a leave in between
		/// cancels it.
		/// </summary>
		private bool m_MouseHover = false;
		/// <summary>
		/// Keeps MouseEnter from being raised twice when the pointer crosses from this control's
		/// frame into the inner text box.
		/// </summary>
		private bool m_MouseEnter = false;
        /// <summary>
        /// Plain control used only as the key into TimingManager.Instance.Data, so the tooltip
        /// timing for this box is found the same way when it starts and when it is finished.
        /// </summary>
        Control m_Tooltip = new Control();
        /// <summary>
        /// Set when the pointer leaves the text box. The next OnMouseEnter of the outer control
        /// consumes it and returns early, because the pointer has only moved from the text box onto
        /// the frame.
        /// </summary>
        private bool m_TextBoxLeave = false;

		/// <summary>
		/// Visual style. Its Invalidate event drives OnInvalidateStyle, which lays out and repaints
		/// the whole control.
		/// </summary>
		private SpinEditBoxStyle m_Style =  new SpinEditBoxStyle();
		
		private SpinEditBoxButton m_ButtonUp = null;
        private SpinEditBoxButton m_ButtonDown = null;
		
		/// <summary>
		/// The editor the user types in. Its Text holds the formatted Value, and its mouse, key,
		/// focus, drag and text events are forwarded to this control.
		/// </summary>
		private TextBoxTransparent m_TextBox = null;


		/// <summary>
		/// False until the first paint. That paint only runs RecalcLayout and asks for another
		/// paint, so drawing always uses laid-out child sizes.
		/// </summary>
		private bool m_RecalcLayout = false;

		/// <summary>
		/// Mark drawn at the left edge. Its Invalidate event also triggers a relayout and repaint.
		/// </summary>
		private Mark m_LeftMark = new Mark();
		private Mark m_RightMark = new Mark();	

		/// <summary>
		/// Edge flags for the mark hit zones, so Enter and Leave are raised once per crossing while
		/// Move is raised on every move inside.
		/// </summary>
		private bool m_LeftMarkMouseOver = false;
		private TooltipWnd m_TooltipWndLeft = null;
		
		private bool m_RightMarkMouseOver = false;
		private TooltipWnd m_TooltipWndRight = null;

        /// <summary>
        /// Last mouse position in client coordinates. The Strip tooltips use it to place themselves
        /// at the pointer's height.
        /// </summary>
        private Point m_MousePos = new Point();

		/// <summary>
		/// Set by DisableControls. When true, OnPaintBackground draws the text itself because the
		/// text box is hidden.
		/// </summary>
		private bool m_DesignDisabled = false;

		
		/// <summary>
		/// Current number. The Value setter clamps it to Minimum and Maximum before storing the
		/// formatted text.
		/// </summary>
		private decimal m_Value;
		private decimal m_Maximum = 100;
		private decimal m_Increment = 1;
		private decimal m_Minimum = 0;
		/// <summary>
		/// Digits after the decimal point in GetNumberText. The setter clamps negatives to 0.
		/// </summary>
		private int m_DecimalPlaces = 0;
		/// <summary>
		/// Prefix and suffix strings. Setting either refreshes the text box from GetNumberText.
		/// </summary>
		private string m_Prefix = string.Empty;
		private string m_Suffix = string.Empty;
		private bool m_ThousandsSeparator = false;
        /// <summary>
        /// Percentage from 0 to 100 of the control's width that OnPaintBackground fills with the
        /// progress style.
        /// </summary>
        private int m_ValueProgress = 0;
        /// <summary>
        /// Cleared on every focus gain and loss. With DeleteAllRestore, OnTextBoxLostFocus restores
        /// the original text while this is false.
        /// </summary>
        private bool m_TextEdit = false;
        /// <summary>
        /// True while the text box holds text that did not parse as a decimal. A spin press then
        /// first tries to adopt the typed text instead of stepping.
        /// </summary>
        private bool m_TextEdited = true;
		
		/// <summary>
		/// Label that UpdateLabelControl keeps framed around this box.
		/// </summary>
		private StickyLabel m_StickyLabel;
		/// <summary>
		/// Handlers created once in the constructor. The same delegate instances are added and
		/// removed on the label control, so a remove followed by an add never leaves two
		/// subscriptions.
		/// </summary>
		private EventHandler m_EventSizeChanged;
		private EventHandler m_EventLocationChanged;
		private EventHandler m_EventParentChanged;
		private EventHandler m_EventTextChanged;

		/// <summary>
		/// When set, and ControlHighlight is off, its colours and fill take precedence over Style
		/// in painting.
		/// </summary>
		private FormManagerStyle m_FormManagerStyle = null;

		/// <summary>
		/// Flag set applied when the text box gains focus. The default only selects the whole text.
		/// </summary>
		private FocusBehavior m_FocusBehavior = FocusBehavior.SelectAll;
		/// <summary>
		/// Text captured on focus gain, used by DeleteAllRestore to put the text back on focus
		/// loss.
		/// </summary>
		private string m_OriginalText = string.Empty;

		/// <summary>
		/// False until EndInit, outside design mode, or Initialized() sets it. Label layout and
		/// label-following are skipped until then.
		/// </summary>
		private bool m_Initialized;
		private string m_Description;
		/// <summary>
		/// When true, painting ignores FormManagerStyle and uses Style's colours.
		/// </summary>
		private bool m_ControlHighlight;
		
		#endregion Inner Data

		#region Constructor

		///<summary>
		///					Constructor
		///</summary>
		public SpinEditBox() : base()
		{
            // Stored once so the same delegate instance can later be removed from the label
            // control.
            m_EventSizeChanged = new EventHandler(LabelControl_SizeChanged);
            m_EventLocationChanged = new EventHandler(LabelControl_LocationChanged);
            m_EventParentChanged = new EventHandler(LabelControl_ParentChanged);
            m_EventTextChanged = new EventHandler(LabelControl_TextChanged);

            m_ScreenTip = new ScreenTip();

            // Runs with the concrete type and this instance before any child control exists.
            RuntimeEngine.Run(GetType(), this);

            // Must come before the wiring below, because it creates the two buttons and the text
            // box.
            InitializeComponent();

			// Only MouseDown steps the value, so each press changes it once. The MouseUp and
			// MouseLeave handlers are empty.
			m_ButtonUp.MouseDown += new MouseEventHandler(ButtonUp_MouseDown);
			m_ButtonUp.MouseUp += new MouseEventHandler(ButtonUp_MouseUp);	
			m_ButtonUp.MouseLeave += new EventHandler(ButtonUp_MouseLeave);
			// Keeps the buttons out of the tab order, so Tab lands on the text box only.
			m_ButtonUp.TabStop = false;
			
			m_ButtonDown.MouseDown += new MouseEventHandler(ButtonDown_MouseDown);
			m_ButtonDown.MouseUp += new MouseEventHandler(ButtonDown_MouseUp);	
			m_ButtonDown.MouseLeave += new EventHandler(ButtonDown_MouseLeave);
			m_ButtonDown.TabStop = false;

			// ResizeRedraw repaints the whole control on resize, and DoubleBuffer reduces flicker
			// from the layered painting in OnPaintBackground and OnPaint.
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.DoubleBuffer, true);
			
			// Style, mark and label changes all funnel into OnInvalidateStyle, which re-lays out
			// and repaints.
			m_Style.Invalidate +=new EventHandler(OnInvalidateStyle);
			m_LeftMark.Invalidate +=new EventHandler(OnInvalidateStyle);
			m_RightMark.Invalidate +=new EventHandler(OnInvalidateStyle);
			
			// Only Invalidate is wired here. LabelControlSet is wired by the StickyLabel setter
			// and by EndInit.
			m_StickyLabel = new StickyLabel();
			m_StickyLabel.Invalidate +=new EventHandler(OnInvalidateStyle);

			// Initial width. RecalcLayout later replaces the height with one derived from the text
			// box.
			Size = new Size(121, 20);
			// Uses this class's own Cursor property, which sets both the base cursor and the text
			// box cursor. The buttons get an arrow instead.
			Cursor = Cursors.IBeam;
			m_ButtonUp.Cursor = Cursors.Arrow;
			m_ButtonDown.Cursor = Cursors.Arrow;
			
			// Clears the stored base text. The Text getter still returns the formatted Value.
			base.Text = string.Empty;
		}

        #endregion Constructor

        #region m_TextBox - support functions 

		/// <summary>
		/// Creates the three children and forwards each text-box event to a handler in this class.
		/// The locations and sizes set here are placeholders that RecalcLayout replaces, and the
		/// constructor overrides Size right after this returns.
		/// </summary>
		private void InitializeComponent() 
		{
			this.m_ButtonUp = new SpinEditBoxButton();
			this.m_ButtonDown = new SpinEditBoxButton();
			this.m_TextBox = new TextBoxTransparent();

			this.m_ButtonUp.Up = true;
			this.m_ButtonDown.Up = false;		
            this.SuspendLayout();

			// m_ButtonUp
			//
			this.m_ButtonUp.Location = new Point(64, 4);
			this.m_ButtonUp.Name = "m_ButtonUp";
			this.m_ButtonUp.TabIndex = 1;
			this.m_ButtonUp.Text = "";

			// m_ButtonDown
			//
			this.m_ButtonDown.Location = new Point(64, 4);
			this.m_ButtonDown.Name = "m_ButtonDown";
			this.m_ButtonDown.TabIndex = 1;
			this.m_ButtonDown.Text = "";

			// m_TextBox
			//
			this.m_TextBox.BackColor = System.Drawing.Color.Transparent;
			this.m_TextBox.Location = new System.Drawing.Point(2, 2);
			
			this.m_TextBox.TabIndex = 0;
			this.m_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			
			// m_TextBox base events
			this.m_TextBox.MouseDown += new MouseEventHandler(OnTextBoxMouseDown);
			this.m_TextBox.MouseEnter += new EventHandler(OnTextBoxMouseEnter);
			this.m_TextBox.MouseHover += new EventHandler(OnTextBoxMouseHover);
			this.m_TextBox.MouseLeave += new EventHandler(OnTextBoxMouseLeave);
			this.m_TextBox.MouseMove += new MouseEventHandler(OnTextBoxMouseMove);
			this.m_TextBox.MouseUp += new MouseEventHandler(OnTextBoxMouseUp);
			this.m_TextBox.MouseWheel += new MouseEventHandler(OnTextBoxMouseWheel);
			this.m_TextBox.KeyDown += new KeyEventHandler(OnTextBoxKeyDown);
			this.m_TextBox.KeyPress += new KeyPressEventHandler(OnTextBoxKeyPress);
			this.m_TextBox.KeyUp += new KeyEventHandler(OnTextBoxKeyUp);
			this.m_TextBox.GotFocus += new EventHandler(OnTextBoxGotFocus);
			this.m_TextBox.LostFocus += new EventHandler(OnTextBoxLostFocus);
			this.m_TextBox.Click += new EventHandler(this.OnTextBoxClick);
			this.m_TextBox.DoubleClick += new EventHandler(this.OnTextBoxDoubleClick);
			this.m_TextBox.DragDrop += new DragEventHandler(this.OnTextBoxDragDrop);
			this.m_TextBox.DragEnter += new DragEventHandler(this.OnTextBoxDragEnter);
			this.m_TextBox.DragLeave += new EventHandler(this.OnTextBoxDragLeave);
			this.m_TextBox.DragOver += new DragEventHandler(this.OnTextBoxDragOver);
			this.m_TextBox.Enter += new EventHandler(this.OnTextBoxEnter);
			this.m_TextBox.Leave += new EventHandler(this.OnTextBoxLeave);
			this.m_TextBox.FontChanged += new EventHandler(this.OnTextBoxFontChanged);
			this.m_TextBox.TextChanged += new EventHandler(OnTextBoxTextChanged);
			
			// RichSpinEditBox
			//
			this.Controls.Add(this.m_ButtonUp);
			this.Controls.Add(this.m_ButtonDown);
			this.Controls.Add(this.m_TextBox);
			this.Name = "RichSpinEditBox";
			this.Size = new System.Drawing.Size(144, 32);

            this.ResumeLayout(false);
		}

		#endregion

		#region Tooltip support function 

		/// <summary>
		/// Timer callback started by OnTextBoxMouseEnter. It shows the screen tip only if the
		/// pointer is still hovering and the tip is active, clearing the hover flag so the tip
		/// appears once.
		/// </summary>
		private void OnTooltipProc(TimingData sender, TimingEventArgs a)
		{
			if(!m_MouseHover) return;
			m_MouseHover = false;
            if (!m_ScreenTip.Active) return;

			m_ToolTip = new ScreenTipCtrlImpl(m_ScreenTip, this);
            
			RibbonTipDelegate del = new RibbonTipDelegate(m_ToolTip.ShowUp);
			// Invoke runs ShowUp synchronously on the thread that owns this control's handle,
			// passing no animation and a delay of 3000.
			this.Invoke(del, new object[] { false, 3000 });
		}

		/// <summary>
		/// Signature matching ScreenTipCtrlImpl.ShowUp, so it can be passed to Control.Invoke.
		/// </summary>
		internal delegate void RibbonTipDelegate(bool animate, int delay);
        
        #endregion Tooltip support function

        #region m_TextBox Events  
		
        /// <summary>
        /// Raises the validated event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            // After validation succeeds, pushes every binding's current value to its data source,
            // so bound data follows the control only at validation.
            foreach (Binding binding in DataBindings)
            {
                binding.WriteValue();
            }
        }


        /// <summary>
        /// Formats Value with "F" or "N" plus the decimal-place count in the current culture. For
        /// example, 1234.5 with 2 places gives "F2" = "1234.50", or "N2" = "1,234.50" with
        /// thousands separators in an en-US culture.
        /// </summary>
        private string GetNumberText()
        {
            decimal val = Value;
            
            return val.ToString((ThousandsSeparator ? "N": "F") + DecimalPlaces.ToString(CultureInfo.CurrentCulture), CultureInfo.CurrentCulture);
        }

		/// <summary>
		/// Hides the editor and disables both buttons. OnPaintBackground then draws the text
		/// directly in the style's colour.
		/// </summary>
		internal void DisableControls()
		{
			m_DesignDisabled = true; 
            m_ButtonUp.Enabled = false;
            m_ButtonDown.Enabled = false;
            m_TextBox.Visible = false;
            m_TextBox.ForeColor = m_Style.ForeColor;
		}

		private void OnInvalidateStyle(object sender, EventArgs e)
		{
			// Runs first so sizes reflect the new style before colours and fonts are pushed to the
			// children.
			RecalcLayout();		
			// Unlike painting, this branch uses FormManagerStyle whenever it is set, regardless of
			// ControlHighlight.
			if(FormManagerStyle == null)
			{			
				// Colours are copied only when they differ, and transparency is reset at the same
				// time.
				if(m_TextBox.BackColor != m_Style.BackColor || m_TextBox.ForeColor != m_Style.ForeColor)
				{
					m_TextBox.BackColor = m_Style.BackColor;
					m_TextBox.ForeColor = m_Style.ForeColor;
					m_TextBox.Transparency = 0;
				}
			}
			else
			{
				if(m_TextBox.BackColor != FormManagerStyle.BackColor || m_TextBox.ForeColor != FormManagerStyle.ForeColor)
				{
					m_TextBox.BackColor = FormManagerStyle.BackColor;
					m_TextBox.ForeColor = FormManagerStyle.ForeColor;
					m_TextBox.Transparency = 0;
				}
			}
			// Repaints this control and its children. The buttons are invalidated explicitly as
			// well, since they are separate child windows.
			Invalidate(true);
			m_ButtonUp.Invalidate();
			m_ButtonDown.Invalidate();
			m_TextBox.m_PaintStatus = false;
			m_TextBox.Font = Style.Font;

            // Keeps the sticky label in step with any size change the new style caused.
            UpdateLabelControl();
		}

		protected override void OnInvalidated(InvalidateEventArgs e)
		{
			base.OnInvalidated (e);
			// The buttons are separate child windows, so any invalidation of this control is
			// passed on to them.
			m_ButtonUp.Invalidate();
            m_ButtonDown.Invalidate();
		}

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Move"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
		protected override void OnMove(EventArgs e)
		{
			base.OnMove(e);
			m_ButtonUp.Invalidate();
			m_ButtonDown.Invalidate();
		}

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Resize"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Resizing lays out the children again. The buttons are brought to the front so the
			// text box never covers them, and the label frame is then resized to match.
			RecalcLayout();
			m_ButtonUp.Invalidate();
			m_ButtonUp.BringToFront();
			m_ButtonDown.Invalidate();
			m_ButtonDown.BringToFront();
			UpdateLabelControl();
		}

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.TextChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnTextChanged(EventArgs e)
        {
            // Assumes the text is unparsed until TryParse succeeds. Decimal.TryParse uses the
            // current culture and accepts group separators, so "N" output parses back.
            m_TextEdited = true;
            decimal val = 0;
            if (Decimal.TryParse(m_TextBox.Text, out val))
            {
                m_TextEdited = false;
                 // Parsed text is pushed through the Value setter, so it is clamped and rewritten
                 // at once. With Maximum 100, typing "150" reaches "150", is clamped to 100, and
                 // the box then shows "100".
                 Value = val;
            }
            
            base.OnTextChanged(e);
            Invalidate();
        }


        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.LocationChanged"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            // Keeps the buttons above the text box and moves the label frame with this control.
            m_ButtonUp.BringToFront();
            m_ButtonDown.BringToFront();
            UpdateLabelControl();
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Paint"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.PaintEventArgs"/> that contains the event data.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			// Skips all custom drawing while RuntimeEngine.EvalEnd is true.
			if(RuntimeEngine.EvalEnd) return;
			if (!m_RecalcLayout)
			{
				// The first paint only lays out and requests another paint, and it returns before
				// drawing anything.
				m_RecalcLayout = true;
				RecalcLayout();
				Invalidate();
				return;
			}				
			
            // Drawn in this order so the shadow lands on top of the border and marks.
            OnPaintBorder(e);
            OnPaintMarkers(e);
			OnPaintShadow(e);
		}

		/// <summary>
		/// Draws inner black shadow lines one pixel inside the border. TopLeft and BottomRight each
		/// cover two edges, and Full covers all four.
		/// </summary>
		private void OnPaintShadow(PaintEventArgs e)
		{
			
			if(Style.Shadow == Shadow.None)
			{
				return;
			}

			
			if(Style.Shadow == Shadow.Top || Style.Shadow == Shadow.TopLeft || Style.Shadow == Shadow.Full )
			{
				DrawUtils.DrawShadowTop(e.Graphics, 1, 1, this.Width-2, Color.Black);
			}
			if(Style.Shadow == Shadow.Left || Style.Shadow == Shadow.TopLeft || Style.Shadow == Shadow.Full )
			{
				DrawUtils.DrawShadowLeft(e.Graphics, 1, 1, this.Height-2, Color.Black);
			}
			
			if(Style.Shadow == Shadow.Right || Style.Shadow == Shadow.BottomRight || Style.Shadow == Shadow.Full )
			{
				DrawUtils.DrawShadowRight(e.Graphics, this.Width-2, 1, this.Height-2, Color.Black);
			}
			
			if(Style.Shadow == Shadow.Bottom || Style.Shadow == Shadow.BottomRight || Style.Shadow == Shadow.Full )
			{
				DrawUtils.DrawShadowBottom(e.Graphics, 1, this.Height-2, this.Width-2, Color.Black);
			}
         }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.PaintBackground"/> event.
        /// </summary>
        /// <param name="pevent">A <see cref="T:System.Windows.Forms.PaintEventArgs"/> that contains the event data.</param>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			// Paints the fill, then the optional progress bar, then, when DisableControls has run,
			// the text. A disabled control gets only a flat light-grey fill and returns early.
			if(RuntimeEngine.EvalEnd) return; 
			
			base.OnPaintBackground (pevent);		
			if(!Enabled)
			{
				AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, Width, Height, 
					Shape.Classic,
					FillStyle.Flat,
					Color.LightGray, 
					Color.LightGray,
					BorderStyle.None,
					Color.Gray);
				return;
			}		

			// FormManagerStyle colours apply only while ControlHighlight is off. Otherwise Style
			// provides the fill.
			if(FormManagerStyle != null  && !m_ControlHighlight)
			{
				AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, Width, Height, 
					Shape.Classic,
					FormManagerStyle.FillStyle,
					FormManagerStyle.BackColor, 
					FormManagerStyle.FadeColor,
					BorderStyle.None,
					Color.Transparent);
			}
			else
			{
				AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, Width, Height, 
					Shape.Classic,
					Style.FillStyle,
					Style.BackColor, 
					Style.FadeColor,
					BorderStyle.None,
					Color.Transparent);
			}
			
			
			// The bar width is a percentage of the control width. Width 121 at 50% gives (121 /
			// 100.0) * 50 = 60.5, which truncates to 60 pixels.
			if(m_ValueProgress > 0)
			{
				AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, (int)((Width/100.0)*m_ValueProgress), Height, 
					Shape.Classic,
					Style.ProgressStyle.FillStyle,
					Style.ProgressStyle.BackColor, 
					Style.ProgressStyle.FadeColor,
					BorderStyle.None,
					Style.BorderColor);
			}

			if(m_DesignDisabled == true)
			{
				Brush textBrush = new SolidBrush(m_Style.ForeColor);
				
				if(FormManagerStyle != null  && !m_ControlHighlight)
				{
                    textBrush = new SolidBrush(FormManagerStyle.ForeColor);
				}

				// Places the text to mimic the hidden text box. For right alignment with width
				// 121, button 21 and text 30 wide, x = 121 - 21 - 5 - 30 = 65. Centre alignment
				// gives (121 - 21 - 5) / 2 - 15 = 47 - 15 = 32.
				if(TextAlign == HorizontalAlignment.Right)
				{
					SizeF stringSize = pevent.Graphics.MeasureString(m_TextBox.Text, m_TextBox.Font);
					pevent.Graphics.DrawString(m_TextBox.Text, m_TextBox.Font, textBrush, (float)(Width - m_ButtonUp.Width - 5 - (int)stringSize.Width), m_TextBox.Top);
				}
				else if(TextAlign == HorizontalAlignment.Center)
				{
					SizeF stringSize = pevent.Graphics.MeasureString(m_TextBox.Text, m_TextBox.Font);
					pevent.Graphics.DrawString(m_TextBox.Text, m_TextBox.Font, textBrush, (float)((Width - m_ButtonUp.Width - 5)/2 - (int)(stringSize.Width/2)), m_TextBox.Top);
				}
				else if(TextAlign == HorizontalAlignment.Left)
				{
					pevent.Graphics.DrawString(m_TextBox.Text, m_TextBox.Font, textBrush, 1, m_TextBox.Top);
				}
		
				
				textBrush.Dispose();
				textBrush = null;
			}
		}

		protected override void OnFontChanged ( EventArgs e ) 
		{
			base.OnFontChanged (e);
			// Reuses the resize path so the children are laid out again for the new font.
			OnResize(e);
		}

		/// <summary>
		/// Draws each visible mark with anti-aliasing and restores the previous smoothing mode at
		/// the end. UpperCorner and LowerCorner draw a small triangle of shrinking lines, and Strip
		/// draws a two-pixel vertical bar.
		/// </summary>
		protected virtual void OnPaintMarkers(PaintEventArgs e)
		{
			if(RuntimeEngine.EvalEnd) return; 
			
			SmoothingMode tempMode = e.Graphics.SmoothingMode;
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			
			
			// Always 0, so the left mark starts two pixels in from the left edge.
			int leftEnlarge = 0;
			if(LeftMark.Visible)
			{    				
				Pen pen = new Pen(LeftMark.Style.Color);
				if(LeftMark.Style.Alignment == MarkAlignment.UpperCorner)
				{
					e.Graphics.DrawLine(pen, 2 + leftEnlarge, 2, 6 + leftEnlarge, 2);
					e.Graphics.DrawLine(pen, 2 + leftEnlarge, 3, 5 + leftEnlarge, 3);
					e.Graphics.DrawLine(pen, 2 + leftEnlarge, 4, 4 + leftEnlarge, 4);
					e.Graphics.DrawLine(pen, 2 + leftEnlarge, 5, 3 + leftEnlarge, 5);
					e.Graphics.DrawLine(pen, 2 + leftEnlarge, 5, 2 + leftEnlarge, 6);
				}
				else if(LeftMark.Style.Alignment == MarkAlignment.LowerCorner)
				{
					e.Graphics.DrawLine(pen, 2 + leftEnlarge, Height-3, 6 + leftEnlarge, Height-3);
					e.Graphics.DrawLine(pen, 2 + leftEnlarge, Height-4, 5 + leftEnlarge, Height-4);
					e.Graphics.DrawLine(pen, 2 + leftEnlarge, Height-5, 4 + leftEnlarge, Height-5);
					e.Graphics.DrawLine(pen, 2 + leftEnlarge, Height-6, 3 + leftEnlarge, Height-6);
					e.Graphics.DrawLine(pen, 2 + leftEnlarge, Height-5, 2 + leftEnlarge, Height-7);			
				}
				else if(LeftMark.Style.Alignment == MarkAlignment.Strip)
				{
					e.Graphics.DrawLine(pen, 2 + leftEnlarge, 2, 2 + leftEnlarge, Height - 3);
					e.Graphics.DrawLine(pen, 3 + leftEnlarge, 2, 3 + leftEnlarge, Height - 3);
				}	
				
				pen.Dispose();
				pen = null;
			}
				
			if(RightMark.Visible)
			{
				// Shifts the right mark left of the spin buttons. With width 121 and button width
				// 21, rightEnlarge is 23 and a Strip mark lands at x = 95 and 94.
				int rightEnlarge = m_ButtonUp.Width + 2;
				Pen pen = new Pen(RightMark.Style.Color);
				if(RightMark.Style.Alignment == MarkAlignment.UpperCorner)
				{
					e.Graphics.DrawLine(pen, Width - 3 - rightEnlarge, 2, Width - 7 - rightEnlarge, 2);
					e.Graphics.DrawLine(pen, Width - 3 - rightEnlarge, 3, Width - 6 - rightEnlarge, 3);
					e.Graphics.DrawLine(pen, Width - 3 - rightEnlarge, 4, Width - 5 - rightEnlarge, 4);
					e.Graphics.DrawLine(pen, Width - 3 - rightEnlarge, 5, Width - 4 - rightEnlarge, 5);
					e.Graphics.DrawLine(pen, Width - 3 - rightEnlarge, 5, Width - 3 - rightEnlarge, 6);
				}
				else if(RightMark.Style.Alignment == MarkAlignment.LowerCorner)
				{
					e.Graphics.DrawLine(pen, Width - 3 - rightEnlarge, Height-3, Width - 7 - rightEnlarge, Height-3);
					e.Graphics.DrawLine(pen, Width - 3 - rightEnlarge, Height-4, Width - 6 - rightEnlarge, Height-4);
					e.Graphics.DrawLine(pen, Width - 3 - rightEnlarge, Height-5, Width - 5 - rightEnlarge, Height-5);
					e.Graphics.DrawLine(pen, Width - 3 - rightEnlarge, Height-6, Width - 4 - rightEnlarge, Height-6);
					e.Graphics.DrawLine(pen, Width - 3 - rightEnlarge, Height-6, Width - 3 - rightEnlarge, Height-7);
				}
				else if(RightMark.Style.Alignment == MarkAlignment.Strip)
				{
					e.Graphics.DrawLine(pen, Width - 3 - rightEnlarge, 2, Width - 3 - rightEnlarge, Height - 3);
					e.Graphics.DrawLine(pen, Width - 4 - rightEnlarge, 2, Width - 4 - rightEnlarge, Height - 3);
				}	
				
				pen.Dispose();
				pen = null;				
			}

			e.Graphics.SmoothingMode = tempMode;
		}

		/// <summary>
		/// Draws the frame in one colour. Style's colour is used, FormManagerStyle's replaces it
		/// when not highlighted, and grey replaces both when disabled. BorderStyle values other
		/// than Solid, Double and Dot draw nothing.
		/// </summary>
		protected virtual void OnPaintBorder(PaintEventArgs e)
		{
			if(RuntimeEngine.EvalEnd) return; 

			int left = 0;
			int top = 0;
			int width = this.Width;
			int height = this.Height;

            Color color = m_Style.BorderColor;

			if(FormManagerStyle != null  && !m_ControlHighlight)
			{
				color = FormManagerStyle.BorderColor;
			}

			if(!Enabled)
			{
				color = Color.Gray;
			}
 
			if(m_Style.Theme == Theme.Office2000)
			{
				if(m_Style.BorderStyle == BorderStyle.Solid)
				{
					Pen pen = new Pen(color);
					e.Graphics.DrawRectangle(pen, left, top, width - 1, height - 1);
					pen.Dispose();
				}
				else if(m_Style.BorderStyle == BorderStyle.Double)
				{
					Pen pen = new Pen(color);
					e.Graphics.DrawRectangle(pen, left, top, width - 1, height - 1);
					e.Graphics.DrawRectangle(pen, left + 1, top + 1, width - 3, height - 3);
					pen.Dispose();
				}
				else if(m_Style.BorderStyle == BorderStyle.Dot)
				{
					Pen pen = new Pen(color);
					pen.DashStyle = DashStyle.Dot;
					e.Graphics.DrawRectangle(pen, left, top, width - 1, height - 1);
					pen.Dispose();
				}
			}	
			else if(m_Style.Theme == Theme.Vista)
			{
                // Vista outline with the corners cut by two pixels, matching the window region
                // that RecalcLayout sets for this theme.
                GraphicsPath path = new GraphicsPath();
                path.StartFigure();
                path.AddLine(left+2, top, left+width-2, top);
                path.AddLine(left+width-1, top+2, left+width-1, top+height-3);
                path.AddLine(left+width-3, top+height-1, left+2, top+height-1);
                path.AddLine(left, top+height-3, left, top+2);
                path.CloseFigure();
				
				if(m_Style.BorderStyle == BorderStyle.Solid)
				{
					Pen pen = new Pen(color);
					e.Graphics.DrawPath(pen, path);
					pen.Dispose();
				}
				else if(m_Style.BorderStyle == BorderStyle.Double)
				{
					Pen pen = new Pen(color);
                    e.Graphics.DrawPath(pen, path);
					// The inner line of a Vista double border is a plain rectangle, not a second
					// cut-corner path.
					e.Graphics.DrawRectangle(pen, left + 1, top + 1, width - 3, height - 3);
					pen.Dispose();
				}
				else if(m_Style.BorderStyle == BorderStyle.Dot)
				{
					Pen pen = new Pen(color);
					pen.DashStyle = DashStyle.Dot;
                    e.Graphics.DrawPath(pen, path);
					pen.Dispose();
				}
			}
		}

		protected override void OnCreateControl()
		{
			// Lays out again once the handle exists, so the sizes use the real text-box height.
			base.OnCreateControl();
			RecalcLayout();
		}

		/// <summary>
		/// Derives every size from the text box height h. With h = 20 and width 121: height 27,
		/// text box at (3,3) and 93 wide, both buttons at x 98 and 21 wide, the up button at y 2
		/// and the down button at y 14, each 12 tall.
		/// </summary>
		private void RecalcLayout()
		{			
			Font = Style.Font;	

			// Changing Height raises Resize, and OnResize calls this method again. The second pass
			// computes the same height and stops.
			Height = m_TextBox.Height + 7;

			m_TextBox.Location = new Point(3, 3);
			m_TextBox.Width = Width - m_TextBox.Height - 8;
						
			m_ButtonUp.Location = new Point(Width - m_TextBox.Height - 3, 2);	
			m_ButtonUp.Width = m_TextBox.Height + 1;
			m_ButtonUp.Height = m_TextBox.Height/2 + 2;
			
			m_ButtonDown.Location = new Point(Width - m_TextBox.Height - 3, m_TextBox.Height/2 + 1 + 3);
			m_ButtonDown.Width = m_TextBox.Height + 1;
			m_ButtonDown.Height =  m_TextBox.Height/2 + 2;
			
			if(m_Style.Theme == Theme.Office2000)
			{
				// The old region is disposed before the new one replaces it, so each relayout
				// releases the previous region.
				Region region = new Region(new Rectangle(0, 0, Width, Height));
				if(Region != null)
				{
					Region.Dispose();
				}
				Region = region;
			}
			else if(m_Style.Theme == Theme.Vista)
			{
                // Clips the window to the same cut-corner outline that OnPaintBorder draws for
                // Vista.
                GraphicsPath path = new GraphicsPath();
                path.StartFigure();
                int left = 0;
			    int top = 0;
			    int height = Height;
                int width = Width;
                path.AddLine(left + 2, top, left + width - 2, top);
                path.AddLine(left + width, top + 2, left + width, top + height - 3);
                path.AddLine(left + width-3, top+height, left + 2, top+height);
                path.AddLine(left, top+height-3, left, top+2);
                path.CloseFigure();

                if (Region != null)
                {
                    Region.Dispose();
                }
                Region = new Region(path);

                // Trims single pixels at the buttons' right-hand corners so they follow the
                // clipped outline of the control.
                Rectangle rectCorner = new Rectangle(0, 0, m_ButtonUp.Width, m_ButtonUp.Height);
                Region rConer = new Region(rectCorner);
                rConer.Exclude(new Rectangle(m_ButtonUp.Width, 0, 1, 1));
                rConer.Exclude(new Rectangle(m_ButtonUp.Width - 1, 0, 1, 1));
                rConer.Exclude(new Rectangle(m_ButtonUp.Width, 1, 1, 1));

                rConer.Exclude(new Rectangle(m_ButtonUp.Width, m_ButtonUp.Height, 0, 1));
                rConer.Exclude(new Rectangle(m_ButtonUp.Width - 1, m_ButtonUp.Height - 1, 1, 1));
                rConer.Exclude(new Rectangle(m_ButtonUp.Width, m_ButtonUp.Height - 2, 1, 1));

				if(m_ButtonUp.Region != null)
				{
					m_ButtonUp.Region.Dispose();
				}
				m_ButtonUp.Region = rConer;

                rectCorner = new Rectangle(0, 0, m_ButtonDown.Width, m_ButtonDown.Height);
                rConer = new Region(rectCorner);
                rConer.Exclude(new Rectangle(m_ButtonDown.Width, 0, 1, 1));
                rConer.Exclude(new Rectangle(m_ButtonDown.Width - 1, 0, 1, 1));
                rConer.Exclude(new Rectangle(m_ButtonDown.Width, 1, 1, 1));

                rConer.Exclude(new Rectangle(m_ButtonDown.Width, m_ButtonDown.Height, 0, 1));
                rConer.Exclude(new Rectangle(m_ButtonDown.Width - 1, m_ButtonDown.Height - 1, 1, 1));
                rConer.Exclude(new Rectangle(m_ButtonDown.Width, m_ButtonDown.Height - 2, 1, 1));

                if (m_ButtonDown.Region != null)
                {
                    m_ButtonDown.Region.Dispose();
                }
                m_ButtonDown.Region = rConer;
			}	
		}

		public void SelectAll()
		{
			m_TextBox.SelectAll();
		}

		private void ButtonDown_MouseLeave(object sender, EventArgs e) // button
		{	
		}

		private void ButtonDown_MouseUp(object sender, MouseEventArgs e) // button
		{		
		}

		/// <summary>
		/// If the text box still holds unabsorbed text that parses, the press adopts that number,
		/// clamped, without stepping. Otherwise it steps down: from Value 5 with Increment 1 it
		/// gives 4, and from 0 with Minimum 0 the result -1 is clamped back to 0.
		/// </summary>
		private void ButtonDown_MouseDown(object sender, MouseEventArgs e) // button
		{
            if (m_TextEdited)
            {
                decimal val = 0;
                if (Decimal.TryParse(m_TextBox.Text, out val))
                {
                    m_TextEdited = false;
                    Value = val;
                    return;
                }
            }
            
            Value = Value - Increment;
		}

		private void ButtonUp_MouseLeave(object sender, EventArgs e) // button
		{
		}

		private void ButtonUp_MouseUp(object sender, MouseEventArgs e) // button
		{
		}

		/// <summary>
		/// Mirror of the down handler: it adopts unabsorbed parseable text first, otherwise adds
		/// Increment and lets the Value setter clamp to Maximum.
		/// </summary>
		private void ButtonUp_MouseDown(object sender, MouseEventArgs e) // button
		{
            if (m_TextEdited)
            {
                decimal val = 0;
                if (Decimal.TryParse(m_TextBox.Text, out val))
                {
                    m_TextEdited = false;
                    Value = val;
                    return;
                }
            }
            
            Value = Value + Increment;
		}

		#endregion
		
		#region Public Functions, Properties

		/// <summary>
		/// Copies caret, length, read-only, alignment, mark, label and style settings from another
		/// box. It takes that box's parent and size, then moves itself 10 pixels below its own
		/// current position: Location (10,40) with Height 27 becomes (10,77). Value is not copied.
		/// </summary>
		internal void ApplyBox(SpinEditBox combo)
		{
			CaretColor = combo.CaretColor;
			CaretWidth = combo.CaretWidth;
			MaxLength = combo.MaxLength;
			ReadOnly = combo.ReadOnly;
			StickyLabel.ApplyStyle(combo.StickyLabel);
			TextAlign = combo.TextAlign;
			LeftMark.ApplyStyle(combo.LeftMark);
			RightMark.ApplyStyle(combo.RightMark);
			Style.ApplyStyle(combo.Style);
			Parent = combo.Parent;		
			Size = combo.Size;
			Point point = Location;
			point.Offset(0, Height + 10);
			Location = point;
		}

		#endregion

		#region m_TextBoxKeyDown
				
		/// <summary>
		/// Also reached from the text box's KeyDown. Up and Down without Alt step Value by
		/// Increment through the clamping setter, e.Handled is left unset, and every non-Alt key
		/// refreshes the editor.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown (e);
			
			if(!e.Alt)
			{
				if(e.KeyCode == Keys.Down)
				{
					Value = Value - Increment;
				}
				
				if(e.KeyCode == Keys.Up)
				{ 
					Value = Value + Increment;
				}

				m_TextBox.Refresh();
			}
		}

		private void OnDropDownControl_PopupClose(object sender, EventArgs e)
		{
		}

		public event EventHandler DropDown;
		
		public event EventHandler SelectedIndexChanged;
	
		#endregion
		
		#region Left/Right Mark Events

		/// <summary>
		/// Hit zones are a 6-pixel strip at the left edge and an 8-pixel strip just left of the up
		/// button. With the button at x 98, the right zone covers x 90 to 97. Enter is raised once
		/// per crossing, Move on every move inside, and Leave on exit.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{				
            m_MousePos = new Point(e.X, e.Y);
			if(!m_LeftMark.Visible && !m_RightMark.Visible)
			{
				return;
			}
			
			if(m_LeftMark.Visible)
			{
				Rectangle rectLeftTooltip = new Rectangle();
				rectLeftTooltip = new Rectangle(0, 0, 6, Height);
					
				if(rectLeftTooltip.Contains(m_MousePos))
				{
					if(!m_LeftMarkMouseOver) OnLeftMarkMouseEnter(new CancelEventArgs(false));
					OnLeftMarkMouseMove(e);	
					m_LeftMarkMouseOver = true;
				}
				else
				{
					if(m_LeftMarkMouseOver) OnLeftMarkMouseLeave(EventArgs.Empty);
					m_LeftMarkMouseOver = false;
				}
			}
			
			if(m_RightMark.Visible)
			{
				Rectangle rectRightTooltip = new Rectangle();
				rectRightTooltip = new Rectangle(m_ButtonUp.Left - 8, 0, 8, Height);
					
				if(rectRightTooltip.Contains(m_MousePos))
				{
					if(!m_RightMarkMouseOver) OnRightMarkMouseEnter(new CancelEventArgs(false));
					OnRightMarkMouseMove(e);
					m_RightMarkMouseOver = true;
				}
				else
				{
					if(m_RightMarkMouseOver) OnRightMarkMouseLeave(EventArgs.Empty);
					m_RightMarkMouseOver = false;
				}
			}
			
			base.OnMouseMove (e);
		}
		
		protected override void OnMouseEnter(EventArgs e)
		{	
			// The pointer has only moved from the text box to the frame, so MouseEnter is not
			// raised again.
			if(m_TextBoxLeave == true)
			{
				m_TextBoxLeave = false; 
				return;
			}
			m_MouseEnter = true; 
			
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{		
			// Mark hover state always ends here, even when the pointer is still inside the
			// control.
			m_MouseEnter = false;
			m_MouseHover = false;
			if(m_LeftMarkMouseOver) OnLeftMarkMouseLeave(EventArgs.Empty);
			m_LeftMarkMouseOver = false;
			if(m_RightMarkMouseOver) OnRightMarkMouseLeave(EventArgs.Empty);
			m_RightMarkMouseOver = false;

            Point p = Cursor.Position;
            // Builds this control's screen rectangle from the parent's coordinates, so Parent must
            // be set.
            Rectangle r = new Rectangle(this.Parent.PointToScreen(this.Location), this.Size);
		
			// Leaving onto the text box or a button keeps the pointer inside this rectangle, so
			// MouseLeave is not raised and the screen tip stays.
			if (r.Contains(p)) 
				return;
			
			base.OnMouseLeave(e);

			m_MouseHover = false;

			// Uses the same timing data as OnTextBoxMouseEnter, under the same lock, to finish the
			// pending timer and hide a tip already on screen.
			TimingData data = TimingManager.Instance.Data[m_Tooltip];
			lock(data)
			{
				data.FinishTiming(2001);
				if(m_ToolTip != null && m_ToolTip.ShownUp) m_ToolTip.HideUp();				
			}
		}

		[Category("Left Mark")]
		public event CancelEventHandler LeftMarkMouseEnter;
		
		/// <summary>
		/// Nothing happens when the mark has no tooltip text or its window is still visible.
		/// Otherwise it raises the cancellable LeftMarkMouseEnter, then opens a new window aligned
		/// with the control's left screen edge: above it for UpperCorner, at the pointer's height
		/// for Strip, and two pixels below it for LowerCorner.
		/// </summary>
		protected virtual void OnLeftMarkMouseEnter(CancelEventArgs e)
		{		
				
			if(m_LeftMark.Tooltip == string.Empty  || m_LeftMark.Tooltip == null)
			{
				return;
			}

			if(m_TooltipWndLeft != null)
			{
				if(m_TooltipWndLeft.Visible)
				{
					return;
				}
			}

			if(LeftMarkMouseEnter != null)
			{
				LeftMarkMouseEnter(this, e);
			}
			
			if(e.Cancel)
			{				
				return;
			}

			m_TooltipWndLeft = new TooltipWnd();

			if(m_LeftMark.Style.Alignment == MarkAlignment.UpperCorner)
			{
				// The parent maps the control's location to screen coordinates, giving the
				// control's top-left corner on screen.
				Point parentLocation = this.Parent.PointToScreen(this.Location);
				m_TooltipWndLeft.Show(parentLocation.X, parentLocation.Y - Style.Font.Height - 8, 
					m_LeftMark.Style.TooltipForeColor,  
					m_LeftMark.Style.TooltipBackColor, 
					m_LeftMark.Style.TooltipBorderColor,
					Style.Font,
					m_LeftMark.Tooltip ,
					5000);
			}
			else if(m_LeftMark.Style.Alignment == MarkAlignment.Strip)
			{			
				Point screenPoint = PointToScreen(m_MousePos);
				Point parentLocation = this.Parent.PointToScreen(this.Location);
				m_TooltipWndLeft.Show(parentLocation.X, screenPoint.Y - Style.Font.Height - 12, 
					m_LeftMark.Style.TooltipForeColor,  
					m_LeftMark.Style.TooltipBackColor, 
					m_LeftMark.Style.TooltipBorderColor,
					Style.Font,
					m_LeftMark.Tooltip ,
					5000);
			}
			else if(m_LeftMark.Style.Alignment == MarkAlignment.LowerCorner)
			{
				Point parentLocation = this.Parent.PointToScreen(this.Location);
				m_TooltipWndLeft.Show(parentLocation.X, parentLocation.Y + Height + 2, 
					m_LeftMark.Style.TooltipForeColor,  
					m_LeftMark.Style.TooltipBackColor, 
					m_LeftMark.Style.TooltipBorderColor,
					Style.Font,
					m_LeftMark.Tooltip ,
					5000);			
			}
		}

		[Category("Left Mark")]
		public event MouseEventHandler LeftMarkMouseMove;
		
		/// <summary>
		/// Raises LeftMarkMouseMove on every pointer move inside the left mark's zone.
		/// </summary>
		protected virtual void OnLeftMarkMouseMove(MouseEventArgs e)
		{
			if(LeftMarkMouseMove != null)
			{
				LeftMarkMouseMove(this, e);
			}
		}
		
		[Category("Left Mark")]
		public event EventHandler LeftMarkMouseLeave;

		protected virtual void OnLeftMarkMouseLeave(EventArgs e)
		{
			if(LeftMarkMouseLeave != null)
			{
				LeftMarkMouseLeave(this, e);
			}
		}

		[Category("Right Mark")]
		public event CancelEventHandler RightMarkMouseEnter;
		
		/// <summary>
		/// Same flow as the left mark, but each window is placed at the control's right screen edge
		/// (X + Width).
		/// </summary>
		protected virtual void OnRightMarkMouseEnter(CancelEventArgs e)
		{		
				
			if(m_RightMark.Tooltip == string.Empty  || m_RightMark.Tooltip == null)
			{
				return;
			}

			if(m_TooltipWndRight != null)
			{
				if(m_TooltipWndRight.Visible)
				{
					return;
				}
			}

			if(RightMarkMouseEnter != null)
			{
				RightMarkMouseEnter(this, e);
			}
			
			if(e.Cancel)
			{				
				return;
			}
			
			m_TooltipWndRight = new TooltipWnd();
			
			if(m_RightMark.Style.Alignment == MarkAlignment.UpperCorner)
			{
				Point parentLocation = this.Parent.PointToScreen(this.Location);
				m_TooltipWndRight.Show(parentLocation.X + Width, parentLocation.Y - Style.Font.Height - 8, 
					m_RightMark.Style.TooltipForeColor,  
					m_RightMark.Style.TooltipBackColor, 
					m_RightMark.Style.TooltipBorderColor, 
					Style.Font,
					m_RightMark.Tooltip ,
					5000);
			}
			else if(m_RightMark.Style.Alignment == MarkAlignment.Strip)
			{
				Point screenPoint = PointToScreen(m_MousePos);
				Point parentLocation = this.Parent.PointToScreen(this.Location);
				m_TooltipWndRight.Show(parentLocation.X + Width , screenPoint.Y - Style.Font.Height - 12, 
					m_RightMark.Style.TooltipForeColor,  
					m_RightMark.Style.TooltipBackColor, 
					m_RightMark.Style.TooltipBorderColor, 
					Style.Font, 
					m_RightMark.Tooltip ,
					5000);
			}
			else if(m_RightMark.Style.Alignment == MarkAlignment.LowerCorner)
			{
				Point parentLocation = this.Parent.PointToScreen(this.Location);
				m_TooltipWndRight.Show(parentLocation.X + Width, parentLocation.Y + Height + 2, 
					m_RightMark.Style.TooltipForeColor,  
					m_RightMark.Style.TooltipBackColor, 
					m_RightMark.Style.TooltipBorderColor, 
					Style.Font,
					m_RightMark.Tooltip ,
					5000);
			}			
		}

		[Category("Right Mark")]
		public event MouseEventHandler RightMarkMouseMove;

		/// <summary>
		/// Raises RightMarkMouseMove on every pointer move inside the right mark's zone.
		/// </summary>
		protected virtual void OnRightMarkMouseMove(MouseEventArgs e)
		{
			if(RightMarkMouseMove != null)
			{
				RightMarkMouseMove(this, e);
			}
		}
		
		[Category("Right Mark")]
		public event EventHandler RightMarkMouseLeave;

		protected virtual void OnRightMarkMouseLeave(EventArgs e)
		{
			if(RightMarkMouseLeave != null)
			{
				RightMarkMouseLeave(this, e);
			}
		}

		#endregion
		
		#region m_TextBox  Events 

		
		private void OnTextBoxMouseDown(object sender, MouseEventArgs e)
		{
			// The coordinates stay relative to the text box, which sits at (3,3) inside this
			// control.
			OnMouseDown(e);
		}

		/// <summary>
		/// Raises this control's MouseEnter once. If the screen tip is active and no hover is
		/// pending, it marks hovering and starts OnTooltipProc through the timing data that
		/// OnMouseLeave later finishes.
		/// </summary>
		private void OnTextBoxMouseEnter(object sender, EventArgs e)
		{
			if(m_MouseEnter) return;
			
			m_MouseEnter = true;
			base.OnMouseEnter(EventArgs.Empty);
			
			if(m_ScreenTip.Active == false) return;
			
			if(m_MouseHover) return;
			
			m_MouseHover = true;

            TimingData data = TimingManager.Instance.Data[m_Tooltip];
            lock (data)
            {
                data.InitTiming(new TimingEventHandler(OnTooltipProc), 1300, 1299);
            }
		}

		private void OnTextBoxMouseHover(object sender, EventArgs e)
		{
			// Keeps the editor's cursor in line with the control's base cursor.
			m_TextBox.Cursor = base.Cursor;
			m_MouseHover = true;
			OnMouseHover(e);
		}

		private void OnTextBoxMouseLeave(object sender, EventArgs e)
		{
            // Lets OnMouseEnter recognise that the pointer came from the text box and swallow that
            // enter.
            m_TextBoxLeave = true;
			m_MouseHover = false;
		}
		
		private void OnTextBoxMouseMove(object sender, MouseEventArgs e)
		{
            // Calls the base handler directly, so the mark hit testing in OnMouseMove does not run
            // for text-box moves.
            base.OnMouseMove(e);
		}
		
		private void OnTextBoxMouseUp(object sender, MouseEventArgs e)
		{
			OnMouseUp(e);
		}

		private void OnTextBoxMouseWheel(object sender, MouseEventArgs e)
		{
			OnMouseWheel(e);
		}
		
		private void OnTextBoxKeyDown(object sender, KeyEventArgs e)
		{
			OnKeyDown(e);
		}
		
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{   
			// LButton (1) combined with Back (8) equals Tab (9), so this matches Shift+Tab. It
			// moves focus to the previous control on the form and reports the key as handled.
			if(keyData == (Keys.LButton | Keys.Back | Keys.Shift))
			{				
				FindForm().SelectNextControl(this, false, true, true, true);
				return true;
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

		protected override void OnGotFocus(EventArgs e)
		{
			// Focus always moves on to the editor. The base is not called here, because
			// OnTextBoxGotFocus raises GotFocus instead.
			m_TextBox.Focus();
		}
		
		/// <summary>
		/// Left empty so LostFocus is raised only from OnTextBoxLostFocus.
		/// </summary>
		protected override void OnLostFocus(EventArgs e)
		{
			
		}
		
		private void OnTextBoxGotFocus(object sender, EventArgs e)
		{
			m_TextEdit = false;
			// Text returns the formatted Value, so this saves the number's text, not what was
			// typed.
			m_OriginalText = Text;
			if((FocusBehavior & FocusBehavior.DeleteAll) == FocusBehavior.DeleteAll)
			{
				// Clearing goes through Text, so the editor empties and OnTextChanged marks the
				// text as unparsed. Value itself keeps its number.
				Text = string.Empty;
			}

			if((FocusBehavior & FocusBehavior.DeleteAllRestore) == FocusBehavior.DeleteAllRestore)
			{
				Text = string.Empty;
			}
			
			if((FocusBehavior & FocusBehavior.MoveFirst) == FocusBehavior.MoveFirst)
			{
				m_TextBox.SelectionStart = 0;
			}

			if((FocusBehavior & FocusBehavior.MoveLast) == FocusBehavior.MoveLast)
			{
				int pos = Text.Length;
				if(pos < 0)
				{
					pos = 0;
				}
				m_TextBox.SelectionStart = pos;
			}

			// Applied after the MoveFirst and MoveLast checks, so when combined with them the
			// whole text ends up selected.
			if((FocusBehavior & FocusBehavior.SelectAll) == FocusBehavior.SelectAll)
			{
				m_TextBox.SelectAll();
			}

			base.OnGotFocus (e);
		}

		private void OnTextBoxLostFocus(object sender, EventArgs e)
		{
			if((FocusBehavior & FocusBehavior.DeleteAllRestore) == FocusBehavior.DeleteAllRestore)
			{
				// When the user has not edited, or has left the box empty, the saved text is
				// written back. It then parses into Value again.
				if(!m_TextEdit || Text == string.Empty)
				{					
					Text = m_OriginalText; 
				}
			}
			m_TextEdit = false;
			base.OnLostFocus (e);
		}

		private void OnTextBoxDoubleClick(object sender, EventArgs e)
		{
			base.OnDoubleClick(e);
		}
		
		private void OnTextBoxClick(object sender, EventArgs e)
		{
			OnClick(e);
		}

		private void OnTextBoxDragDrop(object sender, DragEventArgs e)
		{
			OnDragDrop(e);
		}
		
		private void OnTextBoxDragEnter(object sender, DragEventArgs e)
		{
			OnDragEnter(e);
		}
		
		private void OnTextBoxDragLeave(object sender, EventArgs e)
		{
			OnDragLeave(e);
		}
		
		private void OnTextBoxDragOver(object sender, DragEventArgs e)
		{
			OnDragOver(e);
		}
		
		private void OnTextBoxEnter(object sender, EventArgs e)
		{
			base.OnEnter (e);
		}
		
		private void OnTextBoxLeave(object sender, EventArgs e)
		{
			base.OnLeave (e);
		}

		private void OnTextBoxTextChanged(object sender, EventArgs e)
		{
			OnTextChanged(e);
		}

		private void OnTextBoxFontChanged(object sender, EventArgs e)
		{
			// Keeps the editor's font locked to Style.Font and reverts any other change.
			if(m_TextBox.Font != Style.Font)
			{
				m_TextBox.Font = Style.Font;
			}
		}

		#endregion
		
		#region FocusBehavior  
		
		
		[Category("Behavior")]
		[DefaultValue(FocusBehavior.SelectAll)]
		[Description("Gets or sets the focus behavior.")]
		public FocusBehavior FocusBehavior
		{
			get { return m_FocusBehavior; }
			set { m_FocusBehavior = value; }
		}
		
		#endregion
		
		#region ScreenTip  
		
		
		[Category("Appearance")]
		[Description("Gets or sets the screen tip.")]
		public ScreenTip ScreenTip
		{
			get {return m_ScreenTip;}
			set {m_ScreenTip = value;}
		}
		
		#endregion ScreenTip

		#region Minimum 
      
      	/// <summary>
		/// 				Gets or sets the Decimal Minimum
        /// </summary>
		[Category("Data")]
		[Description("Gets or sets the minimum.")]
        public decimal Minimum
		{
			get {return m_Minimum;}
			set 
			{
				// Only the text is refreshed. A Value below a new Minimum stays until Value is
				// next assigned.
				m_Minimum = value;
				m_TextBox.Text = GetNumberText();
			}
		}
		
		#endregion Minimum

		#region Maximum 
      	
      	/// <summary>
		/// 				Gets or sets the Maximum
        /// </summary>
        /// <remarks>
        ///     Value cannot be set outside Minimum and Maximum. 
        ///     Minimum and Maximum can also be set beyond the value of the control.
        /// </remarks>
		[Category("Data")]
		[Description("Gets or sets the maximum.")]
        public decimal Maximum
		{
			get { return m_Maximum; }
			set 
			{
				// As with Minimum, the current Value is not re-clamped here.
				m_Maximum = value; 
				m_TextBox.Text = GetNumberText();
			}
		}
		
		#endregion Maximum

		#region Increment 
      	
      	/// <summary>
		/// 				Gets or sets the Increment
        /// </summary>
		[Description("Gets or sets the increment.")]
        [Category("Data")]
		public decimal Increment
		{
			get {return m_Increment;}
			set 
			{
				// Affects only later steps from the buttons and arrow keys. The text is
				// reformatted from the unchanged Value.
				m_Increment = value;
				m_TextBox.Text = GetNumberText();
			}
		}
		
		#endregion Increment

		#region DecimalPlaces 
		
		[Category("Data")]
		[Description("Gets or sets the decimal places.")]
        public int DecimalPlaces
		{
			get {return m_DecimalPlaces;}
			set 
			{
				// A negative count becomes 0, giving "F0" or "N0" formatting.
				m_DecimalPlaces = value;
				if(m_DecimalPlaces < 0) m_DecimalPlaces = 0;
				
				m_TextBox.Text = GetNumberText();
			}
		}
		
		#endregion DecimalPlaces

		#region Prefix 
		
		[Description("Gets or sets the prefix.")]
		[Localizable(true)]
		[Category("Data")]
		public string Prefix
		{
			get {return m_Prefix;}
			set 
			{
				m_Prefix = value;
				
				m_TextBox.Text = GetNumberText();
			}
		}
		
		#endregion Prefix

		#region Suffix 
        
		[Category("Data")]
		[Localizable(true)]
		[Description("Gets or sets the suffix.")]
		public string Suffix
		{			
			get {return m_Suffix;}
			set 
			{
				m_Suffix = value;
				
				m_TextBox.Text = GetNumberText();
			}
		}
		
		#endregion Suffix

		#region Value 
      	
      	/// <summary>
		/// 				Gets or sets the Decimal Value
        /// </summary>
		[Description("Gets or sets the value.")]
        [Category("Data")]
		public decimal Value
		{
			get {return m_Value;}
			set
			{
				// Minimum is checked before Maximum, so if Minimum exceeds Maximum the result is
				// Maximum. With Minimum 10 and Maximum 5, an input of 7 becomes 10, then 5.
				m_Value = (value);
                if (m_Value < this.Minimum)
                {
                    m_Value = this.Minimum;
                }

                if (m_Value > this.Maximum)
                {
                    m_Value = this.Maximum;
                }
				// Writing the text raises TextChanged, and OnTextChanged parses the formatted
				// number back into the same Value.
				m_TextBox.Text = GetNumberText(); 
			}
		}
		
		#endregion Value
		
		#region ThousandsSeparator 

		[Category("Data")]
		[Description("Gets or sets a value indicating whether [thousands separator].")]
		public bool ThousandsSeparator
		{
            get { return m_ThousandsSeparator; }
			set 
			{ 
				// Switches GetNumberText between "F" and "N" formatting and reformats at once.
				m_ThousandsSeparator = value;
				m_TextBox.Text = GetNumberText();
			}
		}
		
		#endregion ThousandsSeparator 
      
      	#region BaseLine 
      	
		internal int BaseLine
		{
			// Bottom edge of the editor in this control's client coordinates.
			get {return m_TextBox.Bottom;}
		}
		
		#endregion BaseLine
      	
      	#region StickyLabel 				
      	
      	[Description("Gets or sets the control label.")]
		[Category("Appearance")]
		public StickyLabel StickyLabel
		{
			// Moves the Invalidate and LabelControlSet subscriptions from the old label object to
			// the new one. Handlers on the label control itself are removed by
			// ClearStickyHandlers.
			get { return m_StickyLabel; }
			set 
			{
				if(m_StickyLabel != null)
				{
					m_StickyLabel.Invalidate -= new EventHandler(OnInvalidateStyle);
					m_StickyLabel.LabelControlSet -= new EventHandler(this.OnLabelControlSet);
				}
				m_StickyLabel = value;
				if(m_StickyLabel != null)
				{
					m_StickyLabel.Invalidate +=new EventHandler(OnInvalidateStyle);
					m_StickyLabel.LabelControlSet += new EventHandler(this.OnLabelControlSet);
				}
			}
		}

        /// <summary>
        /// Detaches every handler this box attached to its sticky label and that label's control.
        /// </summary>
        public void ClearStickyHandlers()
        {
            if (m_StickyLabel != null)
            {
                m_StickyLabel.Invalidate -= new EventHandler(OnInvalidateStyle);
                m_StickyLabel.LabelControlSet -= new EventHandler(this.OnLabelControlSet);
                if (m_StickyLabel.LabelControl != null)
                {
                    StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
                    StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
                    StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
                    StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
                }
            }
        }

        /// <summary>
        /// Each label control belongs to one box. The manager's current holder of one of the four
        /// known types has its LabelControl cleared, this box is registered as holder, and the
        /// label control's handlers are removed, then added, so each is attached once.
        /// </summary>
        private void OnLabelControlSet(object sender, EventArgs e)
        {

            Control holder = StickyLabelManager.Instance.GetHolder(((StickyLabel)sender).LabelControl);
            
            if(holder is EditBox)
            {
                ((EditBox)holder).StickyLabel.LabelControl = null;
            }
            else if(holder is SpinEditBox)
            {
                ((SpinEditBox)holder).StickyLabel.LabelControl = null;
            }
            else if (holder is RichEditBox)
            {
                ((RichEditBox)holder).StickyLabel.LabelControl = null;
            }
            else if (holder is DatePicker)
            {
                ((DatePicker)holder).StickyLabel.LabelControl = null;
            }

            StickyLabelManager.Instance.AddLabel(((StickyLabel)sender).LabelControl, this);
            StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
            StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
            StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
            StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
            StickyLabel.LabelControl.SizeChanged += m_EventSizeChanged;
            StickyLabel.LabelControl.LocationChanged += m_EventLocationChanged;
            StickyLabel.LabelControl.ParentChanged += m_EventParentChanged;
            StickyLabel.LabelControl.TextChanged += m_EventTextChanged;
        }
        
        
        /// <summary>
        /// Re-entrancy guard. Moving the label raises its LocationChanged, which would move this
        /// box back, so both directions skip their work while the flag is false.
        /// </summary>
        private bool m_CanUpdateLabelControl = true;
        
        /// <summary>
        /// Sizes and places the label control as a frame around this box, leaving room for the
        /// label text on the side named by Alignment. A Label or RichLabel is measured, the frame
        /// is placed with AutoSize or the fixed StickyLabel.Size, and this box is raised above it.
        /// Any exception detaches the label, and the finally block always clears the guard.
        /// </summary>
        public void UpdateLabelControl()
		{ 
            if (!m_CanUpdateLabelControl)
            {
                return;
            }

            try
            {
                #region 하는중이면 리턴

                // Nothing is laid out without a label control or before initialisation, and the
                // guard is not yet taken at this point.
                if (this.StickyLabel == null || this.StickyLabel.LabelControl == null || !m_Initialized)
                {
                    return;
                }

                m_CanUpdateLabelControl = false;

                #endregion 하는중이면 리턴

                #region 이벤트제거

                // The label's own size and location events are removed while it is moved, so they
                // cannot feed back. TextChanged stays attached.
                StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
                StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
                StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;

                #endregion 이벤트제거

                #region 라벨크기변경

                int labelXSpace = 0;
                int labelYSpace = 0;

                int borders = 0;
                // A bordered label grows by 2 pixels on each side of the box.
                if (this.StickyLabel.Border)
                {
                    borders = 2;
                }

                if (this.StickyLabel.LabelControl is Label)
                {
                    Label label = (Label)this.StickyLabel.LabelControl;
                    label.AutoSize = false;
                    label.SetTextAlign(this.StickyLabel.Alignment);
                    // Label text for MiddleCenter is drawn middle-left, so it stays in the space
                    // left of the box.
                    if (this.StickyLabel.Alignment == ContentAlignment.MiddleCenter)
                    {
                        label.SetTextAlign(ContentAlignment.MiddleLeft);
                    }

                    // Measuring the label text forces the label's handle to exist. labelXSpace and
                    // labelYSpace are the width and height reserved for the text.
                    Graphics g = Graphics.FromHwnd(label.Handle);
                    SizeF labelSize1 = g.MeasureString(label.Text, label.Style.Font);

                    Region textRegion;
                    Point labelPoint = DrawUtils.MeasureDisplayString
                        (g, label.Text, label.Style.Font, (int)labelSize1.Width + 20, (int)labelSize1.Height + 20, out textRegion);
                    labelXSpace = labelPoint.X + 2;
                    labelYSpace = (int)labelSize1.Height + 1;

                    g.Dispose();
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
                    else if (this.StickyLabel.Alignment == ContentAlignment.MiddleCenter ||
                        this.StickyLabel.Alignment == ContentAlignment.MiddleLeft)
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

                    Graphics g = Graphics.FromHwnd(label.Handle);
                    SizeF labelSize1 = g.MeasureString(label.TextUnformatted, label.Style.Font);

                    Region textRegion;
                    Point labelPoint = DrawUtils.MeasureDisplayString
                        (g, label.TextUnformatted, label.Style.Font, (int)labelSize1.Width + 20, (int)labelSize1.Height + 20, out textRegion);
                    labelXSpace = labelPoint.X + 2;
                    labelYSpace = (int)labelSize1.Height + 1;

                    g.Dispose();
                }

                #endregion 라벨크기변경

                #region 라벨위치계산
                
                if (this.StickyLabel.AutoSize)
                {
                    // The frame extends left by the text width. With Left 100, Width 121, Height
                    // 27, labelXSpace 40 and borders 2, the label gets Left 58, Width 165 and
                    // Height 31, with its top 2 above the box.
                    if (this.StickyLabel.Alignment == ContentAlignment.MiddleLeft ||
                            this.StickyLabel.Alignment == ContentAlignment.MiddleCenter)
                    {
                        this.StickyLabel.LabelControl.Left = Left - labelXSpace - 2;
                        this.StickyLabel.LabelControl.Top = Top - borders;
                        this.StickyLabel.LabelControl.Width = Width + labelXSpace + 2 * borders;
                        this.StickyLabel.LabelControl.Height = Height + 2 * borders;
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.MiddleRight)
                    {
                        this.StickyLabel.LabelControl.Left = Left - borders;
                        this.StickyLabel.LabelControl.Top = Top - borders;
                        this.StickyLabel.LabelControl.Width = Right - StickyLabel.LabelControl.Left + 2 + borders + labelXSpace;
                        this.StickyLabel.LabelControl.Height = Height + 2 * borders;
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.TopCenter ||
                            this.StickyLabel.Alignment == ContentAlignment.TopLeft ||
                            this.StickyLabel.Alignment == ContentAlignment.TopRight)
                    {
                        this.StickyLabel.LabelControl.Left = Left - borders;
                        // The frame reaches above the box by the text height plus 4, and grows by
                        // 3 more at the bottom.
                        this.StickyLabel.LabelControl.Top = Top - 2 - labelYSpace - 2;
                        this.StickyLabel.LabelControl.Width = Width + 2 * borders;
                        this.StickyLabel.LabelControl.Height = Height + 3 + 2 * borders + labelYSpace;
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.BottomCenter ||
                            this.StickyLabel.Alignment == ContentAlignment.BottomLeft ||
                             this.StickyLabel.Alignment == ContentAlignment.BottomRight)
                    {
                        this.StickyLabel.LabelControl.Left = Left - borders;
                        this.StickyLabel.LabelControl.Top = Top - borders;
                        this.StickyLabel.LabelControl.Width = Width + 2 * borders;
                        this.StickyLabel.LabelControl.Height = Height + 2 * borders + labelYSpace;
                    }
                }
                else // not autosize!!!
                {
                    // Without AutoSize, StickyLabel.Size sets the fixed room for the text in place
                    // of the measured space.
                    if (this.StickyLabel.Alignment == ContentAlignment.MiddleLeft ||
                            this.StickyLabel.Alignment == ContentAlignment.MiddleCenter)
                    {
                        this.StickyLabel.LabelControl.Width = this.StickyLabel.Size + Width + 2 * borders;
                        this.StickyLabel.LabelControl.Left = Left - borders - this.StickyLabel.Size;
                        this.StickyLabel.LabelControl.Top = Top - borders;
                        this.StickyLabel.LabelControl.Height = Height + 2 * borders;
                        if (this.StickyLabel.LabelControl is Label)
                        {
                            // Vista and Rounded label shapes get one extra pixel of height.
                            if (((Label)this.StickyLabel.LabelControl).Style.Shape == ObriRex.EntrySet.Shape.Vista ||
                                ((Label)this.StickyLabel.LabelControl).Style.Shape == ObriRex.EntrySet.Shape.Rounded)
                            {
                                this.StickyLabel.LabelControl.Height += 1;
                            }
                        }
                        else if (this.StickyLabel.LabelControl is RichLabel)
                        {
                            if (((RichLabel)this.StickyLabel.LabelControl).Style.Shape == ObriRex.EntrySet.Shape.Vista ||
                                ((RichLabel)this.StickyLabel.LabelControl).Style.Shape == ObriRex.EntrySet.Shape.Rounded)
                            {
                                this.StickyLabel.LabelControl.Height += 1;
                            }
                        }
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.MiddleRight)
                    {
                        StickyLabel.LabelControl.Left = Left - borders;
                        StickyLabel.LabelControl.Top = Top - borders;
                        StickyLabel.LabelControl.Width = Width + this.StickyLabel.Size + 2 * borders;
                        StickyLabel.LabelControl.Height = Height + 2 * borders;
                        if (this.StickyLabel.LabelControl is Label)
                        {
                            if (((Label)this.StickyLabel.LabelControl).Style.Shape == ObriRex.EntrySet.Shape.Vista ||
                                ((Label)this.StickyLabel.LabelControl).Style.Shape == ObriRex.EntrySet.Shape.Rounded)
                            {
                                StickyLabel.LabelControl.Height += 1;
                            }
                        }
                        else if (this.StickyLabel.LabelControl is RichLabel)
                        {
                            if (((RichLabel)this.StickyLabel.LabelControl).Style.Shape == ObriRex.EntrySet.Shape.Vista ||
                                ((RichLabel)this.StickyLabel.LabelControl).Style.Shape == ObriRex.EntrySet.Shape.Rounded)
                            {
                                StickyLabel.LabelControl.Height += 1;
                            }
                        }
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.TopCenter ||
                            this.StickyLabel.Alignment == ContentAlignment.TopLeft ||
                            this.StickyLabel.Alignment == ContentAlignment.TopRight)
                    {
                        StickyLabel.LabelControl.Left = Left - borders;
                        StickyLabel.LabelControl.Height = this.StickyLabel.Size + Height + 2 * borders;
                        StickyLabel.LabelControl.Top = Top - borders - this.StickyLabel.Size;
                        StickyLabel.LabelControl.Width = Width + 2 * borders;
                        if (this.StickyLabel.LabelControl is Label)
                        {
                            // Chamfered and Flat shapes are trimmed by one pixel, in width for
                            // Label and in height for RichLabel.
                            if (((Label)this.StickyLabel.LabelControl).Style.Shape == ObriRex.EntrySet.Shape.Chamfered ||
                                ((Label)this.StickyLabel.LabelControl).Style.Shape == ObriRex.EntrySet.Shape.Flat)
                            {
                                StickyLabel.LabelControl.Width -= 1;
                            }
                        }
                        else if (this.StickyLabel.LabelControl is RichLabel)
                        {
                            if (((RichLabel)this.StickyLabel.LabelControl).Style.Shape == ObriRex.EntrySet.Shape.Chamfered ||
                                ((RichLabel)this.StickyLabel.LabelControl).Style.Shape == ObriRex.EntrySet.Shape.Flat)
                            {
                                StickyLabel.LabelControl.Height -= 1;
                            }
                        }
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.BottomCenter ||
                            this.StickyLabel.Alignment == ContentAlignment.BottomLeft ||
                             this.StickyLabel.Alignment == ContentAlignment.BottomRight)
                    {
                        StickyLabel.LabelControl.Left = Left - borders;
                        StickyLabel.LabelControl.Height = this.StickyLabel.Size + Height + 2 * borders;
                        StickyLabel.LabelControl.Top = Top - borders + 1;
                        StickyLabel.LabelControl.Width = Width + 2 * borders;
                        if (this.StickyLabel.LabelControl is Label)
                        {
                            if (((Label)this.StickyLabel.LabelControl).Style.Shape == ObriRex.EntrySet.Shape.Chamfered ||
                                ((Label)this.StickyLabel.LabelControl).Style.Shape == ObriRex.EntrySet.Shape.Flat)
                            {
                                StickyLabel.LabelControl.Width -= 1;
                            }
                        }
                        else if (this.StickyLabel.LabelControl is RichLabel)
                        {
                            if (((RichLabel)this.StickyLabel.LabelControl).Style.Shape == ObriRex.EntrySet.Shape.Chamfered ||
                                ((RichLabel)this.StickyLabel.LabelControl).Style.Shape == ObriRex.EntrySet.Shape.Flat)
                            {
                                StickyLabel.LabelControl.Height -= 1;
                            }
                        }
                    }
                }

                #endregion 라벨위치계산

                #region 부모부여/이벤트추가/BringToFront

                if (Parent != null)
                {
                    // Keeps the label in this box's container, and BringToFront then keeps the box
                    // drawn above its frame.
                    StickyLabel.LabelControl.Parent = Parent;
                }

                BringToFront();

                StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
                StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
                StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
                StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
                StickyLabel.LabelControl.SizeChanged += m_EventSizeChanged;
                StickyLabel.LabelControl.LocationChanged += m_EventLocationChanged;
                StickyLabel.LabelControl.ParentChanged += m_EventParentChanged;
                StickyLabel.LabelControl.TextChanged += m_EventTextChanged;

                #endregion 부모부여/이벤트추가/BringToFront

                // Releases the guard on success. The finally block repeats this after an early
                // return or an exception.
                m_CanUpdateLabelControl = true;
            }
            catch
            {
                // A label that fails to lay out is detached rather than left half-placed.
                if(StickyLabel != null)
                    StickyLabel.LabelControl = null;
            }
            finally
            {
                m_CanUpdateLabelControl = true;
            }
		}

        void LabelControl_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Changed label text may change the measured space, so the frame is laid out again.
        /// </summary>
        void LabelControl_TextChanged(object sender, EventArgs e)
        {
            UpdateLabelControl();
        }

        /// <summary>
        /// The box follows its label into a new container, then repositions itself inside the
        /// frame.
        /// </summary>
        void LabelControl_ParentChanged(object sender, EventArgs e)
        {
            if (((Control)sender).Parent == null) return;
            Parent = ((Control)sender).Parent;
            LabelControl_LocationChanged(sender, e);
        }

        /// <summary>
        /// Inverse of UpdateLabelControl: it puts the box back at its spot inside a moved label
        /// frame. With MiddleLeft, label (58,38), width 165, borders 2 and box width 121, the box
        /// goes to Left 58 + 165 - 2 - 121 = 100 and Top 40.
        /// </summary>
        void LabelControl_LocationChanged(object sender, EventArgs e)
        {
            Point labelPoint = ((Control)sender).Location;
            Size labelSize = ((Control)sender).Size;

            #region 핸들러체크

            if (this.StickyLabel.LabelControl == null || !m_Initialized)
            {
                return;
            }

            if (!m_CanUpdateLabelControl)
            {
                return;
            }

            m_CanUpdateLabelControl = false;

            #endregion 핸들러체크

            int borders = 0;
            if (this.StickyLabel.Border)
            {
                borders = 2;
            }

            if (this.StickyLabel.Alignment == ContentAlignment.MiddleLeft ||
                    this.StickyLabel.Alignment == ContentAlignment.MiddleCenter)
            {
                this.Left = labelPoint.X + labelSize.Width - borders - this.Width;
                this.Top = labelPoint.Y + borders;
            }
            else if (this.StickyLabel.Alignment == ContentAlignment.MiddleRight)
            {
                this.Left = labelPoint.X + borders;
                this.Top = labelPoint.Y + borders;
            }
            else if (this.StickyLabel.Alignment == ContentAlignment.TopCenter ||
                    this.StickyLabel.Alignment == ContentAlignment.TopLeft ||
                    this.StickyLabel.Alignment == ContentAlignment.TopRight)
            {
                this.Left = labelPoint.X + borders;
                // Undoes the top offset used in UpdateLabelControl. A frame top of T - 4 -
                // labelYSpace and height Height + 3 + 4 + labelYSpace give back exactly T.
                this.Top = labelPoint.Y + labelSize.Height - 2 * borders - this.Height + 1;
            }
            else if (this.StickyLabel.Alignment == ContentAlignment.BottomCenter ||
                    this.StickyLabel.Alignment == ContentAlignment.BottomLeft ||
                    this.StickyLabel.Alignment == ContentAlignment.BottomRight)
            {
                this.Left = labelPoint.X + borders;
                this.Top = labelPoint.Y + borders;
            }

            BringToFront();

            m_CanUpdateLabelControl = true;
        }
        
		#endregion StickyLabel 				

		#region Style 
		
		/// <summary>
		/// 				Gets or sets the control style
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the style of the control.")]
		public SpinEditBoxStyle Style 
		{
			get { return m_Style; }
			set 
			{
				// Moves the Invalidate subscription to the new style. The swap alone does not
				// trigger a relayout.
				if(m_Style != null) m_Style.Invalidate -= new EventHandler(OnInvalidateStyle);
				m_Style = value;
				if(m_Style != null) m_Style.Invalidate += new EventHandler(OnInvalidateStyle);
				
			}
		}

		#endregion Style 

		#region TabStop 
		
		/// <summary>
		/// 				Gets or sets whether the control respond to the Tab key
		/// </summary>
		[Description("Gets or sets a value indicating whether the user can give the focus to this control using the TAB key.")]
		[DefaultValue(true)]
		[Category("Behavior")]
		public bool TabStop 
		{
			get 
			{
				// Hides the base TabStop and maps it to the editor, which is the control that
				// actually receives focus.
				return m_TextBox.TabStop;
			}
			
			set 
			{
				m_TextBox.TabStop = value;
			}
		}

		#endregion TabStop 

		#region Text 

		[Browsable(false)]
		[Description("Gets or sets the text of the control.")]
		[Category("Appearance")]
		public override string Text
		{
			// Always returns the formatted Value, not the raw editor text. After typing "12x",
			// Text still reports the last parsed number.
			get { return GetNumberText();  }
			// The editor's change parses the new text into Value, and the base text is stored as
			// well.
			set { m_TextBox.Text = value; base.Text = value; }
		}

		#endregion Text

		#region LeftMark Style 
		
		[Description("Gets or sets the left mark object for the control.")]
		[Category("Appearance")]
		public Mark LeftMark 
		{
			get { return m_LeftMark; }
			set 
			{
				if(m_LeftMark != null) m_LeftMark.Invalidate -= new EventHandler(OnInvalidateStyle);
				m_LeftMark = value;
				if(m_LeftMark != null) m_LeftMark.Invalidate += new EventHandler(OnInvalidateStyle);
			}
		}

		#endregion Left Mark Style 

		#region Right Mark Style 
		
		[Description("Gets or sets the right mark object for the control.")]
		[Category("Appearance")]
		public Mark RightMark 
		{
			get { return m_RightMark; }
			set 
			{
				if(m_RightMark != null) m_RightMark.Invalidate -= new EventHandler(OnInvalidateStyle);
				m_RightMark = value;
				if(m_RightMark != null) m_RightMark.Invalidate +=new EventHandler(OnInvalidateStyle);
			}
		}

		#endregion Right Mark Style 
        
		#region BackColor 
		
		/// <summary>
		/// 				Gets or sets the background color.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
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
       	/// Never serialised: the visible colours come from Style, so this value is not written by
       	/// the designer.
       	/// </summary>
       	private bool ShouldSerializeBackColor() 
       	{
			return false;
		}
       			
		#endregion BackColor
		
		#region Cursor 

		[Category("Appearance")]
		[Description("Gets or sets the cursor that is displayed when the mouse pointer is over the control.")]
		public Cursor Cursor
		{
			// Hides the base Cursor. It reads the editor's cursor and sets both the base and the
			// editor.
			get { return m_TextBox.Cursor; }
			set 
			{ 
				base.Cursor = value;
				m_TextBox.Cursor = value;
				m_TextBox.Invalidate();
			}
		}
		
       	private bool ShouldSerializeCursor() 
       	{
			// Serialised only when it differs from the IBeam set in the constructor.
			return (Cursor != Cursors.IBeam);
		}

		#endregion Cursor

		#region BackgroundImage 
		
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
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
		
		#endregion BackgroundImage

		#region BackgroundImageLayout 
		
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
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
		
		#endregion BackgroundImageLayout
      	
      	#region ForeColor 
		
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
       		
		#endregion ForeColor	
      	
      #region Focused 
		
		[Browsable(false)]
		public override bool Focused 
		{
			get 
			{
				// Counts as focused whenever the editor or a button inside has focus.
				return ContainsFocus;
			}
		}
		
		#endregion Focused
      	
      	#region RightToLeft 
		
		[Browsable(false)]
		[DefaultValue(RightToLeft.No)]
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
		
		#endregion RightToLeft
		
		#region Font 

		/// <summary>
		/// RecalcLayout overwrites this from Style.Font, so it is hidden and never serialised.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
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

		#endregion Font

		#region CaretWidth  

		[DefaultValue(1)]
		[Description("Gets or sets the width of the caret in editor.")]
		[Category("Appearance")]
		public int CaretWidth
		{
			// Passed straight to the editor.
			get { return m_TextBox.CaretWidth; }
			set 
			{
				m_TextBox.CaretWidth = value;
				m_TextBox.Invalidate();
			}
		}
		
		#endregion CaretWidth 

		#region CaretColor  

		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		[Description("Gets or sets the color of the caret in editor.")]
		[Category("Appearance")]
		public Color CaretColor
		{
			get { return m_TextBox.CaretColor; }
			set 
			{
				m_TextBox.CaretColor = value;
				m_TextBox.Invalidate();
			}
		}
       	
       	private bool ShouldSerializeCaretColor() 
		{
			// Serialised only when it differs from black.
			return (m_TextBox.CaretColor != Color.Black);
		}
		
		#endregion CaretColor 

		#region TextAlign  

		[DefaultValue(HorizontalAlignment.Left)]
		[Category("Appearance")]
		[Description("Gets or sets how text is aligned in a control.")]
		public HorizontalAlignment TextAlign
		{
			get { return m_TextBox.TextAlign;  }
			set 
			{
				m_TextBox.TextAlign = value;
				// Reapplies the style font after the alignment change, then repaints.
				m_TextBox.Font = Style.Font;
				Invalidate();
			}
		}
		
		#endregion TextAlign  

		#region MaxLength 
		[Category("Behavior")]
		[DefaultValue(32767)]
		[Description("Gets or sets the maximum number of characters the user can type or paste into the text box control.")]
		public int MaxLength
		{
			// Limits typing and pasting only. Value and its formatted text are written without
			// this check.
			get { return m_TextBox.MaxLength;  }
			set 
			{
				m_TextBox.MaxLength = value;
				m_TextBox.Invalidate();
			}
		}
		
		#endregion MaxLength 
		
		#region ReadOnly 

		[Category("Behavior")]
		[DefaultValue(false)]
		[Description("Gets or sets a value indicating whether text in the text box is read-only.")]
		public bool ReadOnly
		{
			get { return m_TextBox.ReadOnly;  }
			set 
			{
				// Only typing is blocked. The spin buttons and arrow keys still change Value.
				m_TextBox.ReadOnly = value;
				m_TextBox.Invalidate();
			}
		}
		#endregion ReadOnly 

		#region IsValid 
      	
		[Category("Masked Edit")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool IsValid
		{
			get { return m_TextBox.IsValid; }
		}
		
		#endregion IsValid

		#region ValueProgress 
		
		[Category("Data")]
		[DefaultValue(0)]
		[Description("Gets or sets the value progress.")]
		public int ValueProgress
		{
			get { return m_ValueProgress; }
			set 
			{
				// Clamped to 0 to 100. Setting 150 stores 100 and fills the full width.
				m_ValueProgress = value;
				if(m_ValueProgress <0) m_ValueProgress = 0;
				if(m_ValueProgress > 100 ) m_ValueProgress = 100;
				Invalidate();
			}
		}
		
		#endregion ValueProgress 
		
		#region ISupportInitialize Members 

		public void BeginInit()
		{
			// Clears m_Initialized, so label layout and label-following pause while designer code
			// sets properties.
			m_Initialized = false;
		}

		public void EndInit()
		{
			// Pushes the style's font and colours into the editor once all properties are set.
			m_TextBox.Font = Style.Font;
			m_TextBox.BackColor = Style.BackColor;
			m_TextBox.ForeColor = Style.ForeColor; 
			if(m_StickyLabel != null)
			{
				// Removes, then adds, the label handlers, so calling EndInit more than once never
				// subscribes twice.
				m_StickyLabel.Invalidate -= new EventHandler(OnInvalidateStyle);
				m_StickyLabel.LabelControlSet -= new EventHandler(OnLabelControlSet);
				m_StickyLabel.Invalidate +=new EventHandler(OnInvalidateStyle);
				m_StickyLabel.LabelControlSet += new EventHandler(this.OnLabelControlSet);
				if(m_StickyLabel.LabelControl != null)
				{
					// Registers this box as the label's holder and attaches the label-control
					// handlers the same way.
					StickyLabelManager.Instance.AddLabel(m_StickyLabel.LabelControl, this);
					StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
                    StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
                    StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
                    StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
					StickyLabel.LabelControl.SizeChanged += m_EventSizeChanged;
                    StickyLabel.LabelControl.LocationChanged += m_EventLocationChanged;
                    StickyLabel.LabelControl.ParentChanged += m_EventParentChanged;
                    StickyLabel.LabelControl.TextChanged += m_EventTextChanged;
				}
			}
			Invalidate();
            UpdateLabelControl();
			// Only at run time. In design mode the flag stays false unless Initialized() is
			// called.
			if(this.DesignMode == false) m_Initialized = true;
            
            // Fills the editor from Value as the last step, after the label work.
            m_TextBox.Text = GetNumberText();
		}

        /// <summary>
        /// Lets other code enable label layout where EndInit leaves m_Initialized false, such as in
        /// design mode.
        /// </summary>
        internal void Initialized()
        {
            m_Initialized = true;
        }

		#endregion

		#region Style 
		
		/// <summary>
		/// 				Gets or sets the FormManager style name for the control 
		/// </summary>		
		/// <remarks>
		/// 				Form manager can automatically update control whenever Style object changes
		/// </remarks>
		[DefaultValue(null)]
		[Description("Gets or sets the name of the FormManager style.")]
		[Category("Appearance")]
		[Editor(typeof(ObriRex.EntrySet.Controls.Design.FormManagerStyleUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public FormManagerStyle FormManagerStyle
		{
			get { return m_FormManagerStyle; }
			set 
			{
				// Moves this control from the old style's form manager to the new one's, skipping
				// either side that has no manager.
				if(m_FormManagerStyle != null && m_FormManagerStyle.FormManager != null)
				{
					m_FormManagerStyle.FormManager.RemoveControl(this); 
				}
				m_FormManagerStyle = value;
				if(m_FormManagerStyle != null && m_FormManagerStyle.FormManager != null)
				{
					m_FormManagerStyle.FormManager.AddControl(this); 
				}
				Invalidate(); 
			}
		}

		/// <summary>
		/// Designer reset for FormManagerStyle, which sets it to null and unregisters from the
		/// manager.
		/// </summary>
		private void ResetFormManagerStyle()
		{
			FormManagerStyle = null;
		}

		#region Colors 
		
		/// <summary>
		/// 				Sets the color scheme of the owner Control to a Money style
		/// </summary>
		public void SetMoneyBlueStyle() 
		{
			// Each preset starts from a fresh default style, then changes only the border, and the
			// back colour in the others.
			SetDefaultStyle();
			this.Style.BorderColor = Color.CornflowerBlue;
		}

		/// <summary>
		/// 				Sets the color scheme of the owner Control to a Light Sky style
		/// </summary>
		public void SetLightSkyStyle() 
		{
			SetDefaultStyle();
			this.Style.BackColor = Color.LightCyan;			
			this.Style.BorderColor = Color.CornflowerBlue;
		}
		
		/// <summary>
		/// 				Sets the color scheme of the owner Control to a Red Alert style
		/// </summary>
		public void SetRedAlertStyle() 
		{
			SetDefaultStyle();
			this.Style.BackColor = Color.MistyRose;
			this.Style.BorderColor = Color.Red;
		}
		
		/// <summary>
		/// 				Sets the color scheme of the owner Control to an Orange Box style
		/// </summary>
		public void SetOrangeBoxStyle() 
		{
			SetDefaultStyle();
			this.Style.BackColor = Color.NavajoWhite;			
			this.Style.BorderColor = Color.DarkOrange;
		}

		/// <summary>
		/// 				Removes any style changes to the owner control and reverts back to Default Color Schema
		/// </summary>
		public void SetDefaultStyle()
		{
            // Keeps the current text colour across the reset. The Style setter wires
            // OnInvalidateStyle to the new object before ForeColor is assigned, so any Invalidate
            // it raises reaches this control.
            Color tmpColor = Style.ForeColor;
			Style = new SpinEditBoxStyle();
            Style.ForeColor = tmpColor; 
		}

		#endregion Colors 

		#endregion Style 

        #region Description - 

        /// <summary>
        /// Gets or sets the desctiption of the control.  It is then used in the
        /// ControlHighlight component when <see cref="ControlHighlight.DescriptionControl"/> is set.
        /// </summary>
        [Localizable(true)]
        [Description("Gets or sets the desctiption of the control. It is then used in the ControlHighlight component when DescriptionControl is set.")]
        [Category("Appearance")]
        public string Description
        {
            get { return m_Description; }
            set 
            { 
                m_Description = value; 
            }
        }
        
        #endregion - Description

        #region ControlHighlight

        [Browsable(false)]
        [Category("Appearance")]
        [DefaultValue(false)]
        public bool ControlHighlight
        {
            get { return m_ControlHighlight; }
            set
            {
                // Only stored. Painting checks it on the next repaint to choose Style over
                // FormManagerStyle.
                m_ControlHighlight = value;
            }
        }
        #endregion
    }

}
