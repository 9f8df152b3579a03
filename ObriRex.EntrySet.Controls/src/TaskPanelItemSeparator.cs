using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;

using ObriRex.EntrySet.Design;


namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Represents a Task Panel item separator.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false), Serializable()]
	public class TaskPanelItemSeparator : TaskPanelItem
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		public TaskPanelItemSeparator()
		{
		}


		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		/// <param name="item"></param>
		public TaskPanelItemSeparator(TaskPanelItemSeparator item)
		{
			// Copies only the separator look; the base constructor leaves text and description at
			// their defaults, not the source item's.
			this.m_Height = item.Height;
			this.m_BackColor = item.BackColor;
			this.m_FadeColor = item.FadeColor;
			this.m_FillStyle = item.FillStyle;
		}

		
		#endregion


		#region Private members

		/// <summary>
		/// Defaults must match the DefaultValue attributes and ShouldSerialize methods below.
		/// </summary>
		private int m_Height = 1;
		private Color m_BackColor = Color.SteelBlue;
		private Color m_FadeColor = Color.Transparent;
		private FillStyle m_FillStyle = FillStyle.GlassGradient;

		#endregion


		#region Private methods


		private bool ShouldSerializeBackColor()
		{
			return (m_BackColor != Color.SteelBlue);
		}

		private bool ShouldSerializeFadeColor()
		{
			return (m_FadeColor != Color.Transparent);
		}
		#endregion


		#region Properties

		/// <summary>
		/// Gets or sets the start color of the separator gradient
		/// </summary>
		[DescriptionAttribute("Determines the starting (light) color of the separator line."), CategoryAttribute("Appearance"), EditorAttribute(typeof(ColorUIEditor), typeof (UITypeEditor))]
		public Color BackColor
		{
			get
			{
				return m_BackColor;
			}
			set
			{
				m_BackColor = value;
                OnInvalidate();
			}
		}

		/// <summary>
		/// Gets or sets the end color of the separator gradient
		/// </summary>
		[DescriptionAttribute("Determines the starting color of the separator line."), CategoryAttribute("Appearance"), EditorAttribute(typeof(ColorUIEditor), typeof (UITypeEditor))]
		public Color FadeColor
		{
			get
			{
				return m_FadeColor;
			}
			set
			{
				m_FadeColor = value;
                OnInvalidate();
			}
		}

		/// <summary>
		/// Determines the color gradient fill style
		/// </summary>
		[DefaultValue(FillStyle.GlassGradient), DescriptionAttribute("Determines the fillstyle of the separator line."), CategoryAttribute("Appearance"), EditorAttribute(typeof(FillStyleEditor), typeof(UITypeEditor))]
		public FillStyle FillStyle
		{
			get
			{
				return m_FillStyle;
			}
			set
			{
				m_FillStyle = value;
                OnInvalidate();
			}
		}

		/// <summary>
		/// Gets or sets the height of the horizontal line between task panel groups
		/// </summary>
		[DefaultValue(1), DescriptionAttribute("Determines the height of the separator line."), CategoryAttribute("Appearance")]
		public int Height
		{
			get
			{
				return m_Height;
			}
			set
			{
				// Height never drops below 1, so zero or negative values become a 1 pixel line.
				m_Height = Math.Max(1, value);
				this.OnInvalidate();
			}
		}

		/// <summary>
		/// Not used.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new Image Image
		{
			// Image, Text and Description are hidden from the designer and IntelliSense but still
			// forward to the base item.
			get { return base.Image; }
			set { base.Image = value; }
		}

		/// <summary>
		/// Not used.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}

		/// <summary>
		/// Not used
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new string Description
		{
			get { return base.Description; }
			set { base.Description = value; }
		}
		#endregion
	}
}
