/*
 * Holds the look of list items in four states, normal, alternating, selected and hot-tracked,
 * along with a shadow color and the item font. Each setter and each ResetX method stores a value
 * and then calls Invalidate, which raises the internal OnInvalidate event when something has
 * subscribed. Color defaults are set by private ShouldSerializeX and ResetX pairs that the
 * designer finds by name, while the enum and int properties rely on DefaultValue attributes. The
 * font and the normal item fore color are assigned in the constructor. The converter at the end
 * makes the object expandable in the property grid and has generated code create it with the
 * parameterless constructor, then assign the changed properties one by one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Hidden from the toolbox and from design-time visibility. The TypeConverter attribute sends
	/// property-grid display and code-serialization requests to ListBoxListStyleConverter, so the
	/// style is edited as a nested property of an owning control.
	/// </summary>
	[Serializable()]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	[TypeConverter(typeof(ListBoxListStyleConverter))]
	public class ListBoxListStyle
	{
		/// <summary>
		/// A subscriber is told of every appearance change, including an assignment that leaves a
		/// value unchanged, with this instance as sender.
		/// </summary>
		internal event EventHandler OnInvalidate;

		#region Internal Class methods
		/// <summary>
		/// Class constructor
		/// </summary>
		public ListBoxListStyle()
		{
			// The constructor runs after the field initializers, so it replaces m_ItemForeColor's
			// SteelBlue initializer with Black. Black is the value that
			// ShouldSerializeItemForeColor and ResetItemForeColor treat as the default, so a new
			// instance is not serialized for that property.
			this.m_Font = new Font(FontFamily.GenericSansSerif, 8.25F);
			this.m_ItemForeColor = Color.Black;
		}

		/// <summary>
		/// Gets the class description
		/// </summary>
		/// <returns>Empty string</returns>
		public override string ToString()
		{
			// Returning empty leaves the collapsed row for this object blank in the property grid,
			// because the expandable converter builds that text through ToString.
			return string.Empty;
		}
		#endregion
		#region Private methods
		/// <summary>
		/// Invalidades the entry set control
		/// </summary>
		private void Invalidate()
		{
			// With no subscriber this does nothing; callers never compare old and new values
			// first.
			if (this.OnInvalidate != null)
				this.OnInvalidate(this, EventArgs.Empty);
		}

		#region Item Properties
		[Description("Gets or sets the shadow color.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color ShadowColor
		{
			get {return this.m_ShadowColor;}
			set
			{
				this.m_ShadowColor = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// Black matches both the field initializer and ResetShadowColor, so an untouched instance
		/// writes no ShadowColor to code.
		/// </summary>
		private bool ShouldSerializeShadowColor()
		{
			return this.m_ShadowColor != Color.Black;
		}
		private void ResetShadowColor()
		{
			this.m_ShadowColor = Color.Black;
			this.Invalidate();
		}
		[Description("Gets or sets the font of the item.")]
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
		/// The same rule as the band style's font: false for null, and true when the family name,
		/// size or style differs from 8.25 point regular generic sans serif. For example, a bold
		/// 8.25 point font in that family differs only in Style, and that is enough to return true.
		/// </summary>
		private bool ShouldSerializeFont()
		{
			if(this.m_Font == null)
				return false;
			if(this.m_Font.FontFamily.Name != FontFamily.GenericSansSerif.Name || this.m_Font.Size != 8.25F || this.m_Font.Style != FontStyle.Regular)
				return true;
			return false;
		}
		[Description("Gets or sets the fore color of the item.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color ItemForeColor
		{
			get {return this.m_ItemForeColor;}
			set
			{
				this.m_ItemForeColor = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// Compares against the Black that the constructor assigns, not the field initializer's
		/// SteelBlue.
		/// </summary>
		private bool ShouldSerializeItemForeColor()
		{
			return this.m_ItemForeColor != Color.Black;
		}
		private void ResetItemForeColor()
		{
			this.m_ItemForeColor = Color.Black;
			this.Invalidate();
		}
		[Description("Gets or sets the item border color.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color ItemBorderColor
		{
			get {return this.m_ItemBorderColor;}
			set
			{
				this.m_ItemBorderColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeItemBorderColor()
		{
			// Silver matches the field initializer, and AlternatingBorderColor uses the same
			// default.
			return this.m_ItemBorderColor != Color.Silver;
		}
		private void ResetItemBorderColor()
		{
			this.m_ItemBorderColor = Color.Silver;
			this.Invalidate();
		}
		/// <summary>
		/// This field has no initializer, so it starts at the enum's zero value. The designer
		/// decides whether to write ItemBorderStyle from the DefaultValue attribute below.
		/// </summary>
		private BorderStyle m_ItemBorderStyle;
		[Description("Gets or sets the item border style.")]
		[DefaultValue(BorderStyle.None)]
		public BorderStyle ItemBorderStyle
		{
			get {return this.m_ItemBorderStyle;}
			set
			{
				this.m_ItemBorderStyle = value;
				this.Invalidate();
			}
		}
		private void ResetItemBorderStyle()
		{
			this.m_ItemBorderStyle = BorderStyle.None;
			this.Invalidate();
		}
		[Description("Gets or sets the item back color.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color ItemBackColor
		{
			get {return this.m_ItemBackColor;}
			set
			{
				this.m_ItemBackColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeItemBackColor()
		{
			// Transparent matches the field initializer; it is compared like any other color
			// value.
			return this.m_ItemBackColor != Color.Transparent;
		}
		private void ResetItemBackColor()
		{
			this.m_ItemBackColor = Color.Transparent;
			this.Invalidate();
		}
		[Description("Gets or sets the item fade color.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color ItemFadeColor
		{
			get {return this.m_ItemFadeColor;}
			set
			{
				this.m_ItemFadeColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeItemFadeColor()
		{
			// Gainsboro matches the field initializer and ResetItemFadeColor.
			return this.m_ItemFadeColor != Color.Gainsboro;
		}
		private void ResetItemFadeColor()
		{
			this.m_ItemFadeColor = Color.Gainsboro;
			this.Invalidate();
		}
		/// <summary>
		/// m_ItemFillStyle has no initializer, so it starts at the enum's zero value. Serialization
		/// is decided by this DefaultValue attribute.
		/// </summary>
		[Description("Gets or sets the item fill style.")]
		[DefaultValue(FillStyle.Flat)]
		[Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public FillStyle ItemFillStyle
		{
			get {return this.m_ItemFillStyle;}
			set
			{
				this.m_ItemFillStyle = value;
				this.Invalidate();
			}
		}
		private void ResetItemFillStyle()
		{
			this.m_ItemFillStyle = FillStyle.Flat;
			this.Invalidate();
		}
		/// <summary>
		/// Gets or sets the item shape
		/// </summary>
		[Description("Gets or sets the item shape.")]
		[DefaultValue(Shape.Vista)]
		public Shape ItemShape
		{
			get {return this.m_ItemShape;}
			set
			{
				this.m_ItemShape = value;
				this.Invalidate();
			}
		}
		private void ResetItemShape()
		{
			// Vista matches the field initializer and the DefaultValue attribute above.
			this.m_ItemShape = Shape.Vista;
			this.Invalidate();
		}
		#endregion
		#region Selection Properties

		/// <summary>
		/// Gets or sets the selection border color
		/// </summary>
		[Description("Gets or sets the selection border color.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color SelectionBorderColor
		{
			get {return this.m_SelectionBorderColor;}
			set
			{
				this.m_SelectionBorderColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeSelectionBorderColor()
		{
			// FromArgb with three arguments gives an opaque color with these red, green and blue
			// parts. The same call appears in the field initializer and in
			// ResetSelectionBorderColor, and two colors built this way compare equal, so an
			// untouched instance is not serialized.
			return this.m_SelectionBorderColor != Color.FromArgb(113, 200, 255);
		}
		private void ResetSelectionBorderColor()
		{
			this.m_SelectionBorderColor = Color.FromArgb(113, 200, 255);
			this.Invalidate();
		}
		/// <summary>
		/// Gets or sets the selection border style
		/// </summary>
		[Description("Gets or sets the selection border style.")]
		[DefaultValue(BorderStyle.Solid)]
		public BorderStyle SelectionBorderStyle
		{
			get {return this.m_SelectionBorderStyle;}
			set
			{
				this.m_SelectionBorderStyle = value;
				this.Invalidate();
			}
		}
		private void ResetSelectionBorderStyle()
		{
			// Solid matches the field initializer, unlike the item and alternating border styles,
			// which have no initializer.
			this.m_SelectionBorderStyle = BorderStyle.Solid;
			this.Invalidate();
		}
		/// <summary>
		/// Gets or sets the selection fore color
		/// </summary>
		[Description("Gets or sets the selection fore color.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color SelectionForeColor
		{
			get {return this.m_SelectionForeColor;}
			set
			{
				this.m_SelectionForeColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeSelectionForeColor()
		{
			// SelectionForeColor, ItemForeColor, AlternatingForeColor and ShadowColor all default
			// to Black but are stored separately.
			return this.m_SelectionForeColor != Color.Black;
		}
		private void ResetSelectionForeColor()
		{
			this.m_SelectionForeColor = Color.Black;
			this.Invalidate();
		}
		/// <summary>
		/// Gets or sets the selection back color
		/// </summary>
		[Description("Gets or sets the selection back color.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color SelectionBackColor
		{
			get {return this.m_SelectionBackColor;}
			set
			{
				this.m_SelectionBackColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeSelectionBackColor()
		{
			// LightBlue matches the field initializer and ResetSelectionBackColor.
			return this.m_SelectionBackColor != Color.LightBlue;
		}
		private void ResetSelectionBackColor()
		{
			this.m_SelectionBackColor = Color.LightBlue;
			this.Invalidate();
		}
		/// <summary>
		/// Gets or sets the selection fade color
		/// </summary>
		[Description("Gets or sets the selection fade color.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color SelectionFadeColor
		{
			get {return this.m_SelectionFadeColor;}
			set
			{
				this.m_SelectionFadeColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeSelectionFadeColor()
		{
			// AliceBlue matches the field initializer and ResetSelectionFadeColor.
			return this.m_SelectionFadeColor != Color.AliceBlue;
		}
		private void ResetSelectionFadeColor()
		{
			this.m_SelectionFadeColor = Color.AliceBlue;
			this.Invalidate();
		}
		/// <summary>
		/// Gets or sets the selection fill style
		/// </summary>
		[Description("Gets or sets the selection fill style.")]
		[DefaultValue(FillStyle.VerticalFading2)]
		[Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public FillStyle SelectionFillStyle
		{
			get {return this.m_SelectionFillStyle;}
			set
			{
				this.m_SelectionFillStyle = value;
				this.Invalidate();
			}
		}
		private void ResetSelectionFillStyle()
		{
			// VerticalFading2 matches the DefaultValue attribute and the field initializer.
			this.m_SelectionFillStyle = FillStyle.VerticalFading2;
			this.Invalidate();
		}

		#endregion
		#region Color Alternating Properties
		/// <summary>
		/// Gets or sets the alternating item border style
		/// </summary>
		[Description("Gets or sets the alternating item border style.")]
		[DefaultValue(BorderStyle.None)]
		public BorderStyle AlternatingBorderStyle
		{
			get {return this.m_AlternatingBorderStyle;}
			set
			{
				this.m_AlternatingBorderStyle = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// m_AlternatingBorderStyle has no initializer, so a new instance starts at the enum's zero
		/// value, while Reset writes BorderStyle.None explicitly.
		/// </summary>
		private void ResetAlternatingBorderStyle()
		{
			this.m_AlternatingBorderStyle = BorderStyle.None;
			this.Invalidate();
		}
		/// <summary>
		/// Gets or sets the alternating border color
		/// </summary>
		[Description("Gets or sets the alternating border color.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color AlternatingBorderColor
		{
			get {return this.m_AlternatingBorderColor;}
			set
			{
				this.m_AlternatingBorderColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeAlternatingBorderColor()
		{
			// Each alternating color is compared against the same value that its field initializer
			// and Reset method use: Silver here, then Black, WhiteSmoke and Silver.
			return this.m_AlternatingBorderColor != Color.Silver;
		}
		private void ResetAlternatingBorderColor()
		{
			this.m_AlternatingBorderColor = Color.Silver;
			this.Invalidate();
		}
		/// <summary>
		/// Gets or sets the alternating fore color
		/// </summary>
		[Description("Gets or sets the alternating fore color.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color AlternatingForeColor
		{
			get {return this.m_AlternatingForeColor;}
			set
			{
				this.m_AlternatingForeColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeAlternatingForeColor()
		{
			return this.m_AlternatingForeColor != Color.Black;
		}
		private void ResetAlternatingForeColor()
		{
			this.m_AlternatingForeColor = Color.Black;
			this.Invalidate();
		}
		/// <summary>
		/// Gets or sets the alternating back color
		/// </summary>
		[Description("Gets or sets the alternating back color.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color AlternatingBackColor
		{
			get {return this.m_AlternatingBackColor;}
			set
			{
				this.m_AlternatingBackColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeAlternatingBackColor()
		{
			// WhiteSmoke matches the field initializer and ResetAlternatingBackColor.
			return this.m_AlternatingBackColor != Color.WhiteSmoke;
		}
		private void ResetAlternatingBackColor()
		{
			this.m_AlternatingBackColor = Color.WhiteSmoke;
			this.Invalidate();
		}
		/// <summary>
		/// Gets or sets the alternating fade color
		/// </summary>
		[Description("Gets or sets the alternating fade color.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color AlternatingFadeColor
		{
			get {return this.m_AlternatingFadeColor;}
			set
			{
				this.m_AlternatingFadeColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeAlternatingFadeColor()
		{
			return this.m_AlternatingFadeColor != Color.Silver;
		}
		private void ResetAlternatingFadeColor()
		{
			this.m_AlternatingFadeColor = Color.Silver;
			this.Invalidate();
		}
		#endregion
		#region Hot tracking
		/// <summary>
		/// Gets or sets the hot tracking color
		/// </summary>
		[Description("Gets or sets the color of hot track.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color TrackingBackColor
		{
			get {return this.m_TrackingBackColor;}
			set
			{
				this.m_TrackingBackColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeTrackingBackColor()
		{
			// SkyBlue matches the field initializer and ResetTrackingBackColor.
			return this.m_TrackingBackColor != Color.SkyBlue;
		}
		private void ResetTrackingBackColor()
		{
			this.m_TrackingBackColor = Color.SkyBlue;
			this.Invalidate();
		}
		/// <summary>
		/// Gets or sets the trasnparency value for the tracking color
		/// </summary>
		[Description("Gets or sets the transparency value of the tracking.")]
		[DefaultValue(75)]
		[Category("Appearance")]
		public int TrackingTransparency
		{
			get {return this.m_TrackingTransparency;}
			set
			{
				// Clamps the value into the range 0 to 100 before storing it: 150 becomes 100, -5
				// becomes 0 and 40 stays 40. The event is raised in every case, even when the
				// clamped value equals the current one.
				if(value > 100)
					this.m_TrackingTransparency = 100;
				else
					if(value < 0)
					this.m_TrackingTransparency = 0;
				else
					this.m_TrackingTransparency = value;
				this.Invalidate();
			}
		}
		private void ResetTrackingTransparency()
		{
			// Writes 75 directly, skipping the clamp; 75 is inside the range and matches both the
			// DefaultValue attribute and the field initializer.
			this.m_TrackingTransparency = 75;
			this.Invalidate();
		}

		#endregion
		#endregion
		#region Private variables
		/// <summary>
		/// These initializers are the defaults that the ShouldSerialize and Reset methods compare
		/// against and restore. m_Font is left null here and is created in the constructor, and
		/// m_ItemForeColor is replaced there with Black.
		/// </summary>
		private Color m_ShadowColor = Color.Black;
		private Font m_Font;
		private Color m_ItemForeColor = Color.SteelBlue;
		private Color m_ItemBorderColor = Color.Silver;
		private Color m_ItemBackColor = Color.Transparent;
		private Color m_ItemFadeColor = Color.Gainsboro;
		private FillStyle m_ItemFillStyle;
		private Shape m_ItemShape = Shape.Vista;
		private BorderStyle m_AlternatingBorderStyle;
		private Color m_AlternatingBorderColor = Color.Silver;
		private Color m_AlternatingForeColor = Color.Black;
		private Color m_AlternatingBackColor = Color.WhiteSmoke;
		private Color m_AlternatingFadeColor = Color.Silver;
		/// <summary>
		/// Must stay identical to the FromArgb values in ShouldSerializeSelectionBorderColor and
		/// ResetSelectionBorderColor.
		/// </summary>
		private Color m_SelectionBorderColor = Color.FromArgb(113,200,255);
		private BorderStyle m_SelectionBorderStyle = BorderStyle.Solid;
		private Color m_SelectionForeColor = Color.Black;
		private Color m_SelectionBackColor = Color.LightBlue;
		private Color m_SelectionFadeColor = Color.AliceBlue;
		private FillStyle m_SelectionFillStyle = FillStyle.VerticalFading2;
		private Color m_TrackingBackColor = Color.SkyBlue;
		/// <summary>
		/// Starts inside the 0 to 100 range that the setter enforces.
		/// </summary>
		private int m_TrackingTransparency = 75;
		#endregion 
		
}
	#region List Box List Style converter for the custom design tab
	/// <summary>
	/// Internal class , coverter for the ListBoxListStyle instance
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal sealed class ListBoxListStyleConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// Overrides the ExpandableObjectConverter method.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			// Reporting InstanceDescriptor support lets the designer's code serializer ask this
			// converter how to recreate the style in generated code.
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
			// The type is matched by its full name, so an instance of a derived type falls through
			// to the base converter.
			if (destinationType ==
				typeof(InstanceDescriptor) && value.GetType().FullName == "ObriRex.EntrySet.Lists.ListBoxListStyle")
			{
				// Describes a parameterless constructor call with no arguments. Passing false for
				// isComplete means the serializer then writes each property that differs from its
				// default.
				return new InstanceDescriptor(typeof(ListBoxListStyle).GetConstructor(Type.EmptyTypes), null, false);
			}

			// Any other destination type, such as the string shown in the property grid, is
			// handled by ExpandableObjectConverter.
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
	#endregion
}
