/*
 * Defines the calendar header style and two variants, the month header and the footer, which
 * differ only in what their constructors set. Each subclass constructor runs after the
 * CalendarHeaderStyle constructor, so it overwrites the header's m_Default values and calls
 * SetDefaults again. Every property setter stores its value and then calls Refresh. ApplyStyle
 * instead writes the fields directly and then hands the rest to the base class. The converter lets
 * the designer write any of these styles as a parameterless constructor call.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Globalization;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// The style of a calendar header: fill, border, text font and alignment, and an image beside
	/// the text.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(CalendarHeaderStyleConverter))]
	public class CalendarHeaderStyle : CalendarLabelStyleTemplate
	{
		/// <summary>
		/// Bold by default; CalendarFooterStyle replaces it with the regular weight of the same
		/// family and size.
		/// </summary>
		private Font m_Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
		private StringAlignment m_TextAlign = StringAlignment.Center;
		private Image m_Image;
		private CalendarHeaderImageAlignment m_ImageAlign = CalendarHeaderImageAlignment.Left;

		public CalendarHeaderStyle()
		{
			// These defaults are assigned before SetDefaults is called, so that call sees the
			// header's values rather than the template's own.
			m_DefaultBackColor = Color.LightSkyBlue;
			m_DefaultBorderColor = Color.SteelBlue;
			m_DefaultBorder = BorderStyle.Solid;
			m_DefaultFadeColor = Color.SteelBlue;
			m_DefaultFillStyle = FillStyle.VerticalFading;
			m_DefaultForeColor = Color.White;
			SetDefaults();
		}

		/// <summary>
		/// Copies another header style; the font is copied as a new Font.
		/// </summary>
		public void ApplyStyle(CalendarHeaderStyle style)
		{
			// A new Font keeps the two styles from sharing one Font object, while the Image is
			// shared by reference. The source style and its Font must not be null, or this line
			// throws.
			m_Font = new Font(style.Font, style.Font.Style);
			m_TextAlign = style.TextAlign;
			m_Image = style.Image;
			m_ImageAlign = style.ImageAlign;
			base.ApplyStyle(style);
		}

		[Description("Gets or sets the font of the header text.")]
		public Font Font
		{
			get { return m_Font; }
			set
			{
				m_Font = value;
				Refresh();
			}
		}

		[Description("Gets or sets the alignment of the header text."), DefaultValue(StringAlignment.Center)]
		public StringAlignment TextAlign
		{
			get { return m_TextAlign; }
			set
			{
				m_TextAlign = value;
				Refresh();
			}
		}

		[Description("Gets or sets the image shown in the header."), DefaultValue(null)]
		public Image Image
		{
			get { return m_Image; }
			set
			{
				m_Image = value;
				Refresh();
			}
		}

		[Description("Gets or sets the side of the header the image is shown on."), DefaultValue(CalendarHeaderImageAlignment.Left)]
		public CalendarHeaderImageAlignment ImageAlign
		{
			get { return m_ImageAlign; }
			set
			{
				m_ImageAlign = value;
				Refresh();
			}
		}
	}

	/// <summary>
	/// The header of each month.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(CalendarHeaderStyleConverter))]
	public class CalendarMonthHeaderStyle : CalendarHeaderStyle
	{
		public CalendarMonthHeaderStyle()
		{
			m_DefaultBackColor = Color.AliceBlue;
			m_DefaultBorderColor = Color.SteelBlue;
			m_DefaultBorder = BorderStyle.None;
			m_DefaultFadeColor = Color.LightSteelBlue;
			m_DefaultFillStyle = FillStyle.VerticalFading;
			m_DefaultForeColor = Color.Black;
			SetDefaults();
		}
	}

	/// <summary>
	/// The footer with the today text.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(CalendarHeaderStyleConverter))]
	public class CalendarFooterStyle : CalendarHeaderStyle
	{
		public CalendarFooterStyle()
		{
			// This goes through the property, so Refresh runs. Family and size match the header's,
			// and with no style given the font is regular rather than bold.
			Font = new Font("Microsoft Sans Serif", 8.25f);
		}
	}

	/// <summary>
	/// Lets the designer write a header style as a constructor call followed by its changed
	/// properties.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	internal sealed class CalendarHeaderStyleConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// Each header style class has a public parameterless constructor. Passing isComplete
			// false leaves the designer to write the changed properties after that constructor
			// call.
			if (destinationType == typeof(InstanceDescriptor) && value != null)
				return new InstanceDescriptor(value.GetType().GetConstructor(Type.EmptyTypes), null, false);
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
