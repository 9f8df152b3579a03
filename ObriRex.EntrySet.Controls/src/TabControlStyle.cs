/*
 * Holds the appearance settings for a tab control: colours, fill and border styles for normal and
 * selected headers, the body background, a font, a theme and a nested button style. Every property
 * setter stores its value and then raises the internal Invalidate event. Changes inside the nested
 * TabButtonStyle are relayed through that same event, so one subscriber hears about any change.
 * The private ShouldSerialize methods and DefaultValue attributes tell designer serialization
 * which properties differ from the constructor's defaults. TabPageStyleConverter lets the designer
 * expand the style into sub-properties and write it out as a parameterless construction followed
 * by property assignments.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Windows.Forms;

using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// ToolboxItem(false) and DesignTimeVisible(false) keep the type off the toolbox and the design
	/// surface. The TypeConverter supplies expansion in the property grid and code generation.
	/// </summary>
	[ 
		ToolboxItem(false), 
		DesignTimeVisible(false),
		TypeConverter(typeof(TabPageStyleConverter)),
		Serializable
	]
	public class TabControlStyle
	{
		#region Message Processing
        private Font m_Font;
        private TabControlTheme m_Theme;
        private Color m_HeaderForeColor;
        private Color m_HeaderBackColor;
        private Color m_HeaderFadeColor;
        private BorderStyle m_BorderStyle;
        private FillStyle m_HeaderFillStyle;
        private Color m_BorderColor;
        private Color m_HeaderForeColorSelected;
        private Color m_HeaderBackColorSelected;
        private Color m_HeaderFadeColorSelected;
        private BorderStyle m_BorderStyleSelected;
        private FillStyle m_HeaderFillStyleSelected;
        private Color m_BorderColorSelected;
		private Color m_BackColor;
		private Color m_FadeColor;
		private FillStyle m_FillStyle;
		private TabButtonStyle m_TabButtonStyle;
		
		/// <summary>
		/// The defaults assigned here are repeated literally in the ShouldSerialize methods and
		/// DefaultValue attributes below, and each pair must change together. Otherwise the
		/// designer treats the new default as a change, or a change as the default.
		/// </summary>
		public TabControlStyle()
		{
			m_Font = new Font("Microsoft Sans Serif", 8.25f);
            m_Theme = TabControlTheme.Classic;
            m_HeaderForeColor = Color.Black;
            m_HeaderBackColor = Color.Gainsboro;
            m_HeaderFadeColor = Color.Gray;
            m_HeaderFillStyle = FillStyle.Solid;
            m_HeaderForeColorSelected = Color.Black;
            m_HeaderBackColorSelected = Color.FromArgb(148, 179, 236);
            m_HeaderFadeColorSelected = Color.CornflowerBlue;
            m_BorderStyleSelected = BorderStyle.FixedSingle;
            m_HeaderFillStyleSelected = FillStyle.Solid;
            m_BorderColorSelected = Color.RoyalBlue;
			m_BackColor = Color.FromArgb(239, 239, 239);
			m_BorderColor = Color.Gray;
			m_FadeColor = Color.CornflowerBlue;
            m_BorderStyle = BorderStyle.FixedSingle;
            m_FillStyle = FillStyle.Shaded;
			// The nested button style is created here, so it is non-null until someone assigns
			// null through the TabButtonStyle property.
			m_TabButtonStyle = new TabButtonStyle();

			// Subscribing here forwards edits made inside the button style to this object's own
			// subscribers.
			m_TabButtonStyle.Invalidate += new EventHandler(OnInvalidate);
		}

		/// <summary>
		/// Re-raises with this style as the sender, so a listener sees the TabControlStyle rather
		/// than the nested button style. With no subscribers it does nothing.
		/// </summary>
		private void OnInvalidate(object sender, EventArgs e)
		{
			if(Invalidate != null)
			{
				Invalidate(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Internal, so only code in this assembly can listen. TabPage subscribes to it to pass
		/// changes on to its owning TabControl.
		/// </summary>
		internal event EventHandler Invalidate;
        
		/// <summary>
		/// An empty string means the text shown for the collapsed value, for example in a property
		/// grid row, is blank.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		#endregion

		#region Properties

        /// <summary>
        /// Gets or sets the font of the control.
        /// </summary>
        [Description("Gets or sets the font of the control.")]
        public Font Font
        {
            get
            {
                return m_Font;
            }
            // Null is accepted and raises Invalidate like any other value.
            set 
            { 
                m_Font = value;
                if(Invalidate != null)
                {
                    Invalidate(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// A null font counts as default and is not serialized.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            if(m_Font != null)
            {
                // The float 8.25f is exactly representable, so the constructor's font compares
                // equal to the double 8.25 and is skipped. A 9-point regular font of the same face
                // returns true and is written.
                if (m_Font.Name != "Microsoft Sans Serif" || 
                    m_Font.Size != 8.25 || 
                    m_Font.Style != FontStyle.Regular)
                {
                    return true;
                }    
            }
            return false;
        }

        /// <summary>
        /// Gets or sets the fore color of the header of the control.
        /// </summary>
        [Description("Gets or sets the fore color of the header of the control.")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))] 
        public Color HeaderForeColor
        {
            get
            {
                return m_HeaderForeColor;
            }
            set 
            { 
                m_HeaderForeColor = value;
                if(Invalidate != null)
                {
                    Invalidate(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Color equality also compares whether a colour is named. So Color.FromArgb(255, 0, 0, 0)
        /// is not equal to Color.Black and is serialized even though it looks identical.
        /// </summary>
        private bool ShouldSerializeHeaderForeColor()
        {
            return m_HeaderForeColor != Color.Black;
        }

        /// <summary>
        /// Gets or sets the selected fore color of the header of the control.
        /// </summary>
        [Description("Gets or sets the selected fore color of the header of the control.")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))] 
        public Color SelectedHeaderForeColor
        {
            get
            {
                return m_HeaderForeColorSelected;
            }
            set 
            { 
                m_HeaderForeColorSelected = value;
                if(Invalidate != null)
                {
                    Invalidate(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// The default for the selected fore colour is also Black, matching the constructor.
        /// </summary>
        private bool ShouldSerializeSelectedHeaderForeColor()
        {
            return m_HeaderForeColorSelected != Color.Black;
        }

        /// <summary>
        /// Gets or sets the back color of the header of the control.
        /// </summary>
        [Description("Gets or sets the back color of the header of the control.")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))] 
        public Color HeaderBackColor
        {
            get
            {
                return m_HeaderBackColor;
            }
            set 
            { 
                m_HeaderBackColor = value;
                if(Invalidate != null)
                {
                    Invalidate(this, EventArgs.Empty);
                }
            }
        }
        private bool ShouldSerializeHeaderBackColor()
        {
            return m_HeaderBackColor != Color.Gainsboro;
        }

        /// <summary>
        /// Gets or sets the fade color of the header of the control.
        /// </summary>
        [Description("Gets or sets the fade color of the header of the control.")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))] 
        public Color HeaderFadeColor
        {
            get
            {
                return m_HeaderFadeColor;
            }
            set 
            { 
                m_HeaderFadeColor = value;
                if(Invalidate != null)
                {
                    Invalidate(this, EventArgs.Empty);
                }
            }
        }
        private bool ShouldSerializeHeaderFadeColor()
        {
            return m_HeaderFadeColor != Color.Gray;
        }

        /// <summary>
        /// Gets or sets the fill style of the header of the control.
        /// </summary>
        [Description("Gets or sets the fill style of the header of the control.")]
        [Editor(typeof(FillStyleEditor), typeof(UITypeEditor))] 
        public FillStyle HeaderFillStyle
        {
            get
            {
                return m_HeaderFillStyle;
            }
            set 
            { 
                m_HeaderFillStyle = value;
                if(Invalidate != null)
                {
                    Invalidate(this, EventArgs.Empty);
                }
            }
        }
        private bool ShouldSerializeHeaderFillStyle()
        {
            // The header fill is written only when it is not Solid, the constructor's value.
            return m_HeaderFillStyle != FillStyle.Solid;
        }

        /// <summary>
        /// Gets or sets the back color of the control.
        /// </summary>
        [Description("Gets or sets the back color of the control.")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))] 
        public Color BackColor
        {
            get
            {
                return m_BackColor;
            }
            set 
            { 
                m_BackColor = value;
                if(Invalidate != null)
                {
                    Invalidate(this, EventArgs.Empty);
                }
            }
        }
        private bool ShouldSerializeBackColor()
        {
            // Both sides are unnamed colours built from the same ARGB values, so an unchanged back
            // colour compares equal and is skipped. Picking the same shade from a named-colour
            // list would compare unequal and be written.
            return m_BackColor != Color.FromArgb(239, 239, 239);
        }

        /// <summary>
        /// Gets or sets the fade color of the control.
        /// </summary>
        [Description("Gets or sets the fade color of the control.")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))] 
        public Color FadeColor
        {
            get
            {
                return m_FadeColor;
            }
            set 
            { 
                m_FadeColor = value;
                if(Invalidate != null)
                {
                    Invalidate(this, EventArgs.Empty);
                }
            }
        }
        private bool ShouldSerializeFadeColor()
        {
            return m_FadeColor != Color.CornflowerBlue;
        }

        /// <summary>
        /// Gets or sets the border color of the control.
        /// </summary>
        [Description("Gets or sets the border color of the control.")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))] 
        public Color BorderColor
        {
            get
            {
                return m_BorderColor;
            }
            set 
            { 
                m_BorderColor = value;
                if(Invalidate != null)
                {
                    Invalidate(this, EventArgs.Empty);
                }
            }
        }
        private bool ShouldSerializeBorderColor()
        {
            return m_BorderColor != Color.Gray;
        }

        /// <summary>
        /// Gets or sets the border style of the control.
        /// </summary>
        [Description("Gets or sets the border style of the control.")]
        [DefaultValue(BorderStyle.FixedSingle)] 
        public BorderStyle BorderStyle
        {
            // Instead of a ShouldSerialize method, this property relies on DefaultValue. The
            // designer compares against FixedSingle, which is the constructor's value.
            get
            {
                return m_BorderStyle;
            }
            set 
            { 
                m_BorderStyle = value;
                if(Invalidate != null)
                {
                    Invalidate(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the back color of selected header of the control.
        /// </summary>
        [Description("Gets or sets the back color of selected header of the control.")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))] 
        public Color SelectedHeaderBackColor
        {
            get
            {
                return m_HeaderBackColorSelected;
            }
            set 
            { 
                m_HeaderBackColorSelected = value;
                if(Invalidate != null)
                {
                    Invalidate(this, EventArgs.Empty);
                }
            }
        }
        private bool ShouldSerializeSelectedHeaderBackColor()
        {
            // This compares against the same ARGB triple the constructor assigns, for the same
            // reason given at BackColor.
            return m_HeaderBackColorSelected != Color.FromArgb(148, 179, 236);
        }

        /// <summary>
        /// Gets or sets the fade color of selected header of the control.
        /// </summary>
        [Description("Gets or sets the fade color of selected header of the control.")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))] 
        public Color SelectedHeaderFadeColor
        {
            get
            {
                return m_HeaderFadeColorSelected;
            }
            set 
            { 
                m_HeaderFadeColorSelected = value;
                if(Invalidate != null)
                {
                    Invalidate(this, EventArgs.Empty);
                }
            }
        }
        private bool ShouldSerializeSelectedHeaderFadeColor()
        {
            return m_HeaderFadeColorSelected != Color.CornflowerBlue;
        }

        /// <summary>
        /// Gets or sets the border color of selected header of the control.
        /// </summary>
        [Description("Gets or sets the border color of selected header of the control.")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))] 
        public Color SelectedBorderColor
        {
            get
            {
                return m_BorderColorSelected;
            }
            set 
            { 
                m_BorderColorSelected = value;
                if(Invalidate != null)
                {
                    Invalidate(this, EventArgs.Empty);
                }
            }
        }
        private bool ShouldSerializeSelectedBorderColor()
        {
            return m_BorderColorSelected != Color.RoyalBlue;
        }

        /// <summary>
        /// Gets or sets the border style of selected header of the control.
        /// </summary>
        [Description("Gets or sets the border style of selected header of the control.")]
        [DefaultValue(BorderStyle.FixedSingle)] 
        public BorderStyle SelectedBorderStyle
        {
            get
            {
                return m_BorderStyleSelected;
            }
            set 
            { 
                m_BorderStyleSelected = value;
                if(Invalidate != null)
                {
                    Invalidate(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the fill style of selected header of the control.
        /// </summary>
        [Description("Gets or sets the fill style of selected header of the control.")]
        [Editor(typeof(FillStyleEditor), typeof(UITypeEditor))] 
        [DefaultValue(FillStyle.Solid)] 
        public FillStyle SelectedHeaderFillStyle
        {
            // The DefaultValue of Solid matches the constructor, so only other fill styles are
            // written.
            get
            {
                return m_HeaderFillStyleSelected;
            }
            set 
            { 
                m_HeaderFillStyleSelected = value;
                if(Invalidate != null)
                {
                    Invalidate(this, EventArgs.Empty);
                }
            }
        }
        
		/// <summary>
		/// Gets or sets the fill style of the control.
		/// </summary>
		[Description("Gets or sets the fill style of the control.")]
		[Editor(typeof(FillStyleEditor), typeof(UITypeEditor))] 
        [DefaultValue(FillStyle.Shaded)] 
		public FillStyle FillStyle
		{
			// The DefaultValue of Shaded matches the constructor's m_FillStyle.
			get
			{
				return m_FillStyle;
			}
			set 
			{ 
				m_FillStyle = value; 
                if(Invalidate != null)
                {
                    Invalidate(this, EventArgs.Empty);
                }
			}
		}

		/// <summary>
		/// Gets or sets the shape style of the control.
		/// </summary>
		[Description("Gets or sets the shape style of the control.")]
		[DefaultValue(TabControlTheme.Classic)] 
		public TabControlTheme Theme
		{
			// The DefaultValue of Classic matches the constructor's m_Theme.
			get
			{
				return m_Theme;
			}
			set 
			{ 
				m_Theme = value; 
                if(Invalidate != null)
                {
                    Invalidate(this, EventArgs.Empty);
                }
			}
		}

		/// <summary>
		/// Gets or sets the style of the control's buttons when pages do not fit.
		/// </summary>
		[Description("Gets or sets the style of the control's buttons when pages do not fit.")]
		public TabButtonStyle TabButtonStyle
		{
			get
			{
				return m_TabButtonStyle;
			}
			// The handler is moved from the old button style to the new one, so only the current
			// instance relays changes. Removal with a fresh delegate works because delegates with
			// the same target and method compare equal. Null is allowed and leaves nothing to
			// relay. The assignment itself raises no Invalidate.
			set 
			{
				if(m_TabButtonStyle != null)
				{
					m_TabButtonStyle.Invalidate -= new EventHandler(OnInvalidate);
				}

				m_TabButtonStyle = value;

				if(m_TabButtonStyle != null)
				{
					m_TabButtonStyle.Invalidate += new EventHandler(OnInvalidate);
				}
						
			}
		}

		#endregion
	}


	[ 
		ToolboxItem(false), 
		DesignTimeVisible(false)
	]
	internal sealed class TabPageStyleConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// Offering InstanceDescriptor lets the designer code serializer ask this converter how to
		/// construct a TabControlStyle in generated code.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if(destinationType == typeof(InstanceDescriptor))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}


		/// <summary>
		/// A null destination type is rejected before any comparison.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == null) 
			{
				throw new ArgumentNullException("null argument");
			}

			if (destinationType == typeof(InstanceDescriptor)) 
			{
				// An empty Type array selects the public parameterless constructor.
				ConstructorInfo ctor = typeof(TabControlStyle).GetConstructor(new Type[] {});

				if (ctor != null) 
				{
					// Passing false for isComplete tells the serializer that the constructor call
					// alone does not rebuild the object. The non-default properties are then
					// emitted as separate assignments.
					return new InstanceDescriptor(ctor, new object[] {}, false);
				}
			}

			// Other destinations, such as string, go to the base converter. For string that falls
			// back to ToString, which yields the empty text.
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

}
