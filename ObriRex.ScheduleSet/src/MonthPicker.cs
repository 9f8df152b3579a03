/*
 * A month-and-year picker control: a text box shows the current value formatted with
 * m_FormatString, and a drop-down button opens a MonthSelector hosted in a PopupContainer. Value
 * always holds the first day of a month; typed text is parsed back through GetTextBoxValue when an
 * edit finishes, when Text is set or when the popup opens, and a choice in the selector flows back
 * through the Value setter, which raises DateChange only on a real change. The MonthPickerStyle
 * supplies fill, border, font and fore color, and its events trigger a repaint or a relayout, so
 * the child controls must exist before Style is assigned. Mouse wheel messages over the open popup
 * are handed to the selector.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using ObriRex.ScheduleSet.Common;
using ObriRex.ScheduleSet.Calendars.Common.Windows;
using ObriRex.ScheduleSet.Calendars.Common.Common;
using ObriRex.ScheduleSet;
using ObriRex.ScheduleSet.Calendars.EditBoxInternal;
using ObriRex.ScheduleSet.Calendars.Design;
using System.ComponentModel.Design;
using LicenseKit;

namespace ObriRex.ScheduleSet.Calendars
{
    /// <summary>
    /// A year selector and displayer control
    /// </summary>
    [DefaultProperty("Style")]
    [DefaultEvent("DateChange")]
	[ToolboxBitmap(typeof(RichCalendar), "Toolbox_ScheduleSet256.bmp")]
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	[Designer(typeof(MonthPickerDesigner))]
    [Serializable()]
    public sealed class MonthPicker : Control
    {
		/// <summary>
		/// Initializes a new instance of the MonthPicker class.
		/// </summary>
        public MonthPicker()
        {
			// RuntimeEngine.Run receives this control's type and instance before anything else;
			// its EvalEnd flag is read later in OnPaint.
			RuntimeEngine.Run(this.GetType(), this);
        
			// ResizeRedraw repaints the whole control on every resize, which the full-size
			// background fill in OnPaint depends on; DoubleBuffer keeps that redraw from
			// flickering.
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			
			// InitializeComponent has to run before Value is set, because the Value setter writes
			// into m_TextBox through SetTextBoxValue.
			InitializeComponent();
            // m_Value starts as DateTime.MinValue, so this assignment always counts as a change
            // and formats the text box; DateChange fires here but has no subscribers yet.
            Value = DateTime.Today;

            // The popup and the selector are created once and reused for every drop-down; the
            // selector is only parented into the popup when it opens.
            m_DropDownControl = new PopupContainer();
            m_DropDownControl.Hidden += new EventHandler(OnDropDownControl_PopupClose);

            m_MonthSelector = new MonthSelector();
            m_MonthSelector.DateSelected += new EventHandler(m_MonthSelector_DateSelected);

            // Style is assigned last because its setter calls SetTextBoxStyle and RecalcLayout,
            // which use m_TextBox and m_DropDownButton.
            Style = new MonthPickerStyle();
        }
        
        protected override void Dispose(bool disposing)
        {
            // Each child's handlers are detached before it is disposed, and its field is then set
            // to null, so a second Dispose call skips objects that are already released.
            if (disposing)
            {
                if (m_TextBox != null)
                {
                    m_TextBox.TextChangeFinished -= new EventHandler(m_TextBox_TextChangeFinished);
                    m_TextBox.TextChangeCancelled -= new EventHandler(m_TextBox_TextChangeCancelled);
                    m_TextBox.Dispose();
                    m_TextBox = null;
                }

                if (m_DropDownControl != null)
                {
                    m_DropDownControl.Hidden -= new EventHandler(OnDropDownControl_PopupClose);
                    m_DropDownControl.Dispose();
                    m_DropDownControl = null;
                }
                
                if (m_MonthSelector != null)
                {
                    m_MonthSelector.DateSelected -= new EventHandler(m_MonthSelector_DateSelected);
                    m_MonthSelector.Dispose();
                    m_MonthSelector = null;
                }

                // The assigned style is disposed together with the control, not just unhooked.
                if (m_Style != null) 
                {
                    m_Style.InvalidateStyle -= new EventHandler(m_Style_InvalidateStyle);
                    m_Style.RefreshLayout -= new EventHandler(m_Style_RefreshLayout);
                    m_Style.Dispose(); 
                    m_Style = null; 
                }
                
                if (m_DropDownButton != null) 
                {
                    m_DropDownButton.Click -= new EventHandler(OnDropDownButtonClick);
                    m_DropDownButton.Dispose();
                    m_DropDownButton = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the text box at (2, 2) and the drop-down button; their sizes are set by
        /// RecalcLayout, not here.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_TextBox = new TextBoxTransparent();
            this.SuspendLayout();
            // 
            // m_TextBox
            // 
            this.m_TextBox.BackColor = Color.Transparent;
            this.m_TextBox.Location = new Point(2, 2);
            this.m_TextBox.TabIndex = 0;
            this.m_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_TextBox.TextChangeFinished += new EventHandler(m_TextBox_TextChangeFinished);
            this.m_TextBox.TextChangeCancelled += new EventHandler(m_TextBox_TextChangeCancelled);
            // 
            // dropDownButton
            // 
            this.m_DropDownButton = new MultiFaceButton();
            this.m_DropDownButton.ImageTarget = ObriRex.ScheduleSet.Calendars.Common.Common.ImageTarget.ScrollBarDown;
            this.m_DropDownButton.Click += new EventHandler(OnDropDownButtonClick);
            // 
            // MonthPicker
            // 
            this.Controls.Add(this.m_TextBox);
            this.Controls.Add(this.m_DropDownButton);
            this.Name = "MonthPicker";
            this.Size = new Size(120, 20);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Cancelling an edit rewrites the text from the stored m_Value and throws away whatever
        /// was typed.
        /// </summary>
        void m_TextBox_TextChangeCancelled(object sender, EventArgs e)
        {
            SetTextBoxValue(m_Value);
        }

        /// <summary>
        /// Finishing an edit commits the typed text; text that does not parse is reverted inside
        /// UpdateValueFromTextbox.
        /// </summary>
        void m_TextBox_TextChangeFinished(object sender, EventArgs e)
        {
            UpdateValueFromTextbox();
        }

        private void SetTextBoxStyle()
        {
            m_TextBox.SuspendLayout();
            
            m_TextBox.Font = new Font(FontFamily.GenericSansSerif, 7);
            // Font and fore color come from the style, not from the control's own Font and
            // ForeColor, which are hidden further down.
            m_TextBox.Font = m_Style.Font;
            m_TextBox.ForeColor = m_Style.ForeColor;
            
			m_TextBox.ResumeLayout();
        }

        void m_Style_RefreshLayout(object sender, EventArgs e)
        {
            RecalcLayout();
        }

        /// <summary>
        /// A change to the style's appearance needs both a repaint of the background and a new font
        /// and color on the text box.
        /// </summary>
        void m_Style_InvalidateStyle(object sender, EventArgs e)
        {
            Invalidate();
            SetTextBoxStyle();
        }

        #region Public interface
        /// <summary>
        /// Occurs when the displayed date has changed.
        /// </summary>
        public event EventHandler DateChange
        {
            // Handlers are kept in the single delegate field ed; Combine and Remove keep multicast
            // subscription working, and removing a handler that was never added leaves ed
            // unchanged.
            add
            {
                ed = (EventHandler)System.Delegate.Combine(ed, value);
            }
            remove
            {
                ed = (EventHandler)System.Delegate.Remove(ed, value);
            }
        }
        /// <summary>
        /// Called only from the Value setter after m_Value and the text box are updated, so
        /// handlers read the new value.
        /// </summary>
        private void OnDateChange()
        {
            if (ed != null)
            {
                ed(this, new EventArgs());
            }
        }

        /// <summary>
        /// Child positions depend on Width and Height, so every resize runs RecalcLayout again.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            RecalcLayout();
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }

        /// <summary>
        /// The button toggles the popup: a click while it is shown only hides it.
        /// </summary>
        private void OnDropDownButtonClick(object sender, EventArgs e)
        {
            if (m_DropDownControl.Shown)
            {
                m_DropDownControl.Hide();
                m_DropDownControl.Visible = false;
                return;
            }

            m_MonthSelector.Style = m_Style.MonthSelectorStyle;
            // Pending typed text is committed first, so the selector opens on the month the user
            // typed rather than on the previous value.
            UpdateValueFromTextbox();
            m_MonthSelector.SelectedDate = m_Value;
            m_MonthSelector.StartYear = m_Value.Year - 5;
            // The selector is widened to at least the picker's width but never narrowed, and the
            // popup then takes the selector's size.
            if (m_MonthSelector.Width < this.Width)
            {
                m_MonthSelector.Width = this.Width;
            }
            m_DropDownControl.Size = m_MonthSelector.Size;
            m_MonthSelector.Left = 0;
            m_MonthSelector.Top = 0;
            m_MonthSelector.Parent = m_DropDownControl;
            m_MonthSelector.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            // p is the popup's top-left corner in the parent's coordinates, just below the
            // control; rB is the screen point the popup's bottom-right corner would reach from
            // there.
            Point p = this.Location;
            p.Y += this.Height;
            Point rB = this.PointToScreen(new Point(m_DropDownControl.Width, m_DropDownControl.Height + this.Height));

            Rectangle screenWorkinRect = Screen.FromControl(this).WorkingArea;

            // If that corner passes the screen's working area, p moves back by the overflow: with
            // rB.X 60 pixels past the right edge, the popup shifts 60 pixels left. The bottom edge
            // is handled the same way, moving the popup up.
            if (rB.X > screenWorkinRect.Right)
            {
                p.X -= rB.X - screenWorkinRect.Right;
            }

            if (rB.Y > screenWorkinRect.Bottom)
            {
                p.Y -= rB.Y - screenWorkinRect.Bottom;
            }

            m_DropDownControl.Visible = true;
            // The popup is shown relative to this.Parent at p, and focus then goes back to the
            // picker.
            m_DropDownControl.ShowUp(this.Parent, p, true);
            this.Focus();
        }

        /// <summary>
        /// DateTime.MinValue from the selector means nothing was chosen, so the current Value is
        /// kept; any other date goes through the Value setter, which trims it to the month and
        /// raises DateChange if the month changed.
        /// </summary>
        void m_MonthSelector_DateSelected(object sender, EventArgs e)
        {
            m_DropDownControl.Hide();
            if (m_MonthSelector.SelectedDate != DateTime.MinValue)
                this.Value = m_MonthSelector.SelectedDate;
            Invalidate();
        }

        void OnDropDownControl_PopupClose(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Tries the text box content against the current format string plus every pattern of the
        /// current culture cut down to its year and month part, and returns DateTime.MinValue when
        /// none of them match.
        /// </summary>
        private DateTime GetTextBoxValue()
        {
            DateTime result;

            string[] formats = CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns();

            for (int i = 0; i < formats.Length; i++)
            {
                string fStr = formats[i];
                // Each culture pattern is trimmed to the span from its first to its last 'y' or
                // 'M': dd.MM.yyyy becomes MM.yyyy and yyyy-MM-dd becomes yyyy-MM. A pattern with
                // fewer than two such characters, where l is not greater than f, stays whole.
                int f = fStr.IndexOfAny(new char[] { 'y', 'M' });
                int l = fStr.LastIndexOfAny(new char[] { 'y', 'M' });

                if (l > f)
                {
                    formats[i] = fStr.Substring(f, l - f + 1);
                }
            }

            // m_FormatString is placed first, so the display format is tried along with the
            // trimmed culture patterns; TryParseExact succeeds if any one of them matches exactly.
            string[] formatsIncludingCustom = new string[formats.Length + 1];
            formatsIncludingCustom[0] = this.m_FormatString;
            formats.CopyTo(formatsIncludingCustom, 1);

            if (DateTime.TryParseExact(this.m_TextBox.Value,
                formatsIncludingCustom, CultureInfo.CurrentCulture,
                DateTimeStyles.None, out result))
            {
                return result;
            }

            // MinValue is the failure result that UpdateValueFromTextbox and the Text property
            // test for.
            return DateTime.MinValue;
        }

        /// <summary>
        /// DateTime.MinValue clears the text box; any other value is formatted with m_FormatString
        /// in the current culture, and the control is repainted.
        /// </summary>
        private void SetTextBoxValue(DateTime value)
        {
            if (value == DateTime.MinValue)
            {
                m_TextBox.Value = "";
            }
            else
            {
                // Rebuilding the value from its Ticks gives a copy whose Kind is Unspecified
                // before it is formatted.
                m_TextBox.Value = new DateTime(value.Ticks).ToString(this.m_FormatString, CultureInfo.CurrentCulture);
            }
            Invalidate();
        }

        /// <summary>
        /// When parsing fails, the text is rewritten from the current Value. When the parsed month
        /// equals the current one, the Value setter changes nothing, so the typed text stays as it
        /// was entered and DateChange does not fire.
        /// </summary>
        private void UpdateValueFromTextbox()
        {
            DateTime date = GetTextBoxValue();
            if (date == DateTime.MinValue)
            {
                SetTextBoxValue(this.Value);
            }
            else
            {
                Value = date;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // 522 is WM_MOUSEWHEEL. The message goes to the selector only while the cursor is
            // inside the popup's screen rectangle, and in neither case is it passed on to the base
            // class.
            const int WM_MOUSEWHEEL = 522;

            switch (m.Msg)
            {
                case WM_MOUSEWHEEL:
                    Rectangle r = this.m_DropDownControl.RectangleToScreen(new Rectangle(m_DropDownControl.Location, m_DropDownControl.Size));
                    if (r.Contains(Cursor.Position))
                    {
                        // The wheel delta is the high word of WParam read as a signed 16-bit
                        // value: a high word of 0x0078 gives 120, one notch away from the user,
                        // and 0xFF88 gives -120.
                        MouseEventArgs e = new MouseEventArgs(MouseButtons.None, 0, Cursor.Position.X, Cursor.Position.Y, unchecked((short)(m.WParam.ToInt64() >> 16)));
                        m_MonthSelector.PerformMouseWheel(e);
                    }
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// The button sits 19 pixels in from the right edge and the text box takes the rest: for a
        /// 120 by 20 control the button is at (101, 2) and 16 by 15, and the text box is 97 by 16,
        /// which leaves a 2 pixel gap before the button.
        /// </summary>
        private void RecalcLayout()
        {
            m_DropDownButton.Location = new Point(Width - 19, 2);
            m_DropDownButton.Size = new Size(16, Height - 5);
            m_TextBox.Size = new Size(m_DropDownButton.Location.X - 4, Height - 4);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // When RuntimeEngine.EvalEnd is true, the control paints a red frame with both
            // diagonals crossed and skips the styled background.
            if (RuntimeEngine.EvalEnd)
            {
                e.Graphics.DrawRectangle(Pens.Red, this.ClientRectangle);
                e.Graphics.DrawLine(Pens.Red, 0, 0, this.Width, this.Height);
                e.Graphics.DrawLine(Pens.Red, 0, this.Height, this.Width, 0);
                return;
            }


            Rectangle r = new Rectangle(0, 0, Width, Height);
            
            // The whole control area is filled and bordered with the style's shape, fill, colors
            // and border style; the text box and the button are drawn on top of it.
            AreaPainter.PaintRectangle(e.Graphics, r, m_Style.Shape, m_Style.FillStyle, m_Style.BackColor, m_Style.FadeColor, m_Style.BorderStyle, m_Style.BorderColor);
        }
        #region Private fields
        DateTime m_Value;
        TextBoxTransparent m_TextBox;
        MultiFaceButton m_DropDownButton;

        MonthSelector m_MonthSelector;
        PopupContainer m_DropDownControl;
        private MonthPickerStyle m_Style;
        /// <summary>
        /// m_FormatString is the pattern actually used to display and parse; m_CustomFormat feeds
        /// it only while m_Format is Custom.
        /// </summary>
        private DateTimePickerFormat m_Format = DateTimePickerFormat.Custom;
        private string m_CustomFormat = "MMMM yyyy";
        private string m_FormatString = "MMMM yyyy";
        #endregion

        #region Public properties
        /// <summary>
        /// Gets or sets the Style for the control.
        /// </summary>
        [Description("Gets or sets the Style for the control.")]
        [Category("Appearance")]
        public MonthPickerStyle Style
        {
            get
            {
                return m_Style;
            }
            set
            {
                // Handlers move from the old style to the new one, so a replaced style stops
                // triggering repaints here; the replaced style is not disposed.
                if (m_Style != null)
                {
                    m_Style.InvalidateStyle -= new EventHandler(m_Style_InvalidateStyle);
                    m_Style.RefreshLayout -= new EventHandler(m_Style_RefreshLayout);
                }

                m_Style = value;

                if (m_Style != null)
                {
                    m_Style.InvalidateStyle += new EventHandler(m_Style_InvalidateStyle);
                    m_Style.RefreshLayout += new EventHandler(m_Style_RefreshLayout);
                }

                SetTextBoxStyle();
                RecalcLayout();
            }
        }
        /// <summary>
        /// Gets or sets the displayed value.
        /// </summary>
        [Description("Gets or sets the displayed value.")]
        [Category("Data")]
        public DateTime Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                // Day and time are dropped: a value on day 17 at 14:30 becomes day 1 of the same
                // month at midnight. Only a change of month or year updates the text box and
                // raises DateChange.
                DateTime nValue = new DateTime(value.Year, value.Month, 1);
                if (m_Value != nValue)
                {
                    m_Value = nValue;
                    SetTextBoxValue(nValue);
                    OnDateChange();
                }
            }
        }
        /// <summary>
        /// Gets or sets the displayed value.
        /// </summary>
        [Category("Data")]
        public string Text
        {
            get
            {
                // Returns null instead of text that does not parse as a month, even when the text
                // box is not empty.
                if (GetTextBoxValue() == DateTime.MinValue)
                {
                    return null;
                }
                else
                {
                    return m_TextBox.Text;
                }
            }
            set
            {
                // Text that does not parse is rejected by putting the previous text back; accepted
                // text goes through Value, which trims it to the month and reformats the text box
                // only if the month changed.
                string oldText = m_TextBox.Text;
                m_TextBox.Text = value;
                DateTime newValue = GetTextBoxValue();
                if (newValue == DateTime.MinValue)
                {
                    m_TextBox.Text = oldText;
                }
                else
                {
                    this.Value = newValue;
                }
            }
        }
        /// <summary>
        /// Gets or sets the format in which monthes and years are displayed.
        /// </summary>
        [Description("Gets or sets the format for the value.")]
        [Category("Appearance")]
        [DefaultValue(DateTimePickerFormat.Custom)]
        public DateTimePickerFormat Format
        {
            get
            {
                return m_Format;
            }
            set
            {
                m_Format = value;

                // Long uses the same pattern as the default custom format, and Time sets an empty
                // pattern, which DateTime.ToString treats as the general format. The text box is
                // re-rendered right away in every case.
                switch (value)
                {
                    case DateTimePickerFormat.Custom:
                        m_FormatString = m_CustomFormat;
                        break;
                    case DateTimePickerFormat.Long:
                        m_FormatString = "MMMM yyyy";
                        break;
                    case DateTimePickerFormat.Short:
                        m_FormatString = "MM/yyyy";
                        break;
                    case DateTimePickerFormat.Time:
                        m_FormatString = "";
                        break;
                }

                SetTextBoxValue(this.m_Value);
            }
        }
        /// <summary>
        /// Gets or sets the custom format string.
        /// </summary>
        [Description("Gets or sets the date format associated with the control.")]
        [Category("Appearance")]
        [DefaultValue("MMMM yyyy")]
        public string CustomFormat
        {
            get
            {
                return m_CustomFormat;
            }
            set
            {
                // A new pattern is applied at once only while Format is Custom; otherwise it is
                // only stored and takes effect the next time Format is set to Custom.
                if (m_Format == DateTimePickerFormat.Custom)
                {
                    m_FormatString = value;
                    SetTextBoxValue(this.m_Value);
                }
                m_CustomFormat = value;
            }
        }
        /// <summary>
        /// Gets or sets text alignment in the control
        /// </summary>
        [Description("Gets or sets how the text is aligned.")]
        [DefaultValue(HorizontalAlignment.Left)]
        [Category("Appearance")]
        public HorizontalAlignment TextAlign
        {
            get
            {
                return m_TextBox.TextAlign;
            }
            set
            {
                // Alignment is kept on the text box itself, so the picker stores no field for it.
                m_TextBox.TextAlign = value;
                SetTextBoxStyle();
            }
        }
        /// <summary>
        /// Gets or sets minimal date that can be displayed in dropdown controls.
        /// </summary>
        [Description("Gets or sets the start of displayable period.")]
        [Category("Behavior")]
        public DateTime MinDate
        {
            get
            {
                // MinDate, MaxDate and NavigationMode pass straight through to the selector, which
                // is why the selector is created in the constructor rather than when the popup
                // first opens.
                return m_MonthSelector.MinDate;
            }
            set
            {
                m_MonthSelector.MinDate = value;
            }
        }
        /// <summary>
        /// Gets or sets max date that can be displayed in dropdown controls.
        /// </summary>
        [Description("Gets or sets the end of displayable period.")]
        [Category("Behavior")]
        public DateTime MaxDate
        {
            get
            {
                return m_MonthSelector.MaxDate;
            }
            set
            {
                m_MonthSelector.MaxDate = value;
            }
        }
        /// <summary>
        /// Gets or sets the type of year navigation.
        /// </summary>
        [Description("Gets or sets the type of year navigation.")]
        [Category("Behavior")]
        [DefaultValue(CalendarNavigationMode.NavigationBar)]
        public CalendarNavigationMode NavigationMode
        {
            get
            {
                return m_MonthSelector.NavigationMode;
            }
            set
            {
                m_MonthSelector.NavigationMode = value;
            }
        }
        #endregion

        #region Overriden properties
        /// <summary>
        /// Gets or sets the background color for the control.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Drawing.Color"></see> that represents the background color of the control. The default is the value of the <see cref="P:System.Windows.Forms.Control.DefaultBackColor"></see> property.
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            // These base overrides are hidden from the property grid and from designer
            // serialization; appearance comes from Style instead, since OnPaint and
            // SetTextBoxStyle read colors and font from m_Style.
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
        /// Gets or sets the background image displayed in the control.
        /// </summary>
        /// 
        /// <returns>
        /// An <see cref="T:System.Drawing.Image"></see> that represents the image to display in the background of the control.
        /// </returns>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// <summary>
        /// Gets or sets the layout of the background image of the control.
        /// </summary>
        /// 
        /// <returns>
        /// One of the <see cref="T:System.Windows.Forms.ImageLayout"></see> values.
        /// </returns>
        /// <exception cref="T:System.ComponentModel.InvalidEnumArgumentException">
        /// The value assigned is not one of the <see cref="T:System.Windows.Forms.ImageLayout"></see> values.
        /// </exception>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// <summary>
        /// Gets or sets the font of the text displayed by the control.
        /// </summary>
        /// 
        /// <returns>
        /// The <see cref="T:System.Drawing.Font"></see> to apply to the text displayed by the control. The default is the value of the <see cref="P:System.Windows.Forms.Control.DefaultFont"></see> property.
        /// </returns>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// <summary>
        /// Gets or sets the foreground color of the control.
        /// </summary>
        /// 
        /// <returns>
        /// The foreground <see cref="T:System.Drawing.Color"></see> of the control. The default is the value of the <see cref="P:System.Windows.Forms.Control.DefaultForeColor"></see> property.
        /// </returns>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// <summary>
        /// Gets or sets a value indicating whether the control's elements are aligned to support locales using right-to-left fonts.
        /// </summary>
        /// 
        /// <returns>
        /// One of the <see cref="T:System.Windows.Forms.RightToLeft"></see> values. The default is <see cref="F:System.Windows.Forms.RightToLeft.Inherit"></see>.
        /// </returns>
        /// <exception cref="T:System.ComponentModel.InvalidEnumArgumentException">
        /// The assigned value is not one of the <see cref="T:System.Windows.Forms.RightToLeft"></see> values.
        /// </exception>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        #endregion

        #region Event fields
        /// <summary>
        /// Backing delegate for DateChange; it stays null until a handler is added.
        /// </summary>
        EventHandler ed;
        #endregion
    }
}
