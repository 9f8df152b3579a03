/*
 * Holds a slide panel header's back color, fore color and font, and raises the internal Invalidate
 * event each time one is set so an owner can repaint. The type converter makes it expandable in
 * the property grid. It also lets the designer write the style as a new instance followed by its
 * properties.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
	// Summary:
	//	define the SlidePanelHeaderStyle class

	[Serializable]
    [TypeConverter(typeof(SlidePanelHeaderStyleConverter))]
	[DesignTimeVisible(false),ToolboxItem(false)]
	public class SlidePanelHeaderStyle
	{
		#region members

		Color m_BackColor = Color.Gray;
		Color m_ForeColor = Color.White;
		Font m_Font = new Font(FontFamily.GenericSansSerif, 8.25f);

		#endregion

		#region Constructors

		public SlidePanelHeaderStyle()
		{
			
		}

		#endregion

		#region EventHandling
		// Summary:
		//	Raises the Invalidate event.

		internal event EventHandler Invalidate;

		#endregion

		#region Public methods

		/// <summary>
		/// An empty string keeps the collapsed entry in the property grid blank.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Colors are written to designer code only when they differ from the field initializers,
		/// so those defaults and these checks must stay in step.
		/// </summary>
		bool ShouldSerializeBackColor()
		{
			return (m_BackColor != Color.Gray);
		}

		bool ShouldSerializeForeColor()
		{
			return (m_ForeColor != Color.White);
		}

		#endregion

		#region Public Properties

		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("The back color of the panel.")]
		public Color BackColor
		{
			get
			{
				return m_BackColor;
			}
			set
			{
				m_BackColor = value;

				// Raised after the field changes and only when there are subscribers; assigning
				// the same value raises it again.
				if (Invalidate != null)
				{
					Invalidate(this, EventArgs.Empty);
				}
			}
		}

		[Description("The fore color of the panel.")]
		public Color ForeColor
		{
			get
			{
				return m_ForeColor;
			}
			set
			{
				m_ForeColor = value;

				if (Invalidate != null)
				{
					Invalidate(this, EventArgs.Empty);
				}
			}
		}

		[Description("Gets or sets the font of the panel.")]
		public Font Font
		{
			get
			{
				return m_Font;
			}
			set
			{
				m_Font = value;

				if (Invalidate != null)
				{
					Invalidate(this, EventArgs.Empty);
				}
			}
		}
		
		#endregion
	}
}
