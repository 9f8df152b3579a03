/*
 * Holds a caption style and two visibility flags, and reports any change to them through one
 * internal InvalidateStyle event. The event fires both when the owned CaptionStyle raises its own
 * InvalidateStyle, which is relayed, and when Style, VisibleCaption or VisibleShape is assigned
 * here. The instance owns its style: replacing it or calling Dispose unsubscribes from the old
 * style and disposes it.
 */
using System;
using System.ComponentModel;
using ObriRex.EntrySet.Lists.Common;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
    [TypeConverter(typeof(CaptionsConverter)), ToolboxItem(false), DesignTimeVisible(false), Serializable()]
    public class Captions : IDisposable
    {
        /// <summary>
        /// Owned style, subscribed from the constructor until it is replaced or disposed; may be
        /// null after Dispose or after assigning null.
        /// </summary>
        private CaptionStyle m_Style;
        private bool m_VisibleCaption;
        private bool m_VisibleShape;
        /// <summary>
        /// Read only by ToString here.
        /// </summary>
        internal bool DesignMode = false;

        public Captions()
        {
            m_Style = new CaptionStyle();
            m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
            m_VisibleCaption = true;
            m_VisibleShape = true;
        }
        /// <summary>
        /// Private backing delegate; the explicit accessors keep it hidden while the event stays
        /// internal.
        /// </summary>
        private EventHandler m_InvalidateStyle;
        internal event EventHandler InvalidateStyle
        {
            add
            {
                m_InvalidateStyle += value;
            }
            remove
            {
                m_InvalidateStyle -= value;
            }
        }
        /// <summary>
        /// Relays with the original sender but always passes EventArgs.Empty; with no subscribers
        /// nothing happens.
        /// </summary>
        private void OnInvalidateStyle(object sender, EventArgs e)
        {
            if (m_InvalidateStyle != null)
                m_InvalidateStyle(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Returns an empty string while DesignMode is set, otherwise object's ToString, which
        /// gives the type's full name.
        /// </summary>
        public override string ToString()
        {
            if (DesignMode == true)
                return string.Empty;
            else
                return base.ToString();
        }

        [Description("Gets/Sets control caption style")]        
        public CaptionStyle Style
        {
            get
            {
                return m_Style;
            }
            set
            {
                // The old style is owned by this object: it is unsubscribed and disposed before
                // being replaced. Assigning the same instance again only unsubscribes and
                // resubscribes it.
                if (m_Style != null)
                {
                    // Removal with a new delegate works because delegates compare by target and
                    // method, not by instance.
                    m_Style.InvalidateStyle -= new EventHandler(OnInvalidateStyle);                 
                    if (!ReferenceEquals(m_Style, value))
                        m_Style.Dispose();
                    m_Style = null;
                }
                m_Style = value;
                // Raised after the assignment, so handlers that read Style see the new value; it
                // fires even when the value is null.
                OnInvalidateStyle(this, EventArgs.Empty);
                if (m_Style != null)
                {
                    m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
                }
            }
        }

        [Description("Gets/Sets general caption visibility. If set to False no captions are painted.")]        
        public bool VisibleCaption
        {
            get { return m_VisibleCaption; }
            set
            {
                // Raised on every assignment, even when the value is unchanged.
                m_VisibleCaption = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        [Description("Gets/Sets general caption shape visibility. If set to False no caption shapes are painted.")]        
        public bool VisibleShape
        {
            get { return m_VisibleShape; }
            set
            {
                m_VisibleShape = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A second call does nothing because m_Style is null after the first; later flag
        /// assignments still raise the event.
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
}
