/*
 * Holds the back color, fore color and font of a slide panel header. Each setter raises the
 * internal Invalidate event so the owner can repaint. The type converter lets the designer expand
 * the style in the property grid and serialize it as a call to the parameterless constructor. The
 * ShouldSerialize methods keep default colors out of generated code, and ToString returns an empty
 * string so the collapsed grid row shows no text.
 */
namespace ObriRex.EntrySet.Controls
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Reflection;
	using System.ComponentModel.Design.Serialization;
	using System.Globalization;

	/**
	 * EntrySet slide panel header style.
	 */
	[Serializable()]
	[TypeConverter(typeof(SlidePanelHeaderStyleConverter))]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class SlidePanelHeaderStyle
	{
		#region Variables

		private Color m_BackColor = Color.Gray;
		private Color m_ForeColor = Color.White;
		private Font m_Font = new Font(FontFamily.GenericSansSerif, 8.25f);
		/// <summary>
		/// Raised after every property assignment, even when the value is unchanged.
		/// </summary>
		internal event EventHandler	Invalidate;

		#endregion

		#region Constructors

		/**
		 * Creates a new instance of the <see cref="SlidePanelHeaderStyle"/> class
		 */
		public SlidePanelHeaderStyle()
		{
		}

		#endregion

		#region Public Methods

		public override string ToString()
		{
			return string.Empty;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Found by name by the designer serializer, which writes BackColor only when it differs
		/// from the Gray default.
		/// </summary>
		private bool ShouldSerializeBackColor()
		{
			return m_BackColor != Color.Gray;
		}
		private bool ShouldSerializeForeColor()
		{
			return m_ForeColor != Color.White;
		}

		#endregion

		#region Public Properties

		/**
		 * BackColor Property
		 */
		[Description("The back color of the panel.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color BackColor
		{
			get { return m_BackColor; }
			set
			{
				m_BackColor = value;

				if (Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		/**
		 * ForeColor Property
		 */
		[Description("The fore color of the panel.")]
		public Color ForeColor
		{
			get { return m_ForeColor; }
			set
			{
				m_ForeColor = value;

				if (Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		/**
		 * Font Property
		 */
		[Description("Gets or sets the font of the panel.")]
		public Font Font
		{
			get { return m_Font; }
			set
			{
				m_Font = value;

				if (Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		#endregion
	}

	/**
	 * EntrySet slide panel header style type converter.
	 */
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal sealed class SlidePanelHeaderStyleConverter : ExpandableObjectConverter
	{
		#region Methods

		/**
		 * CanConvertTo Method
		 */
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		/**
		 * ConvertTo Method
		 */
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// The type is matched by its full name. Other values and destination types go to the
			// base converter.
			if (destinationType == typeof(InstanceDescriptor) && value.GetType().FullName == "ObriRex.EntrySet.Controls.SlidePanelHeaderStyle")
			{
				ConstructorInfo ctor = typeof(SlidePanelHeaderStyle).GetConstructor(System.Type.EmptyTypes);
				// Describes the parameterless constructor with no arguments. Passing isComplete
				// false tells the serializer to also write the individual properties after
				// construction.
				return new InstanceDescriptor(ctor, null, false);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}


		#endregion
	}
}
