/*
 * Holds the paint settings of a background: back, border and fade colors, border style, fill
 * style, and nested image and watermark styles. Each property setter stores its value and calls
 * OnInvalidateStyle, which raises InvalidateStyle and then repaints the control handed in through
 * SetControl. The nested ImageStyle and WatermarkStyle objects are subscribed to the same handler,
 * so their changes travel the same path. BackgroundStyleConverter makes the object expandable in
 * the property grid and lets designer code serialization recreate it through its parameterless
 * constructor.
 */
using System.Reflection;using System.Collections;
using System;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using ObriRex.EntrySet;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [Serializable()]
    sealed class BackgroundStyleConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context,
            System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // The type is matched by full name rather than by typeof, so only an exact
            // BackgroundStyle takes this path and a subclass does not.
            if ((destinationType == typeof(InstanceDescriptor)) && (value.GetType().FullName == "ObriRex.EntrySet.Extenders.VisualExtender.BackgroundStyle"))
            {
                // Passing false for isComplete tells the serializer that the constructor call
                // alone does not describe the object, so it also writes the individual property
                // assignments after it.
                return new InstanceDescriptor((typeof(BackgroundStyle)).GetConstructor(System.Type.EmptyTypes), null, false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [Serializable()]
    [TypeConverter(typeof(ObriRex.EntrySet.Extenders.VisualExtender.BackgroundStyleConverter))]
    public class BackgroundStyle
        : IDisposable
    {
        // Members
        private Color m_BackColor;
        private Color m_BorderColor;
        private BorderStyle m_BorderStyle;
        private Color m_FadeColor;
        private FillStyle m_FillStyle;
        private ImageStyle m_ImageStyle;
        private WatermarkStyle m_WatermarkStyle;
        /// <summary>
        /// Control to repaint on any style change; it stays null until SetControl is called, and
        /// until then changes only raise the event.
        /// </summary>
        private System.Windows.Forms.Control m_Ctrl;

        public BackgroundStyle()
        {
            m_BackColor = Color.FromArgb(225, 234, 251);
            m_BorderColor = Color.FromArgb(0, 0, 160);
            m_BorderStyle = ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.None;
            m_FadeColor = Color.FromArgb(130, 169, 240);
            m_FillStyle = ObriRex.EntrySet.FillStyle.DiagonalForward;
            // Both nested styles are wired to OnInvalidateStyle here, so edits made to them
            // directly reach listeners and the control, and not only replacements made through the
            // setters.
            m_ImageStyle = new ObriRex.EntrySet.Extenders.VisualExtender.ImageStyle();
            m_ImageStyle.InvalidateStyle += new System.EventHandler(OnInvalidateStyle);
            m_WatermarkStyle = new ObriRex.EntrySet.Extenders.VisualExtender.WatermarkStyle();
            m_WatermarkStyle.InvalidateStyle += new System.EventHandler(OnInvalidateStyle);
        }

        /// <summary>
        /// Runs Dispose during finalization, which detaches and disposes the nested styles.
        /// </summary>
        ~BackgroundStyle()
        {
            Dispose();
            GC.SuppressFinalize(this);
        }

        internal void SetControl(System.Windows.Forms.Control ctrl)
        {
            m_Ctrl = ctrl;
        }

        // ---- SUPPORT FOR CONTROL MODIFIED EVENT ---------------
        internal event System.EventHandler InvalidateStyle;
        /// <summary>
        /// The original sender is forwarded, so a change raised by a nested style reaches listeners
        /// with that style as sender, while the setters here pass null. Listeners are notified
        /// before the control is invalidated.
        /// </summary>
        private void OnInvalidateStyle(object sender, System.EventArgs e)
        {
            if (InvalidateStyle != null)
            {
                InvalidateStyle(sender, e);
            }
            if (m_Ctrl != null)
            {
                m_Ctrl.Invalidate();
            }
        }

        /// <summary>
        /// Returning an empty string makes the property grid show a blank value beside the
        /// expandable node instead of the type name.
        /// </summary>
        public override string ToString()
        {
            return string.Empty;
        }

        /// <summary>
        /// The first three values are written straight to the fields without notification, while
        /// FadeColor and FillStyle go through their setters and each raises one. The final call
        /// guarantees a notification with this instance as sender, even when only the first three
        /// values differ.
        /// </summary>
        public void Copy(BackgroundStyle style)
        {
            m_BackColor = style.BackColor;
            m_BorderColor = style.BorderColor;
            m_BorderStyle = style.BorderStyle;
            this.FadeColor = style.FadeColor;
            this.FillStyle = style.FillStyle;
            this.ImageStyle.Copy(style.ImageStyle);
            this.WatermarkStyle.Copy(style.WatermarkStyle);
            OnInvalidateStyle(this, new EventArgs());
        }

        [Description("Gets/sets backcolor of the background")]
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
                OnInvalidateStyle(null, new EventArgs());
            }
        }
        bool ShouldSerializeBackColor()
        {
            return m_BackColor != Color.FromArgb(87, 134, 221);
        }

        [Description("Gets/sets border color of the background")]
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
                OnInvalidateStyle(null, new EventArgs());
            }
        }
        /// <summary>
        /// Border color is serialized only when it differs from the constructor's 0,0,160, so an
        /// untouched style adds no designer code for it.
        /// </summary>
        bool ShouldSerializeBorderColor()
        {
            return m_BorderColor != Color.FromArgb(0, 0, 160);
        }

        [Description("Gets/sets border style of the background")]
        public ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle BorderStyle
        {
            get
            {
                return m_BorderStyle;
            }
            set
            {
                m_BorderStyle = value;
                OnInvalidateStyle(null, new EventArgs());
            }
        }
        /// <summary>
        /// Likewise None, the constructor's value, is left out of serialization.
        /// </summary>
        bool ShouldSerializeBorderStyle()
        {
            return m_BorderStyle != ObriRex.EntrySet.Extenders.VisualExtender.BorderStyle.None;
        }

        [Description("Gets/sets fade color of the background. Used when painting in fading mode.")]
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
                OnInvalidateStyle(null, new EventArgs());
            }
        }
        bool ShouldSerializeFadeColor()
        {
            return m_FadeColor != Color.FromArgb(138, 172, 234);
        }

        [Description("Gets/sets fill style of the background")]
        [Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]
        public ObriRex.EntrySet.FillStyle FillStyle
        {
            get
            {
                return m_FillStyle;
            }
            set
            {
                m_FillStyle = value;
                OnInvalidateStyle(null, new EventArgs());
            }
        }
        /// <summary>
        /// DiagonalForward matches the constructor's value, so only a changed fill style is
        /// serialized.
        /// </summary>
        bool ShouldSerializeFillStyle()
        {
            return m_FillStyle != ObriRex.EntrySet.FillStyle.DiagonalForward;
        }

        [Description("Gets/sets style of the image of the background")]
        public ObriRex.EntrySet.Extenders.VisualExtender.ImageStyle ImageStyle
        {
            get
            {
                return m_ImageStyle;
            }
            // The handler is removed from the outgoing ImageStyle and its Indent before the swap,
            // so the old object no longer repaints this control. Delegate removal matches by
            // target and method, and removing a handler that was never added does nothing.
            // Listeners are notified before the new object is wired, and then both the new style
            // and its Indent are subscribed.
            set
            {
                m_ImageStyle.InvalidateStyle -= new System.EventHandler(OnInvalidateStyle);
                m_ImageStyle.Indent.InvalidateStyle -= new EventHandler(OnInvalidateStyle);
                m_ImageStyle = value;
                OnInvalidateStyle(null, new EventArgs());
                m_ImageStyle.InvalidateStyle += new System.EventHandler(OnInvalidateStyle);
                m_ImageStyle.Indent.InvalidateStyle += new EventHandler(OnInvalidateStyle);
            }
        }

        [Description("Gets/sets style of the watermark of the background")]
        public ObriRex.EntrySet.Extenders.VisualExtender.WatermarkStyle WatermarkStyle
        {
            get
            {
                return m_WatermarkStyle;
            }
            // This is the same swap as for ImageStyle: the old watermark is detached before
            // listeners are notified, and then the handler is attached to the new one.
            set
            {
                m_WatermarkStyle.InvalidateStyle -= new System.EventHandler(OnInvalidateStyle);
                m_WatermarkStyle = value;
                OnInvalidateStyle(null, new EventArgs());
                m_WatermarkStyle.InvalidateStyle += new System.EventHandler(OnInvalidateStyle);
            }
        }

        /// <summary>
        /// Detaches and disposes both nested styles and nulls the fields; because of the null
        /// checks, a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (m_ImageStyle != null)
            {
                m_ImageStyle.InvalidateStyle -= new System.EventHandler(OnInvalidateStyle);
                m_ImageStyle.Dispose();
                m_ImageStyle = null;
            }
            if (m_WatermarkStyle != null)
            {
                m_WatermarkStyle.InvalidateStyle -= new System.EventHandler(OnInvalidateStyle);
                m_WatermarkStyle.Dispose();
                m_WatermarkStyle = null;
            }
        }

    }
}
