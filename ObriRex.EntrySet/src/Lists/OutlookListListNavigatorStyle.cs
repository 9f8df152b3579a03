/*
 * Bundles the look of a list navigator strip (height, fore, back, fade and line colors, and fill
 * style) as one designer-editable object. Every property setter and every Reset method raises the
 * internal OnInvalidate event, so any subscriber can repaint after each change. ShouldSerialize
 * and Reset methods, found by the component model through their names, decide which values the
 * designer writes to code and what a reset restores.
 */
#region Using
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel; 
using System.Windows.Forms.Design;
using System.Design;
using System.Drawing.Design;
#endregion

namespace ObriRex.EntrySet.Lists
{
	[Serializable()]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	[TypeConverter(typeof(OutlookListListNavigatorStyleConverter))]
	public class OutlookListListNavigatorStyle
	{

		#region Events
		/// <summary>
		/// Raised after each property change or reset; internal, so only code in this assembly can
		/// subscribe.
		/// </summary>
		internal event EventHandler OnInvalidate;
		/// <summary>
		/// Raises OnInvalidate with this object as sender and EventArgs.Empty; with no subscriber
		/// it does nothing, so the style can be edited before anything listens to it.
		/// </summary>
		void Invalidate()
		{
			if (OnInvalidate != null)
				OnInvalidate(this, EventArgs.Empty);
		}
		#endregion

		#region Properties
		[Category("Appearance")]
		[Browsable(true)]
		[Description("")]
		[DefaultValue(21)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int Height
		{
			get
			{
				return m_Height;
			}
			// No range check: zero or negative heights are stored as given, and OnInvalidate fires
			// even when the value is unchanged.
			set
			{
				m_Height = value;
				Invalidate();
			}
		}
		void ResetHeight()
		{
			m_Height = 21;
			Invalidate();
		}
		[Category("Appearance")]
		[Description("Gets or sets the fore color of the list navigator.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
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
		/// <summary>
		/// Black is the default, so ForeColor is written to code only when it is set to another
		/// color.
		/// </summary>
		bool ShouldSerializeForeColor()
		{
			return (m_ForeColor != Color.Black);
		}
		void ResetForeColor()
		{
			m_ForeColor = Color.Black;
			Invalidate();
		}
		[Category("Appearance")]
		[Description("Gets or sets the back color of the list navigator.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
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
		/// <summary>
		/// AliceBlue matches the field initializer and ResetBackColor, so a new style writes no
		/// BackColor.
		/// </summary>
		bool ShouldSerializeBackColor()
		{
			return m_BackColor != Color.AliceBlue;
		}
		void ResetBackColor()
		{
			m_BackColor = Color.AliceBlue;
			Invalidate();
		}

		[Category("Appearance")]
		[Description("Gets or sets the fade color of the list navigator.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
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
		[Description("Gets or sets the border color of the list navigator.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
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
		bool ShouldSerializeBorderColor()
		{
			return m_LineColor != Color.SteelBlue;
		}
		void ResetBorderColor()
		{
			m_LineColor = Color.SteelBlue;
			Invalidate();
		}
		[Category("Appearance")]
		[Description("Gets or sets the fill style of the list navigator.")]
		[Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor),
		typeof(UITypeEditor))]
		[DefaultValue(ObriRex.EntrySet.FillStyle.VerticalFading)]
		[RefreshProperties(RefreshProperties.Repaint)]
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
		void ResetFillStyle()
		{
			m_FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
			Invalidate();
		}		
		#endregion

		#region Private Variables

		private Color m_BackColor = Color.AliceBlue;
		private Color m_FadeColor = Color.LightSteelBlue;
		private FillStyle m_FillStyle = FillStyle.VerticalFading;
		private Color m_ForeColor = Color.Black;
		private Color m_LineColor = Color.SteelBlue;
		private int m_Height = 21;

		#endregion

		#region Constructor
		public OutlookListListNavigatorStyle()
		{
			
		}
		#endregion
		#region Public Overridden Functions
		/// <summary>
		/// Returns an empty string so the property grid shows no summary text beside the collapsed
		/// style.
		/// </summary>
		public override string ToString()
		{
			return String.Empty;
		}
		#endregion

	}
}
