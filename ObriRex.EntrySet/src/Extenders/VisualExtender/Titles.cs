/*
 * Owns one TitleStyle and a general visibility flag, and forwards each InvalidateStyle raised by
 * the style, as well as its own changes, to its own InvalidateStyle subscribers. The constructor
 * creates and subscribes to a default style, and the Style setter swaps styles. Dispose unhooks
 * and disposes the style held at that time, so a style handed to Style belongs to this object
 * afterwards.
 */
using System;
using System.ComponentModel;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
    /// <summary>
    /// The title settings a VisualExtender shares with the controls whose style source is
    /// Extender: one title style and a general visibility.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false), Serializable()]
    public class Titles : IDisposable
    {
        private TitleStyle m_Style;
        private bool m_Visible;
        internal bool DesignMode = false;

        public Titles()
        {
            m_Style = new TitleStyle();
            m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
            m_Visible = true;
        }

        internal event EventHandler InvalidateStyle;

        private void OnInvalidateStyle(object sender, EventArgs e)
        {
            if (InvalidateStyle != null)
                InvalidateStyle(sender, EventArgs.Empty);
        }

        public override string ToString()
        {
            if (DesignMode == true)
                return string.Empty;
            else
                return base.ToString();
        }

        [Description("Gets/Sets control title style")]
        public TitleStyle Style
        {
            get { return m_Style; }
            set
            {
                if (m_Style != null)
                {
                    m_Style.InvalidateStyle -= new EventHandler(OnInvalidateStyle);
                    // Setting the same object again only unsubscribes and resubscribes it, leaving
                    // one handler; any other previous style is disposed here, so it must not still
                    // be in use elsewhere.
                    if (!ReferenceEquals(m_Style, value))
                        m_Style.Dispose();
                    m_Style = null;
                }
                m_Style = value;
                // Raised before the new style is hooked up, and even when value is null; a null
                // style is allowed and Dispose checks for it.
                OnInvalidateStyle(this, EventArgs.Empty);
                if (m_Style != null)
                    m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
            }
        }

        [Description("Gets/Sets general title visibility. If set to False no titles are painted.")]
        public bool Visible
        {
            get { return m_Visible; }
            set
            {
                m_Visible = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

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
