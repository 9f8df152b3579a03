/*
 * Defines the style objects for the date, time and date-time pickers and for the clock, mostly
 * built on CalendarLabelStyleTemplate. Each such constructor fills the template's default fields
 * and then calls SetDefaults. Setters call the template's Invalidate or Refresh, while the clock's
 * images and hand shape raise ImageChange instead. DateTimePickerStyle has no base of its own and
 * re-raises the InvalidateStyle and RefreshLayout events of its date and time parts as its own.
 * PickerStyleConverter lets the designer write any of these styles as a parameterless constructor
 * call followed by the properties set on it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Globalization;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// The style of a date picker's box: fill, border, shape and the font and color of the text.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	public abstract class DatePickerStyleBase : CalendarLabelStyleTemplate
	{
		/// <summary>
		/// Each style instance creates its own Font object.
		/// </summary>
		private Font m_Font = new Font("Microsoft Sans Serif", 8.25f);
		private Shape m_Shape = Shape.Classic;

		/// <summary>
		/// Because the constructor is internal, only classes in this assembly can derive from this
		/// base.
		/// </summary>
		internal DatePickerStyleBase()
		{
			m_DefaultBackColor = Color.White;
			m_DefaultBorderColor = Color.Gray;
			m_DefaultBorder = BorderStyle.Solid;
			m_DefaultFadeColor = Color.LemonChiffon;
			m_DefaultFillStyle = FillStyle.Flat;
			m_DefaultForeColor = Color.Black;
			SetDefaults();
		}

		[Description("Gets or sets the font of the control.")]
		public Font Font
		{
			get { return m_Font; }
			// A font change goes through Refresh, while a shape change goes through Invalidate.
			set { m_Font = value; Refresh(); }
		}

		[Description("Shape for the control"), DefaultValue(Shape.Classic)]
		public Shape Shape
		{
			get { return m_Shape; }
			set { m_Shape = value; Invalidate(); }
		}
	}

	/// <summary>
	/// The style of a DatePicker and of its drop-down LightCalendar.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(PickerStyleConverter))]
	public class DatePickerStyle : DatePickerStyleBase
	{
		/// <summary>
		/// Each date style owns a new CalendarStyle. The setter notifies nothing and accepts null.
		/// </summary>
		private CalendarStyle m_CalendarStyle = new CalendarStyle();

		public DatePickerStyle()
		{
		}

		[Description("Gets or sets the style of the drop-down calendar.")]
		public CalendarStyle CalendarStyle
		{
			get { return m_CalendarStyle; }
			set { m_CalendarStyle = value; }
		}
	}

	/// <summary>
	/// The style of a RichCalendarCombo and of its drop-down RichCalendar.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(PickerStyleConverter))]
	public class RichCalendarComboStyle : DatePickerStyleBase
	{
		/// <summary>
		/// Each combo style owns a new RichCalendarStyle. As with DatePickerStyle, the setter
		/// notifies nothing.
		/// </summary>
		private RichCalendarStyle m_CalendarStyle = new RichCalendarStyle();

		public RichCalendarComboStyle()
		{
		}

		[Description("Gets or sets the style of the drop-down calendar.")]
		public RichCalendarStyle CalendarStyle
		{
			get { return m_CalendarStyle; }
			set { m_CalendarStyle = value; }
		}
	}

	/// <summary>
	/// The style of a TimePicker's box and of its drop-down clock.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(PickerStyleConverter))]
	public class TimePickerStyle : CalendarLabelStyleTemplate
	{
		/// <summary>
		/// This class repeats DatePickerStyleBase's font and shape members instead of deriving from
		/// it, and adds a clock style.
		/// </summary>
		private Font m_Font = new Font("Microsoft Sans Serif", 8.25f);
		private Shape m_Shape = Shape.Classic;
		private ClockStyle m_ClockStyle = new ClockStyle();

		public TimePickerStyle()
		{
			m_DefaultBackColor = Color.White;
			m_DefaultBorderColor = Color.Gray;
			m_DefaultBorder = BorderStyle.Solid;
			m_DefaultFadeColor = Color.LemonChiffon;
			m_DefaultFillStyle = FillStyle.Flat;
			m_DefaultForeColor = Color.Black;
			SetDefaults();
		}

		[Description("Gets or sets the font of the control.")]
		public Font Font
		{
			get { return m_Font; }
			set { m_Font = value; Refresh(); }
		}

		[Description("Shape for the control"), DefaultValue(Shape.Classic)]
		public Shape Shape
		{
			get { return m_Shape; }
			set { m_Shape = value; Invalidate(); }
		}

		[Description("Gets or sets the style of the TimePicker clock.")]
		public ClockStyle ClockStyle
		{
			get { return m_ClockStyle; }
			set { m_ClockStyle = value; }
		}
	}

	/// <summary>
	/// The style of a DateTimePicker: the style of its date part and of its time part.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(PickerStyleConverter))]
	public class DateTimePickerStyle
	{
		private DatePickerStyle m_DateStyle;
		private TimePickerStyle m_TimeStyle;

		/// <summary>
		/// Raised whenever either part raises the event of the same name. The sender is this
		/// object, not the part.
		/// </summary>
		internal event EventHandler InvalidateStyle;
		internal event EventHandler RefreshLayout;

		public DateTimePickerStyle()
		{
			// Assigning through the setters is what hooks the new parts' events.
			DateStyle = new DatePickerStyle();
			TimeStyle = new TimePickerStyle();
		}

		public override string ToString()
		{
			// An empty string keeps the property grid from showing the type name beside the
			// expandable entry.
			return string.Empty;
		}

		private void Invalidate(object sender, EventArgs e)
		{
			if (InvalidateStyle != null)
				InvalidateStyle(this, new EventArgs());
		}

		private void Refresh(object sender, EventArgs e)
		{
			if (RefreshLayout != null)
				RefreshLayout(this, new EventArgs());
		}

		[Description("Gets or sets the style of the date part.")]
		public DatePickerStyle DateStyle
		{
			get { return m_DateStyle; }
			set
			{
				// The old part is unhooked before the new one is stored, so a replaced style stops
				// forwarding. Removing works with a new delegate because delegates for the same
				// method and target compare equal. A null value leaves nothing hooked.
				if (m_DateStyle != null)
				{
					m_DateStyle.InvalidateStyle -= new EventHandler(Invalidate);
					m_DateStyle.RefreshLayout -= new EventHandler(Refresh);
				}
				m_DateStyle = value;
				if (m_DateStyle != null)
				{
					m_DateStyle.InvalidateStyle += new EventHandler(Invalidate);
					m_DateStyle.RefreshLayout += new EventHandler(Refresh);
				}
			}
		}

		[Description("Gets or sets the style of the time part.")]
		public TimePickerStyle TimeStyle
		{
			get { return m_TimeStyle; }
			set
			{
				if (m_TimeStyle != null)
				{
					// The same hand-over as DateStyle applies, so only the current time part is
					// forwarded.
					m_TimeStyle.InvalidateStyle -= new EventHandler(Invalidate);
					m_TimeStyle.RefreshLayout -= new EventHandler(Refresh);
				}
				m_TimeStyle = value;
				if (m_TimeStyle != null)
				{
					m_TimeStyle.InvalidateStyle += new EventHandler(Invalidate);
					m_TimeStyle.RefreshLayout += new EventHandler(Refresh);
				}
			}
		}
	}

	/// <summary>
	/// The style of a clock: its background, the color of the marks and hands, the hand shape or
	/// hand image, a dial image and where the digital time is shown.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(PickerStyleConverter))]
	public class ClockStyle : CalendarLabelStyleTemplate
	{
		private Shape m_Shape = Shape.Classic;
		private Font m_Font = new Font("Microsoft Sans Serif", 8.25f);
		private Image m_Image;
		private Image m_HandImage;
		private ClockHandShape m_HandShape = ClockHandShape.Shape1;
		private ClockDigitsPosition m_DigitsPosition = ClockDigitsPosition.Bottom;

		/// <summary>
		/// Raised when the dial image, the hand image or the hand shape changes, so the clock picks
		/// its hand painter again.
		/// </summary>
		internal event EventHandler ImageChange;

		public ClockStyle()
		{
			m_DefaultBackColor = Color.White;
			m_DefaultBorderColor = Color.Gray;
			m_DefaultBorder = BorderStyle.Solid;
			// The clock defaults to a vertical fade toward light steel blue, while the pickers
			// default to a flat fill.
			m_DefaultFadeColor = Color.LightSteelBlue;
			m_DefaultFillStyle = FillStyle.VerticalFading;
			m_DefaultForeColor = Color.Black;
			SetDefaults();
		}

		private void OnImageChange()
		{
			if (ImageChange != null)
				ImageChange(this, new EventArgs());
		}

		[Description("Shape for the clock"), DefaultValue(Shape.Classic)]
		public Shape Shape
		{
			get { return m_Shape; }
			set { m_Shape = value; Invalidate(); }
		}

		[Description("Gets or sets the font of the digital time and the buttons.")]
		public Font Font
		{
			get { return m_Font; }
			set { m_Font = value; Refresh(); }
		}

		[Description("Image drawn as the clock dial."), DefaultValue(null)]
		public Image Image
		{
			get { return m_Image; }
			// Images and the hand shape raise ImageChange rather than calling the template's
			// Invalidate or Refresh.
			set { m_Image = value; OnImageChange(); }
		}

		[Description("Image of a clock hand pointing up; the hands are drawn by turning it."), DefaultValue(null)]
		public Image HandImage
		{
			get { return m_HandImage; }
			set { m_HandImage = value; OnImageChange(); }
		}

		[Description("Shape of the clock hands when no hand image is set."), DefaultValue(ClockHandShape.Shape1)]
		public ClockHandShape HandShape
		{
			get { return m_HandShape; }
			set { m_HandShape = value; OnImageChange(); }
		}

		[Description("Where the digital time is shown."), DefaultValue(ClockDigitsPosition.Bottom)]
		public ClockDigitsPosition DigitsPosition
		{
			get { return m_DigitsPosition; }
			// A digits-position change goes through Refresh, like Font.
			set { m_DigitsPosition = value; Refresh(); }
		}
	}

	/// <summary>
	/// Lets the designer write a picker style as a constructor call followed by its changed
	/// properties.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	internal sealed class PickerStyleConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// Claiming InstanceDescriptor support is what makes the designer's code serializer ask
		/// ConvertTo for one.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor) && value != null)
				return new InstanceDescriptor(value.GetType().GetConstructor(Type.EmptyTypes), null, false);
			// Every other target, including string, is left to ExpandableObjectConverter.
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
