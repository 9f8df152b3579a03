/*
 * Holds the background and border colors used to mark today's date, and raises InvalidateStyle
 * whenever either color is set directly or copied from another style with ApplyStyle. Designer
 * defaults are a Transparent background and a Red border, and the ShouldSerialize and Reset pairs
 * keep only changed colors in generated code. The converter makes the style expandable in the
 * property grid and lets the code serializer rebuild it through its parameterless constructor.
 */
using System;
using System.ComponentModel;
using ObriRex.ScheduleSet.Design;

namespace ObriRex.ScheduleSet.Calendars
{
	/// <summary>
	/// Style representing today date to be rendered by Calendar.
	/// </summary>
	[Serializable]
		[ToolboxItem(false)]
		[TypeConverter(typeof (CalendarTodayStyleConverter))]
		[DesignTimeVisible(false)]
		public class CalendarTodayStyle
	{
		internal event EventHandler InvalidateStyle;

		/// <summary>
		/// Applies currect style to this style.
		/// </summary>
		/// <param name="style"></param>
		public void ApplyStyle(CalendarTodayStyle style)
		{
			// Both fields are written before a single Invalidate, so listeners see one change
			// instead of one per color.
			m_BackColor = style.BackColor;
			m_BorderColor = style.BorderColor;
			Invalidate();
		}

		internal void Invalidate()
		{
			if (InvalidateStyle != null)
				InvalidateStyle(this, new EventArgs());
		}

		/// <summary>
		/// Retrieves a string representation of the style.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// An empty string leaves the collapsed entry in the property grid without value text.
			return string.Empty;
		}

		/// <summary>
		/// Gets or sets style background color.
		/// </summary>
		[Description("Background color"),
			Editor(typeof (ColorUIEditor),
				typeof (System.Drawing.Design.UITypeEditor))]
				public System.Drawing.Color BackColor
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
		/// Matches the field initializer, so only a background other than Transparent is written by
		/// the designer.
		/// </summary>
		private bool ShouldSerializeBackColor()
		{
			return BackColor != System.Drawing.Color.Transparent;
		}

		private void ResetBackColor()
		{
			this.BackColor = System.Drawing.Color.Transparent;
		}

		/// <summary>
		/// Gets or sets style border color.
		/// </summary>
		[Editor(typeof (ColorUIEditor),
			typeof (System.Drawing.Design.UITypeEditor)),
			Description("Border color")]
			public System.Drawing.Color BorderColor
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
		/// <summary>
		/// Matches the Red initializer of m_BorderColor; Reset restores that same value.
		/// </summary>
		private bool ShouldSerializeBorderColor()
		{
			return this.BorderColor != System.Drawing.Color.Red;
		}

		private void ResetBorderColor()
		{
			this.BorderColor = System.Drawing.Color.Red;
		}

		private System.Drawing.Color m_BackColor = System.Drawing.Color.Transparent;
		private System.Drawing.Color m_BorderColor = System.Drawing.Color.Red;
	}

	#region "CalendarTodayStyleConverter Class"
	/// <summary>
	/// TypeConverter for CalendarTodayStyle objects.
	/// </summary>
	[Serializable]
		[ToolboxItem(false)]
		[DesignTimeVisible(false)]
		internal sealed class CalendarTodayStyleConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof (System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			// Only an object whose runtime type name is exactly CalendarTodayStyle takes the
			// InstanceDescriptor path; other targets and types fall back to the base converter.
			if (destinationType != typeof (System.ComponentModel.Design.Serialization.InstanceDescriptor) ||
				value.GetType().FullName != "ObriRex.ScheduleSet.Calendars.CalendarTodayStyle")
			{
				return base.ConvertTo(context, culture, value, destinationType);
			}

			// The descriptor names the parameterless constructor with no arguments and isComplete
			// false, so the serializer creates the object and then writes its properties
			// separately.
			return new System.ComponentModel.Design.Serialization.InstanceDescriptor(
				typeof (CalendarTodayStyle).GetConstructor(Type.EmptyTypes), null, false);
		}
	}
	#endregion
}
