/*
 * Holds a label's visual settings (colours, font, fill, shape, border and underline) and signals
 * each change to whatever draws it. Each property setter stores the value and calls Invalidate.
 * Invalidate raises InvalidateStyle, then repaints the attached control and, for controls other
 * than Label, its parent as well. Setting Shape also raises OnShapeSet after the repaint request.
 * The ShouldSerialize methods and DefaultValue attributes match the field initializers so the
 * designer writes only changed values, and LabelStyleConverter makes the object expandable and
 * re-creatable in designer code.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
	[Serializable]
	[ToolboxItem(false), DesignTimeVisible(false),TypeConverterAttribute(typeof(LabelStyleConverter))]
	public class LabelStyle
	{
		#region Private variables


		/// <summary>
		/// The control to repaint on changes. While it is null, changes only raise the events.
		/// </summary>
		private Control m_Control;
		private Color m_ForeColor = Color.Black;
		private Color m_BackColor = Color.Transparent;
		private Color m_FadeColor = Color.RoyalBlue;
		private Color m_UnderlineColor = Color.Red;
		private UnderlineStyle m_UnderlineStyle = UnderlineStyle.WiggleLine;
		/// <summary>
		/// These initial values are the defaults that the ShouldSerialize methods and DefaultValue
		/// attributes compare against, so change them together.
		/// </summary>
		private Font m_Font = new Font("Microsoft Sans Serif",(float)8.25);
		private FillStyle m_FillStyle =  FillStyle.Fixed;
		private Shape m_Shape =Shape.Classic;
		private Color m_BorderColor = Color.RoyalBlue;
		private BorderStyle m_Border = BorderStyle.None;

		private event EventHandler m_InvalidateStyle;
		private event EventHandler m_ShapeSet;

		#endregion;

		#region Constructors

		public LabelStyle()
		{
			
		}

		/// <summary>
		/// Binds the style to a control so that later changes repaint it.
		/// </summary>
		public LabelStyle(Control ctrl):this()
		{
			m_Control = ctrl;
		}

		#endregion;

		#region Public Methods

		/// <summary>
		/// This copies every visual setting from another style but not the owning control or its
		/// subscribers. The font is rebuilt with the source's style.
		/// </summary>
		public void ApplyStyle(LabelStyle style)
		{
			// Fields are written directly rather than through the setters, so the event and
			// repaint happen once at the end instead of once per property.
			m_BackColor = style.BackColor;
			m_Border = style.BorderStyle;
			m_BorderColor = style.BorderColor;
			m_FadeColor = style.m_FadeColor;
			m_FillStyle = style.FillStyle;
			// Builds a new Font from the source font and its style, so this style does not share
			// the source's Font instance.
			m_Font = new Font(style.Font,style.Font.Style);
			m_ForeColor = style.ForeColor;
			m_Shape = style.Shape;
			m_UnderlineColor = style.UnderlineColor;
			m_UnderlineStyle = style.UnderlineStyle;
			this.Invalidate();
		}

		#endregion

		#region Internal Events

		internal event EventHandler InvalidateStyle
		{
			add
			{
				m_InvalidateStyle += value;
			}
			remove
			{
				m_InvalidateStyle -= value;
			}
		}

		#endregion;
		
		#region Internal methods

		/// <summary>
		/// The event goes out before the control repaint, and nothing is raised when no handler is
		/// attached.
		/// </summary>
		internal void Invalidate()
		{
			if (m_InvalidateStyle != null)
			{
				m_InvalidateStyle(this,EventArgs.Empty);
			}

			if (m_Control == null)
				return;

			m_Control.Invalidate();
			// A Label is only invalidated itself; any other control also makes its parent repaint,
			// if it has one.
			if (!(m_Control is Label))
			{
				if (m_Control.Parent != null)
				{
					m_Control.Parent.Invalidate();
				}
			}
		}

		/// <summary>
		/// Detaches the style from its control, which Label does when it drops the style.
		/// </summary>
		public void Dispose()
		{
			m_Control = null;
		}

		/// <summary>
		/// Replaces the attached control without raising any event.
		/// </summary>
		internal void SetLabel(Control ctrl)
		{
			m_Control = ctrl;
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Returns an empty string, so a property grid shows no summary text beside the expandable
		/// entry.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Stores the colour and repaints without copying it to the control, unlike the ForeColor
		/// setter.
		/// </summary>
		internal void SetForeColor(Color color)
		{
			m_ForeColor = color;
			this.Invalidate();
		}

		[Editor(typeof(ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor)),Description("Fore color for the label")]
		public Color ForeColor
		{
			set
			{
				m_ForeColor = value;
				this.Invalidate();
				// For a Label, the colour is also pushed to the control's own ForeColor after the
				// repaint request.
				if ((m_Control != null)&&(m_Control is Label))
				{
					m_Control.ForeColor = value;
				}
			}
			get
			{
				return  m_ForeColor;
			}
		}

		/// <summary>
		/// Returns true only when the colour differs from Black, so the default is left out of
		/// designer code.
		/// </summary>
		private bool ShouldSerializeForeColor()
		{
			return ! (ForeColor == System.Drawing.Color.Black);
		}


		internal void SetBackColor(Color color)
		{
			m_BackColor = color;
			this.Invalidate();
		}

		[Editor(typeof(ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor)),Description("Label Back color")]
		public Color BackColor
		{
			set
			{
				m_BackColor = value;
				this.Invalidate();
			}
			get
			{
				return  m_BackColor;
			}
		}

		private bool ShouldSerializeBackColor()
		{
			return ! (BackColor == System.Drawing.Color.Transparent);
		}

		[Editor(typeof(ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor)),Description("Label fade color")]
		public Color FadeColor
		{
			set
			{
				m_FadeColor = value;
				this.Invalidate();
			}
			get
			{
				return  m_FadeColor;
			}
		}

		private bool ShouldSerializeFadeColor()
		{
			return ! (FadeColor == System.Drawing.Color.RoyalBlue);
		}

		[Editor(typeof(ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor)),Description("Label border color")]
		public Color BorderColor
		{
			set
			{
				m_BorderColor = value;
				this.Invalidate();
			}
			get
			{
				return  m_BorderColor;
			}
		}

		private bool ShouldSerializeBorderColor()
		{
			return ! (BorderColor == System.Drawing.Color.RoyalBlue);
		}

		/// <summary>
		/// Stores the given Font instance as is, like the Font setter, rather than copying it as
		/// ApplyStyle does.
		/// </summary>
		internal void SetFont(Font font)
		{
			m_Font = font;
			this.Invalidate();
		}

		[Description("Gets or sets the font of the control.")]
		public Font Font
		{
			set
			{
				m_Font = value;
				this.Invalidate();
			}
			get
			{
				return m_Font;
			}
		}

		[Editor(typeof(FillStyleEditor),typeof(System.Drawing.Design.UITypeEditor)),Description("Label fill style"),DefaultValue(FillStyle.Fixed)]
		public FillStyle FillStyle
		{
			set
			{
				m_FillStyle = value;
				this.Invalidate();
			}
			get
			{
				return m_FillStyle;
			}
		}

		[Description("Label shape"),DefaultValue(Shape.Classic)]
		public Shape Shape
		{
			set
			{
				m_Shape = value;
				this.Invalidate();
				// Runs after Invalidate, so OnShapeSet handlers see the new shape with the repaint
				// already requested.
				this.ShapeSet();
			}
			get
			{
				return m_Shape;
			}
		}

		[Description("Label border style"),DefaultValue(BorderStyle.None)]
		public BorderStyle BorderStyle
		{
			set
			{
				m_Border = value;
				this.Invalidate();
			}
			get
			{
				return m_Border;
			}
		}

		[Editor(typeof(ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor)),Description("Label underline color")]
		public Color UnderlineColor
		{
			set
			{
				m_UnderlineColor = value;
				this.Invalidate();
			}
			get
			{
				return m_UnderlineColor;
			}
		}


		private bool ShouldSerializeUnderlineColor()
		{
			return ! (UnderlineColor == System.Drawing.Color.Red);
		}

		[Description("Label underline style"),DefaultValue(UnderlineStyle.WiggleLine)]
		public UnderlineStyle UnderlineStyle
		{
			set
			{
				m_UnderlineStyle = value;
				this.Invalidate();
			}
			get
			{
				return m_UnderlineStyle;
			}
		}

		#endregion

		#region Internal Event Declarations

		private void ShapeSet()
		{
			if (m_ShapeSet != null)
			{
				m_ShapeSet(this,EventArgs.Empty);
			}
		}

		///<exclude/>
		internal event EventHandler OnShapeSet
		{
			add
			{
				m_ShapeSet += value;
			}
			remove
			{
				m_ShapeSet -= value;
			}
		}

		#endregion
	}

	/// <summary>
	/// Lets the property grid expand the style into its properties and tells the designer
	/// serializer how to create it in code.
	/// </summary>
	[Serializable]
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal sealed class LabelStyleConverter : ExpandableObjectConverter
	{

		#region Methods

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			// Reporting InstanceDescriptor support lets code generation ask ConvertTo for a
			// constructor call.
			if (destinationType == typeof(InstanceDescriptor)) 
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if(destinationType == null)
			{
				throw new ArgumentNullException("null argument");
			}
			
			if(destinationType == typeof(InstanceDescriptor))
			{
				ConstructorInfo ctor = typeof(LabelStyle).GetConstructor(System.Type.EmptyTypes);
				if(ctor != null)
				{
					// Describes a call to the parameterless constructor with no arguments. The
					// false marks the description as incomplete, so the serializer also writes out
					// the individual property values.
					return new InstanceDescriptor(ctor, null, false);
				}
			}
			// Other destinations, and the case where the constructor cannot be found, fall through
			// to the base converter.
			return base.ConvertTo(context, culture, value, destinationType);
		}
		#endregion
	}
}
