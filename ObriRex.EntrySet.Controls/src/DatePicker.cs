/*
 * Provides a date entry control built from a masked, transparent text box, a drop-down button and
 * a month calendar hosted in a popup container. The Value field is the single source of truth:
 * Value, Format, CustomFormat, calendar selection and the Delete key all route through
 * SetFormatText, which rewrites both the control's Text and the text box text, with
 * DateTime.MinValue shown as empty. Painting draws background, border and the optional left and
 * right corner marks itself, while RecalcLayout sizes the children and clips the window region to
 * the chosen theme. A StickyLabel keeps a separate label control glued to this picker, moving the
 * label when the picker moves and the picker when the label moves. Label tracking stays off until
 * EndInit has run.
 */
namespace ObriRex.EntrySet.Controls { using System; using System.Threading; using System.Collections; using System.ComponentModel; using System.Drawing; using System.Data; using System.Windows.Forms; using System.Reflection; using System.Runtime.InteropServices; using System.Diagnostics; using System.Xml; using ObriRex.EntrySet.Controls.ComboBoxInternal; using ObriRex.EntrySet.Controls.CheckBoxInternal; using ObriRex.EntrySet.Controls.EditBoxInternal; [Serializable] [DesignerAttribute(typeof(ObriRex.EntrySet.Controls.Design.DatePickerDesigner))] [ToolboxBitmapAttribute(typeof(DatePicker), "ComboBox.bmp"), DefaultPropertyAttribute("Style"), DefaultMemberAttribute(""), LicenseProvider(typeof(LicenseKit.EncryptedLicenseProvider)), DefaultEventAttribute("DateSelected")]
	public partial class DatePicker : Control, IFormManagerControl, ISupportInitialize, IControlDescription, IStickyLabelControl, IControlHighlight {
        /// <summary>
        /// Drop-down button sitting at the right edge; its MouseDown opens the popup unless the
        /// control is read-only.
        /// </summary>
        private ComboBoxButton m_Button;
        /// <summary>
        /// Child text box that holds the visible date text, takes keyboard focus and forwards its
        /// input events to this control.
        /// </summary>
        private TextBoxTransparent m_TextBox;
        /// <summary>
        /// Popup that hosts m_Calendar; its Hidden event is wired to OnDropDownControl_PopupClose.
        /// </summary>
        private PopupContainer m_DropDownControl = new PopupContainer();
        private MonthCalendar m_Calendar;
        private MonthCalendar m_Calendar2;
        /// <summary>
        /// Size field for the calendar; it is not read or written anywhere in the code of this
        /// class.
        /// </summary>
        private Size m_CalendarSize;
        /// <summary>
        /// Visual style; its Invalidate event drives OnInvalidateStyle, so replacing it must go
        /// through the Style setter to keep that subscription.
        /// </summary>
        private DatePickerStyle m_Style = new DatePickerStyle();
        private Mark m_LeftMark = new Mark();
        private Mark m_RightMark = new Mark();
        /// <summary>
        /// Hover flags checked by OnMouseLeave to decide whether the matching mark-leave event must
        /// be raised; both are cleared there.
        /// </summary>
        private bool m_LeftMarkMouseOver = false;
        private bool m_RightMarkMouseOver = false;
        /// <summary>
        /// Tooltip windows for the marks; a visible instance blocks a second one from being created
        /// for the same side.
        /// </summary>
        private TooltipWnd m_TooltipWndLeft;
        private TooltipWnd m_TooltipWndRight;
        /// <summary>
        /// Mouse position used as the vertical anchor for MiddleLeft mark tooltips.
        /// </summary>
        private Point m_MousePos;
        /// <summary>
        /// Set on the first paint so that layout is computed once before anything is drawn.
        /// </summary>
        private bool m_RecalcLayout = false;
        /// <summary>
        /// Set by DisableControls; when true the text box is hidden and OnPaintBackground draws the
        /// text directly.
        /// </summary>
        private bool m_DesignDisabled = false;
        private bool m_ReadOnly = false;
        /// <summary>
        /// Format string used with DateTime.ToString when Format is Custom.
        /// </summary>
        private string m_CustomFormat = "dd/MM/yyyy";
        /// <summary>
        /// Pattern handed to the text box as its InputMask through the InputFormat setter.
        /// </summary>
        private string m_InputFormat = "00/00/0000";
        /// <summary>
        /// Current date; DateTime.MinValue is the empty state and makes SetFormatText show an empty
        /// string.
        /// </summary>
        private DateTime m_Value = DateTime.Now;
        private DateTimePickerFormat m_Format = DateTimePickerFormat.Custom;
        /// <summary>
        /// When set, its colors replace Style's for background, border and text box, unless
        /// ControlHighlight is on.
        /// </summary>
        private FormManagerStyle m_FormManagerStyle;
        private StickyLabel m_StickyLabel;
        /// <summary>
        /// Re-entrancy guard shared by UpdateLabelControl and LabelControl_LocationChanged, so
        /// moving one control does not bounce back and forth with the other.
        /// </summary>
        private bool m_CanUpdateLabelControl = true;
        /// <summary>
        /// Handlers kept as fields so the same instances can be removed and re-added on the label
        /// control.
        /// </summary>
        private EventHandler m_EventSizeChanged;
        private EventHandler m_EventLocationChanged;
        private EventHandler m_EventParentChanged;
        private EventHandler m_EventTextChanged;
        /// <summary>
        /// False until EndInit runs; UpdateLabelControl does nothing while it is false.
        /// </summary>
        private bool m_Initialized = false;
        private string m_Description;
        private bool m_ControlHighlight;
		/// <summary>
		/// Builds the children and wires style, mark and sticky-label invalidation to
		/// OnInvalidateStyle. The visible calendar is parented to the popup at (1,1) and anchored
		/// on all sides, so it resizes together with the popup. The final Size of 121 by 20
		/// overrides the 144 by 32 set in InitializeComponent, though RecalcLayout later recomputes
		/// Height from the text box.
		/// </summary>
		public DatePicker() {
			m_EventSizeChanged = new EventHandler(LabelControl_SizeChanged);
			m_EventLocationChanged = new EventHandler(LabelControl_LocationChanged);
			m_EventParentChanged = new EventHandler(LabelControl_ParentChanged);
			m_EventTextChanged = new EventHandler(LabelControl_TextChanged);
			ObriRex.EntrySet.Controls.Design.RuntimeEngine.Run(this.GetType(), this);
			InitializeComponent();
			// Second calendar is parented to this control at Top 100 and left out of tab order.
			m_Calendar2 = new MonthCalendar();
			m_Calendar2.Parent = this;
			m_Calendar2.Top = 100;
			m_Calendar2.TabStop = false;
			m_Calendar = new MonthCalendar();
			m_Calendar.Parent = m_DropDownControl;
			m_Calendar.Left = 1;
			m_Calendar.Top = 1;
			m_Calendar.Anchor = AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			m_Calendar.Visible = true;
			m_Button.MouseDown += new MouseEventHandler(DropDown_MouseDown);
			m_Button.MouseUp += new MouseEventHandler(DropDown_MouseUp);
			m_Button.TabStop = false;
			// Double buffering and ResizeRedraw make every resize repaint the custom background
			// and border without flicker.
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
			m_Style.Invalidate += new EventHandler(OnInvalidateStyle);
			m_LeftMark.Invalidate += new EventHandler(OnInvalidateStyle);
			m_RightMark.Invalidate += new EventHandler(OnInvalidateStyle);
			m_StickyLabel = new StickyLabel();
			m_StickyLabel.Invalidate += new EventHandler(OnInvalidateStyle);
			this.Size = new Size(121, 20);
			this.Cursor = Cursors.IBeam;
			m_DropDownControl.Hidden += new EventHandler(OnDropDownControl_PopupClose);
		}

		/// <summary>
		/// Creates the button and text box and routes every text box input, focus, drag and font
		/// event to the forwarding handlers below. Positions set here are replaced by RecalcLayout.
		/// </summary>
		private void InitializeComponent() {
			this.m_Button = new ObriRex.EntrySet.Controls.ComboBoxInternal.ComboBoxButton();
			this.m_TextBox = new ObriRex.EntrySet.Controls.EditBoxInternal.TextBoxTransparent();
			this.SuspendLayout();

			// 
			// m_Button
			// 
			this.m_Button.Location = new System.Drawing.Point(64, 4);
			this.m_Button.Name = "m_Button";
			this.m_Button.TabIndex = 1;
			this.m_Button.Text = "";
			this.m_Button.Cursor = System.Windows.Forms.Cursors.Arrow;
			// 
			// m_TextBox
			// 
			this.m_TextBox.BackColor = System.Drawing.Color.Transparent;
			this.m_TextBox.Location = new System.Drawing.Point(2, 2);
			this.m_TextBox.TabIndex = 0;
			this.m_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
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
			this.m_TextBox.Click += new EventHandler(OnTextBoxClick);
			this.m_TextBox.DoubleClick += new EventHandler(OnTextBoxDoubleClick);
			this.m_TextBox.DragDrop += new DragEventHandler(OnTextBoxDragDrop);
			this.m_TextBox.DragEnter += new DragEventHandler(OnTextBoxDragEnter);
			this.m_TextBox.DragLeave += new EventHandler(OnTextBoxDragLeave);
			this.m_TextBox.DragOver += new DragEventHandler(OnTextBoxDragOver);
			this.m_TextBox.Enter += new EventHandler(OnTextBoxEnter);
			this.m_TextBox.Leave += new EventHandler(OnTextBoxLeave);
			this.m_TextBox.FontChanged += new EventHandler(OnTextBoxFontChanged);
			this.m_TextBox.TextChanged += new EventHandler(OnTextBoxTextChanged);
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
		/// Puts the control into a display-only state: the button is disabled and the text box
		/// hidden, so OnPaintBackground must draw the text itself, using the style's fore color.
		/// </summary>
		internal void DisableControls() {
			m_DesignDisabled = true;
			m_Button.Enabled = false;
			m_TextBox.Visible = false;
			m_TextBox.ForeColor = Style.ForeColor;
		}
		/// <summary>
		/// The first paint only runs RecalcLayout and schedules another paint, so the first real
		/// drawing uses the computed child positions. Later paints draw background, then border,
		/// then marks, so the marks end up on top. The flag is never cleared here, so this happens
		/// once.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) {
			// Painting stops entirely while RuntimeEngine.EvalEnd is set.
			if(ObriRex.EntrySet.Controls.Design.RuntimeEngine.EvalEnd) return;
			if (!m_RecalcLayout) {
				m_RecalcLayout = true;
				RecalcLayout();
				Invalidate();
				return;
			}
			OnPaintBackground(e);
			OnPaintBorder(e);
			OnPaintMarkers(e);
		}
		/// <summary>
		/// Fill order: disabled controls get a flat light gray; otherwise FormManagerStyle colors
		/// win unless ControlHighlight is on, in which case Style colors are used.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent) {
			if(ObriRex.EntrySet.Controls.Design.RuntimeEngine.EvalEnd) return;
			base.OnPaintBackground(pevent);
			if (!Enabled) {
				AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, Width, Height, Shape.Rectangle, FillStyle.Solid, Color.LightGray, Color.LightGray, BorderStyle.None, Color.Gray);
			} else {
				if (FormManagerStyle != null && !m_ControlHighlight) {
					AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, Width, Height, Shape.Rectangle, FormManagerStyle.FillStyle, FormManagerStyle.BackColor, FormManagerStyle.FadeColor, BorderStyle.None, Color.Transparent);
				} else {
					AreaPainter.PaintRectangle(pevent.Graphics, 0, 0, Width, Height, Shape.Rectangle, Style.FillStyle, Style.BackColor, Style.FadeColor, BorderStyle.None, Color.Transparent);
				}
				// With the text box hidden by DisableControls, the text is drawn at x 2 and at the
				// text box's Top so it lines up where the text box would be.
				if (m_DesignDisabled) {
					// The brush starts with Style's fore color and is replaced when
					// FormManagerStyle applies.
					Brush b = new SolidBrush(m_Style.ForeColor);
					if (FormManagerStyle != null && !m_ControlHighlight) {
						b = new SolidBrush(FormManagerStyle.ForeColor);
					}
					pevent.Graphics.DrawString(m_TextBox.Text, m_TextBox.Font, b, 2, m_TextBox.Top);
					b.Dispose();
					b = null;
				}
			}
		}
		/// <summary>
		/// Routing a font change through OnResize recomputes the layout, because the text box
		/// height, and so the control height, depends on the font.
		/// </summary>
		protected override void OnFontChanged(EventArgs e) {
			base.OnFontChanged(e);
			OnResize(e);
		}
		/// <summary>
		/// Draws each visible mark as a few short lines with anti-aliasing, and restores the
		/// caller's smoothing mode at the end.
		/// </summary>
		protected virtual void OnPaintMarkers(PaintEventArgs e) {
			if(ObriRex.EntrySet.Controls.Design.RuntimeEngine.EvalEnd) return;
			System.Drawing.Drawing2D.SmoothingMode m = e.Graphics.SmoothingMode;
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			int dx = 0;
			// Left mark: TopLeft and BottomLeft draw a small stepped wedge in that corner,
			// starting two pixels in. MiddleLeft draws a two-pixel-wide bar down the left edge.
			if (LeftMark.Visible) {
				Pen p = new Pen(LeftMark.Style.Color);
				if (LeftMark.Style.Alignment == MarkAlignment.TopLeft) {
					e.Graphics.DrawLine(p, 2 + dx, 2, 6 + dx, 2);
					e.Graphics.DrawLine(p, 2 + dx, 3, 5 + dx, 3);
					e.Graphics.DrawLine(p, 2 + dx, 4, 4 + dx, 4);
					e.Graphics.DrawLine(p, 2 + dx, 5, 3 + dx, 5);
					e.Graphics.DrawLine(p, 2 + dx, 5, 2 + dx, 6);
				} else if (LeftMark.Style.Alignment == MarkAlignment.BottomLeft) {
					e.Graphics.DrawLine(p, 2 + dx, Height - 3, 6 + dx, Height - 3);
					e.Graphics.DrawLine(p, 2 + dx, Height - 4, 5 + dx, Height - 4);
					e.Graphics.DrawLine(p, 2 + dx, Height - 5, 4 + dx, Height - 5);
					e.Graphics.DrawLine(p, 2 + dx, Height - 6, 3 + dx, Height - 6);
					e.Graphics.DrawLine(p, 2 + dx, Height - 5, 2 + dx, Height - 7);
				} else if (LeftMark.Style.Alignment == MarkAlignment.MiddleLeft) {
					e.Graphics.DrawLine(p, 2 + dx, 2, 2 + dx, Height - 3);
					e.Graphics.DrawLine(p, 3 + dx, 2, 3 + dx, Height - 3);
				}
				p.Dispose();
				p = null;
			}
			if (RightMark.Visible) {
				// The right mark is shifted left by the button width plus 2, so it sits just left
				// of the drop-down button rather than under it.
				dx = m_Button.Width + 2;
				Pen p = new Pen(RightMark.Style.Color);
				if (RightMark.Style.Alignment == MarkAlignment.TopLeft) {
					e.Graphics.DrawLine(p, Width - 3 - dx, 2, Width - 7 - dx, 2);
					e.Graphics.DrawLine(p, Width - 3 - dx, 3, Width - 6 - dx, 3);
					e.Graphics.DrawLine(p, Width - 3 - dx, 4, Width - 5 - dx, 4);
					e.Graphics.DrawLine(p, Width - 3 - dx, 5, Width - 4 - dx, 5);
					e.Graphics.DrawLine(p, Width - 3 - dx, 5, Width - 3 - dx, 6);
				} else if (RightMark.Style.Alignment == MarkAlignment.BottomLeft) {
					e.Graphics.DrawLine(p, Width - 3 - dx, Height - 3, Width - 7 - dx, Height - 3);
					e.Graphics.DrawLine(p, Width - 3 - dx, Height - 4, Width - 6 - dx, Height - 4);
					e.Graphics.DrawLine(p, Width - 3 - dx, Height - 5, Width - 5 - dx, Height - 5);
					e.Graphics.DrawLine(p, Width - 3 - dx, Height - 6, Width - 4 - dx, Height - 6);
					e.Graphics.DrawLine(p, Width - 3 - dx, Height - 6, Width - 3 - dx, Height - 7);
				} else if (RightMark.Style.Alignment == MarkAlignment.MiddleLeft) {
					e.Graphics.DrawLine(p, Width - 3 - dx, 2, Width - 3 - dx, Height - 3);
					e.Graphics.DrawLine(p, Width - 4 - dx, 2, Width - 4 - dx, Height - 3);
				}
				p.Dispose();
				p = null;
			}
			e.Graphics.SmoothingMode = m;
		}
		/// <summary>
		/// Border color comes from FormManagerStyle unless ControlHighlight is on. FixedSingle
		/// draws a solid line and Fixed3D the same outline dotted.
		/// </summary>
		protected virtual void OnPaintBorder(PaintEventArgs e) {
			if(ObriRex.EntrySet.Controls.Design.RuntimeEngine.EvalEnd) return;
			int i_x = 0;
			int i_y = 0;
			int i_width = Width;
			int i_height = Height;
			Color cBorderColor = m_Style.BorderColor;
			if (FormManagerStyle != null && !m_ControlHighlight) {
				cBorderColor = FormManagerStyle.BorderColor;
			}
			if (m_Style.Theme == Theme.Normal) {
				if (m_Style.BorderStyle == BorderStyle.FixedSingle) {
					Pen p = new Pen(cBorderColor);
					// Width - 1 and Height - 1 keep the right and bottom edges inside the control,
					// since DrawRectangle covers one extra pixel.
					e.Graphics.DrawRectangle(p, i_x, i_y, i_width - 1, i_height - 1);
					p.Dispose();
				} else if (m_Style.BorderStyle == BorderStyle.Fixed3D) {
					Pen p = new Pen(cBorderColor);
					p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
					e.Graphics.DrawRectangle(p, i_x, i_y, i_width - 1, i_height - 1);
					p.Dispose();
				}
			} else if (m_Style.Theme == Theme.Rounded) {
				// Rounded outline: four edges whose ends stop two or three pixels short of each
				// corner, so each corner is cut diagonally.
				System.Drawing.Drawing2D.GraphicsPath p = new System.Drawing.Drawing2D.GraphicsPath();
				p.StartFigure();
				p.AddLine(i_x + 2, i_y, i_x + i_width - 2, i_y);
				p.AddLine(i_x + i_width - 1, i_y + 2, i_x + i_width - 1, i_y + i_height - 3);
				p.AddLine(i_x + i_width - 3, i_y + i_height - 1, i_x + 2, i_y + i_height - 1);
				p.AddLine(i_x, i_y + i_height - 3, i_x, i_y + 2);
				p.CloseFigure();
				if (m_Style.BorderStyle == BorderStyle.FixedSingle) {
					Pen pen = new Pen(cBorderColor);
					e.Graphics.DrawPath(pen, p);
					pen.Dispose();
				} else if (m_Style.BorderStyle == BorderStyle.Fixed3D) {
					Pen pen = new Pen(cBorderColor);
					pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
					e.Graphics.DrawPath(pen, p);
					pen.Dispose();
				}
			}
		}
		
		/// <summary>
		/// Layout is computed as soon as the window handle exists, before any resize.
		/// </summary>
		protected override void OnCreateControl() {
			base.OnCreateControl();
			RecalcLayout();
		}

		/// <summary>
		/// Derives every size from the text box height. Example: text box height 13 and Width 121
		/// give Height 20, text box at (3,3) with width 121-13-8=100, and a 14 by 14 button at x
		/// 121-13-4=104. The button therefore starts one pixel right of the text box's end at 103.
		/// It then clips the window region to a plain rectangle or a rounded outline.
		/// </summary>
		private void RecalcLayout() {
			// Setting Font first lets the text box take its height from the style font before that
			// height is read.
			Font = Style.Font;
			Height = m_TextBox.Height + 7;
			m_TextBox.Location = new Point(3, 3);
			m_TextBox.Width = Width - m_TextBox.Height - 8;
			m_Button.Location = new Point(Width - m_TextBox.Height - 4, 3);
			m_Button.Width = m_TextBox.Height + 1;
			m_Button.Height = m_TextBox.Height + 1;
			if (Style.Theme == Theme.Normal) {
				System.Drawing.Region rgn = new Region(new Rectangle(0, 0, Width, Height));
				Region = rgn;
			} else if (Style.Theme == Theme.Rounded) {
				System.Drawing.Drawing2D.GraphicsPath p = new System.Drawing.Drawing2D.GraphicsPath();
				p.StartFigure();
				int i_x = 0;
				int i_y = 0;
				int i_height = Height;
				int i_width = Width;
				p.AddLine(i_x + 2, i_y, i_x + i_width - 2, i_y);
				// This region path reaches Width and Height, one pixel further than the border
				// path in OnPaintBorder, so the drawn border stays inside the clip.
				p.AddLine(i_x + i_width, i_y + 2, i_x + i_width, i_y + i_height - 3);
				p.AddLine(i_x + i_width - 3, i_y + i_height, i_x + 2, i_y + i_height);
				p.AddLine(i_x, i_y + i_height - 3, i_x, i_y + 2);
				p.CloseFigure();
				Region = new Region(p);
				// The button gets its own region with single pixels removed at its right-hand
				// corners, so its edge follows the rounded outline.
				Rectangle r = new Rectangle(0, 0, m_Button.Width, m_Button.Height);
				Region reg = new Region(r);
				reg.Exclude(new Rectangle(m_Button.Width, 0, 1, 1));
				reg.Exclude(new Rectangle(m_Button.Width - 1, 0, 1, 1));
				reg.Exclude(new Rectangle(m_Button.Width, 1, 1, 1));
				reg.Exclude(new Rectangle(m_Button.Width, m_Button.Height, 0, 1));
				reg.Exclude(new Rectangle(m_Button.Width - 1, m_Button.Height - 1, 1, 1));
				reg.Exclude(new Rectangle(m_Button.Width, m_Button.Height - 2, 1, 1));
				m_Button.Region = reg;
			}
		}
		/// <summary>
		/// Each resize re-lays out the children, keeps the button above the text box and moves the
		/// sticky label with the control.
		/// </summary>
		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			RecalcLayout();
			m_Button.Invalidate();
			m_Button.BringToFront();
			UpdateLabelControl();
		}
		#region Drop-Down button events
		private void DropDown_MouseUp(object sender, MouseEventArgs e) {
		}
		/// <summary>
		/// The popup opens on mouse down rather than click, and never in read-only mode.
		/// </summary>
		private void DropDown_MouseDown(object sender, MouseEventArgs e) {
			if (m_ReadOnly) return;
			PerformDropDown();
		}
		#endregion
		#region Calendar events
		/// <summary>
		/// Raised after a calendar pick, once Value and the text already show the new date.
		/// </summary>
		public event EventHandler DateSelected;
		/// <summary>
		/// The popup is closed before the text is updated. The value is written to the field
		/// directly, and the text then uses the current Format.
		/// </summary>
		private void m_Calendar_DateSelected(object sender, DateRangeEventArgs e) {
			m_DropDownControl.Hide();
			// Written to the field, not through Value, so no extra Invalidate happens here.
			m_Value = m_Calendar.SelectionStart;
			SetFormatText();
			if(DateSelected != null) {
				DateSelected(this, EventArgs.Empty);
			}
		}
		#endregion
		#region DWM Events
		#region DropDownControl events
		private void OnDropDownControl_PopupClose(object sender, EventArgs e) {
		}
		#endregion
		#region TextBox events
		/// <summary>
		/// The text box covers most of the control, so its events are re-raised as this control's
		/// own events, letting subscribers handle the picker as one unit.
		/// </summary>
		private void OnTextBoxMouseDown(object sender, MouseEventArgs e) {
			OnMouseDown(e);
		}
		/// <summary>
		/// Calls base.OnMouseEnter directly, so an override of OnMouseEnter in this class or a
		/// subclass is skipped.
		/// </summary>
		private void OnTextBoxMouseEnter(object sender, EventArgs e) {
			base.OnMouseEnter(EventArgs.Empty);
		}
		private void OnTextBoxMouseHover(object sender, EventArgs e) {
			// Re-applies the picker's cursor to the text box before the hover event is raised.
			m_TextBox.Cursor = this.Cursor;
			OnMouseHover(e);
		}
		private void OnTextBoxMouseLeave(object sender, EventArgs e) {
		}
		private void OnTextBoxMouseMove(object sender, MouseEventArgs e) {
			base.OnMouseMove(e);
		}
		private void OnTextBoxMouseUp(object sender, MouseEventArgs e) {
			OnMouseUp(e);
		}
		private void OnTextBoxMouseWheel(object sender, MouseEventArgs e) {
			OnMouseWheel(e);
		}
		private void OnTextBoxKeyDown(object sender, KeyEventArgs e) {
			OnKeyDown(e);
		}
		/// <summary>
		/// Shift+Tab is handled here and moves focus to the previous tab stop on the form, wrapping
		/// and entering nested containers. It returns true so the text box never sees the key.
		/// Delete clears the value unless the control is read-only, and the key still continues to
		/// normal processing.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			if ((int)keyData == (int)(Keys.Shift | Keys.Tab)) {
				FindForm().SelectNextControl(this, false, true, true, true);
				return true;
			} else if (keyData == Keys.Delete && !m_ReadOnly) {
				ResetValue();
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		private void OnTextBoxKeyPress(object sender, KeyPressEventArgs e) {
			OnKeyPress(e);
		}
		private void OnTextBoxKeyUp(object sender, KeyEventArgs e) {
			OnKeyUp(e);
		}
		/// <summary>
		/// Focus given to the picker is passed on to the text box. base.OnGotFocus is not called
		/// here; the text box's own GotFocus raises it instead.
		/// </summary>
		protected override void OnGotFocus(EventArgs e) {
			m_TextBox.Focus();
		}
		private void OnTextBoxGotFocus(object sender, EventArgs e) {
			base.OnGotFocus(e);
		}
		private void OnTextBoxLostFocus(object sender, EventArgs e) {
			base.OnLostFocus(e);
		}
		private void OnTextBoxDoubleClick(object sender, EventArgs e) {
			base.OnDoubleClick(e);
		}
		private void OnTextBoxClick(object sender, EventArgs e) {
			OnClick(e);
		}
		private void OnTextBoxDragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
			OnDragDrop(e);
		}
		private void OnTextBoxDragEnter(object sender, System.Windows.Forms.DragEventArgs e) {
			OnDragEnter(e);
		}
		private void OnTextBoxDragLeave(object sender, EventArgs e) {
			OnDragLeave(e);
		}
		private void OnTextBoxDragOver(object sender, System.Windows.Forms.DragEventArgs e) {
			OnDragOver(e);
		}
		private void OnTextBoxEnter(object sender, EventArgs e) {
			base.OnEnter(e);
		}
		private void OnTextBoxLeave(object sender, EventArgs e) {
			base.OnLeave(e);
		}
		private void OnTextBoxTextChanged(object sender, EventArgs e) {
			base.OnTextChanged(e);
		}
		/// <summary>
		/// Keeps the text box on Style.Font. The comparison stops the assignment from raising
		/// FontChanged again in an endless loop.
		/// </summary>
		private void OnTextBoxFontChanged(object sender, EventArgs e) {
			if (m_TextBox.Font != Style.Font) {
				m_TextBox.Font = Style.Font;
			}
		}
		#endregion
		#region Marks events
		#region Left mark events
        [CategoryAttribute("Left Mark")]
		public event CancelEventHandler LeftMarkMouseEnter;
		/// <summary>
		/// Shows the left tooltip only when there is tooltip text, none is already visible and no
		/// LeftMarkMouseEnter handler set Cancel. Position depends on alignment: TopLeft goes above
		/// the control by the font height plus 8, MiddleLeft goes above the stored mouse position
		/// by the font height plus 12, and BottomLeft goes 2 pixels below the control. All three
		/// use the control's left edge in screen coordinates.
		/// </summary>
		protected virtual void OnLeftMarkMouseEnter(CancelEventArgs e) {
			if (m_LeftMark.Tooltip == string.Empty || m_LeftMark.Tooltip == null) {
				return;
			}
			if (m_TooltipWndLeft != null && m_TooltipWndLeft.Visible == true) {
				return;
			}
			if (LeftMarkMouseEnter != null) {
				LeftMarkMouseEnter(this, e);
			}
			if (e.Cancel) {
				return;
			}
			m_TooltipWndLeft = new TooltipWnd();
			if (m_LeftMark.Style.Alignment == MarkAlignment.TopLeft) {
				// The control's Location is in parent coordinates, so it is converted through
				// Parent to screen coordinates; this requires a parent.
				Point ptPoint = Parent.PointToScreen(this.Location);
				m_TooltipWndLeft.Show(ptPoint.X, ptPoint.Y - this.Style.Font.Height - 8, m_LeftMark.Style.TooltipForeColor, m_LeftMark.Style.TooltipBackColor, m_LeftMark.Style.TooltipBorderColor, this.Style.Font, m_LeftMark.Tooltip, 5000);
			} else if (m_LeftMark.Style.Alignment == MarkAlignment.MiddleLeft) {
				Point ptPoint = PointToScreen(m_MousePos);
				Point ptPoint2 = Parent.PointToScreen(this.Location);
				m_TooltipWndLeft.Show(ptPoint2.X, ptPoint.Y - this.Style.Font.Height - 12, m_LeftMark.Style.TooltipForeColor, m_LeftMark.Style.TooltipBackColor, m_LeftMark.Style.TooltipBorderColor, this.Style.Font, m_LeftMark.Tooltip, 5000);
			} else if (m_LeftMark.Style.Alignment == MarkAlignment.BottomLeft) {
				Point ptPoint = Parent.PointToScreen(this.Location);
				m_TooltipWndLeft.Show(ptPoint.X, ptPoint.Y + this.Height + 2, m_LeftMark.Style.TooltipForeColor, m_LeftMark.Style.TooltipBackColor, m_LeftMark.Style.TooltipBorderColor, this.Style.Font, m_LeftMark.Tooltip, 5000);
			}
		}
        [CategoryAttribute("Left Mark")]
		public event MouseEventHandler LeftMarkMouseMove;
		protected virtual void OnLeftMarkMouseMove(MouseEventArgs e) {
			if (LeftMarkMouseMove != null) {
				LeftMarkMouseMove(this, e);
			}
		}
        [CategoryAttribute("Left Mark")]
		public event EventHandler LeftMarkMouseLeave;
		protected virtual void OnLeftMarkMouseLeave(EventArgs e) {
			if (LeftMarkMouseLeave != null) {
				LeftMarkMouseLeave(this, e);
			}
		}
		#endregion
		#region Right mark events
        [CategoryAttribute("Right Mark")]
		public event CancelEventHandler RightMarkMouseEnter;
		/// <summary>
		/// Same rules as OnLeftMarkMouseEnter, but the tooltip's X is moved by the control's width
		/// so it appears at the right edge.
		/// </summary>
		protected virtual void OnRightMarkMouseEnter(CancelEventArgs e) {
			if (m_RightMark.Tooltip == string.Empty || m_RightMark.Tooltip == null) {
				return;
			}
			if (m_TooltipWndRight != null && m_TooltipWndRight.Visible == true) {
				return;
			}
			if (RightMarkMouseEnter != null) {
				RightMarkMouseEnter(this, e);
			}
			if (e.Cancel) {
				return;
			}
			m_TooltipWndRight = new TooltipWnd();
			if (m_RightMark.Style.Alignment == MarkAlignment.TopLeft) {
				Point ptPoint = Parent.PointToScreen(this.Location);
				m_TooltipWndRight.Show(ptPoint.X + this.Width, ptPoint.Y - this.Style.Font.Height - 8, m_RightMark.Style.TooltipForeColor, m_RightMark.Style.TooltipBackColor, m_RightMark.Style.TooltipBorderColor, this.Style.Font, m_RightMark.Tooltip, 5000);
			} else if (m_RightMark.Style.Alignment == MarkAlignment.MiddleLeft) {
				Point ptPoint = PointToScreen(m_MousePos);
				Point ptPoint2 = Parent.PointToScreen(this.Location);
				m_TooltipWndRight.Show(ptPoint2.X + this.Width, ptPoint.Y - this.Style.Font.Height - 12, m_RightMark.Style.TooltipForeColor, m_RightMark.Style.TooltipBackColor, m_RightMark.Style.TooltipBorderColor, this.Style.Font, m_RightMark.Tooltip, 5000);
			} else if (m_RightMark.Style.Alignment == MarkAlignment.BottomLeft) {
				Point ptPoint = Parent.PointToScreen(this.Location);
				m_TooltipWndRight.Show(ptPoint.X + this.Width, ptPoint.Y + this.Height + 2, m_RightMark.Style.TooltipForeColor, m_RightMark.Style.TooltipBackColor, m_RightMark.Style.TooltipBorderColor, this.Style.Font, m_RightMark.Tooltip, 5000);
			}
		}
        [CategoryAttribute("Right Mark")]
		public event MouseEventHandler RightMarkMouseMove;
		protected virtual void OnRightMarkMouseMove(MouseEventArgs e) {
			if (RightMarkMouseMove != null) {
				RightMarkMouseMove(this, e);
			}
		}
        [CategoryAttribute("Right Mark")]
		public event EventHandler RightMarkMouseLeave;
		protected virtual void OnRightMarkMouseLeave(EventArgs e) {
			if (RightMarkMouseLeave != null) {
				RightMarkMouseLeave(this, e);
			}
		}
		#endregion
		#endregion
		/// <summary>
		/// Moving the control keeps the button in front and drags the sticky label along.
		/// </summary>
		protected override void OnLocationChanged(EventArgs e) {
			base.OnLocationChanged(e);
			m_Button.BringToFront();
			UpdateLabelControl();
		}
		/// <summary>
		/// Mark-leave events fire whenever the pointer leaves the control's client events. The
		/// general MouseLeave is suppressed while the cursor is still inside the control's screen
		/// rectangle, for example when it passes onto the child text box or button. Example: a
		/// control at screen (100,50) of size 121 by 20 keeps MouseLeave quiet for a cursor at
		/// (150,60).
		/// </summary>
		protected override void OnMouseLeave(EventArgs e) {
			if (m_LeftMarkMouseOver) {
				OnLeftMarkMouseLeave(EventArgs.Empty);
			}
			m_LeftMarkMouseOver = false;
			if (m_RightMarkMouseOver) {
				OnRightMarkMouseLeave(EventArgs.Empty);
			}
			m_RightMarkMouseOver = false;
			Point ptStart = System.Windows.Forms.Cursor.Position;
			Rectangle r = new Rectangle(Parent.PointToScreen(Location), Size);
			if (r.Contains(ptStart)) {
				return;
			}
			base.OnMouseLeave(e);
		}
		#endregion
		#region public properties
		public event EventHandler DropDown;
		/// <summary>
		/// Central refresh for style, mark and label changes: re-layout, then sync the text box
		/// colors, then repaint including children, then reapply the font and reposition the label.
		/// Text box colors are reassigned only when they differ, and Transparency is reset to 0
		/// whenever they change. FormManagerStyle is used here whenever it is set.
		/// </summary>
		private void OnInvalidateStyle(object sender, EventArgs e) {
			RecalcLayout();
			if (FormManagerStyle == null) {
				if (m_TextBox.BackColor != m_Style.BackColor || m_TextBox.ForeColor != m_Style.ForeColor) {
					m_TextBox.BackColor = m_Style.BackColor;
					m_TextBox.ForeColor = m_Style.ForeColor;
					m_TextBox.Transparency = 0;
				}
			} else {
				if (m_TextBox.BackColor != FormManagerStyle.BackColor || m_TextBox.ForeColor != FormManagerStyle.ForeColor) {
					m_TextBox.BackColor = FormManagerStyle.BackColor;
					m_TextBox.ForeColor = FormManagerStyle.ForeColor;
					m_TextBox.Transparency = 0;
				}
			}
			Invalidate(true);
			m_Button.Invalidate();
			this.Font = Style.Font;
			UpdateLabelControl();
		}
		#region ReadOnly
        [CategoryAttribute("Behavior")]
        [DescriptionAttribute("Gets or sets whether the date picker is readonly.")]
        public bool ReadOnly {
			get {
				return m_ReadOnly;
			}
			set {
                // The flag is stored on both this control and the text box, so typing and the
                // button and Delete paths are all blocked together.
                m_TextBox.ReadOnly = m_ReadOnly = value;
			}
		}
		#endregion
		#region Format
        [DefaultValueAttribute("dd/MM/yyyy")]
        [CategoryAttribute("Appearance")]
        [DescriptionAttribute("Gets or sets the date format associated with the control.")]
        public string CustomFormat {
			get {
				return m_CustomFormat;
			}
			// Reformats the text at once with the new pattern. It has a visible effect only while
			// Format is Custom.
			set {
				m_CustomFormat = value;
                SetFormatText();
				Invalidate();
			}
		}
        [DefaultValueAttribute("00/00/0000")]
        [CategoryAttribute("Behavior")]
        [DescriptionAttribute("Gets or sets the date input format associated with the control.")]
        public string InputFormat {
			get {
				return m_InputFormat;
			}
			set {
				m_InputFormat = value;
				m_TextBox.InputMask = m_InputFormat;
				Invalidate();
			}
		}
        /// <summary>
        /// Renders m_Value into both Text and the text box. MinValue gives an empty string. Custom
        /// uses m_CustomFormat, LongDate a fixed day, month-name, year pattern, ShortDate the
        /// culture's "d" and Time the culture's "T". For any other Format value the text is left
        /// unchanged.
        /// </summary>
        private void SetFormatText() {
            if (m_Value != DateTime.MinValue) {
                if(m_Format == DateTimePickerFormat.Custom) {
                    Text = m_TextBox.Text = Value.ToString(m_CustomFormat);
                } else if (m_Format == DateTimePickerFormat.LongDate) {
                    Text = m_TextBox.Text = Value.ToString("dd. MMMM yyyy");
                } else if (m_Format == DateTimePickerFormat.ShortDate) {
                    Text = m_TextBox.Text = Value.ToString("d");
                } else if (m_Format == DateTimePickerFormat.Time) {
                    Text = m_TextBox.Text = Value.ToString("T");
                }
            } else {
                Text = m_TextBox.Text = string.Empty;
            }
        }
        [CategoryAttribute("Appearance")]
		[DescriptionAttribute("Gets or sets the format for the value.")]
		[DefaultValueAttribute(DateTimePickerFormat.Custom)]
        public DateTimePickerFormat Format {
			get {
				return m_Format;
			}
			// Changing the format re-renders the current value right away.
			set {
                m_Format = value;
                SetFormatText();
                Invalidate();
			}
		}
		#endregion
		#region Value
        [CategoryAttribute("Data")]
        [DescriptionAttribute("Gets or sets the value of the control.")]
        public DateTime Value {
			get {
				return m_Value;
			}
			// Every assignment reformats the text; setting DateTime.MinValue shows an empty box.
			set {
				m_Value = value;
                SetFormatText();
				Invalidate();
			}
		}
		/// <summary>
		/// Used by the Delete key; MinValue is the empty state, so this clears the displayed text.
		/// </summary>
		private void ResetValue() {
			Value = DateTime.MinValue;
		}
		#endregion
		#region StickyLabel
        [DescriptionAttribute("Gets or sets the control label.")]
        [CategoryAttribute("Appearance")]
        public StickyLabel StickyLabel {
			get {
				return m_StickyLabel;
			}
			// Moves the Invalidate and LabelControlSet subscriptions from the old label object to
			// the new one. Removal with a fresh delegate works because delegates compare equal by
			// target and method.
			set {
				if (m_StickyLabel != null) {
					m_StickyLabel.Invalidate -= new EventHandler(OnInvalidateStyle);
					m_StickyLabel.LabelControlSet -= new EventHandler(OnLabelControlSet);
				}
				m_StickyLabel = value;
				if (m_StickyLabel != null) {
					m_StickyLabel.Invalidate += new EventHandler(OnInvalidateStyle);
					m_StickyLabel.LabelControlSet += new EventHandler(OnLabelControlSet);
				}
			}
		}
		/// <summary>
		/// Detaches this control from its sticky label and from the label control's size, location,
		/// parent and text events.
		/// </summary>
		public void ClearStickyHandlers() {
			if (m_StickyLabel != null) {
				m_StickyLabel.Invalidate -= new EventHandler(OnInvalidateStyle);
				m_StickyLabel.LabelControlSet -= new EventHandler(OnLabelControlSet);
				if(m_StickyLabel.LabelControl != null) {
					StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
					StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
					StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
					StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
				}
			}
		}
		/// <summary>
		/// A label control can be attached to only one holder. The holder found in
		/// StickyLabelManager has its label cleared before this control registers itself. Handlers
		/// are removed before being added so repeated calls never subscribe twice.
		/// </summary>
		private void OnLabelControlSet(object sender, EventArgs e) {
			Control lastcontrol = StickyLabelManager.Instance.GetHolder(((StickyLabel)sender).LabelControl);
			if (lastcontrol != null) {
				if (lastcontrol is EditBox) {
					((EditBox)lastcontrol).StickyLabel.LabelControl = null;
				} else if (lastcontrol is ComboBox) {
					((ComboBox)lastcontrol).StickyLabel.LabelControl = null;
				} else if (lastcontrol is RichEditBox) {
					((RichEditBox)lastcontrol).StickyLabel.LabelControl = null;
                } else if(lastcontrol is RichComboBox) {
                    ((RichComboBox)lastcontrol).StickyLabel.LabelControl = null;
                } else if(lastcontrol is DatePicker) {
                    ((DatePicker)lastcontrol).StickyLabel.LabelControl = null;
                }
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
		/// Places the label control around this picker. AutoSize measures the label's text, while
		/// otherwise StickyLabel.Size gives the label's extra extent. Label events are unhooked
		/// during the moves and the guard flag is lowered, so the label's resize does not call back
		/// into LabelControl_LocationChanged. Any exception detaches the label, and finally always
		/// re-opens the guard.
		/// </summary>
		public void UpdateLabelControl() {
			if (m_CanUpdateLabelControl == false) return;
			try {
				if (StickyLabel == null || StickyLabel.LabelControl == null || m_Initialized == false) return;
				m_CanUpdateLabelControl = false;
				StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
				StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
				StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
				int controlWidth = 0;
				int controlHeight = 0;
				int borderOffset = 0;
				if (StickyLabel.Border) {
					// A bordered label extends 2 pixels beyond the picker on each side it wraps.
					borderOffset = 2;
				}
				if (StickyLabel.LabelControl is Label) {
					Label label = (Label)StickyLabel.LabelControl;
					label.AutoSize = false;
					label.SetTextAlign(StickyLabel.Alignment);
					// MiddleCenter is treated as MiddleLeft, because the text must sit in the part
					// of the label left of the picker.
					if (StickyLabel.Alignment == ContentAlignment.MiddleCenter) {
						label.SetTextAlign(ContentAlignment.MiddleLeft);
					}
					// Width comes from the X of the point returned by MeasureDisplayString plus 2,
					// and height from the measured string height plus 1.
					Graphics g = Graphics.FromHwnd(label.Handle);
					SizeF size = g.MeasureString(label.Text, label.Style.Font);
					Region resultRegion;
					Point displayStringLocation = ObriRex.EntrySet.Controls.Design.RuntimeEngine.MeasureDisplayString(g, label.Text, label.Style.Font, (int)size.Width + 20, (int)size.Height + 20, out resultRegion);
					controlWidth = displayStringLocation.X + 2;
					controlHeight = (int)size.Height + 1;
					g.Dispose();
				} else if (StickyLabel.LabelControl is RichLabel) {
					RichLabel label = (RichLabel)StickyLabel.LabelControl;
					if (StickyLabel.Alignment == ContentAlignment.TopLeft) {
						label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
						label.Style.SetParagraphAlignment(ParagraphAlignment.Left);
					} else if (StickyLabel.Alignment == ContentAlignment.TopCenter) {
						label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
						label.Style.SetParagraphAlignment(ParagraphAlignment.Center);
					} else if (StickyLabel.Alignment == ContentAlignment.TopRight) {
						label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
						label.Style.SetParagraphAlignment(ParagraphAlignment.Right);
					} else if (StickyLabel.Alignment == ContentAlignment.MiddleCenter || StickyLabel.Alignment == ContentAlignment.MiddleLeft) {
						label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Middle);
						label.Style.SetParagraphAlignment(ParagraphAlignment.Left);
					} else if (StickyLabel.Alignment == ContentAlignment.MiddleRight) {
						label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Middle);
						label.Style.SetParagraphAlignment(ParagraphAlignment.Right);
					} else if (StickyLabel.Alignment == ContentAlignment.BottomLeft) {
						label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
						label.Style.SetParagraphAlignment(ParagraphAlignment.Left);
					} else if (StickyLabel.Alignment == ContentAlignment.BottomCenter) {
						label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
						label.Style.SetParagraphAlignment(ParagraphAlignment.Center);
					} else if (StickyLabel.Alignment == ContentAlignment.BottomRight) {
						label.Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
						label.Style.SetParagraphAlignment(ParagraphAlignment.Right);
					}
					Graphics g = Graphics.FromHwnd(label.Handle);
					SizeF size = g.MeasureString(label.TextUnformatted, label.Style.Font);
					Region resultRegion;
					controlWidth = ObriRex.EntrySet.Controls.Design.RuntimeEngine.MeasureDisplayString(g, label.TextUnformatted, label.Style.Font, (int)size.Width + 20, (int)size.Height + 20, out resultRegion).X + 2;
					controlHeight = (int)size.Height + 1;
					g.Dispose();
				}
				if (StickyLabel.AutoSize) {
					// Example, MiddleLeft with border: picker Left 100, Width 121, Height 20,
					// measured width 50 gives label Left 100-50-2=48, Top Top-2, Width
					// 121+50+4=175 and Height 24. The label therefore wraps the picker with the
					// text on its left.
					if (StickyLabel.Alignment == ContentAlignment.MiddleLeft || StickyLabel.Alignment == ContentAlignment.MiddleCenter) {
						StickyLabel.LabelControl.Left = Left - controlWidth - 2;
						StickyLabel.LabelControl.Top = Top - borderOffset;
						StickyLabel.LabelControl.Width = Width + controlWidth + (2 * (borderOffset));
						StickyLabel.LabelControl.Height = Height + (2 * (borderOffset));
					} else if (StickyLabel.Alignment == ContentAlignment.MiddleRight) {
						StickyLabel.LabelControl.Left = Left - (borderOffset);
						StickyLabel.LabelControl.Top = Top - (borderOffset);
						StickyLabel.LabelControl.Width = Right - StickyLabel.LabelControl.Left + 2 + borderOffset + controlWidth;
						StickyLabel.LabelControl.Height = Height + (2 * (borderOffset));
					} else if (StickyLabel.Alignment == ContentAlignment.TopLeft || StickyLabel.Alignment == ContentAlignment.TopCenter || StickyLabel.Alignment == ContentAlignment.TopRight) {
						StickyLabel.LabelControl.Left = Left - (borderOffset);
						// Top alignments raise the label by the text height plus 4, and grow its
						// height by the same text height plus 3, so the text sits above the
						// picker.
						StickyLabel.LabelControl.Top = Top - 2 - controlHeight - 2;
						StickyLabel.LabelControl.Width = Width + (2 * (borderOffset));
						StickyLabel.LabelControl.Height = Height + 3 + (2 * (borderOffset)) + controlHeight;
					} else if (StickyLabel.Alignment == ContentAlignment.BottomLeft || StickyLabel.Alignment == ContentAlignment.BottomCenter || StickyLabel.Alignment == ContentAlignment.BottomRight) {
						StickyLabel.LabelControl.Left = Left - (borderOffset);
						StickyLabel.LabelControl.Top = Top - (borderOffset);
						StickyLabel.LabelControl.Width = Width + (2 * (borderOffset));
						StickyLabel.LabelControl.Height = Height + (2 * (borderOffset)) + controlHeight;
					}
				} else {
					// Fixed-size mode: StickyLabel.Size is added on the side where the text goes.
					// Left and right bevel shapes get one extra pixel of height.
					if (StickyLabel.Alignment == ContentAlignment.MiddleLeft || StickyLabel.Alignment == ContentAlignment.MiddleCenter) {
						StickyLabel.LabelControl.Width = StickyLabel.Size + Width + (2 * borderOffset);
						StickyLabel.LabelControl.Left = Left - borderOffset - (StickyLabel.Size);
						StickyLabel.LabelControl.Top = Top - borderOffset;
						StickyLabel.LabelControl.Height = Height + (2 * borderOffset);
						if (StickyLabel.LabelControl is Label) {
							if (((Label)StickyLabel.LabelControl).Style.Shape == Shape.LeftBevel || ((Label)StickyLabel.LabelControl).Style.Shape == Shape.RightBevel) {
								StickyLabel.LabelControl.Height += 1;
							}
						} else if (StickyLabel.LabelControl is RichLabel) {
							if (((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.LeftBevel || ((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.RightBevel) {
								StickyLabel.LabelControl.Height += 1;
							}
						}
					} else if (StickyLabel.Alignment == ContentAlignment.MiddleRight) {
						StickyLabel.LabelControl.Left = Left - borderOffset;
						StickyLabel.LabelControl.Top = Top - borderOffset;
						StickyLabel.LabelControl.Width = Width + StickyLabel.Size + (2 * borderOffset);
						StickyLabel.LabelControl.Height = Height + (2 * borderOffset);
						if (StickyLabel.LabelControl is Label) {
							if (((Label)StickyLabel.LabelControl).Style.Shape == Shape.LeftBevel || ((Label)StickyLabel.LabelControl).Style.Shape == Shape.RightBevel) {
								StickyLabel.LabelControl.Height += 1;
							}
						} else if (StickyLabel.LabelControl is RichLabel) {
							if (((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.LeftBevel || ((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.RightBevel) {
								StickyLabel.LabelControl.Height += 1;
							}
						}
					} else if (StickyLabel.Alignment == ContentAlignment.TopLeft || StickyLabel.Alignment == ContentAlignment.TopCenter || StickyLabel.Alignment == ContentAlignment.TopRight) {
						StickyLabel.LabelControl.Left = Left - borderOffset;
						StickyLabel.LabelControl.Height = StickyLabel.Size + Height + (2 * borderOffset);
						StickyLabel.LabelControl.Top = Top - borderOffset - (StickyLabel.Size);
						StickyLabel.LabelControl.Width = Width + (2 * borderOffset);
						// For top and bottom alignments, TopBevel and Rectangle shapes are
						// narrowed by one pixel on a Label but shortened by one pixel on a
						// RichLabel.
						if (StickyLabel.LabelControl is Label) {
							if (((Label)StickyLabel.LabelControl).Style.Shape == Shape.TopBevel || ((Label)StickyLabel.LabelControl).Style.Shape == Shape.Rectangle) {
								StickyLabel.LabelControl.Width -= 1;
							}
						} else if (StickyLabel.LabelControl is RichLabel) {
							if (((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.TopBevel || ((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.Rectangle) {
								StickyLabel.LabelControl.Height -= 1;
							}
						}
					} else if (StickyLabel.Alignment == ContentAlignment.BottomLeft || StickyLabel.Alignment == ContentAlignment.BottomCenter || StickyLabel.Alignment == ContentAlignment.BottomRight) {
						StickyLabel.LabelControl.Left = Left - borderOffset;
						StickyLabel.LabelControl.Height = StickyLabel.Size + Height + (2 * borderOffset);
						StickyLabel.LabelControl.Top = Top - borderOffset + 1;
						StickyLabel.LabelControl.Width = Width + (2 * borderOffset);
						if (StickyLabel.LabelControl is Label) {
							if (((Label)StickyLabel.LabelControl).Style.Shape == Shape.TopBevel || ((Label)StickyLabel.LabelControl).Style.Shape == Shape.Rectangle) {
								StickyLabel.LabelControl.Width -= 1;
							}
						} else if (StickyLabel.LabelControl is RichLabel) {
							if (((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.TopBevel || ((RichLabel)StickyLabel.LabelControl).Style.Shape == Shape.Rectangle) {
								StickyLabel.LabelControl.Height -= 1;
							}
						}
					}
				}
				// The label joins the picker's parent, and the picker is brought to front so it
				// draws over the label that surrounds it.
				if (Parent != null) {
					StickyLabel.LabelControl.Parent = Parent;
				}
				BringToFront();
				// Remove before add leaves exactly one subscription of each handler.
				StickyLabel.LabelControl.SizeChanged -= m_EventSizeChanged;
				StickyLabel.LabelControl.LocationChanged -= m_EventLocationChanged;
				StickyLabel.LabelControl.ParentChanged -= m_EventParentChanged;
				StickyLabel.LabelControl.TextChanged -= m_EventTextChanged;
				StickyLabel.LabelControl.SizeChanged += m_EventSizeChanged;
				StickyLabel.LabelControl.LocationChanged += m_EventLocationChanged;
				StickyLabel.LabelControl.ParentChanged += m_EventParentChanged;
				StickyLabel.LabelControl.TextChanged += m_EventTextChanged;
				m_CanUpdateLabelControl = true;
			} catch {
				if (StickyLabel != null) {
					StickyLabel.LabelControl = null;
				}
			} finally {
				m_CanUpdateLabelControl = true;
			}
		}
		private void LabelControl_SizeChanged(object sender, EventArgs e) {
		}
		/// <summary>
		/// Text changes alter the measured width, so the label is re-laid out around the picker.
		/// </summary>
		private void LabelControl_TextChanged(object sender, EventArgs e) {
			UpdateLabelControl();
		}
		/// <summary>
		/// Follows the label into its new parent, then realigns with it. A label removed from its
		/// parent is ignored.
		/// </summary>
		private void LabelControl_ParentChanged(object sender, EventArgs e) {
			if (((Control)sender).Parent == null) {
				return;
			}
			this.Parent = ((Control)sender).Parent;
			LabelControl_LocationChanged(sender, e);
		}
		/// <summary>
		/// Inverse of UpdateLabelControl: when the label moves, the picker is placed back inside
		/// it. Example, MiddleLeft with border: label at X 48, width 175, picker Width 121 gives
		/// Left 48+175-2-121=100. The shared guard stops this from triggering UpdateLabelControl in
		/// turn.
		/// </summary>
		private void LabelControl_LocationChanged(object sender, EventArgs e) {
			Point loc = ((Control)sender).Location;
			Size size = ((Control)sender).Size;
			if (StickyLabel.LabelControl == null) return;
			if (m_CanUpdateLabelControl == false) return;
			m_CanUpdateLabelControl = false;
			int borderOffset = 0;
			if (StickyLabel.Border) {
				borderOffset = 2;
			}
			if (StickyLabel.Alignment == ContentAlignment.MiddleLeft || StickyLabel.Alignment == ContentAlignment.MiddleCenter) {
				Left = loc.X + size.Width - borderOffset - Width;
				Top = loc.Y + borderOffset;
			} else if (StickyLabel.Alignment == ContentAlignment.MiddleRight) {
				Left = loc.X + borderOffset;
				Top = loc.Y + borderOffset;
			} else if (StickyLabel.Alignment == ContentAlignment.TopLeft || StickyLabel.Alignment == ContentAlignment.TopCenter || StickyLabel.Alignment == ContentAlignment.TopRight) {
				Left = loc.X + borderOffset;
				Top = loc.Y + size.Height - (2 * borderOffset) - Height + 1;
			} else if (StickyLabel.Alignment == ContentAlignment.BottomLeft || StickyLabel.Alignment == ContentAlignment.BottomCenter || StickyLabel.Alignment == ContentAlignment.BottomRight) {
				Left = loc.X + borderOffset;
				Top = loc.Y + borderOffset;
			}
			BringToFront();
			m_CanUpdateLabelControl = true;
		}
		#endregion
		#region Style
        [CategoryAttribute("Appearance")]
        [DescriptionAttribute("Gets or sets the style of the control.")]
        public DatePickerStyle Style {
			get {
				return m_Style;
			}
			// Moves the Invalidate subscription to the new style; it does not refresh the control
			// by itself.
			set {
				if (m_Style != null) {
					m_Style.Invalidate -= new EventHandler(OnInvalidateStyle);
				}
				m_Style = value;
				if (m_Style != null) {
					m_Style.Invalidate += new EventHandler(OnInvalidateStyle);
				}
			}
		}
		#endregion

		#region LeftMark
        [CategoryAttribute("Appearance")]
        [DescriptionAttribute("Gets or sets the left mark object for the control.")]
        public Mark LeftMark {
			get {
				return m_LeftMark;
			}
			set {
				if (m_LeftMark != null) {
					m_LeftMark.Invalidate -= new EventHandler(OnInvalidateStyle);
				}
				m_LeftMark = value;
				if (m_LeftMark != null) {
					m_LeftMark.Invalidate += new EventHandler(OnInvalidateStyle);
				}
			}
		}
		#endregion
		#region RightMark
        [CategoryAttribute("Appearance")]
        [DescriptionAttribute("Gets or sets the right mark object for the control.")]
        public Mark RightMark {
			get {
				return m_RightMark;
			}
			set {
				if (m_RightMark != null) {
					m_RightMark.Invalidate -= new EventHandler(OnInvalidateStyle);
				}
				m_RightMark = value;
				if (m_RightMark != null) {
					m_RightMark.Invalidate += new EventHandler(OnInvalidateStyle);
				}
			}
		}
		#endregion

        #region TabStop
        [DefaultValueAttribute(true)]
        [CategoryAttribute("Behavior")]
        [DescriptionAttribute("Gets or sets a value indicating whether the user can give the focus to this control using the TAB key.")]
        public bool TabStop {
			get {
				return m_TextBox.TabStop;
			}
			set {
				m_TextBox.TabStop = value;
			}
		}
		#endregion

		#region Text
        [CategoryAttribute("Appearance")]
        [DescriptionAttribute("Gets or sets the text of the control.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override string Text {
            get {
                return m_TextBox.Text;
            }
        }
		#endregion
		
		#region BackColor
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Color BackColor {
			get {
				return base.BackColor;
			}
			set {
				base.BackColor = value;
			}
		}
        /// <summary>
        /// Returning false keeps the designer from writing this property to code; the style
        /// supplies the colors.
        /// </summary>
        private bool ShouldSerializeBackColor() {
            return false;
        }
		#endregion
		
		#region Cursor
        [DescriptionAttribute("Gets or sets the cursor that is displayed when the mouse pointer is over the control.")]
        [CategoryAttribute("Appearance")]
        public Cursor Cursor {
			get {
				return m_TextBox.Cursor;
			}
			set {
				base.Cursor = value;
				m_TextBox.Cursor = value;
				m_TextBox.Invalidate();
			}
		}
        private bool ShouldSerializeCursor() {
            return m_TextBox.Cursor != Cursors.IBeam;
        }
		#endregion
		
		#region BackgroundImage
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Image BackgroundImage {
			get {
				return base.BackgroundImage;
			}
			set {
				base.BackgroundImage = value;
			}
		}

        private bool ShouldSerializeBackgroundImage() {
            return false;
        }
		#endregion

        #region ForeColor
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Color ForeColor {
			get {
				return base.ForeColor;
			}
			set {
				base.ForeColor = value;
			}
		}
        private bool ShouldSerializeForeColor() {
            return false;
        }
		#endregion
		
		#region Focused
        [Browsable(false)]
        public override bool Focused {
			get {
				return base.ContainsFocus;
			}
		}
		#endregion

		#region RightToLeft
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValueAttribute(System.Windows.Forms.RightToLeft.No)]
        public override System.Windows.Forms.RightToLeft RightToLeft {
			get {
				return base.RightToLeft;
			}
			set {
				base.RightToLeft = value;
			}
		}
		#endregion

		#region Font
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Font Font {
			get {
				return base.Font;
			}
			set {
				base.Font = value;
			}
		}
        private bool ShouldSerializeFont() {
            return false;
		}
		#endregion
		
		#region FormManagerStyle
		[EditorAttribute(typeof(ObriRex.EntrySet.Controls.Design.FormManagerStyleUIEditor),
			typeof(System.Drawing.Design.UITypeEditor)), DescriptionAttribute("Gets or sets the name of the FormManager style."),
		CategoryAttribute("Appearance"), DefaultValueAttribute(null)]
		public FormManagerStyle FormManagerStyle {
			get {
				return m_FormManagerStyle;
			}
			// Unregisters from the old style's FormManager and registers with the new one, so a
			// manager only tracks controls that use one of its styles.
			set {
				if (m_FormManagerStyle != null && m_FormManagerStyle.FormManager != null) {
					m_FormManagerStyle.FormManager.RemoveControl(this);
				}

				m_FormManagerStyle = value;

				if (m_FormManagerStyle != null && m_FormManagerStyle.FormManager != null) {
					m_FormManagerStyle.FormManager.AddControl(this);
				}
				Invalidate();
			}
		}
		private void ResetFormManagerStyle() {
			FormManagerStyle = null;
		}
		#endregion
		#endregion
		#region Macros
		/// <summary>
		/// Marks the control uninitialized so sticky-label placement stays off while the designer
		/// sets properties.
		/// </summary>
		public void BeginInit() {
			m_Initialized = false;
		}
		/// <summary>
		/// Finishes designer setup. It applies the style back color to the text box, rewires
		/// sticky-label handlers without duplicates and registers an existing label control with
		/// StickyLabelManager. It then renders the current value and finally enables label
		/// tracking.
		/// </summary>
		public void EndInit() {
			m_TextBox.BackColor = Style.BackColor;
			
			if (m_StickyLabel != null) {
				m_StickyLabel.Invalidate -= new EventHandler(OnInvalidateStyle);
				m_StickyLabel.LabelControlSet -= new EventHandler(OnLabelControlSet);
				m_StickyLabel.Invalidate += new EventHandler(OnInvalidateStyle);
				m_StickyLabel.LabelControlSet += new EventHandler(OnLabelControlSet);
				if(m_StickyLabel.LabelControl != null) {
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
            SetFormatText();
            m_Initialized = true;
		}
		/// <summary>
		/// Each preset starts from a fresh default style, then sets colors on the object the Style
		/// setter has just subscribed.
		/// </summary>
		public void SetMoneyBlueStyle() {
			SetDefaultStyle();
			Style.BorderColor = Color.CornflowerBlue;
		}
		public void SetLightSkyStyle() {
			SetDefaultStyle();
			Style.BackColor = Color.LightCyan;
			Style.BorderColor = Color.CornflowerBlue;
		}
		public void SetRedAlertStyle() {
			SetDefaultStyle();
			Style.BackColor = Color.MistyRose;
			Style.BorderColor = Color.Red;
		}
		public void SetOrangeBoxStyle() {
			SetDefaultStyle();
			Style.BackColor = Color.NavajoWhite;
			Style.BorderColor = Color.DarkOrange;
		}
		public void SetDefaultStyle() {
			Style = new DatePickerStyle();
		}
		/// <summary>
		/// Copies label, mark and visual styles and the text from another picker, joins its parent
		/// and takes its size. It then moves this control down by its own height plus 10 from its
		/// current location; for example, (20,40) with Height 20 becomes (20,70).
		/// </summary>
		internal void ApplyBox(DatePicker picker) {
			StickyLabel.ApplyStyle(picker.StickyLabel);
			Text = m_TextBox.Text = picker.Text;
			LeftMark.ApplyStyle(picker.LeftMark);
			RightMark.ApplyStyle(picker.RightMark);
			Style.ApplyStyle(picker.Style);
			Parent = picker.Parent;
			Size = picker.Size;
			Point loc = this.Location;
			loc.Offset(0, Height + 10);
			Location = loc;
		}
		#region IControlDescription Members
        [DescriptionAttribute("Gets or sets the desctiption of the control. It is then used in the ControlHighlight component when DescriptionControl is set.")]
        [CategoryAttribute("Appearance")]
        public string Description {
			get {
				return m_Description;
			}
			set {
				m_Description = value;
			}
		}
		#endregion
		#region IControlHighlight Members
		/// <summary>
		/// When true, painting uses Style instead of FormManagerStyle for background, border and
		/// designer text.
		/// </summary>
		public bool ControlHighlight {
			get {
				return m_ControlHighlight;
			}
			set {
				m_ControlHighlight = value;
			}
		}
		#endregion
		#endregion
	}
}
