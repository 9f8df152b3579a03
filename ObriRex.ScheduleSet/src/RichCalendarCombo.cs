using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;

using ObriRex.ScheduleSet.Common;
using LicenseKit;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// Combination of TextBox and RichCalendar
	/// </summary>
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	[DefaultProperty("Style")]
	[DefaultEvent("ValueChanged")]
	[ToolboxBitmap(typeof(RichCalendar), "Toolbox_ScheduleSet256.bmp")]
	[Designer(typeof(ObriRex.ScheduleSet.Calendars.Design.RichCalendarComboDesigner))]
	[Serializable]
	public sealed class RichCalendarCombo : DatePickerBase
	{
		#region Constructors
		/// <summary>
		/// Builds the drop-down calendar and its defaults. The wrapped properties below read and
		/// write this calendar, so they work from construction on.
		/// </summary>
		public RichCalendarCombo()
		{
			m_Calendar = new RichCalendar();
			// The calendar has no parent form to inherit a BindingContext from, so it gets its
			// own. Without it, the calendar's DataSource and DataMember would have no context to
			// bind in.
			m_Calendar.BindingContext = new BindingContext();
			((RichCalendar)m_Calendar).InitDefaultDateItemStyles();
	
			// The handler is attached once, here, for the life of the combo.
			m_Calendar.DayClick += new CalendarDayEventHandler(OnCalendarDayClick);

			// The default 2 by 1 gives two months in the drop-down.
			m_CalendarDimensions = new Size(2, 1);

			// Assigned last, after the calendar exists. The Style getter and InitCalendar read
			// m_Style, and they need it set.
			Style = new RichCalendarComboStyle();
		}
		#endregion //Constructors

		#region Methods inherited from DatePickerBase
		/// <summary>
		/// The calendar's style is copied from Style.CalendarStyle before base.InitCalendar runs.
		/// This way the base initialisation works on a calendar that already carries the current
		/// style.
		/// </summary>
		internal override void InitCalendar()
		{
			((RichCalendar)m_Calendar).Style = this.Style.CalendarStyle;
			base.InitCalendar ();
		}
		#endregion //Methods inherited from DatePickerBase

		#region Public properties
		[Category("Appearance")]
		public new RichCalendarComboStyle Style
		{
			// The cast assumes m_Style holds a RichCalendarComboStyle, as the constructor stores.
			// Any other type throws InvalidCastException.
			get{return (RichCalendarComboStyle)m_Style;}
			set {SetStyle(value);}
		}

		[Category("Appearance")]
		[Description("The number of calendar months shown when drop-down button is clicked")]
		public Size CalendarDimensions 
		{
			// Stored as given, with no range check, and not pushed to the calendar here.
			get {return m_CalendarDimensions;}
			set {m_CalendarDimensions = value;}
		}


		#endregion //Public properties

		#region Properties mostly wrapped from MonthCalendar

		#region Gaps
		/// <summary>
		/// Gets or sets the inter-figure spacing.
		/// </summary>
		/// <values>
		/// The inter-figure spacing, in pixels. 
		///  The default value is 1.
		/// </values>
		[Category("Appearance")]
		[DefaultValue(1)]
		[Description("Calendar gap size")]
		public int CalendarMonthGap 
		{
			// Like the other wrapped properties, this one has no field of its own. The value lives
			// only in the calendar.
			get {return ((RichCalendar)m_Calendar).CalendarGap;}
         set {((RichCalendar)m_Calendar).CalendarGap = value;}
		}
		#endregion //Gaps

		#region Show week numbers/days
		[DefaultValue(true)]
		[Category("Appearance")]
		[Description("Gets or sets whether the week numbers are shown.")]
		public bool ShowCalendarWeekNumbers
		{
			get {return ((RichCalendar)m_Calendar).ShowWeekNumbers;}
			set {((RichCalendar)m_Calendar).ShowWeekNumbers = value;}
		}

		[DefaultValue(true)]
		[Category("Appearance")]
		[Description("Gets or sets whether the abbreviations of week days are shown.")]
		public bool ShowCalendarWeekDays
		{
			get {return ((RichCalendar)m_Calendar).ShowWeekDays;}
			set {((RichCalendar)m_Calendar).ShowWeekDays = value;}
		}
		#endregion //Show week numbers/days

		#region DateItems
		/// <summary>
		/// Gets or sets the date item gap.
		/// </summary>
		/// <values>
		/// The date item gap. 
		///  The default is 1.
		/// </values>
		[Category("Appearance")]
		[Description("The space between days.")]
		[DefaultValue(1)]
		internal int CalendarDayGap 
		{
			get {return ((RichCalendar)m_Calendar).DayGap;}
         set {((RichCalendar)m_Calendar).DayGap = value;}
		}

		/// <summary>
		/// Gets the date items that are displayed with a special style.
		/// </summary>
		/// <value>
		/// A <see cref="CalendarDateItemCollection"/> that represents the dates 
		/// that are displayed with a special style.
		/// </value>
		[Category("Appearance")]
		[Description("Collection of days with the special style.")]
		[Editor(typeof(CalendarDateItemCollectionEditor),typeof(UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarDateItemCollection CalendarDateItems
		{
			// Returns the calendar's own collection, not a copy. Designer edits land in the
			// calendar directly. Content serialization writes out the items, so no setter is
			// needed.
			get {return ((RichCalendar)m_Calendar).DateItems;}
		}

		/// <summary>
		/// Gets CalendarDateItemStyles.
		/// </summary>
		/// <value>
		/// A <see cref="CalendarDateItemStyleCollection"/> that represents the styles of the CalendarDateItems.
		/// </value>
		[Category("Appearance")]
		[Description("Collection of DateItem styles.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarDateItemStyleCollection CalendarDateItemStyles
		{
			// Returns the calendar's collection itself; it is serialized by content like the date
			// items.
			get {return ((RichCalendar)m_Calendar).DateItemStyles;}
		}

		/// <summary>
		/// Gets the dates that should be marked as holidays.
		/// </summary>
		/// <value>
		/// The dates that should be marked as holidays.
		/// </value>
		[Category("Behavior")]
		[Description("Collection of holiday dates.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarDateItemCollection CalendarHolidayDates
		{
			// Holidays use the same collection type as the styled date items.
			get {return ((RichCalendar)m_Calendar).HolidayDates;}
		}


		#endregion //DateItems

		#region Month ranges
		/// <summary>
		/// Gets the month ranges that are displayed with a special style.
		/// </summary>
		/// <value>
		/// A <see cref="CalendarMonthRangeCollection"/> that represents the month ranges 
		/// that are displayed with a special style.
		/// </value>
		[Category("Appearance")]
		[Description("Collection of month ranges with the special style.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarMonthRangeCollection CalendarMonthRanges
		{
			// Returns the calendar's collection itself, so changes apply to the calendar at once.
			get {return ((RichCalendar)m_Calendar).MonthRanges;}
		}

		/// <summary>
		/// Gets CalendarMonthRangeStyles.
		/// </summary>
		/// <value>
		/// A <see cref="CalendarMonthRangeStyleCollection"/> that represents the styles of the CalendarMonthRanges.
		/// </value>
		[Category("Appearance")]
		[Description("Collection of MonthRange styles.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarMonthRangeStyleCollection CalendarMonthRangeStyles
		{
			get {return ((RichCalendar)m_Calendar).MonthRangeStyles;}
		}
		#endregion //Month ranges

		#region Data-bound
		/// <summary>
		/// Gets or sets a string that specifies the property of the data source from which to get the date.
		/// </summary>
		///  <value>
		/// A <see cref="String"/> that represents the name of the property or column 
		/// to bind database date to.
		/// </value>
		/// <seealso cref="System.Windows.Forms.ComboBox.DisplayMember"/>
		[Category("Data")]
		[Description("Gets or sets a string that specifies the property of the data source from which to get the date.")]
		[DefaultValue("")]
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor))]
		public string DisplayMemberDate 
		{
			// The binding member names all go straight to the calendar, which does the data
			// binding.
			get {return ((RichCalendar)m_Calendar).DisplayMemberDate;}
			set {((RichCalendar)m_Calendar).DisplayMemberDate = value;}
		}

		/// <summary>
		/// Gets or sets a string that specifies the property of the data source whose contents you want to display as text.
		/// </summary>
		///  <value>
		/// A <see cref="String"/> that represents the name of the property or column 
		/// to draw the text from.
		/// </value>
		/// <seealso cref="System.Windows.Forms.ComboBox.DisplayMember"/>
		[Category("Data")]
		[Description("Gets or sets a string that specifies the property of the data source whose contents you want to display as text.")]
		[DefaultValue("")]
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor))]
		public string DisplayMemberText 
		{
			get {return ((RichCalendar)m_Calendar).DisplayMemberText;}
			set {((RichCalendar)m_Calendar).DisplayMemberText = value;}
		}

		/// <summary>
		/// Gets or sets a string that specifies the property of the data source whose contents you want to display as description.
		/// </summary>
		///  <value>
		/// A <see cref="String"/> that represents the name of the property or column. 
		/// to draw the description from.
		/// </value>
		/// <seealso cref="System.Windows.Forms.ComboBox.DisplayMember"/>
		[Category("Data")]
		[Description("Gets or sets a string that specifies the property of the data source whose contents you want to display as description.")]
		[DefaultValue("")]
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor))]
		public string DisplayMemberDescription 
		{
			get {return ((RichCalendar)m_Calendar).DisplayMemberDescription;}
			set {((RichCalendar)m_Calendar).DisplayMemberDescription = value;}
		}

		/// <summary>
		/// Gets or sets a string that specifies the property of the data source from which to draw the style.
		/// </summary>
		///  <value>
		/// A <see cref="String"/> that represents the name of the property or column 
		/// to draw the style from.
		/// </value>
		/// <seealso cref="System.Windows.Forms.ComboBox.DisplayMember"/>
		[Category("Data")]
		[Description("Gets or sets a string that specifies the property of the data source from which to draw the style.")]
		[DefaultValue("")]
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor))]
		public string DisplayMemberStyle 
		{
			get {return ((RichCalendar)m_Calendar).DisplayMemberStyle;}
			set {((RichCalendar)m_Calendar).DisplayMemberStyle = value;}
		}

		/// <summary>
		/// Gets or sets the data source of the specified CalendarDataMember.
		/// </summary>
		/// <value>
		/// An object that represents the data source, typically a DataView, DataTable, or DataSet.  
		/// By default, CalendarDataSource is a null reference (Nothing in Visual Basic).
		/// </value>
		/// <seealso cref="System.Windows.Forms.ComboBox.DisplayMember"/>
		[Category("Data")]
		[DefaultValue(null)]
		[Description("DataSource associated with the calendar control.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design")]
		public new object CalendarDataSource 
		{
			// 'new' hides the base member of this name. The value is handed only to the calendar,
			// and the calendar binds through the BindingContext set in the constructor.
			get {return ((RichCalendar)m_Calendar).DataSource;}
			set {((RichCalendar)m_Calendar).DataSource = value;}
		}

		/// <summary>
		/// Gets or sets the data member.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> that specifies the list or table within the <see cref="CalendarDataSource"/> to bind to. 
		/// The default is an empty string ("").
		/// </value>
		/// <seealso cref="System.Windows.Forms.ComboBox.DisplayMember"/>
		[Category("Data")]
		[DefaultValue("")]
		[Description("Gets or sets the data member.")]
		[Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
		public new string CalendarDataMember 
		{
			// Also hides the base member. It names the list within CalendarDataSource, and the
			// empty string is the default.
			get {return ((RichCalendar)m_Calendar).DataMember;}
         set {((RichCalendar)m_Calendar).DataMember = value;}
		}
		#endregion //Data-bound


		#endregion //Properties mostly wrapped from MonthCalendar
	}
}
