namespace ObriRex.EntrySet.Controls
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Reflection;
	using System.Windows.Forms;
	using ObriRex.EntrySet.Controls.Design;

	/// <summary>
	/// Defines the style for the RichLabel control.
	/// </summary>
	[Serializable]
	[DesignTimeVisible(false),ToolboxItem(false),TypeConverter(typeof(RichLabelStyleStyleConverter))]
	public class RichLabelStyle
	{
		public RichLabelStyle()
		{
		}

		#region Private member variables

		private Shape m_Shape;
		/// <summary>
		/// Backing delegate for Invalidate. It is always raised with a null sender.
		/// </summary>
		private EventHandler eo;
		#endregion

		#region Event Invalidate

		internal event EventHandler Invalidate
		{
			add
			{
				// The lock guards only subscription changes. The property setters read eo without
				// taking it.
				lock(this)
				{
					eo += value;
				}
			}
			remove
			{
				lock(this)
				{
					eo -= value;
				}
			}
		}
		#endregion

		#region ToString

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			// An empty string keeps the collapsed Style entry in the property grid blank.
			return string.Empty;
		}
		#endregion

		#region Public properties

		#region Font

		/// <summary>
		/// Gets or sets the font of the control.
		/// </summary>
		[Description("Gets or sets the font of the control.")]
		public Font Font
		{
			get {return m_Font;}
			set
			{
				// Set the value.
				m_Font = value;
				// Check if the event is not null.
				if (eo != null)
					// Invoke the event.
					eo.Invoke(null,EventArgs.Empty);
			}
		}
		/// <summary>
		/// Font has no ShouldSerialize method, so it follows the serializer's default handling.
		/// </summary>
		Font m_Font = new Font(FontFamily.GenericSansSerif, 8.25f);
		#endregion
		#region ForeColor

		/// <summary>
		/// Gets or sets the fore color of the control.
		/// </summary>
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the fore color of the control.")]
		public Color ForeColor
		{
			get {return m_ForeColor;}
			set
			{
				// Set the value.
				m_ForeColor = value;
				// Check if the event is not null.
				if (eo != null)
					// Invoke the event.
					eo.Invoke(null,EventArgs.Empty);
			}
		}
		Color m_ForeColor = Color.Black;
		
		/// <summary>
		/// By the ShouldSerialize naming pattern, the designer writes ForeColor only when it
		/// differs from Black. The other colours follow the same rule against their own defaults.
		/// </summary>
		private bool ShouldSerializeForeColor()
		{
			return m_ForeColor != Color.Black;
		}
		#endregion		
		#region BackColor

		/// <summary>
		/// Gets or sets the back color of the control.
		/// </summary>
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the back color of the control.")]
		public Color BackColor
		{
			get {return m_BackColor;}
			set
			{
				// Set the value.
				m_BackColor = value;
				// Check if the event is not null.
				if (eo != null)
					// Invoke the event.
					eo.Invoke(null,EventArgs.Empty);
			}
		}
		Color m_BackColor = Color.Transparent;

		private bool ShouldSerializeBackColor()
		{
			return m_BackColor != Color.Transparent;
		}
		#endregion
		#region FadeColor

		/// <summary>
		/// Gets or sets the fade color of the control.
		/// </summary>
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the fade color of the control.")]
		public Color FadeColor
		{
			get {return m_FadeColor;}
			set
			{
				// Set the value.
				m_FadeColor = value;
				// Check if the event is not null.
				if (eo != null)
					// Invoke the event.
					eo.Invoke(null,EventArgs.Empty);
			}
		}
		Color m_FadeColor = Color.White;
		
		private bool ShouldSerializeFadeColor()
		{
			return m_FadeColor != Color.White;
		}
		#endregion
		#region BorderColor

		/// <summary>
		/// Gets or sets the border color of the control.
		/// </summary>
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the border color of the control.")]
		public Color BorderColor
		{
			get {return m_BorderColor;}
			set
			{
				// Set the value.
				m_BorderColor = value;
				// Check if the event is not null.
				if (eo != null)
					// Invoke the event.
					eo.Invoke(null,EventArgs.Empty);
			}
		}
		Color m_BorderColor = Color.Black;
		
		private bool ShouldSerializeBorderColor()
		{
			return m_BorderColor != Color.Black;
		}
		#endregion
		#region BorderStyle

		/// <summary>
		/// Gets or sets the border style of the control.
		/// </summary>
		[DefaultValue(ObriRex.EntrySet.BorderStyle.None)]
		[Description("Gets or sets the border style of the control.")]
		public ObriRex.EntrySet.BorderStyle BorderStyle
		{
			get {return m_Border;}
			set
			{
				// Set the value.
				m_Border = value;
				// Check if the event is not null.
				if (eo != null)
					// Invoke the event.
					eo.Invoke(null,EventArgs.Empty);
			}
		}
		ObriRex.EntrySet.BorderStyle m_Border = ObriRex.EntrySet.BorderStyle.None;
		#endregion
		#region FillStyle

		/// <summary>
		/// Gets or sets the fill style of the control.
		/// </summary>
		[Description("Gets or sets the fill style of the control.")]
		[DefaultValue(FillStyle.Solid)]
		[Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public FillStyle FillStyle
		{
			get {return m_FillStyle;}
			set
			{
				// Set the value.
				m_FillStyle = value;
				// Check if the event is not null.
				if (eo != null)
					// Invoke the event.
					eo.Invoke(null,EventArgs.Empty);
			}
		}
		FillStyle m_FillStyle = FillStyle.Solid;
		#endregion
		#region Shape

		/// <summary>
		/// Gets or sets the shape of the control.
		/// </summary>
		[DefaultValue(Shape.Rectangular)]
		[Description("Gets or sets the shape of the control.")]
		public Shape Shape
		{
			get {return m_Shape;}
			set
			{
				// Set the value.
				m_Shape = value;
				// Check if the event is not null.
				if (eo != null)
					// Invoke the event.
					eo.Invoke(null,EventArgs.Empty);
			}
		}
		#endregion
		#region FormatedText

		/// <summary>
		/// Gets or sets whether the text is formatted.
		/// </summary>
		[DefaultValue(true)]
		[Description("Gets or sets whether the text is formatted.")]
		public bool FormatedText
		{
			get {return m_FormatedText;}
			set
			{
				// Set the value.
				m_FormatedText = value;
				// Check if the event is not null.
				if (eo != null)
					// Invoke the event.
					eo.Invoke(null,EventArgs.Empty);
			}
		}
		bool m_FormatedText = true;
		#endregion
		#region WrapText

		/// <summary>
		/// Gets or sets whether the text is wrapped.
		/// </summary>
		[DefaultValue(true)]
		[Description("Gets or sets whether the text is wrapped.")]
		public bool WrapText
		{
			get {return m_Multiline;}
			set
			{
				// Set the value.
				m_Multiline = value;
				// Check if the event is not null.
				if (eo != null)
					// Invoke the event.
					eo.Invoke(null,EventArgs.Empty);
			}
		}
		bool m_Multiline = true;

		#endregion

		#region Angle
		/// <summary>
		/// Internal and not shown in the designer. It is passed to CharacterFormat as the text
		/// angle.
		/// </summary>
		internal float Angle
		{
			get {return m_Angle;}
			set
			{
				// Set the value.
				m_Angle = value;
				// Check if the event is not null.
				if (eo != null)
					// Invoke the event.
					eo.Invoke(null,EventArgs.Empty);

			}
		}
		float m_Angle = 0;
		#endregion
		#region HotKeyPrefix

		/// <summary>
		/// Read-only and fixed at None, so an ampersand in Text is never turned into a hotkey
		/// underline.
		/// </summary>
		internal System.Drawing.Text.HotkeyPrefix HotkeyPrefix
		{
			get {return m_HotkeyPrefix;}
		}
		System.Drawing.Text.HotkeyPrefix m_HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
		#endregion

		#region ParagraphAlignment

		/// <summary>
		/// Gets or sets the paragraph alignment.
		/// </summary>
		[Description("Gets or sets the paragraph alignment.")]
		[DefaultValue(ParagraphAlignment.Left)]
		public ParagraphAlignment ParagraphAlignment
		{
			get {return m_ParagraphAlignment;}
			set
			{
				// Set the value.
				m_ParagraphAlignment = value;
				// Check if the event is not null.
				if (eo != null)
					// Invoke the event.
					eo.Invoke(null,EventArgs.Empty);
			}
		}
		// Declare the ParagraphAlignment.
		ParagraphAlignment m_ParagraphAlignment = ParagraphAlignment.Left;

		#region SetParagraphAlignment

		/// <summary>
		/// Changes the alignment without raising Invalidate, so the caller decides when to repaint.
		/// </summary>
		internal void SetParagraphAlignment(ParagraphAlignment value)
		{
			m_ParagraphAlignment = value;
		}
		#endregion

		#endregion
		#region ParagraphVerticalAlignment

		/// <summary>
		/// Gets or sets the paragraph vertical alignment.
		/// </summary>
		[DefaultValue(ParagraphVerticalAlignment.Top)]
		[Description("Gets or sets the paragraph vertical alignment.")]
		public ParagraphVerticalAlignment ParagraphVerticalAlignment
		{
			get {return m_ParagraphVerticalAlignment;}
			set
			{
				// Set the value.
				m_ParagraphVerticalAlignment = value;
				// Check if the event is not null.
				if (eo != null)
					// Invoke the event.
					eo.Invoke(null,EventArgs.Empty);
			}
		}
		// Declare the ParagraphVerticalAlignment.
		ParagraphVerticalAlignment m_ParagraphVerticalAlignment = ParagraphVerticalAlignment.Top;

		#region SetParagraphVerticalAlignment

		/// <summary>
		/// Like SetParagraphAlignment, this changes the value without raising Invalidate.
		/// </summary>
		internal void SetParagraphVerticalAlignment(ParagraphVerticalAlignment value)
		{
			// Set the value.
			m_ParagraphVerticalAlignment = value;
		}
		#endregion

		#endregion
		#region ShowIncompleteLines

		/// <summary>
		/// Gets or sets whether incomplete lines are being rendered.
		/// </summary>
		[Description("Gets or sets whether incomplete lines are being rendered.")]
		[DefaultValue(true)]
		public bool ShowIncompleteLines
		{
			get {return m_ShowIncompleteLines;}
			set
			{
				// Set the value.
				m_ShowIncompleteLines = value;
				// Check if the event is not null.
				if (eo != null)
					// Invoke the event.
					eo.Invoke(null,EventArgs.Empty);
			}
		}
		// Declare m_ShowIncompleteLines.
		bool m_ShowIncompleteLines = true;
		#endregion
		#region Trimming

		/// <summary>
		/// Gets or sets the trimming when incomplete lines are not being rendered.
		/// </summary>
		[DefaultValue(StringTrimming.EllipsisCharacter)]
		[Description("Gets or sets the trimming when incomplete lines are not being rendered.")]
		public StringTrimming Trimming
		{
			get {return m_Trimming;}
			set
			{
				// Set the value.
				m_Trimming = value;
				// Check if the event is not null.
				if (eo != null)
					// Invoke the event.
					eo.Invoke(null,EventArgs.Empty);
			}
		}
		// Declare m_Trimming.
		StringTrimming m_Trimming = StringTrimming.EllipsisCharacter;
		#endregion



		#endregion

		#region ApplyStyle

		/// <summary>
		/// Applies the specified style to this style.
		/// </summary>
		/// <param name="style">The style to apply.</param>
		public void ApplyStyle(RichLabelStyle style)
		{
			// Copies everything except Font. Each assignment raises Invalidate, so subscribers
			// repaint once per property.
			BackColor = style.BackColor;
			BorderColor = style.BorderColor;
			BorderStyle = style.BorderStyle;
			FadeColor = style.FadeColor;
			FillStyle = style.FillStyle;
			ForeColor = style.ForeColor;
			FormatedText = style.FormatedText;
			ParagraphAlignment = style.ParagraphAlignment;
			ParagraphVerticalAlignment = style.ParagraphVerticalAlignment;
			Shape = style.Shape;
			Trimming = style.Trimming;
			WrapText = style.WrapText;
		}
		#endregion
	}
}