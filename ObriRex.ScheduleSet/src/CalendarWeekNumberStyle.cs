/*
 * Holds the look of a calendar's week number area: it adds a font and a line color to the label
 * style template and seeds the template's default colors, border and fill. ApplyStyle copies
 * another instance's values, and the converter below lets designer code serialization recreate an
 * instance through its parameterless constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using ObriRex.ScheduleSet;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// Represents a style of week number area
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(CalendarWeekNumberStyleConverter))]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class CalendarWeekNumberStyle : CalendarLabelStyleTemplate
	{
		/// <summary>
		/// Used until ApplyStyle or the Font setter replaces it; ApplyStyle builds a new Font from
		/// the source rather than keeping the source's object.
		/// </summary>
		Font m_Font = new Font("Microsoft Sans Serif", 8.25f);
		/// <summary>
		/// Transparent is the default line color, and ShouldSerializeLineColor and ResetLineColor
		/// below both test against it.
		/// </summary>
		Color m_LineColor = Color.Transparent;

		/// <summary>
		/// Initializes a new instance of the CalendarWeekNumberStyle class.
		/// </summary>
		public CalendarWeekNumberStyle()
		{
			m_DefaultBackColor = System.Drawing.Color.AliceBlue;
			m_DefaultBorderColor = System.Drawing.Color.SteelBlue;
			m_DefaultBorder = ObriRex.ScheduleSet.BorderStyle.None;
			m_DefaultFadeColor = System.Drawing.Color.LightSteelBlue;
			m_DefaultFillStyle = ObriRex.ScheduleSet.FillStyle.VerticalFading;
			m_DefaultForeColor = System.Drawing.Color.Black;
			SetDefaults();
		}

		/// <summary>
		/// Applies the style from another style
		/// </summary>
		/// <param name="style">Source style</param>
		public void ApplyStyle(CalendarWeekNumberStyle style)
		{
			// Family, size and style are copied. The source Font object is not shared.
			m_Font = new Font(style.Font, style.Font.Style);
			m_LineColor = style.LineColor;

			base.ApplyStyle(style);
		}

		/// <summary>
		/// Gets or sets the font of the control.
		/// </summary>
		[Description("Gets or sets the font of the control.")]
		public Font Font
		{
			get
			{
				return m_Font;
			}
			set
			{
				m_Font = value;
				// A font change calls Refresh, whereas a LineColor change only calls Invalidate.
				Refresh();
			}
		}

		[Description("Line color")]
		[Editor(typeof(ObriRex.ScheduleSet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color LineColor
		{
			get
			{
				return m_LineColor;
			}
			set
			{
				m_LineColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The designer writes LineColor only when it differs from Transparent; ResetLineColor goes
		/// through the setter, so the area is invalidated as well.
		/// </summary>
		private bool ShouldSerializeLineColor()
		{
			return m_LineColor != Color.Transparent;
		}

		private void ResetLineColor()
		{
			LineColor = Color.Transparent;
		}
	}

	[Serializable()]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal sealed class CalendarWeekNumberStyleConverter : ExpandableObjectConverter 
	{
		/// <summary>
		/// Reporting InstanceDescriptor support is what allows designer code serialization to
		/// rebuild this style.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true;
		
			return base.CanConvertTo(context, destinationType);
		}
	
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) 
		{
			// The type is matched by its full name string. The descriptor calls the parameterless
			// constructor with no arguments, and isComplete false leaves the remaining property
			// values to be serialized separately.
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) && value.GetType().FullName == "ObriRex.ScheduleSet.Calendars.CalendarWeekNumberStyle") 
			{
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(typeof (CalendarWeekNumberStyle).GetConstructor(Type.EmptyTypes), null, false);
			}
		
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
