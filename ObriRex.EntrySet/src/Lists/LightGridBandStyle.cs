/*
 * Holds the look of a header band: its font, shadow text, word wrap, fore, back, fade and line
 * colors, and fill style. Each setter stores the value and then calls Invalidate, which raises the
 * internal OnInvalidate event so a subscribed owner can repaint. Private ShouldSerializeX and
 * ResetX methods, found by name through the designer's property descriptors, decide which values
 * are written to generated code and what Reset restores. Properties without such methods rely on
 * their DefaultValue attributes instead. The converter at the end makes the object expandable in
 * the property grid and has generated code create it with the parameterless constructor, then
 * assign the non-default properties.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Summary description for LightGridBandStyle.
	/// </summary>
	[Serializable()]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[TypeConverter(typeof(LightGridBandStyleConverter))]
	public class LightGridBandStyle : IDisposable
	{
		/// <summary>
		/// Raised with this instance as sender and EventArgs.Empty by every setter and Reset
		/// method, through Invalidate.
		/// </summary>
		internal event EventHandler OnInvalidate;

		#region Internal Class methods
		/// <summary>
		/// Class constructor
		/// </summary>
		public LightGridBandStyle()
		{
		}

		/// <summary>
		/// Class destructor
		/// </summary>
		~LightGridBandStyle()
		{
			// Dispose only clears the font reference, so running it from the finalizer touches no
			// other object.
			this.Dispose();
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Gets the class description
		/// </summary>
		/// <returns>Empty string</returns>
		public override string ToString()
		{
			// The expandable converter turns the value into a string through ToString, so
			// returning empty leaves the collapsed row in the property grid blank.
			return string.Empty;
		}
		#endregion
		#region Private methods
		/// <summary>
		/// Invalidades the entry set control
		/// </summary>
		private void Invalidate()
		{
			// With no subscriber this does nothing. Setters call it without comparing old and new
			// values, so assigning the current value again still raises the event.
			if (this.OnInvalidate != null)
				this.OnInvalidate(this, EventArgs.Empty);
		}
		#region Properties
		#region Header settings

		/// <summary>
		/// Gets or sets the font settings
		/// </summary>
		[Description("Gets or sets the font of the header.")]
		public Font Font
		{
			get {return this.m_Font;}
			set
			{
				this.m_Font = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// Font carries no DefaultValue attribute, so this method decides serialization: false when
		/// the font is null, and true once the family name, size or style differs from the 8.25
		/// point regular generic sans serif default. For example, a 9 point font in that family
		/// gives 9 != 8.25 and is written to code.
		/// </summary>
		private bool ShouldSerializeFont()
		{
			if(this.m_Font == null)
				return false;
			if(this.m_Font.FontFamily.Name != FontFamily.GenericSansSerif.Name || this.m_Font.Size != 8.25F || this.m_Font.Style != FontStyle.Regular)
				return true;
			return false;
		}
		/// <summary>
		/// Gets or sets the column header shadow text
		/// </summary>
		[Category("Appearance")]
		[Browsable(true)]
		[DefaultValue(false)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Column Headers 3D text.")]
		public bool ShadowText
		{
			get {return this.m_ShadowText;}
			set
			{
				this.m_ShadowText = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// ShadowText has a DefaultValue of false, which the designer uses to decide serialization;
		/// this Reset restores that same value and repaints.
		/// </summary>
		private void ResetShadowText()
		{
			this.m_ShadowText = false;
			this.Invalidate();
		}
		/// <summary>
		/// Gets or sets the header text word wrapping settings
		/// </summary>
		[Description("Gets or sets word wrap in column header.")]
		[Category("Appearance")]
		[Browsable(true)]
		[DefaultValue(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public bool WordWrap
		{
			get {return this.m_WordWrap;}
			set
			{
				this.m_WordWrap = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// Restores the true value named in WordWrap's DefaultValue attribute.
		/// </summary>
		private void ResetWordWrap()
		{
			this.m_WordWrap = true;
			this.Invalidate();
		}
		/// <summary>
		/// Gets or sets the header fore color setting
		/// </summary>
		[Description("Gets or sets the fore color of the header.")]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color ForeColor
		{
			get {return this.m_ForeColor;}
			set
			{
				this.m_ForeColor = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// White must match the field initializer and ResetForeColor; if these drift apart, a new
		/// style would be serialized or reset to a value it never started with.
		/// </summary>
		private bool ShouldSerializeForeColor()
		{
			return this.m_ForeColor != Color.White;
		}
		private void ResetForeColor()
		{
			this.m_ForeColor = Color.White;
			this.Invalidate();
		}
		/// <summary>
		/// Gets or sets the header back color
		/// </summary>
		[Description("Gets or sets the back color of the header.")]
		[Category("Appearance")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color BackColor
		{
			get {return this.m_BackColor;}
			set
			{
				this.m_BackColor = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// LightSkyBlue is the field initializer's value, so an untouched style is not written to
		/// code.
		/// </summary>
		private bool ShouldSerializeBackColor()
		{
			return this.m_BackColor != Color.LightSkyBlue;
		}
		private void ResetBackColor()
		{
			this.m_BackColor = Color.LightSkyBlue;
			this.Invalidate();
		}
		/// <summary>
		/// Gets or sets the header fade color
		/// </summary>
		[Description("Gets or sets the fade color of the header.")]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color FadeColor
		{
			get {return this.m_FadeColor;}
			set
			{
				this.m_FadeColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeFadeColor()
		{
			// FadeColor and LineColor both default to SteelBlue but are stored and compared
			// separately.
			return this.m_FadeColor != Color.SteelBlue;
		}
		private void ResetFadeColor()
		{
			this.m_FadeColor = Color.SteelBlue;
			this.Invalidate();
		}
		/// <summary>
		/// Gets or sets the header line color
		/// </summary>
		[Description("Gets or sets the border color of the header.")]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color LineColor
		{
			get {return this.m_LineColor;}
			set
			{
				this.m_LineColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeLineColor()
		{
			return this.m_LineColor != Color.SteelBlue;
		}
		private void ResetLineColor()
		{
			this.m_LineColor = Color.SteelBlue;
			this.Invalidate();
		}
		/// <summary>
		/// Gets or sets the column header fill style
		/// </summary>
		[Description("Gets or sets the fill style of the header.")]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue(FillStyle.VerticalFading)]
		public FillStyle FillStyle
		{
			get {return this.m_FillStyle;}
			set
			{
				this.m_FillStyle = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// VerticalFading matches the DefaultValue attribute and the field initializer.
		/// </summary>
		private void ResetFillStyle()
		{
			this.m_FillStyle = FillStyle.VerticalFading;
			this.Invalidate();
		}

		#endregion
		#endregion

		#endregion
		#region IDisposable Members

		/// <summary>
		/// IDisposable interface's implementation 
		/// </summary>
		public void Dispose()
		{
			// Only the style's reference is dropped; nothing is called on the Font itself.
			// Afterwards the Font getter returns null and ShouldSerializeFont returns false.
			if(this.m_Font != null)
				this.m_Font = null;
		}

		#endregion
		#region Private variables
		/// <summary>
		/// These initializers are the defaults that the ShouldSerialize and Reset methods compare
		/// against and restore. Each instance creates its own Font object.
		/// </summary>
		private Font m_Font = new Font(FontFamily.GenericSansSerif, 8.25F);
		private bool m_ShadowText;
		private Color m_BackColor = Color.LightSkyBlue;
		private Color m_FadeColor = Color.SteelBlue;
		private FillStyle m_FillStyle = FillStyle.VerticalFading;
		private Color m_ForeColor = Color.White;
		private Color m_LineColor = Color.SteelBlue;
		private bool m_WordWrap = true;
		#endregion
	}
	#region Light Grid Band Style converter for the custom design tab
	/// <summary>
	/// Internal class , coverter for the LightGridBandStyle instance
	/// </summary>
	internal sealed class LightGridBandStyleConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// Overrides the ExpandableObjectConverter method.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			// Reporting InstanceDescriptor support lets the designer's code serializer ask this
			// converter how to recreate the object in generated code.
			if (destinationType ==
				typeof(InstanceDescriptor))
			{
				return true;
			}

			return base.CanConvertTo(context, destinationType);
		}
		/// <summary>
		/// Overrides the ExpandableObjectConverter method
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value,
			Type destinationType)
		{
			// The type is matched by its full name, so an instance of a derived type does not
			// match here and goes to the base converter.
			if (destinationType ==
				typeof(InstanceDescriptor) && value.GetType().FullName == "ObriRex.EntrySet.Lists.LightGridBandStyle")
			{
				// Describes a call to the parameterless constructor with no arguments. Passing
				// false for isComplete tells the serializer that the constructor does not restore
				// the state, so the serializer also writes the properties that differ from their
				// defaults.
				return new InstanceDescriptor(typeof(LightGridBandStyle).GetConstructor(Type.EmptyTypes), null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
	#endregion
}
