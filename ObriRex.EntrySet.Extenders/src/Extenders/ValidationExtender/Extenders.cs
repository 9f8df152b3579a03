/*
 * Holds an event-args type that carries a validator, plus the appearance settings for a visual
 * extender. Theme holds three colours and a brightness clamped to 0–100. BackgroundStyle combines
 * colours, border, fill, image and watermark settings. Backgrounds wraps one BackgroundStyle with
 * a visibility flag. Changes travel upward as events: each setter raises its invalidate event,
 * BackgroundStyle passes on its sub-styles' events and invalidates an attached control, and
 * Backgrounds passes on BackgroundStyle's event. The two converters let designer code
 * serialization write BackgroundStyle and Backgrounds as calls to their parameterless
 * constructors.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
	/// <summary>
	/// ControlValidateErrorEventArgs
	/// </summary>
	[Serializable()]
	public class ControlValidateErrorEventArgs : EventArgs
	{
		private ValidatorBase m_Validator;
		/// <summary>
		/// One shared instance whose Validator is null, returned by Empty on every call.
		/// </summary>
		private static ControlValidateErrorEventArgs m_Empty = new ControlValidateErrorEventArgs( null );

		public ControlValidateErrorEventArgs( ValidatorBase validator )
		{
			// The validator may be null, as it is for Empty.
			m_Validator = validator;
		}

		#region Properties
		/// <summary>
		/// Validator
		/// </summary>
		public ValidatorBase Validator
		{
			get
			{
				return m_Validator;
			}
		}

		/// <summary>
		/// Empty
		/// </summary>
		public static ControlValidateErrorEventArgs Empty
		{
			get
			{
				return m_Empty;
			}
		}
		#endregion
	}
}

namespace ObriRex.EntrySet.Extenders.Design 
{
}

namespace ObriRex.EntrySet.Extenders.VisualExtender 
{
	#region themes
	[
	#region Attributes
	ToolboxItem(false),
	DesignTimeVisible(false),
	TypeConverter( typeof( ThemeConverter ) ),
	Serializable()
	#endregion
	]
	public class Theme
	{
		#region Variables
		private Color m_BackColor;
		private Color m_ForeColor;
		private Color m_SelectionColor;
		internal Control Control;
		/// <summary>
		/// The constructor never sets this, so brightness starts at 0; the setter keeps it within
		/// 0..100.
		/// </summary>
		private int m_Brightness;

		internal event EventHandler InvalidateBackColor;
		internal event EventHandler InvalidateForeColor;
		internal event EventHandler InvalidateSelectionColor;
		#endregion
	
		public Theme()
		{
			#region Constructor
			m_BackColor = Color.FromArgb( 100, 149, 237 );
			m_ForeColor		= Color.FromArgb( 255, 255, 255 );
			m_SelectionColor	= Color.FromArgb( 255, 192, 111 );
			#endregion
		}

		/// <summary>
		/// Raises the event only when it has subscribers, passing the caller's sender but always
		/// EventArgs.Empty in place of e.
		/// </summary>
		private void OnInvalidateBackColor( object sender, EventArgs e )
		{
			#region OnInvalidateBackColor
			if ( InvalidateBackColor != null )
			{
				InvalidateBackColor( sender, EventArgs.Empty );
			}
			#endregion
		}
		private void OnInvalidateForeColor( object sender, EventArgs e )
		{
			#region OnInvalidateForeColor
			if ( InvalidateForeColor != null )
			{
				InvalidateForeColor( sender, EventArgs.Empty );
			}
			#endregion
		}
		private void OnInvalidateSelectionColor( object sender, EventArgs e )
		{
			#region OnInvalidateSelectionColor
			if ( InvalidateSelectionColor != null )
			{
				InvalidateSelectionColor( sender, EventArgs.Empty );
			}
			#endregion
		}

		/// <summary>
		/// An empty string means any text display of a Theme, such as its property-grid row, shows
		/// nothing.
		/// </summary>
		public override string ToString()
		{
			return  string.Empty;
		}
		#region Properties
		/// <summary>
		/// Gets/Sets theme base back color.
		/// </summary>
		[
		Description( "Gets/Sets theme base back color." ),
		Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))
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
				// The event fires on every assignment, even when the new colour equals the old
				// one.
				OnInvalidateBackColor( this, EventArgs.Empty );
			}
		}

		/// <summary>
		/// Gets/Sets theme base fore color.
		/// </summary>
		[
		Description( "Gets/Sets theme base fore color." ),
		Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))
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
				OnInvalidateForeColor( this, EventArgs.Empty );
			}
		}

		/// <summary>
		/// Gets/Sets theme base selection color.
		/// </summary>
		[
		Description( "Gets/Sets theme base selection color." ),
		Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))
		]
		public Color SelectionColor
		{
			get
			{
				return m_SelectionColor;
			}
			set
			{
				m_SelectionColor = value;
				OnInvalidateSelectionColor( this, EventArgs.Empty ); 
			}
		}

		/// <summary>
		/// Gets/Sets theme base brightness.
		/// </summary>
		[
		Description( "Gets/Sets theme base brightness." )
		]
		public int Brightness
		{
			get
			{
				return m_Brightness;
			}
			set
			{
				// Clamps instead of rejecting: 150 is stored as 100 and -5 as 0.
				int brightness = value;
				if ( brightness < 0 )
				{
					brightness = 0;
				}
				if ( brightness > 100 )
				{
					brightness = 100;
				}
				m_Brightness = brightness;
				// Brightness affects every colour, so all three events fire, in the order back,
				// fore, selection, even if the stored value did not change.
				OnInvalidateBackColor( this, EventArgs.Empty );
				OnInvalidateForeColor( this, EventArgs.Empty );
				OnInvalidateSelectionColor( this, EventArgs.Empty ); 
			}
		}
		#endregion
	}
	#endregion

	#region backgrounds

	[
	#region Attributes
	ToolboxItem(false),
	DesignTimeVisible(false),
	Serializable()
	#endregion
	]
	sealed class BackgroundStyleConverter : ExpandableObjectConverter
	{
		#region Converter
		/// <summary>
		/// Reporting InstanceDescriptor as supported lets the designer serializer ask ConvertTo for
		/// a constructor call.
		/// </summary>
		public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType )
		{
			#region CanonversionTo
			if ( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor ) )
			{
				return true;
			}
			return base.CanConvertTo( context, destinationType );
			#endregion
		}
		public override object ConvertTo( ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType )
		{
			#region ConvertTo
			if ( destinationType == null )
			{
				throw new ArgumentNullException( "null argument" );
			}
			if ( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor ) )
			{
				// The descriptor names the parameterless constructor with no arguments and
				// isComplete false, so the serializer still writes the object's properties after
				// the constructor call. The value's own data is not used here.
				ConstructorInfo ctor = typeof( BackgroundStyle ).GetConstructor( Type.EmptyTypes );
				if ( ctor != null )
				{
					return new System.ComponentModel.Design.Serialization.InstanceDescriptor( ctor, null, false );
				}
			}
			// Reached for other destination types, or for InstanceDescriptor when no parameterless
			// constructor is found.
			return base.ConvertTo(context, culture, value, destinationType);
			#endregion
		}
		#endregion
	}

	[
	#region Attributes
	ToolboxItem(false),
	DesignTimeVisible(false),
	TypeConverter( typeof( BackgroundStyleConverter ) ),
	Serializable()
	#endregion
	]
	public class BackgroundStyle
	{
		#region Variables
		private Color m_BackColor;
		private Color m_BorderColor;
		private BorderStyle m_BorderStyle;
		private Color m_FadeColor;
		private FillStyle m_FillStyle;
		private ImageStyle m_ImageStyle;
		private WatermarkStyle m_WatermarkStyle;
		/// <summary>
		/// Optional control set through SetControl; while it is null, changes only raise
		/// InvalidateStyle.
		/// </summary>
		private Control m_Ctrl;

		internal event EventHandler InvalidateStyle;
		#endregion
	
		public BackgroundStyle()
		{
			#region Constructor
			m_BackColor	= Color.FromArgb( 225, 234, 251 );
			m_BorderColor	= Color.FromArgb( 0, 0, 160 );
			m_BorderStyle	= BorderStyle.None;
			m_FadeColor		= Color.FromArgb( 130, 169, 240 );
			m_FillStyle		= FillStyle.Pixel50;
			m_ImageStyle	= new ImageStyle();
			// Subscribing to the sub-styles makes their changes pass up through this object's
			// InvalidateStyle.
			m_ImageStyle.InvalidateStyle += new EventHandler( OnInvalidateStyle );
			m_WatermarkStyle	= new WatermarkStyle();
			m_WatermarkStyle.InvalidateStyle += new EventHandler( OnInvalidateStyle );
			#endregion
		}
		/// <summary>
		/// Attaching a control makes every later style change also call Invalidate on it; passing
		/// null detaches it.
		/// </summary>
		internal void SetControl( Control ctrl )
		{
			#region SetControl
			m_Ctrl = ctrl;
			#endregion
		}
		/// <summary>
		/// Passes on sender and e unchanged, unlike Theme, then asks the attached control to
		/// repaint.
		/// </summary>
		private void OnInvalidateStyle( object sender, EventArgs e )
		{
			#region OnInvalidateStyle
			if ( InvalidateStyle != null )
			{
				InvalidateStyle( sender, e );
			}
			if ( m_Ctrl != null )
			{
				m_Ctrl.Invalidate();
			}
			#endregion
		}
		public override string ToString()
		{
			return  string.Empty;
		}
		/// <summary>
		/// The first three values go straight into fields, so they raise no events. FadeColor and
		/// FillStyle go through their setters, and each raises InvalidateStyle. The sub-styles are
		/// copied in place, so existing subscriptions stay intact. The final call fires once more,
		/// so a single Copy can raise several events. The style argument must not be null.
		/// </summary>
		public void Copy( BackgroundStyle style )
		{
			#region Copy
			m_BackColor	= style.BackColor;
			m_BorderColor	= style.BorderColor;
			m_BorderStyle	= style.BorderStyle;
			this.FadeColor	= style.FadeColor;
			this.FillStyle	= style.FillStyle;
			this.ImageStyle.Copy( style.ImageStyle );
			this.WatermarkStyle.Copy( style.WatermarkStyle );

			OnInvalidateStyle( this, EventArgs.Empty );
			#endregion
		}
		#region properties
		[
		Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor)),
		Description( "Gets/sets backcolor of the background" )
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
				// Property setters raise with a null sender, so handlers cannot tell which object
				// changed.
				OnInvalidateStyle( null, EventArgs.Empty );
			}
		}
		/// <summary>
		/// The designer writes BackColor only when it differs from the colour compared here.
		/// </summary>
		private bool ShouldSerializeBackColor()
		{
			return m_BackColor != Color.FromArgb( 87, 134, 221 );
		}

		[
		Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor)),
		Description( "Gets/sets border color of the background" )
		]
		public Color BorderColor
		{
			get
			{
				return m_BorderColor;
			}
			set
			{
				m_BorderColor = value;
				OnInvalidateStyle( null, EventArgs.Empty );
			}
		}
		private bool ShouldSerializeBorderColor()
		{
			// This matches the constructor default, so an untouched border colour is not written.
			return m_BorderColor != Color.FromArgb( 0, 0, 160 );
		}
		[
		Description( "Gets/sets border style of the background" )
		]
		public BorderStyle BorderStyle
		{
			get
			{
				return m_BorderStyle;
			}
			set
			{
				m_BorderStyle = value;
				OnInvalidateStyle( null, EventArgs.Empty );
			}
		}
		private bool ShouldSerializeBorderStyle()
		{
			// The designer writes BorderStyle only when it is not None, the constructor default.
			return m_BorderStyle != BorderStyle.None;
		}

		[
		Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor)),
		Description( "Gets/sets fade color of the background. Used when painting in fading mode." )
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
				OnInvalidateStyle( null, EventArgs.Empty );
			}
		}
		private bool ShouldSerializeFadeColor()
		{
			// The designer writes FadeColor only when it differs from the colour compared here.
			return m_FadeColor != Color.FromArgb( 138, 172, 234 );
		}
		[
		Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor),typeof(System.Drawing.Design.UITypeEditor)),
		Description( "Gets/sets fill style of the background" )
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
				OnInvalidateStyle( null, EventArgs.Empty );
			}
		}
		private bool ShouldSerializeFillStyle()
		{
			// Pixel50 is the constructor default, so an unchanged fill style is not written.
			return m_FillStyle != FillStyle.Pixel50;
		}

		[
		Description( "Gets/sets style of the image of the background" )
		]
		public ImageStyle ImageStyle
		{
			get
			{
				return m_ImageStyle;
			}
			set
			{
				// Detaches from the old image style and its Indent first, so the old object no
				// longer triggers invalidation. Removing a handler that was never added, as for
				// Indent after construction, has no effect.
				m_ImageStyle.InvalidateStyle -= new EventHandler( OnInvalidateStyle );
				m_ImageStyle.Indent.InvalidateStyle -= new EventHandler( OnInvalidateStyle );
				m_ImageStyle = value;
				// The event fires before handlers are attached to the new value, so this refresh
				// is reported once, through this object only.
				OnInvalidateStyle( null, EventArgs.Empty );
				m_ImageStyle.InvalidateStyle += new EventHandler( OnInvalidateStyle );
				m_ImageStyle.Indent.InvalidateStyle += new EventHandler( OnInvalidateStyle );
			}
		}
		[
		Description( "Gets/sets style of the watermark of the background" )
		]
		public WatermarkStyle WatermarkStyle
		{
			get
			{
				return m_WatermarkStyle;
			}
			set
			{
				// Same swap order as ImageStyle, but only the watermark style itself is
				// subscribed.
				m_WatermarkStyle.InvalidateStyle -= new EventHandler( OnInvalidateStyle );
				m_WatermarkStyle = value;
				OnInvalidateStyle( null, EventArgs.Empty );
				m_WatermarkStyle.InvalidateStyle += new EventHandler( OnInvalidateStyle );
			}
		}
		#endregion
	}

	[
	#region Attributes
	ToolboxItem(false),
	DesignTimeVisible(false),
	Serializable()
	#endregion
	]
	sealed class BackgroundsConverter : ExpandableObjectConverter
	{
		#region Converter
		public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType )
		{
			#region CanonversionTo
			if ( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor ) )
			{
				return true;
			}
			return base.CanConvertTo( context, destinationType );
			#endregion
		}
		public override object ConvertTo( ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType )
		{
			#region ConvertTo
			if ( destinationType == null )
			{
				throw new ArgumentNullException( "null argument" );
			}
			if ( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor ) )
			{
				ConstructorInfo ctor = typeof( Backgrounds ).GetConstructor( Type.EmptyTypes );
				if ( ctor != null )
				{
					return new System.ComponentModel.Design.Serialization.InstanceDescriptor( ctor, null, false );
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
			#endregion
		}
		#endregion
	}

	[
	#region Attributes
	DesignTimeVisible( false ),
	TypeConverter( typeof( BackgroundsConverter ) ),
	Serializable()
	#endregion
	]
	public class Backgrounds
	{
		#region Variables
		private BackgroundStyle m_Style;
		private bool m_Visible;
		/// <summary>
		/// Set from outside; it only changes what ToString returns.
		/// </summary>
		internal bool DesignMode;

		internal event EventHandler InvalidateStyle;
		#endregion

		public Backgrounds()
		{
			#region Constructor
			m_Style		= new BackgroundStyle();
			// Completes the chain: sub-style, then BackgroundStyle, then this object's
			// InvalidateStyle.
			m_Style.InvalidateStyle += new EventHandler( OnInvalidateStyle );
			m_Visible	= true;
			#endregion
		}
		private void OnInvalidateStyle( object sender, EventArgs e )
		{
			#region OnInvalidateStyle
			if ( InvalidateStyle != null )
			{
				InvalidateStyle( sender, e );
			}
			#endregion
		}


		public override string ToString()
		{
			// In design mode, an empty string keeps the property-grid row blank; otherwise the
			// default type name is returned.
			if ( DesignMode )
			{
				return string.Empty;
			}
			else
			{
				return base.ToString();
			}
		}
		#region Properties
		/// <summary>
		/// Gets/sets style of the background
		/// </summary>
		[
		Description( "Gets/sets style of the background" )
		]
		public BackgroundStyle Style
		{
			get
			{
				return m_Style;
			}
			set
			{
				// Null is allowed for both the old and the new style. Replacing the style re-links
				// the event but does not itself raise InvalidateStyle.
				if ( m_Style != null )
				{
					m_Style.InvalidateStyle -= new EventHandler( OnInvalidateStyle );
				}
				m_Style = value;
				if ( m_Style != null )
				{
					m_Style.InvalidateStyle += new EventHandler( OnInvalidateStyle );
				}
			}
		}

		/// <summary>
		/// Gets/sets general visibility of the background for all controls. When this is set to False, no background is painted.
		/// </summary>
		[
		Description( "Gets/sets general visibility of the background for all controls. When this is set to False, no background is painted." )
		]
		public bool Visible
		{
			get
			{
				return m_Visible;
			}
			set
			{
				m_Visible = value;
				// Raises with this object as sender on every assignment, including when the value
				// is unchanged.
				OnInvalidateStyle( this, EventArgs.Empty );
			}
		}
		#endregion
	}
	#endregion
}
