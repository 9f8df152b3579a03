/*
 * Holds a hyperlink style and a visibility flag, and turns every change to either into one
 * internal InvalidateStyle event. The style's own InvalidateStyle is forwarded through
 * OnInvalidateStyle, and setting Visible or Style raises the event directly. Replacing the style
 * or disposing this object unhooks the current style and disposes it.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;

using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [TypeConverter(typeof(HyperlinksConverter))]
    [Serializable()]
	public class Hyperlinks : IDisposable
    {
        #region Variables

        HyperlinkStyle m_Style;

        bool m_Visible;

        internal bool DesignMode;

        #endregion Variables

        #region Construction

        public Hyperlinks()
        {
            m_Style = new HyperlinkStyle();
            // Forwarding the style's event lets listeners on this object repaint when any style
            // setting changes.
            m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);

            m_Visible = true;
        }

        ~Hyperlinks()
        {
            Dispose();
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Events

        internal event EventHandler InvalidateStyle;
        void OnInvalidateStyle(object sender, EventArgs e)
        {
            // The incoming sender is passed through, so listeners see the HyperlinkStyle when the
            // change started there, and this object when Visible or Style changed.
            if (InvalidateStyle != null) 
                InvalidateStyle(sender, EventArgs.Empty);
        }

        #endregion Events

        public override string ToString()
        {
            // DesignMode is set from outside; at run time the default type name is returned, and
            // in the designer an empty string is returned.
            if (!DesignMode)
                return base.ToString();
            return string.Empty;
        }

        #region PropertiesHyperlinks

        [Description("Gets/Sets hyperlink style.")]
        public HyperlinkStyle Style
        {
            get { return m_Style; }
            set 
            {
                // The replaced style is unhooked and disposed, so this object owns whatever style
                // it holds.
                if (m_Style != null)
                {
                    m_Style.InvalidateStyle -= new EventHandler(OnInvalidateStyle);
                    m_Style.Dispose();
                    m_Style = null;
                }
                m_Style = value;
                // Listeners are notified before the new style is subscribed; a null value is
                // accepted and leaves no style hooked.
                OnInvalidateStyle(this, EventArgs.Empty);
                if (m_Style != null)
                {
                    m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
                }
            }
        }

        [Description("Gets/Sets general hyperlink visibility. If set to False no hyperlinks are painted.")]
        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; OnInvalidateStyle(this, EventArgs.Empty); }
        }
        #endregion PropertiesHyperlinks

        #region IDisposable

        public void Dispose()
        {
            // The null check makes repeat calls harmless, because the first call clears m_Style.
            if (m_Style != null)
            {
                m_Style.InvalidateStyle -= new EventHandler(OnInvalidateStyle);
                m_Style.Dispose();
                m_Style = null;
            }
        }
        #endregion
    }
}
