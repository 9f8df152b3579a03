/*
 * Holds the look of a header: two fonts, four border styles, a fill style, gradient colours and
 * text colours, shown in the designer as one expandable property. Once SetHeader links a Header,
 * every property setter asks it to repaint through Invalidate; before that, the setters only store
 * values. SetHeader also forwards the header to the four HeaderBorderStyle objects. The
 * ShouldSerialize methods and the DefaultValue attribute keep unchanged defaults out of generated
 * code. HeaderStyleConverter makes the serializer rebuild the object through its parameterless
 * constructor before setting the changed properties.
 */
#region Using

using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Drawing.Design;
using ObriRex.EntrySet.Design;

#endregion Using

namespace ObriRex.EntrySet.Controls
{
    #region HeaderStyle class

    [Serializable]
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [TypeConverter(typeof(HeaderStyleConverter))]
    public class HeaderStyle
    {
        #region Private variables

        /// <summary>
        /// Stays null until SetHeader is called, and Invalidate checks for that. A style created by
        /// the designer or in code can therefore be changed before it is attached without error.
        /// </summary>
        private Header m_Header;

        #endregion Private variables

        #region Constructor

        /// <summary>
        /// Builds the defaults that the ShouldSerialize methods and the FillStyle DefaultValue
        /// attribute compare against. These are a VerticalFading fill between BackColor 0,111,215
        /// and FadeColor 0,51,102, and white text in bold 12.75-point Verdana with an 8.25-point
        /// regular Verdana substring.
        /// </summary>
        public HeaderStyle()
        {
            this.m_BorderLeft = new HeaderBorderStyle();
            this.m_BorderRight = new HeaderBorderStyle();
            this.m_BorderTop = new HeaderBorderStyle();
            this.m_BorderBottom = new HeaderBorderStyle();
            this.m_BorderLeft.FadeColor = Color.FromArgb(160, 191, 245);
            this.m_BorderLeft.LineColor = Color.FromArgb(160, 191, 245);
            // Left, right and top borders start with width 0.
            this.m_BorderLeft.Width = 0;
            this.m_BorderRight.FadeColor = Color.FromArgb(160, 191, 245);
            this.m_BorderRight.LineColor = Color.FromArgb(158, 190, 245);
            this.m_BorderRight.Width = 0;
            this.m_BorderTop.FadeColor = Color.FromArgb(160, 191, 245);
            this.m_BorderTop.LineColor = Color.FromArgb(158, 190, 245);
            this.m_BorderTop.Width = 0;
            // The bottom border keeps its own default colours; only its width is set here, making
            // it the one border with a nonzero default width.
            this.m_BorderBottom.Width = 3;
            this.m_ForeColor = Color.White;
            this.m_ForeColorSubstring = Color.White;
            this.m_BackColor = Color.FromArgb(0, 111, 215);
            this.m_FadeColor = Color.FromArgb(0, 51, 102);
            this.m_FillStyle = FillStyle.VerticalFading;
            this.m_Font = new Font("Verdana", 12.75f, FontStyle.Bold);
            this.m_FontSubstring = new Font("Verdana", 8.25f, FontStyle.Regular);
        }

        #endregion Constructor

        #region Internal functions

        /// <summary>
        /// Must be called for the owning header to receive repaint requests from this style and its
        /// borders. Passing null detaches it, after which this style's own setters only store
        /// values.
        /// </summary>
        internal void SetHeader(Header header)
        {
            this.m_Header = header;
            this.m_BorderLeft.SetHeader(header);
            this.m_BorderRight.SetHeader(header);
            this.m_BorderTop.SetHeader(header);
            this.m_BorderBottom.SetHeader(header);
        }

        #endregion Internal functions

        #region Private function

        /// <summary>
        /// Called by every setter after the field is assigned, whether or not the value changed;
        /// does nothing while no header is attached.
        /// </summary>
        private void Invalidate()
        {
            if (this.m_Header == null) return;
            this.m_Header.Invalidate();
        }

        #endregion Private function

        /// <summary>
        /// Returns an empty string so the collapsed property-grid row shows no text instead of the
        /// type name.
        /// </summary>
        public override string ToString()
        {
            return String.Empty;
        }

        #region Properties

        /// <summary>
        /// Get or set the font used to display the text
        /// </summary>
        public Font Font
        {
            get { return this.m_Font; }
            set
            {
                this.m_Font = value;
                this.Invalidate();
            }
        }
        private Font m_Font;

        /// <summary>
        /// Get or set the font used to display the sub string
        /// </summary>
        public Font FontSubstring
        {
            get { return this.m_FontSubstring; }
            set
            {
                this.m_FontSubstring = value;
                this.Invalidate();
            }
        }
        private Font m_FontSubstring;

        /// <summary>
        /// Gets or sets the left boder style
        /// </summary>
        public HeaderBorderStyle BorderLeft
        {
            get { return this.m_BorderLeft; }
            set
            {
                this.m_BorderLeft = value;
                this.Invalidate();
            }
        }
        private HeaderBorderStyle m_BorderLeft;

        /// <summary>
        /// Gets or sets the right boder style
        /// </summary>
        public HeaderBorderStyle BorderRight
        {
            get { return this.m_BorderRight; }
            set
            {
                this.m_BorderRight = value;
                this.Invalidate();
            }
        }
        private HeaderBorderStyle m_BorderRight;

        /// <summary>
        /// Gets or sets the top boder style
        /// </summary>
        public HeaderBorderStyle BorderTop
        {
            get { return this.m_BorderTop; }
            set
            {
                this.m_BorderTop = value;
                this.Invalidate();
            }
        }
        private HeaderBorderStyle m_BorderTop;

        /// <summary>
        /// Gets or sets the bottom boder style
        /// </summary>
        public HeaderBorderStyle BorderBottom
        {
            get { return this.m_BorderBottom; }
            set
            {
                this.m_BorderBottom = value;
                this.Invalidate();
            }
        }
        private HeaderBorderStyle m_BorderBottom;

        /// <summary>
        /// Gets or sets the gradient fill style
        /// </summary>
        [DefaultValue(FillStyle.VerticalFading)]
        [Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]
        public FillStyle FillStyle
        {
            // Uses the DefaultValue attribute instead of a ShouldSerialize method. The designer
            // writes FillStyle only when it differs from VerticalFading, the same value the
            // constructor sets.
            set
            {
                this.m_FillStyle = value;
                this.Invalidate();
            }
            get { return this.m_FillStyle; }
        }
        private FillStyle m_FillStyle;

        /// <summary>
        /// Gets or sets the main gradient fade color
        /// </summary>
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color FadeColor
        {
            get { return this.m_FadeColor; }
            set
            {
                this.m_FadeColor = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Returns true when FadeColor differs from ARGB 0,51,102. A colour chosen as that same
        /// ARGB value compares equal, because both are unnamed ARGB colours, so it is left out of
        /// generated code.
        /// </summary>
        private Boolean ShouldSerializeFadeColor()
        {
            return this.m_FadeColor != Color.FromArgb(0, 51, 102);
        }
        private Color m_FadeColor;

        /// <summary>
        /// Gets or sets the main gradient backcolor color
        /// </summary>
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color BackColor
        {
            get { return this.m_BackColor; }
            set
            {
                this.m_BackColor = value;
                this.Invalidate();
            }
        }
        private Boolean ShouldSerializeBackColor()
        {
            return this.m_BackColor != Color.FromArgb(0, 111, 215);
        }
        private Color m_BackColor;

        /// <summary>
        /// Gets or sets the fore color
        /// </summary>
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color ForeColor
        {
            get { return this.m_ForeColor; }
            set
            {
                this.m_ForeColor = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Color.White is a named known colour, and Color equality compares that identity too. So a
        /// colour entered as ARGB 255,255,255 counts as different and is serialized.
        /// </summary>
        private Boolean ShouldSerializeForeColor()
        {
            return this.m_ForeColor != Color.White;
        }
        private Color m_ForeColor;

        /// <summary>
        /// Gets or sets the fore color
        /// </summary>
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color ForeColorSubstring
        {
            get { return this.m_ForeColorSubstring; }
            set
            {
                this.m_ForeColorSubstring = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Shares the white default with ForeColor, but the two text colours are checked and
        /// serialized independently.
        /// </summary>
        private Boolean ShouldSerializeForeColorSubstring()
        {
            return this.m_ForeColorSubstring != Color.White;
        }
        private Color m_ForeColorSubstring;

        #endregion Properties
    }

    #endregion HeaderStyle class

    #region HeaderStyleConverter class

    /// <summary>
    /// Defines the individual TypeConverter implementation for the HeaderStyle class
    /// </summary>
    ///
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal sealed class HeaderStyleConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Adds the InstanceDescriptor conversion that the designer's code serializer needs, on top
        /// of the expandable child rows in the property grid.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only an object whose runtime type's full name is exactly HeaderStyle is described.
            // The false isComplete flag makes the serializer follow the parameterless constructor
            // call with assignments for each property that needs serializing.
            if ((destinationType == typeof(InstanceDescriptor)) && value.GetType().FullName == "ObriRex.EntrySet.Controls.HeaderStyle")
            {
                ConstructorInfo ctor = typeof(HeaderStyle).GetConstructor(Type.EmptyTypes);
                return new InstanceDescriptor(ctor, null, false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    #endregion HeaderStyleConverter class
}
