/*
 * Holds the fill style, border style and three colours of a panel, and announces each change
 * through an internal Invalidate event. Every setter stores the value and then raises Invalidate
 * with this object as sender, even if the value is unchanged. For the designer, the private
 * ShouldSerialize methods report colours that differ from their field initialisers. The enum
 * properties use DefaultValue attributes instead. ToString returns an empty string.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using ObriRex.EntrySet.Design;
using ObriRex.EntrySet.Controls;

namespace ObriRex.EntrySet.Lists
{
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    [TypeConverter(typeof(ContainerPanelStyleConverter))]
    [Serializable()]
    internal class ContainerPanelStyle
    {
        FillStyle m_FillStyle;
        /// <summary>
        /// These colour initialisers must match the comparisons in the ShouldSerialize methods;
        /// changing one side only makes the designer write or drop values wrongly.
        /// </summary>
        Color m_BorderColor = Color.LightGray;
        Color m_BackColor = Color.FromArgb(239, 239, 239);
        Color m_FadeColor = Color.LightGray;
        BorderStyle m_BorderStyle;
        /// <summary>
        /// Null while nothing is subscribed, so every setter checks it before invoking.
        /// </summary>
        EventHandler m_Invalidate;

        public ContainerPanelStyle()
        {
        }
        public override string ToString()
        {
            return string.Empty;
        }
        internal event EventHandler Invalidate
        {
            add
            {
                m_Invalidate += value;
            }
            remove
            {
                m_Invalidate -= value;
            }
        }
        /// <summary>
        /// The component model finds ShouldSerialize&lt;Property&gt; by name, even when private.
        /// Color equality also compares how the colour was made, so Color.FromArgb(211, 211, 211)
        /// is not equal to Color.LightGray and would be serialized.
        /// </summary>
        private bool ShouldSerializeBorderColor()
        {
            return m_BorderColor != Color.LightGray;
        }
        private bool ShouldSerializeBackColor()
        {
            // FromArgb(239, 239, 239) equals another FromArgb with the same channels, so only a
            // different colour returns true.
            return m_BackColor != Color.FromArgb(239, 239, 239);
        }
        private bool ShouldSerializeFadeColor()
        {
            return m_FadeColor != Color.LightGray;
        }
        [Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("The back color of the panel.")]
        public Color BackColor
        {
            get
            {
                return m_BackColor;
            }
            set
            {
                m_BackColor = value;
                // Raised after storing, so handlers read the new colour.
                if (m_Invalidate != null)
                    m_Invalidate(this, EventArgs.Empty);
            }
        }

        [Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("The base color of the panel.")]
        public Color FadeColor
        {
            get
            {
                return m_FadeColor;
            }
            set
            {
                m_FadeColor = value;
                if (m_Invalidate != null)
                    m_Invalidate(this, EventArgs.Empty);

            }
        }

        /// <summary>
        /// With no ShouldSerialize method, this attribute decides whether the designer writes the
        /// fill style out.
        /// </summary>
        [Description("The fill style of the panel.")]
        [DefaultValue(FillStyle.Flat)]
        public FillStyle FillStyle
        {
            get
            {
                return m_FillStyle;
            }
            set
            {
                m_FillStyle = value;
                if (m_Invalidate != null)
                    m_Invalidate(this, EventArgs.Empty);
            }
        }
        [Description("The border color of the panel.")]
        [Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color BorderColor
        {
            get
            {
                return m_BorderColor;
            }
            set
            {
                m_BorderColor = value;
                if (m_Invalidate != null)
                    m_Invalidate(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// As with FillStyle, only a value other than BorderStyle.None is serialized by the
        /// designer.
        /// </summary>
        [Description("The border style of the panel.")]
        [DefaultValue(BorderStyle.None)]
        public BorderStyle BorderStyle
        {
            get
            {
                return m_BorderStyle;
            }
            set
            {
                m_BorderStyle = value;
                if (m_Invalidate != null)
                    m_Invalidate(this, EventArgs.Empty);
            }
        }
    }
}
