/*
 * Holds the colors and fill style used to paint a grid's filter row and its checkboxes, and is
 * edited through a type converter and custom UI editors. Every property setter and every Reset
 * method raises the internal OnInvalidate event, so whichever object subscribes can repaint after
 * any change. The ShouldSerialize and Reset methods are found by name by the designer and compare
 * against, or restore, the same values the fields start with. FillStyle instead relies on a
 * DefaultValue attribute for that comparison.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Specifies the style of the filter row.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.DesignTimeVisible(false)]
	[System.ComponentModel.TypeConverter(typeof(LightGridFilterStyleConverter))]
	[Serializable]
	public class LightGridFilterStyle : IDisposable
	{
		// Events
		internal event EventHandler OnInvalidate = null;

		// attributes
		Color m_BackColor = Color.LightGray;
		/// <summary>
		/// Each field initializer is the default that its property's ShouldSerialize and Reset
		/// methods test against and restore. Changing a default here means changing those methods
		/// to match, or the designer will persist or reset to the wrong value.
		/// </summary>
		Color m_FadeColor = Color.White;
		FillStyle m_FillStyle = FillStyle.VerticalFading2;
		Color m_ForeColor = Color.Black;
		Color m_LineColor = Color.LightSteelBlue;
		/// <summary>
		/// This ARGB value appears again in ShouldSerializeCheckBackColor and ResetCheckBackColor,
		/// and all three must stay identical.
		/// </summary>
		Color m_CheckBackColor = Color.FromArgb(115, 184, 237);
		Color m_CheckForeColor = Color.Black;
		Color m_CheckFadeColor = Color.White;
		Color m_CheckBorderColor = Color.DimGray;
		Color m_CheckGlassEffectColor = Color.AliceBlue;

		// ctor
		/// <summary>
		/// Initliazes a new LightGridFilterStyle
		/// </summary>
		public LightGridFilterStyle()
		{

		}

		/// <summary>
		/// Invokes the Dispose method
		/// </summary>
		~LightGridFilterStyle()
		{
			Dispose();
			GC.SuppressFinalize(this);
		}
	

		/// <summary>
		/// Returns an empty string
		/// </summary>
		public override string ToString()
		{
			// Any display that calls ToString, such as a property grid row for this object, shows
			// blank text.
			return string.Empty;
		}

		// Invalidate
		void Invalidate()
		{
			// OnInvalidate starts as null and stays null until a handler is attached, so raising
			// it without this check would throw NullReferenceException.
			if(OnInvalidate != null)
				OnInvalidate(this, EventArgs.Empty);
		}


		#region Check Painter
		/// <summary>
		/// Properties in this region have no Category attribute, so a property grid lists them
		/// under its default category rather than Appearance.
		/// </summary>
		[Description("Gets or sets the checkbox glass effect color.")]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color CheckGlassEffectColor
		{
			get
			{
				return m_CheckGlassEffectColor;
			}
			set
			{
				// The event is raised even when the new value equals the old one, so every
				// assignment triggers a repaint.
				m_CheckGlassEffectColor = value;
				Invalidate();
			}
		}
		/// <summary>
		/// The designer finds this private method by name through reflection. When it returns
		/// false, the value is not written to generated code and the grid shows it as not modified.
		/// </summary>
		bool ShouldSerializeCheckGlassEffectColor()
		{
			return m_CheckGlassEffectColor != Color.AliceBlue;
		}
		void ResetCheckGlassEffectColor()
		{
			m_CheckGlassEffectColor = Color.AliceBlue;
			Invalidate();
		}

		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the checkbox border color.")]
		public Color CheckBorderColor
		{
			get
			{
				return m_CheckBorderColor;
			}
			set
			{
				m_CheckBorderColor = value;
				Invalidate();
			}
		}
		bool ShouldSerializeCheckBorderColor()
		{
			return m_CheckBorderColor != Color.DimGray;
		}
		void ResetCheckBorderColor()
		{
			m_CheckBorderColor = Color.DimGray;
			Invalidate();
		}

		[Description("Gets or sets the checkbox fore color.")]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color CheckForeColor
		{
			get
			{
				return m_CheckForeColor;
			}
			set
			{
				m_CheckForeColor = value;
				Invalidate();
			}
		}
		bool ShouldSerializeCheckForeColor()
		{
			// Color equality also compares known-color identity. For example, Color.FromArgb(0, 0,
			// 0) is not equal to Color.Black, so it would still be serialized.
			return m_CheckForeColor != Color.Black;
		}
		void ResetCheckForeColor()
		{
			m_CheckForeColor = Color.Black;
			Invalidate();
		}

		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the checkbox fade color.")]
		public Color CheckFadeColor
		{
			get
			{
				return m_CheckFadeColor;
			}
			set
			{
				m_CheckFadeColor = value;
				Invalidate();
			}
		}
		bool ShouldSerializeCheckFadeColor()
		{
			return m_CheckFadeColor != Color.White;
		}
		void ResetCheckFadeColor()
		{
			m_CheckFadeColor = Color.White;
			Invalidate();
		}

		[Description("Gets or sets the checkbox background color.")]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color CheckBackColor
		{
			get
			{
				return m_CheckBackColor;
			}
			set
			{
				m_CheckBackColor = value;
				Invalidate();
			}
		}
		bool ShouldSerializeCheckBackColor()
		{
			return m_CheckBackColor != Color.FromArgb(115, 184, 237);
		}
		void ResetCheckBackColor()
		{
			m_CheckBackColor = Color.FromArgb(115, 184, 237);
			Invalidate();
		}
		#endregion
		#region Filter Painter
		/// <summary>
		/// Unlike the checkbox properties, these carry the Appearance category and
		/// RefreshProperties.Repaint, so the grid redraws its property list after an edit.
		/// </summary>
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the fore color of the filter row.")]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color ForeColor
		{
			get
			{
				return m_ForeColor;
			}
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

		[Description("Gets or sets the back color of the filter row.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Category("Appearance")]
		public Color BackColor
		{
			get
			{
				return m_BackColor;
			}
			set
			{
				m_BackColor = value;
				Invalidate();
			}
		}
		bool ShouldSerializeBackColor()
		{
			return m_BackColor != Color.LightGray;
		}
		void ResetBackColor()
		{
			m_BackColor = Color.LightGray;
			Invalidate();
		}

		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Gets or sets the fade color of the filter row.")]
		[Category("Appearance")]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color FadeColor
		{
			get
			{
				return m_FadeColor;
			}
			set
			{
				m_FadeColor = value;
				Invalidate();
			}
		}
		bool ShouldSerializeFadeColor()
		{
			return m_FadeColor != Color.White;
		}
		void ResetFadeColor()
		{
			m_FadeColor = Color.White;
			Invalidate();
		}

		[Category("Appearance")]
		[Description("Gets or sets the border color of the filter row.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color LineColor
		{
			get
			{
				return m_LineColor;
			}
			set
			{
				m_LineColor = value;
				Invalidate();
			}
		}
		bool ShouldSerializeLineColor()
		{
			return m_LineColor != Color.LightSteelBlue;
		}
		void ResetLineColor()
		{
			m_LineColor = Color.LightSteelBlue;
			Invalidate();
		}

		/// <summary>
		/// There is no ShouldSerializeFillStyle. The designer compares the value against the
		/// DefaultValue attribute, which must match the field initializer and ResetFillStyle.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the fill style of the filter row.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue(FillStyle.VerticalFading2)]
		public FillStyle FillStyle
		{
			get
			{
				return m_FillStyle;
			}
			set
			{
				m_FillStyle = value;
				Invalidate();
			}
		}
		/// <summary>
		/// The grid's Reset command calls this method. It also raises the event so the reset value
		/// gets repainted.
		/// </summary>
		void ResetFillStyle()
		{
			m_FillStyle = FillStyle.VerticalFading2;
			Invalidate();
		}
		#endregion
		// IDisposable Members

		/// <summary>
		/// Clean up method apply any cleanup on the attributes in this method
		/// </summary>
		public void Dispose()
		{
		}
	}
}
