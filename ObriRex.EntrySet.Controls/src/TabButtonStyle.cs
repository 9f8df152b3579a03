/*
 * Holds the colours and fill style for a tab page's button and tells its owner to repaint whenever
 * one of them changes. Each setter stores its value and raises the internal Invalidate event. The
 * ShouldSerialize methods and the DefaultValue attribute let the designer write only values that
 * differ from the constructor defaults.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ObriRex.EntrySet.Controls
{
	[Serializable]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[TypeConverter(typeof(TabButtonStyleConverter))]
	public class TabButtonStyle
	{
		#region Private Members

		/// <summary>
		/// The defaults set in the constructor must match the values tested by the ShouldSerialize
		/// methods, or serialization would write or drop the wrong values.
		/// </summary>
		Color m_BackColor;
		Color m_FadeColor;
		FillStyle m_FillStyle;
		Color m_ForeColor;

		#endregion

		#region Construction & Initialization
		
		public TabButtonStyle()
		{
			m_BackColor = Color.Brown;
			m_FadeColor = Color.White;
			m_FillStyle = FillStyle.Solid;
			m_ForeColor = Color.White;
		}
		
		internal event EventHandler Invalidate;

		/// <summary>
		/// Raises Invalidate only when there is a subscriber; the setters call it even when the new
		/// value equals the old one.
		/// </summary>
		void OnInvalidate()
		{
			if (Invalidate == null)
				return;

			Invalidate(this, EventArgs.Empty);
		}

		/// <summary>
		/// Returns an empty string, never a summary of the style's values.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		#endregion Construction & Initialization

		#region Properties
		
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the back color of the control's page button.")]
		public Color BackColor
		{
			get {return m_BackColor;}
			set
			{
				m_BackColor = value;
                OnInvalidate();
			}
		}
		
		/// <summary>
		/// Color equality compares more than the ARGB channels, so a colour with Brown's channel
		/// values that is not the named colour still counts as changed and is serialized.
		/// </summary>
		private bool ShouldSerializeBackColor()
		{
			return m_BackColor != Color.Brown;			
		}

		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the fade color of the control's page button.")]
		public Color FadeColor
		{
			get {return m_FadeColor;}
			set
			{
				m_FadeColor = value;
                OnInvalidate();
			}
		}
		
		private bool ShouldSerializeFadeColor()
		{
			return m_FadeColor != Color.White;			
		}

		/// <summary>
		/// FillStyle relies on DefaultValue instead of a ShouldSerialize method, and Solid is
		/// treated as the value that need not be written.
		/// </summary>
		[Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the fill style of the control's page button.")]
		[DefaultValue(FillStyle.Solid)]
		public FillStyle FillStyle
		{
			get {return m_FillStyle;}
			set
			{
				m_FillStyle = value;
                OnInvalidate();
			}
		}

		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the fore color of the control's page button.")]
		public Color ForeColor
		{
			get {return m_ForeColor;}
			set
			{
				m_ForeColor = value;
                OnInvalidate();
			}
		}
		
		private bool ShouldSerializeForeColor()
		{
			return m_ForeColor != Color.White;			
		}

		#endregion Properties
	}
}
