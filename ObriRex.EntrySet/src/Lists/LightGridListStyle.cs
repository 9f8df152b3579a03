/*
 * Holds the appearance settings of a light grid list (colors, fill styles, line styles, font, row
 * height, tracking and transparency) and tells a listener when any of them changes. Every public
 * setter and every Reset method stores its value and then calls Invalidate, which raises the
 * internal OnInvalidate event so that a subscriber in the same assembly can repaint. The private
 * ShouldSerializeX and ResetX pairs, and the DefaultValue attributes on the enum and int
 * properties, let the Windows Forms designer and property grid tell which values differ from the
 * field initializers and restore them. LightGridListStyleConverter makes the object expandable in
 * the property grid and lets the code serializer recreate it through the parameterless
 * constructor, then assign only the changed properties.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using ObriRex.EntrySet.Design;
using Microsoft.Win32;
using System.Security.Permissions;
using System.Globalization;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// The TypeConverter attribute connects the converter at the end of this file to the class.
	/// ToolboxItem(false) and DesignTimeVisible(false) keep the style out of the toolbox and the
	/// component tray, so it is edited only as a nested property of its owner.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(LightGridListStyleConverter))]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class LightGridListStyle : IDisposable
	{
		/// <summary>
		/// Each initializer below is the default for its property, and most of these literals are
		/// repeated in the matching ShouldSerializeX and ResetX methods. When a default changes,
		/// every copy must change together, or the designer will treat the new default as a user
		/// change.
		/// </summary>
		private Color m_AlternatingRowBackColor = Color.WhiteSmoke;
		private Color m_AlternatingRowFadeColor = Color.Gainsboro;
		private Color m_AlternatingRowForeColor = Color.Black;
		private Color m_FixedBackColor = Color.White;
		private Color m_FixedLineColor = Color.FromArgb(89, 160, 227);
		private Color m_FixedFadeColor = Color.LightSkyBlue;
		private Color m_FixedShadowColor = Color.Black;
		/// <summary>
		/// HorizontalFading must match the DefaultValue attribute on FixedFillStyle and the value
		/// in ResetFixedFillStyle, because that attribute alone decides whether the designer writes
		/// the property.
		/// </summary>
		private FillStyle m_FixedFillStyle = FillStyle.HorizontalFading;
		private int m_FixedTransparency = 75;
		/// <summary>
		/// ShouldSerializeFont compares the family name, the 8.25 size and the Regular style
		/// against this font. A different default here must be mirrored in that check.
		/// </summary>
		private Font m_Font = new Font(FontFamily.GenericSansSerif, 8.25f); 
		private Color m_LineHorizontalColor = Color.FromArgb(224, 224, 224);
		private LightGridGridLineStyle m_LineHorizontalStyle = LightGridGridLineStyle.Solid;
		private Color m_LineVerticalColor = Color.FromArgb(224, 224, 224);
		private LightGridGridLineStyle m_LineVerticalStyle = LightGridGridLineStyle.Solid;
		private Color m_RowBackColor =  Color.White;
		private Color m_RowFadeColor = Color.White;
		private Color m_RowForeColor = Color.Black;
		/// <summary>
		/// This field has no initializer, so it starts at the FillStyle member whose underlying
		/// value is 0. ResetRowFillStyle and the DefaultValue attribute both use FillStyle.Flat.
		/// </summary>
		private FillStyle m_RowFillStyle;
		/// <summary>
		/// The value 18 appears three times: here, in DefaultValue(18) on RowHeight, and in
		/// ResetRowHeight.
		/// </summary>
		private int m_RowHeight = 18;
		private Color m_SelectionBackColor = Color.FromArgb(255, 234, 178);
		private Color m_SelectionBorderColor = Color.Orange;
		private Color m_SelectionFadeColor = Color.Gold;
		private FillStyle m_SelectionFillStyle = FillStyle.VerticalFading;
		private Color m_SelectionForeColor = Color.Black;
		private Color m_SelectedCellBorderColor = Color.Black;
		private Color m_TrackingBackColor = Color.Gold;
		/// <summary>
		/// The TrackingTransparency setter keeps this value between 0 and 100. The initializer 75
		/// matches DefaultValue(75) on that property.
		/// </summary>
		private int m_TrackingTransparency = 75;
		private LightGridTrackingMode m_TrackingMode = LightGridTrackingMode.Rows;
		private Color m_CheckBackColor = Color.FromArgb(115, 184, 237);
		private Color m_CheckForeColor = Color.Black;
		private Color m_CheckFadeColor = Color.White;
		private Color m_CheckBorderColor = Color.DimGray;
		private Color m_CheckGlassEffectColor = Color.AliceBlue;

		/// <summary>
		/// The converter's InstanceDescriptor points at this parameterless constructor, so the
		/// field initializers alone must produce the default style.
		/// </summary>
		public LightGridListStyle()
		{
		}

		~LightGridListStyle()
		{
			Dispose();
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Returns a string representation for the <see cref="ObriRex.EntrySet.Lists.LightGridListStyle"/> instance.
		/// </summary>
		/// <returns>A string representation.</returns>
		public override string ToString()
		{
			// The property grid shows the converter's string form in the value cell, and for this
			// type that form comes from ToString. An empty string leaves that cell blank beside
			// the expandable node.
			return string.Empty;
		}

		/// <summary>
		/// The event is internal, so only code in this assembly can subscribe. It is raised
		/// synchronously on whatever thread called the setter.
		/// </summary>
		internal event EventHandler OnInvalidate;	
		private void Invalidate()
		{
			// When nothing has subscribed, the null check turns every change into a plain field
			// store with no notification.
			if(this.OnInvalidate != null)
				this.OnInvalidate(this, EventArgs.Empty);
		}


		/// <summary>
		/// Gets or sets the checkbox glass effect color.
		/// </summary>
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the checkbox glass effect color.")]
		public Color CheckGlassEffectColor
		{
			// This property has no Category attribute, unlike the Appearance properties, so the
			// property grid lists the Check colors under its default Misc group.
			get
			{
				return m_CheckGlassEffectColor;
			}
			set
			{
				// The setter does not compare the new value with the old one. Assigning the
				// current color still raises OnInvalidate.
				m_CheckGlassEffectColor = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// The designer finds ShouldSerializeX and ResetX by name through reflection even though
		/// they are private. This method returns true only when the color differs from AliceBlue,
		/// so the default is never written into designer code.
		/// </summary>
		private bool ShouldSerializeCheckGlassEffectColor()
		{
			return !m_CheckGlassEffectColor.Equals(Color.AliceBlue);
		}
		/// <summary>
		/// The property grid's Reset command calls this method. It also raises OnInvalidate so the
		/// owner repaints with the restored color.
		/// </summary>
		private void ResetCheckGlassEffectColor()
		{
			this.m_CheckGlassEffectColor = Color.AliceBlue;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the checkbox border color.
		/// </summary>
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the checkbox border color.")]
		public Color CheckBorderColor
		{
			get
			{
				return m_CheckBorderColor;
			}
			set
			{
				m_CheckBorderColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeCheckBorderColor()
		{
			return !m_CheckBorderColor.Equals(Color.DimGray);
		}
		private void ResetCheckBorderColor()
		{
			this.m_CheckBorderColor = Color.DimGray;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the checkbox fore color.
		/// </summary>
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the checkbox fore color.")]
		public Color CheckForeColor
		{
			get
			{
				return m_CheckForeColor;
			}
			set
			{
				m_CheckForeColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeCheckForeColor()
		{
			return !m_CheckForeColor.Equals(Color.Black);
		}
		private void ResetCheckForeColor()
		{
			this.m_CheckForeColor = Color.Black;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the checkbox fade color.
		/// </summary>
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the checkbox fade color.")]
		public Color CheckFadeColor
		{
			get
			{
				return m_CheckFadeColor;
			}
			set
			{
				m_CheckFadeColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeCheckFadeColor()
		{
			return !m_CheckFadeColor.Equals(Color.White);
		}
		private void ResetCheckFadeColor()
		{
			this.m_CheckFadeColor = Color.White;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the checkbox background color.
		/// </summary>	
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the checkbox background color.")]
		public Color CheckBackColor
		{
			get
			{
				return m_CheckBackColor;
			}
			set
			{
				m_CheckBackColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeCheckBackColor()
		{
			// The default is rebuilt with FromArgb and compared with Color.Equals. A field set
			// through FromArgb(115, 184, 237) therefore matches the default and is not serialized.
			return !m_CheckBackColor.Equals(Color.FromArgb(115, 184, 237));
		}
		private void ResetCheckBackColor()
		{
			this.m_CheckBackColor = Color.FromArgb(115, 184, 237);
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the alternating back color of the row.
		/// </summary>		
        [Category("Appearance")]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the alternating back color of the row.")]
		public Color AlternatingRowBackColor
		{
			get
			{
				return m_AlternatingRowBackColor;
			}
			set
			{
				m_AlternatingRowBackColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeAlternatingRowBackColor()
		{
			// Color.Equals also compares the color's name and kind, not just its ARGB value. For
			// example, Color.FromArgb(245, 245, 245) has the same channels as WhiteSmoke, yet this
			// method returns true for it and the designer writes it out.
			return !m_AlternatingRowBackColor.Equals(Color.WhiteSmoke);
		}
		private void ResetAlternatingRowBackColor()
		{
			this.m_AlternatingRowBackColor = Color.WhiteSmoke;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the alternating fade color of the row.
		/// </summary>
        [Category("Appearance")]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the alternating fade color of the row.")]
		public Color AlternatingRowFadeColor
		{
			get
			{
				return m_AlternatingRowFadeColor;
			}
			set
			{
				m_AlternatingRowFadeColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeAlternatingRowFadeColor()
		{
			return !m_AlternatingRowFadeColor.Equals(Color.Gainsboro);
		}
		private void ResetAlternatingRowFadeColor()
		{
			this.m_AlternatingRowFadeColor = Color.Gainsboro;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the alternating fore color of the row.
		/// </summary>
        [Category("Appearance")]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the alternating fore color of the row.")]
		public Color AlternatingRowForeColor
		{
			get
			{
				return m_AlternatingRowForeColor;
			}
			set
			{
				m_AlternatingRowForeColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeAlternatingRowForeColor()
		{
			return !m_AlternatingRowForeColor.Equals(Color.Black);
		}
		private void ResetAlternatingRowForeColor()
		{
			this.m_AlternatingRowForeColor = Color.Black;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the fixed back color.
		/// </summary>		
        [Category("Appearance")]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the fixed back color.")]
		public Color FixedBackColor
		{
			get
			{
				return m_FixedBackColor;
			}
			set
			{
				m_FixedBackColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeFixedBackColor()
		{
			return !m_FixedBackColor.Equals(Color.White);
		}
		private void ResetFixedBackColor()
		{
			this.m_FixedBackColor = Color.White;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the border color of the fixed line.
		/// </summary>
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the border color of the fixed line.")]
		[RefreshProperties(RefreshProperties.Repaint)]
        public Color FixedLineColor
		{
			get
			{
				return m_FixedLineColor;
			}
			set
			{
				m_FixedLineColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeFixedLineColor()
		{
			return !m_FixedLineColor.Equals(Color.FromArgb(89, 160, 227));
		}
		private void ResetFixedLineColor()
		{
			this.m_FixedLineColor = Color.FromArgb(89, 160, 227);
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the fixed fade color.
		/// </summary>		
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the fixed fade color.")]
		public Color FixedFadeColor
		{
			get
			{
				return m_FixedFadeColor;
			}
			set
			{
				m_FixedFadeColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeFixedFadeColor()
		{
			return !m_FixedFadeColor.Equals(Color.LightSkyBlue);
		}
		private void ResetFixedFadeColor()
		{
			this.m_FixedFadeColor = Color.LightSkyBlue;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the fixed shadow color.
		/// </summary>		
        [Category("Appearance")]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the fixed shadow color.")]
		public Color FixedShadowColor
		{
			get
			{
				return m_FixedShadowColor;
			}
			set
			{
				m_FixedShadowColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeFixedShadowColor()
		{
			return !m_FixedShadowColor.Equals(Color.Black);
		}
		private void ResetFixedShadowColor()
		{
			this.m_FixedShadowColor = Color.Black;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the fixed fill style.
		/// </summary>		
        [Category("Appearance")]
		[Editor(typeof(FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the fixed fill style.")]
		[DefaultValue(FillStyle.HorizontalFading)]
		public FillStyle FixedFillStyle
		{
			get
			{
				return m_FixedFillStyle;
			}
			set
			{
				m_FixedFillStyle = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// FixedFillStyle has no ShouldSerialize method because its DefaultValue attribute already
		/// tells the designer when to write it. This reset must use the same value as that
		/// attribute.
		/// </summary>
		private void ResetFixedFillStyle()
		{
			this.m_FixedFillStyle = FillStyle.HorizontalFading;
			this.Invalidate();
		}


		/// <summary>
		/// Gets or sets the font.
		/// </summary>
        [Category("Appearance")]
		[Description("Gets or sets the font.")]
		public Font Font
		{
			get
			{
				return m_Font;
			}
			set
			{
				// Null is accepted and stored. ShouldSerializeFont then returns false, so a null
				// font is never written by the designer.
				m_Font = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeFont()
		{
			// A font counts as changed when its family name, size or style differs from the
			// default. For example, GenericSansSerif at 9f gives true, while GenericSansSerif at
			// 8.25f with Bold also gives true. There is no ResetFont method.
			if(m_Font == null)
				return false;
			else if(m_Font.FontFamily.Name != FontFamily.GenericSansSerif.Name || m_Font.Size != 8.25f || m_Font.Style != FontStyle.Regular)
				return true;
			else
				return false;
		}


		/// <summary>
		/// Gets or sets the horizontal line color.
		/// </summary>		
        [Category("Appearance")]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the horizontal line color.")]
		public Color LineHorizontalColor
		{
			get
			{
				return m_LineHorizontalColor;
			}
			set
			{
				m_LineHorizontalColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeLineHorizontalColor()
		{
			return !m_LineHorizontalColor.Equals(Color.FromArgb(224, 224, 224));
		}
		private void ResetLineHorizontalColor()
		{
			this.m_LineHorizontalColor = Color.FromArgb(224, 224, 224);
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the horizontal line style.
		/// </summary>
        [Category("Appearance")]
		[DefaultValue(LightGridGridLineStyle.Solid)]
		[Description("Gets or sets the horizontal line style.")]
		public LightGridGridLineStyle LineHorizontalStyle
		{
			get
			{
				return m_LineHorizontalStyle;
			}
			set
			{
				m_LineHorizontalStyle = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// The line style properties use DefaultValue(Solid) instead of a ShouldSerialize method,
		/// so this reset must restore Solid to stay consistent with that attribute.
		/// </summary>
		private void ResetLineHorizontalStyle()
		{
			this.m_LineHorizontalStyle = LightGridGridLineStyle.Solid;
			this.Invalidate();
		}


		/// <summary>
		/// Gets or sets the vertical line color.
		/// </summary>
        [Category("Appearance")]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the vertical line color.")]
		public Color LineVerticalColor
		{
			get
			{
				return m_LineVerticalColor;
			}
			set
			{
				m_LineVerticalColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeLineVerticalColor()
		{
			return !m_LineVerticalColor.Equals(Color.FromArgb(224, 224, 224));
		}
		private void ResetLineVerticalColor()
		{
			this.m_LineVerticalColor = Color.FromArgb(224, 224, 224);
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the vertical line style.
		/// </summary>
        [Category("Appearance")]
		[DefaultValue(LightGridGridLineStyle.Solid)]
		[Description("Gets or sets the vertical line style.")]
		public LightGridGridLineStyle LineVerticalStyle
		{
			get
			{
				return m_LineVerticalStyle;
			}
			set
			{
				m_LineVerticalStyle = value;
				this.Invalidate();
			}
		}
		private void ResetLineVerticalStyle()
		{
			this.m_LineVerticalStyle = LightGridGridLineStyle.Solid;
			this.Invalidate();

		}


		/// <summary>
		/// Gets or sets the back color of the row.
		/// </summary>	
        [Category("Appearance")]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the back color of the row.")]
		public Color RowBackColor
		{
			get
			{
				return m_RowBackColor;
			}
			set
			{
				m_RowBackColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeRowBackColor()
		{
			// The default is the named White, so a field holding Color.FromArgb(255, 255, 255) is
			// not Equal to it and is serialized even though it looks identical.
			return !m_RowBackColor.Equals(Color.White);
		}
		private void ResetRowBackColor()
		{
			this.m_RowBackColor = Color.White;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the fade color of the row.
		/// </summary>		
        [Category("Appearance")]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the fade color of the row.")]
		public Color RowFadeColor
		{
			get
			{
				return m_RowFadeColor;
			}
			set
			{
				m_RowFadeColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeRowFadeColor()
		{
			return !m_RowFadeColor.Equals(Color.White);
		}
		private void ResetRowFadeColor()
		{
			this.m_RowFadeColor = Color.White;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the fore color of the row.
		/// </summary>	
        [Category("Appearance")]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the fore color of the row.")]
		public Color RowForeColor
		{
			get
			{
				return m_RowForeColor;
			}
			set
			{
				m_RowForeColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeRowForeColor()
		{
			return !m_RowForeColor.Equals(Color.Black);
		}
		private void ResetRowForeColor()
		{
			this.m_RowForeColor = Color.Black;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the fill style of the row.
		/// </summary>
        [Category("Appearance")]
		[Description("Gets or sets the fill style of the row.")]
		[DefaultValue(FillStyle.Flat)]
		[Editor(typeof(FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public FillStyle RowFillStyle
		{
			get
			{
				return m_RowFillStyle;
			}
			set
			{
				m_RowFillStyle = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// This reset restores FillStyle.Flat, the value named in RowFillStyle's DefaultValue
		/// attribute.
		/// </summary>
		private void ResetRowFillStyle()
		{
			this.m_RowFillStyle = FillStyle.Flat;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the height of the row.
		/// </summary>
        [Category("Appearance")]
		[DefaultValue(18)]
		[Description("Gets or sets the height of the row.")]
		public int RowHeight
		{
			get
			{
				return m_RowHeight;
			}
			// Any int is accepted, including zero or negative heights. Only the two transparency
			// setters below clamp their input.
			set
			{
				m_RowHeight = value;
				this.Invalidate();
			}
		}
		private void ResetRowHeight()
		{
			this.m_RowHeight = 18;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the selection back color.
		/// </summary>		
        [Category("Appearance")]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the selection back color.")]
		public Color SelectionBackColor
		{
			get
			{
				return m_SelectionBackColor;
			}
			set
			{
				m_SelectionBackColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeSelectionBackColor()
		{
			return !m_SelectionBackColor.Equals(Color.FromArgb(255, 234, 178));
		}
		private void ResetSelectionBackColor()
		{
			this.m_SelectionBackColor = Color.FromArgb(255, 234, 178);
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the selection fade color.
		/// </summary>		
        [Category("Appearance")]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the selection fade color.")]
		public Color SelectionFadeColor
		{
			get
			{
				return m_SelectionFadeColor;
			}
			set
			{
				m_SelectionFadeColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeSelectionFadeColor()
		{
			return !m_SelectionFadeColor.Equals(Color.Gold);
		}
		private void ResetSelectionFadeColor()
		{
			this.m_SelectionFadeColor = Color.Gold;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the selection fore color.
		/// </summary>	
        [Category("Appearance")]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the selection fore color.")]
		public Color SelectionForeColor
		{
			get
			{
				return m_SelectionForeColor;
			}
			set
			{
				m_SelectionForeColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeSelectionForeColor()
		{
			return !m_SelectionForeColor.Equals(Color.Black);
		}
		private void ResetSelectionForeColor()
		{
			this.m_SelectionForeColor = Color.Black;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the selected cell border color.
		/// </summary>		
        [Category("Appearance")]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the selected cell border color.")]
		public Color SelectedCellBorderColor
		{
			get
			{
				return m_SelectedCellBorderColor;
			}
			set
			{
				m_SelectedCellBorderColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeSelectedCellBorderColor()
		{
			return !m_SelectedCellBorderColor.Equals(Color.Black);
		}
		private void ResetSelectedCellBorderColor()
		{
			this.m_SelectedCellBorderColor = Color.Black;
			this.Invalidate();
		}


		/// <summary>
		/// Gets or sets the selection fill style.
		/// </summary>		
        [Category("Appearance")]
		[DefaultValue(FillStyle.VerticalFading)]
		[Editor(typeof(FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the selection fill style.")]
		public FillStyle SelectionFillStyle
		{
			get
			{
				return m_SelectionFillStyle;
			}
			set
			{
				m_SelectionFillStyle = value;
				this.Invalidate();
			}
		}
		private void ResetSelectionFillStyle()
		{
			this.m_SelectionFillStyle = FillStyle.VerticalFading;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the selection border color.
		/// </summary>		
        [Category("Appearance")]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the selection border color.")]
		public Color SelectionBorderColor
		{
			get
			{
				return m_SelectionBorderColor;
			}
			set
			{
				m_SelectionBorderColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeSelectionBorderColor()
		{
			return !m_SelectionBorderColor.Equals(Color.Orange);
		}
		private void ResetSelectionBorderColor()
		{
			this.m_SelectionBorderColor = Color.Orange;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the tracking back color.
		/// </summary>
        [Category("Appearance")]
		[Description("Gets or sets the tracking back color.")]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color TrackingBackColor
		{
			get
			{
				return m_TrackingBackColor;
			}
			set
			{
				m_TrackingBackColor = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// The designer looks these methods up by name, so the order of this Reset and
		/// ShouldSerialize pair has no effect.
		/// </summary>
		private void ResetTrackingBackColor()
		{
			this.m_TrackingBackColor = Color.Gold;
			this.Invalidate();
		}
		private bool ShouldSerializeTrackingBackColor()
		{
			return !m_TrackingBackColor.Equals(Color.Gold);
		}

		/// <summary>
		/// Gets or sets the transparency value of the tracking.
		/// </summary>
        [Category("Appearance")]
		[DefaultValue(75)]
		[Description("Gets or sets the transparency value of the tracking.")]
		public int TrackingTransparency
		{
			get
			{
				return m_TrackingTransparency;
			}
			set
			{
				// The value is clamped to the range 0 to 100 before it is stored. For example, 150
				// is stored as 100 and -5 as 0. OnInvalidate is raised even when clamping leaves
				// the field unchanged.
				if(value > 100)
					m_TrackingTransparency = 100;
				else if(value < 0)
					m_TrackingTransparency = 0;
				else
					m_TrackingTransparency = value;

				this.Invalidate();
			}
		}
		/// <summary>
		/// Restores 75, the same value as the field initializer and the DefaultValue attribute, so
		/// after a reset the designer omits the property.
		/// </summary>
		private void ResetTrackingTransparency()
		{
			this.m_TrackingTransparency = 75;
			this.Invalidate();
		}


		/// <summary>
		/// Gets or sets the mode of the tracking.
		/// </summary>
        [Category("Appearance")]
		[DefaultValue(LightGridTrackingMode.Rows)]
		[Description("Gets or sets the mode of the tracking.")]
		public LightGridTrackingMode TrackingMode
		{
			get
			{
				return m_TrackingMode;
			}
			set
			{
				m_TrackingMode = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// Restores Rows to match DefaultValue(LightGridTrackingMode.Rows), and repaints the
		/// subscriber like every other reset.
		/// </summary>
		private void ResetTrackingMode()
		{
			this.m_TrackingMode = LightGridTrackingMode.Rows;
			this.Invalidate();
		}


		/// <summary>
		/// Gets or sets the transparency of the fixed cells.
		/// </summary>
        [Category("Appearance")]
		[DefaultValue(75)]
		[Description("Gets or sets the transparency of the fixed cells.")]
		public int FixedTransparency
		{
			get
			{
				return m_FixedTransparency;
			}
			set
			{
				// This uses the same clamp as TrackingTransparency. For example, 101 is stored as
				// 100 and 0 is kept as 0.
				if(value > 100)
					m_FixedTransparency = 100;
				else if(value < 0)
					m_FixedTransparency = 0;
				else
					m_FixedTransparency = value;

				this.Invalidate();
			}
		}
		private void ResetFixedTransparency()
		{
			this.m_FixedTransparency = 75;
			this.Invalidate();
		}

		/// <summary>
		/// The body is empty, so calling Dispose, directly or from the finalizer above, leaves
		/// every field, including m_Font, as it was.
		/// </summary>
		public void Dispose()
		{
		}
	}




	/// <summary>
	/// ExpandableObjectConverter makes the property grid show this style's properties as nested
	/// rows under the owner's style property.
	/// </summary>
	internal sealed class LightGridListStyleConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// Reporting InstanceDescriptor support is what lets the designer's code serializer emit a
		/// constructor call for the style, instead of skipping the property or requiring a
		/// resource.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
			{
				return true;
			}
			// Every other destination type, such as string, goes to ExpandableObjectConverter's
			// normal handling.
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// The type is checked by its exact full-name string. An instance of a derived type
			// does not match this check and falls through to the base conversion.
			if (destinationType == typeof(InstanceDescriptor) && value.GetType().FullName == "ObriRex.EntrySet.Lists.LightGridListStyle")
			{
				// The descriptor names the parameterless constructor with no arguments. The false
				// isComplete flag tells the serializer that this call alone does not rebuild the
				// object, so it goes on to assign each property whose ShouldSerializeX or
				// DefaultValue marks it as changed.
				return new InstanceDescriptor(typeof(LightGridListStyle).GetConstructor(Type.EmptyTypes), null, false);
			}
			// For InstanceDescriptor requests that fail the type check, the base converter decides
			// the result.
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
