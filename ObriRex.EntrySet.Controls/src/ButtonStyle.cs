/*
 * Holds the colours, fill style, font and theme that a button paints with, and keeps a hover style
 * that is derived from those base values. The four colour setters and the Theme setter all rebuild
 * the hover colours the same way: back and border brightened by 1.1, fade passed through with a
 * factor of 1, or, under the Vista theme, the base colours copied unchanged, fore colour included.
 * After any change, the attached button, if one is set, is invalidated so it repaints. The
 * ShouldSerialize methods and DefaultValue attributes let the designer skip values left at their
 * field defaults. ButtonStyleConverter shows the style as an expandable node in the property grid
 * and lets the designer recreate it through the parameterless constructor.
 */
namespace ObriRex.EntrySet.Controls {
	using System;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Reflection;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.ComponentModel.Design.Serialization;
	//---------------------------------------------------------------------------------

	[
	TypeConverter( typeof( ButtonStyleConverter ) ),
	DesignTimeVisible( false ),
	ToolboxItem( false ), 
	Serializable]
	public class ButtonStyle {
		// Constructor(s).
		public ButtonStyle( ) {
			// Field initializers have already run at this point, so the default colours and the
			// Vista theme are in place before the hover colours are computed from them.
			m_HoverStyle = new ButtonStateStyle( );
			// Hover colours start as the setters make them: the defaults brightened by a factor of
			// 1.1, or under Vista the defaults themselves.
			m_HoverStyle.BackColor = ColorManager.ModifyBrightness( m_BackColor, 1.1F );
			m_HoverStyle.BorderColor = ColorManager.ModifyBrightness( m_BorderColor, 1.1F );
			m_HoverStyle.FadeColor = ColorManager.ModifyBrightness( m_FadeColor, 1F );
			// The theme defaults to Vista, so a new style normally ends with hover colours equal
			// to the base colours: SkyBlue back, Black border, White fade, Black fore.
			if( m_Theme == ButtonTheme.Vista ) {
				m_HoverStyle.BackColor = m_BackColor;
				m_HoverStyle.BorderColor = m_BorderColor;
				m_HoverStyle.FadeColor = m_FadeColor;
				m_HoverStyle.ForeColor = m_ForeColor;
			}
			// The disabled style starts with ButtonStateStyle's own defaults; nothing is copied
			// into it from the base colours.
			m_DisableStyle = new ButtonStateStyle( );
		}

		#region Helper Methods
		//---------------------------------------------------------------------------------

		public override string ToString( ) {
			// The converter's default string conversion calls ToString, so the property grid shows
			// no text beside the expandable Style entry.
			return string.Empty;
		}
		#endregion

		#region Properties
		//---------------------------------------------------------------------------------

		[
		Description( "Gets or sets the BorderColor of the button." ),
		Editor( typeof( ObriRex.EntrySet.Design.ColorUIEditor ), typeof( UITypeEditor ) )]
		public Color BorderColor {
			get {
				return m_BorderColor;
			}
			set {
				m_BorderColor = value;
				// Every hover colour is rebuilt, not only the border, so the hover style stays
				// consistent with all four base colours; with a SkyBlue back colour, hover back
				// becomes SkyBlue brightened by 1.1 outside Vista.
				m_HoverStyle.BackColor = ColorManager.ModifyBrightness( m_BackColor, 1.1F );
				m_HoverStyle.BorderColor = ColorManager.ModifyBrightness( m_BorderColor, 1.1F );
				m_HoverStyle.FadeColor = ColorManager.ModifyBrightness( m_FadeColor, 1F );
				if( m_Theme == ButtonTheme.Vista ) {
					m_HoverStyle.BackColor = m_BackColor;
					m_HoverStyle.BorderColor = m_BorderColor;
					m_HoverStyle.FadeColor = m_FadeColor;
					m_HoverStyle.ForeColor = m_ForeColor;
				}
				// Button stays null until a button attaches this style, so a style that is edited
				// on its own changes values without repainting anything.
				if( Button != null ) {
					Button.Invalidate( );
				}
			}
		}
		/// <summary>
		/// The designer writes BorderColor into generated code only when it differs from Black;
		/// this value must match the field initializer, or defaults would be serialized or real
		/// values dropped.
		/// </summary>
		private bool ShouldSerializeBorderColor( ) {
			return m_BorderColor != Color.Black;
		}

		//---------------------------------------------------------------------------------

		[
		Description( "Gets or sets the BackColor of the button." ),
		Editor( typeof( ObriRex.EntrySet.Design.ColorUIEditor ), typeof( UITypeEditor ) )]
		public Color BackColor {
			get {
				return m_BackColor;
			}
			set {
				m_BackColor = value;
				m_HoverStyle.BackColor = ColorManager.ModifyBrightness( m_BackColor, 1.1F );
				m_HoverStyle.BorderColor = ColorManager.ModifyBrightness( m_BorderColor, 1.1F );
				m_HoverStyle.FadeColor = ColorManager.ModifyBrightness( m_FadeColor, 1F );
				if( m_Theme == ButtonTheme.Vista ) {
					m_HoverStyle.BackColor = m_BackColor;
					m_HoverStyle.BorderColor = m_BorderColor;
					m_HoverStyle.FadeColor = m_FadeColor;
					m_HoverStyle.ForeColor = m_ForeColor;
				}	
				if( Button != null ) {
					Button.Invalidate( );
				}
			}
		}
		/// <summary>
		/// Matches the SkyBlue initializer of m_BackColor.
		/// </summary>
		private bool ShouldSerializeBackColor( ) {
			return m_BackColor != Color.SkyBlue;
		}

		//---------------------------------------------------------------------------------

		[
		Description( "Gets or sets the ForeColor of the button." ),
		Editor( typeof( ObriRex.EntrySet.Design.ColorUIEditor ), typeof( UITypeEditor ) )]
		public Color ForeColor {
			get {
				return m_ForeColor;
			}
			set {
				m_ForeColor = value;
				// Outside Vista, hover ForeColor is never assigned here, so it keeps whatever
				// value it last had; only the Vista branch copies the fore colour across.
				m_HoverStyle.BackColor = ColorManager.ModifyBrightness( m_BackColor, 1.1F );
				m_HoverStyle.BorderColor = ColorManager.ModifyBrightness( m_BorderColor, 1.1F );
				m_HoverStyle.FadeColor = ColorManager.ModifyBrightness( m_FadeColor, 1F );
				if( m_Theme == ButtonTheme.Vista ) {
					m_HoverStyle.BackColor = m_BackColor;
					m_HoverStyle.BorderColor = m_BorderColor;
					m_HoverStyle.FadeColor = m_FadeColor;
					m_HoverStyle.ForeColor = m_ForeColor;
				}	
				if( Button != null ) {
					Button.Invalidate( );
				}
			}
		}
		/// <summary>
		/// Matches the Black initializer of m_ForeColor.
		/// </summary>
		private bool ShouldSerializeForeColor( ) {
			return m_ForeColor != Color.Black;
		}

		//---------------------------------------------------------------------------------

		[
		Description( "Gets or sets the FadeColor of the button." ),
		Editor( typeof( ObriRex.EntrySet.Design.ColorUIEditor ), typeof( UITypeEditor ) )]
		public Color FadeColor {
			get {
				return m_FadeColor;
			}
			set {
				m_FadeColor = value;
				m_HoverStyle.BackColor = ColorManager.ModifyBrightness( m_BackColor, 1.1F );
				m_HoverStyle.BorderColor = ColorManager.ModifyBrightness( m_BorderColor, 1.1F );
				m_HoverStyle.FadeColor = ColorManager.ModifyBrightness( m_FadeColor, 1F );
				if( m_Theme == ButtonTheme.Vista ) {
					m_HoverStyle.BackColor = m_BackColor;
					m_HoverStyle.BorderColor = m_BorderColor;
					m_HoverStyle.FadeColor = m_FadeColor;
					m_HoverStyle.ForeColor = m_ForeColor;
				}
				if( Button != null ) {
					Button.Invalidate( );
				}
			}
		}
		/// <summary>
		/// Matches the White initializer of m_FadeColor.
		/// </summary>
		private bool ShouldSerializeFadeColor( ) {
			return m_FadeColor != Color.White;
		}

		//---------------------------------------------------------------------------------

		[
		DefaultValue ( FillStyle.Gradient ),
		Description( "Gets or sets the FillStyle of the button." ),
		Editor( typeof( ObriRex.EntrySet.Design.FillStyleEditor ), typeof( UITypeEditor ) )]
		public FillStyle FillStyle {
			get {
				return m_FillStyle;
			}
			set {
				// Fill style does not feed the hover style, so only a repaint is needed.
				m_FillStyle = value;
				if( Button != null ) {
					Button.Invalidate( );
				}
			}
		}

		//---------------------------------------------------------------------------------

		[
		Description( "Gets or sets the Font of the button." )]
		public Font Font {
			get {
				return m_Font;
			}
			set {
				// The font is not part of the hover style, so setting it only triggers a repaint.
				m_Font = value;
				if( Button != null ) {
					Button.Invalidate( );
				}
			}
		}

		//---------------------------------------------------------------------------------

		[
		DefaultValue( ButtonTheme.Vista ),
		Description( "Gets or sets the Theme of the button." )]
		public ButtonTheme Theme {
			get {
				return m_Theme;
			}
			set {
				m_Theme = value;
				// The hover colours are rebuilt as in the colour setters, so leaving Vista brings the
				// lighter hover colours back.
				m_HoverStyle.BackColor = ColorManager.ModifyBrightness( m_BackColor, 1.1F );
				m_HoverStyle.BorderColor = ColorManager.ModifyBrightness( m_BorderColor, 1.1F );
				m_HoverStyle.FadeColor = ColorManager.ModifyBrightness( m_FadeColor, 1F );
				if( m_Theme == ButtonTheme.Vista ) {
					m_HoverStyle.BackColor = m_BackColor;
					m_HoverStyle.BorderColor = m_BorderColor;
					m_HoverStyle.FadeColor = m_FadeColor;
					m_HoverStyle.ForeColor = m_ForeColor;
				}
				if( Button != null ) {
					// The button is told about the theme change before it is invalidated, so its
					// theme handling runs ahead of the repaint.
					Button.InvokeOnSetTheme( );
					Button.Invalidate( );
				}
			}
		}

		//---------------------------------------------------------------------------------

		[
		Browsable( false )]
		internal ButtonStateStyle HoverStyle {
			get {
				return m_HoverStyle;
			}
			set {
				// Replacing the hover object is not lasting: the next colour or theme assignment
				// overwrites its colours with values derived from the base colours again.
				m_HoverStyle = value;
				if( Button != null ) {
					Button.Invalidate( );
				}
			}
		}

		//---------------------------------------------------------------------------------

		[
		Browsable( false )]
		internal ButtonStateStyle DisableStyle {
			get {
				return m_DisableStyle;
			}
			set {
				m_DisableStyle = value;
				if( Button != null ) {
					Button.Invalidate( );
				}
			}
		}
		#endregion Properties

		//---------------------------------------------------------------------------------

		#region Private Variables
		// Public private variables.
		internal ButtonBase Button = null;

		// Protected private variables.
		protected Color m_BorderColor	= Color.Black;
		/// <summary>
		/// These initial values are the defaults that the ShouldSerialize methods compare against;
		/// change them together.
		/// </summary>
		protected Color m_BackColor		= Color.SkyBlue;
		protected Color m_ForeColor		= Color.Black;
		protected Color m_FadeColor		= Color.White;

		/// <summary>
		/// Must stay equal to the DefaultValue attribute on FillStyle, or the designer's reset and
		/// serialization decisions disagree with the real initial value.
		/// </summary>
		protected FillStyle m_FillStyle = FillStyle.Gradient;

		/// <summary>
		/// Must stay equal to the DefaultValue attribute on Theme; the constructor also reads it
		/// when choosing between the two ways of building the hover colours.
		/// </summary>
		protected ButtonTheme	m_Theme	= ButtonTheme.Vista;
		protected Font			m_Font	= new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );

		// Internal protected private variables.
		internal ButtonStateStyle	m_HoverStyle	= new ButtonStateStyle( );
		/// <summary>
		/// Both state-style instances created here are replaced by new ones in the constructor.
		/// </summary>
		internal ButtonStateStyle	m_DisableStyle	= new ButtonStateStyle( );
	#endregion
	}

	//-------------------------------------------------------------------------------------
	//	Utility Class for Button
	//-------------------------------------------------------------------------------------

	#region ButtonStyleConverter Class
	//---------------------------------------------------------------------------------

	internal sealed class ButtonStyleConverter : ExpandableObjectConverter {
		//---------------------------------------------------------------------------------

		public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType ) {
			// Reporting support for InstanceDescriptor lets the designer's code serializer ask how
			// to construct a ButtonStyle in generated code.
			if( destinationType == typeof( InstanceDescriptor ) ) {
				return true;
			}

			return base.CanConvertTo( context, destinationType );
		}

		//---------------------------------------------------------------------------------

		public override object ConvertTo( ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType ) {
			// A null destination type is rejected before any comparison against it.
			if( destinationType == null ) {
				throw new ArgumentNullException( "null argument" );
			}

			if( destinationType == typeof( InstanceDescriptor ) ) {
				// The lookup uses an empty type array, so it finds only the public parameterless
				// constructor.
				ConstructorInfo ctor = typeof( ButtonStyle ).GetConstructor( new Type[]{
				} );
				
				if( ctor != null ) {
					// isComplete is false, so the serializer emits the parameterless construction
					// and then writes the individual properties that differ from their defaults.
					return new InstanceDescriptor( ctor, new object[]{
					}, false );
				}
			}

			// Other targets, such as string, go to the base converter, which for string uses
			// ToString and so yields an empty string.
			return base.ConvertTo( context, culture, value, destinationType );
		}
	}
	#endregion ButtonStyleConverter Class
}
