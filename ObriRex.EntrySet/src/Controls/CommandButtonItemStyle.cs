/*
 * Holds the colors and fill style a command button uses to draw one menu item in its normal,
 * selected and disabled states. Every property is a plain field read and write with no validation
 * or change notification, so drawing code sees a new value only when it next reads it. Each color
 * has a private ShouldSerialize method that the designer finds by name through reflection, and the
 * fill style uses DefaultValue instead. Either way, only values that differ from the field
 * initializers are written into form code. The type converter attribute makes the object
 * expandable in the property grid and lets the designer recreate it from its parameterless
 * constructor.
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
	/// Summary description for CommandButtonItemStyle.
	/// </summary>
	/// 
	[Serializable]
	[DesignTimeVisible(false)]
	[TypeConverter(typeof(ObriRex.EntrySet.Controls.CommandButtonItemStyleConverter))]
    [ToolboxItem(false)]
	public class CommandButtonItemStyle
	{
		#region Fields

		/// <summary>
		/// Each initializer is also the default that the matching ShouldSerialize method or
		/// DefaultValue attribute compares against, so changing one means changing the other too.
		/// </summary>
		private Color m_ForeColor         = Color.Black;
		private Color m_SelectedBorderColor = Color.LightBlue;
		private Color m_SelectedBackColor = Color.LightBlue;
		private Color m_SelectedForeColor = Color.Black;
		private Color m_SelectedFadeColor = Color.White;
		private Color m_DisabledForeColor = Color.Gray;
		/// <summary>
		/// This field has no ShouldSerialize method; the DefaultValue attribute on
		/// SelectedFillStyle plays that part.
		/// </summary>
		private FillStyle m_SelectedFillStyle = FillStyle.VerticalFading;

		#endregion Fields

		#region Constructor

		/// <summary>
		/// Needed by the converter, which describes every instance as a call to this parameterless
		/// constructor followed by property assignments.
		/// </summary>
		public CommandButtonItemStyle()
		{
		}

		#endregion Constructor

		#region Public properties

		/// <summary>
		/// Gets or sets the command item ForeColor.
		/// </summary>
		[Description("Gets or sets the command item ForeColor.")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
        public Color ForeColor
		{
			get { return m_ForeColor;  }
			set { m_ForeColor = value; }
		}
		private bool ShouldSerializeForeColor()
		{
			// Color equality also compares whether a color is named, so a color set with
			// Color.FromArgb(255, 0, 0, 0) is not equal to Color.Black and is still serialized.
			return (m_ForeColor != Color.Black);
		}

		/// <summary>
		/// Gets or sets the command item BorderColor.
		/// </summary>
		[Description("Gets or sets the command item BorderColor.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color SelectedBorderColor
		{
			get { return m_SelectedBorderColor;  }
			set { m_SelectedBorderColor = value; }
		}
		private bool ShouldSerializeSelectedBorderColor()
		{
			return (m_SelectedBorderColor != Color.LightBlue);
		}

		/// <summary>
		/// Gets or sets the command item selected BackColor.
		/// </summary>
		[Description("Gets or sets the command item selected BackColor.")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
        public Color SelectedBackColor
		{
			get { return m_SelectedBackColor;  }
			set { m_SelectedBackColor = value; }
		}
		private bool ShouldSerializeSelectedBackColor()
		{
			return (m_SelectedBackColor != Color.LightBlue);
		}

		/// <summary>
		/// Gets or sets the command item selected ForeColor.
		/// </summary>
		[Description("Gets or sets the command item selected ForeColor.")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
        public Color SelectedForeColor
		{
			get { return m_SelectedForeColor;  }
			set { m_SelectedForeColor = value; }
		}
		private bool ShouldSerializeSelectedForeColor()
		{
			return (m_SelectedForeColor != Color.Black);
		}

		/// <summary>
		/// Gets or sets the command item selected FadeColor.
		/// </summary>
		[Description("Gets or sets the command item selected FadeColor.")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color SelectedFadeColor
		{
			get { return m_SelectedFadeColor;  }
			set { m_SelectedFadeColor = value; }
		}
		private bool ShouldSerializeSelectedFadeColor()
		{
			return (m_SelectedFadeColor != Color.White);
		}

		/// <summary>
		/// Gets or sets the command item selected FillStyle.
		/// </summary>
		[Description("Gets or sets the command item selected FillStyle.")]
		[DefaultValue(FillStyle.VerticalFading)]
        [Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(UITypeEditor))]
		public FillStyle SelectedFillStyle
		{
			get { return m_SelectedFillStyle;  }
			set { m_SelectedFillStyle = value; }
		}

		/// <summary>
		/// Gets or sets the command item disabled ForeColor.
		/// </summary>
		[Description("Gets or sets the command item disabled ForeColor.")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
        public Color DisabledForeColor
		{
			get { return m_DisabledForeColor;  }
			set { m_DisabledForeColor = value; }
		}
		private bool ShouldSerializeDisabledForeColor()
		{
			return (m_DisabledForeColor != Color.Gray);
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Returns empty text so the collapsed row for this object in the property grid shows
		/// nothing beside the property name.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		#endregion
	}
}
