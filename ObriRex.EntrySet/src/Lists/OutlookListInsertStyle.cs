/*
 * Holds the colors and fill style used to draw a list's insert row, as a settings object with its
 * own type converter. Each setter and Reset method assigns the value and then raises the internal
 * OnInvalidate event through Invalidate, so a subscriber can redraw. Assigning an unchanged value
 * still raises the event. The color properties rely on private ShouldSerialize methods that
 * compare against a fixed color, while FillStyle relies on its DefaultValue attribute.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Summary description for OutlookListInsertStyle.
	/// </summary>
	[ToolboxItem(false),
	TypeConverter(typeof(OutlookListInsertStyleConverter)),
	Serializable, 
	DesignTimeVisible(false)]
	internal class OutlookListInsertStyle
	{
		#region fields
		/// <summary>
		/// These initializers equal the colors the foreground, background and fade ShouldSerialize
		/// methods compare against, so those methods return false on a new instance.
		/// </summary>
		Color m_BackColor			= Color.White;
		Color m_FadeColor			= Color.Wheat;
		FillStyle m_FillStyle		= FillStyle.VerticalFading;
		Color m_ForeColor			= Color.Black;
		Color m_LineColor			= Color.DarkGray;
		#endregion

		#region constructors
		public OutlookListInsertStyle()
		{

		}
		#endregion

		#region methods
		/// <summary>
		/// Returns an empty string rather than the type name object.ToString would give.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}
		#endregion

		#region events
		/// <summary>
		/// Raised with this instance as sender after every property change or reset; only code in
		/// this assembly can subscribe.
		/// </summary>
		internal event EventHandler OnInvalidate;
		#endregion

		#region event invokers
		/// <summary>
		/// With no subscribers the null check turns the call into a no-op.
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
		Description("Gets or sets the fore color of the insert row."),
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
			// Color.Equals also compares known-color identity, so Color.FromArgb(0, 0, 0) is not
			// equal to Black and would be persisted.
			return !m_ForeColor.Equals(Color.Black);
		}
		private void ResetForeColor()
		{
			m_ForeColor = Color.Black;
			Invalidate();
		}

		[Category("Appearance"),
		Editor(typeof(ColorUIEditor), typeof(UITypeEditor)),
		Description("Gets or sets the back color of the insert row."),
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
			// True once BackColor is anything but White, the value ResetBackColor restores.
			return !m_BackColor.Equals(Color.White);
		}
		private void ResetBackColor()
		{
			m_BackColor = Color.White;
			Invalidate();
		}

		[Category("Appearance"),
		Editor(typeof(ColorUIEditor), typeof(UITypeEditor)),
		Description("Gets or sets the fade color of the insert row."),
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
			// True once FadeColor is anything but Wheat, the value ResetFadeColor restores.
			return !m_FadeColor.Equals(Color.Wheat);
		}
		private void ResetFadeColor()
		{
			m_FadeColor = Color.Wheat;
			Invalidate();
		}

		[Category("Appearance"),
		Editor(typeof(ColorUIEditor), typeof(UITypeEditor)),
		Description("Gets or sets the border color of the insert row."),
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
		private bool ShouldSerializeBorderColor()
		{
			// Returns true when LineColor differs from DarkGray, the value ResetLineColor
			// restores.
			return !m_LineColor.Equals(Color.DarkGray);
		}
		private void ResetLineColor()
		{
			m_LineColor = Color.DarkGray;
			Invalidate();
		}

		/// <summary>
		/// DefaultValue(VerticalFading) matches both the field initializer and ResetFillStyle.
		/// </summary>
		[Category("Appearance"),
		DefaultValue(FillStyle.VerticalFading),
		Editor(typeof(FillStyleEditor), typeof(UITypeEditor)),
		Description("Gets or sets the fill style of the insert row."),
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
