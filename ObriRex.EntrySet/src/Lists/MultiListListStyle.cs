/*
 * Holds the appearance settings of a MultiList: two fonts, and the colors, border and fill styles,
 * item shape and hot-track transparency used for normal, alternating, selected, tracked and
 * checkbox drawing. Each public setter stores its value and then raises the internal OnInvalidate
 * event, so a subscriber hears of every change in order. The private ShouldSerializeX and ResetX
 * pairs, and the DefaultValue attributes, follow the component model naming pattern that the
 * designer uses to persist only non-default values and to offer Reset in the property grid. The
 * converter at the end makes the style expandable in the grid and tells the code serializer to
 * rebuild it through the parameterless constructor. Dispose releases the two fonts that the
 * constructor creates.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Represents a set of properties that control the appearance of the <see cref="MultiList"/>.
	/// </summary>
	[Serializable, DesignTimeVisible(false), ToolboxItem(false), TypeConverter(typeof(MultiListListStyleConverter))]
	public class MultiListListStyle : IDisposable
	{
		#region Private Members
		/// <summary>
		/// Both fonts are created in the constructor and are released and set to null by Dispose,
		/// after which FontText and FontDescription return null until new fonts are assigned.
		/// </summary>
		private Font m_FontText, m_FontDescription;
		private bool m_DescriptionIndent = true;
		private Color m_ItemBorderColor = Color.Silver;
		/// <summary>
		/// This initializer runs first but the constructor then overwrites it with Black, and Black
		/// is the value that ShouldSerializeItemForeColor and ResetItemForeColor treat as the
		/// default.
		/// </summary>
		private Color m_ItemForeColor = Color.SteelBlue;
		private Color m_ItemDescriptionColor = Color.DimGray;
		private Color m_ItemBackColor = Color.Transparent;
		private Color m_ItemFadeColor = Color.Gainsboro;
		/// <summary>
		/// Nothing initializes this field, so it keeps the enum's zero value until a value is set
		/// or ResetItemBorderStyle runs.
		/// </summary>
		private BorderStyle m_ItemBorderStyle;
		private FillStyle m_ItemFillStyle;
		private Shape m_ItemShape = Shape.Vista;
		private BorderStyle m_AlternatingBorderStyle;
		private Color m_AlternatingBorderColor = Color.Silver;
		private Color m_AlternatingForeColor = Color.Black;
		private Color m_AlternatingDescriptionColor = Color.DimGray;
		private Color m_AlternatingBackColor = Color.WhiteSmoke;
		private Color m_AlternatingFadeColor = Color.Silver;
		/// <summary>
		/// The Color.FromArgb defaults here and on m_CheckBackColor are repeated literally in their
		/// ShouldSerialize and Reset methods, so changing one means changing all three places.
		/// </summary>
		private Color m_SelectionBorderColor = Color.FromArgb(113, 200, 255);
		private BorderStyle m_SelectionBorderStyle = BorderStyle.Solid;
		private Color m_SelectionForeColor = Color.Black;
		private Color m_SelectionDescriptionColor = Color.Black;
		private Color m_SelectionBackColor = Color.LightBlue;
		private Color m_SelectionFadeColor = Color.AliceBlue;
		private FillStyle m_SelectionFillStyle = FillStyle.VerticalFading2;
		private Color m_TrackingBackColor = Color.SkyBlue;
		/// <summary>
		/// Kept within 0 to 100 by the TrackingTransparency setter. The field initializer itself is
		/// not clamped.
		/// </summary>
		private int m_TrackingTransparency = 75;
		private Color m_CheckBackColor = Color.FromArgb(115, 184, 237);
		private Color m_CheckForeColor = Color.Black;
		private Color m_CheckFadeColor = Color.White;
		private Color m_CheckBorderColor = Color.DimGray;
		private Color m_CheckGlassEffectColor = Color.AliceBlue;
		private Color m_ShadowColor = Color.Black;
		#endregion

		public MultiListListStyle()
		{
			// Sans serif at 8.25 points in Regular style is the baseline that
			// ShouldSerializeFontText compares against. A font equal to it is left out of the
			// designer's generated code.
			m_FontText = new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Regular);
			// The Font(FontFamily, float) overload gives Regular style, which matches what
			// ShouldSerializeFontDescription checks.
			m_FontDescription = new Font(FontFamily.GenericSansSerif, 8.25f);

			m_ItemForeColor = Color.Black;
			m_ItemDescriptionColor = Color.DimGray;
		}

		~MultiListListStyle()
		{
			// The fonts may be shared with other controls and have their own finalizers, so the
			// finalizer drops the references rather than disposing them.
			m_FontText = null;
			m_FontDescription = null;
			// Both font fields were set to null just above, so this call finds nothing to dispose.
			Dispose();
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The expandable row for this object in the property grid takes its text from the base
		/// converter, which uses ToString. Returning an empty string therefore leaves that row
		/// blank and shows only the child properties.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		#region Events Fields
		/// <summary>
		/// Internal, so only code inside this assembly can subscribe. Every setter in this class
		/// raises it, and so do all the ResetX methods except ResetDescriptionIndent.
		/// </summary>
		internal event EventHandler OnInvalidate;
		private void Invalidate()
		{
			// The null check lets a style with no subscriber be changed without throwing. The
			// sender is this style and the arguments carry no data.
			if(OnInvalidate != null) OnInvalidate(this, EventArgs.Empty);
		}
		#endregion

		#region Public Properties

		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the shadow color.")]
		public Color ShadowColor
		{
			get { return m_ShadowColor; }
			set { m_ShadowColor = value; Invalidate(); }
		}
		/// <summary>
		/// The designer calls this ShouldSerialize method by name to decide whether to write
		/// ShadowColor into generated code, and calls the Reset method from the property grid. The
		/// same pair pattern repeats for every Color property below.
		/// </summary>
		private bool ShouldSerializeShadowColor() { return (m_ShadowColor != Color.Black); }
		private void ResetShadowColor() { m_ShadowColor = Color.Black; Invalidate(); }


		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the checkbox glass effect color.")]
		public Color CheckGlassEffectColor
		{
			get { return m_CheckGlassEffectColor; }
			set { m_CheckGlassEffectColor = value; Invalidate(); }
		}
		private bool ShouldSerializeCheckGlassEffectColor() { return (m_CheckGlassEffectColor != Color.AliceBlue); }
		private void ResetCheckGlassEffectColor() { m_CheckGlassEffectColor = Color.AliceBlue; Invalidate(); }

		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the checkbox border color.")]
		public Color CheckBorderColor
		{
			get { return m_CheckBorderColor; }
			set { m_CheckBorderColor = value; Invalidate(); }
		}
		private bool ShouldSerializeCheckBorderColor() { return (m_CheckBorderColor != Color.DimGray); }
		private void ResetCheckBorderColor() { m_CheckBorderColor = Color.DimGray; Invalidate(); }

		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the checkbox fore color.")]
		public Color CheckForeColor
		{
			get { return m_CheckForeColor; }
			set { m_CheckForeColor = value; Invalidate(); }
		}
		private bool ShouldSerializeCheckForeColor() { return (m_CheckForeColor != Color.Black); }
		private void ResetCheckForeColor() { m_CheckForeColor = Color.Black; Invalidate(); }

		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the checkbox fade color.")]
		public Color CheckFadeColor
		{
			get { return m_CheckFadeColor; }
			set { m_CheckFadeColor = value; Invalidate(); }
		}
		private bool ShouldSerializeCheckFadeColor() { return (m_CheckFadeColor != Color.White); }
		private void ResetCheckFadeColor() { m_CheckFadeColor = Color.White; Invalidate(); }

		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the checkbox background color.")]
		public Color CheckBackColor
		{
			get { return m_CheckBackColor; }
			set { m_CheckBackColor = value; Invalidate(); }
		}
		/// <summary>
		/// Color equality also compares name and known-color state. So a named color picked in the
		/// editor is seen as changed, and is serialized, even when its ARGB matches this default.
		/// </summary>
		private bool ShouldSerializeCheckBackColor() { return (m_CheckBackColor != Color.FromArgb(115, 184, 237)); }
		private void ResetCheckBackColor() { m_CheckBackColor = Color.FromArgb(115, 184, 237); Invalidate(); }

		[Description("Gets or sets the font of the item text.")]
		public Font FontText
		{
			get { return m_FontText; }
			// The new font is stored as given. A null value is accepted, and
			// ShouldSerializeFontText then returns false for it.
			set { m_FontText = value; Invalidate();	}
		}

		private bool ShouldSerializeFontText()
		{
			// A null font is never serialized, which also covers the state after Dispose.
			if(m_FontText == null) return false;
			// Only family name, size and style are compared. For example, size 9 or a Bold style
			// returns true, while a font that differs only in unit or character set returns false.
			if(m_FontText.FontFamily.Name != FontFamily.GenericSansSerif.Name || m_FontText.Size != 8.25f || m_FontText.Style != FontStyle.Regular) return true;
			return false;
		}
		
		[Description("Gets or sets the font of the item description.")]
		public Font FontDescription
		{
			get { return m_FontDescription; }
			set { m_FontDescription =value; Invalidate();}
		}

		private bool ShouldSerializeFontDescription()
		{
			if(m_FontDescription== null) return false;
			// Same test as ShouldSerializeFontText, applied to the description font, which by
			// default is also sans serif at 8.25 in Regular style.
			if(m_FontDescription.FontFamily.Name != FontFamily.GenericSansSerif.Name || m_FontDescription.Size != 8.25f || m_FontDescription.Style != FontStyle.Regular) return true;
			return false;
		}
		
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the fore color of the item.")]
		public Color ItemForeColor
		{
			get { return m_ItemForeColor; }
			set { m_ItemForeColor = value; Invalidate();	}
		}
		private bool ShouldSerializeItemForeColor() { return (m_ItemForeColor != Color.Black); }
		private void ResetItemForeColor() { m_ItemForeColor = Color.Black; Invalidate(); }

		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the description color of the item.")]
		public Color ItemDescriptionColor
		{
			get { return m_ItemDescriptionColor; }
			set { m_ItemDescriptionColor = value; Invalidate();	}
		}
		private bool ShouldSerializeItemDescriptionColor() { return (m_ItemDescriptionColor != Color.DimGray); }
		private void ResetItemDescriptionColor() { m_ItemDescriptionColor = Color.DimGray; Invalidate(); }

		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the item border color.")]
		public Color ItemBorderColor
		{
			get { return m_ItemBorderColor; }
			set { m_ItemBorderColor = value; Invalidate();	}
		}
		private bool ShouldSerializeItemBorderColor() { return (m_ItemBorderColor != Color.Silver); }
		private void ResetItemBorderColor() { m_ItemBorderColor = Color.Silver; Invalidate(); }

		/// <summary>
		/// Enum, int and bool properties such as this one have no ShouldSerialize method. The
		/// designer instead compares the current value with the DefaultValue attribute, which must
		/// stay in step with the ResetX value.
		/// </summary>
		[Description("Gets or sets the item border style.")]
		[DefaultValue(typeof(BorderStyle), "None")]
		public BorderStyle ItemBorderStyle
		{
			get { return m_ItemBorderStyle; }
			set { m_ItemBorderStyle = value; Invalidate();	}
		}
		/// <summary>
		/// Sets the value that the DefaultValue attribute names and raises OnInvalidate, matching
		/// the Color resets.
		/// </summary>
		private void ResetItemBorderStyle() { m_ItemBorderStyle = BorderStyle.None; Invalidate(); }

		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the item back color.")]
		public Color ItemBackColor
		{
			get { return m_ItemBackColor; }
			set { m_ItemBackColor = value; Invalidate();	}
		}
		private bool ShouldSerializeItemBackColor() { return (m_ItemBackColor != Color.Transparent); }
		private void ResetItemBackColor() { m_ItemBackColor = Color.Transparent; Invalidate(); }

		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the item fade color.")]
		public Color ItemFadeColor
		{
			get { return m_ItemFadeColor; }
			set { m_ItemFadeColor = value; Invalidate(); }
		}
		private bool ShouldSerializeItemFadeColor() { return (m_ItemFadeColor != Color.Gainsboro); }
		private void ResetItemFadeColor() { m_ItemFadeColor = Color.Gainsboro; Invalidate(); }

		[Editor(typeof(FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the item fill style.")]
		[DefaultValue(typeof(FillStyle), "Flat")]
		public FillStyle ItemFillStyle
		{
			get { return m_ItemFillStyle; }
			set { m_ItemFillStyle = value; Invalidate();	}
		}
		private void ResetItemFillStyle() { m_ItemFillStyle = FillStyle.Flat; Invalidate(); }


		[Description("Gets or sets the item shape.")]
		[DefaultValue(typeof(Shape), "Vista")]
		public Shape ItemShape
		{
			get { return m_ItemShape; }
			set { m_ItemShape = value; Invalidate();	}
		}
		private void ResetItemShape() { m_ItemShape = Shape.Vista; Invalidate(); }

		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the selection border color.")]
		public Color SelectionBorderColor
		{
			get { return m_SelectionBorderColor; }
			set { m_SelectionBorderColor = value; Invalidate();	}
		}
		/// <summary>
		/// With the initial value, this returns false. After a user picks a different blue, or the
		/// same ARGB under a known color name, it returns true.
		/// </summary>
		private bool ShouldSerializeSelectionBorderColor() { return (m_SelectionBorderColor != Color.FromArgb(113, 200, 255)); }
		private void ResetSelectionBorderColor() { m_SelectionBorderColor = Color.FromArgb(113, 200, 255); Invalidate(); }

		[Description("Gets or sets the selection border style.")]
		[DefaultValue(typeof(BorderStyle), "Solid")]
		public BorderStyle SelectionBorderStyle
		{
			get { return m_SelectionBorderStyle; }
			set { m_SelectionBorderStyle = value; Invalidate();	}
		}
		private void ResetSelectionBorderStyle() { m_SelectionBorderStyle = BorderStyle.Solid; Invalidate(); }

		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the selection fore color.")]
		public Color SelectionForeColor
		{
			get { return m_SelectionForeColor; }
			set { m_SelectionForeColor = value; Invalidate();	}
		}
		private bool ShouldSerializeSelectionForeColor() { return (m_SelectionForeColor != Color.Black); }
		private void ResetSelectionForeColor() { m_SelectionForeColor = Color.Black;	Invalidate(); }

		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the selection description color.")]
		public Color SelectionDescriptionColor
		{
			get { return m_SelectionDescriptionColor; }
			set { m_SelectionDescriptionColor = value; Invalidate();	}
		}
		private bool ShouldSerializeSelectionDescriptionColor() { return (m_SelectionDescriptionColor != Color.Black); }
		private void ResetSelectionDescriptionColor() { m_SelectionDescriptionColor = Color.Black; Invalidate(); }


		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the selection back color.")]
		public Color SelectionBackColor
		{
			get { return m_SelectionBackColor; }
			set { m_SelectionBackColor =value; Invalidate();	}
		}
		private bool ShouldSerializeSelectionBackColor() { return (m_SelectionBackColor != Color.LightBlue); }
		private void ResetSelectionBackColor() { m_SelectionBackColor = Color.LightBlue; Invalidate(); }

		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the selection fade color.")]
		public Color SelectionFadeColor
		{
			get { return m_SelectionFadeColor; }
			set { m_SelectionFadeColor = value; Invalidate();	}
		}
		private bool ShouldSerializeSelectionFadeColor() { return (m_SelectionFadeColor != Color.AliceBlue); }
		private void ResetSelectionFadeColor() { m_SelectionFadeColor = Color.AliceBlue; Invalidate(); }
		
		[Editor(typeof(FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the selection fill style.")]
		[DefaultValue(typeof(FillStyle), "VerticalFading2")]
		public FillStyle SelectionFillStyle
		{
			get { return m_SelectionFillStyle; }
			set { m_SelectionFillStyle = value; Invalidate();	}
		}
		private void ResetSelectionFillStyle() { m_SelectionFillStyle = FillStyle.VerticalFading2; Invalidate(); }

		[Description("Gets or sets the alternating item border style.")]
		[DefaultValue(typeof(BorderStyle), "None")]
		public BorderStyle AlternatingBorderStyle
		{
			get { return m_AlternatingBorderStyle; }
			set { m_AlternatingBorderStyle = value; Invalidate(); }
		}
		private void ResetAlternatingBorderStyle() { m_AlternatingBorderStyle = BorderStyle.None; Invalidate(); }

		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the alternating border color.")]
		public Color AlternatingBorderColor
		{
			get { return m_AlternatingBorderColor; }
			set { m_AlternatingBorderColor = value; Invalidate();	}
		}
		private bool ShouldSerializeAlternatingBorderColor() { return (m_AlternatingBorderColor != Color.Silver); }
		private void ResetAlternatingBorderColor() { m_AlternatingBorderColor = Color.Silver; Invalidate();	}

		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the alternating fore color.")]
		public Color AlternatingForeColor
		{
			get { return m_AlternatingForeColor; }
			set { m_AlternatingForeColor = value; Invalidate();	}
		}
		private bool ShouldSerializeAlternatingForeColor() { return (m_AlternatingForeColor != Color.Black); }
		private void ResetAlternatingForeColor() { m_AlternatingForeColor = Color.Black; Invalidate();	}


		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the alternating description color.")]
		public Color AlternatingDescriptionColor
		{
			get { return m_AlternatingDescriptionColor; }
			set { m_AlternatingDescriptionColor = value; Invalidate();	}
		}
		private bool ShouldSerializeAlternatingDescriptionColor() { return (m_AlternatingDescriptionColor != Color.DimGray); }
		private void ResetAlternatingDescriptionColor() { m_AlternatingDescriptionColor = Color.DimGray; Invalidate(); }

		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the alternating back color.")]
		public Color AlternatingBackColor
		{
			get { return m_AlternatingBackColor; }
			set { m_AlternatingBackColor = value; Invalidate();	}
		}
		private bool ShouldSerializeAlternatingBackColor() { return (m_AlternatingBackColor != Color.WhiteSmoke); }
		private void ResetAlternatingBackColor() { m_AlternatingBackColor = Color.WhiteSmoke; Invalidate(); }

		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the alternating fade color.")]
		public Color AlternatingFadeColor
		{
			get { return m_AlternatingFadeColor; }
			set { m_AlternatingFadeColor = value; Invalidate();	}
		}
		private bool ShouldSerializeAlternatingFadeColor() { return (m_AlternatingFadeColor != Color.Silver); }
		private void ResetAlternatingFadeColor() { m_AlternatingFadeColor = Color.Silver; Invalidate();	}


		/// <summary>
		/// The getter and setter follow the same store-then-invalidate pattern as the other colors.
		/// How this color and TrackingTransparency are combined when drawing is left to the
		/// consumer of the style.
		/// </summary>
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the color of hot track.")]
		public Color TrackingBackColor
 		{
			get { return m_TrackingBackColor; }
			set { m_TrackingBackColor = value; Invalidate();	}
		}
		private bool ShouldSerializeTrackingBackColor() { return (m_TrackingBackColor != Color.SkyBlue); }
		private void ResetTrackingBackColor() { m_TrackingBackColor = Color.SkyBlue; Invalidate();	}

		[Category("Appearance")]
		[Description("Gets or sets the transparency value of the tracking."), DefaultValue(75)]
		public int TrackingTransparency
		{
			get { return m_TrackingTransparency; }
			set
			{
				// Out-of-range input is clamped rather than rejected. For example, 150 becomes
				// 100, -5 becomes 0, and 40 is kept as 40. OnInvalidate is raised in every case,
				// including when the value was clamped.
				if(value > 100) m_TrackingTransparency = 100;
				else if(value < 0) m_TrackingTransparency = 0;
				else m_TrackingTransparency = value;

				Invalidate();
			}
		}
		/// <summary>
		/// Restores the value that the DefaultValue(75) attribute declares.
		/// </summary>
		private void ResetTrackingTransparency() { m_TrackingTransparency = 75; Invalidate(); }

		[Category("Appearance")]
		[Description("Gets or sets the DescriptionIndent align of the list."), DefaultValue(typeof(bool), "True")]
		public bool DescriptionIndent
		{
			get { return m_DescriptionIndent; }
			set { m_DescriptionIndent = value; Invalidate();	}
		}
		/// <summary>
		/// Restores true, the value named by the DefaultValue attribute, so the property stops
		/// being serialized.
		/// </summary>
		private void ResetDescriptionIndent() { m_DescriptionIndent = true; }
		#endregion

		#region IDisposable Members

		/// <summary>
		/// Each font is disposed and then set to null, so calling Dispose again does nothing. After
		/// this call the font properties return null until new fonts are assigned.
		/// </summary>
		public void Dispose()
		{
			if (m_FontText != null)
			{
				m_FontText.Dispose();
				m_FontText = null;
			}

			if (m_FontDescription != null)
			{
				m_FontDescription.Dispose();
				m_FontDescription = null;
			}

		}

		#endregion
	}

	#region MultiListStyleConverter Class

	/// <summary>
	/// Deriving from ExpandableObjectConverter is what lets the property grid open the style into
	/// its individual properties.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal sealed class MultiListListStyleConverter:ExpandableObjectConverter
	{
		/// <summary>
		/// Reporting support for InstanceDescriptor lets the designer's code serializer ask how to
		/// recreate the style object in generated code. All other targets are left to the base
		/// converter.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
		{
			if(destinationType == typeof(InstanceDescriptor)) return true; 
			return base.CanConvertTo(context, destinationType);
		}
	
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// The type is matched by its full name string. Any other value or destination, such as
			// a string, goes to the base converter, and for a string that produces the empty
			// ToString result. Because GetType is called on value, a null value with an
			// InstanceDescriptor destination throws here.
			if(destinationType != typeof(InstanceDescriptor) || value.GetType().FullName != "ObriRex.EntrySet.Lists.MultiListListStyle") return base.ConvertTo(context, culture, value, destinationType);

			// Looks up the public parameterless constructor, so generated code creates the style
			// with its built-in defaults.
			ConstructorInfo ci = typeof(MultiListListStyle).GetConstructor(Type.EmptyTypes);
			// With no arguments and isComplete false, the serializer emits the constructor call
			// and then writes separate assignments for each property whose ShouldSerialize method
			// or DefaultValue comparison marks it as changed.
			return new InstanceDescriptor(ci, null, false);
		}
	}

	#endregion
}
