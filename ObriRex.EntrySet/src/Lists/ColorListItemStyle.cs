/*
 * Holds the look of a list item (its two fonts, five colors, a border style and a fill style) for
 * the Windows Forms designer to edit. Every property setter and every Reset method stores the
 * value and then raises the internal OnInvalidate event, so a subscribed owner can redraw. The
 * ShouldSerializeX and ResetX methods follow the designer's naming convention: they report whether
 * a property differs from its field default and restore that default. Each check compares against
 * the same value as its field initializer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ObriRex.EntrySet.Lists
{
	[Serializable()]
	[ToolboxItem(false), DesignTimeVisible(false)]
	[TypeConverter(typeof(ColorListItemStyleConverter))]
	public class ColorListItemStyle
	{
		/// <summary>
		/// With no initializer, these two fields start at their enum's zero value, while
		/// ResetBorderStyle and ResetFillStyle assign None and Flat explicitly.
		/// </summary>
		BorderStyle m_BorderStyle;
		FillStyle m_FillStyle;

		/// <summary>
		/// These font defaults must match the family, size and style compared in
		/// ShouldSerializeFontText and ShouldSerializeFontDescription, or the designer will persist
		/// or omit fonts wrongly.
		/// </summary>
		Font m_FontText = new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Regular);
		Font m_FontDescription = new Font(FontFamily.GenericSansSerif, 8.25f);

		/// <summary>
		/// These color defaults are repeated in the matching ShouldSerialize and Reset methods;
		/// change them together.
		/// </summary>
		Color m_ForeColor = Color.Black;
		Color m_DescriptionColor = Color.Black;
		Color m_BorderColor = Color.Transparent;
		Color m_FadeColor = Color.Transparent;
		Color m_BackColor = Color.Transparent;

		public ColorListItemStyle()
		{
		}

		/// <summary>
		/// Returning an empty string means any text display of this object shows nothing.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}
		
		#region Events
		/// <summary>
		/// Every setter and Reset method raises this event, so an owner that subscribes is told of
		/// each change.
		/// </summary>
		internal event EventHandler OnInvalidate;

		void Invalidate()
		{
			// With no subscribers the event is null, and the call is skipped.
			if(OnInvalidate != null)
			{
				OnInvalidate(this, EventArgs.Empty);
			}
		}
		#endregion
		
		#region Properties
		// FontText -----------------------------------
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
		/// Persists the font only when it differs from the initial GenericSansSerif 8.25 Regular;
		/// for example, the same family at 8.25 in Bold differs in style and returns true.
		/// </summary>
		bool ShouldSerializeFontText()
		{
			// A null font is never persisted.
			if(m_FontText == null)
				return false;

			if(m_FontText.FontFamily.Name != FontFamily.GenericSansSerif.Name ||
				m_FontText.Size != 8.25f ||
				m_FontText.Style != FontStyle.Regular)
				return true;

			return false;
		}
		// FontDescription ------------------------------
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

		bool ShouldSerializeFontDescription()
		{
			if(m_FontDescription == null)
				return false;

			if(m_FontDescription.FontFamily.Name != FontFamily.GenericSansSerif.Name ||
				m_FontDescription.Size != 8.25f ||
				m_FontDescription.Style != FontStyle.Regular)
				return true;
			return false;
		}
		// BorderColor -----------------------------------------
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor)),
		Description("Gets or sets the item border color.")]
		public Color BorderColor
		{
			get { return m_BorderColor; }
			set	
			{ 
				m_BorderColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Transparent is the default, so only a visible border color is written out.
		/// </summary>
		bool ShouldSerializeBorderColor()
		{
			return m_BorderColor != Color.Transparent;
		}

		void ResetBorderColor()
		{
			m_BorderColor = Color.Transparent;
			Invalidate();
		}
		// BorderStyle --------------------------------
		[Description("Gets or sets the item border style."),
		DefaultValue(BorderStyle.None)]
		public BorderStyle BorderStyle
		{
			// No ShouldSerialize method exists for this property; the designer compares it with
			// the DefaultValue attribute instead.
			get { return m_BorderStyle; }
			set	
			{ 
				m_BorderStyle = value;
				Invalidate();
			}
		}
		
		void ResetBorderStyle()
		{
			m_BorderStyle = BorderStyle.None;
			Invalidate();
		}
		// ForeColor --------------------------------------
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor)),
		Description("Gets or sets the item fore color."),]
		public Color ForeColor
		{
			get { return m_ForeColor; }
			set	
			{ 
				m_ForeColor = value;
				Invalidate();
			}
		}

		bool ShouldSerializeForeColor()
		{
			return m_ForeColor != Color.Black;
		}

		void ResetForeColor()
		{
			m_ForeColor = Color.Black;
			Invalidate();
		}
		// DescriptionColor -------------------------------
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor)),
		Description("Gets or sets the item description color.")]
		public Color DescriptionColor
		{
			get { return m_DescriptionColor; }
			set	
			{ 
				m_DescriptionColor = value;
				Invalidate();
			}
		}

		bool ShouldSerializeDescriptionColor()
		{
			return m_DescriptionColor != Color.Black;
		}

		void ResetDescriptionColor()
		{
			m_DescriptionColor = Color.Black;
			Invalidate();
		}
		// BackColor ----------------------------------
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor)),
		Description("Gets or sets the item back color.")]
		public Color BackColor
		{
			get { return m_BackColor; }
			set	
			{ 
				m_BackColor = value;
				Invalidate();
			}
		}

		bool ShouldSerializeBackColor()
		{
			return m_BackColor != Color.Transparent;
		}

		void ResetBackColor()
		{
			m_BackColor = Color.Transparent;
			Invalidate();
		}
		// FadeColor ----------------------------------
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor)),
		Description("Gets or sets the item fade color.")]
		public Color FadeColor
		{
			get { return m_FadeColor; }
			set	
			{ 
				m_FadeColor = value;
				Invalidate();
			}
		}

		bool ShouldSerializeFadeColor()
		{
			return m_FadeColor != Color.Transparent;
		}

		void ResetFadeColor()
		{
			m_FadeColor = Color.Transparent;
			Invalidate();
		}
		// FillStyle -------------------------------------
		[Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor)),
		Description("Gets or sets the item fill style."),
		DefaultValue(FillStyle.Flat)]
		public FillStyle FillStyle
		{
			get { return m_FillStyle; }
			set	
			{ 
				m_FillStyle = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Restores the same Flat value that the DefaultValue attribute declares.
		/// </summary>
		void ResetFillStyle()
		{
			m_FillStyle = FillStyle.Flat;
			Invalidate();
		}
		#endregion
	}
}
