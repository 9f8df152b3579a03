using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using ObriRex.ScheduleSet.Design;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// A day style that can be laid over another: text attributes, marks drawn over the day and
	/// whether the day can be selected. A Transparent color stands for "not set", so it leaves the
	/// color of the style underneath.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(CalendarSpecialDayStyleConverter))]
	public class CalendarSpecialDayStyle : CalendarDayStyle
	{
		private bool m_DateEnabled = true;
		private bool m_Bold;
		private bool m_Italic;
		private bool m_Strikeout;
		private bool m_Underlined;
		private bool m_Cross;
		private Color m_CrossColor = Color.Transparent;
		private bool m_Triangle;
		private Color m_TriangleColor = Color.Transparent;
		private bool m_Circle;
		private Color m_CircleColor = Color.Transparent;
		private bool m_Marked;
		private Color m_MarkColor = Color.Transparent;
		private int m_Transparency;

		public CalendarSpecialDayStyle()
		{
			m_DefaultBackColor = Color.Transparent;
			m_DefaultBorderColor = Color.Transparent;
			m_DefaultBorder = BorderStyle.None;
			m_DefaultFadeColor = Color.Transparent;
			m_DefaultFillStyle = FillStyle.Flat;
			m_DefaultForeColor = Color.Transparent;
			SetDefaults();
		}

		/// <summary>
		/// Copies every attribute of another special style.
		/// </summary>
		public void ApplyStyle(CalendarSpecialDayStyle style)
		{
			CopySpecial(style);
			base.ApplyStyle((CalendarDayStyle)style);
		}

		private void CopySpecial(CalendarSpecialDayStyle style)
		{
			m_DateEnabled = style.DateEnabled;
			m_Bold = style.Bold;
			m_Italic = style.Italic;
			m_Strikeout = style.Strikeout;
			m_Underlined = style.Underlined;
			m_Cross = style.Cross;
			m_CrossColor = style.CrossColor;
			m_Triangle = style.Triangle;
			m_TriangleColor = style.TriangleColor;
			m_Circle = style.Circle;
			m_CircleColor = style.CircleColor;
			m_Marked = style.Marked;
			m_MarkColor = style.MarkColor;
			m_Transparency = style.Transparency;
		}

		/// <summary>
		/// Lays the set parts of style over this one. ForeColor takes the text color and the text
		/// attributes, BackColor the fill and the border, All both of them with the marks and
		/// DateEnabled. Colors left Transparent in style, and attributes it leaves off, keep this
		/// style's values. Transparency (a percentage) makes the taken fill colors see-through. A
		/// null style, or mode None, changes nothing.
		/// </summary>
		public void OverrideStyle(CalendarSpecialDayStyle style, CalendarStyleOverrideMode mode)
		{
			if (style == null || mode == CalendarStyleOverrideMode.None)
				return;

			if (mode == CalendarStyleOverrideMode.ForeColor || mode == CalendarStyleOverrideMode.All)
			{
				if (style.ForeColor != Color.Transparent)
					ForeColor = style.ForeColor;
				m_Bold |= style.Bold;
				m_Italic |= style.Italic;
				m_Strikeout |= style.Strikeout;
				if (style.Underlined)
				{
					m_Underlined = true;
					UnderlineStyle = style.UnderlineStyle;
					UnderlineColor = style.UnderlineColor;
				}
			}

			if (mode == CalendarStyleOverrideMode.BackColor || mode == CalendarStyleOverrideMode.All)
			{
				if (style.BackColor != Color.Transparent)
				{
					int alpha = 255 * (100 - style.Transparency) / 100;
					BackColor = Color.FromArgb(alpha * style.BackColor.A / 255, style.BackColor);
					FadeColor = Color.FromArgb(alpha * style.FadeColor.A / 255, style.FadeColor);
					FillStyle = style.FillStyle;
				}
				if (style.BorderColor != Color.Transparent && style.BorderStyle != BorderStyle.None)
				{
					BorderColor = style.BorderColor;
					BorderStyle = style.BorderStyle;
				}
			}

			if (mode == CalendarStyleOverrideMode.All)
			{
				m_DateEnabled &= style.DateEnabled;
				if (style.Cross)
				{
					m_Cross = true;
					m_CrossColor = style.CrossColor;
				}
				if (style.Triangle)
				{
					m_Triangle = true;
					m_TriangleColor = style.TriangleColor;
				}
				if (style.Circle)
				{
					m_Circle = true;
					m_CircleColor = style.CircleColor;
				}
				if (style.Marked)
				{
					m_Marked = true;
					m_MarkColor = style.MarkColor;
				}
			}
			Invalidate();
		}

		[Description("Whether the day can be selected."), DefaultValue(true)]
		public bool DateEnabled
		{
			get { return m_DateEnabled; }
			set { m_DateEnabled = value; Invalidate(); }
		}

		[Description("Whether the day number is bold."), DefaultValue(false)]
		public bool Bold
		{
			get { return m_Bold; }
			set { m_Bold = value; Invalidate(); }
		}

		[Description("Whether the day number is italic."), DefaultValue(false)]
		public bool Italic
		{
			get { return m_Italic; }
			set { m_Italic = value; Invalidate(); }
		}

		[Description("Whether the day number is struck out."), DefaultValue(false)]
		public bool Strikeout
		{
			get { return m_Strikeout; }
			set { m_Strikeout = value; Invalidate(); }
		}

		[Description("Whether the day number is underlined in the underline style and color."), DefaultValue(false)]
		public bool Underlined
		{
			get { return m_Underlined; }
			set { m_Underlined = value; Invalidate(); }
		}

		[Description("Whether a cross is drawn over the day."), DefaultValue(false)]
		public bool Cross
		{
			get { return m_Cross; }
			set { m_Cross = value; Invalidate(); }
		}

		[Description("Color of the cross."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color CrossColor
		{
			get { return m_CrossColor; }
			set { m_CrossColor = value; Invalidate(); }
		}
		private bool ShouldSerializeCrossColor() { return m_CrossColor != Color.Transparent; }
		private void ResetCrossColor() { CrossColor = Color.Transparent; }

		[Description("Whether a triangle is drawn over the day."), DefaultValue(false)]
		public bool Triangle
		{
			get { return m_Triangle; }
			set { m_Triangle = value; Invalidate(); }
		}

		[Description("Color of the triangle."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color TriangleColor
		{
			get { return m_TriangleColor; }
			set { m_TriangleColor = value; Invalidate(); }
		}
		private bool ShouldSerializeTriangleColor() { return m_TriangleColor != Color.Transparent; }
		private void ResetTriangleColor() { TriangleColor = Color.Transparent; }

		[Description("Whether a circle is drawn over the day."), DefaultValue(false)]
		public bool Circle
		{
			get { return m_Circle; }
			set { m_Circle = value; Invalidate(); }
		}

		[Description("Color of the circle."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color CircleColor
		{
			get { return m_CircleColor; }
			set { m_CircleColor = value; Invalidate(); }
		}
		private bool ShouldSerializeCircleColor() { return m_CircleColor != Color.Transparent; }
		private void ResetCircleColor() { CircleColor = Color.Transparent; }

		[Description("Whether a corner mark is drawn on the day."), DefaultValue(false)]
		public bool Marked
		{
			get { return m_Marked; }
			set { m_Marked = value; Invalidate(); }
		}

		[Description("Color of the corner mark."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color MarkColor
		{
			get { return m_MarkColor; }
			set { m_MarkColor = value; Invalidate(); }
		}
		private bool ShouldSerializeMarkColor() { return m_MarkColor != Color.Transparent; }
		private void ResetMarkColor() { MarkColor = Color.Transparent; }

		[Description("Percentage (0 to 100) by which the fill of this style lets the day show through."), DefaultValue(0)]
		public int Transparency
		{
			get { return m_Transparency; }
			set
			{
				if (value < 0) value = 0;
				if (value > 100) value = 100;
				m_Transparency = value;
				Invalidate();
			}
		}
	}

	/// <summary>
	/// A named day style that date items, holidays and week day columns refer to by StyleName.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(CalendarSpecialDayStyleConverter))]
	public class CalendarDateItemStyle : CalendarSpecialDayStyle
	{
		private string m_StyleName = "Style";
		private bool m_IsApplied = true;

		public CalendarDateItemStyle()
		{
		}

		public CalendarDateItemStyle(string styleName)
		{
			m_StyleName = styleName;
		}

		public override string ToString()
		{
			return m_StyleName;
		}

		[Description("The name date items use to refer to the style.")]
		public string StyleName
		{
			get { return m_StyleName; }
			set { m_StyleName = value; Invalidate(); }
		}

		[Description("Whether the style is used. Date items of a style that is not used keep the plain day look."), DefaultValue(true)]
		public bool IsApplied
		{
			get { return m_IsApplied; }
			set { m_IsApplied = value; Invalidate(); }
		}
	}

	/// <summary>
	/// The style of one date item, used instead of its named style when UseLocalStyle is set.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(CalendarSpecialDayStyleConverter))]
	public class CalendarDateItemLocalStyle : CalendarSpecialDayStyle
	{
		public CalendarDateItemLocalStyle()
		{
		}
	}

	/// <summary>
	/// The style of holiday dates that name no date item style.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(CalendarSpecialDayStyleConverter))]
	public class CalendarHolidayStyle : CalendarSpecialDayStyle
	{
		public CalendarHolidayStyle()
		{
			ForeColor = Color.Black;
			CrossColor = Color.Black;
			MarkColor = Color.Black;
			UnderlineColor = Color.Black;
		}
	}

	/// <summary>
	/// The style of the days of the previous and next month shown in the first and last month.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(CalendarSpecialDayStyleConverter))]
	public class CalendarTrailingDayStyle : CalendarSpecialDayStyle
	{
		public CalendarTrailingDayStyle()
		{
			m_DefaultForeColor = Color.DimGray;
			SetDefaults();
		}
	}

	/// <summary>
	/// Lets the designer write a special day style as a constructor call followed by its changed
	/// properties.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	internal sealed class CalendarSpecialDayStyleConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor) && value != null)
			{
				if (value is CalendarDateItemStyle)
					return new InstanceDescriptor(typeof(CalendarDateItemStyle).GetConstructor(new Type[] { typeof(string) }),
						new object[] { ((CalendarDateItemStyle)value).StyleName }, false);
				return new InstanceDescriptor(value.GetType().GetConstructor(Type.EmptyTypes), null, false);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
