/*
 * A Windows Forms control that holds one date with its time stripped. It shows the date in a
 * borderless text box over a background painted from m_Style, and a drop-down button opens
 * m_Calendar in a popup. Setting Value formats the date into the text box with m_FormatString and
 * raises ValueChanged. Finishing an edit or opening the popup parses the text back and falls back
 * to the stored date when parsing fails. m_Calendar and m_Style are not assigned in this class, so
 * the calendar properties, painting and text styling need them set first, m_Style through
 * SetStyle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;

using System.Windows.Forms;

using ObriRex.ScheduleSet.Calendars.Common;
using ObriRex.ScheduleSet.Calendars.Common.Common;
using ObriRex.ScheduleSet.Calendars.Common.Windows;
using ObriRex.ScheduleSet.Calendars.EditBoxInternal;

using ObriRex.ScheduleSet.Common;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// Represents a base class for date pickers.
	/// </summary>
	[Serializable]
	public abstract class DatePickerBase : Control
	{
		/// <summary>
		/// Always a date at midnight, because the Value setter drops the time part.
		/// </summary>
		private DateTime m_Value;
		private PopupContainer m_DropDownControl;
		private TextBoxTransparent m_TextBox;
		/// <summary>
		/// Width and height handed to m_Calendar.GetSize when the popup is sized; defaults to 1 by
		/// 1.
		/// </summary>
		internal Size m_CalendarDimensions = new Size(1, 1);	
		internal CalendarBase m_Calendar;
		internal DatePickerStyleBase m_Style;		
		/// <summary>
		/// m_Format picks m_FormatString. m_CustomFormat is kept so that switching back to Custom
		/// restores it. m_FormatString is the pattern that formatting and parsing actually use.
		/// </summary>
		private DateTimePickerFormat m_Format = DateTimePickerFormat.Custom;
		private string m_CustomFormat = "d";
		private string m_FormatString = "d";		

		private MultiFaceButton m_DropDownButton;

		/// <summary>
		/// InitializeComponent must run before Value is set, because the Value setter writes into
		/// m_TextBox. m_Value starts at DateTime.MinValue, so assigning Today always counts as a
		/// change.
		/// </summary>
		internal DatePickerBase()
		{
			RuntimeEngine.Run(GetType(), this);

			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			Value = DateTime.Today;

			m_DropDownControl = new PopupContainer();
			m_DropDownControl.Hidden += new EventHandler(OnDropDownControl_PopupClose);
		}

		/// <summary>
		/// Passes false, so the text box is not disposed here and only base cleanup runs.
		/// </summary>
		~DatePickerBase()
		{
			Dispose(false);
		}

		#region Dispose                
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (m_TextBox != null)
				{
					m_TextBox.Dispose();
					m_TextBox = null;
				}
			}

			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code



		/// <summary>
		/// Size is assigned after both child controls exist, because the resulting resize runs
		/// RecalcLayout, which positions both of them.
		/// </summary>
		private void InitializeComponent()
		{		
			m_TextBox = new TextBoxTransparent();
            
			this.SuspendLayout();
            
			// m_TextBox
			// 
			m_TextBox.BackColor = Color.Transparent;
			m_TextBox.Location = new Point(2, 2);
			m_TextBox.TabIndex = 0;
			m_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			m_TextBox.TextChangeFinished += new EventHandler(m_TextBox_TextChangeFinished);
			m_TextBox.TextChangeCancelled += new EventHandler(m_TextBox_TextChangeCancelled);

			this.Controls.Add(m_TextBox);

			// drop down button
			m_DropDownButton = new MultiFaceButton();
			m_DropDownButton.ImageTarget = ImageTarget.ScrollBarDown;
			m_DropDownButton.Click += new EventHandler(OnDropDownButtonClick);
			this.Controls.Add(m_DropDownButton);
			
			// DatePicker
			// 
			this.Name = "DatePicker";
			Size = new Size(96, 20);

			this.ResumeLayout(false);
		}
        
		/// <summary>
		/// A cancelled edit rewrites the text from the stored date, discarding what was typed.
		/// </summary>
		void m_TextBox_TextChangeCancelled(object sender, EventArgs e)
		{
			SetTextBoxValue(m_Value);
		}

		/// <summary>
		/// A finished edit either commits the parsed date or reverts the text.
		/// </summary>
		void m_TextBox_TextChangeFinished(object sender, EventArgs e)
		{
			UpdateValueFromTextbox();			
		}		

		/// <summary>
		/// Reads m_Style, so SetStyle must have supplied a style before this runs.
		/// </summary>
		private void SetTextBoxStyle()
		{
			m_TextBox.SuspendLayout();
			m_TextBox.Font = new Font(FontFamily.GenericSansSerif, 7);
			m_TextBox.Font = m_Style.Font;
			m_TextBox.ForeColor = m_Style.ForeColor;
			m_TextBox.ResumeLayout();
		}
        
		#endregion
		        
		#region Events
        
		/// <summary>
		/// Occurs when the Value property changes.
		/// </summary>
		public event EventHandler ValueChanged;		

		/// <summary>
		/// Called only from the Value setter, and only when the date actually differs.
		/// </summary>
		private void OnDateChange()
		{
			if (ValueChanged != null)
			{
				ValueChanged(this, new EventArgs());
			}
		}
        
		#endregion
        
		#region Event Handling
        
		/// <summary>
		/// Keeps the button flush right and the text box filling the rest at every size.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			RecalcLayout();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick (e);
		}
        
		#endregion

		#region Calendar and dropdown stuff

		/// <summary>
		/// Marks Value as selected and shown, then widens the calendar to at least the picker
		/// width. For example, a 140 px calendar under a 150 px picker becomes 150 px wide.
		/// </summary>
		internal virtual void InitCalendar()
		{
			m_Calendar.ShowMode = CalendarShowMode.DefaultDate;
			m_Calendar.SelectedDates = new DateTime[] { Value };
			m_Calendar.DefaultDate = Value;
			
			Size calSize = m_Calendar.GetSize(m_CalendarDimensions.Width, m_CalendarDimensions.Height);
			if (calSize.Width < Width)
			{
				calSize.Width = Width;
			}
			m_Calendar.Size = calSize;
		}
        
		/// <summary>
		/// Toggles the popup. Before opening, it commits any typed text, so the calendar starts on
		/// the date the user typed.
		/// </summary>
		private void OnDropDownButtonClick(object sender, EventArgs e)
		{
			if (m_DropDownControl.Shown)
			{
				m_DropDownControl.Hide();				
				m_DropDownControl.Visible = false;				
				return;
			}

			UpdateValueFromTextbox();
			
			InitCalendar();
			
			m_DropDownControl.Size = m_Calendar.Size;

			m_Calendar.Left = 0;
			m_Calendar.Top = 0;
			m_Calendar.Parent = m_DropDownControl;
			m_Calendar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

			// Position is in Parent coordinates, just below this control, matching the parent
			// passed to ShowUp.
			Point pos = this.Location;
			pos.Y += Height;

			// Now make sure that the drop down is in the screen bounds, else try to adjust the drop down position
			Point dropDownBounds = PointToScreen(new Point(m_DropDownControl.Width, m_DropDownControl.Height + Height));
			Rectangle scrn = Screen.FromControl(this).WorkingArea;
			if (dropDownBounds.X > scrn.Right)
			{
				pos.X -= (dropDownBounds.X - scrn.Right);
			}
			if (dropDownBounds.Y > scrn.Bottom)
			{
				pos.Y -= (dropDownBounds.Y - scrn.Bottom);
			}
			
			m_DropDownControl.Visible = true;
			m_DropDownControl.ShowUp(Parent, pos, true);
		}
        
		/// <summary>
		/// Repaints the popup so the new selection is visible during the 200 ms pause before it
		/// hides. Setting Value then raises ValueChanged only if the day differs.
		/// </summary>
		internal void OnCalendarDayClick(object sender, CalendarDayEventArgs e)
		{
			m_Calendar.SelectedDates = new DateTime[] { e.Date };
			m_DropDownControl.Refresh();
			Thread.Sleep(200);
			m_DropDownControl.Hide();
			Value = e.Date;
			Invalidate();
		}
        
		private void OnDropDownControl_PopupClose(object sender, EventArgs e)
		{
		}
        
		#endregion

		/// <summary>
		/// Tries m_FormatString first, then every pattern of the current culture. Text in the
		/// culture's short pattern therefore still parses under a different custom format.
		/// DateTime.MinValue signals failure, so text that parses to MinValue is treated as
		/// unparsable.
		/// </summary>
		private DateTime GetTextBoxValue()
		{
			DateTime dtNew;
			string[] fmts = CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns();
			string[] clonedFormats = new string[fmts.Length + 1];
			clonedFormats[0] = m_FormatString;
			fmts.CopyTo(clonedFormats, 1);
			if (DateTime.TryParseExact(m_TextBox.Value, clonedFormats, CultureInfo.CurrentCulture, DateTimeStyles.None, out dtNew))
			{
				return dtNew;
			}
			return DateTime.MinValue;
		}

		/// <summary>
		/// DateTime.MinValue is shown as an empty box, mirroring the failure value of
		/// GetTextBoxValue.
		/// </summary>
		private void SetTextBoxValue(DateTime value)
		{
			if (value == DateTime.MinValue)
			{
				m_TextBox.Value = "";
			}
			else
			{
				m_TextBox.Value = value.ToString(m_FormatString);
			}
			this.Invalidate();
		}                

		/// <summary>
		/// Unparsable text is reverted to the stored date rather than clearing Value.
		/// </summary>
		private void UpdateValueFromTextbox()
		{
			DateTime dt = GetTextBoxValue();
			// In Time format the text carries no date, so the stored date is kept.
			if (dt == DateTime.MinValue || m_Format == DateTimePickerFormat.Time)
			{
				SetTextBoxValue(m_Value);
			}
			else
			{
				Value = dt;
			}
		}        
        
		#region Style Handling
        
		/// <summary>
		/// Overloads Control.SetStyle by parameter type. It moves the InvalidateStyle and
		/// RefreshLayout subscriptions from the old style to the new one, so only the current style
		/// drives repaint and layout.
		/// </summary>
		internal void SetStyle(DatePickerStyleBase style)
		{
			if (m_Style != null)
			{
				m_Style.InvalidateStyle -= m_Style_InvalidateStyle;
				m_Style.RefreshLayout -= m_Style_RefreshLayout;
			}

			m_Style = style;
			
			if (m_Style != null)
			{
				m_Style.InvalidateStyle += m_Style_InvalidateStyle;
				m_Style.RefreshLayout += m_Style_RefreshLayout;
			}

			SetTextBoxStyle();		
			
			RecalcLayout();
		}

		private void m_Style_RefreshLayout(object sender, EventArgs e)
		{
			RecalcLayout();
		}

		/// <summary>
		/// A style change can alter fonts and colours, so the text box is restyled as well as
		/// repainted.
		/// </summary>
		private void m_Style_InvalidateStyle(object sender, EventArgs e)
		{
			Invalidate();
			SetTextBoxStyle();
		}

		#endregion
        
		/// <summary>
		/// For a 96 by 20 control: the button is 16 by 15 at (77, 2), and the text box is 73 by 16,
		/// ending 4 px before the button.
		/// </summary>
		private void RecalcLayout()
		{			
			m_DropDownButton.Location = new Point(Width - 19, 2);
			m_DropDownButton.Size = new Size(16, Height - 5);

			m_TextBox.Size = new Size(m_DropDownButton.Location.X - 4, Height - 4);
		}
        
		/// <summary>
		/// When RuntimeEngine.EvalEnd is true, only a red frame with both diagonals is drawn, and
		/// the style background is skipped.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			if (RuntimeEngine.EvalEnd)
			{
				e.Graphics.DrawRectangle(Pens.Red, ClientRectangle);
				e.Graphics.DrawLine(Pens.Red, 0, 0, Width, Height);
				e.Graphics.DrawLine(Pens.Red, 0, Height, Width, 0);
				return;
			}

			Rectangle bounds = new Rectangle(0, 0, Width, Height);
			AreaPainter.PaintRectangle(e.Graphics, bounds, m_Style.Shape, m_Style.FillStyle, m_Style.BackColor, m_Style.FadeColor, m_Style.BorderStyle, m_Style.BorderColor);
		}

		#region Properties

		/// <summary>
		/// Gets or sets the currently selected value for this control.
		/// </summary>
		[Category ("Data")]
		public DateTime Value
		{
			get { return m_Value; }
			set
			{									
				// The time is dropped before comparing. Assigning a different time on the same day
				// therefore changes nothing and raises no event.
				DateTime newValue = new DateTime(value.Year, value.Month, value.Day);
				if (newValue != m_Value)
				{					
					m_Value = newValue;
					SetTextBoxValue(newValue);					
					OnDateChange();					
				}
			}
		}

		[Category ("Data")]
		public override string Text
		{
			// Returns null while the current text does not parse, instead of returning the raw
			// text.
			get 
			{
				if (GetTextBoxValue() == DateTime.MinValue)
				{
					return null;
				}
				return m_TextBox.Text; 
			}
			// The new text is tried in the box and restored to the previous text if it does not
			// parse. On success, the Value setter reformats the text with m_FormatString.
			set 
			{
				string prevText = m_TextBox.Text;
				m_TextBox.Text = value;
				DateTime val = GetTextBoxValue();
				if (val == DateTime.MinValue)
				{
					m_TextBox.Text = prevText;
					return;
				}
				Value = val;
			}
		}

		/// <summary>
		/// Gets or sets the format for the value.
		/// </summary>
		[DefaultValue (DateTimePickerFormat.Custom)]		
		[Category ("Appearance")]
		[Description ("Gets or sets the format for the value.")]
		public DateTimePickerFormat Format
		{
			get { return m_Format; }
			set 
			{
				// Long uses a fixed pattern rather than the culture's long pattern. The text is
				// reformatted immediately with the new pattern.
				m_Format = value;
				switch (value)
				{
					case DateTimePickerFormat.Custom:
						m_FormatString = m_CustomFormat;
						break;
					case DateTimePickerFormat.Long:
						m_FormatString = "dd. MMMM yyyy";
						break;
					case DateTimePickerFormat.Short:
						m_FormatString = "d";
						break;
					case DateTimePickerFormat.Time:
						m_FormatString = "T";
						break;
				}				
				SetTextBoxValue(m_Value);
			}
		}		

		/// <summary>
		/// Gets or sets the date format associated with the control.
		/// </summary>
		[DefaultValue ("d")]
		[Category ("Appearance")]		
		[Description ("Gets or sets the date format associated with the control.")]
		public string CustomFormat
		{
			// Applied at once only while Format is Custom; otherwise it is just stored until
			// Format switches back to Custom.
			get { return m_CustomFormat; }
			set 
			{
				if (m_Format == DateTimePickerFormat.Custom)
				{
					m_FormatString = value;
					SetTextBoxValue(m_Value);
				}
				m_CustomFormat = value;
			}
		}
        
		/// <summary>
		/// Gets or sets how the text is aligned.
		/// </summary>
		[Category ("Appearance")]
		[DefaultValue (HorizontalAlignment.Left)]
		[Description ("Gets or sets how the text is aligned.")]
		public HorizontalAlignment TextAlign
		{
			get { return m_TextBox.TextAlign; }
			set 
			{
				m_TextBox.TextAlign = value;
				SetTextBoxStyle();
			}
		}

		/// <summary>
		/// Gets or sets the minimum date that can be shown on the calendar.
		/// </summary>
		[Category ("Appearance")]
		public DateTime MinDate
		{
			// Forwarded straight to m_Calendar, so it needs a calendar. It limits the calendar
			// only; Value and typed text are not checked against it.
			get { return m_Calendar.MinDate; }
			set { m_Calendar.MinDate = value; }
		}

		/// <summary>
		/// Gets or sets the maximum date that can be shown on the calendar.
		/// </summary>
		[Category ("Appearance")]
		public DateTime MaxDate
		{
			// Like MinDate, it applies to the calendar only and not to Value.
			get { return m_Calendar.MaxDate; }
			set { m_Calendar.MaxDate = value; }
		}		

		/// <summary>
		/// Gets or sets the text displayed in the calendar footer.
		/// </summary>
		[Category ("Appearance")]		
		[Description ("Gets or sets the text displayed in the calendar footer.")]
		public string CalendarFooterText
		{
			get { return m_Calendar.FooterText; }			
			set { m_Calendar.FooterText = value; }			
		}

		/// <summary>
		/// Gets or sets the text displayed in the month header.
		/// </summary>
		[Category ("Appearance")]		
		[Description ("Gets or sets the text displayed in the month header.")]
		public string CalendarMonthText
		{
			get { return m_Calendar.MonthText; }
			set { m_Calendar.MonthText = value; }			
		}
        
		/// <summary>
		/// Gets or sets if the calendar footer is shown.
		/// </summary>
		[Category ("Appearance")]
		[DefaultValue (true)]		
		[Description ("Gets or sets whether the calendar footer is shown.")]
		public bool ShowCalendarFooter
		{
			// Forwarded to m_Calendar like the other calendar properties, so it needs a calendar.
			get { return m_Calendar.ShowFooter; }
			set { m_Calendar.ShowFooter = value; }
		}

		/// <summary>
		/// Gets or sets the first day of week.
		/// </summary>
		[Category ("Behavior")]		
		[Description ("Gets or sets the first day of week.")]
		public DayOfWeek FirstDayOfWeek
		{
			// Affects only the calendar layout; parsing and formatting of the text ignore it.
			get { return m_Calendar.FirstDayOfWeek; }
			set { m_Calendar.FirstDayOfWeek = value; }
		}		

		#region Hidden Base Properties
		/// <summary>
		/// These base appearance properties are hidden from the designer and editors, because
		/// painting and the text box take their colours and fonts from m_Style instead.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden), Browsable (false)]
		public override Color BackColor
		{
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}
        
		[EditorBrowsable (EditorBrowsableState.Never), Browsable (false), DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		public override Image BackgroundImage
		{
			get { return base.BackgroundImage; }
			set { base.BackgroundImage = value; }
		}

		[EditorBrowsable (EditorBrowsableState.Never), Browsable (false), DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		public override ImageLayout BackgroundImageLayout
		{
			get { return base.BackgroundImageLayout; }
			set { base.BackgroundImageLayout = value; }
		}		

		[EditorBrowsable (EditorBrowsableState.Never), Browsable (false), DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		public override Font Font
		{
			get { return base.Font; }
			set { base.Font = value; }
		}

		[EditorBrowsable (EditorBrowsableState.Never), Browsable (false), DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		public override Color ForeColor
		{
			get { return base.ForeColor; }
			set { base.ForeColor = value; }
		}

		[EditorBrowsable (EditorBrowsableState.Never), Browsable (false), DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		public override RightToLeft RightToLeft
		{
			get { return base.RightToLeft; }
			set { base.RightToLeft = value; }
		}
		#endregion

		#endregion
	}
}
