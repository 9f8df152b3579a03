/*
 * Holds how each entry of the drop-down list is drawn: font and fore color, plus the border,
 * colors, fill and shape of the selected entry. Every setter raises the internal Invalidate event,
 * even when the new value equals the old one. The constructor sets the defaults. Each private
 * ShouldSerialize method or DefaultValue attribute repeats the matching default, so the designer
 * writes only changed values. Changing a default in the constructor therefore means changing its
 * partner as well, or the unchanged value will be written or a changed one skipped.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
	[ToolboxItem(false), DesignTimeVisible(false), TypeConverter(typeof(ComboBoxStyleListItemConverter)), Serializable]
	public class ComboBoxStyleListItem
	{
		#region Events
		/// <summary>
		/// Internal, so only code in this assembly, such as ComboBoxStyleList, can subscribe. It is
		/// raised with this item as sender and empty arguments.
		/// </summary>
		internal event EventHandler Invalidate = null;
		#endregion

		#region Members
		private Font m_Font;
		private Color m_ForeColor;
		private Color m_SelectionBorderColor;
		private BorderStyle m_SelectionBorderStyle;
		private Color m_SelectionForeColor;
		private Color m_SelectionBackColor;
		private Color m_SelectionFadeColor;
		private FillStyle m_SelectionFillStyle;
		private Shape m_SelectionShape;
		#endregion

		#region Constructors
		public ComboBoxStyleListItem()
		{
			m_Font = new Font(FontFamily.GenericSansSerif, 8.25F);
			m_ForeColor = Color.Black;
			m_SelectionBorderColor = Color.LightSkyBlue;
			m_SelectionBorderStyle = BorderStyle.FixedSingle;
			m_SelectionForeColor = Color.Black;
			m_SelectionBackColor = Color.LightSkyBlue;
			m_SelectionFadeColor = Color.White;
			m_SelectionFillStyle = FillStyle.ForwardDiagonal;
			m_SelectionShape = Shape.Rectangle;
		}
		#endregion

		#region Public Methods

		public override string ToString()
		{
			return string.Empty;
		}

		#endregion

		#region Public Properties

		[DescriptionAttribute("Gets or sets the font of the item.")]
		public Font Font
		{
			get{return this.m_Font;}
			// A null font is stored as given; ShouldSerializeFont then reports nothing to write.
			set 
			{
				this.m_Font = value;
				if (Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Compares family name, size and style instead of the Font object, because a fresh default
		/// Font is a different instance. For example, a bold 8.25-point sans-serif font differs
		/// only in style and is serialized, while a null font never is.
		/// </summary>
		private bool ShouldSerializeFont()
		{
			if (this.m_Font ==null)	
				return false;

			return(this.m_Font.FontFamily.Name != FontFamily.GenericSansSerif.Name || this.m_Font.Size != 8.25f || this.m_Font.Style != FontStyle.Regular);
		}

		[DescriptionAttribute("Gets or sets the fore color of the item."), 
		Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		public Color ForeColor
		{
			get{return this.m_ForeColor;}
			set 
			{ 
				this.m_ForeColor=value;
				if (Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		private bool ShouldSerializeForeColor()
		{
			return (this.m_ForeColor != Color.Black);
		}

	
		[DescriptionAttribute("Gets or sets the selection border color."), 
		Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		public Color SelectionBorderColor
		{
			get{return this.m_SelectionBorderColor;}
			set
			{ 
				this.m_SelectionBorderColor = value;
				if (Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		private bool ShouldSerializeSelectionBorderColor()
		{
			return (this.m_SelectionBorderColor != Color.LightSkyBlue);
		}

		/// <summary>
		/// FixedSingle here must match the constructor. This property has no ShouldSerialize
		/// method, so the attribute alone decides whether it is written.
		/// </summary>
		[DescriptionAttribute("Gets or sets the selection border style."), 
		DefaultValue(BorderStyle.FixedSingle)]
		public BorderStyle SelectionBorderStyle
		{
			get{return this.m_SelectionBorderStyle;}
			set 
			{ 
				this.m_SelectionBorderStyle = value;
				if (Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		[DescriptionAttribute("Gets or sets the selection fore color."), 
		Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		public Color SelectionForeColor
		{
			get{return this.m_SelectionForeColor;}
			set
			{ 
				this.m_SelectionForeColor = value;
				if (Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		private bool ShouldSerializeSelectionForeColor()
		{
			return (this.m_SelectionForeColor != Color.Black);
		}

		[DescriptionAttribute("Gets or sets the selection back color."), 
		Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		public Color SelectionBackColor
		{
			get{return this.m_SelectionBackColor;}
			set 
			{ 
				this.m_SelectionBackColor = value;
				if (Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// LightSkyBlue is also the border color default, but each color is compared separately, so
		/// changing one writes only that one.
		/// </summary>
		private bool ShouldSerializeSelectionBackColor()
		{
			return (this.m_SelectionBackColor != Color.LightSkyBlue);
		}

		[DescriptionAttribute("Gets or sets the selection fade color."), 
		Editor(typeof(ColorUIEditor),typeof(UITypeEditor))]
		public Color SelectionFadeColor
		{
			get{return this.m_SelectionFadeColor;}
			set 
			{ 
				this.m_SelectionFadeColor = value;
				if (Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		private bool ShouldSerializeSelectionFadeColor()
		{
			return (this.m_SelectionFadeColor != Color.White);
		}

		/// <summary>
		/// ForwardDiagonal must stay equal to the constructor's value; a Solid selection fill is
		/// therefore written out.
		/// </summary>
		[DescriptionAttribute("Gets or sets the selection fill style."), 
		Editor(typeof(FillStyleEditor),typeof(UITypeEditor)), DefaultValue(FillStyle.ForwardDiagonal)]
		public FillStyle SelectionFillStyle
		{
			get{return this.m_SelectionFillStyle;}
			set 
			{ 
				this.m_SelectionFillStyle = value;
				if (Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		[DescriptionAttribute("Gets or sets the selection shape."), 
		DefaultValue(Shape.Rectangle)]
		public Shape SelectionShape
		{
			get{return this.m_SelectionShape;}
			set
			{
				this.m_SelectionShape = value;
				if (Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		#endregion
	}
}
