/*
 * Holds the font, colors, fill styles and border settings of the month selector, and tells whoever
 * subscribes when one of them changes. Setters of colors and fill styles raise InvalidateStyle
 * through Invalidate, while the Font and BorderStyle setters raise RefreshLayout through Refresh,
 * so a listener can tell a plain repaint from a layout change. Private ShouldSerialize methods let
 * the designer write only colors that differ from their defaults, and DefaultValue attributes do
 * the same for the fill and border styles. The converter below makes the style expandable in the
 * property grid and lets generated code rebuild it from the parameterless constructor before
 * setting its properties.
 */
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
	/// The style of the MonthSelector: the year column, the month column, the selected month and
	/// the border.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(MonthSelectorStyleConverter))]
	public class MonthSelectorStyle : IDisposable
	{
		/// <summary>
		/// Each style creates its own default font; Font has neither a ShouldSerialize method nor a
		/// DefaultValue.
		/// </summary>
		private Font m_Font = new Font("Microsoft Sans Serif", 8.25f);

		/// <summary>
		/// Year column settings; each default here must match the value its ShouldSerialize method
		/// compares against, or the designer will write or skip the wrong colors.
		/// </summary>
		private Color m_YearBackColor = Color.Gray;
		private Color m_YearFadeColor = Color.Gray;
		private FillStyle m_YearFillStyle = FillStyle.Flat;
		private Color m_YearForeColor = Color.Black;

		/// <summary>
		/// Month column settings, built like the year ones; back and fade colors start equal with a
		/// Flat fill.
		/// </summary>
		private Color m_MonthBackColor = Color.LightGray;
		private Color m_MonthFadeColor = Color.LightGray;
		private FillStyle m_MonthFillStyle = FillStyle.Flat;
		private Color m_MonthForeColor = Color.Black;

		/// <summary>
		/// Settings of the selected month, again back, fade, fill style and fore color.
		/// </summary>
		private Color m_SelectedBackColor = Color.White;
		private Color m_SelectedFadeColor = Color.White;
		private FillStyle m_SelectedFillStyle = FillStyle.Flat;
		private Color m_SelectedForeColor = Color.Black;

		private Color m_BorderColor = Color.Black;
		private BorderStyle m_BorderStyle = BorderStyle.Solid;

		public MonthSelectorStyle()
		{
		}

		/// <summary>
		/// Both events are internal, so only code of this assembly can subscribe; each is raised
		/// with the style as sender.
		/// </summary>
		internal event EventHandler InvalidateStyle;
		internal event EventHandler RefreshLayout;

		private void Invalidate()
		{
			// The null test lets a style with no subscribers, or one whose subscribers Dispose has
			// dropped, still be changed without error.
			if (InvalidateStyle != null)
				InvalidateStyle(this, new EventArgs());
		}

		private void Refresh()
		{
			if (RefreshLayout != null)
				RefreshLayout(this, new EventArgs());
		}

		/// <summary>
		/// The property grid shows this text beside the expandable entry, so the entry shows no
		/// summary.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// Drops the subscribers of the style's events.
		/// </summary>
		public void Dispose()
		{
			// Setters keep storing values after this, but no one is notified.
			InvalidateStyle = null;
			RefreshLayout = null;
		}

		[Description("Gets or sets the font of the years and months.")]
		public Font Font
		{
			get { return m_Font; }
			// Font goes through Refresh, not Invalidate, the same as BorderStyle.
			set { m_Font = value; Refresh(); }
		}

		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color YearBackColor
		{
			get { return m_YearBackColor; }
			set { m_YearBackColor = value; Invalidate(); }
		}
		/// <summary>
		/// The designer finds this method by its name; it returns true only when the color differs
		/// from the field's default, Gray.
		/// </summary>
		private bool ShouldSerializeYearBackColor() { return m_YearBackColor != Color.Gray; }

		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color YearFadeColor
		{
			get { return m_YearFadeColor; }
			set { m_YearFadeColor = value; Invalidate(); }
		}
		private bool ShouldSerializeYearFadeColor() { return m_YearFadeColor != Color.Gray; }

		/// <summary>
		/// Enum settings use DefaultValue instead of a ShouldSerialize method; it must name the
		/// same value the field starts with.
		/// </summary>
		[DefaultValue(FillStyle.Flat)]
		public FillStyle YearFillStyle
		{
			get { return m_YearFillStyle; }
			set { m_YearFillStyle = value; Invalidate(); }
		}

		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color YearForeColor
		{
			get { return m_YearForeColor; }
			set { m_YearForeColor = value; Invalidate(); }
		}
		private bool ShouldSerializeYearForeColor() { return m_YearForeColor != Color.Black; }

		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color MonthBackColor
		{
			get { return m_MonthBackColor; }
			set { m_MonthBackColor = value; Invalidate(); }
		}
		private bool ShouldSerializeMonthBackColor() { return m_MonthBackColor != Color.LightGray; }

		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color MonthFadeColor
		{
			get { return m_MonthFadeColor; }
			set { m_MonthFadeColor = value; Invalidate(); }
		}
		private bool ShouldSerializeMonthFadeColor() { return m_MonthFadeColor != Color.LightGray; }

		[DefaultValue(FillStyle.Flat)]
		public FillStyle MonthFillStyle
		{
			get { return m_MonthFillStyle; }
			set { m_MonthFillStyle = value; Invalidate(); }
		}

		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color MonthForeColor
		{
			get { return m_MonthForeColor; }
			set { m_MonthForeColor = value; Invalidate(); }
		}
		private bool ShouldSerializeMonthForeColor() { return m_MonthForeColor != Color.Black; }

		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color SelectedBackColor
		{
			get { return m_SelectedBackColor; }
			set { m_SelectedBackColor = value; Invalidate(); }
		}
		private bool ShouldSerializeSelectedBackColor() { return m_SelectedBackColor != Color.White; }

		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color SelectedFadeColor
		{
			get { return m_SelectedFadeColor; }
			set { m_SelectedFadeColor = value; Invalidate(); }
		}
		private bool ShouldSerializeSelectedFadeColor() { return m_SelectedFadeColor != Color.White; }

		[DefaultValue(FillStyle.Flat)]
		public FillStyle SelectedFillStyle
		{
			get { return m_SelectedFillStyle; }
			set { m_SelectedFillStyle = value; Invalidate(); }
		}

		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color SelectedForeColor
		{
			get { return m_SelectedForeColor; }
			set { m_SelectedForeColor = value; Invalidate(); }
		}
		private bool ShouldSerializeSelectedForeColor() { return m_SelectedForeColor != Color.Black; }

		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color BorderColor
		{
			get { return m_BorderColor; }
			set { m_BorderColor = value; Invalidate(); }
		}
		private bool ShouldSerializeBorderColor() { return m_BorderColor != Color.Black; }

		/// <summary>
		/// BorderStyle.Solid here must match the field's starting value.
		/// </summary>
		[DefaultValue(BorderStyle.Solid)]
		public BorderStyle BorderStyle
		{
			get { return m_BorderStyle; }
			// Unlike the colors, a border style change raises RefreshLayout.
			set { m_BorderStyle = value; Refresh(); }
		}
	}

	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	internal sealed class MonthSelectorStyleConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			// Declaring InstanceDescriptor support lets the code serializer ask this converter how
			// to create the style.
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// The descriptor names the parameterless constructor with no arguments and isComplete
			// false, so the serializer then writes each property that should be serialized.
			if (destinationType == typeof(InstanceDescriptor) && value is MonthSelectorStyle)
				return new InstanceDescriptor(typeof(MonthSelectorStyle).GetConstructor(Type.EmptyTypes), null, false);
			// Any other conversion, such as to string, is left to ExpandableObjectConverter.
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
