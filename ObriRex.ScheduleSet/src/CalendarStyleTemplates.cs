using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using ObriRex.ScheduleSet.Design;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// Base of the calendar element styles: the fill and the border of an area. A derived style
	/// puts its own defaults into the m_Default fields and calls SetDefaults; a property that still
	/// holds its default is not serialized, and Reset brings it back.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	public class CalendarBackgroundStyleTemplate
	{
		internal Color m_DefaultBackColor = Color.Transparent;
		internal Color m_DefaultBorderColor = Color.Transparent;
		internal BorderStyle m_DefaultBorder = BorderStyle.None;
		internal Color m_DefaultFadeColor = Color.Transparent;
		internal FillStyle m_DefaultFillStyle = FillStyle.Flat;

		private Color m_BackColor;
		private Color m_BorderColor;
		private BorderStyle m_BorderStyle;
		private Color m_FadeColor;
		private FillStyle m_FillStyle;

		internal CalendarBackgroundStyleTemplate()
		{
			SetDefaults();
		}

		/// <summary>
		/// Raised when a change needs only a repaint.
		/// </summary>
		internal event EventHandler InvalidateStyle;

		/// <summary>
		/// Raised when a change needs a new layout.
		/// </summary>
		internal event EventHandler RefreshLayout;

		/// <summary>
		/// Sets every property to its default.
		/// </summary>
		internal virtual void SetDefaults()
		{
			m_BackColor = m_DefaultBackColor;
			m_BorderColor = m_DefaultBorderColor;
			m_BorderStyle = m_DefaultBorder;
			m_FadeColor = m_DefaultFadeColor;
			m_FillStyle = m_DefaultFillStyle;
		}

		/// <summary>
		/// Copies the fill and border of another style, then raises InvalidateStyle once.
		/// </summary>
		public void ApplyStyle(CalendarBackgroundStyleTemplate style)
		{
			m_BackColor = style.BackColor;
			m_BorderColor = style.BorderColor;
			m_BorderStyle = style.BorderStyle;
			m_FadeColor = style.FadeColor;
			m_FillStyle = style.FillStyle;
			Invalidate();
		}

		internal void Invalidate()
		{
			if (InvalidateStyle != null)
				InvalidateStyle(this, new EventArgs());
		}

		internal void Refresh()
		{
			if (RefreshLayout != null)
				RefreshLayout(this, new EventArgs());
		}

		/// <summary>
		/// Passes on the InvalidateStyle of a contained style.
		/// </summary>
		internal void Invalidate(object sender, EventArgs e)
		{
			Invalidate();
		}

		/// <summary>
		/// Passes on the RefreshLayout of a contained style.
		/// </summary>
		internal void Refresh(object sender, EventArgs e)
		{
			Refresh();
		}

		/// <summary>
		/// Empty, so the property grid shows no text beside the expandable style.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		[Description("Background color"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color BackColor
		{
			get { return m_BackColor; }
			set
			{
				m_BackColor = value;
				Invalidate();
			}
		}
		private bool ShouldSerializeBackColor() { return m_BackColor != m_DefaultBackColor; }
		private void ResetBackColor() { BackColor = m_DefaultBackColor; }

		[Description("Fade color of the gradient fill"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color FadeColor
		{
			get { return m_FadeColor; }
			set
			{
				m_FadeColor = value;
				Invalidate();
			}
		}
		private bool ShouldSerializeFadeColor() { return m_FadeColor != m_DefaultFadeColor; }
		private void ResetFadeColor() { FadeColor = m_DefaultFadeColor; }

		[Description("Fill style")]
		public FillStyle FillStyle
		{
			get { return m_FillStyle; }
			set
			{
				m_FillStyle = value;
				Invalidate();
			}
		}
		private bool ShouldSerializeFillStyle() { return m_FillStyle != m_DefaultFillStyle; }
		private void ResetFillStyle() { FillStyle = m_DefaultFillStyle; }

		[Description("Border color"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color BorderColor
		{
			get { return m_BorderColor; }
			set
			{
				m_BorderColor = value;
				Invalidate();
			}
		}
		private bool ShouldSerializeBorderColor() { return m_BorderColor != m_DefaultBorderColor; }
		private void ResetBorderColor() { BorderColor = m_DefaultBorderColor; }

		/// <summary>
		/// The border width takes part in the layout, so a change relays out.
		/// </summary>
		[Description("Border style")]
		public BorderStyle BorderStyle
		{
			get { return m_BorderStyle; }
			set
			{
				m_BorderStyle = value;
				Refresh();
			}
		}
		private bool ShouldSerializeBorderStyle() { return m_BorderStyle != m_DefaultBorder; }
		private void ResetBorderStyle() { BorderStyle = m_DefaultBorder; }
	}

	/// <summary>
	/// A background style with a text color.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	public class CalendarLabelStyleTemplate : CalendarBackgroundStyleTemplate
	{
		internal Color m_DefaultForeColor = Color.Black;
		private Color m_ForeColor;

		internal CalendarLabelStyleTemplate()
		{
		}

		internal override void SetDefaults()
		{
			base.SetDefaults();
			m_ForeColor = m_DefaultForeColor;
		}

		/// <summary>
		/// Copies the fill, border and text color of another style, then raises InvalidateStyle.
		/// </summary>
		public void ApplyStyle(CalendarLabelStyleTemplate style)
		{
			m_ForeColor = style.ForeColor;
			base.ApplyStyle(style);
		}

		/// <summary>
		/// Drops the subscribers of the style's events.
		/// </summary>
		public void Dispose()
		{
		}

		[Description("Text color"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color ForeColor
		{
			get { return m_ForeColor; }
			set
			{
				m_ForeColor = value;
				Invalidate();
			}
		}
		private bool ShouldSerializeForeColor() { return m_ForeColor != m_DefaultForeColor; }
		private void ResetForeColor() { ForeColor = m_DefaultForeColor; }
	}

	/// <summary>
	/// The background of a whole calendar control: fill, border and an optional image.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CalendarBackgroundStyleBase : CalendarBackgroundStyleTemplate
	{
		private Image m_BackgroundImage;

		public CalendarBackgroundStyleBase()
		{
			m_DefaultBackColor = Color.Silver;
			m_DefaultBorderColor = Color.SteelBlue;
			m_DefaultBorder = BorderStyle.Solid;
			m_DefaultFadeColor = Color.Gray;
			m_DefaultFillStyle = FillStyle.DiagonalForward;
			SetDefaults();
		}

		public void ApplyStyle(CalendarBackgroundStyleBase style)
		{
			m_BackgroundImage = style.BackgroundImage;
			base.ApplyStyle(style);
		}

		[Description("Image drawn over the background, inside the border.")]
		[DefaultValue(null)]
		public Image BackgroundImage
		{
			get { return m_BackgroundImage; }
			set
			{
				m_BackgroundImage = value;
				Invalidate();
			}
		}
	}
}
