using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Globalization;
using ObriRex.EntrySet.Design;


namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Configures the style for the GroupBox header control.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	[Serializable()]
	[TypeConverter(typeof(GroupBoxHeaderStyleConverter))]
	public class GroupBoxHeaderStyle
	{
		/// <summary>
		/// These defaults must match the ShouldSerialize methods and DefaultValue attributes below,
		/// or the designer will persist or drop the wrong values.
		/// </summary>
		Color m_BorderColor = Color.Gray;
		Color m_BackColor = Color.LightGray;
		Color m_FadeColor = Color.DimGray;
		Color m_ForeColor = Color.White;
		BorderStyle m_BorderStyle = BorderStyle.Solid;
		FillStyle m_FillStyle = FillStyle.VerticalFading;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="GroupBoxHeaderStyle"/> class.
		/// </summary>
		public GroupBoxHeaderStyle()
		{
		}

		/// <summary>
		/// Returns an empty string.
		/// </summary>
		/// <returns>
		/// An empty <see cref="T:System.String"></see>.
		/// </returns>
		public override string ToString()
		{
			// Returns an empty string so the property grid shows no text beside the expandable
			// node.
			return String.Empty; 
		}

		/// <summary>
		/// Raised after every property change. GroupBoxStyle passes it on to the owning GroupBox.
		/// </summary>
		internal event EventHandler Invalidate;


		

		/// <summary>
		/// Gets or sets the fore color.
		/// </summary>
		/// <value>The color of the fore.</value>
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		[Description("Gets or sets the fore color of the control's header.")]
		public Color ForeColor
		{
			get
			{
				return m_ForeColor;
			}
			set
			{
				m_ForeColor = value;
                
				// There are no subscribers when the instance is not attached to a GroupBoxStyle.
				if(Invalidate!=null)
				{
					Invalidate(this, EventArgs.Empty);
				}
			}
		}

		private bool ShouldSerializeForeColor() 
		{
			return ForeColor != Color.White;
		}

		/// <summary>
		/// Gets or sets the border color.
		/// </summary>
		/// <value>The color of the border.</value>
		[Description("Gets or sets the border color of the control's header.")]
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
                
				if(Invalidate!=null)
				{
					Invalidate(this, EventArgs.Empty);
				}
			}
		}

		private bool ShouldSerializeBorderColor() 
		{
			return BorderColor != Color.Gray;
		}

		/// <summary>
		/// Gets or sets the border style.
		/// </summary>
		/// <value>The border style.</value>
		[DefaultValue(BorderStyle.Solid)]
		[Description("Gets or sets the border style of the control's header.")]
		public BorderStyle BorderStyle
		{
			get
			{
				return m_BorderStyle;
			}
			set
			{
				m_BorderStyle = value;
				if(Invalidate!=null)
				{
					Invalidate(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets the color of the back.
		/// </summary>
		/// <value>The color of the back.</value>
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		[Description("Gets or sets the back color of the control's header.")]
		public Color BackColor
		{
            
			get
			{
				return m_BackColor;
			}
			set
			{
				m_BackColor = value;
				if(Invalidate!=null)
				{
					Invalidate(this, EventArgs.Empty);
				}
			}
		}

		private bool ShouldSerializeBackColor() 
		{
			return BackColor != Color.LightGray;
		}

		/// <summary>
		/// Gets or sets the color of the fade.
		/// </summary>
		/// <value>The color of the fade.</value>
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		[Description("Gets or sets the fade color of the control's header.")]
		public Color FadeColor
		{
			get
			{
				return m_FadeColor;
			}
			set
			{
				m_FadeColor = value;
				if(Invalidate!=null)
				{
					Invalidate(this, EventArgs.Empty);
				}
			}
		}

		private bool ShouldSerializeFadeColor() 
		{
			return FadeColor != Color.DimGray;
		}

		/// <summary>
		/// Gets or sets the fill style.
		/// </summary>
		/// <value>The fill style.</value>
		[Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]
		[DefaultValue(FillStyle.VerticalFading)]
		[Description("Gets or sets the fill style of the control's header.")]
		public FillStyle FillStyle
		{
			get
			{
				return m_FillStyle;
			}
			set
			{
				m_FillStyle = value;
				if(Invalidate!=null)
				{
					Invalidate(this, EventArgs.Empty);
				}
				
			}
		}

		
	}

	/// <summary>
	/// TypeConverter for the GroupBox header style object.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	sealed class GroupBoxHeaderStyleConverter : ExpandableObjectConverter
	{

		/// <summary>
		/// Gets Returns whether this converter can convert an object to the given destination type using the context.
		/// </summary>
		/// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
		/// <param name="destinationType">A Type that represents the type you want to convert to.</param>
		/// <returns>true if this converter can perform the conversion; otherwise, false.</returns>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
		{
			// Lets the designer write code that creates the header style with its parameterless
			// constructor.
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
		/// <exception cref="T:System.ArgumentNullException">The destinationType parameter is null.</exception><exception cref="T:System.ArgumentException">The value parameter is not null and is not a valid type for this converter.</exception><exception cref="T:System.NotSupportedException">The conversion cannot be performed.</exception>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) 
		{
			if (destinationType == null) 
			{
				throw new ArgumentNullException("null argument");
			}
			try
			{
				if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) 
				{
					// Looks up the parameterless constructor.
					System.Reflection.ConstructorInfo ctor = typeof(GroupBoxHeaderStyle ).GetConstructor(new Type[] { });
					if (ctor != null) 
					{
						// The false flag marks the descriptor as incomplete, so the designer also
						// writes each changed property separately.
						return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ctor, new object[] { }, false);
					}
				}
			}
			catch(Exception exception1)
			{
				// A failure is written to Trace, and the conversion falls back to the base
				// converter.
				System.Diagnostics.Trace.WriteLine(exception1.ToString());
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
