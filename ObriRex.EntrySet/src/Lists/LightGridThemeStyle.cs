using System;
using System.ComponentModel;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Specifies the scroll bars a <see cref="LightGrid"/> shows: the system ones or the Office
	/// ones.
	/// </summary>
	public enum LightGridScrollBarTheme
	{
		System,
		Office
	}

	/// <summary>
	/// The scroll bar themes as the grid designer compares them with the grid's
	/// <see cref="LightGridScrollBarTheme"/> by number: the white Office scroll bar is the Office
	/// theme.
	/// </summary>
	internal enum Office2k7ScrollbarTheme
	{
		Office2k7SystemScrollbar = LightGridScrollBarTheme.System,
		Office2k7WhiteScrollbar = LightGridScrollBarTheme.Office
	}

	/// <summary>
	/// Represents the theme of a <see cref="LightGrid"/>: its overall look and its scroll bars.
	/// </summary>
	[TypeConverter(typeof(LightGridThemeStyleConverter))]
	[ToolboxItem(false)]
	[Serializable]
	[DesignTimeVisible(false)]
	public class LightGridThemeStyle
	{
		private LightGridTheme m_Theme = LightGridTheme.Flat;
		private LightGridScrollBarTheme m_ScrollbarTheme = LightGridScrollBarTheme.System;

		public LightGridThemeStyle()
		{
		}

		/// <summary>
		/// An empty string keeps the property grid from showing a type name beside the node.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		internal event EventHandler OnInvalidate;
		private void Invalidate()
		{
			if (null != OnInvalidate)
				OnInvalidate(this, EventArgs.Empty);
		}

		/// <summary>
		/// Gets or sets the overall look of the grid.
		/// </summary>
		[Browsable(true)]
		[Category("Appearance")]
		[DefaultValue(LightGridTheme.Flat)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Overall look of control")]
		public LightGridTheme Theme
		{
			get { return m_Theme; }
			set
			{
				m_Theme = value;
				Invalidate();
			}
		}
		private void ResetTheme()
		{
			m_Theme = LightGridTheme.Flat;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the theme of the scroll bars. The grid replaces its scroll bars when this
		/// changes.
		/// </summary>
		[Description("Gets or sets the theme of the scroll bars.")]
		[DefaultValue(LightGridScrollBarTheme.System)]
		[Category("Appearance")]
		public LightGridScrollBarTheme ScrollbarTheme
		{
			get { return m_ScrollbarTheme; }
			set
			{
				if (m_ScrollbarTheme == value)
					return;

				m_ScrollbarTheme = value;
				Invalidate();
			}
		}
		private void ResetScrollbarTheme()
		{
			m_ScrollbarTheme = LightGridScrollBarTheme.System;
			Invalidate();
		}
	}
}
