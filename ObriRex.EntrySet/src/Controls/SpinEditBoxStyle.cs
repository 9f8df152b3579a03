using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Style of a SpinEditBox: theme, fill, border, colours, font, shadow and the style of the
	/// progress bar drawn behind the value. Every change raises Invalidate, which the box listens
	/// to.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[Serializable]
	[TypeConverter(typeof(SpinEditBoxStyleConverter))]
	public class SpinEditBoxStyle
	{
		private Theme m_Theme = Theme.Classic;
		private FillStyle m_FillStyle = FillStyle.Flat;
		private BorderStyle m_BorderStyle = BorderStyle.Solid;
		private Shadow m_Shadow = Shadow.None;
		private Color m_BackColor = Color.White;
		private Color m_BorderColor = Color.DarkGray;
		private Color m_FadeColor = Color.White;
		private Color m_ForeColor = Color.Black;
		private Font m_Font = new Font("Microsoft Sans Serif", 8.25f);
		private ControlProgressStyle m_ProgressStyle = new ControlProgressStyle();

		/// <summary>
		/// Raised when a property of the style changes.
		/// </summary>
		public event EventHandler Invalidate;

		public SpinEditBoxStyle()
		{
		}

		public override string ToString()
		{
			return string.Empty;
		}

		private void OnInvalidate()
		{
			if (Invalidate != null)
				Invalidate(this, EventArgs.Empty);
		}

		private bool ShouldSerializeBackColor() { return m_BackColor != Color.White; }
		private bool ShouldSerializeBorderColor() { return m_BorderColor != Color.DarkGray; }
		private bool ShouldSerializeFadeColor() { return m_FadeColor != Color.White; }
		private bool ShouldSerializeForeColor() { return m_ForeColor != Color.Black; }

		[DefaultValue(Theme.Classic)]
		[Description("Gets or sets the theme of the control.")]
		public Theme Theme
		{
			get { return m_Theme; }
			set { m_Theme = value; OnInvalidate(); }
		}

		[DefaultValue(FillStyle.Flat)]
		[Description("Gets or sets the fill style of the control.")]
		[Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public FillStyle FillStyle
		{
			get { return m_FillStyle; }
			set { m_FillStyle = value; OnInvalidate(); }
		}

		[DefaultValue(BorderStyle.Solid)]
		[Description("Gets or sets the border style of the control.")]
		public BorderStyle BorderStyle
		{
			get { return m_BorderStyle; }
			set { m_BorderStyle = value; OnInvalidate(); }
		}

		[DefaultValue(Shadow.None)]
		[Description("Gets or sets the shadow of the control.")]
		public Shadow Shadow
		{
			get { return m_Shadow; }
			set { m_Shadow = value; OnInvalidate(); }
		}

		[Description("Gets or sets the back color of the control.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color BackColor
		{
			get { return m_BackColor; }
			set { m_BackColor = value; OnInvalidate(); }
		}

		[Description("Gets or sets the border color of the control.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color BorderColor
		{
			get { return m_BorderColor; }
			set { m_BorderColor = value; OnInvalidate(); }
		}

		[Description("Gets or sets the fade color of the control.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color FadeColor
		{
			get { return m_FadeColor; }
			set { m_FadeColor = value; OnInvalidate(); }
		}

		[Description("Gets or sets the fore color of the control.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color ForeColor
		{
			get { return m_ForeColor; }
			set { m_ForeColor = value; OnInvalidate(); }
		}

		[Description("Gets or sets the font of the control.")]
		public Font Font
		{
			get { return m_Font; }
			set { m_Font = value; OnInvalidate(); }
		}

		[Description("Gets or sets the style of the progress shown behind the value.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ControlProgressStyle ProgressStyle
		{
			get { return m_ProgressStyle; }
			set { m_ProgressStyle = value == null ? new ControlProgressStyle() : value; OnInvalidate(); }
		}

		/// <summary>
		/// Copies every property of another style; the progress style's colours and fill are copied
		/// into this style's own progress style.
		/// </summary>
		internal void ApplyStyle(SpinEditBoxStyle style)
		{
			m_Theme = style.Theme;
			m_FillStyle = style.FillStyle;
			m_BorderStyle = style.BorderStyle;
			m_Shadow = style.Shadow;
			m_BackColor = style.BackColor;
			m_BorderColor = style.BorderColor;
			m_FadeColor = style.FadeColor;
			m_ForeColor = style.ForeColor;
			m_Font = style.Font;
			m_ProgressStyle.BackColor = style.ProgressStyle.BackColor;
			m_ProgressStyle.FadeColor = style.ProgressStyle.FadeColor;
			m_ProgressStyle.FillStyle = style.ProgressStyle.FillStyle;
			OnInvalidate();
		}
	}

	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal sealed class SpinEditBoxStyleConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return new InstanceDescriptor(typeof(SpinEditBoxStyle).GetConstructor(Type.EmptyTypes), null, false);
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal sealed class ControlProgressStyleConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return new InstanceDescriptor(typeof(ControlProgressStyle).GetConstructor(Type.EmptyTypes), null, false);
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
