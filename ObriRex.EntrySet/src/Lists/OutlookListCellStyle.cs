/*
 * Holds the local display settings of a list cell: fore, back and fade colours, a fill style and a
 * background transparency. Every setter and every Reset method stores the value and then raises
 * the internal OnInvalidate event, so a subscriber can redraw the cell. The Windows Forms designer
 * finds the ShouldSerialize and Reset pairs by name. They make it persist a colour only when it
 * differs from its initial value. FillStyle and Transparency use DefaultValue attributes instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Defines the display settings of an <see cref="OutlookListCell"/> drawn with its local style.
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(OutlookListCellStyleConverter))]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	public class OutlookListCellStyle
	{
		#region members
		/// <summary>
		/// These initial values must stay in step with the matching ShouldSerialize and Reset
		/// methods.
		/// </summary>
		private Color m_ForeColor = Color.Black;
		private Color m_BackColor = Color.Transparent;
		private Color m_FadeColor = Color.Transparent;
		private FillStyle m_FillStyle;
		/// <summary>
		/// 50 must match the DefaultValue attribute on Transparency, or the designer would write or
		/// skip the wrong value.
		/// </summary>
		private int m_Transparency = 50;
		#endregion

		public OutlookListCellStyle()
		{
		}

		public override string ToString()
		{
			// The text is empty whatever the settings hold.
			return string.Empty;
		}

		/// <summary>
		/// Raised after every change, resets included; a style with no subscriber just keeps its
		/// new values.
		/// </summary>
		internal event EventHandler OnInvalidate;

		private void Invalidate()
		{
			if (OnInvalidate != null)
				OnInvalidate(this, EventArgs.Empty);
		}

		#region Properties

		[Description("Gets or sets the fore color of the cell.")]
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color ForeColor
		{
			get { return m_ForeColor; }
			set { m_ForeColor = value; Invalidate(); }
		}
		/// <summary>
		/// Black is the initial value, so the designer writes ForeColor only once it has been
		/// changed.
		/// </summary>
		private bool ShouldSerializeForeColor()
		{
			return m_ForeColor != Color.Black;
		}
		private void ResetForeColor()
		{
			m_ForeColor = Color.Black;
			Invalidate();
		}

		[Description("Gets or sets the back color of the cell.")]
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color BackColor
		{
			get { return m_BackColor; }
			set { m_BackColor = value; Invalidate(); }
		}
		private bool ShouldSerializeBackColor()
		{
			return m_BackColor != Color.Transparent;
		}
		private void ResetBackColor()
		{
			m_BackColor = Color.Transparent;
			Invalidate();
		}

		[Description("Gets or sets the fade color of the cell.")]
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color FadeColor
		{
			get { return m_FadeColor; }
			set { m_FadeColor = value; Invalidate(); }
		}
		/// <summary>
		/// Transparent is the initial value, so an unchanged fade colour is not written by the
		/// designer.
		/// </summary>
		private bool ShouldSerializeFadeColor()
		{
			return m_FadeColor != Color.Transparent;
		}
		private void ResetFadeColor()
		{
			m_FadeColor = Color.Transparent;
			Invalidate();
		}

		[Description("Gets or sets the fill style of the cell.")]
		[DefaultValue(FillStyle.Flat)]
		[Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]
		public FillStyle FillStyle
		{
			get { return m_FillStyle; }
			set { m_FillStyle = value; Invalidate(); }
		}

		/// <summary>
		/// Gets or sets how transparent the cell background is, in percent.
		/// </summary>
		[Description("Gets or sets the transparency of the cell background.")]
		[DefaultValue(50)]
		public int Transparency
		{
			get { return m_Transparency; }
			set { m_Transparency = value; Invalidate(); }
		}

		#endregion
	}
}
