/*
 * Holds the appearance settings of a Divider and repaints that Divider whenever one of them
 * changes: each setter stores its value and then calls Invalidate, which does nothing until a
 * Divider is attached through the constructor or SetDivider. DividerStyleConverter lets a property
 * grid expand the settings as sub-properties, and lets the designer's code serializer rebuild a
 * style from the parameterless constructor followed by property assignments. The ShouldSerialize
 * methods keep the two colors out of generated code while they equal their initial values.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Appearance settings of a Divider control.
	/// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false), TypeConverter(typeof(DividerStyleConverter))]
	public class DividerStyle
	{
		#region Member Variables

		int m_Size = 0x1;
		Divider m_Divider;
		DividerFading m_Fading = DividerFading.SideFade;
		DividerLineStyle m_LineStyle;
		Color m_FadeColor = Color.Silver;
		Color m_LineColor = Color.Gray;
		int m_FadingSize;

		#endregion

		#region Constructors

		public DividerStyle() 
		{
		}

		public DividerStyle(Divider divider) 
		{
			m_Divider = divider;
		}
		#endregion

		#region Methods

		/// <summary>
		/// Attaches the Divider to repaint. A style built with the parameterless constructor, as
		/// the converter below emits, repaints nothing until this is called.
		/// </summary>
		internal void SetDivider(Divider divider)
		{
			m_Divider = divider;
		}

		/// <summary>
		/// A style with no Divider attached can still be edited; changes are only stored.
		/// </summary>
		internal void Invalidate()
		{
			if (m_Divider == null)
				return;
			m_Divider.Invalidate();
		}

		/// <summary>
		/// Returns an empty string so the collapsed property shows no summary text in a property
		/// grid.
		/// </summary>
		public override string ToString(){return string.Empty;}
		#endregion

		#region Properties

		/// <summary>
		/// Unlike Size, this value is stored as given, with no range check.
		/// </summary>
		internal int FadingSize{
			get{return m_FadingSize;}
			set{m_FadingSize=value;Invalidate();}
		}

		[DefaultValue(1), Description("Gets or sets the size of the control.")]
		public int Size{
			get
			{
				return m_Size;
			}
			set
			{
				m_Size = value;
                // Values below 1 are clamped, so setting 0 or -5 stores 1.
                if (m_Size < 1)
                    m_Size = 1;
				Invalidate();
			}
		}

		[DefaultValue(DividerLineStyle.Simple), Description("Gets or sets the style of the divider line.")]
		public DividerLineStyle LineStyle{
			get{return m_LineStyle;}
			set{m_LineStyle=value;Invalidate();}
		}
			
		[DefaultValue(DividerFading.SideFade), Description("Gets or sets the fading of the divider control.")]
		public DividerFading Fading{
			get{return m_Fading;}
			set{
				// FadingSize is reset only on the switch into CenterFade. Setting CenterFade while
				// it is already CenterFade keeps the current FadingSize.
				if(m_Fading!=DividerFading.CenterFade && value == DividerFading.CenterFade)
					m_FadingSize=0;
				m_Fading=value;
				Invalidate();
			}
		}

		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor)), Description("Gets or sets the FadeColor of the control.")]
		public Color FadeColor{
			get{return m_FadeColor;}
			set{m_FadeColor=value;Invalidate();}
		}
		
		/// <summary>
		/// Silver matches the field's initial value, so an unchanged FadeColor is left out of
		/// generated designer code.
		/// </summary>
		private bool ShouldSerializeFadeColor()
		{
			return m_FadeColor != Color.Silver;
		}

		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor)), Description("Gets or sets the LineColor of the divider control.")]
		public Color LineColor{
			get{return m_LineColor;}
			set{m_LineColor=value;Invalidate();}
		}
		
		/// <summary>
		/// Gray matches the field's initial value, so an unchanged LineColor is left out of
		/// generated designer code.
		/// </summary>
		private bool ShouldSerializeLineColor()
		{
			return m_LineColor != Color.Gray;
		}
		
		#endregion
	}
	[ToolboxItem(false), DesignTimeVisible(false)]
	public sealed class DividerStyleConverter:ExpandableObjectConverter {
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) {
			// Passing isComplete false tells the serializer that the empty constructor alone does
			// not rebuild the object, so it also writes the changed properties as assignments.
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) && value.GetType().FullName=="ObriRex.EntrySet.Controls.DividerStyle") {
				System.Reflection.ConstructorInfo ctor = typeof(DividerStyle).GetConstructor(Type.EmptyTypes);
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ctor, null, false);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
