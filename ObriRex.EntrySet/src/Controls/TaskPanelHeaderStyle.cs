/*
 * Holds the appearance settings for a TaskPanel header: fill style, font, colors, text indent and
 * shape. Every setter stores the value and then raises the internal OnInvalidate event, so a
 * subscriber can repaint; nothing is drawn here. Defaults come from the field initializers and are
 * mirrored by DefaultValue attributes or ShouldSerialize methods, so the designer persists only
 * values that differ from them. When the TaskPanel field is set, TextIndent uses it to keep the
 * text clear of the panel's header image.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls
{
	[
Serializable, 
	ToolboxItem(false) , 
	DesignTimeVisible(false), 
	TypeConverter(typeof(ObriRex.EntrySet.Controls.TaskPanelHeaderStyleConverter))
	]
	public class TaskPanelHeaderStyle 
	{
		/// <summary>
		/// Back-reference to the owning panel, assigned from outside this class; while it is null,
		/// TextIndent skips the image check.
		/// </summary>
		internal TaskPanel TaskPanel;

		private FillStyle m_FillStyle = FillStyle.HorizontalFading;

		/// <summary>
		/// Each instance creates its own Font object here.
		/// </summary>
		private Font m_Font = new Font("Verdana", 8.25f, FontStyle.Bold);

		private Color m_HighlightColor = Color.White;

		private Color m_BackColor = Color.RoyalBlue;

		private Color m_ForeColor = Color.White;

		private Color m_FadeColor = Color.MidnightBlue;

		private int m_TextIndent = 16;

		private bool m_Shaped = true;

		public TaskPanelHeaderStyle()
		{
		}

		/// <summary>
		/// Returns an empty string, so any text shown for this object is blank.
		/// </summary>
		public override String ToString() 
		{
			return string.Empty;
		}

		internal event EventHandler OnInvalidate;

		/// <summary>
		/// With no subscriber attached, a property change only updates the field.
		/// </summary>
		private void Invalidate() 
		{
			if (OnInvalidate != null) 
			{
				OnInvalidate(this, EventArgs.Empty);
			}
		}

		[DefaultValue(true), Description("Gets or sets a value indicating whether this TaskPanelHeaderStyle is shaped")]
		public bool Shaped
		{
			get
			{
				return m_Shaped;
			}
			set
			{
				this.m_Shaped = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// The designer serializer calls these ShouldSerialize methods by naming convention. Each
		/// returns true only when the color differs from its field initializer, which takes the
		/// place of a DefaultValue attribute on the color properties.
		/// </summary>
		private bool ShouldSerializeForeColor() 
		{
			return this.m_ForeColor != Color.White;
		}

		private bool ShouldSerializeHighlightColor() 
		{
			return this.m_HighlightColor != Color.White;
		}

		private bool ShouldSerializeFadeColor() 
		{
			return this.m_FadeColor != Color.MidnightBlue;
		}
	
		private bool ShouldSerializeBackColor() 
		{
			return this.m_BackColor != Color.RoyalBlue;
		}

		[
			Category("Appearance"),
		Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor)),
		Description("Determines the starting (light) color of the caption gradient fill.")
		]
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
		[
			Description("Determines the color of the caption font."),
		Category("Appearance"),
		Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))
		]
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
	
		[
			Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor)),
		Description("Determines the ending (dark) color of the caption gradient fill."),
		Category("Appearance")
		]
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

		[
			Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(UITypeEditor)),
		DefaultValue(FillStyle.HorizontalFading), 
		Description("Gets or sets the FillStyle of the header style. Please note that FillStyle.Vista and FillStyle.VerticalFading2 are not supported for this style part.")
		]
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

		[Description("Determines the font and style of the caption text."),
		Category("Appearance")]
		public Font Font 
		{
			get 
			{
				return m_Font;
			}
			set 
			{
				m_Font = value;
				Invalidate();
			}
		}

		[Description("Determines the highlight color of the caption font."),
		Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor)),
		Category("Appearance")
		]
		public Color HighlightColor 
		{
			get 
			{
				return m_HighlightColor;
			}
			set 
			{
				m_HighlightColor = value;
				Invalidate();
			}
		}

		[
		Description("Gets or sets the indent of the Text."),
		DefaultValue(16)
		]
		public int TextIndent 
		{
			get 
			{
				return m_TextIndent;
			}
			// After storing the value, the setter raises it when needed so the text clears the
			// header image. The image width is capped at 32, and the indent must be at least that
			// width plus 4. For example, a 48-pixel image gives a minimum of 36, so 20 becomes 36
			// and 50 stays 50; a 16-pixel image gives a minimum of 20.
			set 
			{
				m_TextIndent = value;
				if ((TaskPanel != null) && (TaskPanel.HeaderImage != null))
				{
					int w = this.TaskPanel.HeaderImage.Width;
					if (w > 32)
					{
						w = 32;
					}
					if (m_TextIndent < w + 4)
					{
						m_TextIndent = w + 4;
					}
				}
				// Raised whether or not the value was raised to the minimum.
				Invalidate();
			}
		}
	}
}
