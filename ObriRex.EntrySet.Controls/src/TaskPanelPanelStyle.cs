using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Reflection;

using ObriRex.EntrySet.Design;


namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Represents the Panel part of the TaskPanel.
	/// </summary>
	[DesignTimeVisible(false), TypeConverter(typeof (TaskPanelPanelStyleConverter)), ToolboxItem(false), Serializable()]
	public class TaskPanelPanelStyle 
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		public TaskPanelPanelStyle()
		{
		}

		#endregion


		#region Public overridden methods

		/// <summary>
		/// Gets a string that represents this TaskPanelPanelStyle.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Empty so the property grid shows no summary text next to the expandable style node.
			return string.Empty;
		}

		#endregion


		#region Public Events

		/// <summary>
		/// Raised after every property change; TaskPanelStyle subscribes and forwards it to the
		/// control.
		/// </summary>
		internal event EventHandler OnInvalidate;

		/// <summary>
		/// Calls the OnInvalidate event
		/// </summary>
		private void Invalidate()
		{
			if (OnInvalidate != null)
			{
				OnInvalidate(this, EventArgs.Empty);
			}
		}

		#endregion

		#region Private members

		/// <summary>
		/// Each initial value here must match the DefaultValue attribute or ShouldSerialize
		/// comparison below, or designer serialization will drift.
		/// </summary>
		private FillStyle m_FillStyle = FillStyle.Style1;
		private BorderStyle m_BorderStyle = BorderStyle.FixedSingle;
		private Color m_BackColor = Color.White;
		private Color m_FadeColor = Color.Gainsboro;
		private Color m_BorderColor = Color.RoyalBlue;
		/// <summary>
		/// Uses the generic sans-serif family name so the font resolves on any installed system.
		/// </summary>
		private Font m_Font = new Font(FontFamily.GenericSansSerif.Name, 8.25f, FontStyle.Bold);
		private Font m_DescriptionFont = new Font(FontFamily.GenericSansSerif.Name, 8.25f);
		private Color m_ForeColor = Color.Black;
		/// <summary>
		/// Compared by value in ShouldSerializeDescriptionColor, so the same ARGB values must be
		/// kept in both places.
		/// </summary>
		private Color m_DescriptonColor = Color.FromArgb(89, 89, 89);
		private Color m_HighlightColor = Color.RoyalBlue;
		private int m_TextIndent = 0;
		#endregion


		#region Private methods

		private bool ShouldSerializeForeColor()
		{
			return (m_ForeColor != Color.Black);
		}

		/// <summary>
		/// The name matches no property (the property is DescriptonColor), so the designer does not
		/// pick this method up as its serialization hook.
		/// </summary>
		private bool ShouldSerializeDescriptionColor()
		{
			return (m_DescriptonColor != Color.FromArgb(89, 89, 89));
		}

		private bool ShouldSerializeHighlightColor()
		{
			return (m_HighlightColor != Color.RoyalBlue);
		}
		/// <summary>
		/// Colours are only written to designer code when they differ from the defaults; fonts and
		/// BorderStyle fall back to their own attributes or are always written.
		/// </summary>
		private bool ShouldSerializeBackColor()
		{
			return (m_BackColor != Color.White);
		}
		private bool ShouldSerializeFadeColor()
		{
			return (m_FadeColor != Color.Gainsboro);
		}
		private bool ShouldSerializeBorderColor()
		{
			return (m_BorderColor != Color.RoyalBlue);
		}

		#endregion


		#region Properties


		/// <summary>
		/// Gets or sets the FillStyle of the panel part of the control.
		/// </summary>
		[DefaultValue(FillStyle.Style1), DescriptionAttribute("Gets or sets the FillStyle of the panel part of the control."), EditorAttribute(typeof(FillStyleEditor), typeof(UITypeEditor))]
		public FillStyle FillStyle
		{
			get
			{
				return m_FillStyle;
			}
			set
			{
				m_FillStyle = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the border style.
		/// </summary>
		/// <value></value>
		[DescriptionAttribute("Gets or sets the border style."), DefaultValue(BorderStyle.FixedSingle)]
		public BorderStyle BorderStyle
		{
			get
			{
				return m_BorderStyle;
			}
			set
			{
				m_BorderStyle = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the start color of the pane gradient
		/// </summary>
		[DescriptionAttribute("Determines the starting (light) color of the pane gradient fill."), CategoryAttribute("Appearance"), EditorAttribute(typeof(ColorUIEditor), typeof (UITypeEditor))]
		public Color BackColor
		{
			get
			{
				return m_BackColor;
			}
			set
			{
				m_BackColor = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the end color of the pane gradient
		/// </summary>
		[DescriptionAttribute("Determines the ending (dark) color of the pane gradient fill."), CategoryAttribute("Appearance"), EditorAttribute(typeof(ColorUIEditor), typeof (UITypeEditor))]
		public Color FadeColor
		{
			get
			{
				return m_FadeColor;
			}
			set
			{
				m_FadeColor = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the pane border color
		/// </summary>
		[DescriptionAttribute("Determines the border color arround the item panel."), CategoryAttribute("Appearance"), EditorAttribute(typeof(ColorUIEditor), typeof (UITypeEditor))]
		public Color BorderColor
		{
			get
			{
				return m_BorderColor;
			}
			set
			{
				m_BorderColor = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the font to use for the TaskPanelPanelHeader caption
		/// </summary>
		[DescriptionAttribute("Determines the font and style of the item text."), CategoryAttribute("Appearance")]
		public Font Font
		{
			get
			{
				return m_Font;
			}
			set
			{
				m_Font = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// Gets or sets the font to use for item descriptions inside the task panel group
		/// </summary>
		[DescriptionAttribute("Determines the font and style of the item description text."), CategoryAttribute("Appearance")]
		public Font DescriptionFont
		{
			get
			{
				return m_DescriptionFont;
			}
			set
			{
				m_DescriptionFont = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the item foreground color
		/// </summary>
		[DescriptionAttribute("Determines the color of the item text."), CategoryAttribute("Appearance"), EditorAttribute(typeof(ColorUIEditor), typeof (UITypeEditor))]
		public Color ForeColor
		{
			get
			{
				return m_ForeColor;
			}
			set
			{
				m_ForeColor = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the item foreground color used for the item description
		/// </summary>
		[DescriptionAttribute("Determines the color of the item description text."), CategoryAttribute("Appearance"), EditorAttribute(typeof(ColorUIEditor), typeof (UITypeEditor))]
		public Color DescriptonColor
		{
			get
			{
				return m_DescriptonColor;
			}
			set
			{
				m_DescriptonColor = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the color used to highlight the item when the mouse is over it.
		/// </summary>
		[DescriptionAttribute("Determines the highlight color of the item and description text."), CategoryAttribute("Appearance"), EditorAttribute(typeof(ColorUIEditor), typeof (UITypeEditor))]
		public Color HighlightColor
		{
			get
			{
				return m_HighlightColor;
			}
			set
			{
				m_HighlightColor = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the indent of the Text
		/// </summary>
		/// <value></value>
		[DefaultValue(0), DescriptionAttribute("Gets or sets the indent of the Text.")]
		public int TextIndent
		{
			get
			{
				return m_TextIndent;
			}
			set
			{
				// Unlike the header indent, this value is not clamped; negative values are stored
				// as given.
				m_TextIndent = value;
				this.Invalidate();
			}
		}
		#endregion
	}
}
