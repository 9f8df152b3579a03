/*
 * Holds the appearance settings of a LightGrid as a tree of style objects and passes change
 * notices up to one event. LightGridStyle owns thirteen child styles, and each of its property
 * setters unhooks the old child's OnInvalidate, hooks the new child and then raises its own
 * OnInvalidate. A change inside any hooked child therefore reaches whatever listens on
 * LightGridStyle. LightGridRowHeaderStyle is one such child: each setter and each Reset method
 * stores a value and raises its OnInvalidate. The private ShouldSerialize and Reset methods follow
 * the component-model naming convention, which the designer uses to decide what to write and how
 * to restore defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Contains the styles of every part of a <see cref="LightGrid"/>: background, grid header,
	/// column header, bands, row header, filter, insert, fx, total and status rows, the list
	/// navigator, the list itself and the row header images.
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(LightGridStyleConverter))]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	public class LightGridStyle
	{
		/// <summary>
		/// Each field is written only through its property setter, which keeps its handler
		/// subscription in step with the field.
		/// </summary>
		private LightGridBackgroundStyle m_BackgroundStyle;
		private LightGridBandStyle m_BandStyle;
		private LightGridColumnHeaderStyle m_ColumnHeaderStyle;
		private LightGridFilterStyle m_FilterStyle;
		private LightGridFxRowStyle m_FxRowStyle;
		/// <summary>
		/// Holds a different instance from m_ColumnHeaderStyle after construction, so editing one
		/// header's style leaves the other unchanged.
		/// </summary>
		private LightGridColumnHeaderStyle m_GridHeaderStyle;
		private LightGridInsertStyle m_InsertStyle;
		private LightGridListNavigatorStyle m_ListNavigatorStyle;
		private LightGridListStyle m_ListStyle;
		private LightGridRowHeaderStyle m_RowHeaderStyle;
		private LightGridStatusRowStyle m_StatusRowStyle;
		private LightGridTotalRowStyle m_TotalRowStyle;
		private LightGridImageResources m_ImageResources;

		/// <summary>
		/// Creates a new LightGridStyle. Each child style forwards its invalidation through this
		/// object, so a nested change reaches the grid.
		/// </summary>
		public LightGridStyle()
		{
			// Each assignment goes through the property setter, and that is what hooks the child's
			// OnInvalidate. Writing the fields directly would leave the children unhooked, so
			// their later changes would not reach the grid.
			this.BackgroundStyle = new LightGridBackgroundStyle();
			this.BandStyle = new LightGridBandStyle();
			this.ColumnHeaderStyle = new LightGridColumnHeaderStyle();
			this.FilterStyle = new LightGridFilterStyle();
			this.FxRowStyle = new LightGridFxRowStyle();
			this.GridHeaderStyle = new LightGridColumnHeaderStyle();
			this.InsertStyle = new LightGridInsertStyle();
			this.ListNavigatorStyle = new LightGridListNavigatorStyle();
			this.ListStyle = new LightGridListStyle();
			this.RowHeaderStyle = new LightGridRowHeaderStyle();
			this.StatusRowStyle = new LightGridStatusRowStyle();
			this.TotalRowStyle = new LightGridTotalRowStyle();
			// The Invalidate calls made by these setters do nothing here, because nothing can have
			// subscribed to OnInvalidate before the constructor returns.
			this.ImageResources = new LightGridImageResources();
		}

		/// <summary>
		/// Returns an empty string, so the property grid shows no summary text.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// Occurs when the styles need to be repainted.
		/// </summary>
		internal event EventHandler OnInvalidate;
		/// <summary>
		/// The event field is null while it has no subscribers, so the check stops a
		/// NullReferenceException.
		/// </summary>
		private void Invalidate()
		{
			if (OnInvalidate != null)
				OnInvalidate(this, EventArgs.Empty);
		}
		/// <summary>
		/// Passes this object as the sender, not the child, so a listener cannot tell which child
		/// style changed.
		/// </summary>
		private void OnInvalidateStyle(object sender, EventArgs e)
		{
			Invalidate();
		}

		[Description("Gets or sets the style of the background.")]
		public LightGridBackgroundStyle BackgroundStyle
		{
			get { return m_BackgroundStyle; }
			set
			{
				// Removing the handler from the old style first matters. Otherwise, after
				// BackgroundStyle A is replaced by B, an edit to A would still repaint the grid,
				// and A would keep a reference to this object. The removal matches because
				// delegates with the same target and method compare equal.
				if (m_BackgroundStyle != null) m_BackgroundStyle.OnInvalidate -= new EventHandler(OnInvalidateStyle);
				m_BackgroundStyle = value;
				if (m_BackgroundStyle != null) m_BackgroundStyle.OnInvalidate += new EventHandler(OnInvalidateStyle);
				// Runs even for null or for the same instance assigned again, so every assignment
				// asks for a repaint. Reassigning the same instance unhooks it and hooks it again,
				// which leaves it with one subscription.
				Invalidate();
			}
		}

		[Description("Gets or sets the style of the bands.")]
		public LightGridBandStyle BandStyle
		{
			get { return m_BandStyle; }
			set
			{
				if (m_BandStyle != null) m_BandStyle.OnInvalidate -= new EventHandler(OnInvalidateStyle);
				m_BandStyle = value;
				if (m_BandStyle != null) m_BandStyle.OnInvalidate += new EventHandler(OnInvalidateStyle);
				Invalidate();
			}
		}

		[Description("Gets or sets the style of the column header.")]
		public LightGridColumnHeaderStyle ColumnHeaderStyle
		{
			get { return m_ColumnHeaderStyle; }
			set
			{
				if (m_ColumnHeaderStyle != null) m_ColumnHeaderStyle.OnInvalidate -= new EventHandler(OnInvalidateStyle);
				m_ColumnHeaderStyle = value;
				if (m_ColumnHeaderStyle != null) m_ColumnHeaderStyle.OnInvalidate += new EventHandler(OnInvalidateStyle);
				Invalidate();
			}
		}

		[Description("Gets or sets the style of the filter row.")]
		public LightGridFilterStyle FilterStyle
		{
			get { return m_FilterStyle; }
			set
			{
				if (m_FilterStyle != null) m_FilterStyle.OnInvalidate -= new EventHandler(OnInvalidateStyle);
				m_FilterStyle = value;
				if (m_FilterStyle != null) m_FilterStyle.OnInvalidate += new EventHandler(OnInvalidateStyle);
				Invalidate();
			}
		}

		[Description("Gets or sets the style of the fx row.")]
		public LightGridFxRowStyle FxRowStyle
		{
			get { return m_FxRowStyle; }
			set
			{
				if (m_FxRowStyle != null) m_FxRowStyle.OnInvalidate -= new EventHandler(OnInvalidateStyle);
				m_FxRowStyle = value;
				if (m_FxRowStyle != null) m_FxRowStyle.OnInvalidate += new EventHandler(OnInvalidateStyle);
				Invalidate();
			}
		}

		/// <summary>
		/// The grid header is the caption band above the column header; it has the same settings
		/// as a column header, so it takes the same style class.
		/// </summary>
		[Description("Gets or sets the style of the grid header.")]
		public LightGridColumnHeaderStyle GridHeaderStyle
		{
			get { return m_GridHeaderStyle; }
			set
			{
				// If one instance is assigned to both GridHeaderStyle and ColumnHeaderStyle, it
				// carries two subscriptions, and a single edit raises OnInvalidate twice.
				if (m_GridHeaderStyle != null) m_GridHeaderStyle.OnInvalidate -= new EventHandler(OnInvalidateStyle);
				m_GridHeaderStyle = value;
				if (m_GridHeaderStyle != null) m_GridHeaderStyle.OnInvalidate += new EventHandler(OnInvalidateStyle);
				Invalidate();
			}
		}

		[Description("Gets or sets the style of the insert row.")]
		public LightGridInsertStyle InsertStyle
		{
			get { return m_InsertStyle; }
			set
			{
				if (m_InsertStyle != null) m_InsertStyle.OnInvalidate -= new EventHandler(OnInvalidateStyle);
				m_InsertStyle = value;
				if (m_InsertStyle != null) m_InsertStyle.OnInvalidate += new EventHandler(OnInvalidateStyle);
				Invalidate();
			}
		}

		[Description("Gets or sets the style of the list navigator.")]
		public LightGridListNavigatorStyle ListNavigatorStyle
		{
			get { return m_ListNavigatorStyle; }
			set
			{
				if (m_ListNavigatorStyle != null) m_ListNavigatorStyle.OnInvalidate -= new EventHandler(OnInvalidateStyle);
				m_ListNavigatorStyle = value;
				if (m_ListNavigatorStyle != null) m_ListNavigatorStyle.OnInvalidate += new EventHandler(OnInvalidateStyle);
				Invalidate();
			}
		}

		[Description("Gets or sets the style of the rows in the list.")]
		public LightGridListStyle ListStyle
		{
			get { return m_ListStyle; }
			set
			{
				if (m_ListStyle != null) m_ListStyle.OnInvalidate -= new EventHandler(OnInvalidateStyle);
				m_ListStyle = value;
				if (m_ListStyle != null) m_ListStyle.OnInvalidate += new EventHandler(OnInvalidateStyle);
				Invalidate();
			}
		}

		[Description("Gets or sets the style of the row header.")]
		public LightGridRowHeaderStyle RowHeaderStyle
		{
			get { return m_RowHeaderStyle; }
			set
			{
				if (m_RowHeaderStyle != null) m_RowHeaderStyle.OnInvalidate -= new EventHandler(OnInvalidateStyle);
				m_RowHeaderStyle = value;
				if (m_RowHeaderStyle != null) m_RowHeaderStyle.OnInvalidate += new EventHandler(OnInvalidateStyle);
				Invalidate();
			}
		}

		[Description("Gets or sets the style of the status row.")]
		public LightGridStatusRowStyle StatusRowStyle
		{
			get { return m_StatusRowStyle; }
			set
			{
				if (m_StatusRowStyle != null) m_StatusRowStyle.OnInvalidate -= new EventHandler(OnInvalidateStyle);
				m_StatusRowStyle = value;
				if (m_StatusRowStyle != null) m_StatusRowStyle.OnInvalidate += new EventHandler(OnInvalidateStyle);
				Invalidate();
			}
		}

		[Description("Gets or sets the style of the total row.")]
		public LightGridTotalRowStyle TotalRowStyle
		{
			get { return m_TotalRowStyle; }
			set
			{
				if (m_TotalRowStyle != null) m_TotalRowStyle.OnInvalidate -= new EventHandler(OnInvalidateStyle);
				m_TotalRowStyle = value;
				if (m_TotalRowStyle != null) m_TotalRowStyle.OnInvalidate += new EventHandler(OnInvalidateStyle);
				Invalidate();
			}
		}

		/// <summary>
		/// The images drawn in the row header of the filter, insert, selected and total rows; an
		/// image left null is not drawn.
		/// </summary>
		[Description("Gets or sets the images of the row header.")]
		public LightGridImageResources ImageResources
		{
			get { return m_ImageResources; }
			set
			{
				if (m_ImageResources != null) m_ImageResources.OnInvalidate -= new EventHandler(OnInvalidateStyle);
				m_ImageResources = value;
				if (m_ImageResources != null) m_ImageResources.OnInvalidate += new EventHandler(OnInvalidateStyle);
				// Works like the other setters, so a new image set or a change inside the current
				// one both reach the grid.
				Invalidate();
			}
		}
	}

	/// <summary>
	/// Contains the settings of the row header, the column of row markers left of the cells.
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(LightGridRowHeaderStyleConverter))]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	public class LightGridRowHeaderStyle
	{
		/// <summary>
		/// Each default appears in up to three places: here, in the Reset method and in either
		/// DefaultValue or ShouldSerialize. All of them must agree, or the designer will write or
		/// reset against the wrong value.
		/// </summary>
		private int m_Width = 20;
		private Color m_BackColor = Color.LightSkyBlue;
		private Color m_FadeColor = Color.SteelBlue;
		private Color m_LineColor = Color.SteelBlue;
		private FillStyle m_FillStyle = FillStyle.VerticalFading;

		public LightGridRowHeaderStyle()
		{
		}

		public override string ToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// LightGridStyle subscribes to this when the instance is assigned to its RowHeaderStyle
		/// property. Each setter and Reset method here raises it.
		/// </summary>
		internal event EventHandler OnInvalidate;
		private void Invalidate()
		{
			if (this.OnInvalidate != null)
				this.OnInvalidate(this, EventArgs.Empty);
		}

		/// <summary>
		/// Gets or sets the width of the row header; 0 hides it.
		/// </summary>
		[Description("Gets or sets the width of the row header.")]
		[Category("Appearance")]
		[DefaultValue(20)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int Width
		{
			get { return this.m_Width; }
			set
			{
				// Any int is stored as given; no range is enforced here.
				this.m_Width = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// Found by name by the property grid for its Reset command. It restores the default and
		/// raises Invalidate, as setting the property would. Width needs no ShouldSerialize method
		/// because its DefaultValue attribute already tells the serializer when to skip it.
		/// </summary>
		private void ResetWidth()
		{
			this.m_Width = 20;
			this.Invalidate();
		}

		[Description("Gets or sets the back color of the row header.")]
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color BackColor
		{
			get { return this.m_BackColor; }
			set
			{
				this.m_BackColor = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// The colors have no DefaultValue attribute, so this method decides whether the designer
		/// writes BackColor.
		/// </summary>
		private bool ShouldSerializeBackColor()
		{
			// System.Drawing compares a Color's name and known-color state as well as its ARGB
			// value. So Color.FromArgb(255, 135, 206, 250), which has the same ARGB as
			// LightSkyBlue, is not equal to Color.LightSkyBlue and would still be serialized.
			return this.m_BackColor != Color.LightSkyBlue;
		}
		private void ResetBackColor()
		{
			// Restores the same value that ShouldSerializeBackColor treats as the default, so
			// BackColor is not written after a reset.
			this.m_BackColor = Color.LightSkyBlue;
			this.Invalidate();
		}

		[Description("Gets or sets the fade color of the row header.")]
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color FadeColor
		{
			get { return this.m_FadeColor; }
			set
			{
				this.m_FadeColor = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// Returns false only for the known color SteelBlue, the value set by the field initializer
		/// and by ResetFadeColor.
		/// </summary>
		private bool ShouldSerializeFadeColor()
		{
			return this.m_FadeColor != Color.SteelBlue;
		}
		private void ResetFadeColor()
		{
			this.m_FadeColor = Color.SteelBlue;
			this.Invalidate();
		}

		[Description("Gets or sets the line color of the row header.")]
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color LineColor
		{
			get { return this.m_LineColor; }
			set
			{
				this.m_LineColor = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// LineColor and FadeColor share SteelBlue as their default, but each is checked on its
		/// own, so changing one still writes only that one.
		/// </summary>
		private bool ShouldSerializeLineColor()
		{
			return this.m_LineColor != Color.SteelBlue;
		}
		private void ResetLineColor()
		{
			this.m_LineColor = Color.SteelBlue;
			this.Invalidate();
		}

		[Description("Gets or sets the fill style of the row header.")]
		[Category("Appearance")]
		[Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]
		[DefaultValue(FillStyle.VerticalFading)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public FillStyle FillStyle
		{
			get { return this.m_FillStyle; }
			set
			{
				this.m_FillStyle = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// FillStyle has a DefaultValue attribute, so this Reset method needs no ShouldSerialize
		/// partner. It raises Invalidate so a reset repaints the same way an assignment does.
		/// </summary>
		private void ResetFillStyle()
		{
			this.m_FillStyle = FillStyle.VerticalFading;
			this.Invalidate();
		}
	}
}
