using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// RichListBoxItemStyle
	/// Represents the style of a RichListBoxItem
	/// </summary>
	[Serializable]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	[TypeConverter(typeof(RichListBoxItemStyleConverter))]
	public class RichListBoxItemStyle
	{
		/// <summary>
		/// Initializes a new RichListBoxItemStyle
		/// </summary>
		public RichListBoxItemStyle()
		{
			// These defaults must match the ShouldSerialize methods and DefaultValue attributes,
			// or the designer writes or leaves out values wrongly.
			this.m_Font = new Font(FontFamily.GenericSansSerif, 8.25F);
			this.m_ForeColor = Color.Black;
			this.m_SelectionBorderColor = Color.LightSkyBlue;
			// SelectionBorderStyle, SelectionFillStyle and SelectionShape rely on DefaultValue
			// attributes rather than ShouldSerialize methods, so a new default here needs the
			// attribute changed as well.
			this.m_SelectionBorderStyle = BorderStyle.Single;
			this.m_SelectionForeColor = Color.Black;
			this.m_SelectionBackColor = Color.LightSkyBlue;
			this.m_SelectionFadeColor = Color.White;
			this.m_SelectionFillStyle = FillStyle.Gradient;
			this.m_SelectionShape = Shape.Rectangle;
			this.m_HotTrackBackColor = Color.LightGray;
		}
		private Font m_Font;
		private Color m_ForeColor;
		private Color m_SelectionBorderColor;
		private BorderStyle m_SelectionBorderStyle;
		private Color m_SelectionForeColor;
		private Color m_SelectionBackColor;
		private Color m_SelectionFadeColor;
		private FillStyle m_SelectionFillStyle;
		private Shape m_SelectionShape;
		private Color m_HotTrackBackColor;
		
		/// <summary>
		/// The property grid shows this text beside the expandable entry; returning empty keeps
		/// that cell blank instead of showing the type name.
		/// </summary>
		public override string ToString()
		{
			return "";
		}

		/// <summary>
		/// Occurs when the style changes
		/// </summary>
		internal event EventHandler Invalidate;

		/// <summary>
		/// Gets or sets the font for this RichListBoxItem instance
		/// </summary>
		[Description("Gets or sets the font of the item.")]
		public Font Font
		{
			set
			{
				m_Font = value;
				// Every setter raises Invalidate even when the value is unchanged, so each
				// assignment makes subscribers repaint.
				if (this.Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
			get{return m_Font;}
		}

		/// <summary>
		/// The designer writes Font only when it differs from sans serif 8.25 regular, and never
		/// writes a null font. Example: a bold 8.25 font is written.
		/// </summary>
		private bool ShouldSerializeFont()
		{
			if (m_Font == null)
				return false;

			// Only family name, size and style are compared; a font differing only in unit or
			// charset counts as the default.
			if (m_Font.FontFamily.Name != FontFamily.GenericSansSerif.Name ||
				m_Font.Size != 8.25F ||
				m_Font.Style != FontStyle.Regular)
				return true;

			return false;
		}

		/// <summary>
		/// Gets or sets the ForeColor for this RichListBoxItem instance
		/// </summary>
		[Description("Gets or sets the fore color of the item."), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color ForeColor
		{
			get {return m_ForeColor;}
			set
			{
				m_ForeColor = value;
				if (this.Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		private bool ShouldSerializeForeColor()
		{
			// Color equality also compares the name, so Color.FromArgb(0, 0, 0), which is opaque
			// black without a name, still gets serialized.
			return m_ForeColor != Color.Black;
		}
		
		/// <summary>
		/// Gets or sets the SelectionBorderColor for this RichListBoxItem instance
		/// </summary>
		[Description("Gets or sets the selection border color."), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color SelectionBorderColor
		{
			get {return m_SelectionBorderColor;}
			set
			{
				m_SelectionBorderColor = value;
				if (this.Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		private bool ShouldSerializeSelectionBorderColor()
		{
			return m_SelectionBorderColor != Color.FromArgb(205, 230, 255);
		}
		
		/// <summary>
		/// Gets or sets the SelectionBorderStyle for this RichListBoxItem instance
		/// </summary>
		[Description("Gets or sets the selection border style."), DefaultValue(BorderStyle.Single)]
		public BorderStyle SelectionBorderStyle
		{
			get {return m_SelectionBorderStyle;}
			set
			{
				m_SelectionBorderStyle = value;
				if (this.Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// Gets or sets the SelectionForeColor for this RichListBoxItem instance
		/// </summary>
		[Description("Gets or sets the selection fore color."), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color SelectionForeColor
		{
			get {return m_SelectionForeColor;}
			set
			{
				m_SelectionForeColor = value;
				if (this.Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		private bool ShouldSerializeSelectionForeColor()
		{
			return m_SelectionForeColor != Color.Black;
		}
		
		/// <summary>
		/// Gets or sets the SelectionBackColor for this RichListBoxItem instance
		/// </summary>
		[Description("Gets or sets the selection back color."), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color SelectionBackColor
		{
			get {return m_SelectionBackColor;}
			set
			{
				m_SelectionBackColor = value;
				if (this.Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		private bool ShouldSerializeSelectionBackColor()
		{
			return m_SelectionBackColor != Color.FromArgb(205, 230, 255);
		}
		
		/// <summary>
		/// Gets or sets the SelectionFadeColor for this RichListBoxItem instance
		/// </summary>
		[Description("Gets or sets the selection fade color."), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color SelectionFadeColor
		{
			get {return m_SelectionFadeColor;}
			set
			{
				m_SelectionFadeColor = value;
				if (this.Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}
		
		private bool ShouldSerializeSelectionFadeColor()
		{
			return m_SelectionFadeColor != Color.White;
		}

		/// <summary>
		/// Gets or sets the HotTrackBackColor for this RichListBoxItem instance
		/// </summary>
		[Description("Gets or sets the color of hot track."), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color HotTrackBackColor
		{
			get {return m_HotTrackBackColor;}
			set
			{
				m_HotTrackBackColor = value;
				if (this.Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		private bool ShouldSerializeHotTrackBackColor()
		{
			return m_HotTrackBackColor != Color.LightGray;
		}

		/// <summary>
		/// Gets or sets the SelectionFillStyle for this RichListBoxItem instance
		/// </summary>
		[Description("Gets or sets the selection fill style."), DefaultValue(FillStyle.Gradient), Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public FillStyle SelectionFillStyle
		{
			get {return m_SelectionFillStyle;}
			set
			{
				m_SelectionFillStyle = value;
				if (this.Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets or sets the SelectionShape for this RichListBoxItem instance
		/// </summary>
		[Description("Gets or sets the selection shape."), DefaultValue(Shape.Rectangle)]
		public Shape SelectionShape
		{
			get {return m_SelectionShape;}
			set
			{
				m_SelectionShape = value;
				if (this.Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}
	}
}
