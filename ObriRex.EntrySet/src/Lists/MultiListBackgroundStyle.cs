/*
 * Holds the background settings of a MultiList: border, fill and theme for the whole area, plus a
 * separate fill and three colors for the flag area. Each setter stores the value and raises the
 * internal OnInvalidate event, so a subscriber can repaint after any change. The ShouldSerialize
 * and Reset methods follow the WinForms designer convention, which finds them by name to decide
 * what goes into generated code and what a reset restores. Field initializers, DefaultValue
 * attributes, ShouldSerialize comparisons and Reset methods repeat the same defaults, so a default
 * changed in one place must change in all of them.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using ObriRex.EntrySet;
using ObriRex.EntrySet.Design;
using ObriRex.EntrySet.Lists.Design;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// The designer uses the given type converter for this object. ToolboxItem(false) and
	/// DesignTimeVisible(false) keep the class out of the toolbox and off the design surface.
	/// </summary>
	[Serializable()]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[TypeConverter(typeof(MultiListBackgroundStyleConverter))]
	public class MultiListBackgroundStyle : IDisposable
	{
        //*******************************************************************************************************
		// VARIABLES
		//***********

		BorderStyle m_BorderStyle = BorderStyle.Solid;
		FillStyle m_FillStyle = FillStyle.DiagonalForward;

		Color m_BorderColor = Color.DarkGray;
		Color m_BackColor = Color.White;
		Color m_FadeColor = Color.White;

		/// <summary>
		/// Backs the Shape property; Theme.Vista here matches that property's DefaultValue
		/// attribute and ResetTheme.
		/// </summary>
		Theme m_Theme = Theme.Vista;
                                             
		/// <summary>
		/// The flag area has its own fill style, separate from the main background's.
		/// MultiListStyleManager writes the three flag colors but never this fill style.
		/// </summary>
		FillStyle m_FlagFillStyle = FillStyle.HorizontalFading;

		Color m_FlagBorderColor = Color.Silver;
		Color m_FlagBackColor = Color.White;
		Color m_FlagFadeColor = Color.Gainsboro;
        //*******************************************************************************************************
        // CONSTRUCTOR
        //************
		public MultiListBackgroundStyle()
		{
			
		}
		//*******************************************************************************************************
		~MultiListBackgroundStyle()
		{
			Dispose();
			GC.SuppressFinalize(this);
		}

		//*******************************************************************************************************
		public override string ToString()
		{
			// Returns an empty string instead of the type name, so any place that shows this
			// object as text shows nothing.
			return string.Empty;
		}
        //*******************************************************************************************************
		// EVENTS
		//********
		internal event EventHandler OnInvalidate;

		/// <summary>
		/// Called by every property setter and by all Reset methods except ResetTheme; with no
		/// subscriber nothing happens.
		/// </summary>
		void Invalidate()
		{
			// The null check is needed because invoking an event that has no handlers throws
			// NullReferenceException.
			if (OnInvalidate != null)
			{
				OnInvalidate(this, EventArgs.Empty);
			}
		}
	    //*******************************************************************************************************
		// PROPERTIES
		//************
		#region Theme
		[Category("Appearance"),
		Description("Gets or sets the theme."),
		DefaultValue(Theme.Vista)]
		public Theme Shape
		{
			get
			{
				return m_Theme;
			}
			set
			{
				m_Theme = value;
				Invalidate();
			}
		}

		void ResetTheme()
		{
			m_Theme = Theme.Vista;
		}

		#endregion Theme

		#region BorderStyle
		/// <summary>
		/// Enum properties declare their default through DefaultValue, while the Color properties
		/// below use ShouldSerialize methods. Either way the designer writes the value only when it
		/// differs from the default.
		/// </summary>
		[Description("Gets or sets the style of the border."),
		DefaultValue(BorderStyle.Solid)]
		public BorderStyle BorderStyle
		{
			get
			{
				return m_BorderStyle;
			}
			set
			{
				m_BorderStyle = value;
				Invalidate();
			}
		}

		void ResetBorderStyle()
		{
			m_BorderStyle = BorderStyle.Solid;
			Invalidate();
		}
		#endregion BorderStyle

		#region FillStyle
		[Description("Gets or sets the fill style."),
		DefaultValue(FillStyle.DiagonalForward),
		Editor(typeof(FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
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

		void ResetFillStyle()
		{
			m_FillStyle = FillStyle.DiagonalForward;
			Invalidate();
		}

		#endregion FillStyle

		#region BackColor
		[Description("Gets or sets the back color."),
		Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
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

		/// <summary>
		/// Returns false at White, the field's initial value, so an unchanged back color is left
		/// out of generated code.
		/// </summary>
		bool ShouldSerializeBackColor()
		{
			return (m_BackColor != Color.White);
		}

		void ResetBackColor()
		{
			m_BackColor = Color.White;
			Invalidate();
		}
		#endregion BackColor

		#region FadeColor
		[Description("Gets or sets the fade color."),
		Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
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

		bool ShouldSerializeFadeColor()
		{
			return (m_FadeColor != Color.White);
		}

		void ResetFadeColor()
		{
			m_FadeColor = Color.White;
			Invalidate();
		}
		#endregion FadeColor

		#region BorderColor
		[Description("Gets or sets the border color."),
		Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color BorderColor
		{
			get
			{
				return m_BorderColor;
			}
			set
			{
				m_BorderColor = value;
				Invalidate();
			}
		}

		bool ShouldSerializeBorderColor()
		{
			// Compares against DarkGray, the same default used by the field initializer and by
			// ResetBorderColor.
			return (m_BorderColor != Color.DarkGray);
		}

		void ResetBorderColor()
		{
			m_BorderColor = Color.DarkGray;
			Invalidate();
		}
		#endregion BorderColor
        
		#region FlagBorderColor
		[Description("Gets or sets the flag area border color."),
		Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color FlagBorderColor
		{
			get
			{
				return m_FlagBorderColor;
			}
			set
			{
				m_FlagBorderColor = value;
				Invalidate();
			}
		}

		bool ShouldSerializeFlagBorderColor()
		{
			return (m_FlagBorderColor != Color.Silver);
		}

		void ResetFlagBorderColor()
		{
			m_FlagBorderColor = Color.Silver;
			Invalidate();
		}

		#endregion FlagBorderColor
        
		#region FlagFillStyle
		[Description("Gets or sets the fill style of the flag area."),
		DefaultValue(FillStyle.HorizontalFading),
		Editor(typeof(FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public FillStyle FlagFillStyle
		{
			get
			{
				return m_FlagFillStyle;
			}
			set
			{
				m_FlagFillStyle = value;
				Invalidate();
			}
		}

		void ResetFlagFillStyle()
		{
			m_FlagFillStyle = FillStyle.HorizontalFading;
			Invalidate();
		}

		#endregion FlagFillStyle
        
		#region FlagBackColor
		[Description("Gets or sets the back color of the flag area."),
		Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color FlagBackColor
		{
			get
			{
				return m_FlagBackColor;
			}
			set
			{
				m_FlagBackColor = value;
				Invalidate();
			}
		}

		bool ShouldSerializeFlagBackColor()
		{
			return (m_FlagBackColor != Color.White);
		}

		void ResetFlagBackColor()
		{
			m_FlagBackColor = Color.White;
			Invalidate();
		}

		#endregion FlagBackColor
        
		#region FlagFadeColor
		[Description("Gets or sets the fade color of the flag area."),
		Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color FlagFadeColor
		{
			get
			{
				return m_FlagFadeColor;
			}
			set
			{
				m_FlagFadeColor = value;
				Invalidate();
			}
		}

		bool ShouldSerializeFlagFadeColor()
		{
			// The flag fade default is Gainsboro, unlike the White defaults of the other back and
			// fade colors, so comparing against White here would serialize an unchanged value.
			return (m_FlagFadeColor != Color.Gainsboro);
		}

		void ResetFlagFadeColor()
		{
			m_FlagFadeColor = Color.Gainsboro;
			Invalidate();
		}
		#endregion FlagFadeColor
        //*******************************************************************************************************
		#region IDisposable Members

		public void Dispose()
		{
			// NOTHING NEEDS TO BE DISPOSED HERE
		}

		#endregion
        //*******************************************************************************************************
	}
}
