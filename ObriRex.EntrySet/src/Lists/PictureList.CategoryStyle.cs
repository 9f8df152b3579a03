/*
 * Holds the colors, fill style and font used to draw picture list category labels, starting from
 * fixed defaults set in the constructor. Every property setter and every Reset method raises the
 * internal OnInvalidate event, so a subscriber can repaint. The four color ShouldSerialize methods
 * compare against the same defaults, so a color is written to code only when it differs. For code
 * generation, the converter describes an instance as a call to the parameterless constructor,
 * while its expandable base lets the property grid edit the members in place.
 */
namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Represents the picture list category style that is shared among different styles.
    /// </summary>
    [System.Serializable]
    [System.ComponentModel.TypeConverter(typeof(PictureListCategoryStyleConverter))]
    [System.ComponentModel.DesignTimeVisible(false)]
    [System.ComponentModel.ToolboxItem(false)]
    public class PictureListCategoryStyle
    {
        #region Fields (7) 

        private System.Drawing.Color m_LineColor;
        private System.Drawing.Color m_BackColor;
        private System.Drawing.Color m_FadeColor;
        private System.Drawing.Color m_ForeColor;
        private FillStyle m_FillStyle;
        private System.Drawing.Font m_Font;
        /// <summary>
        /// Backing delegate for OnInvalidate; it is null until a handler is added, and the explicit
        /// accessors combine and remove handlers on it.
        /// </summary>
        private System.EventHandler OnInvalidateEvent;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Initializes a new instance of the <see cref="PictureListCategoryStyle"/> class.
        /// </summary>
        public PictureListCategoryStyle()
        {
            m_LineColor = System.Drawing.Color.LightSteelBlue;
            m_BackColor = System.Drawing.Color.Transparent;
            // The fore color default of ARGB (54, 102, 139) is repeated in
            // ShouldSerializeForeColor and ResetForeColor; all three must match, or the designer
            // will treat the constructor's value as changed.
            m_ForeColor = System.Drawing.Color.FromArgb(54, 102, 139);
            m_FadeColor = System.Drawing.Color.LightSteelBlue;
            m_FillStyle = FillStyle.VerticalFading;
            m_Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25f);
        }

        #endregion Constructors 

        #region Methods (3) 

        // Public Methods (1) 

        /// <summary>
        /// Gets string representation of the object.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The property grid shows a converter's string form, which comes from ToString here,
            // so the collapsed row for this object shows no text.
            return string.Empty;
        }

        /// <summary>
        /// Delegate.Remove of a handler that was never added leaves the invocation list unchanged.
        /// </summary>
        internal event System.EventHandler OnInvalidate
        {
            add
            {
                OnInvalidateEvent = (System.EventHandler)System.Delegate.Combine(OnInvalidateEvent, value);
            }
            remove
            {
                OnInvalidateEvent = (System.EventHandler)System.Delegate.Remove(OnInvalidateEvent, value);
            }
        }

        // Private Methods (1) 

        private void Invalidate()
        {
            // Handlers run synchronously on the calling thread; with no subscribers nothing
            // happens.
            if (OnInvalidateEvent != null)
                OnInvalidateEvent(this, System.EventArgs.Empty);
        }

        #endregion Methods 

        #region Properties (6) 

        /// <summary>
        /// Gets or sets the fill style.
        /// </summary>
        /// <value>The fill style.</value>
        [System.ComponentModel.Description("Gets or sets the fill style.")]
        [System.ComponentModel.Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(FillStyle.VerticalFading)]
        public FillStyle FillStyle
        {
            get { return m_FillStyle; }
            // Setters store the value and notify even when it is unchanged, so every assignment
            // raises OnInvalidate.
            set { m_FillStyle = value; Invalidate(); }
        }

        // Private Methods (1) 

        private void ResetFillStyle()
        {
            m_FillStyle = FillStyle.VerticalFading;
            Invalidate();
        }

        /// <summary>
        /// Gets or sets the font.
        /// </summary>
        /// <value>The font.</value>
        [System.ComponentModel.Description("Gets or sets the font of the category label.")]
        public System.Drawing.Font Font
        {
            get { return m_Font; }
            set { m_Font = value; Invalidate(); }
        }

        /// <summary>
        /// Gets or sets the color of the background.
        /// </summary>
        /// <value>The color of the background.</value>
        [System.ComponentModel.Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Description("Gets or sets the back color.")]
        public System.Drawing.Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; Invalidate(); }
        }

        /// <summary>
        /// The designer finds these ShouldSerialize and Reset methods by name through reflection:
        /// the first decides whether BackColor is written to generated code, and the second backs
        /// the property grid's Reset command.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return m_BackColor != System.Drawing.Color.Transparent;
        }
        private void ResetBackColor()
        {
            m_BackColor = System.Drawing.Color.Transparent;
            Invalidate();
        }

        /// <summary>
        /// Gets or sets the color of the FadeColor.
        /// </summary>
        /// <value>The color of the FadeColor.</value>
        [System.ComponentModel.Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Description("Gets or sets the FadeColor.")]
        public System.Drawing.Color FadeColor
        {
            get { return m_FadeColor; }
            set { m_FadeColor = value; Invalidate(); }
        }

        private bool ShouldSerializeFadeColor()
        {
            return m_FadeColor != System.Drawing.Color.LightSteelBlue;
        }
        private void ResetFadeColor()
        {
            m_FadeColor = System.Drawing.Color.LightSteelBlue;
            Invalidate();
        }

        /// <summary>
        /// Gets or sets the color of the fore.
        /// </summary>
        /// <value>The color of the fore.</value>
        [System.ComponentModel.Description("Gets or sets the fore color.")]
        [System.ComponentModel.Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public System.Drawing.Color ForeColor
        {
            get { return m_ForeColor; }
            set { m_ForeColor = value; Invalidate(); }
        }

        private bool ShouldSerializeForeColor()
        {
            return m_ForeColor != System.Drawing.Color.FromArgb(54, 102, 139);
        }
        private void ResetForeColor()
        {
            m_ForeColor = System.Drawing.Color.FromArgb(54, 102, 139);
            Invalidate();
        }

        /// <summary>
        /// Gets or sets the color of the border.
        /// </summary>
        /// <value>The color of the border.</value>
        [System.ComponentModel.Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Description("Gets or sets the border color.")]
        public System.Drawing.Color LineColor
        {
            get { return m_LineColor; }
            set { m_LineColor = value; Invalidate(); }
        }

        private bool ShouldSerializeLineColor()
        {
            return m_LineColor != System.Drawing.Color.LightSteelBlue;
        }
        private void ResetBorderColor()
        {
            m_LineColor = System.Drawing.Color.LightSteelBlue;
            Invalidate();
        }

        #endregion Properties 
    }

    /// <summary>
    /// Converts the picture list category style to an instance descriptor for code serialization.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisible(false)]
    internal sealed class PictureListCategoryStyleConverter : System.ComponentModel.ExpandableObjectConverter
    {
        /// <summary>
        /// Advertising InstanceDescriptor lets the code serializer ask this converter how to
        /// construct the object.
        /// </summary>
        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
        {
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
                return true;

            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Only a value whose runtime type has exactly this full name gets a descriptor, so a
        /// derived type falls through to the base converter. The descriptor names the parameterless
        /// constructor with no arguments and marks itself incomplete, so the serializer still
        /// writes property assignments for values that need serializing.
        /// </summary>
        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
        {
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) &&
                value.GetType().FullName == "ObriRex.EntrySet.Lists.PictureListCategoryStyle")
            {
                return new System.ComponentModel.Design.Serialization.InstanceDescriptor(
                    typeof(PictureListCategoryStyle).GetConstructor(System.Type.EmptyTypes), null, false);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
