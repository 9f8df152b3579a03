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
	/// Defines the Command Style
	/// </summary>
	[DesignTimeVisible(false)]
	[Serializable()]
	[ToolboxItem(false)]
	[TypeConverter(typeof(CommandButtonMenuStyleConverter))]
	public class CommandButtonMenuStyle 
	{
		/// <summary>
		/// These defaults must match the values checked in the ShouldSerialize methods below.
		/// Otherwise unchanged colours are written to generated code, or changed ones are lost.
		/// </summary>
		Color m_BorderColor = Color.Black;
		Color m_BackColor = Color.LightGray;
		Color m_FadeColor = Color.White;

		/// <summary>
		/// FillStyle relies on its DefaultValue attribute, so the attribute and this initializer
		/// must stay equal.
		/// </summary>
		FillStyle m_FillStyle = FillStyle.Horizontal;

		/// <summary>
		/// Each menu style creates its own item style. The setter stores any replacement as given,
		/// with no null check.
		/// </summary>
		CommandButtonItemStyle m_ItemStyle = new CommandButtonItemStyle();

		/// <summary>
		/// The empty text keeps a type name out of the collapsed property grid row.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// Gets or sets the command menu BorderColor
		/// </summary>
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		[DescriptionAttribute("Gets or sets the command menu BorderColor.")]
		public System.Drawing.Color BorderColor { 
			get 
			{
				return m_BorderColor;
			}
			set 
			{
				m_BorderColor = value;
			}
		}

		private bool ShouldSerializeBorderColor() 
		{
			return m_BorderColor != System.Drawing.Color.Black;
		}

		/// <summary>
		/// Gets or sets the command menu BackColor
		/// </summary>
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		[DescriptionAttribute("Gets or sets the command menu BackColor.")]
		public Color BackColor { 
			get 
			{
				return m_BackColor;
			}
			set 
			{
				m_BackColor = value;
			}
		}

		private bool ShouldSerializeBackColor() 
		{
			return m_BackColor != System.Drawing.Color.LightGray;
		}

		/// <summary>
		/// Gets or sets the command menu FadeColor
		/// </summary>
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		[DescriptionAttribute("Gets or sets the command menu BackColor.")]
		public Color FadeColor { 
			get 
			{
				return m_FadeColor;
			}
			set 
			{
				m_FadeColor = value;
			}
		}

		private bool ShouldSerializeFadeColor() 
		{
			return m_FadeColor != System.Drawing.Color.White;
		}

		/// <summary>
		/// Gets or sets the command menu FillStyle
		/// </summary>
		[Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]
		[DescriptionAttribute("Gets or sets the command menu FillStyle.")]
		[DefaultValueAttribute(FillStyle.Horizontal)]
		public FillStyle FillStyle 
		{
			get { return m_FillStyle; }
			set 
			{ 
				m_FillStyle = value;
			}
		}

		/// <summary>
		/// Gets or sets the style that should be applied to each of the menu's items.
		/// </summary>
		[DescriptionAttribute("Gets or sets the menu item style.")]
		public CommandButtonItemStyle ItemStyle { 
			get 
			{
				return m_ItemStyle;
			}
			set 
			{
				m_ItemStyle = value;
			}
		}
	}

	/// <summary>
	/// This is the type converter used by CommandButtonMenuStyle
	/// </summary>
	internal sealed class CommandButtonMenuStyleConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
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
				// The menu style is rebuilt from its parameterless constructor. Because the
				// descriptor is incomplete, changed colours and ItemStyle are then serialized as
				// property assignments.
				ConstructorInfo constructor = typeof(CommandButtonMenuStyle).GetConstructor(new Type[0]);

				if (constructor != null)
				{
					return new InstanceDescriptor(constructor, new object[0], false);
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
