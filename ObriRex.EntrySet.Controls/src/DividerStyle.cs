// Source file contents for Divider
//*****************************************************************************************
using System;
using System.Drawing;
using System.ComponentModel;
using ObriRex.EntrySet.Design;
namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Represents the style of divider control.
	/// </summary>
	[Serializable, DesignTimeVisible(false), ToolboxItem(false), TypeConverter(typeof(DividerStyleConverter))]
	public class DividerStyle
	{
		#region Constants
		/// <summary>
		/// Owning divider used to repaint on changes; null when built through the parameterless
		/// constructor until SetDivider runs.
		/// </summary>
		private Divider m_Divider = null;
		private int m_Size = 1;
		private DividerLineStyle m_LineStyle = DividerLineStyle.Simple;
		private DividerFading m_Fading = DividerFading.SideFade;
		private Color m_FadeColor = Color.Silver;
		private Color m_LineColor = Color.Gray;
		private int m_FadingSize = 0;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DividerStyle"/> class.
		/// </summary>
		public DividerStyle()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DividerStyle"/> class.
		/// </summary>
		/// <param name="divider">The divider.</param>
		public DividerStyle(Divider divider)
		{
			this.m_Divider = divider;
		}
		#endregion

		#region Proprietati

		internal void SetDivider(Divider divider)
		{
			this.m_Divider = divider;
		}

		internal void Invalidate()
		{
			if(this.m_Divider == null) return;

			this.m_Divider.Invalidate();
		}

		/// <summary>
		/// Not shown in the property grid; Fading resets it to 0 when switching to CenterFade.
		/// </summary>
		internal int FadingSize
		{
			get{return this.m_FadingSize;}
			set
			{
				this.m_FadingSize = value;
				this.Invalidate();
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Converts to string.
		/// </summary>
		public override string ToString()
		{
			// Empty text keeps the expandable property grid row blank rather than showing the type
			// name.
			return string.Empty;
		}
		#endregion

		#region Public
		/// <summary>
		/// Gets or sets the size of the control.
		/// </summary>
		/// <value>the size of the line.</value>
		[Description("Gets or sets the size of the control."), DefaultValue(1)]
		public int Size
		{
			get{return this.m_Size;}
			set
			{
				this.m_Size = value;

				// Values below 1 are clamped to 1, so a line always has a drawable width and the
				// line spacing stays positive.
				if(this.m_Size<1)
					this.m_Size =1;

				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the style of the divider line.
		/// </summary>
		/// <value>The line Style.</value>
		[Description("Gets or sets the style of the divider line."), DefaultValue(DividerLineStyle.Simple)]
		public DividerLineStyle LineStyle
		{
			get{return this.m_LineStyle;}
			set
			{
				this.m_LineStyle = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the fading of the divider control.
		/// </summary>
		/// <value>The divider fading.</value>
		[Description("Gets or sets the fading of the divider control."), DefaultValue(DividerFading.SideFade)]
		public DividerFading Fading
		{
			get{return this.m_Fading;}
			set
			{
				// Only entering CenterFade from another mode resets FadingSize; setting CenterFade
				// again keeps it. The field is written directly, and the Invalidate below
				// repaints.
				if(this.m_Fading != DividerFading.CenterFade && value == DividerFading.CenterFade)
				{
					this.m_FadingSize = 0;
				}

				this.m_Fading = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the FadeColor of the control.
		/// </summary>
		/// <value>The fade color.</value>
		[Description("Gets or sets the FadeColor of the control."), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color FadeColor
		{
			get{return this.m_FadeColor;}
			set
			{
				this.m_FadeColor = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// Silver and Gray must match the field defaults for designer serialization to skip
		/// unchanged colours.
		/// </summary>
		private bool ShouldSerializeFadeColor()
		{
			return this.m_FadeColor != Color.Silver;
		}

		/// <summary>
		/// Gets or sets the LineColor of the divider control.
		/// </summary>
		/// <value>The color of the line.</value>
		[Description("Gets or sets the LineColor of the divider control."), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color LineColor
		{
			get{return this.m_LineColor;}
			set
			{
				this.m_LineColor = value;
				this.Invalidate();
			}
		}
		private bool ShouldSerializeLineColor()
		{
			return this.m_LineColor != Color.Gray;
		}
		#endregion
	}
}
