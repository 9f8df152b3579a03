/*
 * Holds the appearance settings of a colored item list: fonts, colors, fill styles, borders and
 * shapes for plain, selected and alternating items, plus a tracking highlight and a shadow color.
 * Every setter and every Reset method stores the value and then calls Invalidate, which raises
 * OnInvalidate so that a subscribed owner can repaint. The object draws nothing itself. For each
 * property, a DefaultValue attribute or a private ShouldSerialize/Reset pair decides whether the
 * designer shows the value as changed and writes it into generated code. The converter named below
 * makes the object expandable in the property grid and lets the designer emit it as a constructor
 * call.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// ToolboxItem(false) keeps the class out of the toolbox, and DesignTimeVisible(false) keeps it
	/// from showing as a component. The object is only reached through the property of a list that
	/// exposes it.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ColorListListStyleConverter))]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class ColorListListStyle
	{

		#region Public Properties

		[Description("Gets or sets the DescriptionIndent align of the list."), DefaultValue(false), Category("Appearance")]
		public bool DescriptionIndent
		{
			get { return m_DescriptionIndent; }
			set { m_DescriptionIndent = value; Invalidate(); }
		}
		private bool m_DescriptionIndent = false;
		/// <summary>
		/// The component model finds private ResetX and ShouldSerializeX methods by name through
		/// reflection, so renaming a property without renaming its pair silently disconnects them.
		/// A Reset method writes the field directly and then raises Invalidate once.
		/// </summary>
		private void ResetDescriptionIndent()
		{
			this.m_DescriptionIndent = false;
			Invalidate();
		}

		[Description("Gets or sets the transparency value of the tracking."), Category("Appearance"), DefaultValue(75)]
		public int TrackingTransparency
		{
			get { return m_TrackingTransparency; }
			// Out-of-range input is clamped rather than rejected: 150 is stored as 100, -5 as 0,
			// and 40 stays 40.
			set
			{
				// Check whether the value adjust to the limits.
				if (value > 100)
					m_TrackingTransparency = 100;
				else if (value < 0)
					m_TrackingTransparency = 0;
				else
					m_TrackingTransparency = value;

				// Redraw control because the property is changed.
				Invalidate();
			}
		}
		/// <summary>
		/// The initial 75 matches DefaultValue(75) on the property and the value used by
		/// ResetTrackingTransparency. All three have to agree, or a fresh instance is shown and
		/// written as changed.
		/// </summary>
		private int m_TrackingTransparency = 75;
		private void ResetTrackingTransparency()
		{
			this.m_TrackingTransparency = 75;
			Invalidate();
		}

		[Description("Gets or sets the color of hot track."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color TrackingBackColor
		{
			get { return m_TrackingBackColor; }
			set { m_TrackingBackColor = value; Invalidate(); }
		}
		private Color m_TrackingBackColor = Color.SkyBlue;
		/// <summary>
		/// Returns true only when the color is not equal to Color.SkyBlue, and only then does the
		/// designer write TrackingBackColor. System.Drawing's Color equality also compares the
		/// known-color name. A color built with FromArgb that has the same ARGB as SkyBlue is
		/// therefore not equal to it, and it gets serialized.
		/// </summary>
		private bool ShouldSerializeTrackingBackColor() { return (m_TrackingBackColor == Color.SkyBlue) == false; }
		private void ResetTrackingBackColor()
		{
			this.m_TrackingBackColor = Color.SkyBlue;
			Invalidate();
		}

		[Description("Gets or sets the size of the color box painted next to the items.")]
		public Size ColorBoxSize
		{
			get { return m_ColorBoxSize; }
			set { m_ColorBoxSize = value; Invalidate(); }
		}
		/// <summary>
		/// The 12 by 12 size here is repeated in ResetColorBoxSize. Both places have to change
		/// together.
		/// </summary>
		private Size m_ColorBoxSize = new System.Drawing.Size(12,12);
		private void ResetColorBoxSize()
		{
			this.m_ColorBoxSize = new System.Drawing.Size(12,12);
			Invalidate();
		}

		[Description("Gets or sets the fill style of the item's color box."), DefaultValue(FillStyle.VerticalFading2), Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]
		public FillStyle ColorBoxFillStyle
		{
			get { return m_ColorBoxFillStyle; }
			set { m_ColorBoxFillStyle = value; Invalidate(); }
		}
		private FillStyle m_ColorBoxFillStyle = FillStyle.VerticalFading2;
		private void ResetColorBoxFillStyle()
		{
			this.m_ColorBoxFillStyle = FillStyle.VerticalFading2;
			Invalidate();
		}

		[Description("Gets or sets the font of the item text.")]
		public Font FontText
		{
			get { return m_FontText; }
			set
			{
				m_FontText = value;

				// Redraw control.
				Invalidate();
			}
		}
		/// <summary>
		/// Left unset by its declaration. The constructor assigns the starting font, and the setter
		/// accepts null.
		/// </summary>
		private Font m_FontText;
		/// <summary>
		/// Decides whether the designer writes FontText. A null font is never written. A font that
		/// differs from the generic sans serif family at 8.25 points and regular style in any one
		/// of those three is written, so the same family at 9 points, or at 8.25 bold, returns
		/// true.
		/// </summary>
		private bool ShouldSerializeFontText()
		{
			if (m_FontText == null) return false;

			if (
				m_FontText.FontFamily.Name != FontFamily.GenericSansSerif.Name ||
				m_FontText.Size != 8.25f ||
				m_FontText.Style != FontStyle.Regular)
				return true;

			return false;
		}

		[Description("Gets or sets the font of the item description.")]
		public Font FontDescription
		{
			get { return m_FontDescription; }
			set
			{
				m_FontDescription = value;

				// Redraw control.
				Invalidate();
			}
		}
		private Font m_FontDescription;
		/// <summary>
		/// Uses the same rule as ShouldSerializeFontText: the font is written only when it is not
		/// null and differs from generic sans serif, 8.25 points and regular style.
		/// </summary>
		private bool ShouldSerializeFontDescription()
		{
			if (m_FontDescription == null) return false;

			if (m_FontDescription.FontFamily.Name != FontFamily.GenericSansSerif.Name ||
				m_FontDescription.Size != 8.25f ||
				m_FontDescription.Style != FontStyle.Regular)
				return true;

			return false;
		}

		[Description("Gets or sets the fore color of the item."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color ItemForeColor
		{
			get { return m_ItemForeColor; }
			set { m_ItemForeColor = value; Invalidate(); }
		}
		/// <summary>
		/// The SteelBlue initializer never reaches callers, because the constructor body runs after
		/// field initializers and replaces it with Black. Black is also what
		/// ShouldSerializeItemForeColor and ResetItemForeColor use.
		/// </summary>
		private Color m_ItemForeColor = Color.SteelBlue;
		private bool ShouldSerializeItemForeColor() { return (m_ItemForeColor == Color.Black) == false; }
		private void ResetItemForeColor()
		{
			this.m_ItemForeColor = Color.Black;
			Invalidate();
		}

		[Description("Gets or sets the description color of the item."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color ItemDescriptionColor
		{
			get { return m_ItemDescriptionColor; }
			set { m_ItemDescriptionColor = value; Invalidate(); }
		}
		private Color m_ItemDescriptionColor = Color.DimGray;
		private bool ShouldSerializeItemDescriptionColor() { return (m_ItemDescriptionColor == Color.DimGray) == false; }
		private void ResetItemDescriptionColor()
		{
			this.m_ItemDescriptionColor = Color.DimGray;
			Invalidate();
		}

		#region Item

		[Description("Gets or sets the item border color."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color ItemBorderColor
		{
			get { return m_ItemBorderColor; }
			set { m_ItemBorderColor = value; Invalidate(); }
		}
		private Color m_ItemBorderColor = Color.Silver;
		private bool ShouldSerializeItemBorderColor() { return (m_ItemBorderColor == Color.Silver) == false; }
		private void ResetItemBorderColor()
		{
			this.m_ItemBorderColor = Color.Silver;
			Invalidate();
		}


		/// <summary>
		/// Items start with no border. SelectionBorderStyle starts as Solid, so only selected items
		/// get an outline until this is changed.
		/// </summary>
		[Description("Gets or sets the item border style."), DefaultValue(BorderStyle.None)]
		public BorderStyle ItemBorderStyle
		{
			get { return m_ItemBorderStyle; }
			set { m_ItemBorderStyle = value; Invalidate(); }
		}
		private BorderStyle m_ItemBorderStyle = BorderStyle.None;
		private void ResetItemBorderStyle()
		{
			this.m_ItemBorderStyle = BorderStyle.None;
			Invalidate();
		}

		[Description("Gets or sets the item back color."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color ItemBackColor
		{
			get { return m_ItemBackColor; }
			set { m_ItemBackColor = value; Invalidate(); }
		}
		/// <summary>
		/// Transparent as the default item back color leaves the background behind unpainted items
		/// unchanged.
		/// </summary>
		private Color m_ItemBackColor = Color.Transparent;
		private bool ShouldSerializeItemBackColor() { return (m_ItemBackColor == Color.Transparent) == false; }
		private void ResetItemBackColor()
		{
			this.m_ItemBackColor = Color.Transparent;
			Invalidate();
		}

		[Description("Gets or sets the item fade color."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color ItemFadeColor
		{
			get { return m_ItemFadeColor; }
			set { m_ItemFadeColor = value; Invalidate(); }
		}
		private Color m_ItemFadeColor = Color.Gainsboro;
		private bool ShouldSerializeItemFadeColor() { return (m_ItemFadeColor == Color.Gainsboro) == false; }
		private void ResetItemFadeColor()
		{
			this.m_ItemFadeColor = Color.Gainsboro;
			Invalidate();
		}

		[Description("Gets or sets the item fill style."), DefaultValue(FillStyle.Flat), Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]
		public FillStyle ItemFillStyle
		{
			get { return m_ItemFillStyle; }
			set { m_ItemFillStyle = value; Invalidate(); }
		}
		private FillStyle m_ItemFillStyle = FillStyle.Flat;
		private void ResetItemFillStyle()
		{
			this.m_ItemFillStyle = FillStyle.Flat;
			Invalidate();
		}

		[Description("Gets or sets the item shape."), DefaultValue(Shape.Vista)]
		public Shape ItemShape
		{
			get { return m_ItemShape; }
			set { m_ItemShape = value; Invalidate(); }
		}
		private Shape m_ItemShape = Shape.Vista;
		private void ResetItemShape()
		{
			this.m_ItemShape = Shape.Vista;
			Invalidate();
		}

		#endregion

		#region Selection

		/// <summary>
		/// Border, style, text, description, back, fade and fill settings below apply to the
		/// selected item. They mirror the plain item group above but have their own defaults.
		/// </summary>
		[Description("Gets or sets the selection border color."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color SelectionBorderColor
		{
			get { return m_SelectionBorderColor; }
			set { m_SelectionBorderColor = value; Invalidate(); }
		}
		/// <summary>
		/// The three-argument FromArgb gives full alpha. Both sides of the comparison in
		/// ShouldSerializeSelectionBorderColor are unnamed colors, so equality here depends only on
		/// the ARGB value.
		/// </summary>
		private Color m_SelectionBorderColor = Color.FromArgb(113, 200, 255);
		private bool ShouldSerializeSelectionBorderColor() { return (m_SelectionBorderColor == Color.FromArgb(113, 200, 255)) == false; }
		private void ResetSelectionBorderColor()
		{
			this.m_SelectionBorderColor = Color.FromArgb(113, 200, 255);
			Invalidate();
		}

		[Description("Gets or sets the selection border style."), DefaultValue(BorderStyle.Solid)]
		public BorderStyle SelectionBorderStyle
		{
			get { return m_SelectionBorderStyle; }
			set { m_SelectionBorderStyle = value; Invalidate(); }
		}
		private BorderStyle m_SelectionBorderStyle = BorderStyle.Solid;
		private void ResetSelectionBorderStyle()
		{
			this.m_SelectionBorderStyle = BorderStyle.Solid;
			Invalidate();
		}

		[Description("Gets or sets the selection fore color."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color SelectionForeColor
		{
			get { return m_SelectionForeColor; }
			set { m_SelectionForeColor = value; Invalidate(); }
		}
		private Color m_SelectionForeColor = Color.Black;
		private bool ShouldSerializeSelectionForeColor() { return (m_SelectionForeColor == Color.Black) == false; }
		private void ResetSelectionForeColor()
		{
			this.m_SelectionForeColor = Color.Black;
			Invalidate();
		}

		[Description("Gets or sets the selection description color."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color SelectionDescriptionColor
		{
			get { return m_SelectionDescriptionColor; }
			set { m_SelectionDescriptionColor = value; Invalidate(); }
		}
		private Color m_SelectionDescriptionColor = Color.Black;
		private bool ShouldSerializeSelectionDescriptionColor() { return (m_SelectionDescriptionColor == Color.Black) == false; }
		private void ResetSelectionDescriptionColor()
		{
			this.m_SelectionDescriptionColor = Color.Black;
			Invalidate();
		}

		[Description("Gets or sets the selection back color."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color SelectionBackColor
		{
			get { return m_SelectionBackColor; }
			set { m_SelectionBackColor = value; Invalidate(); }
		}
		private Color m_SelectionBackColor = Color.LightBlue;
		private bool ShouldSerializeSelectionBackColor() { return (m_SelectionBackColor == Color.LightBlue) == false; }
		private void ResetSelectionBackColor()
		{
			this.m_SelectionBackColor = Color.LightBlue;
			Invalidate();
		}

		[Description("Gets or sets the selection fade color."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color SelectionFadeColor
		{
			get { return m_SelectionFadeColor; }
			set { m_SelectionFadeColor = value; Invalidate(); }
		}
		private Color m_SelectionFadeColor = Color.AliceBlue;
		private bool ShouldSerializeSelectionFadeColor() { return (m_SelectionFadeColor == Color.AliceBlue) == false; }
		private void ResetSelectionFadeColor()
		{
			this.m_SelectionFadeColor = Color.AliceBlue;
			Invalidate();
		}

		[Description("Gets or sets the selection fill style."), DefaultValue(FillStyle.VerticalFading2), Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]
		public FillStyle SelectionFillStyle
		{
			get { return m_SelectionFillStyle; }
			set { m_SelectionFillStyle = value; Invalidate(); }
		}
		private FillStyle m_SelectionFillStyle = FillStyle.VerticalFading2;
		private void ResetSelectionFillStyle()
		{
			this.m_SelectionFillStyle = FillStyle.VerticalFading2;
			Invalidate();
		}

		#endregion

		#region AlternatingItem

		/// <summary>
		/// Settings with the Alternating prefix form a parallel group for alternating rows. They
		/// are kept apart from the Item settings and have their own defaults, such as a WhiteSmoke
		/// back color.
		/// </summary>
		[Description("Gets or sets the alternating item border style."), DefaultValue(BorderStyle.None)]
		public BorderStyle AlternatingBorderStyle
		{
			get { return m_AlternatingBorderStyle; }
			set { m_AlternatingBorderStyle = value; Invalidate(); }
		}
		private BorderStyle m_AlternatingBorderStyle = BorderStyle.None;
		private void ResetAlternatingBorderStyle()
		{
			this.m_AlternatingBorderStyle = BorderStyle.None;
			Invalidate();
		}

		[Description("Gets or sets the alternating border color."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color AlternatingBorderColor
		{
			get { return m_AlternatingBorderColor; }
			set { m_AlternatingBorderColor = value; Invalidate(); }
		}
		private Color m_AlternatingBorderColor = Color.Silver;
		private bool ShouldSerializeAlternatingBorderColor() { return (m_AlternatingBorderColor == Color.Silver) == false; }
		private void ResetAlternatingBorderColor()
		{
			this.m_AlternatingBorderColor = Color.Silver;
			Invalidate();
		}

		[Description("Gets or sets the alternating fore color."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color AlternatingForeColor
		{
			get { return m_AlternatingForeColor; }
			set { m_AlternatingForeColor = value; Invalidate(); }
		}
		private Color m_AlternatingForeColor = Color.Black;
		private bool ShouldSerializeAlternatingForeColor() { return (m_AlternatingForeColor == Color.Black) == false; }
		private void ResetAlternatingForeColor()
		{
			this.m_AlternatingForeColor = Color.Black;
			Invalidate();
		}

		[Description("Gets or sets the alternating description color."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color AlternatingDescriptionColor
		{
			get { return m_AlternatingDescriptionColor; }
			set { m_AlternatingDescriptionColor = value; Invalidate(); }
		}
		private Color m_AlternatingDescriptionColor = Color.DimGray;
		private bool ShouldSerializeAlternatingDescriptionColor() { return (m_AlternatingDescriptionColor == Color.DimGray) == false; }
		private void ResetAlternatingDescriptionColor()
		{
			this.m_AlternatingDescriptionColor = Color.DimGray;
			Invalidate();
		}

		[Description("Gets or sets the alternating back color."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color AlternatingBackColor
		{
			get { return m_AlternatingBackColor; }
			set { m_AlternatingBackColor = value; Invalidate(); }
		}
		private Color m_AlternatingBackColor = Color.WhiteSmoke;
		private bool ShouldSerializeAlternatingBackColor() { return (m_AlternatingBackColor == Color.WhiteSmoke) == false; }
		private void ResetAlternatingBackColor()
		{
			this.m_AlternatingBackColor = Color.WhiteSmoke;
			Invalidate();
		}

		[Description("Gets or sets the alternating fade color."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color AlternatingFadeColor
		{
			get { return m_AlternatingFadeColor; }
			set { m_AlternatingFadeColor = value; Invalidate(); }

		}
		private Color m_AlternatingFadeColor = Color.Silver;
		private bool ShouldSerializeAlternatingFadeColor() { return (m_AlternatingFadeColor == Color.Silver) == false; }
		private void ResetAlternatingFadeColor()
		{
			this.m_AlternatingFadeColor = Color.Silver;
			Invalidate();
		}

		#endregion
		#region Shadow
		/// <summary>
		/// The shadow color defaults to Black, and only a different color is serialized.
		/// </summary>
		[Description("Gets or sets the shadow color."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color ShadowColor
		{
			get { return m_ShadowColor; }
			set
			{
				m_ShadowColor = value;
				Invalidate();
			}
		}
		private Color m_ShadowColor = Color.Black;
		private bool ShouldSerializeShadowColor() { return (m_ShadowColor == Color.Black) == false; }
		private void ResetShadowColor()
		{
			this.m_ShadowColor = Color.Black;
			Invalidate();
		}
		#endregion
		#endregion

		#region Constructor
		/// <summary>
		/// The converter emits a call to this parameterless constructor in generated code, so
		/// designer-created instances start from the values set here before any serialized
		/// properties are applied.
		/// </summary>
		public ColorListListStyle()
		{
			// Init internal variables.
			m_FontText = new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Regular);
			// The Font(FontFamily, float) overload gives regular style. Both starting fonts
			// therefore match the default checked in their ShouldSerialize methods and are not
			// written until changed.
			m_FontDescription = new Font(FontFamily.GenericSansSerif, 8.25f);

			// Override the default item colors.
			m_ItemForeColor = Color.Black;
			// This overrides the field initializers, which run first, so a new instance shows
			// Black text and Black descriptions.
			m_ItemDescriptionColor = Color.Black;
		}
		#endregion


		#region Public Events
		/// <summary>
		/// The event is internal, so only code in the same assembly can subscribe. A list owning
		/// this style subscribes to repaint after any setting changes.
		/// </summary>
		internal event EventHandler OnInvalidate;
		void Invalidate()
		{
			// With no subscriber the call does nothing, and changed values are simply kept until
			// the next paint that reads them.
			if(OnInvalidate != null) OnInvalidate(this, EventArgs.Empty);
		}
		#endregion

		#region Overrides
		/// <summary>
		/// The property grid's collapsed row shows the string conversion of the value. The base
		/// converter uses ToString for that, so returning an empty string leaves the row blank
		/// instead of showing the type name, while the expand arrow still lists every setting.
		/// </summary>
		public override string ToString()
		{
			return "";
		}
		#endregion

	}

}
