/*
 * Holds the font and the text, back and border colours of a node's tooltip as plain values. The
 * setters store the value and nothing else: no repaint and no change event.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Colours and font of a node's tooltip window (NodeTooltipWnd), which reads these four values.
	/// </summary>
	[Serializable()]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	public class NodeTooltipStyle
	{
		private Font m_Font = new Font(FontFamily.GenericSansSerif, 8.25f);
		private Color m_ForeColor = Color.Black;
		private Color m_BackColor = Color.FromArgb(255, 255, 225);
		private Color m_BorderColor = Color.FromArgb(170, 142, 125);

		/// <summary>
		/// Returns an empty string, so the style object shows as a blank value wherever it is
		/// turned into text.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		[Description("Gets or sets the font of the tooltip.")]
		public Font Font
		{
			get { return m_Font; }
			set { m_Font = value; }
		}

		[Description("Gets or sets the text color of the tooltip.")]
		public Color ForeColor
		{
			get { return m_ForeColor; }
			set { m_ForeColor = value; }
		}

		[Description("Gets or sets the back color of the tooltip.")]
		public Color BackColor
		{
			get { return m_BackColor; }
			set { m_BackColor = value; }
		}

		[Description("Gets or sets the border color of the tooltip.")]
		public Color BorderColor
		{
			get { return m_BorderColor; }
			set { m_BorderColor = value; }
		}
	}
}
