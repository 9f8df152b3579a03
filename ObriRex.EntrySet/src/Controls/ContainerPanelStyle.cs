/*
 * Holds a container panel's look (fill, border, colors, background hue and saturation, shadow) as
 * a serializable object that the designer can edit. Each public setter stores its value and then
 * raises the internal Invalidate event so a subscriber can repaint. The int accessors raise
 * nothing. DefaultValue attributes and the ShouldSerialize methods keep unchanged settings out of
 * designer-generated code, and ToString returns an empty string, so no summary text appears for
 * the object.
 */
namespace ObriRex.EntrySet.Controls
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Security.Permissions;
	using ObriRex.EntrySet.Design;

	[Serializable()]
	[System.ComponentModel.ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[TypeConverter(typeof(ContainerPanelStyleConverter))]
	public class ContainerPanelStyle
	{
		private FillStyle m_FillStyle;
		private ObriRex.EntrySet.BorderStyle m_BorderStyle;
		private System.Drawing.Color m_BorderColor = System.Drawing.Color.LightGray;
		private System.Drawing.Color m_BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
		private System.Drawing.Color m_FadeColor = System.Drawing.Color.LightGray;
		private ContainerPanelBackground m_PanelBackground;
		/// <summary>
		/// Hue and saturation are fractions that the public setters keep within 0 to 1.
		/// </summary>
		private Double m_PanelBackgroundHue;
		private Double m_PanelBackgroundSaturation = 1;
		private Shadow m_Shadow = Shadow.None;

		public ContainerPanelStyle()
		{
		}

		public override string ToString()
		{
			return String.Empty;
		}

		/// <summary>
		/// Backing list for Invalidate; the setters read this field directly and call it when it is
		/// not null.
		/// </summary>
		private EventHandler m_InvalidateHandler;

		internal event System.EventHandler Invalidate
		{
			// Reads the current list, builds a combined one, and stores it only if the field still
			// holds what was read, retrying otherwise, so a concurrent add or remove is not
			// overwritten.
			add
			{
				EventHandler oldHandler;
				EventHandler newHandler;

				do 
				{
					oldHandler = m_InvalidateHandler;
					newHandler = (EventHandler)System.Delegate.Combine(oldHandler, value);
				}
				while (System.Threading.Interlocked.CompareExchange(ref m_InvalidateHandler, newHandler, oldHandler) != oldHandler);
			}
			// Mirrors add; Delegate.Remove leaves the list as it is when the handler was never
			// subscribed.
			remove
			{
				EventHandler oldHandler;
				EventHandler newHandler;

				do 
				{
					oldHandler = m_InvalidateHandler;
					newHandler = (EventHandler)System.Delegate.Remove(oldHandler, value);
				}
				while (System.Threading.Interlocked.CompareExchange(ref m_InvalidateHandler, newHandler, oldHandler) != oldHandler);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(Shadow.None), Description("Gets or sets the shadow.")]
		public Shadow Shadow
		{
			get
			{
				return m_Shadow;
			}
			set
			{
				m_Shadow = value;

				// Fires even when the new value equals the old one.
				if (m_InvalidateHandler != null)
					m_InvalidateHandler(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Found by the designer through its name; the colors carry no DefaultValue attribute, so
		/// each value is compared with its field initializer and written only when it differs.
		/// </summary>
		bool ShouldSerializeBorderColor()
		{
			if (m_BorderColor != Color.LightGray)
				return true;

			return false;
		}

		bool ShouldSerializeBackColor()
		{
			if (m_BackColor != Color.FromArgb(239, 239, 239))
				return true;

			return false;
		}

		bool ShouldSerializeFadeColor()
		{
			if (m_FadeColor != Color.LightGray)
				return true;

			return false;
		}
	


		[Description("Gets or sets the panel background hue."),
		DefaultValue(0d)]
		public Double PanelBackgroundHue
		{
			get
			{
				return m_PanelBackgroundHue;
			}
			set
			{
				// Out-of-range input is clamped before the event fires: 1.5 is stored as 1 and
				// -0.2 as 0.
				m_PanelBackgroundHue = value;

				if (m_PanelBackgroundHue < 0)
					m_PanelBackgroundHue = 0;

				if (m_PanelBackgroundHue > 1)
					m_PanelBackgroundHue = 1;

				if (m_InvalidateHandler != null)
					m_InvalidateHandler(this, EventArgs.Empty);
			}
		}

		[Description("Gets or sets the panel background saturation."), DefaultValue(1d)]
		public Double PanelBackgroundSaturation
		{
			get
			{
				return m_PanelBackgroundSaturation;
			}
			set
			{
				m_PanelBackgroundSaturation = value;

				if (m_PanelBackgroundSaturation < 0)
					m_PanelBackgroundSaturation = 0;

				if (m_PanelBackgroundSaturation > 1)
					m_PanelBackgroundSaturation = 1;

				if (m_InvalidateHandler != null)
					m_InvalidateHandler(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Percent view that truncates, e.g. 0.257 reads as 25; the setter divides by 100 but
		/// neither clamps nor raises Invalidate, so 150 stores 1.5.
		/// </summary>
		internal int PanelBackgroundSaturationInt
		{
			get
			{
				return (int)(m_PanelBackgroundSaturation * 100);
			}
			set
			{
				m_PanelBackgroundSaturation = (Double)value / 100;
			}
		}

		/// <summary>
		/// Same percent conversion as the saturation view, with the same unclamped, silent setter.
		/// </summary>
		internal int PanelBackgroundHueInt
		{
			get
			{
				return (int)(m_PanelBackgroundHue * 100);
			}
			set
			{
				m_PanelBackgroundHue = (Double)value / 100;
			}
		}

		[Description("Gets or sets the panel background."), DefaultValue(ContainerPanelBackground.None)]
		public ContainerPanelBackground PanelBackground
		{
			get
			{
				return m_PanelBackground;
			}
			set
			{
				m_PanelBackground = value;

				if (m_InvalidateHandler != null)
					m_InvalidateHandler(this, EventArgs.Empty);
			}
		}

		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("The back color of the panel.")]
		public System.Drawing.Color BackColor
		{
			get
			{
				return m_BackColor;
			}
			set
			{
				m_BackColor = value;

				if (m_InvalidateHandler != null)
					m_InvalidateHandler(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Its default, LightGray, is the one ShouldSerializeFadeColor compares against.
		/// </summary>
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("The base color of the panel.")]
		public System.Drawing.Color FadeColor
		{
			get
			{
				return m_FadeColor;
			}
			set
			{
				m_FadeColor = value;

				if (m_InvalidateHandler != null)
					m_InvalidateHandler(this, EventArgs.Empty);
			}
		}

		[Description("The fill style of the panel.")]
		[DefaultValue(FillStyle.Flat)]
		public FillStyle FillStyle
		{
			get
			{
				return m_FillStyle;
			}
			set
			{
				m_FillStyle = value;

				if (m_InvalidateHandler != null)
					m_InvalidateHandler(this, EventArgs.Empty);
			}
		}

		[Description("The border color of the panel.")]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Drawing.Color BorderColor
		{
			get
			{
				return m_BorderColor;
			}
			set
			{
				m_BorderColor = value;

				if (m_InvalidateHandler != null)
					m_InvalidateHandler(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The full qualification picks the library's own BorderStyle enum over
		/// System.Windows.Forms.BorderStyle, which the using directives also bring in.
		/// </summary>
		[Description("The border style of the panel.")]
		[DefaultValue(ObriRex.EntrySet.BorderStyle.None)]
		public ObriRex.EntrySet.BorderStyle BorderStyle
		{
			get
			{
				return m_BorderStyle;
			}
			set
			{
				m_BorderStyle = value;

				if (m_InvalidateHandler != null)
					m_InvalidateHandler(this, EventArgs.Empty);
			}
		}
	}
}
