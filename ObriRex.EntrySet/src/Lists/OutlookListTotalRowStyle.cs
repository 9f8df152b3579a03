/*
 * Holds the appearance settings of a list's total row: colors, fill style, font, width and height.
 * Every public setter and every Reset method stores the new value and then raises OnInvalidate, so
 * an owner that subscribed inside the assembly can redraw with the value already in place. The
 * private ResetX and ShouldSerializeX methods follow the naming pattern that the designer finds by
 * reflection, to restore defaults and to decide which values to write out. SetHeight is the one
 * path that changes a value without notifying subscribers.
 */
#region Imports
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
#endregion

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	///    Specifies the appareance of list total row.
	/// </summary>
	[ToolboxItem(false)]
	[Serializable()]
	[DesignTimeVisible(false)]
	[TypeConverter(typeof(OutlookListTotalRowStyleConverter))]
	internal class OutlookListTotalRowStyle
	{
		#region Ctor
		public OutlookListTotalRowStyle()
		{

		}
		#endregion

		#region Override
		/// <summary>
		/// Returns empty text, so wherever this object is shown as a string, no summary appears
		/// beside it.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}
		#endregion

		#region OnInvalidate Event
		/// <summary>
		/// Internal, so only code in this assembly can subscribe to change notifications.
		/// </summary>
		internal event EventHandler OnInvalidate;

		/// <summary>
		/// The null check covers an event with no subscribers; in that case changes are stored
		/// without any notification.
		/// </summary>
		private void Invalidate()
		{
			if(OnInvalidate != null)
				OnInvalidate(this,EventArgs.Empty);
		}

		#endregion

		#region Internals
		/// <summary>
		/// Unlike the Height setter, this does not raise OnInvalidate, so internal code can adjust
		/// the height without notifying subscribers.
		/// </summary>
		internal void SetHeight(int height)
		{
			m_Height = height;
		}
		#endregion

		#region Members
		/// <summary>
		/// These initial values must stay equal to the DefaultValue attributes, the Reset methods
		/// and the ShouldSerialize comparisons; for example, Height starts at 21, ResetHeight
		/// restores 21 and [DefaultValue(21)] omits 21 from serialization.
		/// </summary>
		Color m_BackColor = Color.LightSkyBlue;
		Color m_FadeColor = Color.SteelBlue;
		FillStyle m_FillStyle = FillStyle.VerticalFading;
		Color m_ForeColor = Color.White;
		/// <summary>
		/// Each instance creates its own Font object rather than sharing one across instances.
		/// </summary>
		Font m_Font = new System.Drawing.Font(FontFamily.GenericSansSerif,8.25F);
		Color m_LineColor = Color.SteelBlue;
		int m_Height = 21;
		int m_Width = 77;
		#endregion

		#region Properties
		/// <summary>
		///    Gets or sets the width of the total row.
		/// </summary>
		[Description("")]		
		[Category("Appearance")]
		[DefaultValue(77)]
		[Browsable(true)]		
		[RefreshProperties(RefreshProperties.Repaint)]
		public int Width
		{
			get { return m_Width; }
			// Any int is accepted, including zero or negative values, because no range check is
			// made.
			set { m_Width = value; Invalidate(); }
		}
		/// <summary>
		/// Found by the designer by name to restore the default width of 77, with a notification
		/// like the setter.
		/// </summary>
		private void ResetWidth()
		{
			m_Width = 77;
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the height of the total row.
		/// </summary>
		[Category("Appearance")]
		[Browsable(true)]
		[DefaultValue(21)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("")]
		public int Height
		{
			get { return m_Height; }
			set { m_Height = value; Invalidate(); }
		}
		private void ResetHeight()
		{
			m_Height = 21;
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the font.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the font.")]
		public Font Font
		{
			get { return m_Font; }
			set { m_Font = value; Invalidate(); }
		}
		/// <summary>
		///    Gets or sets the fore color.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the fore color of the total row.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color ForeColor
		{
			get { return m_ForeColor; }
			set { m_ForeColor = value; Invalidate(); }
		}
		private bool ShouldSerializeForeColor()
		{
			// The designer writes ForeColor out only when it differs from White; resetting to
			// White leaves it out.
			return m_ForeColor != Color.White;
		}
		private void ResetForeColor()
		{
			m_ForeColor = Color.White;
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the back color.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the back color of the total row.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color BackColor
		{
			get { return m_BackColor; }
			set { m_BackColor = value; Invalidate(); }
		}
		private bool ShouldSerializeBackColor()
		{
			return m_BackColor != Color.LightSkyBlue;
		}
		private void ResetBackColor()
		{
			m_BackColor = Color.LightSkyBlue;
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the fade color.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the fade color of the total row.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color FadeColor
		{
			get { return m_FadeColor; }
			set { m_FadeColor = value; Invalidate(); }
		}
		private bool ShouldSerializeFadeColor()
		{
			return m_FadeColor != Color.SteelBlue;
		}
		private void ResetFadeColor()
		{
			m_FadeColor = Color.SteelBlue;
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the border color.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the border color of the total row.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color LineColor
		{
			get { return m_LineColor; }
			set { m_LineColor = value; Invalidate(); }
		}
		private bool ShouldSerializeBorderColor()
		{
			return m_LineColor != Color.SteelBlue;
		}
		private void ResetLineColor()
		{
			m_LineColor = Color.SteelBlue;
			Invalidate();
		}
		/// <summary>
		///    Gets or sets the fill style.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the fill style of the total row.")]
		[Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor),typeof(UITypeEditor))]
		[DefaultValue(FillStyle.VerticalFading)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public FillStyle FillStyle
		{
			get { return m_FillStyle; }
			set { m_FillStyle = value; Invalidate(); }
		}
		private void ResetFillStyle()
		{
			m_FillStyle = FillStyle.VerticalFading;
			Invalidate();
		}
		#endregion
	}
}
