/*
 * Holds the appearance settings of a FlagBox: fill style, border style, and the back, border and
 * fade colors. Every property setter stores its value and calls Invalidate, which raises
 * StyleChanged and then repaints the parent control if one is attached. The attached type
 * converter makes the style expandable in a property grid. It also lets designer code create the
 * style through the parameterless constructor. The ShouldSerialize methods and DefaultValue
 * attributes keep values that equal their defaults out of the generated code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Globalization;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.EntrySet.Controls
{
    [Serializable]
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [TypeConverter(typeof(FlagBoxStyleConverter))]
    public class FlagBoxStyle
    {
        private FillStyle m_eFillStyle;
        private BorderStyle m_eBorderStyle;
        /// <summary>
        /// These initial colors must stay equal to the values compared in the matching
        /// ShouldSerialize methods, or defaults would be written out or real values dropped.
        /// </summary>
        private Color m_clrBackColor = Color.Transparent;
        private Color m_clrBorderColor = Color.DarkGray;
        private Color m_clrFadeColor = Color.White;

        /// <summary>
        /// Backing delegate for the internal StyleChanged event; it is null until a handler is
        /// added.
        /// </summary>
        private EventHandler StyleChangedHandler;

        /// <summary>
        /// The owning control. It stays null for a style built with the parameterless constructor
        /// until SetParent is called, and then setters only raise StyleChanged.
        /// </summary>
        private FlagBox m_oParent;

        public FlagBoxStyle()
        {
        }

        public FlagBoxStyle(FlagBox oParent)
        {
            m_oParent = oParent;
        }

        internal event EventHandler StyleChanged
        {
            add { StyleChangedHandler += value; }
            remove { StyleChangedHandler -= value; }
        }

        /// <summary>
        /// Notifies listeners before repainting the parent. Setters call this even when the new
        /// value equals the old one.
        /// </summary>
        private void Invalidate()
        {
            if (StyleChangedHandler != null)
            {
                StyleChangedHandler(this, EventArgs.Empty);
            }

            if (m_oParent == null) return;
            m_oParent.Invalidate();
        }

        internal void SetParent(FlagBox oParent)
        {
            m_oParent = oParent;
        }

        /// <summary>
        /// Returning an empty string leaves the collapsed row of this expandable property blank in
        /// a property grid.
        /// </summary>
        public override string ToString()
        {
            return String.Empty;
        }

        /// <summary>
        /// Found by the designer through the ShouldSerialize naming pattern, because Color has no
        /// constant usable in a DefaultValue attribute.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return m_clrBackColor != Color.Transparent;
        }

        private bool ShouldSerializeBorderColor()
        {
            return m_clrBorderColor != Color.DarkGray;
        }

        private bool ShouldSerializeFadeColor()
        {
            return m_clrFadeColor != Color.White;
        }

        [DefaultValue(FillStyle.Flat)]
        [Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Gets or sets the fill style of the control.")]
        public FillStyle FillStyle
        {
            get { return m_eFillStyle; }
            set
            {
                m_eFillStyle = value;
                Invalidate();
            }
        }

        [DefaultValue(BorderStyle.None)]
        [Description("Gets or sets the border style of the control.")]
        public BorderStyle BorderStyle
        {
            get { return m_eBorderStyle; }
            set
            {
                m_eBorderStyle = value;
                Invalidate();
            }
        }

        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Gets or sets the border color of the control.")]
        public Color BorderColor
        {
            get { return m_clrBorderColor; }
            set
            {
                m_clrBorderColor = value;
                Invalidate();
            }
        }

        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Gets or sets the back color of the control.")]
        public Color BackColor
        {
            get { return m_clrBackColor; }
            set
            {
                m_clrBackColor = value;
                Invalidate();

                // Besides repainting, the parent control's own BackColor follows the style, so its
                // background changes too.
                if (m_oParent != null)
                {
                    m_oParent.BackColor = value;
                }
            }
        }

        [Description("Gets or sets the fade color of the control.")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color FadeColor
        {
            get { return m_clrFadeColor; }
            set
            {
                m_clrFadeColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Copies all five values through the property setters, so Invalidate runs once per value
        /// and the parent's BackColor is updated as well.
        /// </summary>
        internal void ApplyStyle(FlagBoxStyle boxStyle)
        {
            BackColor = boxStyle.BackColor;
            BorderColor = boxStyle.BorderColor;
            BorderStyle = boxStyle.BorderStyle;
            FadeColor = boxStyle.FadeColor;
            FillStyle = boxStyle.FillStyle;
        }
    }

    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal sealed class FlagBoxStyleConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Declaring InstanceDescriptor support lets the designer code serializer ask this
            // converter how to construct the style.
            if (destinationType == typeof(InstanceDescriptor)) return true;
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only an object whose runtime type is exactly FlagBoxStyle gets a descriptor; any
            // other type, including a subclass, is left to the base converter.
            if (destinationType != typeof(InstanceDescriptor) || value.GetType().FullName != "ObriRex.EntrySet.Controls.FlagBoxStyle")
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }
            // Passing false as the completeness flag tells the serializer that calling the
            // parameterless constructor is not enough, so it also emits assignments for the
            // properties.
            return new InstanceDescriptor(typeof(FlagBoxStyle).GetConstructor(Type.EmptyTypes), null, false);
        }
    }
}
