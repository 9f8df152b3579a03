using System;
using System.ComponentModel;
using System.Drawing;

namespace ObriRex.EntrySet
{
	/// <summary>
	/// The look of a Mark: its colour, where it is drawn on the edit control and the colours of its
	/// tooltip. Every change raises Invalidate, which the Mark passes on to its control.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(MarkConverter))]
	public class MarkStyle
	{
		private Color m_Color = Color.Red;
		private MarkAlignment m_Alignment = MarkAlignment.UpperCorner;
		private Color m_TooltipForeColor = SystemColors.InfoText;
		private Color m_TooltipBackColor = SystemColors.Info;
		private Color m_TooltipBorderColor = Color.Black;

		/// <summary>
		/// Raised when a property of the style changes.
		/// </summary>
		public event EventHandler Invalidate;

		public MarkStyle()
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

		/// <summary>
		/// Copies every property of another style; one Invalidate follows.
		/// </summary>
		public void ApplyStyle(MarkStyle style)
		{
			m_Color = style.Color;
			m_Alignment = style.Alignment;
			m_TooltipForeColor = style.TooltipForeColor;
			m_TooltipBackColor = style.TooltipBackColor;
			m_TooltipBorderColor = style.TooltipBorderColor;
			OnInvalidate();
		}

		/// <summary>
		/// Gets or sets the colour the mark is drawn in.
		/// </summary>
		[Description("Gets or sets the color of the mark.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color Color
		{
			get { return m_Color; }
			set { m_Color = value; OnInvalidate(); }
		}

		/// <summary>
		/// Gets or sets where the mark is drawn.
		/// </summary>
		[DefaultValue(MarkAlignment.UpperCorner)]
		[Description("Gets or sets the alignment of the mark.")]
		public MarkAlignment Alignment
		{
			get { return m_Alignment; }
			set { m_Alignment = value; OnInvalidate(); }
		}

		/// <summary>
		/// Gets or sets the text colour of the mark's tooltip.
		/// </summary>
		[Description("Gets or sets the fore color of the mark's tooltip.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color TooltipForeColor
		{
			get { return m_TooltipForeColor; }
			set { m_TooltipForeColor = value; OnInvalidate(); }
		}

		/// <summary>
		/// Gets or sets the background colour of the mark's tooltip.
		/// </summary>
		[Description("Gets or sets the back color of the mark's tooltip.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color TooltipBackColor
		{
			get { return m_TooltipBackColor; }
			set { m_TooltipBackColor = value; OnInvalidate(); }
		}

		/// <summary>
		/// Gets or sets the border colour of the mark's tooltip.
		/// </summary>
		[Description("Gets or sets the border color of the mark's tooltip.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color TooltipBorderColor
		{
			get { return m_TooltipBorderColor; }
			set { m_TooltipBorderColor = value; OnInvalidate(); }
		}

		private bool ShouldSerializeColor() { return m_Color != Color.Red; }
		private bool ShouldSerializeTooltipForeColor() { return m_TooltipForeColor != SystemColors.InfoText; }
		private bool ShouldSerializeTooltipBackColor() { return m_TooltipBackColor != SystemColors.Info; }
		private bool ShouldSerializeTooltipBorderColor() { return m_TooltipBorderColor != Color.Black; }
	}

	/// <summary>
	/// Shows Mark and MarkStyle as expandable objects and lets the designer write them as
	/// "new Mark()" / "new MarkStyle()" followed by their properties.
	/// </summary>
	internal sealed class MarkConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) && value != null)
			{
				System.Reflection.ConstructorInfo ctor = value.GetType().GetConstructor(Type.EmptyTypes);
				if (ctor != null)
					return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ctor, null, false);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
