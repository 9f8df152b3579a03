using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Defines the properties of the LightGridColumnStyle class.
	/// </summary>
	[Serializable]
	[DesignTimeVisible(false)]
	[TypeConverter(typeof(LightGridColumnStyleConverter))]
	[ToolboxItem(false)]
	public class LightGridColumnStyle : IDisposable
	{
		/// <summary>
		/// Raised by Invalidate after every property set or reset, with this style as sender, so
		/// listeners can redraw whatever uses these colors; it is internal, so only code in this
		/// assembly can subscribe.
		/// </summary>
		internal event EventHandler OnInvalidate;

		/// <summary>
		/// Each initial value below is repeated as a literal in the matching ShouldSerialize and
		/// Reset method (or in a DefaultValue attribute), so changing a default means changing it
		/// in every one of those places, or the designer will persist or reset to the wrong value.
		/// </summary>
		private Color m_HeaderBackColor = Color.AliceBlue;
		private Color m_HeaderFadeColor = Color.LightSteelBlue;
		private FillStyle m_HeaderFillStyle = FillStyle.VerticalFading;
		private Color m_HeaderForeColor = Color.Black;
		private Color m_BackColor = Color.AliceBlue;
		private Color m_FadeColor = Color.LightSteelBlue;
		private FillStyle m_FillStyle = FillStyle.VerticalFading;
		private Color m_ForeColor = Color.SteelBlue;
		/// <summary>
		/// Kept in the range 0 to 100 by the Transparency setter; 50 matches both the
		/// DefaultValue(50) attribute and ResetTransparency.
		/// </summary>
		private int m_Transparency = 50;
		/// <summary>
		/// The same RGB triple appears in ShouldSerializeCheckBackColor and ResetCheckBackColor,
		/// and the three must stay identical.
		/// </summary>
		private Color m_CheckBackColor = Color.FromArgb(115, 184, 237);
		private Color m_CheckForeColor = Color.Black;
		private Color m_CheckFadeColor = Color.White;
		private Color m_CheckBorderColor = Color.DimGray;
		private Color m_CheckGlassEffectColor = Color.AliceBlue;

		/// <summary>
		/// Initializes a new instance of the LightGridColumnStyle class.
		/// </summary>
		public LightGridColumnStyle()
		{
		}

		/// <summary>
		/// Destructor of the LightGridColumnStyle class.
		/// </summary>
		~LightGridColumnStyle()
		{
			Dispose();
			GC.SuppressFinalize(this);
		}

		/// <summary>
		///  Returns the name of the LightGridColumnStyle object as a string.
		/// </summary>
		/// <returns>String specifying the name of the LightGridColumnStyle.</returns>
		[SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase")]
		public override string ToString()
		{
			// Returning an empty string means the collapsed row for this object in a property grid
			// shows no text, since the base converter turns the value into text through ToString.
			return string.Empty;
		}

		/// <summary>
		/// Has the EventHandler signature so it can be attached to another object's event and pass
		/// that change on as this style's own OnInvalidate.
		/// </summary>
		private void InvalidateStyle(object sender, EventArgs e)
		{
			Invalidate();
		}

		private void Invalidate()
		{
			// The event is null while nothing has subscribed, so the check avoids a
			// NullReferenceException when a property is set before any listener attaches.
			if (OnInvalidate != null)
				OnInvalidate(this, EventArgs.Empty);
		}

		#region Properties

		/// <summary>
		/// Gets or sets the checkbox glass effect color.
		/// </summary>
		[Description("Gets or sets the checkbox glass effect color.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color CheckGlassEffectColor
		{
			get { return m_CheckGlassEffectColor; }
			set
			{
				// The setter does not compare against the old value, so assigning the same color
				// still raises OnInvalidate; every color property below follows this pattern.
				m_CheckGlassEffectColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The designer finds this private method by its ShouldSerialize-plus-property-name pattern
		/// through reflection and writes the property to generated code only when it returns true,
		/// that is, when the color differs from the field's initial value.
		/// </summary>
		private bool ShouldSerializeCheckGlassEffectColor()
		{
			return m_CheckGlassEffectColor != Color.AliceBlue;
		}

		/// <summary>
		/// Found by the same naming pattern and invoked by the property grid's Reset command; it
		/// writes the field directly rather than through the setter, so it must raise Invalidate
		/// itself.
		/// </summary>
		private void ResetCheckGlassEffectColor()
		{
			m_CheckGlassEffectColor = Color.AliceBlue;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the checkbox border color.
		/// </summary>
		[Description("Gets or sets the checkbox border color.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color CheckBorderColor
		{
			get { return m_CheckBorderColor; }
			set
			{
				m_CheckBorderColor = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeCheckBorderColor()
		{
			return m_CheckBorderColor != Color.DimGray;
		}

		private void ResetCheckBorderColor()
		{
			m_CheckBorderColor = Color.DimGray;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the checkbox fore color.
		/// </summary>
		[Description("Gets or sets the checkbox fore color.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color CheckForeColor
		{
			get { return m_CheckForeColor; }
			set
			{
				m_CheckForeColor = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeCheckForeColor()
		{
			return m_CheckForeColor != Color.Black;
		}

		private void ResetCheckForeColor()
		{
			m_CheckForeColor = Color.Black;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the checkbox fade color.
		/// </summary>
		[Description("Gets or sets the checkbox fade color.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color CheckFadeColor
		{
			get { return m_CheckFadeColor; }
			set
			{
				m_CheckFadeColor = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeCheckFadeColor()
		{
			return m_CheckFadeColor != Color.White;
		}

		private void ResetCheckFadeColor()
		{
			m_CheckFadeColor = Color.White;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the checkbox background color.
		/// </summary>
		[Description("Gets or sets the checkbox background color.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color CheckBackColor
		{
			get { return m_CheckBackColor; }
			set
			{
				m_CheckBackColor = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeCheckBackColor()
		{
			return m_CheckBackColor != Color.FromArgb(115, 184, 237);
		}

		private void ResetCheckBackColor()
		{
			m_CheckBackColor = Color.FromArgb(115, 184, 237);
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the transparency value of the column.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(50)]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Gets or sets the transparency value of the column.")]
		public int Transparency
		{
			get { return m_Transparency; }
			set
			{
				// Out-of-range input is clamped, not rejected: 150 stores 100, -5 stores 0, and 30
				// is kept as is.
				if (value > 100)
					m_Transparency = 100;
				else if (value < 0)
					m_Transparency = 0;
				else
					m_Transparency = value;

				// Raised even when clamping leaves the stored value unchanged, for example setting
				// 120 while it already holds 100.
				Invalidate();
			}
		}

		/// <exclude />
		private void ResetTransparency()
		{
			// Transparency has no ShouldSerialize method; the DefaultValue(50) attribute tells the
			// designer when to skip it, so this literal must match that attribute.
			m_Transparency = 50;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the fore color of the column.
		/// </summary>
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Gets or sets the fore color of the column.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color ForeColor
		{
			get { return m_ForeColor; }
			set
			{
				m_ForeColor = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeForeColor()
		{
			return m_ForeColor != Color.SteelBlue;
		}

		private void ResetForeColor()
		{
			m_ForeColor = Color.SteelBlue;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the back color of the column.
		/// </summary>
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Gets or sets the back color of the column.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color BackColor
		{
			get { return m_BackColor; }
			set
			{
				m_BackColor = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeBackColor()
		{
			return m_BackColor != Color.AliceBlue;
		}

		private void ResetBackColor()
		{
			m_BackColor = Color.AliceBlue;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the fade color of the column.
		/// </summary>
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Gets or sets the fade color of the column.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color FadeColor
		{
			get { return m_FadeColor; }
			set
			{
				m_FadeColor = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeFadeColor()
		{
			return m_FadeColor != Color.LightSteelBlue;
		}

		private void ResetFadeColor()
		{
			m_FadeColor = Color.LightSteelBlue;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the fill style of the column.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(FillStyle.VerticalFading)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Gets or sets the fill style of the column.")]
		[Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(UITypeEditor))]
		public FillStyle FillStyle
		{
			get { return m_FillStyle; }
			set
			{
				m_FillStyle = value;
				Invalidate();
			}
		}

		/// <exclude />
		private void ResetFillStyle()
		{
			// Like Transparency, FillStyle relies on its DefaultValue attribute rather than a
			// ShouldSerialize method, so this reset value must equal that attribute's value.
			m_FillStyle = FillStyle.VerticalFading;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the fore color of the column header.
		/// </summary>
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Gets or sets the fore color of the column header.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color HeaderForeColor
		{
			get { return m_HeaderForeColor; }
			set
			{
				m_HeaderForeColor = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeHeaderForeColor()
		{
			return m_HeaderForeColor != Color.Black;
		}

		private void ResetHeaderForeColor()
		{
			m_HeaderForeColor = Color.Black;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the back color of the column header.
		/// </summary>
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Gets or sets the back color of the column header.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color HeaderBackColor
		{
			get { return m_HeaderBackColor; }
			set
			{
				m_HeaderBackColor = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeHeaderBackColor()
		{
			return m_HeaderBackColor != Color.AliceBlue;
		}

		private void ResetHeaderBackColor()
		{
			m_HeaderBackColor = Color.AliceBlue;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the fade color of the column header.
		/// </summary>
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Gets or sets the fade color of the column header.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color HeaderFadeColor
		{
			get { return m_HeaderFadeColor; }
			set
			{
				m_HeaderFadeColor = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeHeaderFadeColor()
		{
			return m_HeaderFadeColor != Color.LightSteelBlue;
		}

		private void ResetHeaderFadeColor()
		{
			m_HeaderFadeColor = Color.LightSteelBlue;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the fill style of the column header.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(FillStyle.VerticalFading)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Gets or sets the fill style of the column header.")]
		[Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(UITypeEditor))]
		public FillStyle HeaderFillStyle
		{
			get { return m_HeaderFillStyle; }
			set
			{
				m_HeaderFillStyle = value;
				Invalidate();
			}
		}

		/// <exclude />
		private void ResetHeaderFillStyle()
		{
			// Must equal the DefaultValue attribute on HeaderFillStyle for the designer's reset
			// and serialize decisions to agree.
			m_HeaderFillStyle = FillStyle.VerticalFading;
			Invalidate();
		}
		#endregion

		/// <exclude />
		public void Dispose()
		{
		}
	}

	/// <summary>
	/// As an ExpandableObjectConverter it lets a property grid expand a style into its individual
	/// properties, and its InstanceDescriptor support lets designer serialization emit code that
	/// constructs a style.
	/// </summary>
	internal sealed class LightGridColumnStyleConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// Answering true for InstanceDescriptor is what makes the code serializer call ConvertTo
		/// below instead of failing to create the object in generated code.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, System.Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return true;

			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// The short-circuit skips value.GetType() for any other destination type; the exact
			// full-name comparison means an instance of a derived type also goes to the base
			// converter.
			if (destinationType != typeof(InstanceDescriptor) || value.GetType().FullName != "ObriRex.EntrySet.Lists.LightGridColumnStyle")
			{ return base.ConvertTo(context, culture, value, destinationType); }

			// The descriptor names the parameterless constructor with no arguments; passing false
			// as isComplete tells the serializer that the constructor alone does not restore the
			// state, so it then writes each property whose ShouldSerialize method or DefaultValue
			// says it differs.
			return new InstanceDescriptor(typeof(LightGridColumnStyle).GetConstructor(Type.EmptyTypes), null, false);
		}
	}
}
