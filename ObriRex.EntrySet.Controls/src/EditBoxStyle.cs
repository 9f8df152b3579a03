/*
 * Holds the visual settings of an EditBox (colors, border and fill style, theme, font and progress
 * style) and passes each change on to its owner. Every property setter stores the value and calls
 * Invalidate, which raises StyleChanged and then repaints the parent if one was attached through
 * the constructor or SetParent. ForeColor and BackColor also copy the new value onto the parent
 * control. The ShouldSerialize methods and the converter let the designer write only changed
 * colors and rebuild the object with the parameterless constructor before setting its properties.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls
{
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[Serializable]	
	[TypeConverter(typeof(EditBoxStyleConverter))]
	public class EditBoxStyle
	{		
		/// <summary>
		/// Owner that is repainted and receives ForeColor and BackColor; null after the
		/// parameterless constructor until SetParent assigns it.
		/// </summary>
		EditBox m_oParent;

		public EditBoxStyle()
		{
			
		}

		public EditBoxStyle(EditBox oParent)
		{
			m_oParent = oParent;
		}

		Theme m_Theme = Theme.Default;
		FillStyle m_eFillStyle = FillStyle.Solid;
		BorderStyle m_eBorderStyle = BorderStyle.Fixed3D;

		Color m_clrBackColor = Color.WhiteSmoke;
		Color m_clrBorderColor = Color.DarkGray;
		Color m_clrFadeColor = Color.White;
		Color m_clrForeColor = Color.Black;
		Color m_clrFlashBackColor = Color.Red;

		Font m_oFont = new Font("Microsoft Sans Serif", 8.25f);

		internal event EventHandler StyleChanged;

		/// <summary>
		/// Handlers are notified before the parent repaints; with no parent attached, only the
		/// event fires.
		/// </summary>
		void Invalidate()
		{
			if (StyleChanged != null)
			{
				StyleChanged(this, EventArgs.Empty);
			}

			if (m_oParent == null)
			{
				return;
			}

			m_oParent.Invalidate();
		}

		/// <summary>
		/// Assigning a parent neither repaints it nor copies the current colors onto it; that
		/// happens only on later property changes.
		/// </summary>
		internal void SetParent(EditBox oParent)
		{
			m_oParent = oParent;
		}

		/// <summary>
		/// The property grid shows this text beside the expandable entry, so the entry appears
		/// blank there.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// The color properties carry no DefaultValue attribute, so the designer finds these
		/// private methods by name instead and writes a color only when it differs from the field's
		/// initial value; for example, BackColor is left out while it is still WhiteSmoke.
		/// </summary>
		private bool ShouldSerializeBackColor()
		{
			return m_clrBackColor != Color.WhiteSmoke;
		}

		private bool ShouldSerializeBorderColor()
		{
			return m_clrBorderColor != Color.DarkGray;
		}

		private bool ShouldSerializeFadeColor()
		{
			return m_clrFadeColor != Color.White;
		}
		
		private bool ShouldSerializeForeColor()
		{
			return m_clrForeColor != Color.Black;
		}

		private bool ShouldSerializeFlashBackColor()
		{
			return m_clrFlashBackColor != Color.Red;
		}
		
		#region Properties
		
		[DefaultValue(Theme.Default)]
		[Description("Gets or sets the theme of the control.")]
		public Theme Theme
		{
			get { return m_Theme; }
			set 
			{ 

				m_Theme = value;
				Invalidate();
			}
		}

		[DefaultValue(FillStyle.Solid)]
		[Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the fill style of the control.")]
		public FillStyle FillStyle
		{
			get { return m_eFillStyle; }
			set 
			{ 

				m_eFillStyle = value;
				Invalidate();
			}
		}

		[Description("Gets or sets the border style of the control.")]
		[DefaultValue(BorderStyle.Fixed3D)]
		public BorderStyle BorderStyle
		{
			get { return m_eBorderStyle; }
			set 
			{ 

				m_eBorderStyle = value;
				Invalidate();
			}
		}

		[Description("Gets or sets the border color of the control.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color BorderColor
		{
			get { return m_clrBorderColor; }
			set 
			{ 

				m_clrBorderColor = value;
				Invalidate();
			}
		}

		[Description("Gets or sets the fore color of the control.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color ForeColor
		{
			get { return m_clrForeColor; }
			set 
			{ 
				// Invalidate runs first, so StyleChanged handlers and the repaint see the new
				// style value while the parent control still holds the old ForeColor.
				m_clrForeColor = value;
				Invalidate();

				if(m_oParent!=null)
				{
					m_oParent.ForeColor=value;
				}
			}
		}

		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the back color of the control.")]
		public Color BackColor
		{
			get { return m_clrBackColor; }
			set 
			{ 
				m_clrBackColor = value;
				Invalidate();

				if(m_oParent!=null)
				{
					m_oParent.BackColor=value;
				}
			}
		}

		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the fade color of the control.")]
		public Color FadeColor
		{
			get { return m_clrFadeColor; }
			set 
			{ 
				m_clrFadeColor = value;
				Invalidate();
			}
		}

		[Description("Gets or sets the back color of the control while flashing.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color FlashBackColor
		{
			get { return m_clrFlashBackColor; }
			set 
			{ 
				m_clrFlashBackColor = value;
				Invalidate();
			}
		}

		[Description("Gets or sets the font of the control.")]
		public Font Font
		{
			get { return m_oFont; }
			set 
			{ 
				m_oFont = value;
				Invalidate();
			}
		}


		ControlProgressStyle m_ProgressStyle = new ControlProgressStyle();

		[Description("Gets or sets the style of the progress shown behind the text.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ControlProgressStyle ProgressStyle
		{
			get { return m_ProgressStyle; }
			set
			{
				// Null is replaced with a fresh instance, so the getter never returns null and
				// content serialization always has an object to walk.
				m_ProgressStyle = value == null ? new ControlProgressStyle() : value;
				Invalidate();
			}
		}

		#endregion

		/// <summary>
		/// Goes through the public setters, so each assignment raises StyleChanged and repaints the
		/// parent, nine times per call. ProgressStyle is not among the copied settings.
		/// </summary>
		internal void ApplyStyle(EditBoxStyle boxStyle)
		{
			this.BackColor=boxStyle.BackColor;
			this.BorderColor=boxStyle.BorderColor;
			this.BorderStyle=boxStyle.BorderStyle;
			this.FadeColor=boxStyle.FadeColor;
			this.FillStyle=boxStyle.FillStyle;
			this.FlashBackColor=boxStyle.FlashBackColor;
			// A new Font is built from family and size only, so the source's style flags are not
			// carried over, and the two styles do not share one Font object.
			this.Font=new Font(boxStyle.Font.FontFamily,boxStyle.Font.Size);
			this.ForeColor=boxStyle.ForeColor;
			this.Theme=boxStyle.Theme;

		
		}
	}	

	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal sealed class EditBoxStyleConverter : ExpandableObjectConverter
	{

	
		/// <summary>
		/// Declaring InstanceDescriptor support lets the designer's code serializer emit a
		/// constructor call for this style.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
			{
				return true;
			}

			return base.CanConvertTo (context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value, Type destinationType)
		{
			if (null == destinationType)
			{
				throw new ArgumentNullException("null argument");
 			}
			 
			if (destinationType == typeof(InstanceDescriptor))
			{
			
				// The descriptor has no arguments and is marked incomplete, so the serializer also
				// writes the individual properties after the constructor call.
				System.Reflection.ConstructorInfo info  = typeof(EditBoxStyle).GetConstructor(Type.EmptyTypes);
				if (null != info)
				{
					return new InstanceDescriptor(info, null, false);
				}
			}
			
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
