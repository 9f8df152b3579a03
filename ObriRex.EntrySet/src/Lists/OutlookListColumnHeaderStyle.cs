/*
 * Holds the appearance settings for a list's column header: colors, fill style, font, height, text
 * shadow and word wrap. Every property setter and every Reset method stores the value and then
 * calls Invalidate, which raises the internal OnInvalidate event so a subscriber can repaint. No
 * setter compares against the old value, so assigning the same value still raises the event.
 * Whether the designer persists a property is decided either by its DefaultValue attribute or by a
 * private ShouldSerialize method found by the ComponentModel naming convention. The Reset methods
 * are the matching restore-default hooks.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Summary description for OutlookListColumnHeaderStyle.
	/// </summary>
	[ToolboxItem(false),
	TypeConverter(typeof(OutlookListColumnHeaderStyleConverter)),
	Serializable, 
	DesignTimeVisible(false)]
	public class OutlookListColumnHeaderStyle
	{
		#region fields
		/// <summary>
		/// A new instance starts with these values; the ShouldSerialize and Reset methods below
		/// name their own default per property and do not read these fields.
		/// </summary>
		bool m_ShadowText			= false;
		Color m_ShadowColor			= Color.Black;
		Color m_BackColor			= Color.AliceBlue;
		Color m_FadeColor			= Color.LightSteelBlue;
		FillStyle m_FillStyle		= FillStyle.VerticalFading;
		Color m_ForeColor			= Color.Black;
		Font m_Font = new Font(FontFamily.GenericSansSerif, 8.25f);
		Color m_LineColor			= Color.SteelBlue;
		int m_Height				= 19;
		bool m_WordWrap				= true;
		#endregion

		#region constructors
		public OutlookListColumnHeaderStyle()
		{

		}
		#endregion

		#region methods
		/// <summary>
		/// Returns an empty string instead of the type name object.ToString would give, so anything
		/// that shows this object as text shows nothing.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}
		#endregion

		#region events
		/// <summary>
		/// Raised with this instance as sender after any property change or reset; being internal,
		/// only code in this assembly can subscribe.
		/// </summary>
		internal event EventHandler OnInvalidate;
		#endregion

		#region event invokers
		/// <summary>
		/// The null check makes a change with no subscribers a no-op instead of a
		/// NullReferenceException.
		/// </summary>
		private void Invalidate()
		{
			if(OnInvalidate != null)
				OnInvalidate(this, EventArgs.Empty);
		}
		#endregion

		#region properties
		[Category("Appearance"),
		Editor(typeof(ColorUIEditor), typeof(UITypeEditor)),
		Description("Gets or sets the shadow color.")]
		public Color ShadowColor
		{
			get{return m_ShadowColor;}
			set
			{
				m_ShadowColor = value;
				Invalidate();
			}
		}
		private bool ShouldSerializeShadowColor()
		{
			// Color.Equals also compares known-color identity, so Color.FromArgb(0, 0, 0) is not
			// equal to Black here and would be persisted.
			return !m_ShadowColor.Equals(Color.Black);
		}
		private void ResetShadowColor()
		{
			m_ShadowColor = Color.Black;
			Invalidate();
		}

		[Description("Gets or sets the font of the header.")]
		public Font Font
		{
			get{return m_Font;}
			set{m_Font = value; Invalidate();}
		}
		/// <summary>
		/// Font has no DefaultValue attribute, so this decides persistence: false for a null font,
		/// otherwise true as soon as family name, size or style differs from GenericSansSerif
		/// 8.25pt Regular; a 9pt sans-serif Regular font returns true through the size check alone.
		/// </summary>
		private bool ShouldSerializeFont()
		{
			if(m_Font == null)
				return false;

			if(m_Font.FontFamily.Name != FontFamily.GenericSansSerif.Name || m_Font.Size != 8.25f || m_Font.Style != FontStyle.Regular)
				return true;

			return false;
		}

		[Category("Appearance"),
		Browsable(true),
		DefaultValue(false),
		Description("Gets or sets a value indicating whether text is shadowed."),
		RefreshProperties(RefreshProperties.Repaint)]
		public bool ShadowText
		{
			get{return m_ShadowText;}
			set
			{
				m_ShadowText = value;
				Invalidate();
			}
		}
		/// <summary>
		/// Persistence of ShadowText follows DefaultValue(false), the same value this restores.
		/// </summary>
		private void ResetShadowText()
		{
			m_ShadowText = false;
			Invalidate();
		}

		/// <summary>
		/// Height is stored without a range check, so zero or negative values are kept and passed
		/// on; DefaultValue(19) matches the initializer and ResetHeight.
		/// </summary>
		[Category("Appearance"),
		Browsable(true),
		DefaultValue(19),
		Description("Gets or sets the height."),
		RefreshProperties(RefreshProperties.Repaint)]
		public int Height
		{
			get{return m_Height;}
			set
			{
				m_Height = value;
				Invalidate();
			}
		}
		private void ResetHeight()
		{
			m_Height = 19;
			Invalidate();
		}

		[Category("Appearance"),
		Browsable(true),
		DefaultValue(true),
		Description("Gets or sets word wrap in column header."),
		RefreshProperties(RefreshProperties.Repaint)]
		public bool WordWrap
		{
			get{return m_WordWrap;}
			set
			{
				m_WordWrap = value;
				Invalidate();
			}
		}
		private void ResetWordWrap()
		{
			m_WordWrap = true;
			Invalidate();
		}

		[Category("Appearance"),
		Editor(typeof(ColorUIEditor), typeof(UITypeEditor)),
		Description("Gets or sets the fore color of the header."),
		RefreshProperties(RefreshProperties.Repaint)]
		public Color ForeColor
		{
			get{return m_ForeColor;}
			set
			{
				m_ForeColor = value;
				Invalidate();
			}
		}
		private bool ShouldSerializeForeColor()
		{
			// Persisted when different from Color.FromArgb(54, 102, 139), the color ResetForeColor
			// restores.
			return !m_ForeColor.Equals(Color.FromArgb(54, 102, 139));
		}
		private void ResetForeColor()
		{
			m_ForeColor = Color.FromArgb(54, 102, 139);
			Invalidate();
		}

		[Category("Appearance"),
		Editor(typeof(ColorUIEditor), typeof(UITypeEditor)),
		Description("Gets or sets the back color of the header."),
		RefreshProperties(RefreshProperties.Repaint)]
		public Color BackColor
		{
			get{return m_BackColor;}
			set
			{
				m_BackColor = value;
				Invalidate();
			}
		}
		private bool ShouldSerializeBackColor()
		{
			// Compared against SteelBlue, the color ResetBackColor restores.
			return !m_BackColor.Equals(Color.SteelBlue);
		}
		private void ResetBackColor()
		{
			m_BackColor = Color.SteelBlue;
			Invalidate();
		}

		[Category("Appearance"),
		Editor(typeof(ColorUIEditor), typeof(UITypeEditor)),
		Description("Gets or sets the fade color of the header."),
		RefreshProperties(RefreshProperties.Repaint)]
		public Color FadeColor
		{
			get{return m_FadeColor;}
			set
			{
				m_FadeColor = value;
				Invalidate();
			}
		}
		private bool ShouldSerializeFadeColor()
		{
			// Compared against White, the color ResetFadeColor restores.
			return !m_FadeColor.Equals(Color.White);
		}
		private void ResetFadeColor()
		{
			m_FadeColor = Color.White;
			Invalidate();
		}

		[Category("Appearance"),
		Editor(typeof(ColorUIEditor), typeof(UITypeEditor)),
		Description("Gets or sets the border color of the header."),
		RefreshProperties(RefreshProperties.Repaint)]
		public Color LineColor
		{
			get{return m_LineColor;}
			set
			{
				m_LineColor = value;
				Invalidate();
			}
		}
		private bool ShouldSerializeLineColor()
		{
			// Compared against SteelBlue, the color ResetLineColor restores.
			return !m_LineColor.Equals(Color.SteelBlue);
		}
		private void ResetLineColor()
		{
			m_LineColor = Color.SteelBlue;
			Invalidate();
		}

		/// <summary>
		/// FillStyle relies on DefaultValue(VerticalFading) for persistence, and ResetFillStyle
		/// restores the same value.
		/// </summary>
		[Category("Appearance"),
		DefaultValue(FillStyle.VerticalFading),
		Editor(typeof(FillStyleEditor), typeof(UITypeEditor)),
		Description("Gets or sets the fill style of the header."),
		RefreshProperties(RefreshProperties.Repaint)]
		public FillStyle FillStyle
		{
			get{return m_FillStyle;}
			set
			{
				m_FillStyle = value;
				Invalidate();
			}
		}
		private void ResetFillStyle()
		{
			m_FillStyle = FillStyle.VerticalFading;
			Invalidate();
		}
		#endregion
	}
}
