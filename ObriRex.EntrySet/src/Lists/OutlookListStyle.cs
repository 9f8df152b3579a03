/*
 * Each part of an OutlookList's appearance gets its own style object, and one change signal comes
 * out for the whole list. Every part setter detaches InvalidatePart from the old part's
 * OnInvalidate and attaches it to the new part's. Any later change in that part then reaches
 * whoever listens on this object's OnInvalidate. InvalidatePart always reports this object as the
 * sender. OutlookListRowHeaderStyle is one such part: its setters store a value and raise its own
 * OnInvalidate, and its ShouldSerialize and Reset methods tell the designer which values differ
 * from the field defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// The whole appearance of an OutlookList: one style object for each of its parts. A change in
	/// any part is passed on through OnInvalidate, so the list redraws.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(OutlookListStyleConverter))]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class OutlookListStyle
	{
		#region Members

		/// <summary>
		/// Each non-null field has InvalidatePart attached by its property setter, so assign parts
		/// only through the properties; writing a field directly would leave the new part
		/// unsubscribed and its changes would never trigger a redraw.
		/// </summary>
		private OutlookListBackgroundStyle m_BackgroundStyle;
		private OutlookListColumnHeaderStyle m_ColumnHeaderStyle;
		/// <summary>
		/// Shares the column header type with ColumnHeaderStyle; the constructor sets it apart only
		/// by giving it a height of 24.
		/// </summary>
		private OutlookListColumnHeaderStyle m_GridHeaderStyle;
		private OutlookListRowHeaderStyle m_RowHeaderStyle;
		private OutlookListFilterStyle m_FilterStyle;
		private OutlookListInsertStyle m_InsertStyle;
		private OutlookListListNavigatorStyle m_ListNavigatorStyle;
		private OutlookListListStyle m_ListStyle;
		private OutlookListStatusRowStyle m_StatusRowStyle;
		private OutlookListTotalRowStyle m_TotalRowStyle;

		#endregion

		#region Constructors

		/// <summary>
		/// During construction no one can have subscribed to OnInvalidate yet, so the
		/// InvalidatePart call at the end of each setter does nothing here. Going through the
		/// setters still matters, because that is what attaches every part.
		/// </summary>
		public OutlookListStyle()
		{
			BackgroundStyle = new OutlookListBackgroundStyle();
			ColumnHeaderStyle = new OutlookListColumnHeaderStyle();
			GridHeaderStyle = new OutlookListColumnHeaderStyle();
			// Runs after the assignment above, so the Height change already passes through
			// InvalidatePart; at this point that forwarding reaches no listeners.
			GridHeaderStyle.Height = 24;
			RowHeaderStyle = new OutlookListRowHeaderStyle();
			FilterStyle = new OutlookListFilterStyle();
			InsertStyle = new OutlookListInsertStyle();
			ListNavigatorStyle = new OutlookListListNavigatorStyle();
			ListStyle = new OutlookListListStyle();
			StatusRowStyle = new OutlookListStatusRowStyle();
			TotalRowStyle = new OutlookListTotalRowStyle();
		}

		#endregion

		#region Events

		internal event EventHandler OnInvalidate;

		/// <summary>
		/// Both arguments are ignored and the event is raised again with this object as sender, so
		/// a handler learns that something changed but never which part.
		/// </summary>
		private void InvalidatePart(object sender, EventArgs e)
		{
			if (OnInvalidate != null)
				OnInvalidate(this, EventArgs.Empty);
		}

		public override string ToString()
		{
			return string.Empty;
		}

		#endregion

		#region Properties

		[Category("Appearance"), Description("Gets or sets the style of the background and border.")]
		public OutlookListBackgroundStyle BackgroundStyle
		{
			get { return m_BackgroundStyle; }
			set
			{
				// Order: detach from the old part, store, attach to the new part, then signal.
				// Reassigning the same instance first removes and then adds the handler, leaving
				// exactly one subscription rather than two. Null is accepted: the old part is
				// detached, nothing is attached, and the redraw signal is still raised.
				if (m_BackgroundStyle != null)
					m_BackgroundStyle.OnInvalidate -= new EventHandler(InvalidatePart);
				m_BackgroundStyle = value;
				if (m_BackgroundStyle != null)
					m_BackgroundStyle.OnInvalidate += new EventHandler(InvalidatePart);
				InvalidatePart(this, EventArgs.Empty);
			}
		}

		[Category("Appearance"), Description("Gets or sets the style of the column header.")]
		public OutlookListColumnHeaderStyle ColumnHeaderStyle
		{
			get { return m_ColumnHeaderStyle; }
			set
			{
				if (m_ColumnHeaderStyle != null)
					m_ColumnHeaderStyle.OnInvalidate -= new EventHandler(InvalidatePart);
				m_ColumnHeaderStyle = value;
				if (m_ColumnHeaderStyle != null)
					m_ColumnHeaderStyle.OnInvalidate += new EventHandler(InvalidatePart);
				InvalidatePart(this, EventArgs.Empty);
			}
		}

		[Category("Appearance"), Description("Gets or sets the style of the grid header above the columns.")]
		public OutlookListColumnHeaderStyle GridHeaderStyle
		{
			get { return m_GridHeaderStyle; }
			set
			{
				if (m_GridHeaderStyle != null)
					m_GridHeaderStyle.OnInvalidate -= new EventHandler(InvalidatePart);
				m_GridHeaderStyle = value;
				if (m_GridHeaderStyle != null)
					m_GridHeaderStyle.OnInvalidate += new EventHandler(InvalidatePart);
				InvalidatePart(this, EventArgs.Empty);
			}
		}

		[Category("Appearance"), Description("Gets or sets the style of the row headers.")]
		public OutlookListRowHeaderStyle RowHeaderStyle
		{
			get { return m_RowHeaderStyle; }
			set
			{
				if (m_RowHeaderStyle != null)
					m_RowHeaderStyle.OnInvalidate -= new EventHandler(InvalidatePart);
				m_RowHeaderStyle = value;
				if (m_RowHeaderStyle != null)
					m_RowHeaderStyle.OnInvalidate += new EventHandler(InvalidatePart);
				InvalidatePart(this, EventArgs.Empty);
			}
		}

		[Category("Appearance"), Description("Gets or sets the style of the filter row.")]
		public OutlookListFilterStyle FilterStyle
		{
			get { return m_FilterStyle; }
			set
			{
				if (m_FilterStyle != null)
					m_FilterStyle.OnInvalidate -= new EventHandler(InvalidatePart);
				m_FilterStyle = value;
				if (m_FilterStyle != null)
					m_FilterStyle.OnInvalidate += new EventHandler(InvalidatePart);
				InvalidatePart(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Internal, so property grids and the designer serializer, which work only with public
		/// properties, neither show nor save this part; the attributes on it have no effect there.
		/// </summary>
		[Category("Appearance"), Description("Gets or sets the style of the insert row.")]
		internal OutlookListInsertStyle InsertStyle
		{
			get { return m_InsertStyle; }
			set
			{
				if (m_InsertStyle != null)
					m_InsertStyle.OnInvalidate -= new EventHandler(InvalidatePart);
				m_InsertStyle = value;
				if (m_InsertStyle != null)
					m_InsertStyle.OnInvalidate += new EventHandler(InvalidatePart);
				InvalidatePart(this, EventArgs.Empty);
			}
		}

		[Category("Appearance"), Description("Gets or sets the style of the list navigator row.")]
		public OutlookListListNavigatorStyle ListNavigatorStyle
		{
			get { return m_ListNavigatorStyle; }
			set
			{
				if (m_ListNavigatorStyle != null)
					m_ListNavigatorStyle.OnInvalidate -= new EventHandler(InvalidatePart);
				m_ListNavigatorStyle = value;
				if (m_ListNavigatorStyle != null)
					m_ListNavigatorStyle.OnInvalidate += new EventHandler(InvalidatePart);
				InvalidatePart(this, EventArgs.Empty);
			}
		}

		[Category("Appearance"), Description("Gets or sets the style of the rows.")]
		public OutlookListListStyle ListStyle
		{
			get { return m_ListStyle; }
			set
			{
				if (m_ListStyle != null)
					m_ListStyle.OnInvalidate -= new EventHandler(InvalidatePart);
				m_ListStyle = value;
				if (m_ListStyle != null)
					m_ListStyle.OnInvalidate += new EventHandler(InvalidatePart);
				InvalidatePart(this, EventArgs.Empty);
			}
		}

		[Category("Appearance"), Description("Gets or sets the style of the status row.")]
		public OutlookListStatusRowStyle StatusRowStyle
		{
			get { return m_StatusRowStyle; }
			set
			{
				if (m_StatusRowStyle != null)
					m_StatusRowStyle.OnInvalidate -= new EventHandler(InvalidatePart);
				m_StatusRowStyle = value;
				if (m_StatusRowStyle != null)
					m_StatusRowStyle.OnInvalidate += new EventHandler(InvalidatePart);
				InvalidatePart(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Internal like InsertStyle, so it is likewise left out of the property grid and designer
		/// serialization.
		/// </summary>
		[Category("Appearance"), Description("Gets or sets the style of the total row.")]
		internal OutlookListTotalRowStyle TotalRowStyle
		{
			get { return m_TotalRowStyle; }
			set
			{
				if (m_TotalRowStyle != null)
					m_TotalRowStyle.OnInvalidate -= new EventHandler(InvalidatePart);
				m_TotalRowStyle = value;
				if (m_TotalRowStyle != null)
					m_TotalRowStyle.OnInvalidate += new EventHandler(InvalidatePart);
				InvalidatePart(this, EventArgs.Empty);
			}
		}

		#endregion
	}

	/// <summary>
	/// Appearance of the row headers, the boxes left of the rows.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(OutlookListRowHeaderStyleConverter))]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class OutlookListRowHeaderStyle
	{
		#region Members

		/// <summary>
		/// These defaults must agree with the DefaultValue attributes on Width and FillStyle and
		/// with the colour ShouldSerialize and Reset methods, or the designer will write out
		/// unchanged values or drop changed ones.
		/// </summary>
		private int m_Width = 20;
		private Color m_BackColor = Color.AliceBlue;
		private Color m_FadeColor = Color.LightSteelBlue;
		private Color m_LineColor = Color.SteelBlue;
		private FillStyle m_FillStyle = FillStyle.VerticalFading;

		#endregion

		public OutlookListRowHeaderStyle()
		{
		}

		public override string ToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// OutlookListStyle attaches its InvalidatePart handler here when this object is assigned
		/// to its RowHeaderStyle property.
		/// </summary>
		internal event EventHandler OnInvalidate;

		private void Invalidate()
		{
			if (OnInvalidate != null)
				OnInvalidate(this, EventArgs.Empty);
		}

		#region Properties

		/// <summary>
		/// DefaultValue(20) lets the designer skip writing the default width. Because there is no
		/// ResetWidth method, a reset in the property grid falls back to this attribute value.
		/// </summary>
		[Category("Appearance"), Description("Gets or sets the width of the row headers."), DefaultValue(20)]
		public int Width
		{
			get { return m_Width; }
			set { m_Width = value; Invalidate(); }
		}

		[Category("Appearance"), Description("Gets or sets the back color of the row headers.")]
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color BackColor
		{
			get { return m_BackColor; }
			set { m_BackColor = value; Invalidate(); }
		}
		/// <summary>
		/// Color values cannot be given as attribute constants, so each colour uses a
		/// ShouldSerialize and Reset pair instead of DefaultValue. Each pair compares against and
		/// restores the same colour as the field initializer; for example, AliceBlue here is
		/// skipped and anything else is written.
		/// </summary>
		private bool ShouldSerializeBackColor()
		{
			return m_BackColor != Color.AliceBlue;
		}
		private void ResetBackColor()
		{
			m_BackColor = Color.AliceBlue;
			Invalidate();
		}

		[Category("Appearance"), Description("Gets or sets the fade color of the row headers.")]
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color FadeColor
		{
			get { return m_FadeColor; }
			set { m_FadeColor = value; Invalidate(); }
		}
		private bool ShouldSerializeFadeColor()
		{
			return m_FadeColor != Color.LightSteelBlue;
		}
		private void ResetFadeColor()
		{
			m_FadeColor = Color.LightSteelBlue;
			Invalidate();
		}

		[Category("Appearance"), Description("Gets or sets the line color of the row headers.")]
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color LineColor
		{
			get { return m_LineColor; }
			set { m_LineColor = value; Invalidate(); }
		}
		private bool ShouldSerializeLineColor()
		{
			return m_LineColor != Color.SteelBlue;
		}
		private void ResetLineColor()
		{
			m_LineColor = Color.SteelBlue;
			Invalidate();
		}

		/// <summary>
		/// An enum value can be an attribute constant, so DefaultValue handles both the
		/// serialization check and the reset for this property without extra methods.
		/// </summary>
		[Category("Appearance"), Description("Gets or sets the fill style of the row headers."), DefaultValue(FillStyle.VerticalFading)]
		[Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]
		public FillStyle FillStyle
		{
			get { return m_FillStyle; }
			set { m_FillStyle = value; Invalidate(); }
		}

		#endregion
	}
}
