/*
 * Holds the border, back and fade colors and the fill style for a command button's drop-down menu,
 * plus a nested CommandButtonItemStyle for the items inside it. Properties are plain field
 * accessors. As in the item style, private ShouldSerialize methods and a DefaultValue attribute
 * keep default values out of generated code. The nested item style has its own converter, so the
 * property grid shows it as an expandable node inside this one.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using ObriRex.EntrySet;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Summary description for CommandButtonMenuStyle.
	/// </summary>
	/// 
	[Serializable]
	[DesignTimeVisible(false)]
	[TypeConverter(typeof(ObriRex.EntrySet.Controls.CommandButtonMenuStyleConverter))]
    [ToolboxItem(false)]
	public class CommandButtonMenuStyle
	{
		#region Fields

		private Color m_BorderColor = Color.Black;
		private Color m_BackColor = Color.LightGray;
		private Color m_FadeColor = Color.White;
		private FillStyle m_FillStyle = FillStyle.VerticalFading;
		/// <summary>
		/// Created eagerly so ItemStyle has a value after construction; the setter stores the
		/// reference it is given, so two menu styles assigned the same object share it.
		/// </summary>
		private CommandButtonItemStyle m_ItemStyle = new CommandButtonItemStyle();

		#endregion Fields

		#region Constructor

		public CommandButtonMenuStyle()
		{
		}

		#endregion Constructor

		#region Public properties

		/// <summary>
		/// Gets or sets the command menu BorderColor.
		/// </summary>
		[Description("Gets or sets the command menu BorderColor.")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color BorderColor
		{
			get { return m_BorderColor;  }
			set { m_BorderColor = value; }
		}
		private bool ShouldSerializeBorderColor()
		{
			return (m_BorderColor != Color.Black);
		}

		/// <summary>
		/// Gets or sets the command menu BackColor.
		/// </summary>
		[Description("Gets or sets the command menu BackColor.")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
        public Color BackColor
		{
			get { return m_BackColor;  }
			set { m_BackColor = value; }
		}
		private bool ShouldSerializeBackColor()
		{
			// Only a value different from LightGray, the field initializer, is written to designer
			// code.
			return (m_BackColor != Color.LightGray);
		}

		/// <summary>
		/// Gets or sets the command menu FadeColor.
		/// </summary>
		[Description("Gets or sets the command menu BackColor.")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
        public Color FadeColor
		{
			get { return m_FadeColor;  }
			set { m_FadeColor = value; }
		}
		private bool ShouldSerializeFadeColor()
		{
			return (m_FadeColor != Color.White);
		}

		/// <summary>
		/// Gets or sets the command menu FillStyle.
		/// </summary>
		[Description("Gets or sets the command menu FillStyle.")]
		[DefaultValue(FillStyle.VerticalFading)]
        [Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(UITypeEditor))]
        public FillStyle FillStyle
		{
			get { return m_FillStyle;  }
			set { m_FillStyle = value; }
		}

		/// <summary>
		/// Gets or sets the menu item style.
		/// </summary>
        [Description("Gets or sets the menu item style.")]
		public CommandButtonItemStyle ItemStyle
		{
			get { return m_ItemStyle;  }
			set { m_ItemStyle = value; }
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Empty text keeps the collapsed property-grid row blank, as in the item style.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		#endregion

	}
}
