/*
 * Holds the look of a progress bar drawn for a list item: three bar colors, two fill colors, a
 * fill style and a text-visible flag. Changing any color or the fill style raises OnInvalidate so
 * a subscriber can repaint. The designer finds the private ShouldSerializeX and ResetX methods by
 * name and uses them to decide what to persist and what the Reset command restores. FillStyle and
 * TextVisible rely on DefaultValue attributes for persistence instead.
 */
namespace ObriRex.EntrySet.Lists {
	
	using System;
	using System.ComponentModel;
	using System.Drawing;

	using ObriRex.EntrySet.Design;

	/// <summary>
	/// Progress bar style of an <see cref="OutlookListItem"/>
	/// </summary>
	[TypeConverter(typeof(OutlookListProgressBarStyleConverter))]
	[Serializable]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class OutlookListProgressBarStyle {

		/// <summary>
		/// Each default here must match the value in the matching ShouldSerialize and Reset method
		/// or DefaultValue attribute. If one changes alone, the designer persists or resets a value
		/// that differs from the real default.
		/// </summary>
		private Color m_BackColor=Color.AliceBlue;
		private Color m_FadeColor=Color.LightSteelBlue;
		private FillStyle m_FillStyle=FillStyle.VerticalFading;
		private Color m_ForeColor=Color.SteelBlue;
		private Color m_FillBackColor=Color.Red;
		private Color m_FillFadeColor=Color.Orange;
		private bool m_TextVisible=true;

		#region Event handling
		/// <summary>
		/// Backing delegate for OnInvalidate. Invalidate raises it with this instance as sender and
		/// empty arguments, so subscribers must re-read the properties to learn what changed.
		/// </summary>
		private EventHandler m_InvalidateHandler;
		internal event EventHandler OnInvalidate {
			add {
				this.m_InvalidateHandler+=value;
			}
			remove {
				this.m_InvalidateHandler-=value;
			}
		}
		private void Invalidate() {
			// With no subscribers the delegate is null, and the check turns raising into a no-op.
			if (this.m_InvalidateHandler!=null) {
				this.m_InvalidateHandler(this,EventArgs.Empty);
			}
		}
		#endregion

		
		/// <summary>
		/// Default ctor
		/// </summary>
		public OutlookListProgressBarStyle()	{
		}

		/// <summary>
		/// Returns an empty string
		/// </summary>
		public override string ToString()	{
			return string.Empty;
		}

		#region Properties

		/// <summary>
		/// Gets or sets the fore color of the progress bar.
		/// </summary>
		[Description("Gets or sets the fore color of the progress bar.")]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		public Color ForeColor {
			get {
				return m_ForeColor;
			}
			set {
				m_ForeColor=value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// Returns true only when the color differs from SteelBlue. The default is then left out of
		/// generated code, and the property grid shows the value as non-default.
		/// </summary>
		private bool ShouldSerializeForeColor() {
			return m_ForeColor!=Color.SteelBlue;
		}
		/// <summary>
		/// The property grid's Reset command calls this. It raises OnInvalidate just as the setter
		/// does, so a reset repaints too.
		/// </summary>
		private void ResetForeColor() {
			m_ForeColor=Color.SteelBlue;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the back color of the progress bar.
		/// </summary>
		[Description("Gets or sets the back color of the progress bar.")]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		public Color BackColor {
			get {
				return m_BackColor;
			}
			set {
				m_BackColor=value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeBackColor() {
			return m_BackColor!=Color.AliceBlue;
		}
		private void ResetBackColor() {
			m_BackColor=Color.AliceBlue;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the fade color of the progress bar.
		/// </summary>
		[Description("Gets or sets the fade color of the progress bar.")]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		public Color FadeColor {
			get {
				return m_FadeColor;
			}
			set {
				m_FadeColor=value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeFadeColor() {
			return m_FadeColor!=Color.LightSteelBlue;
		}
		private void ResetFadeColor() {
			m_FadeColor=Color.LightSteelBlue;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the fill style of the progress bar.
		/// </summary>
		[Description("Gets or sets the fill style of the progress bar.")]
		[DefaultValue(FillStyle.VerticalFading)]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(FillStyleEditor),typeof(System.Drawing.Design.UITypeEditor))]
		public FillStyle FillStyle {
			get {
				return m_FillStyle;
			}
			set {
				m_FillStyle=value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// There is no ShouldSerializeFillStyle, so persistence depends on the
		/// DefaultValue(VerticalFading) attribute agreeing with this value.
		/// </summary>
		private void ResetFillStyle() {
			m_FillStyle=FillStyle.VerticalFading;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the fill back color of the progress bar.
		/// </summary>
		[Description("Gets or sets the fill back color of the progress bar.")]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		public Color FillBackColor {
			get {
				return m_FillBackColor;
			}
			set {
				m_FillBackColor=value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// For example, a fill back color set to Orange returns true and is written out, while Red
		/// returns false.
		/// </summary>
		private bool ShouldSerializeFillBackColor() {
			return m_FillBackColor!=Color.Red;
		}
		private void ResetFillBackColor() {
			m_FillBackColor=Color.Red;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the fill fade color of the progress bar.
		/// </summary>
		[Description("Gets or sets the fill fade color of the progress bar.")]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		public Color FillFadeColor {
			get {
				return m_FillFadeColor;
			}
			set {
				m_FillFadeColor=value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeFillFadeColor() {
			return m_FillFadeColor!=Color.Orange;
		}
		private void ResetFillFadeColor() {
			m_FillFadeColor=Color.Orange;
			this.Invalidate();
		}

		[Description("")]
		[Category("Appearance")]
		[DefaultValue(true)]
		public bool TextVisible {
			get {
				return m_TextVisible;
			}
			// This setter stores the value without raising OnInvalidate. A subscriber is notified
			// of a TextVisible change through ResetTextVisible, not through this setter.
			set {
				m_TextVisible=value;
			}
		}
		/// <summary>
		/// Restores true, which matches the DefaultValue(true) attribute, and raises OnInvalidate.
		/// </summary>
		private void ResetTextVisible() {
			m_TextVisible=true;
			Invalidate();
		}
		#endregion
	}
}
