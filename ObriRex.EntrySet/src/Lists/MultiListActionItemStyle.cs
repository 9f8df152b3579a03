/*
 * Holds the appearance settings for action items of a list: two fonts, item and selection colors,
 * border and fill styles, shapes, check visibility, and hot-track color and transparency. Every
 * setter and Reset method stores its value and then raises OnInvalidate, so a subscriber inside
 * the assembly can repaint. ShouldSerialize methods and DefaultValue attributes tell the designer
 * which values differ from the defaults, so only changed values are written out. The converter at
 * the end makes the style expandable in the property grid and describes it as a parameterless
 * constructor call. Dispose releases whichever fonts the style currently holds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Lists
{
	#region MultiListActionItemStyle

	/// <summary>
	/// The TypeConverter attribute ties this class to MultiListActionItemStyleConverter below,
	/// which gives the expandable grid entry and the constructor-based designer code.
	/// </summary>
	[Serializable, TypeConverterAttribute(typeof(ObriRex.EntrySet.Lists.MultiListActionItemStyleConverter))]
	[ToolboxItem(false), DesignTimeVisible(false)]
	public class MultiListActionItemStyle : IDisposable
	{
		// Construction
		public MultiListActionItemStyle()
		{
			// Initialization
			m_FontText = new Font(FontFamily.GenericSansSerif, 8.25F, FontStyle.Underline);
			// These starting values must match the constants used in the ShouldSerialize and Reset
			// methods; if one changes without the others, the designer writes values that equal
			// the real default or omits ones that do not.
			m_FontDescription = new Font(FontFamily.GenericSansSerif, 8.25F, FontStyle.Regular);
			m_ItemBorderColor = Color.Silver;
			m_ItemForeColor = Color.Blue;
			m_ItemDescriptionColor = Color.Black;
			m_ItemBackColor = Color.WhiteSmoke;
			m_ItemFadeColor = Color.Gainsboro;
			m_SelectionBorderColor = Color.LightSkyBlue;
			m_SelectionBorderStyle = BorderStyle.Solid;
			m_SelectionForeColor = Color.Black;
			m_SelectionDescriptionColor = Color.Black;
			m_SelectionBackColor = Color.LightSkyBlue;
			m_SelectionFadeColor = Color.White;
			m_SelectionFillStyle = FillStyle.VistaFading;
			m_SelectionShape = Shape.Classic;
			m_TrackingBackColor = Color.Gold;
		}

		// Destructor
		~MultiListActionItemStyle()
		{
			// The fonts may be shared with other controls and have their own finalizers, so the
			// finalizer drops the references rather than disposing them.
			m_FontText = null;
			m_FontDescription = null;
			// Both font fields are already null here, so this Dispose call finds nothing to
			// release.
			Dispose();
			GC.SuppressFinalize(this);
		}

		// Overrides
		public override string ToString()
		{
			// The grid shows the text of an expandable object next to its name, and an empty
			// string leaves that cell blank.
			return string.Empty;
		}


		#region Invalidate Event

		/// <summary>
		/// Raised by every property setter and Reset method; being internal, only code in this
		/// assembly can subscribe.
		/// </summary>
		internal event EventHandler OnInvalidate;

		/// <summary>
		/// Invalidates the control and raises a non user code invalidate event.
		/// </summary>
		private void Invalidate()
		{
			// With no subscriber the change is only stored and nothing is notified.
			if (OnInvalidate != null) { OnInvalidate(this, EventArgs.Empty); }
		}

		#endregion


		#region Item Fore Color

		/// <summary>
		/// The Editor attribute makes the property grid use ColorUIEditor for this value instead of
		/// the default color editor.
		/// </summary>
		[Description("Gets or sets the fore color of the item."), Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color ItemForeColor
		{
			get { return m_ItemForeColor; }
			set
			{
				// The new value is not compared with the old one, so assigning the same color
				// still raises OnInvalidate.
				m_ItemForeColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Color equality also compares whether a color is named, so Color.FromArgb(0, 0, 255),
		/// which is not the named Blue, counts as different from the default and is serialized.
		/// </summary>
		private bool ShouldSerializeItemForeColor() { return (m_ItemForeColor != Color.Blue); }

		/// <summary>
		/// Paired with ShouldSerializeItemForeColor, this lets the grid offer Reset and bring the
		/// value back to the constructor default.
		/// </summary>
		private void ResetItemForeColor()
		{
			m_ItemForeColor = System.Drawing.Color.Blue;
			Invalidate();
		}
		
		#endregion


		#region Item Description Color

		[Description("Gets or sets the description color of the item."), Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color ItemDescriptionColor
		{
			get { return m_ItemDescriptionColor; }
			set
			{
				m_ItemDescriptionColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The default here, Black, is the same as the constructor's value for the item description
		/// color.
		/// </summary>
		private bool ShouldSerializeItemDescriptionColor() { return (m_ItemDescriptionColor != Color.Black); }

		private void ResetItemDescriptionColor()
		{
			m_ItemDescriptionColor = System.Drawing.Color.Black;
			Invalidate();
		}
		
		#endregion


		#region Item Border Color

		[Description("Gets or sets the item border color."), Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color ItemBorderColor
		{
			get { return m_ItemBorderColor; }
			set
			{
				m_ItemBorderColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Silver is the constructor default, so only a border color other than Silver is written
		/// by the designer.
		/// </summary>
		private bool ShouldSerializeItemBorderColor() { return (m_ItemBorderColor != Color.Silver); }

		private void ResetItemBorderColor()
		{
			m_ItemBorderColor = System.Drawing.Color.Silver;
			Invalidate();
		}
		
		#endregion


		#region Item Border Style

		/// <summary>
		/// This property uses a DefaultValue attribute instead of a ShouldSerialize method; the
		/// designer compares the value with None to decide whether to write it.
		/// </summary>
		[DefaultValue(BorderStyle.None), Description("Gets or sets the item border style.")]
		public BorderStyle ItemBorderStyle
		{
			get { return m_ItemBorderStyle; }
			set
			{
				m_ItemBorderStyle = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Restores the same None value named in the DefaultValue attribute above.
		/// </summary>
		private void ResetItemBorderStyle()
		{
			m_ItemBorderStyle = BorderStyle.None;
			Invalidate();
		}
		
		#endregion


		#region Item Back Color

		[Description("Gets or sets the item back color."), Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color ItemBackColor
		{
			get { return m_ItemBackColor; }
			set
			{
				m_ItemBackColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// WhiteSmoke matches the constructor, so an unchanged back color is not serialized.
		/// </summary>
		private bool ShouldSerializeItemBackColor() { return (m_ItemBackColor != Color.WhiteSmoke); }

		private void ResetItemBackColor()
		{
			m_ItemBackColor = System.Drawing.Color.WhiteSmoke;
			Invalidate();
		}

		#endregion


		#region Item Fade Color

		[Description("Gets or sets the item fade color."), Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color ItemFadeColor
		{
			get { return m_ItemFadeColor; }
			set
			{
				m_ItemFadeColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gainsboro is the constructor's fade color; any other color is written.
		/// </summary>
		private bool ShouldSerializeItemFadeColor() { return (m_ItemFadeColor != Color.Gainsboro); }

		private void ResetItemFadeColor()
		{
			m_ItemFadeColor = System.Drawing.Color.Gainsboro;
			Invalidate();
		}

		#endregion


		#region Item Fill Style

		/// <summary>
		/// The field initializer for m_ItemFillStyle supplies VerticalFading, the value this
		/// attribute names as default.
		/// </summary>
		[DefaultValue(FillStyle.VerticalFading), Description("Gets or sets the item fill style."), Editor(typeof(FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public FillStyle ItemFillStyle
		{
			get { return m_ItemFillStyle; }
			set
			{
				m_ItemFillStyle = value;
				Invalidate();
			}
		}

		private void ResetItemFillStyle()
		{
			m_ItemFillStyle = FillStyle.VerticalFading;
			Invalidate();
		}

		#endregion


		#region Item Shape

		[Description("Gets or sets the item shape."), DefaultValue(Shape.Classic)]
		public Shape ItemShape
		{
			get { return m_ItemShape; }
			set
			{
				// Like the other setters, storing the shape raises OnInvalidate.
				m_ItemShape = value;
				Invalidate();
			}
		}

		private void ResetItemShape()
		{
			m_ItemShape = Shape.Classic;
			Invalidate();
		}
		
		#endregion


		#region ShowCheck

		/// <summary>
		/// Gets or sets a value whether the "Check" on an item is visible or not.
		/// </summary>
		[Category("Appearance"), DefaultValue(false), Description("Determines whether the checkbox is visible or hidden.")]
		public bool ShowCheck
		{
			// Starts false through the field default, which is the value the DefaultValue
			// attribute names.
			get { return m_ShowCheck; }
			set
			{
				m_ShowCheck = value;
				Invalidate();
			}
		}

		private void ResetShowCheck()
		{
			m_ShowCheck = false;
			Invalidate();
		}
		
		#endregion


		#region Font Text

		/// <summary>
		/// The setter keeps the given Font reference rather than a copy, and Dispose later disposes
		/// whatever font is held, including one assigned here.
		/// </summary>
		[Description("Gets or sets the font of the item text.")]
		public Font FontText
		{
			get { return m_FontText; }
			set
			{
				m_FontText = value;
				Invalidate();
			}
		}

		/// <summary>
		/// For example, a sans-serif font at 9 points fails the Size check against 8.25 and returns
		/// true, so it is written out.
		/// </summary>
		private bool ShouldSerializeFontText()
		{
			// A null font is never written; only the Underline style counts as default for the
			// text font, matching the constructor.
			if (m_FontText == null) { return false; }
			else if (m_FontText.FontFamily.Name != FontFamily.GenericSansSerif.Name || m_FontText.Size != 8.25F || m_FontText.Style != FontStyle.Underline) { return true; }
			else { return false; }
		}

		#endregion


		#region Font Description

		[Description("Gets or sets the font of the item description.")]
		public Font FontDescription
		{
			get { return m_FontDescription; }
			set
			{
				m_FontDescription = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeFontDescription()
		{
			// The description font counts as default only when it is the generic sans-serif family
			// at 8.25 points in Regular style; an Underline style here returns true.
			if (m_FontDescription == null) { return false; }
			else if (m_FontDescription.FontFamily.Name != FontFamily.GenericSansSerif.Name || m_FontDescription.Size != 8.25F || m_FontDescription.Style != FontStyle.Regular) { return true; }
			else { return false; }
		}

		#endregion


		#region Selection Border Color

		[Description("Gets or sets the selection border color."), Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color SelectionBorderColor
		{
			get { return m_SelectionBorderColor; }
			set
			{
				m_SelectionBorderColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// LightSkyBlue is the same color the constructor uses for both the selection border and
		/// the selection back color.
		/// </summary>
		private bool ShouldSerializeSelectionBorderColor() { return (m_SelectionBorderColor != Color.LightSkyBlue); }

		private void ResetSelectionBorderColor()
		{
			m_SelectionBorderColor = System.Drawing.Color.LightSkyBlue;
			Invalidate();
		}

		#endregion


		#region Selection Border Style

		/// <summary>
		/// The constructor sets Solid, matching this DefaultValue, so an unchanged selection border
		/// style is not written.
		/// </summary>
		[DefaultValue(BorderStyle.Solid), Description("Gets or sets the selection border style.")]
		public BorderStyle SelectionBorderStyle
		{
			get { return m_SelectionBorderStyle; }
			set
			{
				m_SelectionBorderStyle = value;
				Invalidate();
			}
		}

		private void ResetSelectionBorderStyle()
		{
			m_SelectionBorderStyle = BorderStyle.Solid;
			Invalidate();
		}

		#endregion


		#region Selection Fore Color

		[Description("Gets or sets the selection fore color."), Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color SelectionForeColor
		{
			get { return m_SelectionForeColor; }
			set
			{
				m_SelectionForeColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Black is also the default for SelectionDescriptionColor, so the two values start out
		/// equal.
		/// </summary>
		private bool ShouldSerializeSelectionForeColor() { return (m_SelectionForeColor != Color.Black); }

		private void ResetSelectionForeColor()
		{
			m_SelectionForeColor = System.Drawing.Color.Black;
			Invalidate();
		}

		#endregion


		#region Selection Description Color

		[Description("Gets or sets the selection description color."), Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color SelectionDescriptionColor
		{
			get { return m_SelectionDescriptionColor; }
			set
			{
				m_SelectionDescriptionColor = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeSelectionDescriptionColor() { return (m_SelectionDescriptionColor != Color.Black); }

		private void ResetSelectionDescriptionColor()
		{
			m_SelectionDescriptionColor = System.Drawing.Color.Black;
			Invalidate();
		}

		#endregion


		#region Selection Back Color

		[Description("Gets or sets the selection back color."), Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color SelectionBackColor
		{
			get { return m_SelectionBackColor; }
			set
			{
				m_SelectionBackColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Returns true for any color that is not the named LightSkyBlue.
		/// </summary>
		private bool ShouldSerializeSelectionBackColor() { return (m_SelectionBackColor != Color.LightSkyBlue); }

		private void ResetSelectionBackColor()
		{
			m_SelectionBackColor = System.Drawing.Color.LightSkyBlue;
			Invalidate();
		}

		#endregion


		#region Selection Fade Color

		[Description("Gets or sets the selection fade color."), Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color SelectionFadeColor
		{
			get { return m_SelectionFadeColor; }
			set
			{
				m_SelectionFadeColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// White is the constructor's selection fade color.
		/// </summary>
		private bool ShouldSerializeSelectionFadeColor() { return (m_SelectionFadeColor != Color.White); }

		private void ResetSelectionFadeColor()
		{
			m_SelectionFadeColor = System.Drawing.Color.White;
			Invalidate();
		}

		#endregion


		#region Selection Fill Style

		/// <summary>
		/// The constructor sets VistaFading, which is the value this attribute gives as default.
		/// </summary>
		[DefaultValue(FillStyle.VistaFading), Description("Gets or sets the selection fill style."), Editor(typeof(FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public FillStyle SelectionFillStyle
		{
			get { return m_SelectionFillStyle; }
			set
			{
				m_SelectionFillStyle = value;
				Invalidate();
			}
		}

		private void ResetSelectionFillStyle()
		{
			m_SelectionFillStyle = FillStyle.VistaFading;
			Invalidate();
		}

		#endregion


		#region Selection Shape

		[Description("Gets or sets the selection shape."), DefaultValue(Shape.Classic)]
		public Shape SelectionShape
		{
			get { return m_SelectionShape; }
			set
			{
				m_SelectionShape = value;
				// As with the other shape and style setters, the value is not validated before it
				// is stored.
				Invalidate();
			}
		}

		private void ResetSelectionShape()
		{
			m_SelectionShape = Shape.Classic;
			Invalidate();
		}
		
		#endregion


		#region Tracking Back Color

		[Description("Gets or sets the color of hot track."), Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color TrackingBackColor
		{
			get { return m_TrackingBackColor; }
			set
			{
				m_TrackingBackColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gold is the constructor's hot-track color; any other color makes the designer write the
		/// property.
		/// </summary>
		private bool ShouldSerializeTrackingBackColor() { return (m_TrackingBackColor != System.Drawing.Color.Gold); }

		private void ResetTrackingBackColor()
		{
			m_TrackingBackColor = System.Drawing.Color.Gold;
			Invalidate();
		}

		#endregion


		#region Tracking Transparency

		/// <summary>
		/// Gets or sets the transparency value of the tracking area.
		/// </summary>
		[DefaultValue(75), Category("Appearance"), Description("Gets or sets the transparency value of the tracking.")]
		public int TrackingTransparency
		{
			get { return m_TrackingTransparency; }
			set
			{
				// The value is clamped to 0 through 100: 120 is stored as 100, -5 as 0, and 40 is
				// kept as is.
				if (value > 100) { m_TrackingTransparency = 100; }
				else if (value < 0) { m_TrackingTransparency = 0; }
				else { m_TrackingTransparency = value; }
				Invalidate();
			}
		}

		/// <summary>
		/// 75 matches the field initializer and the DefaultValue attribute, so a reset value is not
		/// serialized.
		/// </summary>
		private void ResetTrackingTransparency()
		{
			m_TrackingTransparency = 75;
			Invalidate();
		}
		
		#endregion


		#region Member Variables

		// Font
		private Font m_FontText;

		// Font
		private Font m_FontDescription;

		// Check
		private bool m_ShowCheck;

		// Item
		private Shape m_ItemShape;
		private BorderStyle m_ItemBorderStyle;
		private Color m_ItemBorderColor;
		private Color m_ItemForeColor;
		private Color m_ItemDescriptionColor;
		private Color m_ItemBackColor;
		private Color m_ItemFadeColor;
		/// <summary>
		/// This initializer supplies the item fill style default, since the constructor does not
		/// set m_ItemFillStyle.
		/// </summary>
		private FillStyle m_ItemFillStyle = FillStyle.VerticalFading;

		// Selection
		private Color m_SelectionBorderColor;
		private BorderStyle m_SelectionBorderStyle;
		private Color m_SelectionForeColor;
		private Color m_SelectionDescriptionColor;
		private Color m_SelectionBackColor;
		private Color m_SelectionFadeColor;
		private FillStyle m_SelectionFillStyle;
		private Shape m_SelectionShape;

		// Hot Track
		private Color m_TrackingBackColor;
		/// <summary>
		/// Starts at 75, the same value used by the DefaultValue attribute and
		/// ResetTrackingTransparency.
		/// </summary>
		private int m_TrackingTransparency = 75;

		#endregion


		/// <summary>
		/// Each font is disposed and its field cleared, so a second call does nothing; afterwards
		/// FontText and FontDescription return null and their ShouldSerialize methods return false.
		/// </summary>
		public void Dispose()
		{
			if (m_FontText != null) { m_FontText.Dispose(); m_FontText = null; }
			if (m_FontDescription != null) { m_FontDescription.Dispose(); m_FontDescription = null; }
		}
	}

	#endregion


	#region MultiListActionItemStyleConverter

	/// <summary>
	/// Extends ExpandableObjectConverter so the grid lists the style's properties as child rows
	/// under the style entry.
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal sealed class MultiListActionItemStyleConverter : System.ComponentModel.ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			// Reporting InstanceDescriptor support lets the designer serializer request a
			// constructor description of the style.
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) { return true; }
			else { return base.CanConvertTo(context, destinationType); }
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			// The type is matched by its full name string; any other value or destination type is
			// passed to the base converter.
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) && value.GetType().FullName == "ObriRex.EntrySet.Lists.MultiListActionItemStyle")
			{
				// isComplete is false, so the designer emits the parameterless constructor call
				// and then serializes the changed properties separately; the null argument list
				// fits the empty constructor.
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(typeof(MultiListActionItemStyle).GetConstructor(Type.EmptyTypes), null, false);
			}
			else { return base.ConvertTo(context, culture, value, destinationType); }
		}
	}

	#endregion
}
