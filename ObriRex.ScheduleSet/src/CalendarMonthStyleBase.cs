using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using ObriRex.ScheduleSet;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// Format semi-behaviour and appearance information for CalendarBase month containter
	/// </summary>
	[Serializable(), ToolboxItem(false), DesignTimeVisible(false)]	
	public class CalendarMonthStyleBase : CalendarBackgroundStyleTemplate
	{
		#region Privates
		private CalendarMonthHeaderStyle m_HeaderStyle;
		private Shape m_Shape;
		private Image m_BackgroundImage;
		#endregion
		#region Constructors
		internal CalendarMonthStyleBase () : base()
		{
			m_DefaultBackColor = Color.Transparent;
			m_DefaultBorderColor = Color.RoyalBlue;
			m_DefaultBorder = BorderStyle.None;
			m_DefaultFadeColor = Color.RoyalBlue;
			m_DefaultFillStyle = FillStyle.Flat;

			base.SetDefaults();
			
			// Assigned through the property so the header's InvalidateStyle and RefreshLayout
			// events are hooked to this style.
			HeaderStyle = new CalendarMonthHeaderStyle();
		}
		#endregion
		#region Public functions
		/// <summary>
		/// Apply the style of another month to this one
		/// </summary>
		/// <param name="style">Month style to copy from other month overriding this styles settings</param>
		public void ApplyStyle (CalendarMonthStyleBase style)
		{
			base.ApplyStyle (style);

			// Takes the base settings, Shape and a copy of the header. BackgroundImage keeps its
			// value, and later edits to style's header do not reach this one.
			m_Shape = style.Shape;

			CalendarMonthHeaderStyle hs = new CalendarMonthHeaderStyle();
			hs.ApplyStyle (style.HeaderStyle);
			HeaderStyle = hs;
		}
		#endregion
		#region Properties

		/// <summary>
		/// Gets or sets the style of the month month header. 
		/// </summary>
		[Description("Gets or sets the style of the month month header.")]
		public CalendarMonthHeaderStyle HeaderStyle
		{
			get
			{
				return m_HeaderStyle;
			}
			set
			{
				// Unhook the old header first so a replaced header no longer invalidates or relays
				// out this style. Null is accepted and leaves no header subscribed.
				if (m_HeaderStyle != null)
				{
					m_HeaderStyle.InvalidateStyle   -= new EventHandler (Invalidate);
					m_HeaderStyle.RefreshLayout     -= new EventHandler (Refresh);
				}

				m_HeaderStyle = value;

				if (m_HeaderStyle != null)
				{
					m_HeaderStyle.InvalidateStyle  += new EventHandler (Invalidate);
					m_HeaderStyle.RefreshLayout     += new EventHandler (Refresh);
				}

				// Refresh runs on every assignment, even when the same header is set again.
				this.Refresh();
			}
		}

		[Description("Shape for the calendar day, weekday name and week number"), DefaultValue(ObriRex.ScheduleSet.Shape.Classic)]
		public Shape Shape
		{
			get{return m_Shape;}
			set
			{
				m_Shape = value;
				this.Refresh ();
			}
		}

		public Image BackgroundImage
		{
			get{return m_BackgroundImage;}
			set
			{
				m_BackgroundImage = value;
				Invalidate ();
			}
		}
		#endregion

	}

	/// <summary>
	/// Summary description for CalendarMonthStyle.
	/// </summary>
	[
	DesignTimeVisible(false),
	Serializable(),
	TypeConverter(typeof(CalendarMonthStyleConverter)),
	ToolboxItem(false)
	]	
	public class CalendarMonthStyle
		: ObriRex.ScheduleSet.Calendars.CalendarMonthStyleBase
	{
		public CalendarMonthStyle ()
		{
		}
		/// <summary>
		/// Apply the style of another month to this one
		/// </summary>
		/// <param name="style">Month style to copy from other month overriding this styles settings</param>
		public void ApplyStyle (CalendarMonthStyle style)
		{
			base.ApplyStyle (style);
		}
	}
	/// <summary>
	/// Summary description for CalendarMonthStyleConverter.
	/// </summary>
	[
	DesignTimeVisible(false),
	Serializable(),
	ToolboxItem(false)
	]
	sealed internal class CalendarMonthStyleConverter : System.ComponentModel.ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)  
		{
			// Offering InstanceDescriptor lets the forms designer generate code that recreates
			// this style.
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) 
				return true;
			
			return base.CanConvertTo(context, destinationType );
		}

		public override object ConvertTo(
			ITypeDescriptorContext context, 
			CultureInfo culture,
			object value, 
			Type destinationType
			) 
		{
			// The type is matched by exact full name, so subclasses of CalendarMonthStyle go to
			// the base converter.
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) &&
				(value.GetType().FullName == "ObriRex.ScheduleSet.Calendars.CalendarMonthStyle"))
			{
				ConstructorInfo ci = typeof(CalendarMonthStyle).GetConstructor(new Type[]{});
				// The generated code calls the public parameterless constructor. isComplete is
				// false, so the serializer also writes the individual properties.
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, null, false);
			}
			else
			{
				return base.ConvertTo(context, culture, value, destinationType);
			}
		}
	}
}
