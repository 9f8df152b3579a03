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
	/// Represents the style of the caption headerbar
	/// </summary>
	[DesignTimeVisible(false), TypeConverter(typeof (TaskPanelHeaderStyleConverter)), ToolboxItem(false), Serializable()]
	public class TaskPanelHeaderStyle
	{
		#region Private members

		/// <summary>
		/// Back-reference used only by TextIndent to read the header image width; while it is null,
		/// no indent correction happens.
		/// </summary>
		internal TaskPanel TaskPanel = null;
		/// <summary>
		/// Raised after every property change so the owning style can forward a redraw; nobody is
		/// notified when no handler is attached.
		/// </summary>
		internal event EventHandler OnInvalidate;
		private FillStyle m_FillStyle = FillStyle.GlassGradient;
		private Font m_Font = new Font("Verdana", 8.25f, FontStyle.Bold);
		private Color m_HighlightColor = Color.White;
		private Color m_BackColor = Color.RoyalBlue;
		private Color m_ForeColor = Color.White;
		private Color m_FadeColor = Color.MidnightBlue;
		private int m_TextIndent = 16;

		#endregion


		#region Construtor

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		public TaskPanelHeaderStyle()
		{
		}

		#endregion


		#region Public overridden methods

		/// <summary>
		/// Gets a string that represent this TaskPanelHeaderStyle instance.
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
		/// Invalidates the control
		/// </summary>
		private void Invalidate()
		{
			if (OnInvalidate != null)
			{
				OnInvalidate(this, EventArgs.Empty);
			}
		}

		#endregion


		#region Properties


		/// <summary>
		/// The ShouldSerialize methods keep each colour out of designer code while it still equals
		/// its field initializer; change both together or defaults will be written or lost.
		/// </summary>
		private bool ShouldSerializeForeColor()
		{
			return (m_ForeColor != Color.White);
		}

		private bool ShouldSerializeHighlightColor()
		{
			return (m_HighlightColor != Color.White);
		}
		private bool ShouldSerializeFadeColor()
		{
			return (m_FadeColor != Color.MidnightBlue);
		}
		private bool ShouldSerializeBackColor()
		{
			return (m_BackColor != Color.RoyalBlue);
		}

		/// <summary>
		/// Gets or sets the start color of the caption headerbar gradient
		/// </summary>
		[DescriptionAttribute("Determines the starting (light) color of the caption gradient fill."), CategoryAttribute("Appearance"), EditorAttribute(typeof(ColorUIEditor), typeof (UITypeEditor))]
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
		/// Gets or sets the caption foreground color
		/// </summary>
		[DescriptionAttribute("Determines the color of the caption font."), CategoryAttribute("Appearance"), EditorAttribute(typeof(ColorUIEditor), typeof (UITypeEditor))]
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
		/// Gets or sets the caption end gradient color
		/// </summary>
		[DescriptionAttribute("Determines the ending (dark) color of the caption gradient fill."), CategoryAttribute("Appearance"), EditorAttribute(typeof(ColorUIEditor), typeof (UITypeEditor))]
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
        /// Gets or sets the FillStyle of the header style Please note that FillStyle.Vista and FillStyle.VerticalFading2 are not supported for this style part.
        /// </summary>
		[DefaultValue(FillStyle.GlassGradient), DescriptionAttribute("Gets or sets the FillStyle of the header style. Please note that FillStyle.Vista and FillStyle.VerticalFading2 are not supported for this style part."), EditorAttribute(typeof(FillStyleEditor), typeof(UITypeEditor))]
		public FillStyle FillStyle
		{
			get
			{
				return m_FillStyle;
			}
			set
			{
                // Vista and VerticalFading2 are not drawn for the header, so they are silently
                // replaced by VerticalFading; reading back FillStyle may therefore differ from
                // what was set.
                if (value == FillStyle.Vista || value == FillStyle.VerticalFading2)
                    value = FillStyle.VerticalFading;
				m_FillStyle = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the font to use for the TaskPanelPanelHeader caption
		/// </summary>
		[DescriptionAttribute("Determines the font and style of the caption text."), CategoryAttribute("Appearance")]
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
		/// Gets or sets the caption mouseover highlight color
		/// </summary>
		[DescriptionAttribute("Determines the highlight color of the caption font."), CategoryAttribute("Appearance"), EditorAttribute(typeof(ColorUIEditor), typeof (UITypeEditor))]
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
		[DefaultValue(16), DescriptionAttribute("Gets or sets the indent of the Text.")]
		public int TextIndent
		{
			get
			{
				return m_TextIndent;
			}
			set
			{
				m_TextIndent = value;

				// Correct header text indent for header image size.
				if (TaskPanel != null && TaskPanel.HeaderImage != null)
				{
					// The image width is capped at 32 so that a large image never pushes the text
					// further than 36 pixels.
					int HeaderImageSize = TaskPanel.HeaderImage.Width;
                    
					if(HeaderImageSize > 32)
						HeaderImageSize = 32;

					// The text must clear the image plus a 4 pixel gap, so a 24 pixel image lifts
					// an indent of 16 to 28, while a 64 pixel image caps at 32 and gives at least
					// 36.
					if (m_TextIndent < HeaderImageSize + 4)
						m_TextIndent = HeaderImageSize + 4;
				}

				// Invalidate runs even when the clamp changed the value, so the redraw uses the
				// corrected indent.
				this.Invalidate();
			}
		}
		#endregion
	}


	/// <summary>
	/// Summary description for TaskPanelHeaderStyleConverter.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]
	internal sealed class TaskPanelHeaderStyleConverter : ExpandableObjectConverter
	{

		/// <summary>
		/// Claiming InstanceDescriptor support lets the designer serialize the style as a
		/// parameterless constructor call followed by property assignments.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, System.Type destinationType)
		{
			if (destinationType == typeof (InstanceDescriptor))
			{
				return true;
			}
			return base.CanConvertTo (context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, System.Type destinationType)
		{
			if (destinationType == null)
			{
				throw new ArgumentNullException ("null argument");
			}
			if (destinationType == typeof (InstanceDescriptor))
			{
				// Only the default constructor is described, so all non-default state must come
				// from the property setters that the ShouldSerialize methods and DefaultValue
				// attributes allow.
				ConstructorInfo Constructor = (typeof (TaskPanelHeaderStyle)).GetConstructor (Type.EmptyTypes);
				if (Constructor != null)
				{
					return new InstanceDescriptor (Constructor, null, false);
				}
			}
			return base.ConvertTo (context, culture, value, destinationType);
		}
	}
}
