/*
 * Holds the look of a header's border (line and fade colors, fading mode, line style and width)
 * and asks the owning Header to repaint when any of these is set. The Header is attached through
 * SetHeader; before that, setters only store the value. The nested converter makes the object
 * expandable in a property grid and lets the designer write it as a parameterless construction
 * followed by separate property assignments.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Reflection;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
    [TypeConverter(typeof(HeaderBorderStyleConverter))]
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [Serializable()]
    public class HeaderBorderStyle
    {
        #region Private Members

        /// <summary>
        /// Owning control; stays null until SetHeader is called, so earlier property changes
        /// trigger no repaint.
        /// </summary>
        Header m_Header;

        Int32 m_Width = 1;

        /// <summary>
        /// These initial colors are repeated as literals in the ShouldSerialize methods below, so
        /// changing a default means changing both places.
        /// </summary>
        Color m_FadeColor = Color.FromArgb(255, 224, 192);
        Color m_LineColor = Color.FromArgb(255, 192, 128);

        HeaderLineStyle m_LineStyle;
        HeaderBorderFading m_Fading;

        #endregion

        #region Constructor

        public HeaderBorderStyle()
        {

        }

        #endregion

        #region Internal Methods

        internal void SetHeader(Header header)
        {
            m_Header = header;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Repaint requests are dropped while no header is attached.
        /// </summary>
        private void Invalidate()
        {
            if (m_Header == null)
            {
                return;
            }

            m_Header.Invalidate();
        }

        #endregion

        #region Overriden

        /// <summary>
        /// The converter's string conversion falls back to ToString, so an empty result leaves the
        /// collapsed row in a property grid without summary text.
        /// </summary>
        public override String ToString()
        {
            return String.Empty;
        }

        #endregion

        #region Public Properties

        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color LineColor
        {
            get
            {
                return m_LineColor;
            }
            set
            {
                m_LineColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Color defaults cannot be given by DefaultValue here, so the designer writes LineColor
        /// only when it differs from 255,192,128.
        /// </summary>
        private Boolean ShouldSerializeLineColor()
        {
            return (m_LineColor != Color.FromArgb(255, 192, 128));
        }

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
                Invalidate();
            }
        }

        private Boolean ShouldSerializeFadeColor()
        {
            return (m_FadeColor != Color.FromArgb(255, 224, 192));
        }

        [DefaultValue(HeaderBorderFading.None)]
        public HeaderBorderFading Fading
        {
            get
            {
                return m_Fading;
            }
            set
            {
                m_Fading = value;
                Invalidate();
            }
        }

        internal Int32 FadingSize
        {
            get
            {
                return 0;
            }
        }

        [DefaultValue(HeaderLineStyle.Simple)]
        public HeaderLineStyle LineStyle
        {
            get
            {
                return m_LineStyle;
            }
            set
            {
                m_LineStyle = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Matches the initial m_Width, so a width of 1 is left out of designer code.
        /// </summary>
        [DefaultValue(1)]
        public Int32 Width
        {
            get
            {
                return m_Width;
            }
            set
            {
                m_Width = value;
                Invalidate();
            }
        }

        #endregion
    }

    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal sealed class HeaderBorderStyleConverter : ExpandableObjectConverter
    {
        #region TypeConverter Overriden Methods

        /// <summary>
        /// Advertising InstanceDescriptor lets the code serializer ask this converter how to
        /// construct the object.
        /// </summary>
        public override Boolean CanConvertTo(ITypeDescriptorContext context,
            Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override Object ConvertTo(
            ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value,
            Type destinationType)
        {
            // Matching on the exact full type name means only HeaderBorderStyle itself gets the
            // descriptor; any other value or target type goes to the base converter.
            if (destinationType != typeof(InstanceDescriptor) ||
                value.GetType().FullName != "ObriRex.EntrySet.Controls.HeaderBorderStyle")
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }

            // With isComplete false the designer emits new HeaderBorderStyle() and then assigns
            // each property that differs from its default.
            return new InstanceDescriptor(
                typeof(HeaderBorderStyle).GetConstructor(Type.EmptyTypes),
                null, false);
        }

        #endregion
    }
}
