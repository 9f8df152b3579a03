/*
 * Holds the appearance settings for an Outlook-style list: fonts, row, alternating-row, selection,
 * tracking and fixed-area colors, fill styles, grid-line options, row height and two transparency
 * percentages. Each public setter stores its value and then raises the internal OnInvalidate
 * event, so whatever subscribed can repaint; nothing is batched, and a setter fires even when the
 * value is unchanged. The private ShouldSerializeX and ResetX pairs follow the ComponentModel
 * naming convention, so designers persist only values that differ from the field initializers and
 * can restore those defaults. Properties without such a pair use DefaultValue attributes instead,
 * and the converter attribute makes the object expandable and code-serializable.
 */
namespace ObriRex.EntrySet.Lists
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Drawing.Drawing2D;
	using System.Drawing.Text;
	using ObriRex.EntrySet.Design;

	/// <summary>
	/// Defines the style of the list.
	/// </summary>
	[System.Serializable]
	[TypeConverter(typeof(OutlookListListStyleConverter))]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class OutlookListListStyle
	{
		#region Members

		/// <summary>
		/// Backing delegate for OnInvalidate; it stays null until the first handler is added and
		/// goes back to null when the last one is removed.
		/// </summary>
		private EventHandler m_OnInvalidate = null;
		/// <summary>
		/// These defaults must match the three checks in ShouldSerializeFont (generic sans-serif
		/// family name, size 8.25, regular style), or a fresh instance would report its font as
		/// changed.
		/// </summary>
		private Font m_Font = new Font(FontFamily.GenericSansSerif, 8.25f);
		/// <summary>
		/// Same default font as m_Font, created as a separate object, so changing one property
		/// never affects the other.
		/// </summary>
		private Font m_TextFont = new Font(FontFamily.GenericSansSerif, 8.25f);
		/// <summary>
		/// Each default color below is repeated as a literal in the matching ShouldSerializeX and
		/// ResetX helpers, so a default must be changed in all three places together.
		/// </summary>
		private Color m_AlternatingRowBackColor = Color.WhiteSmoke;
		private Color m_AlternatingRowFadeColor = Color.Gainsboro;
		private Color m_AlternatingRowForeColor = Color.Black;
		private Color m_AlternatingRowTextForeColor = Color.DarkBlue;
		private Color m_SelectionRowTextForeColor = Color.DarkBlue;
		/// <summary>
		/// The same gray (224,224,224) is also the default for the vertical line color, and both
		/// values are repeated in their ShouldSerialize and Reset helpers.
		/// </summary>
		private Color m_LineHorizontalColor = Color.FromArgb(224,224,224);
		private OutlookListGridLineStyle m_LineHorizontalStyle = OutlookListGridLineStyle.Solid;
		private Color m_LineVerticalColor = Color.FromArgb(224,224,224);
		private OutlookListGridLineStyle m_LineVerticalStyle = OutlookListGridLineStyle.Solid;
		private OutlookListGridLineMode m_LineHorizontalMode = OutlookListGridLineMode.Row;
		private OutlookListGridLineMode m_LineVerticalMode = OutlookListGridLineMode.Row;
		private Color m_RowBackColor = Color.White;
		private Color m_RowFadeColor = Color.White;
		private Color m_RowForeColor = Color.Black;
		/// <summary>
		/// This field has no initializer, so it starts at the enum's zero value, while
		/// ResetRowFillStyle and the property's DefaultValue attribute both use FillStyle.Flat.
		/// </summary>
		private FillStyle m_RowFillStyle;
		/// <summary>
		/// The value 56 is repeated in ResetRowHeight and in the DefaultValue(56) attribute on
		/// RowHeight.
		/// </summary>
		private int m_RowHeight = 56;
		private Color m_RowTextForeColor = Color.DarkBlue;
		private Color m_SelectionBackColor = Color.FromArgb(255, 234, 178);
		private Color m_SelectionBorderColor = Color.Orange;
		private Color m_SelectionFadeColor = Color.Gold;
		private FillStyle m_SelectionFillStyle = FillStyle.VerticalFading;
		private Color m_SelectionForeColor = Color.Black;
		private Color m_TrackingBackColor = Color.Gold;
		/// <summary>
		/// A percentage kept between 0 and 100 by the TrackingTransparency setter; the initial 75
		/// is not checked, but it lies inside that range and matches DefaultValue(75).
		/// </summary>
		private int m_TrackingTransparency = 75;
		private OutlookListTrackingMode m_TrackingMode = OutlookListTrackingMode.Rows;
		private Color m_FixedBackColor = Color.White;
		private Color m_FixedFadeColor = Color.LightSkyBlue;
		private FillStyle m_FixedFillStyle = FillStyle.HorizontalFading;
		private Color m_FixedForeColor = Color.Black;
		/// <summary>
		/// The literal (89,160,227) is also compared in ShouldSerializeFixedLineColor and assigned
		/// in ResetFixedLineColor.
		/// </summary>
		private Color m_FixedLineColor = Color.FromArgb(89, 160, 227);
		/// <summary>
		/// A percentage with the same 0 to 100 clamp and default of 75 as the tracking
		/// transparency, enforced by the FixedTransparency setter.
		/// </summary>
		private int m_FixedTransparency = 75;
		private Color m_FixedShadowColor = Color.Black;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the OutlookListListStyle class.
		/// </summary>
		public OutlookListListStyle()
		{
		}
		
		#endregion

		#region Methods

		/// <summary>
		/// Returns an empty string.
		/// </summary>
		/// <returns>An empty string.</returns>
		public override string ToString()
		{
			// TypeConverter's string conversion uses ToString, so an expanded property-grid row
			// shows no summary text next to this object.
			return String.Empty;
		}

		#endregion

		#region Events

		/// <summary>
		/// Occurs when any property of the element changed.
		/// </summary>
		internal event EventHandler OnInvalidate
		{
			// Adds and removes go through the explicit accessors so the single m_OnInvalidate
			// field remains the only place where handlers are stored.
			add
			{
				// Delegate.Combine returns a new multicast delegate rather than changing the old
				// one; combining with a null value returns the existing list unchanged.
				m_OnInvalidate = (EventHandler)Delegate.Combine(m_OnInvalidate, value);
			}
			remove
			{
				// Delegate.Remove returns null once the last handler is removed, which is why
				// Invalidate checks for null before calling.
				m_OnInvalidate = (EventHandler)Delegate.Remove(m_OnInvalidate, value);
			}
		}

		/// <summary>
		/// Called at the end of every setter and every ResetX helper, always after the field has
		/// been written, so handlers read the new value.
		/// </summary>
		private void Invalidate()
		{
			// With no subscribers, changes are stored silently and nothing is notified.
			if(m_OnInvalidate != null)
				m_OnInvalidate(this, EventArgs.Empty);
		}

		#endregion

		#region Helper

		/// <summary>
		/// System.Drawing Color equality also compares name and known-color state, so a color built
		/// with FromArgb(255,0,0,0) counts as different from Color.Black and is still serialized.
		/// </summary>
		private bool ShouldSerializeFixedShadowColor()
		{
			return (m_FixedShadowColor != Color.Black);
		}
		
		/// <summary>
		/// Reset helpers are private, so only reflection-based ComponentModel callers reach them;
		/// each one raises Invalidate just as the public setter would.
		/// </summary>
		private void ResetFixedShadowColor()
		{
			m_FixedShadowColor = Color.Black;
			Invalidate();
		}

		private bool ShouldSerializeFixedLineColor()
		{
			// Returns true for any color other than this exact literal, so the value is written to
			// designer code only after it has been changed.
			return (m_FixedLineColor != Color.FromArgb(89, 160, 227));
		}
		
		private void ResetFixedLineColor()
		{
			m_FixedLineColor = Color.FromArgb(89, 160, 227);
			Invalidate();
		}

		private bool ShouldSerializeFixedBackColor()
		{
			return (m_FixedBackColor != Color.White);
		}

		private void ResetFixedBackColor()
		{
			m_FixedBackColor = Color.White;
			Invalidate();
		}

		private bool ShouldSerializeFixedFadeColor()
		{
			return (m_FixedFadeColor != Color.LightSkyBlue);
		}
		
		private void ResetFixedFadeColor()
		{
			m_FixedFadeColor = Color.LightSkyBlue;
			Invalidate();
		}

		private bool ShouldSerializeFixedForeColor()
		{
			return (m_FixedForeColor != Color.Black);
		}
		
		private void ResetFixedForeColor()
		{
			m_FixedForeColor = Color.Black;
			Invalidate();
		}

		/// <summary>
		/// FixedFillStyle has no ShouldSerialize helper; its
		/// DefaultValue(FillStyle.HorizontalFading) attribute decides when it is persisted, and
		/// this reset writes the same value.
		/// </summary>
		private void ResetFixedFillStyle()
		{
			m_FixedFillStyle = FillStyle.HorizontalFading;
			Invalidate();
		}

		private bool ShouldSerializeRowTextForeColor()
		{
			return (m_RowTextForeColor != Color.DarkBlue);
		}
		
		private void ResetRowTextForeColor()
		{
			m_RowTextForeColor = Color.DarkBlue;
			Invalidate();
		}

		private bool ShouldSerializeAlternatingRowTextForeColor()
		{
			return (m_AlternatingRowTextForeColor != Color.DarkBlue);
		}
		
		private void ResetAlternatingRowTextForeColor()
		{
			m_AlternatingRowTextForeColor = Color.DarkBlue;
			Invalidate();
		}

		private bool ShouldSerializeAlternatingRowBackColor()
		{
			return (m_AlternatingRowBackColor != Color.WhiteSmoke);
		}
		
		private void ResetAlternatingRowBackColor()
		{
			m_AlternatingRowBackColor = Color.WhiteSmoke;
			Invalidate();
		}

		private bool ShouldSerializeAlternatingRowFadeColor()
		{
			return (m_AlternatingRowFadeColor != Color.Gainsboro);
		}
		
		private void ResetAlternatingRowFadeColor()
		{
			m_AlternatingRowFadeColor = Color.Gainsboro;
			Invalidate();
		}

		private bool ShouldSerializeAlternatingRowForeColor()
		{
			return (m_AlternatingRowForeColor != Color.Black);
		}
		
		private void ResetAlternatingRowForeColor()
		{
			m_AlternatingRowForeColor = Color.Black;
			Invalidate();
		}

		/// <summary>
		/// Reports whether Font differs from the initializer; there is no ResetFont, so only
		/// serialization uses this check.
		/// </summary>
		private bool ShouldSerializeFont()
		{
			// A null font is treated as "nothing to persist" rather than as a change.
			if(m_Font == null)
				return false;
			// Any one difference is enough: for example, an 8.25-point bold generic sans-serif
			// font returns true because its style is Bold, even though the family and size match.
			return (m_Font.FontFamily.Name != FontFamily.GenericSansSerif.Name || 
				m_Font.Size != 8.25F || m_Font.Style != FontStyle.Regular);
		}

		private bool ShouldSerializeLineHorizontalColor()
		{
			return (m_LineHorizontalColor != Color.FromArgb(224,224,224));
		}

		private void ResetLineHorizontalColor()
		{
			m_LineHorizontalColor = Color.FromArgb(224,224,224);
			Invalidate();
		}

		/// <summary>
		/// Line styles and modes have no ShouldSerialize helpers and rely on the DefaultValue
		/// attributes on their properties, which name the same values assigned here.
		/// </summary>
		private void ResetLineHorizontalStyle()
		{
			m_LineHorizontalStyle = OutlookListGridLineStyle.Solid;
			Invalidate();
		}

		private bool ShouldSerializeLineVerticalColor()
		{
			return (m_LineVerticalColor != Color.FromArgb(224,224,224));
		}

		private void ResetLineVerticalColor()
		{
			m_LineVerticalColor = Color.FromArgb(224,224,224);
			Invalidate();
		}

		private void ResetLineVerticalStyle()
		{
			m_LineVerticalStyle = OutlookListGridLineStyle.Solid;
			Invalidate();
		}

		private void ResetLineHorizontalMode()
		{
			m_LineHorizontalMode = OutlookListGridLineMode.Row;
			Invalidate();
		}

		private void ResetLineVerticalMode()
		{
			m_LineVerticalMode = OutlookListGridLineMode.Row;
			Invalidate();
		}

		private bool ShouldSerializeRowBackColor()
		{
			return (m_RowBackColor != Color.White);
		}
		
		private void ResetRowBackColor()
		{
			m_RowBackColor = Color.White;
			Invalidate();
		}

		private bool ShouldSerializeRowFadeColor()
		{
			return (m_RowFadeColor != Color.White);
		}
		
		private void ResetRowFadeColor()
		{
			m_RowFadeColor = Color.White;
			Invalidate();
		}

		private bool ShouldSerializeRowForeColor()
		{
			return (m_RowForeColor != Color.Black);
		}
		
		private void ResetRowForeColor()
		{
			m_RowForeColor = Color.Black;
			Invalidate();
		}

		/// <summary>
		/// Resets to Flat, the value in the property's DefaultValue attribute, which is not
		/// necessarily the zero value that an unassigned field starts with.
		/// </summary>
		private void ResetRowFillStyle()
		{
			m_RowFillStyle = FillStyle.Flat;
			Invalidate();
		}

		/// <summary>
		/// Restores the initial 56 and repaints through Invalidate.
		/// </summary>
		private void ResetRowHeight()
		{
			m_RowHeight = 56;
			Invalidate();
		}

		private bool ShouldSerializeSelectionRowTextForeColor()
		{
			return (m_SelectionRowTextForeColor != Color.DarkBlue);
		}
		
		private void ResetSelectionRowTextForeColor()
		{
			m_SelectionRowTextForeColor = Color.DarkBlue;
			Invalidate();
		}

		private bool ShouldSerializeSelectionBackColor()
		{
			return (m_SelectionBackColor != Color.FromArgb(255, 234, 178));
		}

		private void ResetSelectionBackColor()
		{
			m_SelectionBackColor = Color.FromArgb(255, 234, 178);
			Invalidate();
		}

		private bool ShouldSerializeSelectionFadeColor()
		{
			return (m_SelectionFadeColor != Color.Gold);
		}
		
		private void ResetSelectionFadeColor()
		{
			m_SelectionFadeColor = Color.Gold;
			Invalidate();
		}

		private bool ShouldSerializeSelectionForeColor()
		{
			return (m_SelectionForeColor != Color.Black);
		}

		private void ResetSelectionForeColor()
		{
			m_SelectionForeColor = Color.Black;
			Invalidate();
		}

		private void ResetSelectionFillStyle()
		{
			m_SelectionFillStyle = FillStyle.VerticalFading;
			Invalidate();
		}

		private bool ShouldSerializeSelectionBorderColor()
		{
			return (m_SelectionBorderColor != Color.Orange);
		}
		
		private void ResetSelectionBorderColor()
		{
			m_SelectionBorderColor = Color.Orange;
			Invalidate();
		}

		/// <summary>
		/// Here the Reset helper is written before its ShouldSerialize partner; the order does not
		/// matter because both are found by name.
		/// </summary>
		private void ResetTrackingBackColor()
		{
			m_TrackingBackColor = Color.Gold;
			Invalidate();
		}

		private bool ShouldSerializeTrackingBackColor()
		{
			return (m_TrackingBackColor != Color.Gold);
		}

		/// <summary>
		/// Writes 75 directly rather than through the setter, so the clamp is skipped, which is
		/// harmless because 75 is already inside 0 to 100.
		/// </summary>
		private void ResetTrackingTransparency()
		{
			m_TrackingTransparency = 75;
			Invalidate();
		}

		private void ResetTrackingMode()
		{
			m_TrackingMode = OutlookListTrackingMode.Rows;
			Invalidate();
		}

		/// <summary>
		/// Writes 75 directly, bypassing the FixedTransparency clamp, with the same reasoning as
		/// ResetTrackingTransparency.
		/// </summary>
		private void ResetFixedTransparency()
		{
			m_FixedTransparency = 75;
			Invalidate();
		}

		#endregion

		#region Properties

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
			// Stores the reference as given; null is accepted, and ShouldSerializeFont then
			// reports that nothing needs to be persisted.
			set
			{
				m_Font = value;
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the font of the item.
		/// </summary>
		[Description("Gets or sets the font of the item.")]
		public Font TextFont
		{
			get
			{
				return m_TextFont;
			}
			// Like Font, this setter accepts any reference, including null, and raises Invalidate.
			set
			{
				m_TextFont = value;
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the fore color of the item.
		/// </summary>
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		[Description("Gets or sets the fore color of the item.")]
		public Color RowTextForeColor
		{
			get
			{
				return m_RowTextForeColor; 
			}
			// This setter, like the other color setters below, takes any Color without checks and
			// then notifies subscribers.
			set
			{
				m_RowTextForeColor = value;
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the alternating fore color of the item.
		/// </summary>
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		[Description("Gets or sets the alternating fore color of the item.")]
		public Color AlternatingRowTextForeColor
		{
			get
			{
				return m_AlternatingRowTextForeColor; 
			}
			set
			{
				m_AlternatingRowTextForeColor = value;
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the alternating back color of the row.
		/// </summary>
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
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
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the alternating fade color of the row.
		/// </summary>
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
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
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the alternating fore color of the row.
		/// </summary>
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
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
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the horizontal line color.
		/// </summary>
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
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
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the horizontal line style.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(OutlookListGridLineStyle.Solid)]
		[Description("Gets or sets the horizontal line style.")]
		public OutlookListGridLineStyle LineHorizontalStyle
		{
			get
			{
				return m_LineHorizontalStyle;
			}
			set
			{
				m_LineHorizontalStyle = value;
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the vertical line color.
		/// </summary>
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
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
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the vertical line style.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(OutlookListGridLineStyle.Solid)]
		[Description("Gets or sets the vertical line style.")]
		public OutlookListGridLineStyle LineVerticalStyle
		{
			get
			{
				return m_LineVerticalStyle;
			}
			set
			{
				m_LineVerticalStyle = value;
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the Horizontal line mode.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(OutlookListGridLineMode.Row)]
		[Description("Gets or sets the Horizontal line mode.")]
		public OutlookListGridLineMode LineHorizontalMode
		{
			get
			{
				return m_LineHorizontalMode;
			}
			set
			{
				m_LineHorizontalMode = value;
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the vertical line mode.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(OutlookListGridLineMode.Row)]
		[Description("Gets or sets the vertical line mode.")]
		public OutlookListGridLineMode LineVerticalMode
		{
			get
			{
				return m_LineVerticalMode;
			}
			set
			{
				m_LineVerticalMode = value;
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the back color of the row.
		/// </summary>
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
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
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the fade color of the row.
		/// </summary>
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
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
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the fore color of the row.
		/// </summary>
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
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
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the fill style of the row.
		/// </summary>
		[Category("Appearance")]
		[Editor(typeof(FillStyleEditor),typeof(UITypeEditor))]
		[DefaultValue(FillStyle.Flat)]
		[Description("Gets or sets the fill style of the row.")]
		public FillStyle RowFillStyle
		{
			get
			{
				return m_RowFillStyle; 
			}
			set
			{
				m_RowFillStyle = value;
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the height of the row.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(56)]
		[Description("Gets or sets the height of the row.")]
		public int RowHeight
		{
			get
			{
				return m_RowHeight; 
			}
			// No range check is made here: zero or a negative height is stored exactly as given
			// before Invalidate runs.
			set
			{
				m_RowHeight = value;
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the selection fore color of the item.
		/// </summary>
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		[Description("Gets or sets the selection fore color of the item.")]
		public Color SelectionRowTextForeColor
		{
			get
			{
				return m_SelectionRowTextForeColor; 
			}
			set
			{
				m_SelectionRowTextForeColor = value;
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the selection back color.
		/// </summary>
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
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
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the selection fade color.
		/// </summary>
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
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
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the selection fore color.
		/// </summary>
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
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
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the selection fill style.
		/// </summary>
		[Category("Appearance")]
		[Editor(typeof(FillStyleEditor),typeof(UITypeEditor))]
		[DefaultValue(FillStyle.VerticalFading)]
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
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the selection border color.
		/// </summary>
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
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
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the tracking back color.
		/// </summary>
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		[Description("Gets or sets the tracking back color.")]
		public Color TrackingBackColor
		{
			get
			{
				return m_TrackingBackColor; 
			}
			set
			{
				m_TrackingBackColor = value;
				Invalidate();
			}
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
				// Clamps into 0 to 100: for example, 150 becomes 100, -5 becomes 0, and 40 is kept
				// as 40.
				if(value > 100)
					m_TrackingTransparency = 100;
				else if(value < 0)
					m_TrackingTransparency = 0;
				else
					m_TrackingTransparency = value;
				// Fires after clamping, so handlers see the stored value, not the one that was
				// passed in.
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the mode of the tracking.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(OutlookListTrackingMode.Rows)]
		[Description("Gets or sets the mode of the tracking.")]
		public OutlookListTrackingMode TrackingMode
		{
			get
			{
				return m_TrackingMode; 
			}
			set
			{
				// Enum values are stored without validation, so an undefined cast value is kept as
				// is.
				m_TrackingMode = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the fixed back color.
		/// </summary>
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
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
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the fixed fade color.
		/// </summary>
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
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
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the fixed fill style.
		/// </summary>
		[Category("Appearance")]
		[Editor(typeof(FillStyleEditor),typeof(UITypeEditor))]
		[DefaultValue(FillStyle.HorizontalFading)]
		[Description("Gets or sets the fixed fill style.")]
		public FillStyle FixedFillStyle
		{
			get
			{
				return m_FixedFillStyle; 
			}
			set
			{
				m_FixedFillStyle = value;
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the fixed fore color.
		/// </summary>
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		[Description("Gets or sets the fixed fore color.")]
		public Color FixedForeColor
		{
			get
			{
				return m_FixedForeColor; 
			}
			set
			{
				m_FixedForeColor = value;
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the border color of the fixed line.
		/// </summary>
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Gets or sets the border color of the fixed line.")]
		public Color FixedLineColor
		{
			// RefreshProperties.Repaint tells the property grid to redraw its rows after this
			// value changes.
			get
			{
				return m_FixedLineColor; 
			}
			set
			{
				m_FixedLineColor = value;
				Invalidate();
			}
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
				// Same clamp as TrackingTransparency: 120 is stored as 100 and -1 as 0.
				if(value > 100)
					m_FixedTransparency = 100;
				else if(value < 0)
					m_FixedTransparency = 0;
				else
					m_FixedTransparency = value;
				Invalidate();
			}
		}
		
		/// <summary>
		/// Gets or sets the fixed shadow color.
		/// </summary>
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		[Description("Gets or sets the fixed shadow color.")]
		public Color FixedShadowColor
		{
			get
			{
				return m_FixedShadowColor; 
			}
			set
			{
				// The last setter follows the same store-then-Invalidate pattern as every other
				// property.
				m_FixedShadowColor = value;
				Invalidate();
			}
		}
		
		#endregion
	}
}
