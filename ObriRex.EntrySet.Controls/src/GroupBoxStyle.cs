using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Configures the style for the GroupBox  
	/// </summary>
	[TypeConverter(typeof(GroupBoxStyleConverter))]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[Serializable()]
	
	public class GroupBoxStyle
	{
		Color m_BackColor;
		Color m_FadeColor;
		FillStyle m_FillStyle;
		Color m_BorderColor;
		BorderStyle m_BorderStyle;
		Theme m_Theme;
		Font m_Font;
		GroupBoxHeaderStyle m_HeaderStyle;

		/// <summary>
		/// Initializes a new instance of the <see cref="GroupBoxStyle"/> class.
		/// </summary>
		public GroupBoxStyle()
		{
			// These defaults must match the ShouldSerialize methods and the Theme DefaultValue
			// attribute below.
			this.m_BackColor = Color.Transparent;
			this.m_FadeColor = Color.LightGray;
			this.m_FillStyle = FillStyle.OneColor;
			this.m_BorderColor = Color.DarkGray;
			this.m_BorderStyle = BorderStyle.Solid;
			this.m_Theme = Theme.Windows;
			// Each style instance gets its own Font object.
			this.m_Font = new Font("Microsoft Sans Serif", 8.25f);
			this.m_HeaderStyle = new GroupBoxHeaderStyle();
			// Changes to the header are passed on through this style's Invalidate, so the GroupBox
			// repaints.
			this.m_HeaderStyle.Invalidate +=new EventHandler(OnInvalidateStyle);
		}

		/// <summary>
		/// Returns an empty string.
		/// </summary>
		/// <returns>
		/// An empty <see cref="T:System.String"></see>.
		/// </returns>
		public override string ToString()
		{
			return string.Empty;
		}
		internal event EventHandler Invalidate;

		
		/// <summary>
		/// Passes header changes on with this style as the sender.
		/// </summary>
		private void OnInvalidateStyle(object sender, EventArgs e)
		{
			if(Invalidate != null)
			{
				Invalidate(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets or sets the color of the back.
		/// </summary>
		/// <value>The color of the back.</value>
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		[Description("Gets or sets the back color of the control.")]
		public Color BackColor
		{
            
			get
			{
				return m_BackColor;
			}
			set
			{
				m_BackColor = value;
				if(Invalidate != null)
				{
					Invalidate(this, EventArgs.Empty);
				}
			}
		}

		private bool ShouldSerializeBackColor() 
		{
			return BackColor != Color.Transparent;
		}

		/// <summary>
		/// Gets or sets the color of the fade.
		/// </summary>
		/// <value>The color of the fade.</value>
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		[Description("Gets or sets the fade color of the control.")]
		public Color FadeColor
		{
			get
			{
				return m_FadeColor;
			}
			set
			{
				m_FadeColor = value;
				if(Invalidate != null)
				{
					Invalidate(this, EventArgs.Empty);
				}
			}
		}

		private bool ShouldSerializeFadeColor() 
		{
			return FadeColor != Color.LightGray;
		}

		/// <summary>
		/// Gets or sets the fill style.
		/// </summary>
		/// <value>The fill style.</value>
		[Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]
		[Description("Gets or sets the fill style of the control.")]
		public FillStyle FillStyle
		{
			get
			{
				return m_FillStyle;
			}
			set
			{
				m_FillStyle = value;
				if(Invalidate != null)
				{
					Invalidate(this, EventArgs.Empty);
				}
			}
		}

		private bool ShouldSerializeFillStyle() 
		{
			return FillStyle != FillStyle.OneColor;
		}

		/// <summary>
		/// Gets or sets the border color.
		/// </summary>
		/// <value>The color of the border.</value>
		[Description("Gets or sets the border color of the control.")]
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color BorderColor
		{
			get
			{
				return m_BorderColor;
			}
			set
			{
				m_BorderColor = value;
				if(Invalidate != null)
				{
					Invalidate(this, EventArgs.Empty);
				}
			}
		}

		private bool ShouldSerializeBorderColor() 
		{
			return BorderColor != Color.DarkGray;
		}

		/// <summary>
		/// Gets or sets the border style.
		/// </summary>
		/// <value>The border style.</value>
		[Description("Gets or sets the border style of the control.")]
		public BorderStyle BorderStyle
		{
			get
			{
				return m_BorderStyle;
			}
			set
			{
				m_BorderStyle = value;
				if(Invalidate != null)
				{
					Invalidate(this, EventArgs.Empty);
				}
			}
		}

		private bool ShouldSerializeBorderStyle() 
		{
			return BorderStyle != BorderStyle.Solid;
		}
		
		
		/// <summary>
		/// Gets or sets the theme.
		/// </summary>
		/// <value>The theme.</value>
		[Description("Gets or sets the shape of the control.")]
		[DefaultValue(Theme.Windows)]
		public Theme Theme
		{
			get
			{
				return m_Theme;
			}
			set
			{
				m_Theme = value;
				if(Invalidate != null)
				{
					Invalidate(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets the font.
		/// </summary>
		/// <value>The font.</value>
		[Description("Gets or sets the font of the control.")]
		public Font Font
		{
			get
			{
				return m_Font;
			}
			set
			{
				m_Font = value;
				if(Invalidate != null)
				{
					Invalidate(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets the header style.
		/// </summary>
		/// <value>The header style.</value>
		[Description("Gets or sets the header style of the control.")]
		public GroupBoxHeaderStyle HeaderStyle
		{
			get
			{
				return m_HeaderStyle;
			}
			// Replacing the header object only moves the relay. The setter raises no Invalidate of
			// its own.
			set
			{
				if(m_HeaderStyle!=null)
				{
					// The old header is unhooked so its changes no longer reach this style. A null
					// value is accepted.
					m_HeaderStyle.Invalidate -=new EventHandler(OnInvalidateStyle);
				}
				m_HeaderStyle = value;
				if(m_HeaderStyle!=null)
				{
					m_HeaderStyle.Invalidate +=new EventHandler(OnInvalidateStyle);
				}
			}
		}
	}


	/// <summary>
	/// TypeConverter for the GroupBox style object.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	sealed class GroupBoxStyleConverter : ExpandableObjectConverter
	{

		/// <summary>
		/// Gets Returns whether this converter can convert an object to the given destination type using the context.
		/// </summary>
		/// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
		/// <param name="destinationType">A Type that represents the type you want to convert to.</param>
		/// <returns>true if this converter can perform the conversion; otherwise, false.</returns>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				return true;
			}
			else 
			{
				return base.CanConvertTo(context, destinationType);
			}
		}
		/// <summary>
		/// Converts the given value object to the specified type, using the specified context and culture information.
		/// </summary>
		/// <param name="context">An optional <see cref="T:System.ComponentModel.ITypeDescriptorContext"></see>  that provides a format context.</param>
		/// <param name="culture">A <see cref="T:System.Globalization.CultureInfo"></see>. If null is passed, the current culture is assumed.</param>
		/// <param name="value">The <see cref="T:System.Object"></see>  to convert.</param>
		/// <param name="destinationType">The <see cref="T:System.Type"></see> to convert the value parameter to.</param>
		/// <returns>
		/// An <see cref="T:System.Object"></see> that represents the converted value.
		/// </returns>
		/// <exception cref="T:System.ArgumentNullException">The destinationType parameter is null.</exception>
		/// <exception cref="T:System.ArgumentException">The value parameter is not null and is not a valid type for this converter.</exception>
		/// <exception cref="T:System.NotSupportedException">The conversion cannot be performed.</exception>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) 
		{
			if (destinationType == null) 
			{
				throw new ArgumentNullException("null argument");
			}
			// Lets the designer write code that creates the style with its parameterless
			// constructor.
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) 
			{
				System.Reflection.ConstructorInfo ctor = typeof(GroupBoxStyle ).GetConstructor(new Type[] { });
				if (ctor != null) 
				{
					// The false flag marks the descriptor as incomplete, so the designer also
					// writes each changed property, including the nested header style.
					return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ctor, new object[] { }, false);
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
	
}
