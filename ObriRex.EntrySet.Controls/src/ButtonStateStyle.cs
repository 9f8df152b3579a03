/*
 * Holds the four colors of one button state as serializable properties, each edited in the
 * designer through ColorUIEditor. It does no drawing or validation itself.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using ObriRex.EntrySet.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Drawing.Imaging;

namespace ObriRex.EntrySet.Controls
{
	[Serializable()]
	internal class ButtonStateStyle
	{
		private Color m_BorderColor;
		private Color m_BackColor;
		private Color m_ForeColor;
		private Color m_FadeColor;

		/// <summary>
		/// An empty string is returned for every instance, whatever its colors.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color BorderColor
		{
			get {return m_BorderColor;}
			set {m_BorderColor = value;}
		}

		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color BackColor
		{
			get {return m_BackColor;}
			set {m_BackColor = value;}
		}

		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color ForeColor
		{
			get {return m_ForeColor;}
			set {m_ForeColor = value;}
		}

		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color FadeColor
		{
			get {return m_FadeColor;}
			set {m_FadeColor = value;}
		}
	}
}
