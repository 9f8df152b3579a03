using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// RichListBoxStyle
	/// </summary>
	[Serializable]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	[TypeConverter(typeof(RichListBoxStyleConverter))]
	public class RichListBoxStyle
	{
		/// <summary>
		/// Initializes a new RichListBoxStyle
		/// </summary>
		public RichListBoxStyle()
		{
			this.m_ItemStyle = new RichListBoxItemStyle();
			// Item style changes are forwarded, so subscribers to this style need only one handler
			// to catch changes at both levels.
			this.m_ItemStyle.Invalidate += new EventHandler(OnInvalidate);
			// These values must match the DefaultValue attributes and ShouldSerialize methods
			// below so that designer output stays minimal.
			this.m_Theme = Theme.Generic;
			this.m_BorderColor = Color.DarkGray;
			this.m_FillStyle = FillStyle.Solid;
			this.m_BorderStyle = BorderStyle.Single;
			this.m_BackColor = Color.White;
			this.m_FadeColor = Color.White;
		}

		private bool m_AlternateItems = false;
		private Color m_AlternateItemBackColor = Color.LightGray;
		private Theme m_Theme;
		private BorderStyle m_BorderStyle;
		private FillStyle m_FillStyle;
		private Color m_BorderColor;
		private Color m_BackColor;
		private Color m_FadeColor;
		private RichListBoxItemStyle m_ItemStyle;

		/// <summary>
		/// An empty string keeps the property grid cell beside the expandable entry blank.
		/// </summary>
		public override string ToString()
		{
			return "";
		}

		internal event EventHandler Invalidate;
		
		/// <summary>
		/// The event is raised again with this style as sender, so listeners cannot tell an item
		/// style change from a list style change.
		/// </summary>
		private void OnInvalidate(object sender, EventArgs e)
		{
			if (this.Invalidate != null)
				Invalidate(this, EventArgs.Empty);
		}

		/// <summary>
		/// Gets or sets whether alternate items have background painted in different color.
		/// </summary>
		[Category("Appearance"), Description("Gets or sets whether alternate items have background painted in different color."), DefaultValue(false)]
		public bool AlternateItems
		{
			get {return m_AlternateItems;}
			set
			{
				m_AlternateItems = value;
				
				if (this.Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets or sets the AlternateItemBackColor for this RichListBoxStyle instance
		/// </summary>
		[Category("Appearance"), Description("Gets or sets the back color for alternate items.")]
		public Color AlternateItemBackColor
		{
			get {return m_AlternateItemBackColor;}
			set
			{
				m_AlternateItemBackColor = value;

				if (this.Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Must stay equal to the field initializer, or the default color gets written out by the
		/// designer.
		/// </summary>
		private bool ShouldSerializeAlternateItemBackColor()
		{
			return m_AlternateItemBackColor != Color.LightGray;
		}

		/// <summary>
		/// Gets or sets the Theme for this RichListBoxStyle instance
		/// </summary>
		[Description("Gets or sets the theme."), DefaultValue(Theme.Generic)]
		public Theme Theme
		{
			get {return m_Theme;}
			set
			{
				m_Theme = value;
				if (this.Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// Gets or sets the BorderStyle for this RichListBoxStyle instance
		/// </summary>
		[Description("Gets or sets the style of the border."), DefaultValue(BorderStyle.Single)]
		public BorderStyle BorderStyle
		{
			get {return m_BorderStyle;}
			set
			{
				m_BorderStyle = value;
				if (this.Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// Gets or sets the FillStyle for this RichListBoxStyle instance
		/// </summary>
		[Description("Gets or sets the fill style."), DefaultValue(FillStyle.Solid), Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public FillStyle FillStyle
		{
			get {return m_FillStyle;}
			set
			{
				m_FillStyle = value;
				if (this.Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// Gets or sets the BackColor for this RichListBoxStyle instance
		/// </summary>
		[Description("Gets or sets the back color."), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color BackColor
		{
			get {return m_BackColor;}
			set
			{
				m_BackColor = value;
				if (this.Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		private bool ShouldSerializeBackColor()
		{
			return m_BackColor != Color.White;
		}
		
		/// <summary>
		/// Gets or sets the FadeColor for this RichListBoxStyle instance
		/// </summary>
		[Description("Gets or sets the fade color."), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color FadeColor
		{
			get {return m_FadeColor;}
			set
			{
				m_FadeColor = value;
				if (this.Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}
		
		private bool ShouldSerializeFadeColor()
		{
			return m_FadeColor != Color.White;
		}
		
		/// <summary>
		/// Gets or sets the BorderColor for this RichListBoxStyle instance
		/// </summary>
		[Description("Gets or sets the border color."), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color BorderColor
		{
			get {return m_BorderColor;}
			set
			{
				m_BorderColor = value;
				if (this.Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}
		
		private bool ShouldSerializeBorderColor()
		{
			return m_BorderColor != Color.DarkGray;
		}

		/// <summary>
		/// Gets or sets the ItemStyle for this RichListBoxStyle instance
		/// </summary>
		[Description("Gets or sets the style of the item in the list.")]
		public RichListBoxItemStyle ItemStyle
		{
			get {return m_ItemStyle;}
			set
			{
				// The old item style is unhooked first so it no longer triggers repaints here. The
				// new delegate removes the earlier one because delegates compare by target and
				// method.
				if (m_ItemStyle != null)
					m_ItemStyle.Invalidate -= new System.EventHandler(this.OnInvalidate);
				
				m_ItemStyle = value;
				
				// A null item style is allowed; changes are then no longer forwarded.
				if (m_ItemStyle != null)
					m_ItemStyle.Invalidate += new EventHandler(OnInvalidate);
				
				if (this.Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}
	}
}
