using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

using System.Globalization;
using System.Drawing.Design;

using ObriRex.EntrySet;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Lists
{

	#region LightGridFxRowStyle

	/// <summary>
	/// Defines how grid row is painted when it's place
	/// inside totals area.
	/// </summary>
	[System.Serializable]
	[TypeConverter(typeof(LightGridFxRowStyleConverter))]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	public class LightGridFxRowStyle : IDisposable
	{
		#region Members


		/// <summary>
		/// Occurs when one of properties was changed
		/// and we need to redraw the style.
		/// </summary>
		internal event EventHandler OnInvalidate;
		/// <summary>
		/// Raises OnInvalidate so the owner can repaint. Every setter and Reset method calls this
		/// after storing the new value, so handlers always see the updated state.
		/// </summary>
		void Invalidate()
		{
			// With no subscriber the event field is null, so this check keeps a style that isn't
			// attached to a grid from throwing on a property change.
			if (OnInvalidate != null)
				OnInvalidate.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Back color.
		/// </summary>
		private System.Drawing.Color m_BackColor = System.Drawing.Color.LightBlue;

		/// <summary>
		/// Fade color.
		/// </summary>
		private System.Drawing.Color m_FadeColor = System.Drawing.Color.White;

		/// <summary>
		/// Fill style.
		/// </summary>
		private ObriRex.EntrySet.FillStyle m_FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading2;

		/// <summary>
		/// Fore color.
		/// </summary>
		private System.Drawing.Color m_ForeColor = System.Drawing.Color.Black;
		/// <summary>
		/// Fx fore color.
		/// </summary>
		private System.Drawing.Color m_FxForeColor = System.Drawing.Color.LightSlateGray;

		/// <summary>
		/// Line color.
		/// </summary>
		private System.Drawing.Color m_LineColor = System.Drawing.Color.LightSteelBlue;

		#endregion

		#region Constructor & Destructor


		/// <summary>
		/// Creates new instance of filter row style.
		/// </summary>
		public LightGridFxRowStyle()
		{
		}
		/// <summary>
		/// Deconstructor of the LightGridFxRowStyle object.
		/// </summary>
		~LightGridFxRowStyle()
		{
			// Dispose has an empty body, so this call frees nothing.
			Dispose();
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Just return just an empty string
		/// </summary>
		public override string ToString()
		{
			// The property grid shows this text as the collapsed value of the expandable style, so
			// the row stays blank next to the property name.
			return String.Empty;
		}
		
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets or sets the fore color of the filter row.
		/// </summary>
		[Description("Gets or sets the fore color of the filter row.")]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Drawing.Color ForeColor
		{
			get
			{
				return this.m_ForeColor;
			}
			set
			{
				this.m_ForeColor = value;
				Invalidate();
			}
		}
		/// <summary>
		/// The designer writes ForeColor into generated code only when it differs from Black, which
		/// is the field's initial value.
		/// </summary>
		bool ShouldSerializeForeColor()
		{
			return this.m_ForeColor != System.Drawing.Color.Black;
		}
		void ResetForeColor()
		{
			this.m_ForeColor = System.Drawing.Color.Black;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the fx fore color of the filter row.
		/// </summary>
		[Description("Gets or sets the fx fore color of the filter row.")]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Drawing.Color FxForeColor
		{
			get
			{
				return this.m_FxForeColor;
			}
			set
			{
				this.m_FxForeColor = value;
				Invalidate();
			}
		}
		/// <summary>
		/// This check and ResetFxForeColor use LightGray, while the field starts as LightSlateGray.
		/// A fresh instance therefore counts as changed and gets serialized, and Reset gives a
		/// different colour than a new instance has.
		/// </summary>
		bool ShouldSerializeFxForeColor()
		{
			return this.m_FxForeColor != System.Drawing.Color.LightGray;
		}
		void ResetFxForeColor()
		{
			this.m_FxForeColor = System.Drawing.Color.LightGray;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the back color of the filter row.
		/// </summary>
		[Description("Gets or sets the back color of the filter row.")]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Drawing.Color BackColor
		{
			get
			{
				return this.m_BackColor;
			}
			set
			{
				this.m_BackColor = value;
				Invalidate();
			}
		}
		/// <summary>
		/// The designer saves BackColor only when it differs from LightBlue. ResetBackColor
		/// restores the same value.
		/// </summary>
		bool ShouldSerializeBackColor()
		{
			return this.m_BackColor != System.Drawing.Color.LightBlue;
		}
		void ResetBackColor()
		{
			this.m_BackColor = System.Drawing.Color.LightBlue;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the fade color of the filter row.
		/// </summary>
		[Description("Gets or sets the fade color of the filter row.")]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Drawing.Color FadeColor
		{
			get
			{
				return this.m_FadeColor;
			}
			set
			{
				this.m_FadeColor = value;
				Invalidate();
				
			}
		}
		/// <summary>
		/// The designer saves FadeColor only when it differs from White, the field's initial value.
		/// </summary>
		bool ShouldSerializeFadeColor()
		{
			return this.m_FadeColor != System.Drawing.Color.White;
		}
		void ResetFadeColor()
		{
			this.m_FadeColor = System.Drawing.Color.White;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the border color of the filter row.
		/// </summary>
		[Description("Gets or sets the border color of the filter row.")]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Drawing.Color LineColor
		{
			get
			{
				return this.m_LineColor;
			}
			set
			{
				this.m_LineColor = value;
				Invalidate();
			}
		}
		/// <summary>
		/// The designer saves LineColor only when it differs from LightSteelBlue, the field's
		/// initial value.
		/// </summary>
		bool ShouldSerializeLineColor()
		{
			return this.m_LineColor != System.Drawing.Color.LightSteelBlue;
		}
		void ResetLineColor()
		{
			this.m_LineColor = System.Drawing.Color.LightSteelBlue;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the fill style of the filter row.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the fill style of the filter row.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[DefaultValue(ObriRex.EntrySet.FillStyle.VerticalFading2)]
		[Editor(typeof(FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public ObriRex.EntrySet.FillStyle FillStyle
		{
			get
			{
				return this.m_FillStyle;
			}
			set
			{
				this.m_FillStyle = value;
				Invalidate();
			}
		}
		/// <summary>
		/// FillStyle has no ShouldSerialize method. The DefaultValue attribute above decides when
		/// it is saved, and it must stay equal to the value used here.
		/// </summary>
		void ResetFillStyle()
		{
			this.m_FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading2;
			Invalidate();
		}

		#endregion

		/// <summary>
		/// Disposes the LightGridFxRowStyle.
		/// </summary>
		public void Dispose()
		{

		}

	}

	#endregion

	#region LightGridFxRowStyleConverter

	/// <summary>
	/// Represents LightGridFxRowStyle converter.
	/// </summary>
	sealed class LightGridFxRowStyleConverter : ExpandableObjectConverter
	{
		
		#region Methods

		/// <summary>
		/// Saying yes to InstanceDescriptor lets the form designer emit a constructor call for the
		/// style, and then write each changed property separately.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, 
			Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			
			return base.CanConvertTo(context, destinationType);
		}
		/// <summary>
		/// Converts the data to code generation instance.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, 
			CultureInfo culture, 
			object value, 
			Type destinationType)
		{
			// The type is matched by full name, so renaming the class or its namespace makes this
			// fall through to the base conversion.
			if (destinationType == typeof(InstanceDescriptor) &&
				value.GetType().FullName == "ObriRex.EntrySet.Lists.LightGridFxRowStyle")
			{
				// The descriptor points to the parameterless constructor. The final false marks it
				// as incomplete, so the designer still serializes the individual properties after
				// construction.
				return new InstanceDescriptor(typeof(LightGridFxRowStyle).GetConstructor(Type.EmptyTypes), null, false);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		#endregion

	}
	
	#endregion

}
