/*
 * Holds the appearance settings of a PictureList in four classes that the designer edits as nested
 * objects. PictureListListStyle keeps the font, colors, fill styles, borders, shapes and text
 * alignment for plain, selected, alternating and hot-tracked items; it owns a PictureListItemSize,
 * which in turn owns a PictureListItemBorder. Every setter and Reset method stores its value and
 * raises its class's internal OnInvalidate. The border's event is forwarded by the item size and
 * that one by the list style, so a subscriber on the list style hears changes at any depth.
 * PictureListBackgroundStyle stands apart and raises only its own event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// The look of the items of a PictureList: item, selection and alternating colors, the image
	/// borders, the text alignment and the item size.
	/// </summary>
	[Serializable()]
	[ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(PictureListListStyleConverter))]
	public class PictureListListStyle
	{
		/// <summary>
		/// The item size is created and subscribed to once, here. ItemSize has only a getter, so
		/// this object and its handler stay for the style's whole life and nested changes always
		/// reach OnItemSizeInvalidate.
		/// </summary>
		public PictureListListStyle()
		{
			m_ItemSize = new PictureListItemSize();
			m_ItemSize.OnInvalidate += new EventHandler(OnItemSizeInvalidate);
		}

		/// <summary>
		/// Re-raises a nested change as the style's own, so subscribers see this style as the
		/// sender, not the item size.
		/// </summary>
		void OnItemSizeInvalidate(object sender, EventArgs e)
		{
			Invalidate();
		}

		[Description("Gets or sets the transparency value of the tracking."), Category("Appearance"), DefaultValue(75)]
		public int TrackingTransparency
		{
			// The getter returns the stored, already clamped value, never a value that was
			// assigned out of range.
			get { return m_TrackingTransparency; }
			// Clamped to 0..100, as in the other lists.
			set
			{
				// For example, 150 is stored as 100, -5 as 0 and 40 as 40. Invalidate runs in
				// every case, after the clamp, even when the stored value does not change.
				if (value > 100)
					m_TrackingTransparency = 100;
				else if (value < 0)
					m_TrackingTransparency = 0;
				else
					m_TrackingTransparency = value;
				Invalidate();
			}
		}
		/// <summary>
		/// 75 must match the DefaultValue(75) attribute above, which is what the designer compares
		/// against when deciding whether to write the property.
		/// </summary>
		private int m_TrackingTransparency = 75;

		/// <summary>
		/// Content visibility makes the designer write the item size's own properties instead of
		/// assigning a new object, which fits this getter-only property.
		/// </summary>
		[Description("Gets the sizes of the items: image, text and border."), Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PictureListItemSize ItemSize
		{
			get { return m_ItemSize; }
		}
		private PictureListItemSize m_ItemSize;

		[Description("Gets or sets the font of the item text."), Category("Appearance")]
		public Font Font
		{
			get { return m_Font; }
			set { m_Font = value; Invalidate(); }
		}
		/// <summary>
		/// The default font is built here and again in ShouldSerializeFont and ResetFont. All three
		/// must name the same family and size.
		/// </summary>
		private Font m_Font = new Font("Microsoft Sans Serif", 8.25F);
		/// <summary>
		/// Font.Equals compares font properties such as family, size and style, so a separately
		/// built font with the default values counts as the default and is not serialized.
		/// </summary>
		private bool ShouldSerializeFont() { return !m_Font.Equals(new Font("Microsoft Sans Serif", 8.25F)); }
		private void ResetFont()
		{
			m_Font = new Font("Microsoft Sans Serif", 8.25F);
			Invalidate();
		}

		[Description("Gets or sets the text color of the items."), Category("Appearance"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color ItemForeColor
		{
			get { return m_ItemForeColor; }
			set { m_ItemForeColor = value; Invalidate(); }
		}
		private Color m_ItemForeColor = Color.Black;
		/// <summary>
		/// Color properties carry no DefaultValue attribute. This ShouldSerialize method and the
		/// Reset method below tell the designer when the value differs from Black and what to
		/// restore. Every color property that follows uses the same pair, tied to its own
		/// initializer value.
		/// </summary>
		private bool ShouldSerializeItemForeColor() { return !m_ItemForeColor.Equals(Color.Black); }
		private void ResetItemForeColor()
		{
			m_ItemForeColor = Color.Black;
			Invalidate();
		}

		[Description("Gets or sets the back color of the items."), Category("Appearance"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color ItemBackColor
		{
			get { return m_ItemBackColor; }
			set { m_ItemBackColor = value; Invalidate(); }
		}
		private Color m_ItemBackColor = Color.White;
		/// <summary>
		/// Color.Equals also compares whether a color is named. For example, Color.FromArgb(255,
		/// 255, 255) is not equal to Color.White, so it would still be serialized even though it
		/// looks the same.
		/// </summary>
		private bool ShouldSerializeItemBackColor() { return !m_ItemBackColor.Equals(Color.White); }
		private void ResetItemBackColor()
		{
			m_ItemBackColor = Color.White;
			Invalidate();
		}

		[Description("Gets or sets the fade color of the items."), Category("Appearance"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color ItemFadeColor
		{
			get { return m_ItemFadeColor; }
			set { m_ItemFadeColor = value; Invalidate(); }
		}
		private Color m_ItemFadeColor = Color.White;
		private bool ShouldSerializeItemFadeColor() { return !m_ItemFadeColor.Equals(Color.White); }
		private void ResetItemFadeColor()
		{
			m_ItemFadeColor = Color.White;
			Invalidate();
		}

		[Description("Gets or sets the fill style of the items."), Category("Appearance"), DefaultValue(FillStyle.Flat), Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]
		public FillStyle ItemFillStyle
		{
			get { return m_ItemFillStyle; }
			set { m_ItemFillStyle = value; Invalidate(); }
		}
		private FillStyle m_ItemFillStyle = FillStyle.Flat;
		/// <summary>
		/// ItemFillStyle has a DefaultValue attribute, so the designer decides serialization from
		/// that attribute, and this Reset restores the same Flat value and repaints. The enum
		/// properties below follow this pattern.
		/// </summary>
		private void ResetItemFillStyle()
		{
			m_ItemFillStyle = FillStyle.Flat;
			Invalidate();
		}

		[Description("Gets or sets the border color of the items."), Category("Appearance"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color ItemBorderColor
		{
			get { return m_ItemBorderColor; }
			set { m_ItemBorderColor = value; Invalidate(); }
		}
		private Color m_ItemBorderColor = Color.LightGray;
		private bool ShouldSerializeItemBorderColor() { return !m_ItemBorderColor.Equals(Color.LightGray); }
		private void ResetItemBorderColor()
		{
			m_ItemBorderColor = Color.LightGray;
			Invalidate();
		}

		[Description("Gets or sets the border style of the items."), Category("Appearance"), DefaultValue(BorderStyle.None)]
		public BorderStyle ItemBorderStyle
		{
			get { return m_ItemBorderStyle; }
			set { m_ItemBorderStyle = value; Invalidate(); }
		}
		private BorderStyle m_ItemBorderStyle = BorderStyle.None;
		private void ResetItemBorderStyle()
		{
			m_ItemBorderStyle = BorderStyle.None;
			Invalidate();
		}

		[Description("Gets or sets the shape of the items."), Category("Appearance"), DefaultValue(Shape.Classic)]
		public Shape ItemShape
		{
			get { return m_ItemShape; }
			set { m_ItemShape = value; Invalidate(); }
		}
		private Shape m_ItemShape = Shape.Classic;
		private void ResetItemShape()
		{
			m_ItemShape = Shape.Classic;
			Invalidate();
		}

		/// <summary>
		/// The image border triple (color Gray, style Solid, shape Classic) is separate from the
		/// item border above. It is repeated, with the same defaults, for the selected and
		/// alternating states below.
		/// </summary>
		[Description("Gets or sets the border color of the item images."), Category("Appearance"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color ImageBorderColor
		{
			get { return m_ImageBorderColor; }
			set { m_ImageBorderColor = value; Invalidate(); }
		}
		private Color m_ImageBorderColor = Color.Gray;
		private bool ShouldSerializeImageBorderColor() { return !m_ImageBorderColor.Equals(Color.Gray); }
		private void ResetImageBorderColor()
		{
			m_ImageBorderColor = Color.Gray;
			Invalidate();
		}

		[Description("Gets or sets the border style of the item images."), Category("Appearance"), DefaultValue(BorderStyle.Solid)]
		public BorderStyle ImageBorderStyle
		{
			get { return m_ImageBorderStyle; }
			set { m_ImageBorderStyle = value; Invalidate(); }
		}
		private BorderStyle m_ImageBorderStyle = BorderStyle.Solid;
		private void ResetImageBorderStyle()
		{
			m_ImageBorderStyle = BorderStyle.Solid;
			Invalidate();
		}

		[Description("Gets or sets the border shape of the item images."), Category("Appearance"), DefaultValue(Shape.Classic)]
		public Shape ImageBorderShape
		{
			get { return m_ImageBorderShape; }
			set { m_ImageBorderShape = value; Invalidate(); }
		}
		private Shape m_ImageBorderShape = Shape.Classic;
		private void ResetImageBorderShape()
		{
			m_ImageBorderShape = Shape.Classic;
			Invalidate();
		}

		/// <summary>
		/// The selection set repeats the item settings with its own defaults: warm back, fade and
		/// border colors, a VerticalFading fill and a Solid border. Plain items use White, Flat and
		/// None.
		/// </summary>
		[Description("Gets or sets the text color of the selected item."), Category("Appearance"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color SelectionForeColor
		{
			get { return m_SelectionForeColor; }
			set { m_SelectionForeColor = value; Invalidate(); }
		}
		private Color m_SelectionForeColor = Color.Black;
		private bool ShouldSerializeSelectionForeColor() { return !m_SelectionForeColor.Equals(Color.Black); }
		private void ResetSelectionForeColor()
		{
			m_SelectionForeColor = Color.Black;
			Invalidate();
		}

		[Description("Gets or sets the back color of the selected item."), Category("Appearance"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color SelectionBackColor
		{
			get { return m_SelectionBackColor; }
			set { m_SelectionBackColor = value; Invalidate(); }
		}
		/// <summary>
		/// An unnamed ARGB default compares equal to a fresh FromArgb with the same numbers, so
		/// ShouldSerializeSelectionBackColor stays false until the color really changes.
		/// </summary>
		private Color m_SelectionBackColor = Color.FromArgb(255, 213, 140);
		private bool ShouldSerializeSelectionBackColor() { return !m_SelectionBackColor.Equals(Color.FromArgb(255, 213, 140)); }
		private void ResetSelectionBackColor()
		{
			m_SelectionBackColor = Color.FromArgb(255, 213, 140);
			Invalidate();
		}

		[Description("Gets or sets the fade color of the selected item."), Category("Appearance"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color SelectionFadeColor
		{
			get { return m_SelectionFadeColor; }
			set { m_SelectionFadeColor = value; Invalidate(); }
		}
		private Color m_SelectionFadeColor = Color.FromArgb(255, 173, 85);
		private bool ShouldSerializeSelectionFadeColor() { return !m_SelectionFadeColor.Equals(Color.FromArgb(255, 173, 85)); }
		private void ResetSelectionFadeColor()
		{
			m_SelectionFadeColor = Color.FromArgb(255, 173, 85);
			Invalidate();
		}

		/// <summary>
		/// VerticalFading is the default only here. ItemFillStyle and the background's FillStyle
		/// both default to Flat.
		/// </summary>
		[Description("Gets or sets the fill style of the selected item."), Category("Appearance"), DefaultValue(FillStyle.VerticalFading), Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]
		public FillStyle SelectionFillStyle
		{
			get { return m_SelectionFillStyle; }
			set { m_SelectionFillStyle = value; Invalidate(); }
		}
		private FillStyle m_SelectionFillStyle = FillStyle.VerticalFading;
		private void ResetSelectionFillStyle()
		{
			m_SelectionFillStyle = FillStyle.VerticalFading;
			Invalidate();
		}

		[Description("Gets or sets the border color of the selected item."), Category("Appearance"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color SelectionBorderColor
		{
			get { return m_SelectionBorderColor; }
			set { m_SelectionBorderColor = value; Invalidate(); }
		}
		private Color m_SelectionBorderColor = Color.FromArgb(255, 189, 105);
		private bool ShouldSerializeSelectionBorderColor() { return !m_SelectionBorderColor.Equals(Color.FromArgb(255, 189, 105)); }
		private void ResetSelectionBorderColor()
		{
			m_SelectionBorderColor = Color.FromArgb(255, 189, 105);
			Invalidate();
		}

		[Description("Gets or sets the border style of the selected item."), Category("Appearance"), DefaultValue(BorderStyle.Solid)]
		public BorderStyle SelectionBorderStyle
		{
			get { return m_SelectionBorderStyle; }
			set { m_SelectionBorderStyle = value; Invalidate(); }
		}
		private BorderStyle m_SelectionBorderStyle = BorderStyle.Solid;
		private void ResetSelectionBorderStyle()
		{
			m_SelectionBorderStyle = BorderStyle.Solid;
			Invalidate();
		}

		/// <summary>
		/// Selected images default to the same Gray, Solid and Classic border as plain images, so
		/// the image frame changes on selection only when these properties are set.
		/// </summary>
		[Description("Gets or sets the border color of the selected item's image."), Category("Appearance"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color SelectionImageBorderColor
		{
			get { return m_SelectionImageBorderColor; }
			set { m_SelectionImageBorderColor = value; Invalidate(); }
		}
		private Color m_SelectionImageBorderColor = Color.Gray;
		private bool ShouldSerializeSelectionImageBorderColor() { return !m_SelectionImageBorderColor.Equals(Color.Gray); }
		private void ResetSelectionImageBorderColor()
		{
			m_SelectionImageBorderColor = Color.Gray;
			Invalidate();
		}

		[Description("Gets or sets the border style of the selected item's image."), Category("Appearance"), DefaultValue(BorderStyle.Solid)]
		public BorderStyle SelectionImageBorderStyle
		{
			get { return m_SelectionImageBorderStyle; }
			set { m_SelectionImageBorderStyle = value; Invalidate(); }
		}
		private BorderStyle m_SelectionImageBorderStyle = BorderStyle.Solid;
		private void ResetSelectionImageBorderStyle()
		{
			m_SelectionImageBorderStyle = BorderStyle.Solid;
			Invalidate();
		}

		[Description("Gets or sets the border shape of the selected item's image."), Category("Appearance"), DefaultValue(Shape.Classic)]
		public Shape SelectionImageBorderShape
		{
			get { return m_SelectionImageBorderShape; }
			set { m_SelectionImageBorderShape = value; Invalidate(); }
		}
		private Shape m_SelectionImageBorderShape = Shape.Classic;
		private void ResetSelectionImageBorderShape()
		{
			m_SelectionImageBorderShape = Shape.Classic;
			Invalidate();
		}

		/// <summary>
		/// The alternating set starts with exactly the plain item defaults: Black, White, White,
		/// LightGray and None for the item, then Gray, Solid and Classic for its image. So every
		/// second item looks like the others until one of these is changed. This set has no fill
		/// style or item shape of its own.
		/// </summary>
		[Description("Gets or sets the text color of every second item."), Category("Appearance"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color AlternatingForeColor
		{
			get { return m_AlternatingForeColor; }
			set { m_AlternatingForeColor = value; Invalidate(); }
		}
		private Color m_AlternatingForeColor = Color.Black;
		private bool ShouldSerializeAlternatingForeColor() { return !m_AlternatingForeColor.Equals(Color.Black); }
		private void ResetAlternatingForeColor()
		{
			m_AlternatingForeColor = Color.Black;
			Invalidate();
		}

		[Description("Gets or sets the back color of every second item."), Category("Appearance"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color AlternatingBackColor
		{
			get { return m_AlternatingBackColor; }
			set { m_AlternatingBackColor = value; Invalidate(); }
		}
		private Color m_AlternatingBackColor = Color.White;
		private bool ShouldSerializeAlternatingBackColor() { return !m_AlternatingBackColor.Equals(Color.White); }
		private void ResetAlternatingBackColor()
		{
			m_AlternatingBackColor = Color.White;
			Invalidate();
		}

		[Description("Gets or sets the fade color of every second item."), Category("Appearance"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color AlternatingFadeColor
		{
			get { return m_AlternatingFadeColor; }
			set { m_AlternatingFadeColor = value; Invalidate(); }
		}
		private Color m_AlternatingFadeColor = Color.White;
		private bool ShouldSerializeAlternatingFadeColor() { return !m_AlternatingFadeColor.Equals(Color.White); }
		private void ResetAlternatingFadeColor()
		{
			m_AlternatingFadeColor = Color.White;
			Invalidate();
		}

		[Description("Gets or sets the border color of every second item."), Category("Appearance"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color AlternatingBorderColor
		{
			get { return m_AlternatingBorderColor; }
			set { m_AlternatingBorderColor = value; Invalidate(); }
		}
		private Color m_AlternatingBorderColor = Color.LightGray;
		private bool ShouldSerializeAlternatingBorderColor() { return !m_AlternatingBorderColor.Equals(Color.LightGray); }
		private void ResetAlternatingBorderColor()
		{
			m_AlternatingBorderColor = Color.LightGray;
			Invalidate();
		}

		[Description("Gets or sets the border style of every second item."), Category("Appearance"), DefaultValue(BorderStyle.None)]
		public BorderStyle AlternatingBorderStyle
		{
			get { return m_AlternatingBorderStyle; }
			set { m_AlternatingBorderStyle = value; Invalidate(); }
		}
		private BorderStyle m_AlternatingBorderStyle = BorderStyle.None;
		private void ResetAlternatingBorderStyle()
		{
			m_AlternatingBorderStyle = BorderStyle.None;
			Invalidate();
		}

		[Description("Gets or sets the image border color of every second item."), Category("Appearance"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color AlternatingImageBorderColor
		{
			get { return m_AlternatingImageBorderColor; }
			set { m_AlternatingImageBorderColor = value; Invalidate(); }
		}
		private Color m_AlternatingImageBorderColor = Color.Gray;
		private bool ShouldSerializeAlternatingImageBorderColor() { return !m_AlternatingImageBorderColor.Equals(Color.Gray); }
		private void ResetAlternatingImageBorderColor()
		{
			m_AlternatingImageBorderColor = Color.Gray;
			Invalidate();
		}

		[Description("Gets or sets the image border style of every second item."), Category("Appearance"), DefaultValue(BorderStyle.Solid)]
		public BorderStyle AlternatingImageBorderStyle
		{
			get { return m_AlternatingImageBorderStyle; }
			set { m_AlternatingImageBorderStyle = value; Invalidate(); }
		}
		private BorderStyle m_AlternatingImageBorderStyle = BorderStyle.Solid;
		private void ResetAlternatingImageBorderStyle()
		{
			m_AlternatingImageBorderStyle = BorderStyle.Solid;
			Invalidate();
		}

		[Description("Gets or sets the image border shape of every second item."), Category("Appearance"), DefaultValue(Shape.Classic)]
		public Shape AlternatingImageBorderShape
		{
			get { return m_AlternatingImageBorderShape; }
			set { m_AlternatingImageBorderShape = value; Invalidate(); }
		}
		private Shape m_AlternatingImageBorderShape = Shape.Classic;
		private void ResetAlternatingImageBorderShape()
		{
			m_AlternatingImageBorderShape = Shape.Classic;
			Invalidate();
		}

		/// <summary>
		/// Only stores the color and repaints. This class holds no setting for whether a shadow is
		/// drawn.
		/// </summary>
		[Description("Gets or sets the color of the list's shadow."), Category("Appearance"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color ShadowColor
		{
			get { return m_ShadowColor; }
			set { m_ShadowColor = value; Invalidate(); }
		}
		private Color m_ShadowColor = Color.Gray;
		private bool ShouldSerializeShadowColor() { return !m_ShadowColor.Equals(Color.Gray); }
		private void ResetShadowColor()
		{
			m_ShadowColor = Color.Gray;
			Invalidate();
		}

		/// <summary>
		/// TrackingTransparency, at the top of the class, is the only other tracking setting kept
		/// here.
		/// </summary>
		[Description("Gets or sets the color of hot track."), Category("Appearance"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color TrackingBackColor
		{
			get { return m_TrackingBackColor; }
			set { m_TrackingBackColor = value; Invalidate(); }
		}
		private Color m_TrackingBackColor = Color.SkyBlue;
		private bool ShouldSerializeTrackingBackColor() { return !m_TrackingBackColor.Equals(Color.SkyBlue); }
		private void ResetTrackingBackColor()
		{
			m_TrackingBackColor = Color.SkyBlue;
			Invalidate();
		}

		/// <summary>
		/// The Center and Top defaults are repeated in the DefaultValue attributes and in the Reset
		/// methods, so change all three together.
		/// </summary>
		[Description("Gets or sets the horizontal alignment of the item text."), Category("Appearance"), DefaultValue(PictureListTextHorizontalAlign.Center)]
		public PictureListTextHorizontalAlign TextHorizontalAlign
		{
			get { return m_TextHorizontalAlign; }
			set { m_TextHorizontalAlign = value; Invalidate(); }
		}
		private PictureListTextHorizontalAlign m_TextHorizontalAlign = PictureListTextHorizontalAlign.Center;
		private void ResetTextHorizontalAlign()
		{
			m_TextHorizontalAlign = PictureListTextHorizontalAlign.Center;
			Invalidate();
		}

		[Description("Gets or sets the vertical alignment of the item text."), Category("Appearance"), DefaultValue(PictureListTextVerticalAlign.Top)]
		public PictureListTextVerticalAlign TextVerticalAlign
		{
			get { return m_TextVerticalAlign; }
			set { m_TextVerticalAlign = value; Invalidate(); }
		}
		private PictureListTextVerticalAlign m_TextVerticalAlign = PictureListTextVerticalAlign.Top;
		private void ResetTextVerticalAlign()
		{
			m_TextVerticalAlign = PictureListTextVerticalAlign.Top;
			Invalidate();
		}

		/// <summary>
		/// The owning control subscribes to this event and repaints.
		/// </summary>
		internal event EventHandler OnInvalidate;
		/// <summary>
		/// Raised synchronously on the calling thread, once per setter or Reset call and once per
		/// forwarded change from the item size.
		/// </summary>
		void Invalidate()
		{
			if(OnInvalidate != null) OnInvalidate(this, EventArgs.Empty);
		}

		public override string ToString()
		{
			return "";
		}
	}

	/// <summary>
	/// The background of a PictureList, with the Shape type the list compares it with.
	/// </summary>
	[Serializable()]
	[ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(PictureListBackgroundStyleConverter))]
	public class PictureListBackgroundStyle
	{
		/// <summary>
		/// The background style has no nested objects, so its constructor wires nothing.
		/// PictureListListStyle does not forward its OnInvalidate, so an owner must subscribe to it
		/// separately.
		/// </summary>
		public PictureListBackgroundStyle()
		{
		}

		/// <summary>
		/// The property is named Shape but takes a Theme value. Its default, Theme.Classic, is the
		/// value that both DefaultValue and ResetShape use.
		/// </summary>
		[Description("Gets or sets the shape of the background."), Category("Appearance"), DefaultValue(Theme.Classic)]
		public Theme Shape
		{
			get { return m_Shape; }
			set { m_Shape = value; Invalidate(); }
		}
		private Theme m_Shape = Theme.Classic;
		private void ResetShape()
		{
			m_Shape = Theme.Classic;
			Invalidate();
		}

		/// <summary>
		/// The property shares its name with its enum type FillStyle; C# resolves which one is
		/// meant from the context where it is used.
		/// </summary>
		[Description("Gets or sets the fill style of the background."), Category("Appearance"), DefaultValue(FillStyle.Flat), Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]
		public FillStyle FillStyle
		{
			get { return m_FillStyle; }
			set { m_FillStyle = value; Invalidate(); }
		}
		private FillStyle m_FillStyle = FillStyle.Flat;
		private void ResetFillStyle()
		{
			m_FillStyle = FillStyle.Flat;
			Invalidate();
		}

		[Description("Gets or sets the back color of the background."), Category("Appearance"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color BackColor
		{
			get { return m_BackColor; }
			set { m_BackColor = value; Invalidate(); }
		}
		/// <summary>
		/// Background colors use the same ShouldSerialize and Reset pair as the list style's
		/// colors, each tied to its initializer value.
		/// </summary>
		private Color m_BackColor = Color.White;
		private bool ShouldSerializeBackColor() { return !m_BackColor.Equals(Color.White); }
		private void ResetBackColor()
		{
			m_BackColor = Color.White;
			Invalidate();
		}

		/// <summary>
		/// FadeColor defaults to White, like BackColor, so by default the two colors are equal.
		/// </summary>
		[Description("Gets or sets the fade color of the background."), Category("Appearance"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color FadeColor
		{
			get { return m_FadeColor; }
			set { m_FadeColor = value; Invalidate(); }
		}
		private Color m_FadeColor = Color.White;
		private bool ShouldSerializeFadeColor() { return !m_FadeColor.Equals(Color.White); }
		private void ResetFadeColor()
		{
			m_FadeColor = Color.White;
			Invalidate();
		}

		[Description("Gets or sets the border color of the list."), Category("Appearance"), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color BorderColor
		{
			get { return m_BorderColor; }
			set { m_BorderColor = value; Invalidate(); }
		}
		private Color m_BorderColor = Color.Gray;
		private bool ShouldSerializeBorderColor() { return !m_BorderColor.Equals(Color.Gray); }
		private void ResetBorderColor()
		{
			m_BorderColor = Color.Gray;
			Invalidate();
		}

		[Description("Gets or sets the border style of the list."), Category("Appearance"), DefaultValue(BorderStyle.Solid)]
		public BorderStyle BorderStyle
		{
			get { return m_BorderStyle; }
			set { m_BorderStyle = value; Invalidate(); }
		}
		private BorderStyle m_BorderStyle = BorderStyle.Solid;
		private void ResetBorderStyle()
		{
			m_BorderStyle = BorderStyle.Solid;
			Invalidate();
		}

		/// <summary>
		/// The owning control subscribes to this event and repaints.
		/// </summary>
		internal event EventHandler OnInvalidate;
		/// <summary>
		/// Follows the same rule as the list style: every setter and Reset raises the event, with
		/// no check for an unchanged value.
		/// </summary>
		void Invalidate()
		{
			if(OnInvalidate != null) OnInvalidate(this, EventArgs.Empty);
		}

		public override string ToString()
		{
			return "";
		}
	}

	/// <summary>
	/// The sizes of a PictureList item: its image, the text below it and the border around
	/// both, in pixels.
	/// </summary>
	[Serializable()]
	[ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class PictureListItemSize
	{
		/// <summary>
		/// Creates its border and subscribes to it once. Border has only a getter, so the
		/// subscription lasts for the object's life and border changes pass on to this object's
		/// subscribers through OnBorderInvalidate.
		/// </summary>
		public PictureListItemSize()
		{
			m_Border = new PictureListItemBorder();
			m_Border.OnInvalidate += new EventHandler(OnBorderInvalidate);
		}

		/// <summary>
		/// Re-raises the change with this item size as sender. PictureListListStyle then re-raises
		/// it again, so a change to Border.X reaches the list style's subscribers after two hops.
		/// </summary>
		void OnBorderInvalidate(object sender, EventArgs e)
		{
			Invalidate();
		}

		/// <summary>
		/// Content visibility lets the designer write Border.X and Border.Y as nested values, which
		/// fits this getter-only property.
		/// </summary>
		[Description("Gets the border around image and text."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PictureListItemBorder Border
		{
			get { return m_Border; }
		}
		private PictureListItemBorder m_Border;

		/// <summary>
		/// There is no range check: zero or negative widths and heights are stored as given, and
		/// each assignment raises Invalidate.
		/// </summary>
		[Description("Gets or sets the width of the image."), DefaultValue(48)]
		public int ImageWidth
		{
			get { return m_ImageWidth; }
			set { m_ImageWidth = value; Invalidate(); }
		}
		/// <summary>
		/// 48 by 48 is the default image size, given both in this initializer and in
		/// DefaultValue(48).
		/// </summary>
		private int m_ImageWidth = 48;

		[Description("Gets or sets the height of the image."), DefaultValue(48)]
		public int ImageHeight
		{
			get { return m_ImageHeight; }
			set { m_ImageHeight = value; Invalidate(); }
		}
		private int m_ImageHeight = 48;

		/// <summary>
		/// TextHeight is a fixed number of pixels. Nothing in this class measures it against the
		/// font.
		/// </summary>
		[Description("Gets or sets the height of the text below the image."), DefaultValue(30)]
		public int TextHeight
		{
			get { return m_TextHeight; }
			set { m_TextHeight = value; Invalidate(); }
		}
		private int m_TextHeight = 30;

		/// <summary>
		/// The owning control subscribes to this event and repaints.
		/// </summary>
		internal event EventHandler OnInvalidate;
		void Invalidate()
		{
			if(OnInvalidate != null) OnInvalidate(this, EventArgs.Empty);
		}

		/// <summary>
		/// ExpandableObjectConverter turns the object into text through ToString, so the collapsed
		/// row in a property grid shows nothing. The sizes and the border appear only when the row
		/// is expanded.
		/// </summary>
		public override string ToString()
		{
			return "";
		}
	}

	/// <summary>
	/// The horizontal (X) and vertical (Y) border of a PictureList item.
	/// </summary>
	[Serializable()]
	[ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class PictureListItemBorder
	{
		/// <summary>
		/// X and Y default to 8 in both the field initializers and the DefaultValue attributes.
		/// There is no Reset method, so resetting in the designer relies on DefaultValue.
		/// </summary>
		[Description("Gets or sets the border left and right of the item."), DefaultValue(8)]
		public int X
		{
			get { return m_X; }
			set { m_X = value; Invalidate(); }
		}
		private int m_X = 8;

		[Description("Gets or sets the border above and below the item."), DefaultValue(8)]
		public int Y
		{
			get { return m_Y; }
			set { m_Y = value; Invalidate(); }
		}
		private int m_Y = 8;

		/// <summary>
		/// The owning control subscribes to this event and repaints.
		/// </summary>
		internal event EventHandler OnInvalidate;
		/// <summary>
		/// PictureListItemSize subscribes here from its constructor; a border created on its own
		/// raises the event to no one.
		/// </summary>
		void Invalidate()
		{
			if(OnInvalidate != null) OnInvalidate(this, EventArgs.Empty);
		}

		/// <summary>
		/// Returns an empty string, so the expandable row in the designer shows no summary text.
		/// </summary>
		public override string ToString()
		{
			return "";
		}
	}
}
