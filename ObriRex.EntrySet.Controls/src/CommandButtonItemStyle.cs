/*
 * Holds the colours and fill style used to draw command items in their normal, selected and
 * disabled states. Each colour property has a private ShouldSerialize method that compares against
 * its field initializer, so the designer writes only values changed from those defaults.
 * SelectedFillStyle uses a DefaultValue attribute for the same purpose. The attached converter
 * makes the style expandable in a property grid and lets generated code create it through the
 * parameterless constructor.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Defines the Command Item Style
	/// </summary>
	[DesignTimeVisible(false)]
	[Serializable()]
	[ToolboxItem(false)]
	[TypeConverter(typeof(CommandButtonItemStyleConverter))]
	public class CommandButtonItemStyle 
	{
		/// <summary>
		/// These initializers are the defaults; each ShouldSerialize method and the DefaultValue on
		/// SelectedFillStyle repeat them, so changing one without the other makes the designer
		/// write or omit values wrongly.
		/// </summary>
		Color m_ForeColor = Color.Black;
		Color m_SelectedBorderColor = Color.LightBlue;
		Color m_SelectedBackColor = Color.LightBlue;
		Color m_SelectedForeColor = Color.Black;
		Color m_SelectedFadeColor = Color.White;
		Color m_DisabledForeColor = Color.Gray;

		FillStyle m_SelectedFillStyle = FillStyle.Horizontal;

		/// <summary>
		/// Returning an empty string keeps the collapsed row for this expandable object blank in
		/// the property grid.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// Gets or sets the command item ForeColor
		/// </summary>
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		[DescriptionAttribute("Gets or sets the command item ForeColor.")]
		public System.Drawing.Color ForeColor { 
			get 
			{
				return m_ForeColor;
			}
			set 
			{
				m_ForeColor = value;
			}
		}

		/// <summary>
		/// The designer finds ShouldSerialize methods by name through reflection, so they may stay
		/// private. Color equality also compares names, so Color.FromArgb(0, 0, 0) is not equal to
		/// Color.Black and would still be serialized.
		/// </summary>
		private bool ShouldSerializeForeColor() 
		{
			return m_ForeColor != System.Drawing.Color.Black;
		}

		/// <summary>
		/// Gets or sets the command item selected BorderColor
		/// </summary>
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		[DescriptionAttribute("Gets or sets the command item BorderColor.")]
		public System.Drawing.Color SelectedBorderColor { 
			get 
			{
				return m_SelectedBorderColor;
			}
			set 
			{
				m_SelectedBorderColor = value;
			}
		}

		/// <summary>
		/// Selected border and selected back colour share the LightBlue default, but each is
		/// checked on its own.
		/// </summary>
		private bool ShouldSerializeSelectedBorderColor() 
		{
			return m_SelectedBorderColor != System.Drawing.Color.LightBlue;
		}

		/// <summary>
		/// Gets or sets the command item selected BackColor
		/// </summary>
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		[DescriptionAttribute("Gets or sets the command item selected BackColor.")]
		public System.Drawing.Color SelectedBackColor { 
			get 
			{
				return m_SelectedBackColor;
			}
			set 
			{
				m_SelectedBackColor = value;
			}
		}

		private bool ShouldSerializeSelectedBackColor() 
		{
			return m_SelectedBackColor != System.Drawing.Color.LightBlue;
		}

		/// <summary>
		/// Gets or sets the command item selected ForeColor
		/// </summary>
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		[DescriptionAttribute("Gets or sets the command item selected ForeColor.")]
		public Color SelectedForeColor { 
			get 
			{
				return m_SelectedForeColor;
			}
			set 
			{
				m_SelectedForeColor = value;
			}
		}

		private bool ShouldSerializeSelectedForeColor() 
		{
			return m_SelectedForeColor != System.Drawing.Color.Black;
		}

		/// <summary>
		/// Gets or sets the command item selected FadeColor
		/// </summary>
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		[DescriptionAttribute("Gets or sets the command item selected FadeColor.")]
		public Color SelectedFadeColor { 
			get 
			{
				return m_SelectedFadeColor;
			}
			set 
			{
				m_SelectedFadeColor = value;
			}
		}

		private bool ShouldSerializeSelectedFadeColor() 
		{
			return m_SelectedFadeColor != System.Drawing.Color.White;
		}

		/// <summary>
		/// Gets or sets the Command Item Style FillStyle
		/// </summary>
		[Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]
		[DescriptionAttribute("Gets or sets the command item selected FillStyle.")]
		[DefaultValue(FillStyle.Horizontal)]
		public FillStyle SelectedFillStyle 
		{
			// There is no ShouldSerialize method here; the DefaultValue attribute must match the
			// Horizontal initializer for the designer to skip the default.
			get { return m_SelectedFillStyle; }
			set 
			{ 
				m_SelectedFillStyle = value;
			}
		}

		/// <summary>
		/// Gets or sets the command item disabled ForeColor
		/// </summary>
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		[DescriptionAttribute("Gets or sets the command item disabled ForeColor.")]
		public Color DisabledForeColor { 
			get 
			{
				return m_DisabledForeColor;
			}
			set 
			{
				m_DisabledForeColor = value;
			}
		}

		private bool ShouldSerializeDisabledForeColor() 
		{
			return m_DisabledForeColor != System.Drawing.Color.Gray;
		}
	}


	/// <summary>
	/// This is the type converter used by CommandButtonItemStyle
	/// </summary>
	internal sealed class CommandButtonItemStyleConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			// Reporting InstanceDescriptor support is what lets designer code generation emit a
			// constructor call for this style.
			if (destinationType == typeof(InstanceDescriptor))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}


		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == null)
			{
				throw new ArgumentNullException("null argument");
			}
			if (destinationType == typeof(InstanceDescriptor))
			{
				// An empty type array selects the public parameterless constructor, which here is
				// the implicit default one.
				ConstructorInfo constructor = typeof(CommandButtonItemStyle).GetConstructor(new Type[0]);

				if (constructor != null)
				{
					// Passing false marks the description incomplete, so the serializer also
					// writes the individual property values whose ShouldSerialize check returns
					// true.
					return new InstanceDescriptor(constructor, new object[0], false);
				}
			}
			// Any other target type falls back to the expandable converter's normal handling.
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
