using ObriRex.EntrySet.Design;
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Designer-editable theme for a multi list; each change raises OnInvalidate so the owner can
	/// repaint.
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(MultiListThemeStyleConverter))]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	public class MultiListThemeStyle:
		ISliderUIEditorConsumer
	{
		/// <summary>
		/// Creates a new MultiListThemeStyle
		/// </summary>
		public MultiListThemeStyle()
		{
		}
		/// <summary>
		/// Returns the description of the MultiListThemeStyle.
		/// </summary>
		/// <returns>String</returns>
		public override string ToString() 
		{
			// Empty so the property grid shows no summary text for the expandable object.
			return string.Empty;
		}
		/// <summary>
		/// Occurs when styles need to be invalidated.
		/// </summary>
		internal event EventHandler OnInvalidate;		
		private void Invalidate()
		{
			if ( OnInvalidate != null )
			{
				OnInvalidate(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// Changing the theme to the same value is ignored and raises no invalidation.
		/// </summary>
		private ScrollbarTheme m_ScrollbarTheme = ScrollbarTheme.System;
		/// <summary>
		/// Gets and sets the theme.
		/// </summary>
		[DefaultValue(ScrollbarTheme.System)]
		[Description("Gets or sets the theme.")]
		[Category("Appearance")]
		public ScrollbarTheme ScrollbarTheme
		{
			get { return m_ScrollbarTheme; }
			set 
			{
				if ( m_ScrollbarTheme == value )
				{
					return;
				}
				m_ScrollbarTheme = value; 
				Invalidate();
			}
		}

		/// <summary>
		/// Found by the designer's Reset naming pattern to return ScrollbarTheme to its default.
		/// </summary>
		private void ResetScrollbarTheme()
		{
			m_ScrollbarTheme = ScrollbarTheme.System;
			Invalidate();
		}

		private double m_ListSaturation = 1;
		/// <summary>
		/// Gets and sets the color saturation.
		/// </summary>
		[Editor(typeof(SliderUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the theme saturation of the list.")]
		[Category("Appearance")]
		[DefaultValue(1d)]
		public double ListSaturation
		{
			get { return m_ListSaturation; }
			set 
			{
				// Saturation is clamped to the range 0 to 1, and invalidation is raised even if
				// the value is unchanged.
				m_ListSaturation = CommonProcs.Constraint(value,0d,1d);
				Invalidate();
			}
		}
		private void ResetListSaturation()
		{
			m_ListSaturation = 1f;
			Invalidate();
		}
		private double m_ListHueShift = 0;
		/// <summary>
		/// Gets and sets the color hue shift.
		/// </summary>
		[DefaultValue(0d)]
		[Category("Appearance")]
		[Editor(typeof(SliderUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the theme hue of the list.")]
		public double ListHueShift
		{
			get { return m_ListHueShift; }
			set 
			{
				// Hue shift is clamped to 0 to 1 like saturation.
				m_ListHueShift = CommonProcs.Constraint(value,0d,1d);
				Invalidate();
			}
		}
		private void ResetListHueShift()
		{
			m_ListHueShift = 0f;
			Invalidate();
		}
		/// <summary>
		/// Receives the adjusted double value of the slider.
		/// </summary>
		/// <param name="val">Double value.</param>
		/// <param name="propertyName">Adjusted property name.</param>
		public void ReturnSliderValue(double val, string propertyName)
		{
			// Called by the slider editor with the property name; unknown names are ignored, and
			// values pass through the setters so clamping applies.
			switch (propertyName)
			{
				case "ListSaturation":
					ListSaturation = val;
					break;
				case "ListHueShift":
					ListHueShift = val;
					break;							
			}
		}

	}

	/// <summary>
	/// Lets the designer write a MultiListThemeStyle through its parameterless constructor; the
	/// changed properties are then written one by one.
	/// </summary>
	internal sealed class MultiListThemeStyleConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
											object value, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor) &&
				value.GetType().FullName == "ObriRex.EntrySet.Lists.MultiListThemeStyle")
			{
				ConstructorInfo ci = typeof(MultiListThemeStyle).GetConstructor(System.Type.EmptyTypes);
				return new InstanceDescriptor(ci, null, false);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
