using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// <br>Class : StringSearchInterval</br>
	/// <br>Purpose : This is used in RichLabel and RichEditBox for searching operations.</br>
	/// </summary>

	[Serializable]
	[ToolboxItem(false),DesignTimeVisible(false)]
	public class StringSearchInterval
	{
		private string m_SearchString;
		private int m_Start;
		private int m_Length;
		private RichEditBoxHelper.Interval m_Interval;

		#region StringSearchInterval Constructor

		/// <summary>
		/// The parameterless constructor is private, so instances come only from the internal
		/// constructor, whose arguments are stored unchecked.
		/// </summary>
		private StringSearchInterval()
		{
		}

		/// <summary>
		/// The start and length are kept as given and are not checked against the search string or
		/// the text; callers must keep them consistent.
		/// </summary>
		internal StringSearchInterval(string searchString, int start, int length,RichEditBoxHelper.Interval i)
		{
			m_SearchString = searchString;
			m_Start = start;
			m_Length = length;
			m_Interval = i;
		}

		#endregion 
		#region Property Helpers

		public string SearchString
		{
			get{return m_SearchString;}
		}

		public int Start
		{
			get{return m_Start;}
		}

		public int Length
		{
			get{return m_Length;}
		}

		internal RichEditBoxHelper.Interval Interval
		{
			get{return m_Interval;}
		}

		#endregion


	}
	/// <summary>
	/// <br>Class : RichLabelStyle</br>
	/// <br>Purpose : This is used in RichLabel and RichEditBox for the styling</br>
	/// </summary>
	[Serializable]
	[ToolboxItem(false),DesignTimeVisible(false)]
	[TypeConverter(typeof(RichEditBoxStyleConverter))]			
	public class RichEditBoxStyle
	{
		/// <summary>
		/// Invalidate is raised by every appearance setter. Theme raises only InvalidateShape, so
		/// listeners that rebuild the shape must subscribe to both events.
		/// </summary>
		internal event EventHandler Invalidate;
		internal event EventHandler InvalidateShape;

		#region RichLabelStyle Constructor
		/// <summary>
		/// These values must match the ShouldSerialize checks and the DefaultValue attributes
		/// below. If a default changes here without matching changes there, the designer either
		/// writes defaults into code or drops values the user set.
		/// </summary>
		public RichEditBoxStyle()
		{
			m_BorderColor = Color.DarkGray;
			m_BorderStyle = BorderStyle.FixedSingle;
			m_Theme = Theme.Default;
			m_BackColor = Color.WhiteSmoke;
			m_FadeColor = Color.White;
			m_FillStyle = FillStyle.HorizontalMirrorFade;
			m_ForeColor = Color.Black;
			m_HighlightColor = Color.Yellow;
			m_HighlightFadeColor = Color.White;
			m_HighlightFillStyle = FillStyle.Single;
			
		}
		#endregion

		#region ToString Method
		/// <summary>
		/// Returning an empty string keeps the collapsed property grid row blank rather than
		/// showing the type name, because the converter is an ExpandableObjectConverter.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}
		#endregion

		#region RichEditBoxStyle members
		private Theme m_Theme;
		private BorderStyle m_BorderStyle;
		private Color m_BorderColor;
		private Color m_BackColor;
		private Color m_FadeColor;
		private FillStyle m_FillStyle;
		private Color m_ForeColor;
		/// <summary>
		/// The font has no ShouldSerialize method or DefaultValue attribute. It is also not copied
		/// by ApplyStyle, so a style applied from another object keeps its own font.
		/// </summary>
		private Font m_Font = new Font(System.Drawing.FontFamily.GenericSansSerif,8.25F);
		#endregion
		#region RichEditBoxStyle Properties
		public Font Font
		{
			get{return m_Font;}
			set
			{
				// Null is accepted as is, and any renderer reading Font must handle it.
				m_Font = value;
				if(Invalidate != null)
				{
					Invalidate(this,System.EventArgs.Empty);
				}
			}

		}
		/// <summary>
		/// <br>Method: BorderStyle()</br>
		/// <br>Called By:Public  </br>
		/// <br>Purpose: Determines the border style of the control. </br>
		/// </summary>
		[Description("Gets or sets the boder style of the control.")]
		[DefaultValue(BorderStyle.FixedSingle)]
		public BorderStyle BorderStyle
		{
			get{return m_BorderStyle;}
			set
			{
				m_BorderStyle = value;
				if(Invalidate != null)
				{
					Invalidate(this,System.EventArgs.Empty);
				}
			}
		}


		/// <summary>
		/// <br>Method: BorderColor</br>
		/// <br>Called By:Public</br>
		/// <br>Purpose: Determines the color of the border.</br>
		/// </summary>
		[EditorAttribute(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the boder color of the control.")]
		public Color BorderColor
		{
			get{return m_BorderColor;}
			set
			{
				m_BorderColor = value;
				if(Invalidate != null)
				{
					Invalidate(this,System.EventArgs.Empty);
				}
			}
		}
		/// <summary>
		/// The designer calls ShouldSerialize methods by reflection. For a Color, which cannot have
		/// a constant DefaultValue, this is what keeps the default DarkGray out of the generated
		/// code.
		/// </summary>
		private bool ShouldSerializeBorderColor()
		{
			return m_BorderColor != Color.DarkGray;
		}

		/// <summary>
		/// <br>Method: Theme</br>
		/// <br>Called By:Public</br>
		/// <br>Purpose: Determines the theme of the control.</br>
		/// </summary>
		[Description("Gets or sets the themeof the control.")]
		[DefaultValue(Theme.Default)]
		public Theme Theme
		{
			get{return m_Theme;}
			set
			{
				// A theme change raises InvalidateShape instead of Invalidate, because it affects
				// the shape and not only the colours.
				m_Theme = value;
				if(InvalidateShape!= null)
				{
					InvalidateShape(this,System.EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// <br>Method: BackColor</br>
		/// <br>Called By:Public</br>
		/// <br>Purpose: Determines the back color of the control.</br>
		/// </summary>
		[EditorAttribute(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the back color of the control.")]
		public Color BackColor
		{
			get{return m_BackColor;}
			set
			{
				m_BackColor = value;
				if(Invalidate != null)
				{
					Invalidate(this,System.EventArgs.Empty);
				}
			}
		}
		private bool ShouldSerializeBackColor()
		{
			return m_BackColor != Color.WhiteSmoke;
		}

		/// <summary>
		/// <br>Method: FadeColor</br>
		/// <br>Called By:Public</br>
		/// <br>Purpose: Determines the fade color of the control.</br>
		/// </summary>
		[Description("Gets or sets the fade color of the control.")]
		[EditorAttribute(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		public Color FadeColor
		{
			get{return m_FadeColor;}
			set
			{
				m_FadeColor = value;
				if(Invalidate != null)
				{
					Invalidate(this,System.EventArgs.Empty);
				}
			}
		}
		private bool ShouldSerializeFadeColor()
		{
			return m_FadeColor != Color.White;
		}


		/// <summary>
		/// <br>Method: ForeColor</br>
		/// <br>Called By:Public</br>
		/// <br>Purpose: Determines the foreground color of the control.</br>
		/// </summary>
		[EditorAttribute(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the foreground color of the control.")]
		public Color ForeColor
		{
			get{return m_ForeColor;}
			set
			{
				m_ForeColor = value;
				if(Invalidate != null)
				{
					Invalidate(this,System.EventArgs.Empty);
				}
			}
		}
		private bool ShouldSerializeForeColor()
		{
			return m_ForeColor != Color.Black;
		}


		/// <summary>
		/// <br>Method: FillStyle</br>
		/// <br>Called By:Public</br>
		/// <br>Purpose: Determines the fill style of the control.</br>
		/// </summary>
		[Description("Gets or sets the FillStyle of the control.")]
		[EditorAttribute(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue(FillStyle.HorizontalMirrorFade)]
		public FillStyle FillStyle
		{
			get{return m_FillStyle;}
			set
			{
				m_FillStyle = value;
				if(Invalidate != null)
				{
					Invalidate(this,System.EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// <br>Method: HighlightColor</br>
		/// <br>Called By:Public</br>
		/// <br>Purpose: Determines the color of highlighted text in search function HighlightStringAll.</br>
		/// </summary>
		[EditorAttribute(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the color of highlighted text in search function HighlightStringAll.")]
		public Color HighlightColor
		{
			get{return m_HighlightColor;}
			set
			{
				m_HighlightColor = value;
				if(Invalidate != null)
				{
					Invalidate(this,System.EventArgs.Empty);
				}
			}
		}
		private bool ShouldSerializeHighlightColor()
		{
			return m_HighlightColor != Color.Yellow;
		}

		/// <summary>
		/// <br>Method: HighlightFadeColor</br>
		/// <br>Called By:Public</br>
		/// <br>Purpose: Determines the color of highlighted text fade in search function HighlightStringAll.</br>
		/// </summary>
		[EditorAttribute(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the color of highlighted text fade in search function HighlightStringAll.")]
		public Color HighlightFadeColor
		{
			get{return m_HighlightFadeColor;}
			set
			{
				m_HighlightFadeColor = value;
				if(Invalidate != null)
				{
					Invalidate(this,System.EventArgs.Empty);
				}
			}
		}
		private bool ShouldSerializeHighlightFadeColor()
		{
			return m_HighlightFadeColor != Color.White;
		}


		/// <summary>
		/// <br>Method: HighlightBorderColor</br>
		/// <br>Called By:Public</br>
		/// <br>Purpose: Determines the border color of the highlight rectangle for search function HighlightStringAll.</br>
		/// </summary>
		[EditorAttribute(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the border color of the highlight rectabgle for search function HighlightStringAll.")]
		public Color HighlightBorderColor
		{
			get{return m_HighlightBorderColor;}
			set
			{
				m_HighlightBorderColor = value;
				if(Invalidate != null)
				{
					Invalidate(this,System.EventArgs.Empty);
				}
			}
		}
		private bool ShouldSerializeHighlightBorderColor()
		{
			return m_HighlightBorderColor != Color.DarkCyan;
		}

		/// <summary>
		/// <br>Method: HighlightBorderStyle</br>
		/// <br>Called By:Public</br>
		/// <br>Purpose: Determines the border style of the highlight rectangle for search function HighlightStringAll.</br>
		/// </summary>
		[DefaultValue(BorderStyle.FixedSingle)]
		[Description("Gets or sets the border style of the highlight rectangle for search function HighlightStringAll.")]
		public BorderStyle HighlightBorderStyle
		{
			get{return m_HighlightBorderStyle;}
			set
			{
				m_HighlightBorderStyle = value;
				if(Invalidate != null)
				{
					Invalidate(this,System.EventArgs.Empty);
				}
			}
		}


		/// <summary>
		/// <br>Method: HighlightFillStyle</br>
		/// <br>Called By:Public</br>
		/// <br>Purpose: Determines the fillstyle of highlighted text in search function HighlightStringAll.</br>
		/// </summary>
		[DefaultValue(FillStyle.Single)]
		[EditorAttribute(typeof(ObriRex.EntrySet.Design.FillStyleEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the fillstyle of highlighted text in search function HighlightStringAll.")]
		public FillStyle HighlightFillStyle
		{
			get{return m_HighlightFillStyle;}
			set
			{
				m_HighlightFillStyle = value;
				if(Invalidate != null)
				{
					Invalidate(this,System.EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// <br>Method: SelectColor</br>
		/// <br>Called By:Public</br>
		/// <br>Purpose: Determines the color of the selection area.</br>
		/// </summary>
		[EditorAttribute(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the color of the selection area.")]
		public Color SelectColor
		{
			get{return m_SelectColor;}
			set
			{
				m_SelectColor = value;
				if(Invalidate != null)
				{
					Invalidate(this,System.EventArgs.Empty);
				}
			}
		}
		private bool ShouldSerializeSelectColor()
		{
			return m_SelectColor != Color.Navy;
		}


		/// <summary>
		/// <br>Method: SelectForeColor</br>
		/// <br>Called By:Public</br>
		/// <br>Purpose: Determines the fore color of the selection area.</br>
		/// </summary>
		[EditorAttribute(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the fore color of the selection area.")]
		public Color SelectForeColor
		{
			get{return m_SelectForeColor;}
			set
			{
				m_SelectForeColor = value;
				if(Invalidate != null)
				{
					Invalidate(this,System.EventArgs.Empty);
				}
			}
		}
		private bool ShouldSerializeSelectForeColor()
		{
			return m_SelectForeColor!= Color.White;

		}


		/// <summary>
		/// <br>Method: SelectFadeColor</br>
		/// <br>Called By:Public</br>
		/// <br>Purpose: Determines the fade color of the selection area.</br>
		/// </summary>
		[Description("Gets or sets the fade color of the selection area.")]
		[EditorAttribute(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		public Color SelectFadeColor
		{
			get{return m_SelectFadeColor;}
			set
			{
				m_SelectFadeColor = value;
				if(Invalidate != null)
				{
					Invalidate(this,System.EventArgs.Empty);
				}
			}
		}
		private bool ShouldSerializeSelectFadeColor()
		{
			// This colour must stay equal to the m_SelectFadeColor initializer. Color equality
			// compares the colour name as well as the ARGB value, so a named colour with the same
			// components counts as different and is serialized.
			return m_SelectFadeColor != Color.FromArgb(105,105,206);
		}


		/// <summary>
		/// <br>Method: SelectFillStyle</br>
		/// <br>Called By:Public</br>
		/// <br>Purpose: Determines the fill style of the selection area.</br>
		/// </summary>
		[DefaultValue(FillStyle.Double)]
		[Description("Gets or sets the selection area fill style.")]
		public FillStyle SelectFillStyle
		{
			get{return m_SelectFillStyle;}
			set
			{
				m_SelectFillStyle = value;
				if(Invalidate != null)
				{
					Invalidate(this,System.EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// <br>Method: SelectBorderColor</br>
		/// <br>Called By:Public</br>
		/// <br>Purpose: Determines the selection area border color</br>
		/// </summary>
		[EditorAttribute(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Gets or sets the selection area border color")]
		public Color SelectBorderColor
		{
			get{return m_SelectBorderColor;}
			set
			{
				m_SelectBorderColor = value;
				if(Invalidate != null)
				{
					Invalidate(this,System.EventArgs.Empty);
				}
			}
		}
		private bool ShouldSerializeSelectBorderColor()
		{
			return m_SelectBorderColor != Color.DarkBlue;
		}


		/// <summary>
		/// <br>Method: SelectBorderStyle</br>
		/// <br>Called By:Public</br>
		/// <br>Purpose: Determines the selection area border style.</br>
		/// </summary>
		[DefaultValue(BorderStyle.None)]
		[Description("Gets or sets the selection area border style.")]
		public BorderStyle SelectBorderStyle
		{
			get{return m_SelectBorderStyle;}
			set
			{
				m_SelectBorderStyle = value;
				if(Invalidate != null)
				{
					Invalidate(this,System.EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// These fields get their defaults from initializers instead of the constructor. Their
		/// ShouldSerialize and DefaultValue partners depend on them staying the same.
		/// </summary>
		private Color m_HighlightColor = System.Drawing.Color.Yellow;
		private Color m_HighlightFadeColor = System.Drawing.Color.White;
		private Color m_HighlightBorderColor = System.Drawing.Color.DarkCyan;
		private BorderStyle m_HighlightBorderStyle = BorderStyle.FixedSingle;
		private FillStyle m_HighlightFillStyle = FillStyle.Single;

		private Color m_SelectColor = System.Drawing.Color.Navy;
		private Color m_SelectForeColor = System.Drawing.Color.White;
		private Color m_SelectFadeColor = System.Drawing.Color.FromArgb(105,105,206);
		private Color m_SelectBorderColor = System.Drawing.Color.DarkBlue;
		private FillStyle m_SelectFillStyle = FillStyle.Double;
		private BorderStyle m_SelectBorderStyle = BorderStyle.None;


		#endregion

		#region RichEditBoxStyle Methods
		/// <summary>
		/// Each property is copied through its public setter, so Invalidate fires once per
		/// property, about 17 times, and InvalidateShape fires once for Theme. Font is not copied.
		/// A null style throws NullReferenceException on the first read.
		/// </summary>
		public void ApplyStyle(RichEditBoxStyle style)
		{
			BackColor = style.BackColor;
			BorderColor = style.BorderColor;
			BorderStyle = style.BorderStyle;
			FadeColor = style.FadeColor;
			FillStyle = style.FillStyle;
			ForeColor = style.ForeColor;
			HighlightBorderColor = style.HighlightBorderColor;
			HighlightBorderStyle = style.HighlightBorderStyle;
			HighlightColor = style.HighlightColor;
			HighlightFadeColor = style.HighlightFadeColor;
			HighlightFillStyle = style.HighlightFillStyle;
			SelectBorderColor = style.SelectBorderColor;
			SelectBorderStyle = style.SelectBorderStyle;
			SelectColor = style.SelectColor;
			SelectFadeColor = style.SelectFadeColor;
			SelectFillStyle = style.SelectFillStyle;
			SelectForeColor = style.SelectForeColor;
			// Theme is assigned last, so the InvalidateShape listener runs after all colours and
			// fill styles already hold their new values.
			Theme = style.Theme;
		}
		#endregion
	}

	[ToolboxItem(false),DesignTimeVisible(false)]
	internal sealed class RichEditBoxStyleConverter : ExpandableObjectConverter
	{
		
		/// <summary>
		/// Allowing InstanceDescriptor is what lets the designer serializer emit construction code
		/// for a RichEditBoxStyle property.
		/// </summary>
		public override bool CanConvertTo (ITypeDescriptorContext context, Type destinationType) 
		{
			if (destinationType == typeof (InstanceDescriptor)) 
			{
				return true;
			}
			return base.CanConvertTo (context, destinationType);
		}

		public override object ConvertTo (ITypeDescriptorContext context, 
			System.Globalization.CultureInfo culture, object value, 
			Type destinationType) 
		{
			// First, we make sure there is a value
			if (destinationType == null) 
			{
				throw new ArgumentNullException("null argument");
			}

			// Then, we check that we're converting an object of the proper type
			if (destinationType == typeof (System.ComponentModel.Design.Serialization.InstanceDescriptor)) 
			{
				// The descriptor names only the parameterless constructor with no arguments. The
				// code serializer then sets each property separately, guided by the
				// ShouldSerialize methods and DefaultValue attributes.
				System.Reflection.ConstructorInfo ci = 
					typeof (RichEditBoxStyle).GetConstructor (new Type[]{});
				if (ci != null) 
				{
					// Passing false marks the description as incomplete, so the serializer also
					// writes the non-default property values after the constructor call.
					return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, null, false);
				}
			}
			return  base.ConvertTo (context, culture, value, destinationType);
		}
	}
}
