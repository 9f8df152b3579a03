using System;
using System.Drawing;
using System.Drawing.Design;
using ObriRex.EntrySet.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Runtime.Serialization.Formatters.Binary;
using System.Globalization;
using System.Resources;

namespace ObriRex.EntrySet.Controls 
{
	/// <summary>
	/// This object defines the look style of the containerPanel.
	/// </summary>
	/// <exclude/>
	[DesignTimeVisible(false),
	ToolboxItem(false),
	Serializable,
	TypeConverter(typeof (ContainerPanelStyleConverter))]
	public class ContainerPanelStyle
	{
		/// <summary>
		/// Raised by every property setter so the owning panel can repaint. Only assembly-internal
		/// code can subscribe, through the Invalidate event.
		/// </summary>
		private EventHandler m_Invalidate;

		/// <summary>
		/// Gets or sets the fill style.
		/// <seealso cref="MultiColorStyle"/>
		/// </summary>
		[DescriptionAttribute("The fill style of the panel."),
		DefaultValue(FillStyle.OneColorSolid )]
		public FillStyle FillStyle 
		{
			get{return m_FillStyle;}
			set
			{
				m_FillStyle = value;
				if(m_Invalidate!=null)
					m_Invalidate(this,new EventArgs());
			}
		}
		/// <summary>
		/// Starts equal to the DefaultValue attribute on FillStyle, so the designer writes this
		/// property only when it differs.
		/// </summary>
		FillStyle m_FillStyle=FillStyle.OneColorSolid;
		
		/// <summary>
		/// Gets or sets the border color.
		/// <seealso cref="BorderStyle"/>
		/// </summary>
		[
		DescriptionAttribute("The border color of the panel.")
		,Editor(typeof(ColorUIEditor),typeof(UITypeEditor))
		] 
		public Color BorderColor
		{
			get{return m_BorderColor;}
			set
			{
				m_BorderColor = value;
				if(m_Invalidate!=null)
					m_Invalidate(this,new EventArgs());
			}
		}
		/// <summary>
		/// The ShouldSerializeBorderColor check compares against this same value. Change both
		/// together, or the designer will write or skip the color wrongly.
		/// </summary>
		Color m_BorderColor=Color.LightGray;

		
		/// <summary>
		/// Gets or sets the back color.
		/// </summary>
		[DescriptionAttribute("The back color of the panel.")
		,Editor(typeof(ColorUIEditor),typeof(UITypeEditor)),]
		public Color BackColor
		{
			get{return m_BackColor;}
			set
			{
				m_BackColor = value;
				if(m_Invalidate!=null)
					m_Invalidate(this,new EventArgs());
			}
		}
		/// <summary>
		/// The ShouldSerializeBackColor check compares against this same value. Change both
		/// together.
		/// </summary>
		Color m_BackColor=Color.FromArgb(239,239,239);

		/// <summary>
		/// Gets or sets the color to fade to.
		/// </summary>
		[
		DescriptionAttribute("The base color of the panel.")
		,Editor(typeof(ColorUIEditor),typeof(UITypeEditor)),
		]
		public Color FadeColor
		{
			get{return m_FadeColor;}
			set
			{
				m_FadeColor = value;
				if(m_Invalidate!=null)
					m_Invalidate(this,new EventArgs());
			}
		}
		/// <summary>
		/// The ShouldSerializeFadeColor check compares against this same value. Change both
		/// together.
		/// </summary>
		Color m_FadeColor=Color.LightGray;

		/// <summary>
		/// Gets or sets the border style.
		/// <seealso cref="BorderColor"/>
		/// </summary>
		[DescriptionAttribute("The border style of the panel."),
		DefaultValue(BorderStyle.None),
		]
		public BorderStyle BorderStyle 
		{
			get{return m_BorderStyle;}
			set
			{
				m_BorderStyle = value;
				if(m_Invalidate!=null)
					m_Invalidate(this,new EventArgs());

			}
		}
		
		/// <summary>
		/// Starts equal to the DefaultValue attribute on BorderStyle.
		/// </summary>
		BorderStyle m_BorderStyle=BorderStyle.None;
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ContainerPanelStyle()
		{
		}
		

		/// <summary>
		/// Overridden to display no text
		/// in the design-time property window.
		/// </summary>
		public override string ToString()
		{
			// An empty string keeps the collapsed row in the property grid blank. The converter
			// still lets the row expand to the individual properties.
			return string.Empty;
		}
		internal event EventHandler Invalidate{
			add{m_Invalidate += value;}
			remove{m_Invalidate -= value;}
		}

		#region Serialization
		/// <summary>
		/// These private methods are found by name by the designer serializer. Color cannot be
		/// given as a constant in DefaultValue, so the default is tested here instead.
		/// </summary>
		private bool ShouldSerializeBorderColor() {return m_BorderColor!=Color.LightGray;}
		private bool ShouldSerializeBackColor() {return m_BackColor!=Color.FromArgb(239,239,239);}
		private bool ShouldSerializeFadeColor() {return m_FadeColor!=Color.LightGray;}
		#endregion


	}
}
