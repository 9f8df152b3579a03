/*
 * Extends the base button style with a menu style, and repaints the attached button when that menu
 * style is replaced.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Defines the Command Style
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[Serializable()]
	[TypeConverter(typeof(CommandButtonStyleConverter))]
	public class CommandButtonStyle : ButtonStyle
	{
		/// <summary>
		/// Each instance starts with its own menu style object, so two button styles never share
		/// one by default.
		/// </summary>
		CommandButtonMenuStyle m_MenuStyle = new CommandButtonMenuStyle();

		public CommandButtonStyle()
		{
		}

		public override string ToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// Gets/sets the menu style of the control.
		/// </summary>
		[CategoryAttribute("Appearance"), DescriptionAttribute("Gets/sets the menu style of the control.")]
		public CommandButtonMenuStyle MenuStyle 
		{
			get {return m_MenuStyle;}
			set 
			{
				m_MenuStyle = value;
				// Button is null until the style is attached, so the call to Invalidate is skipped
				// then; changing individual properties of MenuStyle does not reach this setter.
				if(this.Button != null)
					this.Button.Invalidate();
			}
		}

	}
}
