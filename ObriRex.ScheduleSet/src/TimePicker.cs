/*
 * Implements a time-of-day picker: a borderless text box that shows and edits a TimeSpan, plus a
 * drop-down button that opens a clock in a popup container. The Value setter is the single commit
 * point: it stores the time, reformats the text box through m_FormatString and raises
 * ValueChanged. Typed text reaches Value through GetTextBoxValue when editing finishes or the
 * popup opens. A choice on the clock reaches Value through the clock's TimeChange event.
 * TimeSpan.MinValue acts as the "no valid time" sentinel throughout. A TimePickerStyle object
 * supplies the font, colours and fill, and its events trigger restyling, relayout or repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using ObriRex.ScheduleSet.Calendars.EditBoxInternal;
using ObriRex.ScheduleSet.Calendars.Design;
using ObriRex.ScheduleSet.Calendars.Common.Windows;
using ObriRex.ScheduleSet.Calendars.Common.Common;

namespace ObriRex.ScheduleSet.Calendars
{
  [Serializable]
  [LicenseProvider( typeof( LicenseKit.EncryptedLicenseProvider ) ) ]
  [System.Drawing.ToolboxBitmap(typeof(TimePicker), "Toolbox_ScheduleSet256.bmp")]
  [DefaultEvent("ValueChanged")]
  [DefaultProperty("Style")]
  [Designer(typeof(TimePickerDesigner))]
  public sealed class TimePicker : System.Windows.Forms.Control
  {
    // these components are created on control initialize
    private TextBoxTransparent  m_TextBox;
    private MultiFaceButton     m_DropDownButton;
    private PopupContainer      m_DropDownControl;


    private ClockBase           m_Clock;
    /// <summary>
    /// Requested popup clock size; when the popup opens, the width is widened to the control's
    /// width if that is larger.
    /// </summary>
    private Size                m_ClockSize  = new Size( 150, 170 );
    private TimePickerStyle     m_Style;
    private TimeSpan            m_Value;
    private DateTimePickerFormat m_Format = DateTimePickerFormat.Custom;
    /// <summary>
    /// Format kept for DateTimePickerFormat.Custom; it is stored even while another Format is
    /// active and is applied once Format switches to Custom.
    /// </summary>
    private string              m_CustomFormat = "t";
    /// <summary>
    /// Format string actually used to render and parse the text; Format and CustomFormat keep it in
    /// sync.
    /// </summary>
    private string              m_FormatString = "t";

    public TimePicker()
    {
      ObriRex.ScheduleSet.Common.RuntimeEngine.Run( this.GetType(), this );
      // default styles
      this.SetStyle(ControlStyles.ResizeRedraw, true);
      this.SetStyle(ControlStyles.DoubleBuffer, true);
      this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

      // The text box and button must exist before Value and Style are set below, because both
      // setters write to them.
      this.InitializeComponent();

      // set the beginning value
      TimeSpan now = DateTime.Now.TimeOfDay;
      // Seconds are dropped, so the starting value is the current hour and minute only.
      this.Value     = new TimeSpan( now.Hours, now.Minutes, 0 );

      // - create the clock as a drop down container
      this.m_DropDownControl = new PopupContainer();
      this.m_DropDownControl.Hidden += new System.EventHandler( OnDropDownControl_PopupClose );

      // Created as EditableClock; the ClockMinuteSnap and button-text properties rely on this when
      // they cast m_Clock.
      this.m_Clock = new EditableClock();
      this.m_Clock.TimeChange += new System.EventHandler( this.m_Clock_TimeChanged );

      // - default style has to be at the end so the styles that were
      // assigned will refresh
      this.Style      = new TimePickerStyle();
    }
    
    protected override void Dispose( bool disposing )
    {
     if( disposing )
      {
        // dispose our controls
        if( this.m_TextBox != null )
        {
          this.m_TextBox.Dispose();
          this.m_TextBox = null;
        }
        if( this.m_DropDownControl != null )
        {
          this.m_DropDownControl.Dispose();
          this.m_DropDownControl = null;
        }
      }
      base.Dispose( disposing );
    }

    #region Custom Interface Implementation
    private void InitializeComponent()
    {
      this.m_TextBox = new TextBoxTransparent();
      this.SuspendLayout();
      // did not work out to be easy with the .net TextBox for win2000, so these properties are hard coded
      this.m_TextBox.BackColor = System.Drawing.Color.Transparent;
      this.m_TextBox.Location = new System.Drawing.Point(2, 2);
      this.m_TextBox.TabIndex = 0;
      this.m_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.m_TextBox.TextChangeFinished += new System.EventHandler(this.m_TextBox_TextChangeFinished);
      this.m_TextBox.TextChangeCancelled += new System.EventHandler(m_TextBox_TextChangeCancelled);
      this.Controls.Add(m_TextBox);
      //
      // m_DropDownButton
      //
      this.m_DropDownButton = new MultiFaceButton();
      this.m_DropDownButton.ImageTarget = ImageTarget.ScrollBarDown;
      this.m_DropDownButton.Click += new System.EventHandler(OnDropDownButtonClick);
      this.Controls.Add(m_DropDownButton);
      //
      // TimePicker
      //
      this.Name = "TimePicker";
      this.Size = new System.Drawing.Size(56, 20);
      this.ResumeLayout(false);
    }
    
    /// <summary>
    /// Discards the typed text and redisplays the last committed Value.
    /// </summary>
    private void m_TextBox_TextChangeCancelled(object sender, EventArgs e)
    {
        SetTextBoxValue(m_Value);
    }

    private void m_TextBox_TextChangeFinished(object sender, EventArgs e)
    {
      UpdateValueFromTextbox();
    }

    /// <summary>
    /// Copies the style's font and fore colour onto the text box; this requires m_Style to be
    /// assigned.
    /// </summary>
    private void SetTextBoxStyle()
    {
      m_TextBox.SuspendLayout();
      m_TextBox.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 7);
      m_TextBox.Font  = this.m_Style.Font;
      m_TextBox.ForeColor = this.m_Style.ForeColor;
      m_TextBox.ResumeLayout();
    }
   
    public void ApplyImageTheme( ClockImageTheme theme )
    {
      m_Clock.ApplyImageTheme( theme );
    }

    private void m_Style_RefreshLayout(object sender, EventArgs e)
    {
      SetTextBoxStyle();
      this.RecalcLayout();
    }

    private void m_Style_InvalidateStyle(object sender, EventArgs e)
    {
      SetTextBoxStyle();
      this.Invalidate();
    }

    #endregion

    #region Control Events

    // Fires the ValueChanged event
    // This notifies any subscribers that the value changed
    public event System.EventHandler ValueChanged;
    /// <summary>
    /// Called only from the Value setter, so ValueChanged fires only when the stored time actually
    /// changes.
    /// </summary>
    void OnTimeChange()
    {
      if( ValueChanged != null )
      {
        ValueChanged( this, new EventArgs() );
      }
    }

    protected override void OnResize(EventArgs e)
    {
      base.OnResize (e);
      this.RecalcLayout();
    }

    protected override void OnMouseClick( MouseEventArgs e )
    {
      base.OnMouseClick (e);
    }
    #endregion

     #region Drop Down / Clock
    /// <summary>
    /// Acts as a toggle: a click while the popup is shown closes it. Otherwise, pending typed text
    /// is committed first, so the clock opens at the time the user typed rather than at a stale
    /// Value.
    /// </summary>
    private void OnDropDownButtonClick(object sender, System.EventArgs e)
    {
      if( m_DropDownControl.Shown )
      {
        m_DropDownControl.Hide();
        m_DropDownControl.Visible = false;
        return;
      }


      m_Clock.Style = this.m_Style.ClockStyle;
      this.UpdateValueFromTextbox();
      m_Clock.Value = m_Value;

      // show clock
      m_Clock.Size = this.m_ClockSize;
      if( m_Clock.Width < this.Width )
        m_Clock.Width = this.Width;
      
      m_DropDownControl.Size = m_Clock.Size;
      m_Clock.Left = 0;
      m_Clock.Top = 0;
      m_Clock.Parent = m_DropDownControl;
      m_Clock.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

    
      // The popup is placed at the control's lower-left corner, in the parent's coordinates,
      // because ShowUp receives this.Parent.
      Point p = this.Location;
      p.Y += this.Height;

      // Screen position of the popup's bottom-right corner if it were placed below the control.
      // Any overflow past the working area shifts p back. Example: a popup 150 wide whose right
      // edge would land at screen X 1950, with a working-area right edge of 1920, moves 30 pixels
      // left.
      Point pp = this.PointToScreen(new Point(m_DropDownControl.Width, m_DropDownControl.Height+this.Height));
      Rectangle r = Screen.FromControl(this as Control).WorkingArea;

      if( pp.X > r.Right )
        p.X -= (pp.X-r.Right);
      if( pp.Y > r.Bottom )
        p.Y -= (pp.Y-r.Bottom);

 
      m_DropDownControl.Visible = true;
      m_DropDownControl.ShowUp( this.Parent, p, true );
      this.Focus();
    }

    /// <summary>
    /// Closes the popup and adopts the clock's time. MinValue from the clock counts as no time and
    /// leaves Value unchanged.
    /// </summary>
    private void m_Clock_TimeChanged(object sender, EventArgs e)
    {
      m_DropDownControl.Hide();
      if( m_Clock.Value != TimeSpan.MinValue )
        this.Value = m_Clock.Value;
      
      this.Invalidate();
    }

    private void OnDropDownControl_PopupClose(object sender, EventArgs e)
    {
      
    }
    #endregion

    #region Value Methods

    /// <summary>
    /// The current format string is tried first, then every pattern of the current culture. Only
    /// the time of day of the parsed DateTime is kept.
    /// </summary>
    private TimeSpan GetTextBoxValue()
    {
        // the datetime parser does not parse time only correctly,
        // so we add a fake date part and disable all actions
        // that will change the date part

        DateTime dt;

        string[] allPatterns = CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns();

        string[] formats = new string[allPatterns.Length + 1];
        formats[0] = this.m_FormatString;

        allPatterns.CopyTo(formats, 1);

        if (DateTime.TryParseExact(this.m_TextBox.Value, formats, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt))
        {
            return dt.TimeOfDay;
        }
        else
        {
            // Additional attempt: 24fomat without leading zero (enables typing 8:30 if the format is HH:mm)
            int hours = 0;
            // A bare integer from 0 to 23 is read as a whole hour: "8" gives 08:00:00, while "24"
            // or "-1" fall through to MinValue.
            if (Int32.TryParse(this.m_TextBox.Value, out hours))
            {
                if (hours >= 0 && hours < 24)
                {
                    return new TimeSpan(hours,0,0);
                }
            }
            return TimeSpan.MinValue;
        }
    } // private TimeSpan GetTextBoxValue()

    /// <summary>
    /// Invalid text does not clear the value; the text box is restored to the last committed time
    /// instead.
    /// </summary>
    private void UpdateValueFromTextbox()
    {
      TimeSpan dt = this.GetTextBoxValue();
      if( dt == TimeSpan.MinValue )
      {
        this.SetTextBoxValue( m_Value );
        return;
      }
      this.Value = dt;        
    }

    /// <summary>
    /// MinValue shows as an empty box. Any other value is rendered as a DateTime built from the
    /// same tick count, so 14:05 becomes 14:05 on the first day of year 1 and is formatted with
    /// m_FormatString.
    /// </summary>
    private void SetTextBoxValue(TimeSpan value)
    {
        if (value == TimeSpan.MinValue)
        {
            m_TextBox.Value = "";
        }
        else
        {
            m_TextBox.Value = new DateTime(value.Ticks).ToString(this.m_FormatString, CultureInfo.CurrentCulture);
        }
        this.Invalidate();
    }
    #endregion

    #region Mouse Events
    // pass mouse events to children
    protected override void WndProc( ref Message m )
    {
      const int WM_MOUSEWHEEL = 0x020A;
       
      // Wheel messages are handled here and are not passed to the base procedure. They are
      // forwarded to the clock only while the cursor is over the popup's rectangle.
      if( m.Msg == WM_MOUSEWHEEL )
      {
        // scroll?
        Rectangle rc = m_DropDownControl.RectangleToScreen(new Rectangle(m_DropDownControl.Location, m_DropDownControl.Size));
        
        if( rc.Contains( Cursor.Position ) )
        {
          // scroll clock
          MouseEventArgs args = new MouseEventArgs(MouseButtons.None, 0, Cursor.Position.X, Cursor.Position.Y, unchecked((short)((m.WParam.ToInt64() >> 16) & 0xFFFF)));
          this.m_Clock.PerformMouseWheel(args);
        }
      }
      else
      {
        base.WndProc (ref m);
      }
    }
    #endregion

    #region Recalc Layout
    /// <summary>
    /// The button is kept 16 pixels wide at the right edge, and the text box fills the space left
    /// of it. At the default 56x20 size, the button sits at (37,2) with a size of 16x15, and the
    /// text box is 33x16.
    /// </summary>
    private void RecalcLayout()
    {
      this.m_DropDownButton.Location = new Point( this.Width - 19, 2 );
      this.m_DropDownButton.Size = new Size( 16, this.Height - 5 );
      this.m_TextBox.Size = new Size(m_DropDownButton.Location.X - 4, this.Height - 4);
    }
    #endregion

    protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
    {
     base.OnPaint (e);
      // When RuntimeEngine.EvalEnd is true, a red frame and two crossed diagonals are drawn
      // instead of the styled background.
      if( ObriRex.ScheduleSet.Common.RuntimeEngine.EvalEnd )
      {
		  e.Graphics.DrawRectangle(System.Drawing.Pens.Red, this.ClientRectangle);
		  e.Graphics.DrawLine(System.Drawing.Pens.Red, 0, 0, this.Width, this.Height);
		  e.Graphics.DrawLine(System.Drawing.Pens.Red, 0, this.Height, this.Width, 0);
        return;
      }
    
      Rectangle rc = new Rectangle( 0,0,this.Width,this.Height );
      AreaPainter.PaintRectangle( e.Graphics, rc, m_Style.Shape, m_Style.FillStyle, 
          m_Style.BackColor, m_Style.FadeColor, m_Style.BorderStyle, m_Style.BorderColor);
    }

    #region Visible Public Props

    [Category("Appearance"),
    Description("Gets or sets the Style for the control.")]
    public TimePickerStyle Style
    {
        get
        {
            return m_Style;
        }
        // Handlers are detached from the old style before the new one is attached, so a replaced
        // style no longer restyles or relays out this control.
        set
        {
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
    /// Gets or sets the value displayed in the TextBox of the control.
    /// </summary>
    [Category("Data"),
    Description("Gets or sets the displayed value.")]
    public TimeSpan Value
    {
      get
      {
        return m_Value;
      }
      // Assigning the current value again does nothing: the text is not reformatted and no event
      // fires.
      set
      {
          if (m_Value != value)
          {
              m_Value = value;

              SetTextBoxValue( value );
              OnTimeChange();
          }
      }
    }

    [Category("Data")]
    public string Text
    {
      // Returns null when the box text does not parse as a time, and the raw box text otherwise.
      get
      {
        // return the text value
        TimeSpan value = this.GetTextBoxValue(); // validate text value
        return (value != TimeSpan.MinValue) ? m_TextBox.Text : null;
      }
      // The new text is tried in the box, and the previous text is put back if it does not parse.
      // A successful parse commits it through Value.
      set
      {
        string s = this.m_TextBox.Text;
        this.m_TextBox.Text = value;
        TimeSpan dtValue = this.GetTextBoxValue();
        if( dtValue == TimeSpan.MinValue )
        {
          // revert
          this.m_TextBox.Text = s;
          return;
        }
        this.Value = dtValue;
      }
    }
    
    [Category("Appearance")]
    [Description("Gets or sets the format for the value.")]
    [DefaultValue(DateTimePickerFormat.Custom)]
    public DateTimePickerFormat Format
    {
      get
      {
        return m_Format;
      }
      // Long and Time both map to the culture's long time pattern "T", and Short maps to "t". The
      // box is then re-rendered in the new format.
      set
      {
        m_Format = value;
        switch( value )
        {
          case DateTimePickerFormat.Long :
            m_FormatString = "T";
            break;
          case DateTimePickerFormat.Short :
            m_FormatString = "t";
            break;
          case DateTimePickerFormat.Time :
            m_FormatString = "T";
            break;
          case DateTimePickerFormat.Custom :
            m_FormatString = this.m_CustomFormat;
            break;
        }
        this.SetTextBoxValue(m_Value);
      }
    }

    [DefaultValue("t")]
    [Category("Appearance")]
    [Description("Gets or sets the date format associated with the control.")]
    public string CustomFormat
    {
      get
      {
        return m_CustomFormat;
      }
      set
      {
        if( this.m_Format == DateTimePickerFormat.Custom )
        {
          // refresh
          m_FormatString = value;
          SetTextBoxValue( this.m_Value );
        }
        m_CustomFormat = value;
      }
    }

    [Category("Appearance"),
    Description("Gets or sets how the text is aligned."),
    DefaultValue(HorizontalAlignment.Left)]
    public HorizontalAlignment TextAlign
    {
      get
      {
        return m_TextBox.TextAlign;
      }
      set
      {
          // set the alignment
          m_TextBox.TextAlign = value;
          SetTextBoxStyle(); 
      }
    }

    [Category("Appearance"), 
    Description("Gets or sets the size of the TimePicker clock.")]
    public Size ClockSize
    {
        get
        {
            return m_ClockSize; 
        }
        // Only stored; it takes effect the next time the popup opens.
        set
        {
            m_ClockSize = value;
        }
    }

    [Category("Appearance"), 
    DefaultValue(90), 
    Description("The relative size of the clock hands.")]
    public int ClockHandSize
    {
        get
        {
            return m_Clock.ClockHandSize;
        }
        set
        {
            m_Clock.ClockHandSize = value;
        }
    }

    [Category("Behavior")]
    [Description("Gets or sets the smallest step the minute hand can be moved.")]
    [DefaultValue(1)]
    public int ClockMinuteSnap
    {
        // The cast holds because the constructor always creates m_Clock as an EditableClock.
        get
        {
            return ((EditableClock)this.m_Clock).MinuteSnap;
        }
        set
        {
            ((EditableClock)this.m_Clock).MinuteSnap = value;
        }
    }

    [Category("Appearance")]
    [DefaultValue("Now")]
    [Description("Gets or sets the text for the NOW button.")]
    public string ButtonNowText 
    {
        get
        {
            return ((EditableClock)this.m_Clock).ButtonNowText;
        }

        set
        {
            ((EditableClock)this.m_Clock).ButtonNowText = value;
        }
    }

    [Category("Appearance")]
    [DefaultValue("Cancel")]
    [Description("Gets or sets the text for the CANCEL button.")]
    public string ButtonCancelText 
    {
        get
        {
            return ((EditableClock)this.m_Clock).ButtonCancelText;
        }

        set
        {
            ((EditableClock)this.m_Clock).ButtonCancelText = value;
        }
    }

    [Category("Appearance")]
    [DefaultValue("OK")]
    [Description("Gets or sets the text for the OK button.")]
    public string ButtonOKText 
    {
        get
        {
            return ((EditableClock)this.m_Clock).ButtonOKText;
        }

        set
        {
            ((EditableClock)this.m_Clock).ButtonOKText = value;
        }
    }
    #endregion

    #region Hidden Public Properties (those are overriden to be hidden)
    /// <summary>
    /// The background color for this control.
    /// </summary> 
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable(false)]
    [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public override System.Drawing.Color BackColor
    {
      // BackColor, BackgroundImage, Font, ForeColor, RightToLeft and BackgroundImageLayout are
      // overridden only to hide them from the designer and the editor. Painting and text styling
      // come from Style instead.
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
    /// The background image for this control.
    /// </summary>    
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable(false)]
    [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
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
    /// The font used to display text in the control.
    /// </summary> 
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable(false)]
    [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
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
    /// The foreground color of the control. 
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable(false)]
    [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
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
    /// This property is not relevant for this class.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable(false)]
    [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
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

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable(false)]
    [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public override System.Windows.Forms.ImageLayout BackgroundImageLayout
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
    
    #endregion
  }
}
