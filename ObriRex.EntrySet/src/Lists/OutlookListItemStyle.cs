using System;
using System.Drawing;
using System.Drawing.Design;
using ObriRex.EntrySet.Design;
using System.ComponentModel;
using System.Reflection;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// The converter below lets the designer write this object to code. It is hidden from the
    /// toolbox and the design surface because it only exists as a property value.
    /// </summary>
    [TypeConverter(typeof(OutlookListItemStyleConverter)), ToolboxItem(false), DesignTimeVisible(false)]
    [Serializable()]
    public class OutlookListItemStyle
    {
        public OutlookListItemStyle()
        { }

        public override string ToString()
        {
            // An empty string keeps the collapsed property-grid row blank. The expandable
            // converter shows the members underneath.
            return string.Empty;
        }

        /// <summary>
        /// Raised after every change to a property or a reset, so the owner can repaint. Nothing is
        /// raised when there are no subscribers.
        /// </summary>
        internal event EventHandler OnInvalidate;
        private void InvalidateStyle(object sender, EventArgs e)
        {
            Invalidate();
        }
        private void Invalidate()
        {
            if (this.OnInvalidate != null)
                OnInvalidate(this, EventArgs.Empty);
        }

        //Transparency
        private int m_Transparency = 50;
        /// <summary>
        /// Gets or sets the transparency value of the cell.
        /// </summary>
        [DefaultValue(50)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("Appearance"), Browsable(true), Description("Gets or sets the transparency value of the cell.")]
        public int Transparency
        {
            get { return m_Transparency; }
            set {
                // The value is clamped to 0..100. For example, 150 is stored as 100 and -5 as 0.
                // Invalidate runs even when the stored value does not change.
                if (value > 100) { m_Transparency = 100; }
                else if (value < 0) { m_Transparency = 0; }
                else { m_Transparency = value; }
                Invalidate();
            }
        }
        /// <summary>
        /// The designer finds this private ResetTransparency method by name, through the
        /// Reset&lt;Property&gt; convention. It must restore the same 50 that DefaultValue
        /// declares.
        /// </summary>
        private void ResetTransparency()
        {
            m_Transparency = 50;
            Invalidate();
        }

        //ForeColor
        private Color m_ForeColor = Color.Black;
        /// <summary>
        /// Gets or sets the fore color of the cell.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Category("Appearance"), Browsable(true), Description("Gets or sets the fore color of the cell.")]
        public Color ForeColor
        {
            get { return m_ForeColor; }
            set { m_ForeColor = value; Invalidate(); }
        }

        /// <summary>
        /// Determines whether the ForeColor property should be serialized.
        /// </summary>
        /// <returns>True if the property is different from default; otherwise, False.</returns>
        private bool ShouldSerializeForeColor()
        {
            // The designer finds this method through the ShouldSerialize<Property> convention. A
            // color is only written to designer code when it differs from Black, the value the
            // field starts with and that Reset restores.
            if (m_ForeColor != Color.Black)
                return true;
            return false;
        }

        private void ResetForeColor()
        {
            m_ForeColor = Color.Black;
            Invalidate();
        }

        //TextForeColor
        private Color m_TextForeColor = Color.DarkBlue;
        /// <summary>
        /// Gets or sets the fore color of the cell.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Category("Appearance"), Browsable(true), Description("Gets or sets the fore color of the cell.")]
        public Color TextForeColor
        {
            get { return m_TextForeColor; }
            set { m_TextForeColor = value; Invalidate(); }
        }

        /// <summary>
        /// Determines whether the TextForeColor property should be serialized.
        /// </summary>
        /// <returns>True if the property is different from default; otherwise, False.</returns>
        private bool ShouldSerializeTextForeColor()
        {
            // DarkBlue must stay the same here, in the field initializer and in
            // ResetTextForeColor, or serialization and reset will disagree.
            if (m_TextForeColor != Color.DarkBlue)
                return true;
            return false;
        }

        private void ResetTextForeColor()
        {
            m_TextForeColor = Color.DarkBlue;
            Invalidate();
        }

        //BackColor
        private Color m_BackColor = Color.White;
        /// <summary>
        /// Gets or sets the back color of the cell.
        /// </summary>
        [Category("Appearance"), Browsable(true), Description("Gets or sets the back color of the cell.")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; Invalidate(); }
        }

        /// <summary>
        /// Determines whether the BackColor property should be serialized.
        /// </summary>
        /// <returns>True if the property is different from default; otherwise, False.</returns>
        private bool ShouldSerializeBackColor()
        {
            if (m_BackColor != Color.White)
                return true;
            return false;
        }

        private void ResetBackColor()
        {
            m_BackColor = Color.White;
            Invalidate();
        }

        //FadeColor
        private Color m_FadeColor = Color.White;
        /// <summary>
        /// Gets or sets the fade color of the cell.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Category("Appearance"), Browsable(true), Description("Gets or sets the fade color of the cell.")]
        public Color FadeColor
        {
            get { return m_FadeColor; }
            set { m_FadeColor = value; Invalidate(); }
        }

        /// <summary>
        /// Determines whether the FadeColor property should be serialized.
        /// </summary>
        /// <returns>True if the property is different from default; otherwise, False.</returns>
        private bool ShouldSerializeFadeColor()
        {
            if (m_FadeColor != Color.White)
                return true;
            return false;
        }

        private void ResetFadeColor()
        {
            m_FadeColor = Color.White;
            Invalidate();
        }

        //FillStyle
        private FillStyle m_FillStyle;
        /// <summary>
        /// Gets or sets the fill style of the cell.
        /// </summary>
        [DefaultValue(FillStyle.Flat)]
        [Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]
        [Description("Gets or sets the fill style of the cell.")]
        public FillStyle FillStyle
        {
            // No initializer is given, so the field starts at the enum's default member.
            // DefaultValue(FillStyle.Flat) and ResetFillStyle assume that this member is Flat.
            get { return m_FillStyle; }
            set { m_FillStyle = value; Invalidate(); }
        }

        private void ResetFillStyle()
        {
            m_FillStyle = FillStyle.Flat;
            Invalidate();
        }
    }

    /// <summary>
    /// Lets designer serialization rebuild an OutlookListItemStyle from an InstanceDescriptor.
    /// </summary>
    internal sealed class OutlookListItemStyleConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // The full-name check matches only this exact type, not subclasses, which fall through
            // to the base converter.
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) && value.GetType().FullName == "ObriRex.EntrySet.Lists.OutlookListItemStyle")
            {
                ConstructorInfo c = typeof(OutlookListItemStyle).GetConstructor(Type.EmptyTypes);
                // The parameterless constructor is used with isComplete false. The serializer then
                // writes each changed property separately, following the ShouldSerialize methods.
                return new System.ComponentModel.Design.Serialization.InstanceDescriptor(c, null, false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
