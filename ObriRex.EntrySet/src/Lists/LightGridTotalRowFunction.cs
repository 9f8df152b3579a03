/*
 * Holds the appearance settings of a grid progress bar (visibility, four colors, a fill style and
 * two text flags) and reports each change through the internal OnInvalidate event so an owner can
 * repaint. Every property setter and every Reset method writes its field and then calls
 * Invalidate. The designer decides what to persist in two ways: DefaultValue attributes cover the
 * boolean and fill-style properties, and the ShouldSerialize methods cover the colors by comparing
 * them against the field initializers. The companion converter makes the object expandable in a
 * property grid and tells the code serializer to create it through the parameterless constructor.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;

using System.Xml.Serialization;
using System.Runtime.CompilerServices;

using System.Windows.Forms.Design;
using ObriRex.EntrySet.Controls;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Definition of the visual appearance of the progress bar.
	/// </summary>
	[ Serializable() ]
	[ TypeConverter( typeof( LightGridProgressBarStyleConverter ) )]
	[ ToolboxItem( false ) ]
	[ DesignTimeVisible( false ) ]
	public class LightGridProgressBarStyle
	{
		/// <summary>
		/// Starts hidden, and ResetVisible and the DefaultValue(false) attribute on Visible rely on
		/// this same value.
		/// </summary>
		bool m_Visible = false;

		/// <summary>
		/// Raised after every property change; being internal, only code in this assembly can
		/// subscribe to repaint when the style changes.
		/// </summary>
		internal event EventHandler OnInvalidate;

		/// <summary>
		/// The initial colors below are repeated in the matching ShouldSerialize and Reset methods,
		/// so changing one without the others makes the designer persist or reset to the wrong
		/// value.
		/// </summary>
		Color m_BackColor = Color.AliceBlue;
		Color m_FadeColor = Color.LightSteelBlue;
		FillStyle m_FillStyle = FillStyle.VerticalFading;
		Color m_ForeColor = Color.SteelBlue;
		Color m_FillBackColor = Color.Red;
		Color m_FillFadeColor = Color.Orange;
		bool m_TextVisible = true;
		bool m_TextCellVisible = true;

		#region Constructors

		/// <summary>
		/// Fields keep their initializer defaults, and the converter's InstanceDescriptor relies on
		/// this constructor taking no arguments.
		/// </summary>
		public LightGridProgressBarStyle()
		{
		}

		#endregion Constructors

		#region Common

		/// <summary>
		/// Returns an empty string, so a property grid shows no summary text beside the collapsed
		/// style entry.
		/// </summary>
		public override string ToString()
		{
			return String.Empty;
		}

		/// <summary>
		/// Raises OnInvalidate only when a handler is attached; with none, a property change just
		/// updates the field.
		/// </summary>
		private void Invalidate()
		{
			if ( OnInvalidate != null )
			{
				OnInvalidate( this, EventArgs.Empty );
			}
		}

		#endregion Common

		#region Visible

		/// <summary>
		/// Gets or sets whether progress bar is being shown or not.
		/// </summary>
		[ DefaultValue( false ) ]
		[ Category( "Appearance" ) ]
		[ Description( "Gets or sets whether progress bar is being shown." ) ]
		public bool Visible
		{
			get
			{
				return m_Visible;
			}
			set
			{
				// Assigning the value a property already has still raises OnInvalidate, because no
				// setter compares the old and new values.
				m_Visible = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The designer finds this through the Reset naming pattern; it restores the initial value
		/// and notifies listeners just as the setter does.
		/// </summary>
		private void ResetVisible()
		{
			m_Visible = false;
			Invalidate();
		}

		#endregion Visible

		#region ForeColor

		/// <summary>
		/// Gets or sets the fore color of the progress bar.
		/// </summary>
		[ Category( "Appearance" ) ]
		[ Editor( typeof( ObriRex.EntrySet.Design.ColorUIEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[ RefreshProperties( RefreshProperties.Repaint ) ]
		[ Description( "Gets or sets the fore color of the progress bar." ) ]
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

		/// <summary>
		/// Colors carry no DefaultValue attribute, so the designer asks this method, and ForeColor
		/// is written to generated code only when it differs from the initial SteelBlue.
		/// </summary>
		private bool ShouldSerializeForeColor()
		{
			return m_ForeColor != Color.SteelBlue;
		}

		private void ResetForeColor()
		{
			m_ForeColor = Color.SteelBlue;
			Invalidate();
		}

		#endregion ForeColor

		#region BackColor

		/// <summary>
		/// Gets or sets the back color of the progress bar.
		/// </summary>
		[ Category( "Appearance" ) ]
		[ Editor( typeof( ObriRex.EntrySet.Design.ColorUIEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[ RefreshProperties( RefreshProperties.Repaint ) ]
		[ Description( "Gets or sets the back color of the progress bar." ) ]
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

		private bool ShouldSerializeBackColor()
		{
			return m_BackColor != Color.AliceBlue;
		}

		private void ResetBackColor()
		{
			m_BackColor = Color.AliceBlue;
			Invalidate();
		}

		#endregion BackColor

		#region FadeColor

		/// <summary>
		/// Gets or sets the fade color of the progress bar.
		/// </summary>
		[ Category( "Appearance" ) ]
		[ Editor( typeof( ObriRex.EntrySet.Design.ColorUIEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[ RefreshProperties( RefreshProperties.Repaint ) ]
		[ Description( "Gets or sets the fade color of the progress bar." ) ]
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

		private bool ShouldSerializeFadeColor()
		{
			return m_FadeColor != Color.LightSteelBlue;
		}

		private void ResetFadeColor()
		{
			m_FadeColor = Color.LightSteelBlue;
			Invalidate();
		}

		#endregion FadeColor

		#region FillStyle

		/// <summary>
		/// Gets or sets the fill style of the progress bar.
		/// </summary>
		[ DefaultValue( FillStyle.VerticalFading ) ]
		[ Category( "Appearance" ) ]
		[ Editor( typeof( ObriRex.EntrySet.Design.FillStyleEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[ RefreshProperties( RefreshProperties.Repaint ) ]
		[ Description( "Gets or sets the fill style of the progress bar." ) ]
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

		/// <summary>
		/// FillStyle has a DefaultValue attribute and no ShouldSerialize method, so the attribute
		/// alone decides persistence, and this reset must restore that same value.
		/// </summary>
		private void ResetFillStyle()
		{
			m_FillStyle = FillStyle.VerticalFading;
			Invalidate();
		}

		#endregion FillStyle

		#region FillBackColor

		/// <summary>
		/// Gets or sets the fill back color of the progress bar.
		/// </summary>
		[ Category( "Appearance" ) ]
		[ Editor( typeof( ObriRex.EntrySet.Design.ColorUIEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[ RefreshProperties( RefreshProperties.Repaint ) ]
		[ Description( "Gets or sets the fill back color of the progress bar." ) ]
		public Color FillBackColor
		{
			get
			{
				return m_FillBackColor;
			}
			set
			{
				m_FillBackColor = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeFillBackColor()
		{
			return m_FillBackColor != Color.Red;
		}

		private void ResetFillBackColor()
		{
			m_FillBackColor = Color.Red;
			Invalidate();
		}

		#endregion FillBackColor

		#region FillFadeColor

		/// <summary>
		/// Gets or sets the fill fade color.
		/// </summary>
		[ Category( "Appearance" ) ]
		[ Editor( typeof( ObriRex.EntrySet.Design.ColorUIEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[ RefreshProperties( RefreshProperties.Repaint ) ]
		[ Description( "Gets or sets the fill fade color of the progress bar." ) ]
		public Color FillFadeColor
		{
			get
			{
				return m_FillFadeColor;
			}
			set
			{
				m_FillFadeColor = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeFillFadeColor()
		{
			return m_FillFadeColor != Color.Orange;
		}

		private void ResetFillFadeColor()
		{
			m_FillFadeColor = Color.Orange;
			Invalidate();
		}

		#endregion FillFadeColor

		#region TextVisible

		/// <summary>
		/// Gets or sets a value indicating whether text is visible.
		/// </summary>
		[ DefaultValue( true ) ]
		[ Category( "Appearance" ) ]
		[ Description( "Gets or sets a value indicating whether text is visible." ) ]
		public bool TextVisible
		{
			get
			{
				return m_TextVisible;
			}
			set
			{
				m_TextVisible = value;
				Invalidate();
			}
		}

		private void ResetTextVisible()
		{
			m_TextVisible = true;
			Invalidate();
		}

		#endregion

		#region TextCellVisible

		/// <summary>
		/// Gets or sets the text cell visible.
		/// </summary>
		/// <value><c>true</c> if [text cell visible]; otherwise, <c>false</c>.</value>
		[DefaultValue(true)]
		[Category("Appearance")]
		[Description("")]
		public bool TextCellVisible
		{
			get
			{
				return m_TextCellVisible;
			}
			set
			{
				m_TextCellVisible = value;
				Invalidate();
			}
		}

		/// <summary>
		/// TextCellVisible has an empty Description, so a property grid shows no help text for it.
		/// </summary>
		private void ResetTextCellVisible()
		{
			m_TextCellVisible = true;
			Invalidate();
		}

		#endregion
	}

	#region LightGridProgressBarStyleConverter

	/// <summary>
	/// Lets a property grid expand the style into its sub-properties, and lets designer code
	/// generation describe an instance as a call to the parameterless constructor.
	/// </summary>
	internal sealed class LightGridProgressBarStyleConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType )
		{
			// Reporting InstanceDescriptor support is what makes the code serializer ask ConvertTo
			// for a construction description for this type.
			if ( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor ) )
			{
				return true;
			}
			return base.CanConvertTo( context, destinationType );
		}

		public override object ConvertTo( ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType )
		{
			// The type test compares the full name string, so only an exact
			// LightGridProgressBarStyle qualifies, and a derived type falls through to the base
			// converter.
			if ( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor ) &&
				value.GetType().FullName == "ObriRex.EntrySet.Lists.LightGridProgressBarStyle" )
			{
				// The null argument list matches the empty constructor signature, and isComplete
				// false tells the serializer the new instance still needs its properties written
				// afterwards.
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor( typeof( LightGridProgressBarStyle ).GetConstructor( Type.EmptyTypes ), null, false );
			}
			// Other destinations, such as string for the grid's display text, are handled by the
			// base converter.
			return base.ConvertTo( context, culture, value, destinationType );
		}
	}

	#endregion LightGridProgressBarStyleConverter
}
