/*
 * Groups the settings for required-field signs: a RequiredSignStyle object and a flag that
 * switches all signs on or off. A change to either one, or any change the style object reports, is
 * relayed through InvalidateStyle. The Style setter owns and disposes the style it replaces.
 * RequiredSignsConverter expands the object in the property grid and serializes it as a
 * parameterless constructor call followed by its properties.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [Serializable()]
    [System.ComponentModel.TypeConverter(typeof(ObriRex.EntrySet.Extenders.VisualExtender.RequiredSignsConverter))]
    public class RequiredSigns
        : IDisposable
    {
        private RequiredSignStyle m_Style;
        private bool m_Visible;

        /// <summary>
        /// Only ToString reads this flag here: when it is true, the property grid shows an empty
        /// value instead of the type name.
        /// </summary>
        internal bool DesignMode;

        // ---- SUPPORT FOR CONTROL MODIFIED EVENT ---------------
        internal event EventHandler  InvalidateStyle;
        private void OnInvalidateStyle(object sender, EventArgs e)
        {
            if (InvalidateStyle != null)
            {
                // The sender is passed through, but a new EventArgs replaces the incoming one.
                InvalidateStyle(sender, new EventArgs());
            }
        }

        public RequiredSigns()
            : base()
        {
            m_Style = new RequiredSignStyle();
            m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
            m_Visible = true;
        }

        ~RequiredSigns()
        {
            Dispose();
            GC.SuppressFinalize(this);
        }

        public override string ToString()
        {
            if (DesignMode == true)
            {
                return string.Empty;
            }
            else
            {
                return base.ToString();
            }
        }

        [Description("Gets/Sets required sign style.")]
        public ObriRex.EntrySet.Extenders.VisualExtender.RequiredSignStyle Style
        {
            get
            {
                return m_Style;
            }
            // The setter takes ownership: the outgoing style is unsubscribed and disposed, so it
            // must not be used after being replaced. A null value is accepted and simply leaves
            // nothing subscribed. Listeners are notified before the new style is wired.
            set
            {
                if (m_Style != null)
                {
                    m_Style.InvalidateStyle -= new EventHandler(OnInvalidateStyle);
                    m_Style.Dispose();
                    m_Style = null;
                }
                m_Style = value;
                OnInvalidateStyle(this, new EventArgs());
                if (m_Style != null)
                {
                    m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
                }
            }
        }

        [Description("Gets/Sets required sign general visibility. If set to False no required signs are painted.")]
        public bool Visible
        {
            get
            {
                return m_Visible;
            }
            set
            {
                m_Visible = value;
                OnInvalidateStyle(this, new EventArgs());
            }
        }

        /// <summary>
        /// The null check and the nulling of the field mean repeated calls do nothing.
        /// </summary>
        public void Dispose()
        {
            if (m_Style != null)
            {
                m_Style.InvalidateStyle -= new EventHandler(OnInvalidateStyle);
                m_Style.Dispose();
                m_Style = null;
            }
        }

    }

    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [Serializable()]
    sealed class RequiredSignsConverter : ExpandableObjectConverter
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
            if ((destinationType == typeof(InstanceDescriptor)) && (value.GetType().FullName == "ObriRex.EntrySet.Extenders.VisualExtender.RequiredSigns"))
            {
                // isComplete is false, so the serializer also writes the property values after the
                // constructor call.
                return new InstanceDescriptor((typeof(RequiredSigns)).GetConstructor(System.Type.EmptyTypes), null, false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
