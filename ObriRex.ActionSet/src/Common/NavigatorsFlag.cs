using System;
using System.Drawing;
using System.ComponentModel;

namespace ObriRex.ActionSet.Common
{
	#region Flag Delegate Declaration

	internal delegate Color ColorFunction(Color c);

	#endregion

	#region NavigatorsFlag Class

	/// <summary>
	/// A colored flag with a shape and an optional value.
	/// </summary>
	[Serializable()]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	[TypeConverter(typeof(FlagConverter))]
	public class NavigatorsFlag
	{
		#region Public Constructors

		/// <summary>
		/// Class constructor.
		/// </summary>
		public NavigatorsFlag()
		{
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="color">The <see cref="Color"/> applied to the flag.</param>
		public NavigatorsFlag(Color color)
		{
			m_Color = color;
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="color">The <see cref="Color"/> applied to the flag.</param>
		/// <param name="flagStyle">The style of the flag.</param>
		public NavigatorsFlag(Color color, NavigatorsFlagShape flagStyle)
		{
			m_Color = color;
			m_FlagStyle = flagStyle;
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="color">The <see cref="Color"/> applied to the flag.</param>
		/// <param name="data">The value to store in the flag.</param>
		public NavigatorsFlag(Color color, object data)
		{
			m_Color = color;
			m_Data = data;
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="color">The <see cref="Color"/> applied to the flag.</param>
		/// <param name="flagStyle">The style of the flag.</param>
		/// <param name="data">The value to store in the flag.</param>
		public NavigatorsFlag(Color color, NavigatorsFlagShape flagStyle, object data)
		{
			m_Color = color;
			m_Data = data;
			m_FlagStyle = flagStyle;
		}
		#endregion

		#region Internal Events

		/// <summary>
		/// Occurs when the flag characteristics have changed and you should recalculate its appearance.
		/// </summary>
		internal event EventHandler InvalidateStyle;

		#endregion

		#region Internal Event Method

		/// <summary>
		/// The event is always raised with the flag itself as sender and empty arguments. The
		/// parameters passed in are ignored.
		/// </summary>
		private void OnInvalidateStyle(object sender, EventArgs e)
		{
		// If any event handler is registered, raise the event.
			if (InvalidateStyle != null)
				InvalidateStyle(this, EventArgs.Empty);
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns a String that represents the current Object.
		/// </summary>
		/// <returns>A String that represents the current Object.</returns>
		public override String ToString()
		{
			// An empty string means the collapsed row of this expandable property shows no text
			// beside the flag.
			return string.Empty;
		}

		/// <summary>
		/// This methods copies the flag style and colors.
		/// </summary>
		/// <param name="flag">The <see cref="NavigatorsFlag"/> to copy from.</param>
		public void Copy(NavigatorsFlag flag)
		{
			// Only the color and the shape are copied, and Data keeps its own value. A single
			// InvalidateStyle is raised after both fields change, not one per field.
			m_Color = flag.Color;
			m_FlagStyle = flag.Shape;
			OnInvalidateStyle(this, EventArgs.Empty);
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the <see cref="Color"/> associated with this flag.
		/// </summary>
		[Description("The flag color.")]
		public Color Color
		{
			get 
			{
				return m_Color;
			}
			set 
			{
				m_Color = value;
				OnInvalidateStyle(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Red is treated as the default here, in ResetColor and in the field initializer. All
		/// three must change together, or the designer will write or drop the color at the wrong
		/// times.
		/// </summary>
		private bool ShouldSerializeColor()
		{
			return m_Color != Color.Red;
		}

		private void ResetColor()
		{
			m_Color = Color.Red;
		}

		/// <summary>
		/// Gets or sets value associated with this flag.
		/// </summary>
		[Description("The value associated with the Flag.")]
		[TypeConverter(typeof(System.ComponentModel.StringConverter))]
		public object Data
		{
			get 
			{
				return m_Data;
			}
			set 
			{
				m_Data = value;
				OnInvalidateStyle(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Data is written by the designer only when it is non-null.
		/// </summary>
		private bool ShouldSerializeData()
		{
			return m_Data != null;
		}

		/// <summary>
		/// Gets or sets style of this flag.
		/// </summary>
		[Description("The style of the Flag.")]
		[DefaultValue(NavigatorsFlagShape.Flag)]
        public NavigatorsFlagShape Shape
		{
			get 
			{
				return m_FlagStyle;
			}
			set 
			{
				m_FlagStyle = value;
				OnInvalidateStyle(this, EventArgs.Empty);
			}
		}

		private void ResetFlagStyle()
		{
			m_FlagStyle = NavigatorsFlagShape.Flag;
		}
		#endregion

		#region Private Varaiables

		/// <summary>
		/// A flag built with the parameterless constructor is red. This is the value the serializer
		/// counts on when it skips the color.
		/// </summary>
		private Color m_Color = Color.Red;
		private object m_Data;
		private NavigatorsFlagShape m_FlagStyle;
		#endregion
	}
	#endregion

	#region FlagConverter Class

	[Serializable]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal sealed class FlagConverter : System.ComponentModel.ExpandableObjectConverter
	{
		/// <summary>
		/// Declaring InstanceDescriptor support is what lets designer code generation emit the flag
		/// as a constructor call.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

	    public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) 
		{
			// Only an exact NavigatorsFlag matches, because the check compares the full type name
			// and subclasses fall through to the base. The descriptor names the parameterless
			// constructor with isComplete false, so the generated code is new NavigatorsFlag()
			// followed by separate property assignments.
			if ((destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) && (value.GetType().FullName == "ObriRex.ActionSet.Common.NavigatorsFlag")) 
			{
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(typeof(NavigatorsFlag).GetConstructor(Type.EmptyTypes), null, false);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
    }
	#endregion
}
