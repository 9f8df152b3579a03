/*
 * Holds the ten settings that decide how a control caption is drawn: fore, back, fade, border and
 * underline colors, font, fill style, shape, border style and underline style. Every public setter
 * and each internal Set method stores its value and calls Invalidate, which raises InvalidateStyle
 * for any listener. The field initializers and the ShouldSerialize methods name the same defaults,
 * so the designer persists only values that differ from them. IsDifferent compares two styles over
 * all ten settings, and Copy takes them over without raising the event.
 * CaptionControlStyleConverter lets the designer recreate an instance through its parameterless
 * constructor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
	[TypeConverter(typeof(CaptionControlStyleConverter))]
	[Serializable]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	public class CaptionControlStyle : IDisposable
	{
		#region Private members

		private System.Drawing.Color				m_ForeColor = System.Drawing.Color.Black;
		/// <summary>
		/// Each default here must stay equal to the value its ShouldSerialize method compares
		/// against. If they drift apart, default values get written into designer code or changed
		/// values get left out.
		/// </summary>
		private System.Drawing.Color				m_BackColor = System.Drawing.Color.FromArgb(159, 189, 243);
		private System.Drawing.Color				m_BorderColor = System.Drawing.Color.FromArgb(25, 91, 209);
		private System.Drawing.Color				m_FadeColor = System.Drawing.Color.FromArgb(40, 108, 228);
		private System.Drawing.Color				m_UnderlineColor = System.Drawing.Color.Red;
		private UnderlineStyle						m_UnderlineStyle = UnderlineStyle.Tilde;
		/// <summary>
		/// New instances share the one static DefaultFont object. Static initializers run before
		/// any instance is built, so it is already set here.
		/// </summary>
		private System.Drawing.Font					m_Font = DefaultFont;
		private FillStyle							m_FillStyle = FillStyle.VerticalFading;
		private Shape								m_Shape = Shape.Rounded;
		private BorderStyle							m_Border = BorderStyle.Solid;
		/// <summary>
		/// Every instance that keeps the default font shares this object, which is why Dispose must
		/// leave fonts alone.
		/// </summary>
		private static Font							DefaultFont = new Font("Microsoft Sans Serif", 8.25f);

		#endregion

		public CaptionControlStyle()
		{
		}
		~CaptionControlStyle()
		{
			Dispose();
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Returns true at the first setting that differs, and false only when all ten match.
		/// compare and its Font must not be null. Fonts are compared with Equals, which looks at
		/// the font's properties rather than at object identity.
		/// </summary>
		internal bool IsDifferent(CaptionControlStyle compare)
		{
			if (this.BackColor != compare.BackColor) return true;
			if (this.BorderColor != compare.BorderColor) return true;
            if (this.BorderStyle != compare.BorderStyle) return true;
			if (this.FadeColor != compare.FadeColor) return true;
			if (this.FillStyle != compare.FillStyle) return true;
			if (!compare.Font.Equals(this.Font)) return true;
			if (this.ForeColor != compare.ForeColor) return true;
			if (this.Shape != compare.Shape) return true;
			if (this.UnderlineColor != compare.UnderlineColor) return true;
			if (this.UnderlineStyle != compare.UnderlineStyle) return true;

			return false;
		}

		#region Events

		internal event EventHandler	InvalidateStyle;
		/// <summary>
		/// Raises InvalidateStyle with this style as sender; with no subscriber nothing happens.
		/// </summary>
		internal void Invalidate()
		{
			if (this.InvalidateStyle != null)
				this.InvalidateStyle(this, EventArgs.Empty);
		}

		#endregion

		/// <summary>
		/// Always empty, so anything that shows this object as text shows nothing.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// Writes the fields directly, so no InvalidateStyle event is raised; a caller that needs
		/// listeners told must call Invalidate itself. The Font reference is shared with style, not
		/// cloned, and style must not be null.
		/// </summary>
		public void Copy(CaptionControlStyle style)
		{
			m_BackColor = style.BackColor;
			m_BorderColor = style.BorderColor;
			m_Border = style.BorderStyle;
			m_FadeColor = style.FadeColor;
			m_FillStyle = style.FillStyle;
			m_Font = style.Font;
			m_ForeColor = style.ForeColor;
			m_Shape = style.Shape;
			m_UnderlineColor = style.UnderlineColor;
			m_UnderlineStyle = style.UnderlineStyle;
		}

		#region Fore color

		/// <summary>
		/// Has the same store-and-raise effect as the ForeColor setter, but can be reached only
		/// inside the assembly.
		/// </summary>
		internal void SetForeColor(Color color)
		{
			this.m_ForeColor = color;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the fore color of the form caption
		/// </summary>
		[Editor(typeof(global::ObriRex.EntrySet.Design.ColorUIEditor),
			   typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets/Sets fore color of the control caption")]
		public Color ForeColor
		{
            get
            {
                return m_ForeColor;
            }
            set
            {
                // Stores the value and raises InvalidateStyle even when the value is unchanged.
                // Every setter below follows the same pattern.
                this.m_ForeColor = value;
                this.Invalidate();
            }
        }

		/// <summary>
		/// The designer's serializer finds this method by its name. ForeColor is written to
		/// designer code only when it is not Black.
		/// </summary>
		private bool ShouldSerializeForeColor()
		{
			return (this.m_ForeColor != Color.Black);
		}

		#endregion

		#region Back color

		internal void SetBackColor(Color color)
		{
			this.m_BackColor = color;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets the background color of the form caption
		/// </summary>
		[Editor(typeof(global::ObriRex.EntrySet.Design.ColorUIEditor),
			   typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets/Sets backcolor of the control caption")]
		public Color BackColor
		{
            get
            {
                return m_BackColor;
            }
            set
            {
                this.m_BackColor = value;
                this.Invalidate();
            }
        }

		private bool ShouldSerializeBackColor()
		{
            // Must match the ARGB value in the m_BackColor initializer.
            return (this.m_BackColor != Color.FromArgb(159, 189, 243));
		}

		#endregion

		#region Fade color

		[Description("Gets/Sets fade color of the control caption")]
		[Editor(typeof(global::ObriRex.EntrySet.Design.ColorUIEditor),
			   typeof(System.Drawing.Design.UITypeEditor))]
		public Color FadeColor
		{
            get
            {
                return m_FadeColor;
            }

            set
            {
                this.m_FadeColor = value;
                this.Invalidate();
            }
        }

		private bool ShouldSerializeFadeColor()
		{
            // Must match the ARGB value in the m_FadeColor initializer.
            return (this.m_FadeColor != Color.FromArgb(40, 108, 228));
		}

		#endregion

		
		#region Border color

		[Description("Gets/Sets border color of the control caption")]
		[Editor(typeof(global::ObriRex.EntrySet.Design.ColorUIEditor),
			   typeof(System.Drawing.Design.UITypeEditor))]
		public Color BorderColor
		{
            get
            {
                return m_BorderColor;
            }
            set
            {
                this.m_BorderColor = value;
                this.Invalidate();
            }
        }

		private bool ShouldSerializeBorderColor()
		{
			// Must match the ARGB value in the m_BorderColor initializer.
			return (this.m_BorderColor != Color.FromArgb(25, 91, 209));
		}

		#endregion

		#region Font

		internal void SetFont(Font font)
		{
			this.m_Font = font;
			this.Invalidate();
		}

		/// <summary>
		/// XmlSerializer skips Font, while the other nine public settings still take part in XML
		/// serialization.
		/// </summary>
		[Description("Gets/Sets font of the control caption")]
		[XmlIgnore()]
		public Font Font
		{
            get
            {
                return this.m_Font;
            }
            set
            {
                this.m_Font = value;
                this.Invalidate();
            }
		}

		private bool ShouldSerializeFont()
		{
            // The font counts as default only with the name Microsoft Sans Serif, size 8.25, and
            // no bold, italic, strikeout or underline. Any one difference, such as size 9 or bold,
            // makes the designer write the font out.
            if (m_Font.Name != "Microsoft Sans Serif" || m_Font.Size != 8.25f ||
			   m_Font.Bold || m_Font.Italic || m_Font.Strikeout || m_Font.Underline) return true;
			 return false;
		}

		#endregion

		#region Fill style

		[Description("Gets/Sets fill style of the control caption")]
		[Editor(typeof(global::ObriRex.EntrySet.Design.FillStyleEditor),
			   typeof(System.Drawing.Design.UITypeEditor))]
		public FillStyle FillStyle
		{
            get
            {
                return m_FillStyle;
            }
            set
            {
                this.m_FillStyle = value;
                this.Invalidate();
            }
		}
		
		private bool ShouldSerializeFillStyle()
		{
			// Enum defaults are checked the same way below: Rounded shape, Solid border and Tilde
			// underline are not persisted.
			return (this.m_FillStyle != FillStyle.VerticalFading);
		}
		
		#endregion

		#region Shape

		[Description("Gets/Sets shape of the control caption")]
		public Shape Shape
		{
            get
            {
                return m_Shape;
            }
            set
            {
                this.m_Shape = value;
                this.Invalidate();
            }
		}
		
		private bool ShouldSerializeShape()
		{
			return (this.m_Shape != Shape.Rounded);
		}
		#endregion

		#region Border

		[Description("Gets/Sets border style of the control caption")]
		public BorderStyle BorderStyle
		{
            get
            {
                return m_Border;
            }
            set
            {
                this.m_Border = value;
                this.Invalidate();
            }
		}

		private bool ShouldSerializeBorderStyle()
		{
			return (this.m_Border != BorderStyle.Solid);
		}

		#endregion
		
		#region Underline color

		[Description("Gets/Sets underline color of the control caption")]
		[Editor(typeof(global::ObriRex.EntrySet.Design.ColorUIEditor),
			   typeof(System.Drawing.Design.UITypeEditor))]
		public Color UnderlineColor
		{
            get
            {
                return m_UnderlineColor;
            }
            set
            {
                this.m_UnderlineColor = value;
                this.Invalidate();
            }
        }
        
		private bool ShouldSerializeUnderlineColor()
        {
        	return (this.m_UnderlineColor != Color.Red);
        }

		#endregion

		#region Underline style

		[Description("Gets/Sets underline style of the control caption")]
		public UnderlineStyle UnderlineStyle
		{
            get
            {
                return m_UnderlineStyle;
            }
            set
            {
                this.m_UnderlineStyle = value;
                this.Invalidate();
            }
		}

		private bool ShouldSerializeUnderlineStyle()
		{
			return (this.m_UnderlineStyle != UnderlineStyle.Tilde);
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Releases nothing. The Font may be the shared DefaultFont, or a reference copied from
		/// another style by Copy, so disposing it here would affect other instances.
		/// </summary>
		public void Dispose()
		{

		}

		#endregion
	}

	#region converter

	[Serializable]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal sealed class CaptionControlStyleConverter : System.ComponentModel.ExpandableObjectConverter
	{
		/// <summary>
		/// Uses the same scheme as BackgroundsConverter: it reports InstanceDescriptor support so
		/// the code serializer asks ConvertTo for a constructor call.
		/// </summary>
		public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true;
			else
				return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
		{
			// Needs an exact type-name match, so derived types go to the base converter. With
			// isComplete set to false the serializer follows the constructor with single property
			// assignments, which the ShouldSerialize methods then filter.
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) &&
				value.GetType().FullName == "ObriRex.EntrySet.Extenders.VisualExtender.CaptionControlStyle")
			{
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(typeof(ObriRex.EntrySet.Extenders.VisualExtender.CaptionControlStyle).GetConstructor(System.Type.EmptyTypes), null, false);
			}
			else
			{
				return base.ConvertTo(context, culture, value, destinationType);
			}
		}
	}


	#endregion

}
