using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using ObriRex.EntrySet;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls {
    /// <summary>
    /// Defines properties allowed to be set on the <see cref="EntrySet.Controls.GroupBox"/> control heading.
    /// </summary>
    [Serializable()]
    [TypeConverter(typeof(GroupBoxHeaderStyleConverter))]
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    public class GroupBoxHeaderStyle {

        /// <summary>
        /// Backing list for the internal Invalidate event. Every property setter raises it so the
        /// owning control can repaint.
        /// </summary>
        private EventHandler Styles_Changed;

        private bool m_FullExtent;
        private Color m_BorderColor = Color.Gray;
        private Color m_BackColor = Color.LightGray;
        private Color m_FadeColor = Color.DimGray;
        private Color m_ForeColor = Color.White;
        private BorderStyle m_BorderStyle = ObriRex.EntrySet.BorderStyle.Solid;
        private FillStyle m_FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;

        /// <summary>
        /// Initializes a new instance of the <see cref="GroupBoxHeaderStyle"/> class.
        /// </summary>
        public GroupBoxHeaderStyle() {
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString() {
            // An empty string keeps the property grid from showing text beside the expandable
            // header entry.
            return string.Empty;
        }

        /// <summary>
        /// Occurs when a header style property changes.
        /// </summary>
        internal event EventHandler Invalidate {
            add {
                EventHandler currentDelegate = this.Styles_Changed;
                EventHandler invalDelegate;
                // Lock-free add. The loop retries whenever another thread replaced the handler
                // list between the read and the swap, so no subscription is lost.
                do {
                    invalDelegate = currentDelegate;
                    EventHandler newInvalDelegate = (EventHandler)Delegate.Combine(invalDelegate, value);
                    currentDelegate = Interlocked.CompareExchange<EventHandler>(ref this.Styles_Changed, newInvalDelegate, invalDelegate);
                }
                while (currentDelegate != invalDelegate);
            }
            remove {
                EventHandler currentDelegate = this.Styles_Changed;
                EventHandler InvalDelegate;
                // Same retry loop as add. Removing a handler that is not subscribed leaves the
                // list unchanged.
                do {
                    InvalDelegate = currentDelegate;
                    EventHandler newInvalDelegate = (EventHandler)Delegate.Remove(InvalDelegate, value);
                    currentDelegate = Interlocked.CompareExchange<EventHandler>(ref this.Styles_Changed, newInvalDelegate, InvalDelegate);
                } while (currentDelegate != InvalDelegate);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [full extent].
        /// </summary>
        /// <value><c>true</c> if [full extent]; otherwise, <c>false</c>.</value>
        [Description("Gets or sets a value indicating whether [full extent].")]
        [DefaultValue(false)]
        public bool FullExtent {
            get { return m_FullExtent; }
            set {
                // Listeners are notified on every assignment, even when the value is unchanged.
                m_FullExtent = value; if (Styles_Changed != null) { Styles_Changed(this, EventArgs.Empty); }
            }
        }
        /// <summary>
        /// Gets or sets the fore color of the control's header.
        /// </summary>
        /// <returns>A <see cref="T:System.Drawing.Color" />.</returns>
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Description("Gets or sets the fore color of the control's header.")]
        public Color ForeColor {
            get { return m_ForeColor; }
            set {
                m_ForeColor = value; if (Styles_Changed != null) { Styles_Changed(this, EventArgs.Empty); }
            }
        }

        /// <summary>
        /// The designer writes ForeColor only when it differs from White. This must stay in step
        /// with the field initializer, or the default will be serialized or lost.
        /// </summary>
        private bool ShouldSerializeForeColor() {
            return this.m_ForeColor != Color.White;
        }

        /// <summary>
        /// Gets or sets the border color of the control's header.
        /// </summary>
        /// <returns>A <see cref="T:System.Drawing.Color" />.</returns>
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Description("Gets or sets the border color of the control's header.")]
        public Color BorderColor {
            get { return m_BorderColor; }
            set {
                m_BorderColor = value; if (Styles_Changed != null) { Styles_Changed(this, EventArgs.Empty); }
            }
        }

        /// <summary>
        /// The default Gray must match the m_BorderColor initializer.
        /// </summary>
        private bool ShouldSerializeBorderColor() {
            return this.m_BorderColor != Color.Gray;
        }
        /// <summary>
        /// Gets or sets the border style of the control's header.
        /// </summary>
        /// <returns>A <see cref="BorderStyle" />.</returns>
        [Description("Gets or sets the border style of the control's header.")]
        [DefaultValue(BorderStyle.Solid)]
        public BorderStyle BorderStyle {
            get { return m_BorderStyle; }
            set {
                m_BorderStyle = value; if (Styles_Changed != null) { Styles_Changed(this, EventArgs.Empty); }
            }
        }

        /// <summary>
        /// Gets or sets the back color of the control's header.
        /// </summary>
        /// <returns>A <see cref="T:System.Drawing.Color" />.</returns>
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Description("Gets or sets the back color of the control's header.")]
        public Color BackColor {
            get { return m_BackColor; }
            set {
                m_BackColor = value; if (Styles_Changed != null) { Styles_Changed(this, EventArgs.Empty); }
            }
        }

        /// <summary>
        /// The default LightGray must match the m_BackColor initializer.
        /// </summary>
        private bool ShouldSerializeBackColor() {
            return this.m_BackColor != Color.LightGray;
        }

        /// <summary>
        /// Gets or sets the fade color of the control's header.
        /// </summary>
        /// <returns>A <see cref="T:System.Drawing.Color" />.</returns>
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Description("Gets or sets the fade color of the control's header.")]
        public Color FadeColor {
            get { return m_FadeColor; }
            set {
                m_FadeColor = value;
                if (Styles_Changed != null) { Styles_Changed(this, EventArgs.Empty); }
            }
        }

        /// <summary>
        /// The default DimGray must match the m_FadeColor initializer.
        /// </summary>
        private bool ShouldSerializeFadeColor() {
            return this.m_FadeColor != Color.DimGray;
        }

        /// <summary>
        /// Gets or sets the fill style of the control's header.
        /// </summary>
        /// <returns>A <see cref="FillStyle" />.</returns>
        [Description("Gets or sets the fill style of the control's header.")]
        [Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]
        [DefaultValue(FillStyle.VerticalFading)]
        public FillStyle FillStyle {
            get { return m_FillStyle; }
            set {
                m_FillStyle = value;
                if (Styles_Changed != null) { Styles_Changed(this, EventArgs.Empty); }
            }
        }
    }

    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    internal sealed class GroupBoxHeaderStyleConverter : ExpandableObjectConverter {
        /// <summary>
        /// Accepting InstanceDescriptor lets the designer code serializer emit a constructor call
        /// for the header style.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
            if (destinationType == typeof(InstanceDescriptor)) {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            // Matching the exact full type name means derived types and other target types fall
            // back to the base converter.
            if (destinationType != typeof(InstanceDescriptor) || value.GetType().FullName != "ObriRex.EntrySet.Controls.GroupBoxHeaderStyle") {
                return base.ConvertTo(context, culture, value, destinationType);
            }
            // The parameterless constructor is used with isComplete false. The serializer then
            // writes the individual non-default properties after construction.
            return new InstanceDescriptor(typeof(GroupBoxHeaderStyle).GetConstructor(Type.EmptyTypes), null, false);
        }
    }
}
