/*
 * Holds the appearance settings for a task panel's panel part: fill and border style, fonts, text
 * and fill colors, and a text indent. Every property setter stores the value and then raises
 * OnInvalidate so the owner can redraw, even when the value is unchanged. The private
 * ShouldSerialize methods follow the designer convention of persisting a color only when it
 * differs from its field default. FillStyle, BorderStyle and TextIndent declare DefaultValue
 * attributes instead.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Summary description for TaskPanelPanelStyle.
	/// </summary>
	[System.Serializable, System.ComponentModel.DesignTimeVisible(false), System.ComponentModel.TypeConverter(typeof(TaskPanelPanelStyleConverter)), System.ComponentModel.ToolboxItem(false)]
	public class TaskPanelPanelStyle
	{
	
		private int m_TextIndent;
		

		private FillStyle m_FillStyle = ObriRex.EntrySet.FillStyle.DiagonalForward;
		/// <summary>
		/// Each instance creates its own two 8.25-point fonts in the generic sans-serif family:
		/// bold for item text and regular for descriptions.
		/// </summary>
		private Font m_Font = new Font(FontFamily.GenericSansSerif.Name, 8.25f, FontStyle.Bold);
		private Font m_DescriptionFont = new Font(FontFamily.GenericSansSerif.Name, 8.25f, FontStyle.Regular);
		private Color m_ForeColor = Color.Black;
		/// <summary>
		/// An opaque gray, because the three-argument FromArgb sets alpha to 255.
		/// </summary>
		private Color m_DescriptonColor = Color.FromArgb(89,89,89);
		private Color m_HighlightColor = Color.RoyalBlue;
		
		private Color m_BackColor = Color.White;
		private Color m_FadeColor = Color.Gainsboro;
		private Color m_BorderColor = Color.RoyalBlue;
		private BorderStyle m_BorderStyle = BorderStyle.Solid;

        /// <summary>
        /// Raised after every property change. It is internal, so only code in this assembly can
        /// subscribe.
        /// </summary>
        internal event EventHandler OnInvalidate;

		public TaskPanelPanelStyle()
		{
		}

		/// <summary>
		/// The text form is always empty, so anything that shows this object as text shows nothing.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

        private void Invalidate()
        {
            // With no subscribers the event is null and nothing is raised.
            if (OnInvalidate != null)
            {
                OnInvalidate(this, EventArgs.Empty);
            }
        }

		#region ShouldSerialize Methods

		/// <summary>
		/// Color equality compares how a color was made as well as its ARGB value. So
		/// Color.FromArgb(255, 0, 0, 0) is not equal to Color.Black and would still be serialized.
		/// </summary>
		private bool ShouldSerializeForeColor()
		{
			return (m_ForeColor != Color.Black);
		}

		private bool ShouldSerializeDescriptionColor()
		{
			return (m_DescriptonColor != Color.FromArgb(89,89,89));
		}

		private bool ShouldSerializeHighlightColor()
		{
			return (m_HighlightColor != Color.RoyalBlue);
		}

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
		/// Unlike the colors, the default here is declared by attribute, so the designer compares
		/// against DiagonalForward without needing a ShouldSerialize method.
		/// </summary>
		[Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(UITypeEditor)), 
			 Description("Gets or sets the FillStyle of the panel part of the control."), 
			 DefaultValue(ObriRex.EntrySet.FillStyle.DiagonalForward)]
		public ObriRex.EntrySet.FillStyle FillStyle 
		{
			get {return m_FillStyle;}
			set 
            {
				m_FillStyle = value;
                Invalidate();
			}
		}
		[DefaultValue(ObriRex.EntrySet.BorderStyle.Solid), 
			 Description("Gets or sets the border style.")]
		public ObriRex.EntrySet.BorderStyle BorderStyle 
		{
			get {return m_BorderStyle;}
			set 
            {
				m_BorderStyle = value;
                Invalidate();
			}
		}

		[Category("Appearance"), 
			Description("Determines the starting (light) color of the pane gradient fill."),
			Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color BackColor
		{
			get {return m_BackColor;}
			set 
            {
				m_BackColor = value;
				Invalidate();
			}
		}

		[Category("Appearance"), 
			Description("Determines the ending (dark) color of the pane gradient fill."),
			Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color FadeColor
		{
			get {return m_FadeColor;}
			set 
            {
				m_FadeColor = value;
                Invalidate();
			}
		}

		[Category("Appearance"), 
			Description("Determines the border color arround the item panel."),
			Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color BorderColor
		{
			get {return m_BorderColor;}
			set 
            {
				m_BorderColor = value;
                Invalidate();
			}
		}

		[Category("Appearance"), Description("Determines the font and style of the item text.")]
		public Font Font
		{
			get {return m_Font;}
			// Null is not rejected; it is stored and OnInvalidate is raised as for any other
			// value.
			set 
            {
				m_Font = value;
                Invalidate();
			}
		}
		[Category("Appearance"), Description("Determines the font and style of the item description text.")]
		public Font DescriptionFont
		{
			get {return m_DescriptionFont;}
			set 
            {
				m_DescriptionFont = value;
                Invalidate();
			}
		}

		[Category("Appearance"),
			Description("Determines the color of the item text."),
			Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color ForeColor
		{
			get { return m_ForeColor;}
			set 
            {
				m_ForeColor = value;
                Invalidate();
			}
		}
		[Category("Appearance"), 
			Description("Determines the color of the item description text."),
			Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color DescriptonColor
		{
			get { return m_DescriptonColor;}
			set 
            {
				m_DescriptonColor = value;
                Invalidate();
			}
		}
		[Category("Appearance"), 
			Description("Determines the highlight color of the item and description text."),
			Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color HighlightColor
		{
			get { return m_HighlightColor;}
			set 
            {
				m_HighlightColor = value;
                Invalidate();
			}
		}

		[Description("Gets or sets the indent of the Text."), 
		 DefaultValue(0)]
		public int TextIndent 
		{
			get {return m_TextIndent;}
			// There is no range check, so any int, including a negative one, is stored.
			set 
            {
				m_TextIndent = value;
                Invalidate();
			}
		}
		
		


        #endregion
	}
}
