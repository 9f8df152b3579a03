/*
 * Holds the appearance settings for a grid's total row (colors, fill style, font and a size) and
 * tells its owner whenever one of them changes. Each public setter stores the value first and then
 * raises the internal OnInvalidate event, so the subscriber repaints with the new value already in
 * place. The Reset and ShouldSerialize methods follow the designer naming pattern: the property
 * grid uses them to restore defaults, and the code serializer uses them to skip unchanged values.
 * The companion converter makes the object expandable and describes it by its parameterless
 * constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using ObriRex.EntrySet.Design;
using System.Windows.Forms.Design;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

namespace ObriRex.EntrySet.Lists
{
    [ToolboxItem(false), DesignTimeVisible(false), TypeConverter(typeof(LightGridTotalRowStyleConverter))]
    [Serializable()]
    public class LightGridTotalRowStyle : IDisposable
    {
        /// <summary>
        /// These initial values are the defaults. The matching ShouldSerialize, Reset and
        /// DefaultValue entries repeat them, so a change here must be made in every place, or the
        /// designer will write or drop the wrong values.
        /// </summary>
        private Color m_BackColor = Color.LightSkyBlue;
        private Color m_FadeColor = Color.SteelBlue;
        private FillStyle m_FillStyle = FillStyle.VerticalFading;
        private Color m_ForeColor = Color.White;
        private Font m_Font = new Font(FontFamily.GenericSansSerif, 8.25F);
        private Color m_LineColor = Color.SteelBlue;

        private int m_Height = 23;
        private int m_Width = 81;

        public LightGridTotalRowStyle()
        {
        }

        /// <summary>
        /// The finalizer goes through Dispose, which only clears the font reference.
        /// </summary>
        ~LightGridTotalRowStyle()
        {
            Dispose();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With an empty string, the collapsed entry of this expandable property shows no text in
        /// the property grid, because the converter's base string conversion uses ToString.
        /// </summary>
        public override string ToString()
        {
            return string.Empty;
        }

        internal event EventHandler OnInvalidate;

        /// <summary>
        /// Raises OnInvalidate only when something has subscribed. Every setter calls it after the
        /// field has been updated.
        /// </summary>
        private void Invalidate()
        {
            if (OnInvalidate != null)
                OnInvalidate(this, EventArgs.Empty);
        }

        /// <summary>
        /// Unlike the Height setter, this updates the value without raising OnInvalidate, so no
        /// repaint is requested.
        /// </summary>
        internal void SetHeight(int height)
        {
            m_Height = height;
        }

        [Category("Appearance"), Description("Force total row width. Aplicated only if status row and total row is shown.")]
        [Browsable(true), RefreshProperties(RefreshProperties.Repaint), DefaultValue(81)]
        public int Width
        {
            get { return m_Width; }
            set
            {
                m_Width = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Restores the 81 default that the field initializer and DefaultValue also use, then
        /// requests a repaint.
        /// </summary>
        private void ResetWidth()
        {
            m_Width = 81;
            Invalidate();
        }

        [Category("Appearance"), Description("Gets or sets the height.")]
        [Browsable(true), RefreshProperties(RefreshProperties.Repaint), DefaultValue(23)]
        public int Height
        {
            get { return m_Height; }
            set
            {
                m_Height = value;
                Invalidate();
            }
        }

        private void ResetHeight()
        {
            m_Height = 23;
            Invalidate();
        }

        [Category("Appearance"), Description("Gets or sets the font.")]
        public Font Font
        {
            get { return m_Font; }
            set
            {
                m_Font = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Font has no DefaultValue attribute, so this method decides serialization. A null font is
        /// skipped, and any difference in family name, size or style from 8.25-point regular
        /// generic sans serif causes it to be written. For example, the default family made bold
        /// returns true.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            if (m_Font == null)
                return false;
            if (m_Font.FontFamily.Name != FontFamily.GenericSansSerif.Name || m_Font.Size != 8.25F || m_Font.Style != FontStyle.Regular)
                return true;
            else
                return false;
        }

        [Category("Appearance"), Description("Gets or sets the fore color of the total row."),
        RefreshProperties(RefreshProperties.Repaint), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color ForeColor
        {
            get { return m_ForeColor; }
            set
            {
                m_ForeColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Serializes only when the fore color differs from the White default; ResetForeColor below
        /// restores that same value.
        /// </summary>
        private bool ShouldSerializeForeColor()
        {
            return m_ForeColor != Color.White;
        }

        private void ResetForeColor()
        {
            m_ForeColor = Color.White;
            Invalidate();
        }

        [Category("Appearance"), Description("Gets or sets the back color of the total row."), 
        Editor(typeof(ColorUIEditor), typeof(UITypeEditor)),
        RefreshProperties(RefreshProperties.Repaint)]
        public Color BackColor
        {
            get { return m_BackColor; }
            set
            {
                m_BackColor = value;
                Invalidate();
            }
        }

        private bool ShouldSerializeBackColor()
        {
            return m_BackColor != Color.LightSkyBlue;
        }

        private void ResetBackColor()
        {
            m_BackColor = Color.LightSkyBlue;
            Invalidate();
        }

        [Category("Appearance"), Description("Gets or sets the fade color of the total row."),
        RefreshProperties(RefreshProperties.Repaint), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color FadeColor
        {
            get { return m_FadeColor; }
            set
            {
                m_FadeColor = value;
                Invalidate();
            }
        }

        private bool ShouldSerializeFadeColor()
        {
            return m_FadeColor != Color.SteelBlue;
        }

        private void ResetFadeColor()
        {
            m_FadeColor = Color.SteelBlue;
            Invalidate();
        }

        [Category("Appearance"), Description("Gets or sets the border color of the total row."),
        Editor(typeof(ColorUIEditor), typeof(UITypeEditor)),
        RefreshProperties(RefreshProperties.Repaint)]
        public Color LineColor
        {
            get { return m_LineColor; }
            set
            {
                m_LineColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// FadeColor and LineColor share SteelBlue as their default, so each is compared against it
        /// separately.
        /// </summary>
        private bool ShouldSerializeLineColor()
        {
            return m_LineColor != Color.SteelBlue;
        }

        private void ResetLineColor()
        {
            m_LineColor = Color.SteelBlue;
            Invalidate();
        }

        [Category("Appearance"), Description("Gets or sets the fill style of the total row."),
        Editor(typeof(FillStyleEditor), typeof(UITypeEditor)), DefaultValue(FillStyle.VerticalFading),
        RefreshProperties(RefreshProperties.Repaint)]
        public FillStyle FillStyle
        {
            get { return m_FillStyle; }
            set
            {
                m_FillStyle = value;
                Invalidate();
            }
        }

        /// <summary>
        /// FillStyle has both a DefaultValue attribute and this Reset method, and both name
        /// VerticalFading.
        /// </summary>
        private void ResetFillStyle()
        {
            m_FillStyle = FillStyle.VerticalFading;
            Invalidate();
        }

        /// <summary>
        /// Only the font reference is cleared. After this, Font returns null and
        /// ShouldSerializeFont returns false, while the color and size fields keep their values.
        /// </summary>
        public void Dispose()
        {
            if (m_Font != null)
                m_Font = null;
        }
    }

    /// <summary>
    /// Makes the style expandable in the property grid and lets the designer's code serializer
    /// describe an instance as a constructor call.
    /// </summary>
    internal sealed class LightGridTotalRowStyleConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Announcing InstanceDescriptor support is what lets the code serializer ask ConvertTo
            // for a descriptor.
            if (destinationType == typeof(InstanceDescriptor))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value,
        Type destinationType)
        {
            // Matches the value by full type name, so any other type, subclasses included, falls
            // back to the base conversion. The descriptor names the parameterless constructor with
            // isComplete false, so generated code creates the object with new and then assigns
            // each property that should be serialized.
            if (destinationType != typeof(InstanceDescriptor) || value.GetType().FullName != "ObriRex.EntrySet.Lists.LightGridTotalRowStyle")
                return base.ConvertTo(context, culture, value, destinationType);
            else
                return new InstanceDescriptor(typeof(LightGridTotalRowStyle).GetConstructor(Type.EmptyTypes), null, false);
        }
    }
}
