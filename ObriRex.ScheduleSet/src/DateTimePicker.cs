/*
 * Combines a date picker and a time picker into one control that edits a single DateTime value,
 * with the date box on the left and the time box on the right. Value is split into its date and
 * time-of-day parts on write and added back together on read. A change in either child picker
 * raises this control's own ValueChanged event. A DateTimePickerStyle object passes its date and
 * time sub-styles to the two children, and its events trigger a relayout or a repaint.
 * RecalcLayout reruns after a resize, a style change, a change to the time box width and when the
 * time box is shown or hidden.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ObriRex.ScheduleSet.Common;
using ObriRex.ScheduleSet.Calendars.Design;
using LicenseKit;

namespace ObriRex.ScheduleSet.Calendars
{
    /// <summary>
    /// The class attributes make Style the default property in the designer and ValueChanged the
    /// default event, and attach a custom designer, a license provider and a toolbox bitmap.
    /// </summary>
    [DefaultProperty("Style"), DefaultEvent("ValueChanged")]
    [Designer(typeof(DateTimePickerDesigner))]
    [LicenseProvider(typeof(EncryptedLicenseProvider))]
    [ToolboxBitmap(typeof(RichCalendar), "Toolbox_ScheduleSet256.bmp")]
    [Serializable]
    public sealed class DateTimePicker : Control
    {
        #region Private Variables

        /// <summary>
        /// Edits the date part of Value; it is a child control created once in InitializeComponent
        /// and placed at the left edge.
        /// </summary>
        private DatePicker m_DatePicker;
        /// <summary>
        /// Edits the time-of-day part of Value; when shown, it sits to the right of m_DatePicker.
        /// </summary>
        private TimePicker m_TimePicker;
        /// <summary>
        /// Pixel width given to the time box; 75 matches the DefaultValue on TimePickerWidth, so
        /// the designer does not serialize the default.
        /// </summary>
        private int m_TimePickerWidth = 75;
        /// <summary>
        /// Requested visibility of the time box, which drives the layout.
        /// </summary>
        private bool m_ShowTimeBox = true;
        /// <summary>
        /// Current style; its events are subscribed in the Style setter and unsubscribed there when
        /// it is replaced.
        /// </summary>
        private DateTimePickerStyle m_Style;

        #endregion

        #region Constructor

        /// <summary>
        /// Control styles are set before the children are built, so the control is double-buffered
        /// and repaints on resize from the start.
        /// </summary>
        public DateTimePicker()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the children before Style is assigned, because the Style setter writes to both
        /// pickers and calls RecalcLayout. Setting Size to 160x20 at the end raises OnResize, which
        /// lays out the children for the first time.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();

            //m_DatePicker
            m_DatePicker = new DatePicker();
            m_DatePicker.Location = Point.Empty;
            m_DatePicker.ValueChanged += m_DatePicker_DateChange;

            //m_TimePicker
            m_TimePicker = new TimePicker();
            m_TimePicker.Location = Point.Empty;
            m_TimePicker.ValueChanged += m_TimePicker_TimeChange;

            Style = new DateTimePickerStyle();

            //DateTimePicker
            Controls.Add(m_DatePicker);
            Controls.Add(m_TimePicker);
            Name = "DateTimePicker";
            Size = new Size(160, 20);
            ResumeLayout();
        }

        /// <summary>
        /// Raised by the style when a change affects sizes or positions, so the children are placed
        /// again rather than just repainted.
        /// </summary>
        void m_Style_RefreshLayout(object sender, EventArgs e)
        {
            RecalcLayout();
        }

        /// <summary>
        /// Raised by the style when only the look changes; a repaint is enough and the layout is
        /// kept.
        /// </summary>
        void m_Style_InvalidateStyle(object sender, EventArgs e)
        {
            Invalidate();
        }

        #region Events

        /// <summary>
        /// An event handler that gets invoked when a the Value property of the control changes.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Raises the ValueChanged event.
        /// </summary>
        internal void OnValueChange()
        {
            // The null check skips raising the event when no handler is attached.
            if (ValueChanged != null)
            {
                // Passes this control as the sender, so handlers see the composite picker and not
                // the child that changed.
                ValueChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Forwards a time change from the child; handlers read the combined result through Value.
        /// </summary>
        private void m_TimePicker_TimeChange(object sender, EventArgs e)
        {
            OnValueChange();
        }

        /// <summary>
        /// Forwards a date change from the child, in the same way as a time change.
        /// </summary>
        private void m_DatePicker_DateChange(object sender, EventArgs e)
        {
            OnValueChange();
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Overrides the OnResize event.
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnResize(EventArgs e)
        {
            // The base call runs first so that Width and Height already hold the new size when
            // RecalcLayout reads them.
            base.OnResize(e);
            RecalcLayout();
        }

        /// <summary>
        /// Splits the client width between the two boxes with a 1-pixel gap and gives both boxes
        /// the full height. For example, with Width 160 and TimePickerWidth 75, the date box is 160
        /// - 75 - 1 = 84 wide, so its Right is 84 and the time box starts at x = 85. When the time
        /// box is hidden, its size and position stay as they were and the date box takes the full
        /// width.
        /// </summary>
        private void RecalcLayout()
        {
            // Control.Visible also reads false while any parent is hidden, so the requested
            // visibility is kept in m_ShowTimeBox and used here instead.
            if (m_ShowTimeBox)
            {
                m_TimePicker.Width = m_TimePickerWidth;

                m_DatePicker.Width = Width - m_TimePickerWidth - 1;

                m_TimePicker.Location = new Point(m_DatePicker.Right + 1, 0);
            }
            else
            {
                m_DatePicker.Width = Width;
            }

            // Height is set in both branches, so a hidden time box still gets the current height
            // when it is shown again.
            m_DatePicker.Height = Height;
            m_TimePicker.Height = Height;
        }

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// The combined date and time that the two child pickers edit.
        /// </summary>
        [Category("Data")]
        public DateTime Value
        {
            get
            {
                // Adds the time of day, as a TimeSpan, to the date from the date picker. For
                // example, a date at midnight plus 14:30 gives that date at 14:30.
                return m_DatePicker.Value + m_TimePicker.Value;
            }
            set
            {
                // Only the date part goes to the date picker and only the time-of-day part goes to
                // the time picker. If each child raises ValueChanged when it is assigned, one set
                // of Value can raise this control's ValueChanged twice.
                m_DatePicker.Value = value.Date;
                m_TimePicker.Value = value.TimeOfDay;
            }
        }

        /// <summary>
        /// Gets or sets the Style for the control.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the Style for the control.")]
        public DateTimePickerStyle Style
        {
            get
            {
                return m_Style;
            }
            // The setter unsubscribes from the old style so that the old style no longer relayouts
            // or repaints this control, then hands the new style's sub-styles to the children and
            // lays the control out again.
            set
            {
                //remove all existsing styling events
                if (m_Style != null)
                {
                    m_Style.InvalidateStyle -= m_Style_InvalidateStyle;
                    m_Style.RefreshLayout -= m_Style_RefreshLayout;
                }

                m_Style = value;

                // This reads value.DateStyle and value.TimeStyle directly, so the assigned style
                // object must be non-null here.
                m_DatePicker.Style = m_Style.DateStyle;
                m_TimePicker.Style = m_Style.TimeStyle;

                //add new styling events
                if (m_Style != null)
                {
                    m_Style.InvalidateStyle += m_Style_InvalidateStyle;
                    m_Style.RefreshLayout += m_Style_RefreshLayout;
                }

                // Relayout runs after the new handlers are attached, so the new style takes effect
                // at once.
                RecalcLayout();
            }
        }

        /// <summary>
        /// Gets or sets the format for the date.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(DateTimePickerFormat.Custom)]
        [Description("Gets or sets the format for the date.")]
        public DateTimePickerFormat DateFormat
        {
            // DateFormat and DateCustomFormat pass straight through to the date picker and keep no
            // state here.
            get { return m_DatePicker.Format; }
            set { m_DatePicker.Format = value; }
        }

        /// <summary>
        /// Gets or sets the date format associated with the control.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue("d")]
        [Description("Gets or sets the date format associated with the control.")]
        public string DateCustomFormat
        {
            get { return m_DatePicker.CustomFormat; }
            set { m_DatePicker.CustomFormat = value; }
        }

        /// <summary>
        /// Gets or sets the format for the time.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(DateTimePickerFormat.Custom)]
        [Description("Gets or sets the format for the time.")]
        public DateTimePickerFormat TimeFormat
        {
            // TimeFormat and TimeCustomFormat pass straight through to the time picker.
            get { return m_TimePicker.Format; }
            set { m_TimePicker.Format = value; }
        }

        /// <summary>
        /// Gets or sets the time format associated with the control.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue("t")]
        [Description("Gets or sets the time format associated with the control.")]
        public string TimeCustomFormat
        {
            get { return m_TimePicker.CustomFormat; }
            set { m_TimePicker.CustomFormat = value; }
        }

        [Category("Appearance")]
        public DateTime MinDate
        {
            // MinDate and MaxDate limit only the date picker; the time part is not bounded by
            // them.
            get { return m_DatePicker.MinDate; }
            set { m_DatePicker.MinDate = value; }
        }

        [Category("Appearance")]
        public DateTime MaxDate
        {
            get { return m_DatePicker.MaxDate; }
            set { m_DatePicker.MaxDate = value; }
        }

        [Category("Appearance")]
        [DefaultValue(true)]
        [Description("Shows or hides the box for editing the time.")]
        public bool ShowTimeBox
        {
            get { return m_TimePicker.Visible; }
            // The setter stores the flag first, because RecalcLayout reads m_ShowTimeBox and not
            // the child's Visible, then shows or hides the child and lays out again.
            set
            {
                m_ShowTimeBox = value;
                m_TimePicker.Visible = value;
                RecalcLayout();
            }
        }

        [Category("Appearance")]
        [DefaultValue(75)]
        [Description("Gets or sets the width of time picker.")]
        public int TimePickerWidth
        {
            get { return m_TimePickerWidth; }
            // No range check is made on the new width; RecalcLayout subtracts it and the 1-pixel
            // gap from Width to size the date box.
            set
            {
                m_TimePickerWidth = value;
                RecalcLayout();
            }
        }

        [Category("Appearance")]
        [DefaultValue(90)]
        [Description("The relative size of the clock hands.")]
        public int ClockHandSize
        {
            // The clock-related properties up to ClockButtonOKText pass through to the time picker
            // only.
            get { return m_TimePicker.ClockHandSize; }
            set { m_TimePicker.ClockHandSize = value; }
        }

        [Category("Behavior")]
        [DefaultValue(1)]
        [Description("Gets or sets the smallest step the minute hand can be moved.")]
        public int ClockMinuteSnap
        {
            get { return m_TimePicker.ClockMinuteSnap; }
            set { m_TimePicker.ClockMinuteSnap = value; }
        }

        [Category("Appearance")]
        [DefaultValue("Now")]
        [Description("Gets or sets the text for the NOW button.")]
        public string ClockButtonNowText
        {
            get { return m_TimePicker.ButtonNowText; }
            set { m_TimePicker.ButtonNowText = value; }
        }

        [Category("Appearance")]
        [DefaultValue("Cancel")]
        [Description("Gets or sets the text for the CANCEL button.")]
        public string ClockButtonCancelText
        {
            get { return m_TimePicker.ButtonCancelText; }
            set { m_TimePicker.ButtonCancelText = value; }
        }

        [Category("Appearance")]
        [DefaultValue("OK")]
        [Description("Gets or sets the text for the OK button.")]
        public string ClockButtonOKText
        {
            get { return m_TimePicker.ButtonOKText; }
            set { m_TimePicker.ButtonOKText = value; }
        }

        [Category("Appearance")]
        [Description("Gets or sets the text displayed in the calendar footer.")]
        public string CalendarFooterText
        {
            // The calendar properties from here to CalendarNavigationMode pass through to the date
            // picker only.
            get { return m_DatePicker.CalendarFooterText; }
            set { m_DatePicker.CalendarFooterText = value; }
        }

        [Category("Appearance")]
        [Description("Gets or sets the text displayed in the month header.")]
        public string CalendarMonthText
        {
            get { return m_DatePicker.CalendarMonthText; }
            set { m_DatePicker.CalendarMonthText = value; }
        }

        /// <summary>
        /// Gets or sets whether the calendar footer is shown.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(true)]
        [Description("Gets or sets whether the calendar footer is shown.")]
        public bool ShowCalendarFooter
        {
            get { return m_DatePicker.ShowCalendarFooter; }
            set { m_DatePicker.ShowCalendarFooter = value; }
        }

        /// <summary>
        /// Gets or sets whether the abbreviations of week days are shown in the calendar.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(true)]
        [Description("Gets or sets whether the abbreviations of week days are shown in the calendar.")]
        public bool ShowCalendarWeekDays
        {
            get { return m_DatePicker.ShowCalendarWeekDays; }
            set { m_DatePicker.ShowCalendarWeekDays = value; }
        }

        /// <summary>
        /// Gets or sets whether the week numbers are shown in the calendar.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(true)]
        [Description("Gets or sets whether the week numbers are shown in the calendar.")]
        public bool ShowCalendarWeekNumbers
        {
            get { return m_DatePicker.ShowCalendarWeekNumbers; }
            set { m_DatePicker.ShowCalendarWeekNumbers = value; }
        }

        /// <summary>
        /// Gets or sets the type of calendar month header navigation.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(CalendarHeaderNavigationMode.MonthSelector)]
        [Description("Gets or sets the type of calendar month header navigation.")]
        public CalendarHeaderNavigationMode CalendarNavigationMode
        {
            get { return m_DatePicker.CalendarNavigationMode; }
            set { m_DatePicker.CalendarNavigationMode = value; }
        }

        /// <summary>
        /// Internal, so it is not visible outside the assembly even though it carries designer
        /// attributes.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(1)]
        [Description("The space between days in a calendar.")]
        internal int CalendarDayGap
        {
            get { return m_DatePicker.CalendarDayGap; }
            set { m_DatePicker.CalendarDayGap = value; }
        }

        /// <summary>
        /// The appearance properties from here to the end only forward to the base class. Their
        /// attributes hide them from the property grid and IntelliSense and stop the designer from
        /// serializing them, since the look comes from Style.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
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
    }
}
