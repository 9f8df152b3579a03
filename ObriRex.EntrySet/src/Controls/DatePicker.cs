/*
 * Implements a Windows Forms date entry control made of a masked transparent text box and a
 * drop-down button that opens a month calendar in a popup container. The date lives in m_Value.
 * SetFormatText writes it into the text box in the current Format, and the text box's TextChanged
 * handler parses the text back into m_Value and raises DateSelected, so typing, Value changes and
 * calendar picks all pass through one path. Background, border, corner marks and shadows are
 * painted from a DatePickerStyle, or from a FormManagerStyle while one is set and ControlHighlight
 * is off. An optional sticky label is a separate control kept wrapped around this one; its layout
 * stays off until EndInit or Initialized sets m_Initialized.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;
using System.ComponentModel;
using ObriRex.EntrySet.Controls.ComboBoxInternal;
using ObriRex.EntrySet.Controls.EditBoxInternal;
using System.Reflection;
using System.Globalization;
using LicenseKit;
using ObriRex.EntrySet.Lists;
using TimingManager = ObriRex.EntrySet.Common.TimingManager;
using TimingEventHandler = ObriRex.EntrySet.Common.TimingEventHandler;
using TimingEventArgs = ObriRex.EntrySet.Common.TimingEventArgs;
using DrawUtils = ObriRex.EntrySet.Common.DrawUtils;



namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Provides functionality to select a date.
	/// </summary>
	[System.Serializable]
	[DefaultEvent("DateSelected")]
	[DefaultMember("")]
	[ToolboxBitmap(typeof(DatePicker), "EntrySet_Controls.bmp")]
    [Designer("ObriRex.EntrySet.Controls.Design.DatePickerDesigner, ObriRex.EntrySet.Designers, Version=2011.1.613.0, Culture=neutral, PublicKeyToken=f2c785cd8c0e6c39")]
    [LicenseProvider(typeof(EncryptedLicenseProvider))]
    [DefaultBindingProperty("Value")]
    [DefaultProperty("Style")]
    public class DatePicker : Control, IFormManagerControl, ISupportInitialize, IControlDescription, IStickyLabelControl
		, IControlHighlight
	{
		/// <summary>
		/// Matches the (bool, int) signature of ScreenTipCtrlImpl.ShowUp, so OnTooltipProc can pass
		/// ShowUp through Control.Invoke, which needs a delegate instance.
		/// </summary>
		internal delegate void RibbonTipDelegate(bool animate, int delay);

		/// <summary>
		/// Never shown or parented. In the shown code it is used only as the key under which
		/// TimingManager.Instance.Data holds this control's screen tip timing, both when timing
		/// starts in OnTextBoxMouseEnter and when it ends in OnMouseLeave.
		/// </summary>
		private Control m_Tooltip = new Control();
		private ScreenTip m_ScreenTip;
		private ScreenTipCtrlImpl m_ToolTip;
		/// <summary>
		/// m_MouseHover marks a pending screen tip: set when the pointer enters or hovers over the
		/// text box, and cleared on leave and by OnTooltipProc. m_MouseEnter keeps MouseEnter from
		/// being raised twice while the pointer moves between the control and its text box.
		/// </summary>
		private bool m_MouseHover;
		private bool m_MouseEnter;
		/// <summary>
		/// Set when the pointer leaves the text box or the button. The next OnMouseEnter of the
		/// control itself consumes it and returns early, so moving from a child back onto the
		/// control's frame does not raise MouseEnter a second time.
		/// </summary>
		private bool m_TextBoxLeave;

		/// <summary>
		/// PerformDropDown replaces this container with a new instance each time the popup opens
		/// and disposes the old one. Handlers attached to it therefore live only as long as that
		/// instance.
		/// </summary>
		private DropDownPopupContainer m_DropDownControl = new DropDownPopupContainer(false); 
		private DatePickerStyle m_Style = new DatePickerStyle();
		private ComboBoxButton m_Button;
		private Mark m_LeftMark = new Mark();
		private Mark m_RightMark = new Mark();
		private TextBoxTransparent m_TextBox;

		/// <summary>
		/// m_Calendar is the calendar the user clicks, parented to the popup container. m_Calendar2
		/// is styled the same way only so its SingleMonthSize can be read to size the popup.
		/// </summary>
		private MonthCalendar m_Calendar;
		private MonthCalendar m_Calendar2;
		/// <summary>
		/// Popup size taken from m_Calendar2.SingleMonthSize plus 4 pixels in each direction, which
		/// leaves room around m_Calendar, placed at (1, 2) inside the popup.
		/// </summary>
		private Size m_CalendarSize;

		/// <summary>
		/// Default custom format, used with the invariant culture both to write and to parse the
		/// text. It must agree with the DefaultValue attribute on CustomFormat, or the designer
		/// will serialize the default as a change.
		/// </summary>
		private string m_CustomFormat = "dd/MM/yyyy";
		/// <summary>
		/// Mask handed to the text box's InputMask by the InputFormat setter. It is not used for
		/// parsing; only CustomFormat and Format decide how text becomes a date.
		/// </summary>
		private string m_InputFormat = "00/00/0000";
		/// <summary>
		/// Starts at the current time. DateTime.MinValue is treated as "no date" everywhere:
		/// SetFormatText shows it as empty text, and the Time parse branch handles it specially.
		/// </summary>
		private DateTime m_Value = DateTime.Now;
		private DateTimePickerFormat m_Format = DateTimePickerFormat.Custom;

		private bool m_LeftMarkMouseOver = false;
		private TooltipWnd m_TooltipWndLeft;
		private TooltipWnd m_TooltipWndRight;
		private bool m_RightMarkMouseOver = false;
		private Point m_MousePos = new Point();
		/// <summary>
		/// Stays false until the first OnPaint. That paint only runs RecalcLayout and requests a
		/// repaint, so the first real drawing happens with the final layout.
		/// </summary>
		private bool m_RecalcLayout = false;
		/// <summary>
		/// Bit flags read by OnTextBoxGotFocus and OnTextBoxLostFocus. Each flag is tested on its
		/// own, so several may be combined.
		/// </summary>
		private FocusBehavior m_FocusBehavior = FocusBehavior.SelectAll;
		private FormManagerStyle m_FormManagerStyle;
		private bool m_DesignDisabled = false;
		/// <summary>
		/// Text captured when the text box gains focus. With DeleteAllRestore it is written back on
		/// focus loss if nothing usable was entered.
		/// </summary>
		private string m_OriginalText = string.Empty;
		private StickyLabel m_StickyLabel = null;
        /// <summary>
        /// The four label handlers are created once and kept so the same delegate instances can be
        /// removed later. The code always removes a handler before adding it, so a label never gets
        /// a second subscription however often it is rewired.
        /// </summary>
        private EventHandler m_EventSizeChanged;
        private EventHandler m_EventLocationChanged;
        private EventHandler m_EventParentChanged;
        private EventHandler m_EventTextChanged;
        private bool m_ReadOnly;
        /// <summary>
        /// Guard against re-entry between UpdateLabelControl and LabelControl_LocationChanged.
        /// Moving the label or this control raises location events that would call back into the
        /// layout code while it is still running.
        /// </summary>
        private bool m_CanUpdateLabelControl = true;
        /// <summary>
        /// Percentage from 0 to 100, clamped by the ValueProgress setter and painted as a bar
        /// across the left part of the background.
        /// </summary>
        private int m_ValueProgress = 0;
        /// <summary>
        /// Reset to false on each focus change. OnTextBoxLostFocus reads it to decide whether
        /// DeleteAllRestore brings the old text back.
        /// </summary>
        private bool m_TextEdit;
		/// <summary>
		/// Initializes a new instance of the <see cref="DatePicker"/> class.
		/// </summary>
		public DatePicker()
		{
            // The handlers must exist before anything can call UpdateLabelControl or
            // OnLabelControlSet, because both subscribe them to the label control.
            m_EventSizeChanged = new EventHandler(LabelControl_SizeChanged);
            m_EventLocationChanged = new EventHandler(LabelControl_LocationChanged);
            m_EventParentChanged = new EventHandler(LabelControl_ParentChanged);
            m_EventTextChanged = new EventHandler(LabelControl_TextChanged);

            m_ScreenTip = new ScreenTip();
			
			RuntimeEngine.Run(this.GetType(), this);
			// InitializeComponent creates m_Button and m_TextBox. The button event hookups below
			// dereference m_Button, so they must come after this call.
			InitializeComponent();
			// m_Calendar2 is parented to this control only until the first drop-down.
			// PerformDropDown reads its month size and then removes it from Controls.
			m_Calendar2 = new MonthCalendar();
			m_Calendar2.Parent = this;
			m_Calendar2.Top = 100;
			m_Calendar2.TabStop = false;
			// The real calendar lives inside the popup container. The anchors keep it stretched
			// with the container when PerformDropDown resizes it.
			m_Calendar = new MonthCalendar();
			m_Calendar.Parent = m_DropDownControl;
			m_Calendar.Left = 1;
			m_Calendar.Top = 1;
			m_Calendar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_Calendar.Visible = true;

			// Pressing the button opens or closes the popup at once on mouse down, not on click.
			// DropDown_MouseUp has an empty body.
			m_Button.MouseDown += new MouseEventHandler(DropDown_MouseDown);
			m_Button.MouseUp += new MouseEventHandler(DropDown_MouseUp);
			m_Button.MouseLeave += new EventHandler(m_Button_MouseLeave);
			m_Button.TabStop = false;
			// ResizeRedraw repaints the whole control on every resize, which the border and mark
			// drawing need because they depend on Width and Height. DoubleBuffer avoids flicker
			// from the layered drawing.
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.DoubleBuffer, true);

			// Any change in the style, either mark or the sticky label ends in OnInvalidateStyle,
			// which recomputes layout and repaints.
			m_Style.Invalidate += new EventHandler(OnInvalidateStyle);
			m_LeftMark.Invalidate += new EventHandler(OnInvalidateStyle);
			m_RightMark.Invalidate += new EventHandler(OnInvalidateStyle);

			m_StickyLabel = new StickyLabel();
			m_StickyLabel.Invalidate += new EventHandler(OnInvalidateStyle);
			// Overrides the 144 x 32 size set in InitializeComponent. RecalcLayout later forces
			// Height to the text box height plus 7.
			Size = new Size(121, 20);
            Cursor = Cursors.IBeam;
            // Subscribed only on the first container instance. PerformDropDown attaches
            // m_DropDownControl_Hidden to each new container instead.
            m_DropDownControl.Hidden += this.OnDropDownControl_PopupClose;
        }

		/// <summary>
		/// Creates the two child controls and routes almost every mouse, key, focus, drag and text
		/// event of the text box to this control's own On methods. Handlers attached to the
		/// DatePicker therefore fire even though the text box covers most of its surface.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_Button = new ComboBoxButton();
			this.m_TextBox = new TextBoxTransparent();
			this.SuspendLayout();
			// 
			// m_Button
			// 
			this.m_Button.Location = new System.Drawing.Point(64, 4);
			this.m_Button.Name = "m_Button";
			this.m_Button.TabIndex = 1;
			this.m_Button.Text = "";
			this.m_Button.Cursor = Cursors.Arrow;
			// 
			// m_TextBox
			// 
			this.m_TextBox.BackColor = Color.Transparent;
			this.m_TextBox.Location = new System.Drawing.Point(2, 2);
			this.m_TextBox.TabIndex = 0;
			this.m_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_TextBox.MouseDown += new MouseEventHandler(this.OnTextBoxMouseDown);
			this.m_TextBox.MouseEnter += new EventHandler(this.OnTextBoxMouseEnter);
			this.m_TextBox.MouseHover += new EventHandler(this.OnTextBoxMouseHover);
			this.m_TextBox.MouseLeave += new EventHandler(this.OnTextBoxMouseLeave);
			this.m_TextBox.MouseMove += new MouseEventHandler(this.OnTextBoxMouseMove);
			this.m_TextBox.MouseUp += new MouseEventHandler(this.OnTextBoxMouseUp);
			this.m_TextBox.MouseWheel += new MouseEventHandler(this.OnTextBoxMouseWheel);
			this.m_TextBox.KeyDown += new KeyEventHandler(this.OnTextBoxKeyDown);
			this.m_TextBox.KeyPress += new KeyPressEventHandler(this.OnTextBoxKeyPress);
			this.m_TextBox.KeyUp += new KeyEventHandler(this.OnTextBoxKeyUp);
			this.m_TextBox.GotFocus += new EventHandler(this.OnTextBoxGotFocus);
			this.m_TextBox.LostFocus += new EventHandler(this.OnTextBoxLostFocus);
			this.m_TextBox.Click += new EventHandler(this.OnTextBoxClick);
			this.m_TextBox.DoubleClick += new EventHandler(this.OnTextBoxDoubleClick);
			this.m_TextBox.DragDrop += new DragEventHandler(this.OnTextBoxDragDrop);
			this.m_TextBox.DragEnter += new DragEventHandler(this.OnTextBoxDragEnter);
			this.m_TextBox.DragLeave += new EventHandler(this.OnTextBoxDragLeave);
			this.m_TextBox.DragOver += new DragEventHandler(this.OnTextBoxDragOver);
			this.m_TextBox.Enter += new EventHandler(this.OnTextBoxEnter);
			this.m_TextBox.Leave += new EventHandler(this.OnTextBoxLeave);
			this.m_TextBox.FontChanged += new EventHandler(this.OnTextBoxFontChanged);
			this.m_TextBox.TextChanged += new EventHandler(this.OnTextBoxTextChanged);

			// 
			// DatePicker
			// 
			this.Controls.Add(this.m_Button);
			this.Controls.Add(this.m_TextBox);
			this.Name = "DatePicker";
			this.Size = new System.Drawing.Size(144, 32);
			this.ResumeLayout(false);

		}

        /// <summary>
        /// Timing callback armed in OnTextBoxMouseEnter. It shows the screen tip only if the
        /// pointer is still marked as hovering and the ScreenTip is active.
        /// </summary>
        private void OnTooltipProc(TimingData sender, TimingEventArgs a)
		{
			if (!m_MouseHover)
				return;
			// Cleared first, so a second callback for the same hover does nothing and the tip is
			// shown at most once until the pointer enters again.
			m_MouseHover = false;
            if (m_ScreenTip.Active)
            {
				// A new ScreenTipCtrlImpl is created on each show and kept in m_ToolTip, so
				// OnMouseLeave can hide the one that is currently up.
				m_ToolTip = new ScreenTipCtrlImpl(m_ScreenTip, this);
				RibbonTipDelegate d = new RibbonTipDelegate(m_ToolTip.ShowUp);
				// Invoke runs ShowUp on the thread that owns this control, whichever thread raised
				// the timing callback. The arguments map to ShowUp's (bool animate, int delay)
				// parameters.
				this.Invoke(d, new object[] { false, 3000 });
			}
		}

		/// <summary>
		/// After validation succeeds, WriteValue pushes the control's bound property back to each
		/// data source. A bound Value reaches the source when the user leaves the control, not on
		/// every keystroke.
		/// </summary>
		protected override void OnValidated(EventArgs e)
		{
			base.OnValidated (e);

			foreach (System.Windows.Forms.Binding bindingItem in this.DataBindings)
			{
				bindingItem.WriteValue();
			}
		}

		/// <summary>
		/// Puts the control into a design-time display mode. The text box is hidden, so
		/// OnPaintBackground draws the text itself while m_DesignDisabled is set.
		/// </summary>
		internal void DisableControls()
		{
			m_DesignDisabled = true;
			m_Button.Enabled = false;
			m_TextBox.Visible = false;
			m_TextBox.ForeColor = this.Style.ForeColor;
		}

        /// <summary>
        /// Raises the System.Windows.Forms.Control.Paint event.
        /// </summary>
        /// <param name="e">A System.Windows.Forms.PaintEventArgs that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
		{
            // The counter wraps all drawing in a using block, so it is disposed even when an early
            // return leaves the block.
            using (PerformanceCounter pc = new PerformanceCounter("DatePicker"))
            {

                // When RuntimeEngine.EvalEnd is true, nothing is painted here, and the same check
                // stops OnPaintBackground, OnPaintMarkers and OnPaintBorder.
                if (RuntimeEngine.EvalEnd)
                    return;
                // The first paint only lays out the children and schedules another paint. Drawing
                // before RecalcLayout has run would use sizes the layout is about to change.
                if (!m_RecalcLayout)
                {
                    m_RecalcLayout = true;
                    RecalcLayout();
                    Invalidate();
                    return;
                }
                // Paint order matters: background first, then border, then marks, and shadows last
                // so they sit on top of the border.
                OnPaintBackground(e);
                OnPaintBorder(e);
                OnPaintMarkers(e);
                OnPaintShadow(e);
            }
            
  
		}

		/// <summary>
		/// Draws inner shadow lines one pixel inside the edges. Each side is drawn for its own
		/// value, the TopLeft or BottomRight pair, or Full; Full draws all four sides.
		/// </summary>
		private void OnPaintShadow(PaintEventArgs e)
		{
			if (Style.Shadow == Shadow.None)
				return;
			// The top and bottom lines are Width - 2 long and the left and right lines Height - 2
			// long, starting at offset 1. For a 121 x 20 control the top line runs 119 pixels from
			// x = 1.
			if (Style.Shadow == Shadow.Top || Style.Shadow == Shadow.TopLeft || Style.Shadow == Shadow.Full)
				DrawUtils.DrawShadowTop(e.Graphics, 1, 1, (Width - 2), Color.Black);
			if (Style.Shadow == Shadow.Left || Style.Shadow == Shadow.TopLeft || Style.Shadow == Shadow.Full)
				DrawUtils.DrawShadowLeft(e.Graphics, 1, 1, (Height - 2), Color.Black);
			if (Style.Shadow == Shadow.Right || Style.Shadow == Shadow.BottomRight || Style.Shadow == Shadow.Full)
				DrawUtils.DrawShadowRight(e.Graphics, (Width - 2), 1, (Height - 2), Color.Black);
			if (Style.Shadow == Shadow.Bottom || Style.Shadow == Shadow.BottomRight || Style.Shadow == Shadow.Full)
				DrawUtils.DrawShadowBottom(e.Graphics, 1, (Height - 2), (Width - 2), Color.Black);
		}
		/// <summary>
		/// Raises the PaintBackground event.
		/// </summary>
		/// <param name="pevent">A PaintEventArgs that contains the event data.</param>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
            // Calls base first so transparent back colors get the parent's background. The area
            // fill below then covers the control's rectangle.
            if (RuntimeEngine.EvalEnd)
                return;
            base.OnPaintBackground(pevent);
			// A disabled control gets a flat light gray fill and nothing else from this method: no
			// progress bar and no design-time text.
			if (!Enabled)
			{
                AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, Width, Height, Shape.Classic, FillStyle.Flat, Color.LightGray, Color.LightGray, BorderStyle.None, Color.Gray);
				return;
			}

			// A FormManagerStyle overrides the control's own Style colors only while
			// ControlHighlight is false. With highlighting on, the control's Style is used even if
			// a FormManagerStyle is set.
			if (m_FormManagerStyle != null && !m_ControlHighlight)
			{
                AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, Width, Height, Shape.Classic, m_FormManagerStyle.FillStyle, m_FormManagerStyle.BackColor, m_FormManagerStyle.FadeColor, BorderStyle.None, Color.Transparent);
			}
			else
			{
				AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, Width, Height, Shape.Classic, Style.FillStyle, Style.BackColor, Style.FadeColor, BorderStyle.None, Color.Transparent);
			}
            if (this.m_ValueProgress > 0)
            {
                // The bar width is Width / 100 * ValueProgress, truncated to an int. For Width 121
                // and ValueProgress 50 that is 60.5, drawn as 60 pixels from the left.
                AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, (int)(this.Width / 100D * m_ValueProgress), this.Height, Shape.Classic, Style.ProgressStyle.FillStyle, Style.ProgressStyle.BackColor, Style.ProgressStyle.FadeColor, BorderStyle.None, Style.BorderColor);
            }
            
			// In design-disabled mode the hidden text box's text is drawn directly, at x = 2 and
			// at the text box's Top. The brush follows the same FormManagerStyle rule as the fill.
			if (m_DesignDisabled)
			{
				Brush b = new SolidBrush(this.m_Style.ForeColor);
				if (m_FormManagerStyle != null && !m_ControlHighlight)
				{
					b.Dispose();
					b = new SolidBrush(m_FormManagerStyle.ForeColor);
				}
				pevent.Graphics.DrawString(m_TextBox.Text, m_TextBox.Font, b, 2, m_TextBox.Top);
				b.Dispose();
				b = null;
			}
        }

		/// <summary>
		/// A font change alters the text box height, and RecalcLayout derives the control height
		/// from it, so the resize path is rerun.
		/// </summary>
		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged (e);
			OnResize(e);
		}

		/// <summary>
		/// Raises the PaintMarkers event.
		/// </summary>
		/// <param name="e">A PaintEventArgs that contains the event data.</param>
		protected virtual void OnPaintMarkers(PaintEventArgs e)
		{
            if (RuntimeEngine.EvalEnd)
                return;
            // Anti-aliasing is switched on for the small mark shapes. The caller's smoothing mode
            // is saved here and restored at the end, so the shadow drawing that follows is
            // unaffected.
            SmoothingMode rSmoothingMode = e.Graphics.SmoothingMode;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

			// The left mark is drawn against the left edge, so its offset stays 0. The right mark
			// reuses the variable for its offset from the right edge.
			int iLeft = 0;
			if (this.LeftMark.Visible == true)
			{
				Pen p = new Pen(this.LeftMark.Style.Color);
				// UpperCorner draws a small solid triangle in the top left corner from horizontal
				// lines that shrink from x 2..6 at y = 2 to x 2..3 at y = 5, with a last stroke
				// down to y = 6. LowerCorner mirrors it against the bottom edge.
				if (this.LeftMark.Style.Alignment == MarkAlignment.UpperCorner)
				{
					e.Graphics.DrawLine(p, 2 + iLeft, 2, 6 + iLeft, 2);
					e.Graphics.DrawLine(p, 2 + iLeft, 3, 5 + iLeft, 3);
					e.Graphics.DrawLine(p, 2 + iLeft, 4, 4 + iLeft, 4);
					e.Graphics.DrawLine(p, 2 + iLeft, 5, 3 + iLeft, 5);
					e.Graphics.DrawLine(p, 2 + iLeft, 5, 2 + iLeft, 6);
				}
				else if (this.LeftMark.Style.Alignment == MarkAlignment.LowerCorner)
				{
					e.Graphics.DrawLine(p, 2 + iLeft, this.Height - 3, 6 + iLeft, this.Height - 3);
					e.Graphics.DrawLine(p, 2 + iLeft, this.Height - 4, 5 + iLeft, this.Height - 4);
					e.Graphics.DrawLine(p, 2 + iLeft, this.Height - 5, 4 + iLeft, this.Height - 5);
					e.Graphics.DrawLine(p, 2 + iLeft, this.Height - 6, 3 + iLeft, this.Height - 6);
					e.Graphics.DrawLine(p, 2 + iLeft, this.Height - 5, 2 + iLeft, this.Height - 7);
				}
				else if (this.LeftMark.Style.Alignment == MarkAlignment.Strip)
				{
					// Strip draws a two-pixel vertical bar at x = 2 and 3, from y = 2 down to
					// Height - 3.
					e.Graphics.DrawLine(p, 2 + iLeft, 2, 2 + iLeft, this.Height - 3);
					e.Graphics.DrawLine(p, 3 + iLeft, 2, 3 + iLeft, this.Height - 3);
				}
                p.Dispose();
                p = null;
			}
			if (this.RightMark.Visible == true)
			{
				// The right mark is shifted left by the button width plus 2 so it sits just left
				// of the drop-down button. With Width 121 and a 14 pixel button the offset is 16,
				// and a right strip is drawn at x = 102 and 101.
				iLeft = this.m_Button.Width + 2;
				Pen p = new Pen(this.RightMark.Style.Color);
				if (this.RightMark.Style.Alignment == MarkAlignment.UpperCorner)
				{
					e.Graphics.DrawLine(p, this.Width - 3 - iLeft, 2, this.Width - 7 - iLeft, 2);
					e.Graphics.DrawLine(p, this.Width - 3 - iLeft, 3, this.Width - 6 - iLeft, 3);
					e.Graphics.DrawLine(p, this.Width - 3 - iLeft, 4, this.Width - 5 - iLeft, 4);
					e.Graphics.DrawLine(p, this.Width - 3 - iLeft, 5, this.Width - 4 - iLeft, 5);
					e.Graphics.DrawLine(p, this.Width - 3 - iLeft, 5, this.Width - 3 - iLeft, 6);
				}
				else if (this.RightMark.Style.Alignment == MarkAlignment.LowerCorner)
				{
					e.Graphics.DrawLine(p, this.Width - 3 - iLeft, this.Height - 3, this.Width - 7 - iLeft, this.Height - 3);
					e.Graphics.DrawLine(p, this.Width - 3 - iLeft, this.Height - 4, this.Width - 6 - iLeft, this.Height - 4);
					e.Graphics.DrawLine(p, this.Width - 3 - iLeft, this.Height - 5, this.Width - 5 - iLeft, this.Height - 5);
					e.Graphics.DrawLine(p, this.Width - 3 - iLeft, this.Height - 6, this.Width - 4 - iLeft, this.Height - 6);
					e.Graphics.DrawLine(p, this.Width - 3 - iLeft, this.Height - 6, this.Width - 3 - iLeft, this.Height - 7);
				}
				else if (this.RightMark.Style.Alignment == MarkAlignment.Strip)
				{
					e.Graphics.DrawLine(p, this.Width - 3 - iLeft, 2, this.Width - 3 - iLeft, this.Height - 3);
					e.Graphics.DrawLine(p, this.Width - 4 - iLeft, 2, this.Width - 4 - iLeft, this.Height - 3);
				}
                p.Dispose();
                p = null;
			}
            // Restores the smoothing mode saved at the start of this method.
            e.Graphics.SmoothingMode = rSmoothingMode;
		}

		/// <summary>
		/// Raises the PaintBorder event.
		/// </summary>
		/// <param name="e">A PaintEventArgs that contains the event data.</param>
		protected virtual void OnPaintBorder(PaintEventArgs e)
		{
            if (RuntimeEngine.EvalEnd)
                return;
            // The border always covers the full client rectangle. Only the Flat and Vista themes
            // draw one; any other Theme value draws no border here.
            int xRectangle = 0;
			int yRectangle = 0;
			int widthRectangle = this.Width;
			int heightRectangle = this.Height;

            // Same override rule as the background: FormManagerStyle's border color wins unless
            // ControlHighlight is set.
            Color bdrColor = m_Style.BorderColor;
            if (m_FormManagerStyle != null && !m_ControlHighlight)
            {
                bdrColor = m_FormManagerStyle.BorderColor;
            }
			if (m_Style.Theme == Theme.Flat)
			{
				if (m_Style.BorderStyle == BorderStyle.Solid)
				{
                    Pen p = new Pen(bdrColor);
					// DrawRectangle includes the right and bottom edges of its size, so Width - 1
					// and Height - 1 keep the outline inside the control.
					e.Graphics.DrawRectangle(p, xRectangle, yRectangle, widthRectangle - 1, heightRectangle - 1);
					p.Dispose();
				}
				else if (m_Style.BorderStyle == BorderStyle.Double)
				{
                    Pen p = new Pen(bdrColor);
					e.Graphics.DrawRectangle(p, xRectangle, yRectangle, widthRectangle - 1, heightRectangle - 1);
					// Double adds a second outline one pixel inside the first, so the border is
					// two pixels thick.
					e.Graphics.DrawRectangle(p, xRectangle + 1, yRectangle + 1, widthRectangle - 3, heightRectangle - 3);
					p.Dispose();
				}
				else if (m_Style.BorderStyle == BorderStyle.Dot)
				{
                    Pen p = new Pen(bdrColor);
					p.DashStyle = DashStyle.Dot;
					e.Graphics.DrawRectangle(p, xRectangle, yRectangle, widthRectangle - 1, heightRectangle - 1);
					p.Dispose();
				}
			}
			else if (m_Style.Theme == Theme.Vista)
			{
				// The Vista outline is a closed path whose corners are cut by about two pixels. It
				// roughly follows the Region that RecalcLayout sets for the Vista theme, so the
				// border runs along the clipped shape.
				GraphicsPath p = new GraphicsPath();
				p.StartFigure();
				p.AddLine(xRectangle + 2, yRectangle, xRectangle + widthRectangle - 2, yRectangle);
				p.AddLine(xRectangle + widthRectangle - 1, yRectangle + 2, xRectangle + widthRectangle - 1, yRectangle + heightRectangle - 3);
				p.AddLine(xRectangle + widthRectangle - 3, yRectangle + heightRectangle - 1, xRectangle + 2, yRectangle + heightRectangle - 1);
				p.AddLine(xRectangle, yRectangle + heightRectangle - 3, xRectangle, yRectangle + 2);
				p.CloseFigure();
				if (m_Style.BorderStyle == BorderStyle.Solid)
				{
                    Pen pn = new Pen(bdrColor);
					e.Graphics.DrawPath(pn, p);
					pn.Dispose();
				}
				else if (m_Style.BorderStyle == BorderStyle.Double)
				{
                    Pen pn = new Pen(bdrColor);
					e.Graphics.DrawPath(pn, p);
					// For Double under Vista the inner line is a plain rectangle, not a second
					// cut-corner path.
					e.Graphics.DrawRectangle(pn, xRectangle + 1, yRectangle + 1, widthRectangle - 3, heightRectangle - 3);
					pn.Dispose();
				}
				else if (m_Style.BorderStyle == BorderStyle.Dot)
				{
                    Pen pn = new Pen(bdrColor);
					pn.DashStyle = DashStyle.Dot;
					e.Graphics.DrawPath(pn, p);
					pn.Dispose();
				}
			}
		}

		/// <summary>
		/// Runs layout once the window handle exists, so the children are placed before the first
		/// paint.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			RecalcLayout();
		}

		/// <summary>
		/// Positions the text box and button from the current Width and forces Height to fit the
		/// text box. It also sets the control's clipping Region for the theme and, under Vista, the
		/// button's Region. It is called from creation, resize, style changes and the first paint.
		/// </summary>
		private void RecalcLayout()
		{
			// Copies the style font onto the control. When the font changes this raises
			// OnFontChanged, which reaches RecalcLayout again through OnResize.
			Font = m_Style.Font;

			// Height is derived, not free. A 13 pixel text box gives a height of 20. If the value
			// changes, setting Height raises a resize that calls RecalcLayout again, and that
			// second pass finds the height already correct.
			Height = m_TextBox.Height + 7;

			// The text box leaves 19 pixels on the right for the 14 pixel button and its margins.
			// For Width 121 it is 102 wide, at (3, 3).
			m_TextBox.Location = new Point(3, 3);
			m_TextBox.Width = Width - 19;

			// The button sits 16 pixels from the right edge and 2 from the top, 2 pixels shorter
			// than the control at each end. OnMouseMove's right mark hit area depends on this
			// Left.
			m_Button.Location = new Point(Width - 16, 2);
			m_Button.Width = 14;
			m_Button.Height = Height - 4;

			if (m_Style.Theme == Theme.Flat)
			{
				// Under Flat the region is the whole rectangle. The old Region is disposed before
				// the new one is assigned, so graphics handles are not leaked on every layout
				// pass.
				Region r = new Region(new Rectangle(0, 0, Width, Height));
				if (Region != null)
				{
					Region.Dispose();
				}
				Region = r;
			}
			else if (m_Style.Theme == Theme.Vista)
			{
				// The Vista region uses the same cut-corner outline as OnPaintBorder but reaches
				// Width and Height, one pixel further than the drawn border, so the outline stays
				// inside the visible area.
				GraphicsPath p = new GraphicsPath();
				p.StartFigure();
				int xRectangle = 0;
				int yRectangle = 0;
				int heightRectangle = this.Height;
				int widthRectangle = this.Width;
				p.AddLine(xRectangle + 2, yRectangle, xRectangle + widthRectangle - 2, yRectangle);
				p.AddLine(xRectangle + widthRectangle, yRectangle + 2, xRectangle + widthRectangle, yRectangle + heightRectangle - 3);
				p.AddLine(xRectangle + widthRectangle - 3, yRectangle + heightRectangle, xRectangle + 2, yRectangle + heightRectangle);
				p.AddLine(xRectangle, yRectangle + heightRectangle - 3, xRectangle, yRectangle + 2);
				p.CloseFigure();
				if (Region != null)
				{
					Region.Dispose();
				}
				Region = new Region(p);

				// The button's own region starts as its full rectangle, and single pixels on its
				// right side near the top and bottom are then excluded so its right corners look
				// rounded next to the control's cut corners.
				Rectangle rec = new Rectangle(0, 0, m_Button.Width, m_Button.Height);
				Region r = new Region(rec);
				r.Exclude(new Rectangle(m_Button.Width , 0, 1, 1));
				r.Exclude(new Rectangle(m_Button.Width - 1 , 0, 1, 1));
				r.Exclude(new Rectangle(m_Button.Width , 1, 1, 1));

				r.Exclude(new Rectangle(m_Button.Width , m_Button.Height, 0, 1));
				r.Exclude(new Rectangle(m_Button.Width - 1 , m_Button.Height - 1, 1, 1));
				r.Exclude(new Rectangle(m_Button.Width , m_Button.Height - 2, 1, 1));

				if (m_Button.Region != null)
				{
					m_Button.Region.Dispose();
				}
				m_Button.Region = r;
			}
		}

		/// <summary>
		/// Each resize rebuilds the layout, repaints the button, keeps the button in front of the
		/// text box, and moves the sticky label with the new size.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			RecalcLayout();
			m_Button.Invalidate();
			m_Button.BringToFront();
            UpdateLabelControl();
		}

		/// <summary>
		/// Leaving the button counts like leaving the text box, so the control's following
		/// MouseEnter is swallowed once by OnMouseEnter.
		/// </summary>
		private void m_Button_MouseLeave(object sender, EventArgs e)
		{
			m_TextBoxLeave = true;
        }

		private void DropDown_MouseUp(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// A read-only picker ignores the button entirely, so the calendar cannot be opened.
		/// </summary>
		private void DropDown_MouseDown(object sender, MouseEventArgs e)
		{
			if (m_ReadOnly)
				return;

			// The button is marked as pressed before the popup opens. m_DropDownControl_Hidden
			// clears this state when the popup closes.
			m_Button.DropDown = true;
			PerformDropDown();
        }

		/// <summary>
		/// Toggles the calendar popup. When it is shown, hiding it is all that happens. Otherwise a
		/// new container is built, the calendar is moved into it, sized from m_Calendar2, loaded
		/// with m_Value, and placed under the control or above it when there is no room below.
		/// </summary>
		private void PerformDropDown()
		{
			if (this.m_DropDownControl.Shown)
			{
				this.m_DropDownControl.Hide();
				this.m_DropDownControl.Visible = false;
				return;
			}
			// The Hidden handler moves from the old container to the new one, so only the live
			// popup reports its closing back to the button.
			m_DropDownControl.Hidden -= m_DropDownControl_Hidden;
			
			// The old container is kept so it can be disposed, but only after m_Calendar has been
			// moved out of it. Disposing a control also disposes its children, which would destroy
			// the calendar.
			DropDownPopupContainer oldDropDownControl = m_DropDownControl;
			m_DropDownControl = new DropDownPopupContainer(false);
			m_DropDownControl.Hidden += m_DropDownControl_Hidden;
			// m_Calendar2 gets the same font and colors as the visible calendar because
			// SingleMonthSize depends on the font. Its measured size then fits the real calendar.
			m_Calendar2.Font = Style.CalendarStyle.Font;
			m_Calendar2.ForeColor = Style.CalendarStyle.ForeColor;
			m_Calendar2.BackColor = Style.CalendarStyle.BackColor;
			m_Calendar2.TitleBackColor = Style.CalendarStyle.TitleBackColor;
			m_Calendar2.TitleForeColor = Style.CalendarStyle.TitleForeColor;
			m_Calendar2.TrailingForeColor = Style.CalendarStyle.TrailingForeColor;
			m_Calendar2.MaxSelectionCount = 1;
			if (m_Style.Theme == Theme.Vista)
			{
				m_CalendarSize = new Size(m_Calendar2.SingleMonthSize.Width + 4, m_Calendar2.SingleMonthSize.Height + 4);
			}
			else
			{
				m_CalendarSize = new Size(m_Calendar2.SingleMonthSize.Width + 4, m_Calendar2.SingleMonthSize.Height + 4);
			}
			// After measuring, m_Calendar2 is taken out of this control's children so it does not
			// appear inside the picker.
			if (this.Controls.Contains(m_Calendar2))
			{
				this.Controls.Remove(m_Calendar2);
			}
			
			m_Calendar.Left = 1;
			m_Calendar.Top = 2;

			m_Calendar.Font = Style.CalendarStyle.Font;
			m_Calendar.ForeColor = Style.CalendarStyle.ForeColor;
			m_Calendar.BackColor = Style.CalendarStyle.BackColor;
			m_Calendar.TitleBackColor = Style.CalendarStyle.TitleBackColor;
			m_Calendar.TitleForeColor = Style.CalendarStyle.TitleForeColor;
			m_Calendar.TrailingForeColor = Style.CalendarStyle.TrailingForeColor;
			m_Calendar.MaxSelectionCount = 1;
			m_Calendar.Visible = true;
			// Removing the handler before adding it keeps exactly one DateSelected subscription on
			// the calendar however many times the popup is opened.
			m_Calendar.DateSelected -= m_Calendar_DateSelected;
			// The calendar opens on the current value, selecting that single day.
			m_Calendar.SelectionStart = m_Value;
			m_Calendar.SelectionEnd = m_Value;

			m_Calendar.DateSelected += m_Calendar_DateSelected;
            m_DropDownControl.Size = m_CalendarSize;
			// One extra pixel of height on top of the measured calendar size.
			m_DropDownControl.Height += 1;
            // The calendar always shows a single month, which matches the single month size
            // measured from m_Calendar2.
            m_Calendar.CalendarDimensions = new Size(1, 1);
            m_Calendar.Parent = m_DropDownControl;
            oldDropDownControl.Dispose();

            // DropDown is raised after the calendar is prepared but before the popup is positioned
            // and shown, so a handler can still change the calendar.
            if (m_EventDropDown != null)
            {
                m_EventDropDown(this, EventArgs.Empty);
            }

			// Screen position of the control's top left corner. The popup goes one pixel below the
			// control by default.
			Point p = Parent.PointToScreen(this.Location);
			int iY = p.Y + this.Height + 1;
			int iX = p.X;
            Rectangle rect = SystemInformation.VirtualScreen;
            int iBottom = rect.Height;
			int iRight = SystemInformation.VirtualScreen.Width;

			// If the popup would pass the bottom of the virtual screen it is placed above the
			// control instead. A control at screen y = 700, 20 pixels high, with a 160 pixel popup
			// on a 768 pixel screen gives 721 + 160 > 768, so the popup moves to y = 700 - 160 - 1
			// = 539.
			if (iY + m_DropDownControl.Height > iBottom)
			{
				iY = p.Y - m_DropDownControl.Height - 1;
			}
			// If the popup would pass the right edge it is moved left until it ends one pixel
			// before the edge.
			if (iX + m_DropDownControl.Width > iRight)
			{
				iX = iRight - m_DropDownControl.Width - 1;
			}
			this.m_DropDownControl.ShowUp(null, new Point(iX, iY), true);
            this.m_DropDownControl.Refresh();
        }

        /// <summary>
        /// Raised from OnTextBoxTextChanged on every change of the text box text, including changes
        /// made by SetFormatText and text that does not parse, in which case Value is left as it
        /// was.
        /// </summary>
        private EventHandler m_EventDateSelected;
        /// <summary>
        /// Raised when date is selected.
        /// </summary>
        public event EventHandler DateSelected
        {
            // The add and remove accessors are lock-free: they build the new combined delegate and
            // publish it with Interlocked.CompareExchange, retrying if another thread changed the
            // field in between. The other events in this control use the same pattern.
            add
            {
                EventHandler oldHandler = m_EventDateSelected;
                EventHandler assumedHandler;
                do
                {
                    assumedHandler = oldHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(assumedHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref m_EventDateSelected, newHandler, assumedHandler);
                }
                while (oldHandler != assumedHandler);
            }
            remove
            {
                EventHandler oldHandler = m_EventDateSelected;
                EventHandler assumedHandler;
                do
                {
                    assumedHandler = oldHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(assumedHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref m_EventDateSelected, newHandler, assumedHandler);
                }
                while (oldHandler != assumedHandler);
            }
        }	
 
        private void m_Calendar_DateSelected(object sender, DateRangeEventArgs e)
		{
			m_DropDownControl.Hide();
			// The picked date is stored first and then written with the current Format. Writing
			// the text box raises TextChanged, which parses the text back and raises DateSelected,
			// so handlers already see the picked date.
			m_Value = m_Calendar.SelectionStart;
			SetFormatText();
		}

		/// <summary>
		/// Attached only to the first popup container, in the constructor, and has an empty body.
		/// </summary>
		private void OnDropDownControl_PopupClose(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The handlers below forward the text box's mouse, key, click, drag and enter or leave
		/// events to this control's own On methods, so subscribers to the DatePicker receive them.
		/// </summary>
		private void OnTextBoxMouseDown(object sender, MouseEventArgs e)
		{
			this.OnMouseDown (e);
		}

		/// <summary>
		/// Only the first entry is handled until OnMouseLeave clears m_MouseEnter, so moving
		/// between the control's frame and its text box does not raise MouseEnter twice.
		/// </summary>
		private void OnTextBoxMouseEnter(object sender, EventArgs e)
		{
			if (m_MouseEnter)
				return;
			m_MouseEnter = true;
			base.OnMouseEnter(EventArgs.Empty);
            // With an active ScreenTip, timing starts once per hover. OnTooltipProc is the
            // callback that later shows the tip if the pointer is still over the text box.
            if (m_ScreenTip.Active)
            {
                if (!m_MouseHover)
                {
                    m_MouseHover = true;
                    // The timing data is locked while it is armed. OnMouseLeave takes the same
                    // lock when it finishes the timing.
                    TimingData td = TimingManager.Instance.Data[m_Tooltip];
                    lock (td)
                    {
                        td.InitTiming(new TimingEventHandler(OnTooltipProc), 1300, 1299);
                    }
                }
            }
        }

		/// <summary>
		/// The text box takes on the control's base cursor while hovered, and the hover is reported
		/// through this control's MouseHover.
		/// </summary>
		private void OnTextBoxMouseHover(object sender, EventArgs e)
		{
			m_TextBox.Cursor = base.Cursor;
			m_MouseHover = true;
			OnMouseHover (e);
    	}

		/// <summary>
		/// Leaving the text box cancels a pending tip and marks the leave, so the control's
		/// MouseEnter that follows is swallowed.
		/// </summary>
		private void OnTextBoxMouseLeave(object sender, EventArgs e)
        {
            m_TextBoxLeave = true;
			m_MouseHover = false;
        }

		private void OnTextBoxMouseMove(object sender, MouseEventArgs e)
		{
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

		/// <summary>
		/// Keys.Back combined with Keys.LButton has the same bits as Keys.Tab, so this matches
		/// Shift+Tab and moves focus to the previous control in tab order, returning true so no one
		/// else handles the key.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == (Keys.Back | Keys.Shift | Keys.LButton))
			{
				this.FindForm().SelectNextControl(this, false, true, true, true);
				return true;
			}
			// Delete clears the date when the control is not read-only. It returns through base,
			// so the key still reaches the normal processing afterwards.
			if (keyData == Keys.Delete && !m_ReadOnly)
			{
				ResetValue();
			}

			return base.ProcessCmdKey (ref msg, keyData);
		}

		private void OnTextBoxKeyPress(object sender, KeyPressEventArgs e)
		{
			OnKeyPress(e);
		}

		private void OnTextBoxKeyUp(object sender, KeyEventArgs e)
		{
			this.OnKeyUp (e);
		}

		/// <summary>
		/// Focus given to the control is passed on to the text box, and base.OnGotFocus is not
		/// called here. The GotFocus event is raised once, from OnTextBoxGotFocus, after the focus
		/// behavior has been applied.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			m_TextBox.Focus();
		}

		/// <summary>
		/// Applies FocusBehavior when the text box gains focus. The flags are handled in a fixed
		/// order, so SelectAll, applied last, wins over MoveFirst or MoveLast when they are
		/// combined.
		/// </summary>
		private void OnTextBoxGotFocus(object sender, EventArgs e)
		{
            m_TextEdit = false;
            // The text is saved before any clearing so DeleteAllRestore can put it back in
            // OnTextBoxLostFocus.
            m_OriginalText = this.Text;
            // DeleteAll and DeleteAllRestore both empty the text. Clearing raises TextChanged,
            // which cannot parse an empty string, so Value keeps its old date while DateSelected
            // is still raised.
            if ((this.FocusBehavior & FocusBehavior.DeleteAll) == FocusBehavior.DeleteAll)
			{
				base.Text = m_TextBox.Text = string.Empty;
			}
			if ((this.FocusBehavior & FocusBehavior.DeleteAllRestore) == FocusBehavior.DeleteAllRestore)
			{
				base.Text = m_TextBox.Text = string.Empty;
			}
			// MoveFirst puts the caret at the start and MoveLast puts it after the last character
			// of Text.
			if ((this.FocusBehavior & FocusBehavior.MoveFirst) == FocusBehavior.MoveFirst)
			{
				m_TextBox.SelectionStart = 0;
			}
			if ((this.FocusBehavior & FocusBehavior.MoveLast) == FocusBehavior.MoveLast)
			{
				int i = this.Text.Length;
				if (i < 0)
				{
					i = 0;
				}
				m_TextBox.SelectionStart = i;
			}
			// SelectAll selects the whole text, so the first keystroke replaces it.
			if ((this.FocusBehavior & FocusBehavior.SelectAll) == FocusBehavior.SelectAll)
			{
				m_TextBox.SelectAll();
			}
			// GotFocus for the DatePicker is raised here, after the caret and selection are set.
			base.OnGotFocus(e);
        }

		/// <summary>
		/// With DeleteAllRestore, the text saved on focus is written back when m_TextEdit is false
		/// or the box is empty. That assignment raises TextChanged, which parses the old text back
		/// into Value.
		/// </summary>
		private void OnTextBoxLostFocus(object sender, EventArgs e)
		{
			if ((this.FocusBehavior & FocusBehavior.DeleteAllRestore) == FocusBehavior.DeleteAllRestore)
			{
                if (!m_TextEdit || this.Text == string.Empty)
                {
                    base.Text = m_TextBox.Text = m_OriginalText;
                }
            }
            m_TextEdit = false;
            base.OnLostFocus(e);
        }

		/// <summary>
		/// Double click, click and the four drag events of the text box are forwarded the same way
		/// as the mouse events above.
		/// </summary>
		private void OnTextBoxDoubleClick(object sender, EventArgs e)
		{
			OnDoubleClick (e);
		}

		private void OnTextBoxClick(object sender, EventArgs e)
		{
			OnClick (e);
		}

		private void OnTextBoxDragDrop(object sender, DragEventArgs e)
		{
			OnDragDrop(e);
		}

		private void OnTextBoxDragEnter(object sender, DragEventArgs e)
		{
			OnDragEnter (e);
		}

		private void OnTextBoxDragLeave(object sender, EventArgs e)
		{
			OnDragLeave (e);
		}

		private void OnTextBoxDragOver(object sender, DragEventArgs e)
		{
			OnDragOver (e);
        }

		private void OnTextBoxEnter(object sender, EventArgs e)
		{
			base.OnEnter(e);
		}

		private void OnTextBoxLeave(object sender, EventArgs e)
		{
			base.OnLeave(e);
		}

		/// <summary>
		/// The only place where typed or assigned text becomes a date. Each Format has its own
		/// parse, and a failed parse leaves m_Value unchanged. DateSelected is raised after every
		/// change whether or not the parse succeeded.
		/// </summary>
		private void OnTextBoxTextChanged(object sender, EventArgs e)
		{
			// Text is read through this.Text, which returns the text box's text, so the new text
			// is already visible here even when SetFormatText has not yet written base.Text.
			if (this.Format == DateTimePickerFormat.Custom)
			{
				DateTime d = this.Value;
				// Custom text must match CustomFormat exactly under the invariant culture, the
				// same culture SetFormatText writes with. With dd/MM/yyyy, a missing zero in the
				// day or month fails the parse.
				if (DateTime.TryParseExact(this.Text, this.CustomFormat, CultureInfo.InvariantCulture, DateTimeStyles.None
					, out d))
				{
					m_Value = d;
				}
			}
			else if (this.Format == DateTimePickerFormat.Short)
			{
				// Short and Time use the current culture's "d" and "T" patterns, matching
				// SetFormatText, which formats without a culture argument and so uses the current
				// culture.
				DateTime d = this.Value;
				if (DateTime.TryParseExact(this.Text, "d", CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
				{
					m_Value = d;
				}
			}
			else if (this.Format == DateTimePickerFormat.Time)
			{
				DateTime d = this.Value;
				if (DateTime.TryParseExact(this.Text, "T", CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
				{
					// The Time format changes only the time of day and keeps the date already in
					// m_Value. If m_Value is a day D at 09:00, parsing 14:30:00 gives D at 14:30.
					// When m_Value is MinValue, the date of the parsed result is used, which for a
					// time-only string is today.
					m_Value = (m_Value == DateTime.MinValue ? d.Date : m_Value.Date) + d.TimeOfDay;
				}
			}
			else if (this.Format == DateTimePickerFormat.Long)
			{
				DateTime d = this.Value;
				// The Long format is parsed with the current culture, the same culture that
				// SetFormatText writes it with.
				if (DateTime.TryParseExact(this.Text, "dd. MMMM yyyy", CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
				{
					m_Value = d;
				}
			}
			// The control's TextChanged comes first, then DateSelected, so TextChanged handlers
			// see the updated Value as well.
			base.OnTextChanged (e);
			if (m_EventDateSelected != null)
			{
				m_EventDateSelected(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Keeps the text box font tied to Style.Font. A font set on the text box from outside is
		/// put back to the style font.
		/// </summary>
		private void OnTextBoxFontChanged(object sender, EventArgs e)
		{
			if (m_TextBox.Font != this.Style.Font)
			{
				m_TextBox.Font = this.Style.Font;
			}
		}

        /// <summary>
        /// Raised when the pointer enters the left mark's hit area. A handler can set Cancel to
        /// stop the mark's tooltip window from appearing.
        /// </summary>
        private CancelEventHandler m_EventLeftMarkMouseEnter;
        /// <summary> 
        /// Raised when the mouse enters the left mark.
        /// </summary>
        [Category("Left Mark")]
        public event CancelEventHandler LeftMarkMouseEnter
        {
            add
            {
                CancelEventHandler oldHandler = m_EventLeftMarkMouseEnter;
                CancelEventHandler assumedHandler;
                do
                {
                    assumedHandler = oldHandler;
                    CancelEventHandler newHandler = (CancelEventHandler)Delegate.Combine(assumedHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref m_EventLeftMarkMouseEnter, newHandler, assumedHandler);
                }
                while (oldHandler != assumedHandler);
            }
            remove
            {
                CancelEventHandler oldHandler = m_EventLeftMarkMouseEnter;
                CancelEventHandler assumedHandler;
                do
                {
                    assumedHandler = oldHandler;
                    CancelEventHandler newHandler = (CancelEventHandler)Delegate.Remove(assumedHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref m_EventLeftMarkMouseEnter, newHandler, assumedHandler);
                }
                while (oldHandler != assumedHandler);
            }
        }

		/// <summary>
		/// Shows the left mark's tooltip. Nothing happens when the mark has no tooltip text or its
		/// tooltip window is already visible, and LeftMarkMouseEnter is raised only after those
		/// checks pass.
		/// </summary>
		protected virtual void OnLeftMarkMouseEnter(CancelEventArgs e)
		{
			if (m_LeftMark.Tooltip == string.Empty || m_LeftMark.Tooltip == null)
				return;

			if (m_TooltipWndLeft != null && m_TooltipWndLeft.Visible == true)
				return;

            if (m_EventLeftMarkMouseEnter != null)
            {
                m_EventLeftMarkMouseEnter(this, e);
            }

            // A handler that sets Cancel suppresses the tooltip window; the event itself has
            // already been raised.
            if (e.Cancel)
                return;

			// A new tooltip window is created for each entry into the mark. The Visible check
			// above keeps a second one from opening while the first is still showing.
			m_TooltipWndLeft = new TooltipWnd();
			// UpperCorner places the tip above the control, one font height plus 8 pixels above
			// its top edge, at the control's left screen edge.
			if (m_LeftMark.Style.Alignment == MarkAlignment.UpperCorner)
			{
				Point p = Parent.PointToScreen(Location);
				m_TooltipWndLeft.Show(p.X, p.Y - Style.Font.Height - 8
					, m_LeftMark.Style.TooltipForeColor, m_LeftMark.Style.TooltipBackColor, m_LeftMark.Style.TooltipBorderColor,
					Style.Font, m_LeftMark.Tooltip, 5000);
			}
			else if (m_LeftMark.Style.Alignment == MarkAlignment.Strip)
			{
				// For a strip the tip follows the pointer vertically: it is placed one font height
				// plus 12 pixels above the last mouse position saved by OnMouseMove.
				Point p2 = this.PointToScreen(this.m_MousePos);
				Point p = Parent.PointToScreen(Location);
				m_TooltipWndLeft.Show(p.X, p2.Y - Style.Font.Height - 12
					, m_LeftMark.Style.TooltipForeColor, m_LeftMark.Style.TooltipBackColor, m_LeftMark.Style.TooltipBorderColor,
					Style.Font, m_LeftMark.Tooltip, 5000);
			}
			else if (m_LeftMark.Style.Alignment == MarkAlignment.LowerCorner)
			{
				// LowerCorner places the tip 2 pixels below the control's bottom edge.
				Point p = Parent.PointToScreen(Location);
				m_TooltipWndLeft.Show(p.X, p.Y + Height + 2
					, m_LeftMark.Style.TooltipForeColor, m_LeftMark.Style.TooltipBackColor, m_LeftMark.Style.TooltipBorderColor,
					Style.Font, m_LeftMark.Tooltip, 5000);
			}
		}

        private MouseEventHandler m_EventLeftMarkMouseMove;
        /// <summary> 
        /// Raised when the mouse moves on the left mark.
        /// </summary>
        [Category("Left Mark")]
        public event MouseEventHandler LeftMarkMouseMove
        {
            add
            {
                MouseEventHandler oldHandler = m_EventLeftMarkMouseMove;
                MouseEventHandler assumedHandler;
                do
                {
                    assumedHandler = oldHandler;
                    MouseEventHandler newHandler = (MouseEventHandler)Delegate.Combine(assumedHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref m_EventLeftMarkMouseMove, newHandler, assumedHandler);
                }
                while (oldHandler != assumedHandler);
            }
            remove
            {
                MouseEventHandler oldHandler = m_EventLeftMarkMouseMove;
                MouseEventHandler assumedHandler;
                do
                {
                    assumedHandler = oldHandler;
                    MouseEventHandler newHandler = (MouseEventHandler)Delegate.Remove(assumedHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref m_EventLeftMarkMouseMove, newHandler, assumedHandler);
                }
                while (oldHandler != assumedHandler);
            }
        }

		/// <summary>
		/// Raised for every mouse move inside the left mark's hit area, after any enter
		/// notification for that move.
		/// </summary>
		protected virtual void OnLeftMarkMouseMove(MouseEventArgs e)
        {
            if (m_EventLeftMarkMouseMove != null)
            {
                m_EventLeftMarkMouseMove(this, e);
            }
		}

        private EventHandler m_EventLeftMarkMouseLeave;
        /// <summary> 
        /// Raised when the mouse leaves the left mark.
        /// </summary>
        [Category("Left Mark")]
        public event EventHandler LeftMarkMouseLeave
        {
            add
            {
                EventHandler oldHandler = m_EventLeftMarkMouseLeave;
                EventHandler assumedHandler;
                do
                {
                    assumedHandler = oldHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(assumedHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref m_EventLeftMarkMouseLeave, newHandler, assumedHandler);
                }
                while (oldHandler != assumedHandler);
            }
            remove
            {
                EventHandler oldHandler = m_EventLeftMarkMouseLeave;
                EventHandler assumedHandler;
                do
                {
                    assumedHandler = oldHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(assumedHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref m_EventLeftMarkMouseLeave, newHandler, assumedHandler);
                }
                while (oldHandler != assumedHandler);
            }
        }

		protected virtual void OnLeftMarkMouseLeave(EventArgs e)
        {
            if (m_EventLeftMarkMouseLeave != null)
            {
                m_EventLeftMarkMouseLeave(this, e);
            }
		}

        private CancelEventHandler m_EventRightMarkMouseEnter;
        /// <summary> 
        /// Raised when the mouse enters the right mark.
        /// </summary>
        [Category("Right Mark")]
        public event CancelEventHandler RightMarkMouseEnter
        {
            add
            {
                CancelEventHandler oldHandler = m_EventRightMarkMouseEnter;
                CancelEventHandler assumedHandler;
                do
                {
                    assumedHandler = oldHandler;
                    CancelEventHandler newHandler = (CancelEventHandler)Delegate.Combine(assumedHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref m_EventRightMarkMouseEnter, newHandler, assumedHandler);
                }
                while (oldHandler != assumedHandler);
            }
            remove
            {
                CancelEventHandler oldHandler = m_EventRightMarkMouseEnter;
                CancelEventHandler assumedHandler;
                do
                {
                    assumedHandler = oldHandler;
                    CancelEventHandler newHandler = (CancelEventHandler)Delegate.Remove(assumedHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref m_EventRightMarkMouseEnter, newHandler, assumedHandler);
                }
                while (oldHandler != assumedHandler);
            }
        }

		/// <summary>
		/// Works like OnLeftMarkMouseEnter but anchors the tooltip at the control's right screen
		/// edge, p.X + Width, instead of its left edge.
		/// </summary>
		protected virtual void OnRightMarkMouseEnter(CancelEventArgs e)
		{
			if (m_RightMark.Tooltip == string.Empty || m_RightMark.Tooltip == null)
				return;

            if (m_TooltipWndRight != null && m_TooltipWndRight.Visible == true)
				return;

            if (m_EventRightMarkMouseEnter != null)
            {
                m_EventRightMarkMouseEnter(this, e);
            }
            if (e.Cancel)
                return;

			// One tooltip window per entry, tracked separately from the left mark's window, so
			// both marks can show their tips independently.
			m_TooltipWndRight = new TooltipWnd();
			if (m_RightMark.Style.Alignment == MarkAlignment.UpperCorner)
			{
				Point p = Parent.PointToScreen(Location);
				m_TooltipWndRight.Show(p.X + Width, p.Y - Style.Font.Height - 8
					, m_RightMark.Style.TooltipForeColor, m_RightMark.Style.TooltipBackColor, m_RightMark.Style.TooltipBorderColor,
					Style.Font, m_RightMark.Tooltip, 5000);
			}
			else if (m_RightMark.Style.Alignment == MarkAlignment.Strip)
			{
				Point p2 = this.PointToScreen(this.m_MousePos);
				Point p = Parent.PointToScreen(Location);
				m_TooltipWndRight.Show(p.X + Width, p2.Y - Style.Font.Height - 12
					, m_RightMark.Style.TooltipForeColor, m_RightMark.Style.TooltipBackColor, m_RightMark.Style.TooltipBorderColor,
					Style.Font, m_RightMark.Tooltip, 5000);
			}
			else if (m_RightMark.Style.Alignment == MarkAlignment.LowerCorner)
			{
				Point p = Parent.PointToScreen(Location);
				m_TooltipWndRight.Show(p.X + Width, p.Y + Height + 2
					, m_RightMark.Style.TooltipForeColor, m_RightMark.Style.TooltipBackColor, m_RightMark.Style.TooltipBorderColor,
					Style.Font, m_RightMark.Tooltip, 5000);
			}
		}

        private MouseEventHandler m_EventRightMarkMouseMove;
        /// <summary> 
        /// Raised when the mouse moves on the right mark.
        /// </summary>
        [Category("Right Mark")]
        public event MouseEventHandler RightMarkMouseMove
        {
            add
            {
                MouseEventHandler oldHandler = m_EventRightMarkMouseMove;
                MouseEventHandler assumedHandler;
                do
                {
                    assumedHandler = oldHandler;
                    MouseEventHandler newHandler = (MouseEventHandler)Delegate.Combine(assumedHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref m_EventRightMarkMouseMove, newHandler, assumedHandler);
                }
                while (oldHandler != assumedHandler);
            }
            remove
            {
                MouseEventHandler oldHandler = m_EventRightMarkMouseMove;
                MouseEventHandler assumedHandler;
                do
                {
                    assumedHandler = oldHandler;
                    MouseEventHandler newHandler = (MouseEventHandler)Delegate.Remove(assumedHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref m_EventRightMarkMouseMove, newHandler, assumedHandler);
                }
                while (oldHandler != assumedHandler);
            }
        }

		protected virtual void OnRightMarkMouseMove(MouseEventArgs e)
        {
            if (m_EventRightMarkMouseMove != null)
            {
                m_EventRightMarkMouseMove(this, e);
            }
		}

        private EventHandler m_EventRightMarkMouseLeave;
        /// <summary> 
        /// Raised when the mouse leaves the right mark.
        /// </summary>
        [Category("Right Mark")]
        public event EventHandler RightMarkMouseLeave
        {
            add
            {
                EventHandler oldHandler = m_EventRightMarkMouseLeave;
                EventHandler assumedHandler;
                do
                {
                    assumedHandler = oldHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(assumedHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref m_EventRightMarkMouseLeave, newHandler, assumedHandler);
                }
                while (oldHandler != assumedHandler);
            }
            remove
            {
                EventHandler oldHandler = m_EventRightMarkMouseLeave;
                EventHandler assumedHandler;
                do
                {
                    assumedHandler = oldHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(assumedHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref m_EventRightMarkMouseLeave, newHandler, assumedHandler);
                }
                while (oldHandler != assumedHandler);
            }
        }

		protected virtual void OnRightMarkMouseLeave(EventArgs e)
        {
            if (m_EventRightMarkMouseLeave != null)
            {
                m_EventRightMarkMouseLeave(this, e);
            }
		}

		/// <summary>
		/// Hit-tests the two marks on each move and turns the result into enter, move and leave
		/// notifications, using m_LeftMarkMouseOver and m_RightMarkMouseOver to remember whether
		/// the pointer was inside on the previous move.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			// The position is stored before the early return, so strip tooltips always use the
			// latest pointer position.
			this.m_MousePos = new Point(e.X, e.Y);
			// With neither mark visible the method returns before base.OnMouseMove, so MouseMove
			// subscribers are not notified in that case.
			if (this.LeftMark.Visible == false && this.RightMark.Visible == false)
				return;

			if (this.LeftMark.Visible == true)
			{
				Rectangle rc = Rectangle.Empty;
				// The left hit area is the leftmost 6 pixels over the full height, a little wider
				// than the drawn mark.
				rc = new Rectangle(0, 0, 6, this.Height);
				if (rc.Contains(m_MousePos))
				{
                    // Enter is raised only on the move that crosses into the area; every move
                    // inside raises the move notification.
                    if (!m_LeftMarkMouseOver)
                    {
                        this.OnLeftMarkMouseEnter(new CancelEventArgs(false));
                    }
                    this.OnLeftMarkMouseMove(e);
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
            if (RightMark.Visible == true)
            {
                Rectangle rc = Rectangle.Empty;
                // The right hit area is the 8 pixels just left of the button. With the button at x
                // = 105, that is x = 97 to 104, which covers the right mark strip drawn at x = 101
                // and 102.
                rc = new Rectangle(this.m_Button.Left - 8, 0, 8, this.Height);
                if (rc.Contains(m_MousePos))
                {
                    if (!m_RightMarkMouseOver)
                    {
                        OnRightMarkMouseEnter(new CancelEventArgs(false));
                    }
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
			// base.OnMouseMove raises MouseMove for the DatePicker after the mark notifications.
			base.OnMouseMove (e);
		}

		/// <summary>
		/// After a move the button is brought to the front again and the sticky label follows the
		/// control.
		/// </summary>
		protected override void OnLocationChanged(EventArgs e)
		{
			base.OnLocationChanged (e);
			m_Button.BringToFront();

            UpdateLabelControl();
        }

		/// <summary>
		/// The entry right after the pointer leaves a child is swallowed and the flag is reset, so
		/// MouseEnter is not raised again while the pointer stays within the control.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
            if (m_TextBoxLeave)
            {
                m_TextBoxLeave = false;
                return;
            }
            m_MouseEnter = true;
			base.OnMouseEnter (e);
        }

		/// <summary>
		/// Mark leave notifications and hover state are always reset. The control's own MouseLeave
		/// and the tooltip teardown happen only when the pointer has really left the control's
		/// screen rectangle.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			m_MouseEnter = false;
			m_MouseHover = false;
            if (m_LeftMarkMouseOver)
            {
                OnLeftMarkMouseLeave(EventArgs.Empty);
            }
            m_LeftMarkMouseOver = false;

            if (m_RightMarkMouseOver)
            {
                OnRightMarkMouseLeave(EventArgs.Empty);
            }
            m_RightMarkMouseOver = false;

            // Parent.PointToScreen(Location) gives the control's top left corner on screen. If the
            // cursor is still inside, the leave came from moving onto a child, and the method
            // stops here.
            Point cur = Cursor.Position;
            Rectangle rec = new Rectangle(Parent.PointToScreen(Location), Size);
            if (rec.Contains(cur))
                return;

			base.OnMouseLeave(e);
			m_MouseHover = false;
            // Stops the tooltip timing under the same lock used when it was armed, and hides a
            // screen tip that is currently showing.
            TimingData td = TimingManager.Instance.Data[m_Tooltip];
            lock (td)
            {
                td.FinishTiming(2001);
				if (m_ToolTip != null)
				{
					if (m_ToolTip.ShownUp)
					{
						m_ToolTip.HideUp();
					}
				}
			}
        }

        /// <summary>
        /// Raised by PerformDropDown each time the popup is about to open, not when it closes.
        /// </summary>
        private EventHandler m_EventDropDown;
        /// <summary>
        /// Raised when drop down button is pressed.
        /// </summary>
        public event EventHandler DropDown
        {
            add
            {
                EventHandler oldHandler = m_EventDropDown;
                EventHandler assumedHandler;
                do
                {
                    assumedHandler = oldHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(assumedHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref m_EventDropDown, newHandler, assumedHandler);
                }
                while (oldHandler != assumedHandler);
            }
            remove
            {
                EventHandler oldHandler = m_EventDropDown;
                EventHandler assumedHandler;
                do
                {
                    assumedHandler = oldHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(assumedHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref m_EventDropDown, newHandler, assumedHandler);
                }
                while (oldHandler != assumedHandler);
            }
        }	
		

        /// <summary>
        /// Shared handler for changes to the style, either mark and the sticky label. It relayouts,
        /// brings the text box colors into line with the active style, repaints the children and
        /// moves the label.
        /// </summary>
        private void OnInvalidateStyle(object sender, EventArgs e)
		{
			RecalcLayout();
			// Without a FormManagerStyle the text box takes Style's colors. Otherwise it takes the
			// FormManagerStyle's colors, regardless of ControlHighlight.
			if (m_FormManagerStyle == null)
			{
				if (m_TextBox.BackColor != this.m_Style.BackColor || m_TextBox.ForeColor != this.m_Style.ForeColor)
				{
					m_TextBox.BackColor = this.m_Style.BackColor;
					m_TextBox.ForeColor = this.m_Style.ForeColor;
					// Transparency is set to 0 only when a color actually changes, so unchanged
					// styles leave the text box's transparency as it is.
					m_TextBox.Transparency = 0;
				}
			}
			else if (m_TextBox.BackColor != m_FormManagerStyle.BackColor || m_TextBox.ForeColor != m_FormManagerStyle.ForeColor)
			{
				m_TextBox.BackColor = this.m_FormManagerStyle.BackColor;
				m_TextBox.ForeColor = this.m_FormManagerStyle.ForeColor;
				m_TextBox.Transparency = 0;
			}
			// Invalidate(true) repaints the child controls as well, because they draw with the new
			// colors.
			Invalidate(true);
			m_Button.Invalidate();
			// Font is applied again after the layout, so a font change in the style reaches the
			// control even when RecalcLayout ran first.
			Font = m_Style.Font;
            UpdateLabelControl();
        }

		
		/// <summary>
		/// Runs when the current popup container hides: the button loses its pressed look, so the
		/// next mouse down opens the popup again.
		/// </summary>
		private void m_DropDownControl_Hidden(object sender, EventArgs e)
		{
			this.m_Button.DropDown = false;
			this.m_Button.SetState(ControlState.Default, false);
		}

		/// <summary>
		/// Gets or sets the focus behavior.
		/// </summary>
		/// <value>The focus behavior.</value>
		[Category("Behavior"), DefaultValue(FocusBehavior.SelectAll), Description("Gets or sets the focus behavior.")]
		public FocusBehavior FocusBehavior
		{
			get
			{
				return m_FocusBehavior;
			}
			set
			{
				m_FocusBehavior = value;
			}
		}

		/// <summary>
		/// Gets or sets the screen tip.
		/// </summary>
		/// <value>The screen tip.</value>
		[Description("Gets or sets the screen tip."), Category("Appearance")]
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
        /// Gets or sets whether the date picker is readonly.
        /// </summary>
        /// <value><c>true</c> if readonly; otherwise, <c>false</c>.</value>
        [Category("Behavior"), DefaultValue(false), Description("Gets or sets whether the date picker is readonly.")]
        public bool ReadOnly
        {
            get
            {
                return m_ReadOnly;
            }
            set
            {
                // Read-only blocks typing in the text box, Delete clearing in ProcessCmdKey and
                // opening the calendar in DropDown_MouseDown. Value can still be set from code.
                m_TextBox.ReadOnly = m_ReadOnly = value;
            }
        }
		
		/// <summary>
		/// Bottom of the text box in this control's coordinates, so text can be lined up with other
		/// controls.
		/// </summary>
		internal int BaseLine
		{
			get
			{
				return m_TextBox.Bottom;
			}
		}
		
		/// <summary>
		/// Gets or sets the date format associated with the control.
		/// </summary>
		/// <value>The date format associated with the control.</value>
		[Category("Appearance"), Description("Gets or sets the date format associated with the control."),
			Localizable(true), DefaultValue("dd/MM/yyyy")]
		public string CustomFormat
		{
			get
			{
				return this.m_CustomFormat;
			}
			set
			{
				// Changing the format rewrites the text at once. The rewrite goes through
				// TextChanged and is parsed back with the new format.
				m_CustomFormat = value;
				SetFormatText();
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the date input format associated with the control.
		/// </summary>
		/// <value>The date input format associated with the control.</value>
		[Category("Behavior"), Description("Gets or sets the date input format associated with the control."),
			Localizable(true), DefaultValue("00/00/0000")]
		public string InputFormat
		{
			get
			{
				return this.m_InputFormat;
			}
			set
			{
				m_InputFormat = value;
				// The mask is passed straight to the text box's InputMask. It limits what can be
				// typed but not how the text is parsed.
				m_TextBox.InputMask = m_InputFormat;
				Invalidate();
			}
		}

		/// <summary>
		/// Writes m_Value into the text box in the current Format, which raises TextChanged and
		/// parses the text back into m_Value. Value therefore keeps only what the format writes:
		/// with dd/MM/yyyy a time of day is lost, because the reparsed date is midnight.
		/// </summary>
		private void SetFormatText()
		{
			// MinValue means "no date" and is shown as empty text. Parsing empty text fails, so
			// the MinValue stays.
			if (m_Value != DateTime.MinValue)
			{
				if (m_Format == DateTimePickerFormat.Custom)
				{
					// The text box is assigned first, since the assignment runs right to left. Its
					// TextChanged fires before base.Text changes, and works because Text reads the
					// text box.
					base.Text = m_TextBox.Text = this.Value.ToString(m_CustomFormat, CultureInfo.InvariantCulture);
				}
				else if (m_Format == DateTimePickerFormat.Time)
				{
					// Time, Long and Short call ToString without a culture, so they use the
					// current culture, which the parse side in OnTextBoxTextChanged also uses.
					base.Text = m_TextBox.Text = this.Value.ToString("T");
				}
				else if (m_Format == DateTimePickerFormat.Long)
				{
					base.Text = m_TextBox.Text = this.Value.ToString("dd. MMMM yyyy");
				}
				else if (m_Format == DateTimePickerFormat.Short)
				{
					base.Text = m_TextBox.Text = this.Value.ToString("d");
				}
			}
			else
			{
				// The empty string also reaches the text box first, and its TextChanged still
				// raises DateSelected.
				base.Text = m_TextBox.Text = string.Empty;
			}
		}

		/// <summary>
		/// Gets or sets the format for the value.
		/// </summary>
		/// <value>The format associated with the control.</value>
		[Category("Appearance"), Description("Gets or sets the format for the value."),
			DefaultValue(DateTimePickerFormat.Custom)]
		public DateTimePickerFormat Format
		{
			get
			{
				return this.m_Format;
			}
			set
			{
				// Changing Format reformats the current value at once and reparses it with the new
				// format's rules.
				m_Format = value;
				SetFormatText();
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the value of the control.
		/// </summary>
		/// <value>The value of the control.</value>
		[Category("Data"), Description("Gets or sets the value of the control.")]
		public DateTime Value
		{
			get
			{
				return this.m_Value;
			}
			set
			{
				// Setting Value also rewrites the text, so DateSelected is raised even for changes
				// made in code.
				m_Value = value;
				SetFormatText();
				Invalidate();
			}
		}

		/// <summary>
		/// The designer's Reset command finds this method by its name for the Value property.
		/// Resetting stores MinValue, which shows as empty text.
		/// </summary>
		private void ResetValue()
		{
			this.Value = DateTime.MinValue;
		}

		/// <summary>
		/// Gets or sets the control label.
		/// </summary>
		/// <value>The control label.</value>
		[Category("Appearance"), Description("Gets or sets the control label.")]
		public StickyLabel StickyLabel
		{
			get
			{
				return m_StickyLabel;
			}
			set
			{
				// Handlers move from the old label object to the new one, so only the assigned
				// label can trigger style refreshes and label control wiring.
				if (m_StickyLabel != null)
				{
					m_StickyLabel.Invalidate -= OnInvalidateStyle;
					m_StickyLabel.LabelControlSet -= OnLabelControlSet;
				}
				m_StickyLabel = value;
				if (m_StickyLabel != null)
				{
					m_StickyLabel.Invalidate += OnInvalidateStyle;
					m_StickyLabel.LabelControlSet += OnLabelControlSet;
				}
			}
		}

        /// <summary>
        /// Clears all the handlers attached to a StickyLabel.
        /// </summary>
        public void ClearStickyHandlers()
        {
            // Detaches this control from its sticky label and from the label control's size,
            // location, parent and text events. The label objects themselves are kept.
            if (m_StickyLabel != null)
            {
                m_StickyLabel.Invalidate -= OnInvalidateStyle;
                m_StickyLabel.LabelControlSet -= OnLabelControlSet;
                if (m_StickyLabel.LabelControl != null)
                {
                    this.StickyLabel.LabelControl.SizeChanged -= this.m_EventSizeChanged;
                    this.StickyLabel.LabelControl.LocationChanged -= this.m_EventLocationChanged;
                    this.StickyLabel.LabelControl.ParentChanged -= this.m_EventParentChanged;
                    this.StickyLabel.LabelControl.TextChanged -= this.m_EventTextChanged;
                }
            }
        }

		/// <summary>
		/// Runs when a label control is assigned to this control's StickyLabel. If another known
		/// control already holds that label control, the label is taken from it first, then
		/// registered with this control and its events are rewired.
		/// </summary>
		private void OnLabelControlSet(object sender, EventArgs e)
		{
            // The holder is looked up through StickyLabelManager. Only the five listed control
            // types are detached; a holder of another type keeps its reference.
            if (StickyLabelManager.Instance.GetHolder(((StickyLabel)sender).LabelControl) != null)
            {
                if (StickyLabelManager.Instance.GetHolder(((StickyLabel)sender).LabelControl) is ObriRex.EntrySet.Controls.EditBox)
                {
                    ((ObriRex.EntrySet.Controls.EditBox)StickyLabelManager.Instance.GetHolder(((StickyLabel)sender).LabelControl)).StickyLabel.LabelControl = null;
                }
                else if (StickyLabelManager.Instance.GetHolder(((StickyLabel)sender).LabelControl) is ObriRex.EntrySet.Controls.ComboBox)
                {
                    ((ObriRex.EntrySet.Controls.ComboBox)StickyLabelManager.Instance.GetHolder(((StickyLabel)sender).LabelControl)).StickyLabel.LabelControl = null;
                }
                else if (StickyLabelManager.Instance.GetHolder(((StickyLabel)sender).LabelControl) is ObriRex.EntrySet.Controls.RichEditBox)
                {
                    ((ObriRex.EntrySet.Controls.RichEditBox)StickyLabelManager.Instance.GetHolder(((StickyLabel)sender).LabelControl)).StickyLabel.LabelControl = null;
                }
                else if (StickyLabelManager.Instance.GetHolder(((StickyLabel)sender).LabelControl) is ObriRex.EntrySet.Controls.RichComboBox)
                {
                    ((ObriRex.EntrySet.Controls.RichComboBox)StickyLabelManager.Instance.GetHolder(((StickyLabel)sender).LabelControl)).StickyLabel.LabelControl = null;
                }
                else if (StickyLabelManager.Instance.GetHolder(((StickyLabel)sender).LabelControl) is ObriRex.EntrySet.Controls.DatePicker)
                {
                    ((ObriRex.EntrySet.Controls.DatePicker)StickyLabelManager.Instance.GetHolder(((StickyLabel)sender).LabelControl)).StickyLabel.LabelControl = null;
                }
            }
            // Registers this control as the label control's holder, so a later assignment to
            // another control can take the label back from here.
            StickyLabelManager.Instance.AddLabel(((StickyLabel)sender).LabelControl, this);
            // Each handler is removed before it is added, so repeated assignments leave exactly
            // one subscription per event.
            this.StickyLabel.LabelControl.SizeChanged -= this.m_EventSizeChanged;
            this.StickyLabel.LabelControl.LocationChanged -= this.m_EventLocationChanged;
            this.StickyLabel.LabelControl.ParentChanged -= this.m_EventParentChanged;
            this.StickyLabel.LabelControl.TextChanged -= this.m_EventTextChanged;
            
            this.StickyLabel.LabelControl.SizeChanged += this.m_EventSizeChanged;
            this.StickyLabel.LabelControl.LocationChanged += this.m_EventLocationChanged;
            this.StickyLabel.LabelControl.ParentChanged += this.m_EventParentChanged;
            this.StickyLabel.LabelControl.TextChanged += this.m_EventTextChanged;
		}
        /// <summary>
        /// Forces the label control to update.
        /// </summary>
        public void UpdateLabelControl()
        {
            // Returns at once while a label update or a location sync is already running, which
            // stops the events raised by the moves below from re-entering.
            if (!m_CanUpdateLabelControl)
                return;

            try
            {
                // Nothing is done without a label control, or before initialization has finished,
                // so half-set designer properties do not move the label.
                if (this.StickyLabel == null || this.StickyLabel.LabelControl == null || !m_Initialized)
                    return;
                m_CanUpdateLabelControl = false;
                // Size, location and parent handlers are detached while the label is being moved
                // and resized, and reattached at the end.
                this.StickyLabel.LabelControl.SizeChanged -= this.m_EventSizeChanged;
                this.StickyLabel.LabelControl.LocationChanged -= this.m_EventLocationChanged;
                this.StickyLabel.LabelControl.ParentChanged -= this.m_EventParentChanged;
                int iWidth = 0;
                int StickyLabelHeight = 0;
                int iOffset = 0;

                // A label with a border gets 2 pixels of padding around this control on each side.
                if (this.StickyLabel.Border)
                    iOffset = 2;

                // For a plain Label the text width and height are measured with the label's font.
                // iWidth becomes the display width plus 2, and StickyLabelHeight the measured
                // height plus 1.
                if (this.StickyLabel.LabelControl is Label)
                {
                    Label l = (Label)this.StickyLabel.LabelControl;
                    l.AutoSize = false;
                    l.SetTextAlign(this.StickyLabel.Alignment);
                    // MiddleCenter is applied as MiddleLeft, so the text stays to the left of this
                    // control instead of being centred over the whole label area.
                    if (this.StickyLabel.Alignment == ContentAlignment.MiddleCenter)
                    {
                        l.SetTextAlign(ContentAlignment.MiddleLeft);
                    }
                    // A Graphics object from the label's window handle is used only for measuring
                    // and is disposed straight after.
                    Graphics g = Graphics.FromHwnd(l.Handle);
                    SizeF sT = g.MeasureString(l.Text, l.Style.Font);
                    Region r;
                    // The measuring area is the rough MeasureString size plus 20 pixels each way,
                    // so the display measurement does not wrap or clip the text.
                    Point dim = DrawUtils.MeasureDisplayString(g, l.Text, l.Style.Font, (int)sT.Width + 20, (int)sT.Height + 20, out r);
                    iWidth = dim.X + 2;
                    StickyLabelHeight = (int)sT.Height + 1;
                    g.Dispose();
                }
                else if (this.StickyLabel.LabelControl is RichLabel)
                {
                    // For a RichLabel the content alignment is turned into a vertical and a
                    // horizontal paragraph alignment, and the unformatted text is measured for
                    // size.
                    RichLabel l = (RichLabel)this.StickyLabel.LabelControl;
                    if (this.StickyLabel.Alignment == ContentAlignment.BottomCenter)
                    {
                        l.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
                        l.Style.SetParagraphAlignment(ParagraphAlignment.Center);
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.BottomLeft)
                    {
                        l.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
                        l.Style.SetParagraphAlignment(ParagraphAlignment.Left);
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.BottomRight)
                    {
                        l.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
                        l.Style.SetParagraphAlignment(ParagraphAlignment.Right);
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.MiddleCenter || this.StickyLabel.Alignment == ContentAlignment.MiddleLeft)
                    {
                        l.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Center);
                        l.Style.SetParagraphAlignment(ParagraphAlignment.Left);
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.MiddleRight)
                    {
                        l.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Center);
                        l.Style.SetParagraphAlignment(ParagraphAlignment.Right);
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.TopCenter)
                    {
                        l.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
                        l.Style.SetParagraphAlignment(ParagraphAlignment.Center);
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.TopLeft)
                    {
                        l.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
                        l.Style.SetParagraphAlignment(ParagraphAlignment.Left);
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.TopRight)
                    {
                        l.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
                        l.Style.SetParagraphAlignment(ParagraphAlignment.Right);
                    }
                    Graphics g = Graphics.FromHwnd(l.Handle);
                    SizeF sT = g.MeasureString(l.TextUnformatted, l.Style.Font);
                    Region r;
                    Point dim = DrawUtils.MeasureDisplayString(g, l.TextUnformatted, l.Style.Font, (int)sT.Width + 20, (int)sT.Height + 20, out r);
                    iWidth = dim.X + 2;
                    StickyLabelHeight = (int)sT.Height + 1;
                    g.Dispose();

                }
                // With AutoSize the label's extent comes from the measured text. Otherwise it
                // comes from StickyLabel.Size. In both cases the label is a larger rectangle that
                // surrounds this control.
                if (this.StickyLabel.AutoSize)
                {
                    if (this.StickyLabel.Alignment == ContentAlignment.MiddleLeft || this.StickyLabel.Alignment == ContentAlignment.MiddleCenter)
                    {
                        // Label on the left: the label starts iWidth + 2 pixels left of this
                        // control and ends 2 pixels past its right edge. For Left 100, Width 121,
                        // a 40 pixel text and a border, iWidth is 42, so the label sits at 56 and
                        // is 121 + 42 + 4 = 167 wide.
                        this.StickyLabel.LabelControl.Left = this.Left - iWidth - 2;
                        this.StickyLabel.LabelControl.Top = this.Top - iOffset;
                        this.StickyLabel.LabelControl.Width = this.Width + iWidth + 2 * iOffset;
                        this.StickyLabel.LabelControl.Height = this.Height + 2 * iOffset;
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.MiddleRight)
                    {
                        // Label on the right: it starts at this control's left edge minus the
                        // padding and extends iWidth + 2 pixels past the right edge.
                        this.StickyLabel.LabelControl.Left = this.Left - iOffset;
                        this.StickyLabel.LabelControl.Top = this.Top - iOffset;
                        this.StickyLabel.LabelControl.Width = this.Right - this.StickyLabel.LabelControl.Left + 2 + iOffset + iWidth;
                        this.StickyLabel.LabelControl.Height = this.Height + 2 * iOffset;
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.TopCenter
                        || this.StickyLabel.Alignment == ContentAlignment.TopLeft
                        || this.StickyLabel.Alignment == ContentAlignment.TopRight)
                    {
                        // Label on top: the text row sits above this control with 2 pixels of gap
                        // on each side, and the label grows downward to cover the whole control.
                        this.StickyLabel.LabelControl.Left = this.Left - iOffset;
                        this.StickyLabel.LabelControl.Top = this.Top - 2 - StickyLabelHeight - 2;
                        this.StickyLabel.LabelControl.Width = this.Width + 2 * iOffset;
                        this.StickyLabel.LabelControl.Height = this.Height + 3 + 2 * iOffset + StickyLabelHeight;
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.BottomCenter
                        || this.StickyLabel.Alignment == ContentAlignment.BottomLeft
                        || this.StickyLabel.Alignment == ContentAlignment.BottomRight)
                    {
                        // Label below: the label starts at this control's top and grows downward
                        // by the text height.
                        this.StickyLabel.LabelControl.Left = this.Left - iOffset;
                        this.StickyLabel.LabelControl.Top = this.Top - iOffset;
                        this.StickyLabel.LabelControl.Width = this.Width + 2 * iOffset;
                        this.StickyLabel.LabelControl.Height = this.Height + 2 * iOffset + StickyLabelHeight;
                    }
                }
                else
                {
                    // Without AutoSize the same four placements use StickyLabel.Size as the fixed
                    // width or height of the text part instead of the measured text.
                    if (this.StickyLabel.Alignment == ContentAlignment.MiddleLeft || this.StickyLabel.Alignment == ContentAlignment.MiddleCenter)
                    {
                        this.StickyLabel.LabelControl.Width = this.StickyLabel.Size + this.Width + 2 * iOffset;
                        this.StickyLabel.LabelControl.Left = this.Left - iOffset - this.StickyLabel.Size;
                        this.StickyLabel.LabelControl.Top = this.Top - iOffset;
                        this.StickyLabel.LabelControl.Height = this.Height + 2 * iOffset;
                        if (this.StickyLabel.LabelControl is Label)
                        {
                            // Vista and Rounded label shapes get one extra pixel of height in side
                            // placements.
                            if (((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Vista || ((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Rounded)
                            {
                                this.StickyLabel.LabelControl.Height += 1;
                            }
                        }
                        else if (this.StickyLabel.LabelControl is RichLabel)
                        {
                            if (((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Vista || ((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Rounded)
                            {
                                this.StickyLabel.LabelControl.Height += 1;
                            }
                        }
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.MiddleRight)
                    {
                        this.StickyLabel.LabelControl.Left = this.Left - iOffset;
                        this.StickyLabel.LabelControl.Top = this.Top - iOffset;
                        this.StickyLabel.LabelControl.Width = this.Width + this.StickyLabel.Size + 2 * iOffset;
                        this.StickyLabel.LabelControl.Height = this.Height + 2 * iOffset;
                        if (this.StickyLabel.LabelControl is Label)
                        {
                            if (((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Vista || ((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Rounded)
                            {
                                this.StickyLabel.LabelControl.Height += 1;
                            }
                        }
                        else if (this.StickyLabel.LabelControl is RichLabel)
                        {
                            if (((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Vista || ((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Rounded)
                            {
                                this.StickyLabel.LabelControl.Height += 1;
                            }
                        }
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.TopCenter
                        || this.StickyLabel.Alignment == ContentAlignment.TopLeft
                        || this.StickyLabel.Alignment == ContentAlignment.TopRight)
                    {
                        // Top placement: the label starts StickyLabel.Size pixels above this
                        // control plus padding, and its height covers both parts.
                        this.StickyLabel.LabelControl.Left = this.Left - iOffset;
                        this.StickyLabel.LabelControl.Height = this.StickyLabel.Size + this.Height + 2 * iOffset;
                        this.StickyLabel.LabelControl.Top = this.Top - iOffset - this.StickyLabel.Size;
                        this.StickyLabel.LabelControl.Width = this.Width + 2 * iOffset;
                        if (this.StickyLabel.LabelControl is Label)
                        {
                            if (((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Chamfered || ((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Classic)
                            {
                                this.StickyLabel.LabelControl.Width -= 1;
                            }
                        }
                        else if (this.StickyLabel.LabelControl is RichLabel)
                        {
                            if (((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Chamfered || ((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Classic)
                            {
                                this.StickyLabel.LabelControl.Height -= 1;
                            }
                        }
                    }
                    else if (this.StickyLabel.Alignment == ContentAlignment.BottomCenter
                        || this.StickyLabel.Alignment == ContentAlignment.BottomLeft
                        || this.StickyLabel.Alignment == ContentAlignment.BottomRight)
                    {
                        this.StickyLabel.LabelControl.Left = this.Left - iOffset;
                        this.StickyLabel.LabelControl.Height = this.StickyLabel.Size + this.Height + 2 * iOffset;
                        // Bottom placement starts one pixel lower than the other placements.
                        this.StickyLabel.LabelControl.Top = this.Top - iOffset + 1;
                        this.StickyLabel.LabelControl.Width = this.Width + 2 * iOffset;
                        if (this.StickyLabel.LabelControl is Label)
                        {
                            if (((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Chamfered || ((Label)this.StickyLabel.LabelControl).Style.Shape == Shape.Classic)
                            {
                                this.StickyLabel.LabelControl.Width -= 1;
                            }
                        }
                        else if (this.StickyLabel.LabelControl is RichLabel)
                        {
                            if (((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Chamfered || ((RichLabel)this.StickyLabel.LabelControl).Style.Shape == Shape.Classic)
                            {
                                this.StickyLabel.LabelControl.Height -= 1;
                            }
                        }
                    }
                }
                // The label moves into this control's parent, so both share one coordinate system.
                // BringToFront then keeps this control drawn above the label that surrounds it.
                if (this.Parent != null)
                    this.StickyLabel.LabelControl.Parent = this.Parent;
                this.BringToFront();
                // Handlers are attached again after the layout. Removing them first keeps a single
                // subscription even if they are still attached.
                this.StickyLabel.LabelControl.SizeChanged -= this.m_EventSizeChanged;
                this.StickyLabel.LabelControl.LocationChanged -= this.m_EventLocationChanged;
                this.StickyLabel.LabelControl.ParentChanged -= this.m_EventParentChanged;
                this.StickyLabel.LabelControl.TextChanged -= this.m_EventTextChanged;
                this.StickyLabel.LabelControl.SizeChanged += this.m_EventSizeChanged;
                this.StickyLabel.LabelControl.LocationChanged += this.m_EventLocationChanged;
                this.StickyLabel.LabelControl.ParentChanged += this.m_EventParentChanged;
                this.StickyLabel.LabelControl.TextChanged += this.m_EventTextChanged;

                m_CanUpdateLabelControl = true;
            }
            catch
            {
                // Any failure during layout detaches the label control from the StickyLabel, so
                // later updates skip it instead of failing again.
                if (this.StickyLabel != null)
                    this.StickyLabel.LabelControl = null;
            }
            finally
            {
                // The re-entry guard is always released, even after an early return or an
                // exception.
                m_CanUpdateLabelControl = true;
            }
        }
		/// <summary>
		/// Size changes of the label are subscribed but not acted on. Only text, location and
		/// parent changes lead to a new layout.
		/// </summary>
		private void LabelControl_SizeChanged(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// New label text changes the measured width, so the whole label layout is redone.
		/// </summary>
		private void LabelControl_TextChanged(object sender, EventArgs e)
		{
			this.UpdateLabelControl();
		}
		/// <summary>
		/// When the label moves to another parent, this control follows it and then repositions
		/// itself inside the label.
		/// </summary>
		private void LabelControl_ParentChanged(object sender, EventArgs e)
		{
			if ((((Control)sender).Parent != null))
			{
				base.Parent = ((Control)sender).Parent;
				LabelControl_LocationChanged(sender, e);
			}
		}
		/// <summary>
		/// The reverse of UpdateLabelControl: when the label moves, this control is placed back
		/// inside it at the offset that layout would produce.
		/// </summary>
		private void LabelControl_LocationChanged(object sender, EventArgs e)
		{
			Point l = ((Control)sender).Location;
			Size si = ((Control)sender).Size;
            // Nothing is done before initialization, or when no label control is set.
            if (this.StickyLabel.LabelControl == null || !m_Initialized)
                             return;
            // Returns when UpdateLabelControl is moving the label, so this sync does not fight the
            // layout pass; the flag is then held while this control moves.
            if (!m_CanUpdateLabelControl)
                return;
            m_CanUpdateLabelControl = false;
			int iOffset = 0;
			if (this.StickyLabel.Border)
				iOffset = 2;

			// Label on the left: this control's right edge sits the padding inside the label's
			// right edge. For a label at 56 and 167 wide, padding 2 and Width 121, Left becomes 56
			// + 167 - 2 - 121 = 100, matching the layout example.
			if (this.StickyLabel.Alignment == ContentAlignment.MiddleLeft || this.StickyLabel.Alignment == ContentAlignment.MiddleCenter)
			{
				this.Left = l.X + si.Width - iOffset - this.Width;
				this.Top = l.Y + iOffset;
			}
			else if (this.StickyLabel.Alignment == ContentAlignment.MiddleRight)
			{
				this.Left = l.X + iOffset;
				this.Top = l.Y + iOffset;
			}
			else if (this.StickyLabel.Alignment == ContentAlignment.TopCenter
				|| this.StickyLabel.Alignment == ContentAlignment.TopLeft
				|| this.StickyLabel.Alignment == ContentAlignment.TopRight)
			{
				this.Left = l.X + iOffset;
				// Label on top: this control's bottom sits near the label's bottom, so its Top is
				// the label bottom minus twice the padding minus Height, plus 1.
				this.Top = l.Y + si.Height - 2 * iOffset - this.Height + 1;
			}
			else if (this.StickyLabel.Alignment == ContentAlignment.BottomCenter
				|| this.StickyLabel.Alignment == ContentAlignment.BottomLeft
				|| this.StickyLabel.Alignment == ContentAlignment.BottomRight)
			{
				this.Left = l.X + iOffset;
				this.Top = l.Y + iOffset;
			}
            // BringToFront keeps this control above the surrounding label after it moves.
            this.BringToFront();
            m_CanUpdateLabelControl = true;
		}
		/// <summary>
		/// Gets or sets the style of the control.
		/// </summary>
		/// <value>The style of the control.</value>
		[Category("Appearance"), Description("Gets or sets the style of the control.")]
		public DatePickerStyle Style
		{
			get
			{
				return m_Style;
			}
			set
			{
				// The Invalidate handler moves to the new style, so only the assigned style
				// triggers relayouts. A null style is stored, but the painting code reads Style
				// without a null check.
				if (m_Style != null)
				{
					m_Style.Invalidate -= OnInvalidateStyle;
				}
				m_Style = value;
				if (m_Style != null)
				{
					m_Style.Invalidate += OnInvalidateStyle;
				}
			}
		}

		/// <summary>
		/// Gets or sets the left mark object for the control.
		/// </summary>
		/// <value>The left mark object for the control.</value>
		[Category("Appearance"), Description("Gets or sets the left mark object for the control.")]
		public Mark LeftMark
		{
			get
			{
				return this.m_LeftMark;
			}
			set
			{
				// LeftMark and RightMark use the same swap of the Invalidate handler as Style.
				if (m_LeftMark != null)
				{
					m_LeftMark.Invalidate -= OnInvalidateStyle;
				}
				m_LeftMark = value;
				if (m_LeftMark != null)
				{
					m_LeftMark.Invalidate += OnInvalidateStyle;
				}
			}
		}

		/// <summary>
		/// Gets or sets the right mark object for the control.
		/// </summary>
		/// <value>The right mark object for the control.</value>
		[Category("Appearance"), Description("Gets or sets the right mark object for the control.")]
		public Mark RightMark
		{
			get
			{
				return this.m_RightMark;
			}
			set
			{
				if (m_RightMark != null)
				{
					m_RightMark.Invalidate -= OnInvalidateStyle;
				}
				m_RightMark = value;
				if (m_RightMark != null)
				{
					m_RightMark.Invalidate += OnInvalidateStyle;
				}
			}
		}

		[DefaultValue(true), Description("Gets or sets a value indicating whether the user can give the focus to this control using the TAB key."), Category("Behavior")]
		public new bool TabStop
		{
			get
			{
				// TabStop is delegated to the text box, the child that actually takes focus; the
				// button has TabStop off.
				return this.m_TextBox.TabStop;
			}
			set
			{
                this.m_TextBox.TabStop = value;
            }
		}

		/// <summary>
		/// Gets or sets the text of the control.
		/// </summary>
		/// <value>The text of the control.</value>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Category("Appearance"), Description("Gets or sets the text of the control.")]
		public override string Text
		{
			get
			{
				// Text reads only the text box. Code that changes the text writes m_TextBox.Text
				// and base.Text together so the two stay the same.
				return m_TextBox.Text;
			}
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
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
		/// These ShouldSerialize methods return false, so the designer never writes BackColor,
		/// BackgroundImage, ForeColor or Font into generated code; colors and font come from Style.
		/// </summary>
		private bool ShouldSerializeBackColor()
		{
			return false;
		}

		/// <summary>
		/// Gets or sets the cursor that is displayed when the mouse pointer is over the control.
		/// </summary>
		/// <value>The cursor that is displayed when the mouse pointer is over the control.</value>
		[Category("Appearance"), Description("Gets or sets the cursor that is displayed when the mouse pointer is over the control.")]
		public new System.Windows.Forms.Cursor Cursor
		{
			get
			{
				return this.m_TextBox.Cursor;
			}
			set
			{
				base.Cursor = value;
				m_TextBox.Cursor = value;
				m_TextBox.Invalidate();
			}
		}
		private bool ShouldSerializeCursor()
		{
			// Cursor is serialized only when it differs from the IBeam set in the constructor, so
			// the default is not written out.
			return this.Cursor != Cursors.IBeam;
		}
		
		/// <summary>
		/// Gets or sets the background image displayed in the control.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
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
		/// Gets or sets the background image layout as defined in the System.Windows.Forms.ImageLayout enumeration.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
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
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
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
		[Browsable(false)]
		public override bool Focused
		{
			get
			{
				// Focus sits in the text box, so Focused reports ContainsFocus rather than whether
				// the DatePicker's own window has focus.
				return ContainsFocus;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether control's elements are aligned to support locales using right-to-left fonts.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DefaultValue(RightToLeft.No)]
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
		/// <remarks>Note that this will override the font set early by the Style property.</remarks>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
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
        /// Gets or sets the value progress.
        /// </summary>
        /// <remarks>Progress of the total value that has so far been occupied.</remarks>
        [Category("Data")]
        [Description("Gets or sets the value progress.")]
        [DefaultValue(0)]
        public int ValueProgress
        {
            get
            {
                return m_ValueProgress;
            }
            set
            {
                // The value is clamped to 0..100, so -5 becomes 0 and 150 becomes 100.
                // OnPaintBackground draws nothing for 0.
                m_ValueProgress = value;
                if (m_ValueProgress < 0)
                    m_ValueProgress = 0;
                if (m_ValueProgress > 100)
                    m_ValueProgress = 100;
                Invalidate();
            }
        }

		/// <summary>
		/// Gets or sets the name of the FormManager style.
		/// </summary>
		/// <value>The name of the FormManager style.</value>
		[Category("Appearance"), Description("Gets or sets the name of the FormManager style."), DefaultValue((string)null)]
		[Editor("ObriRex.EntrySet.Controls.Design.FormManagerStyleUIEditor, ObriRex.EntrySet.Designers", typeof(UITypeEditor))]
		public FormManagerStyle FormManagerStyle
		{
			get
			{
				return m_FormManagerStyle;
			}
			set
			{
				// The control is removed from the old style's FormManager and added to the new
				// one's, so at most one manager holds it through this property.
				if (m_FormManagerStyle != null)
				{
					if (m_FormManagerStyle.FormManager != null)
					{
						m_FormManagerStyle.FormManager.RemoveControl(this);
					}
				}
				m_FormManagerStyle = value;
				if (m_FormManagerStyle != null)
				{
					if (m_FormManagerStyle.FormManager != null)
					{
						m_FormManagerStyle.FormManager.AddControl(this);
					}
				}
				// Only a repaint is requested. The text box colors follow the new style when
				// OnInvalidateStyle runs next.
				Invalidate();
			}
		}

		/// <summary>
		/// The designer's Reset command for FormManagerStyle finds this method by its name; it goes
		/// through the setter so the control leaves its manager.
		/// </summary>
		private void ResetFormManagerStyle()
		{
			FormManagerStyle = null;
		}

        #region ISupportInitialize
        /// <summary>
        /// Gates UpdateLabelControl and LabelControl_LocationChanged. It is false from construction
        /// and BeginInit until EndInit (outside design mode) or Initialized sets it.
        /// </summary>
        private bool m_Initialized = false;
        /// <summary>
        /// Begins the initialization.
        /// </summary>
        public void BeginInit()
        {
            // Turns label layout off while the designer or form code sets properties in any order.
            m_Initialized = false;
        }

        /// <summary>
        /// Changes the control's style and positions its child controls.
        /// </summary>
        public void EndInit()
        {
            // The text box background is reset from Style in case properties were set in an order
            // that left it out of step.
            m_TextBox.BackColor = Style.BackColor;
            if (this.m_StickyLabel != null)
            {
                // Handlers are removed and added again because the StickyLabel may have been
                // assigned before BeginInit, when they were already attached; this keeps one
                // subscription each.
                this.m_StickyLabel.Invalidate -= OnInvalidateStyle;
                this.m_StickyLabel.LabelControlSet -= OnLabelControlSet;

                this.m_StickyLabel.Invalidate += OnInvalidateStyle;
                this.m_StickyLabel.LabelControlSet += OnLabelControlSet;
                if (this.m_StickyLabel.LabelControl != null)
                {
                    // A label control assigned during initialization is registered with
                    // StickyLabelManager here, because OnLabelControlSet may not have run for it.
                    StickyLabelManager.Instance.AddLabel(this.m_StickyLabel.LabelControl, this);
                    this.StickyLabel.LabelControl.SizeChanged -= this.m_EventSizeChanged;
                    this.StickyLabel.LabelControl.LocationChanged -= this.m_EventLocationChanged;
                    this.StickyLabel.LabelControl.ParentChanged -= this.m_EventParentChanged;
                    this.StickyLabel.LabelControl.TextChanged -= this.m_EventTextChanged;
                    this.StickyLabel.LabelControl.SizeChanged += this.m_EventSizeChanged;
                    this.StickyLabel.LabelControl.LocationChanged += this.m_EventLocationChanged;
                    this.StickyLabel.LabelControl.ParentChanged += this.m_EventParentChanged;
                    this.StickyLabel.LabelControl.TextChanged += this.m_EventTextChanged;
                }
            }
            Invalidate();
			// The initial value becomes text only now, after CustomFormat, Format and Value have
			// all been set.
			SetFormatText();

            // In design mode m_Initialized stays false, so the sticky label is not moved by this
            // control there unless Initialized is called.
            if (!this.DesignMode)
			{
				m_Initialized = true;						
            }
            UpdateLabelControl();
        }

        /// <summary>
        /// Lets other code inside the library enable label layout without going through EndInit.
        /// </summary>
        internal void Initialized()
        {
            m_Initialized = true;
        }
        #endregion
		/// <summary>
		/// Changes this date picker to use <b>MoneyBlue</b> default style.
		/// </summary>
		public void SetMoneyBlueStyle()
		{
			// Each preset first replaces Style with a new default style through the Style setter,
			// which moves the Invalidate handler, then changes only a few colors on it.
			this.SetDefaultStyle();
			this.Style.BorderColor = Color.CornflowerBlue;
		}
		/// <summary>
		/// Changes this date picker to use <b>LightSky</b> default style.
		/// </summary>
		public void SetLightSkyStyle()
		{
			this.SetDefaultStyle();
			this.Style.BackColor = Color.LightCyan;
			this.Style.BorderColor = Color.CornflowerBlue;
		}

		/// <summary>
		/// Changes this date picker to use <b>RedAlert</b> default style.
		/// </summary>
		public void SetRedAlertStyle()
		{
			this.SetDefaultStyle();
			this.Style.BackColor = Color.MistyRose;
			this.Style.BorderColor = Color.Red;
		}

		/// <summary>
		/// Changes this date picker to use <b>OrangeBox</b> default style.
		/// </summary>
		public void SetOrangeBoxStyle()
		{
			this.SetDefaultStyle();
			this.Style.BackColor = Color.NavajoWhite;
			this.Style.BorderColor = Color.DarkOrange;
		}

		/// <summary>
		/// Changes this date picker to use default style.
		/// </summary>
		public void SetDefaultStyle()
		{
			// The new style object starts with its own defaults, so earlier changes to Style are
			// all dropped.
			this.Style = new DatePickerStyle();
		}

		/// <summary>
		/// Copies the label, text, marks and style from another picker into this one and takes its
		/// parent and size. This control is then moved down by its own height plus 10 pixels from
		/// its current location, not from the other picker's.
		/// </summary>
		internal void ApplyBox(DatePicker picker)
		{
			this.StickyLabel.ApplyStyle(picker.StickyLabel);
			base.Text = m_TextBox.Text = picker.Text;
			this.LeftMark.ApplyStyle(picker.LeftMark);
			this.RightMark.ApplyStyle(picker.RightMark);
			this.Style.ApplyStyle(picker.Style);
			this.Parent = picker.Parent;
			this.Size = picker.Size;
			Point p = this.Location;
			p.Offset(0, this.Height + 10);
			this.Location = p;
		}

		/// <summary>
		/// Gets or sets the desctiption of the control. It is then used in the ControlHighlight component when DescriptionControl is set.
		/// </summary>
		/// <value>The description of the control.</value>
		[Category("Appearance"), Description("Gets or sets the desctiption of the control. It is then used in the ControlHighlight component when DescriptionControl is set."), Localizable(true)]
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
		private string m_Description;

		/// <summary>
		/// Reserved.
		/// </summary>
		[Browsable(false), DefaultValue(false), Category("Appearance")]
		public bool ControlHighlight
		{
			// When true, painting uses the control's own Style even if a FormManagerStyle is set.
			// OnInvalidateStyle ignores this flag when it picks the text box colors.
			get
			{
				return m_ControlHighlight;
			}
			set
			{
				m_ControlHighlight = value;
			}
		}
		private bool m_ControlHighlight = false;
	}
}
