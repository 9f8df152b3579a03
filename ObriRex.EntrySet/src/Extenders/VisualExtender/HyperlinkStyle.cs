/*
 * Holds the link color, hover color and underline behaviour of a hyperlink. It raises the internal
 * InvalidateStyle event after every change, whether made through a setter or through Copy.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
    /// <summary>
    /// The look of a hyperlink caption: its color, its color under the mouse and when it is
    /// underlined.
    /// </summary>
    [Serializable]
    [ToolboxItem(false), DesignTimeVisible(false)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class HyperlinkStyle : IDisposable
    {
        private Color m_Color = Color.Blue;
        private Color m_HoverColor = Color.Red;
        private HyperlinkBehavior m_LinkBehavior = HyperlinkBehavior.HoverUnderline;

        internal event EventHandler InvalidateStyle;
        /// <summary>
        /// Passes the given sender on, unlike Flag, which always sends itself; every caller here
        /// passes this style.
        /// </summary>
        private void OnInvalidateStyle(object sender, EventArgs e)
        {
            if (InvalidateStyle != null)
                InvalidateStyle(sender, EventArgs.Empty);
        }

        public override string ToString()
        {
            return string.Empty;
        }

        public void Copy(HyperlinkStyle style)
        {
            // All three fields are copied before a single event is raised, so listeners never see
            // a half-copied style.
            m_Color = style.Color;
            m_HoverColor = style.HoverColor;
            m_LinkBehavior = style.LinkBehavior;
            OnInvalidateStyle(this, EventArgs.Empty);
        }

        [Description("Gets/Sets the color of the link.")]
        public Color Color
        {
            get { return m_Color; }
            set { m_Color = value; OnInvalidateStyle(this, EventArgs.Empty); }
        }

        [Description("Gets/Sets the color of the link under the mouse.")]
        public Color HoverColor
        {
            get { return m_HoverColor; }
            set { m_HoverColor = value; OnInvalidateStyle(this, EventArgs.Empty); }
        }

        [DefaultValue(HyperlinkBehavior.HoverUnderline), Description("Gets/Sets when the link is underlined.")]
        public HyperlinkBehavior LinkBehavior
        {
            get { return m_LinkBehavior; }
            set { m_LinkBehavior = value; OnInvalidateStyle(this, EventArgs.Empty); }
        }

        /// <summary>
        /// Empty: the class holds only colors and an enum value, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
