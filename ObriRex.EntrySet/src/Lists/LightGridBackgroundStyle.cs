/*
 * Holds the colours and fill style of a LightGrid background for design-time editing; each setter
 * stores the value and raises the internal OnInvalidate event so a listener can repaint. The
 * defaults come from the field initialisers, and the ShouldSerialize and Reset methods compare
 * against and restore the same constants, so both places must change together. The converter named
 * in the attribute lets the property grid expand the object and lets the designer serialize it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Lists
{
	// Contains settings for a LightGrid background.
	[Serializable()]
	[ToolboxItem(false)]
	[TypeConverter(typeof(LightGridBackgroundStyleConverter))]
	[DesignTimeVisible(false)]
	public class LightGridBackgroundStyle : IDisposable
	{
		#region Private data

		/// <summary>
		/// These starting values must match the ShouldSerialize and Reset methods below, or a fresh
		/// instance would be written out as changed.
		/// </summary>
		private Color m_BorderColor = Color.SteelBlue;
		private Color m_BackColor = Color.Silver;
		private Color m_FadeColor = Color.Gray;
		/// <summary>
		/// ResetFillStyle and the DefaultValue attribute both use FillStyle.Flat, while the field
		/// itself starts at the enum's default value.
		/// </summary>
		private FillStyle m_FillStyle;
		#endregion

		#region Constructor & Destructor

		// Initializes a new instance of LightGridBackgroundStyle class.
		public LightGridBackgroundStyle()
		{
		}

		// Destructor, the object itself.
		~LightGridBackgroundStyle()
		{
			Dispose();
			GC.SuppressFinalize(this);
		}


		#endregion

		/// <summary>
		/// An empty string means the collapsed property-grid entry shows no text beside the
		/// expandable node.
		/// </summary>
		public override string ToString()
		{
			return String.Empty;
		}

		/// <summary>
		/// Raised by every setter and every Reset method, with this style as the sender and empty
		/// event data.
		/// </summary>
		internal event EventHandler OnInvalidate;
		
		
		private void Invalidate()
		{
			// With no listener attached, setters only store the value, so a style can be filled in
			// before it is hooked up.
			if (OnInvalidate != null)
				this.OnInvalidate(this, EventArgs.Empty);
		}

		// Gets or sets the back color of the background.
		[Category("Appearance")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the back color of the background.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color BackColor
		{
			get { return m_BackColor; }
			set {
				m_BackColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The designer writes BackColor only when it differs from Silver; ResetBackColor restores
		/// Silver and raises OnInvalidate.
		/// </summary>
		private bool ShouldSerializeBackColor()
		{
			return m_BackColor != Color.Silver;
		}

		private void ResetBackColor()
		{
			m_BackColor = Color.Silver;
			Invalidate();
		}

		// Gets or sets the fade color of the background.
		[Category("Appearance")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the fade color of the background.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color FadeColor
		{
			get { return m_FadeColor; }
			set {
				m_FadeColor = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeFadeColor()
		{
			return m_FadeColor != Color.Gray;
		}

		private void ResetFadeColor()
		{
			m_FadeColor = Color.Gray;
			Invalidate();
		}

		// Gets or sets the border color of the background.
		[Category("Appearance")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the border color of the background.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color BorderColor
		{
			get { return m_BorderColor; }
			set {
				m_BorderColor = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeBorderColor()
		{
			return m_BorderColor != Color.SteelBlue;
		}

		private void ResetBorderColor()
		{
			m_BorderColor = Color.SteelBlue;
			Invalidate();
		}

		// Gets or sets the fill style of the background.
		[Category("Appearance")]
		[Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the fill style of the background.")]
		[DefaultValue(FillStyle.Flat)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public FillStyle FillStyle
		{
			get { return m_FillStyle; }
			set {
				m_FillStyle = value;
				Invalidate();
			}
		}

		/// <summary>
		/// There is no ShouldSerializeFillStyle, so the designer relies on the DefaultValue
		/// attribute of Flat to decide whether to write the value.
		/// </summary>
		private void ResetFillStyle()
		{
			m_FillStyle = FillStyle.Flat;
			Invalidate();
		}
		#region IDisposable Members

		/// <summary>
		/// Holds no code, because this class keeps no resources to release; the finalizer above
		/// calls it too.
		/// </summary>
		public void Dispose()
		{
		}

		#endregion
	}
}
