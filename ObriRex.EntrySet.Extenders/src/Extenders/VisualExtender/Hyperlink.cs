/*
 * Holds the hyperlink settings a visual extender keeps for one control: a link value, visibility
 * and a HyperlinkStyle. Changes to visibility, to the style object or inside it are all reported
 * as InvalidateStyle with this hyperlink as sender. Turning Visible on also raises HyperlinkSet.
 * The owner must assign Extender and Control before the designer calls ShouldSerializeStyle.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Globalization;
using System.Windows.Forms;
using System.Reflection;
using System.Design;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
	/// <summary>
	/// Specifies hyperlink settings. 
	/// </summary>
	[Serializable()]
    [TypeConverter(typeof(HyperlinkConverter))]
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
	public class Hyperlink
	{
        private object m_Value;
        private bool m_Visible;
        private HyperlinkStyle m_Style;

        private VisualExtender m_Extender;
        private Control m_Control;

        internal VisualExtender Extender
        {
            get
            {
                return m_Extender;
            }
            set
            {
                m_Extender = value;
            }
        }
        internal Control Control
        {
            get
            {
                return m_Control;
            }
            set
            {
                m_Control = value;
            }
        }

        internal bool DesignMode;

        public Hyperlink()
        {
            m_Visible = false;
            // Unlike Background, the default style is hooked at once, so its changes are forwarded
            // without a prior read of Style.
            m_Style = new HyperlinkStyle();
            m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
        }
        internal event EventHandler InvalidateStyle;
        /// <summary>
        /// Reports this hyperlink as sender whatever object raised the change.
        /// </summary>
        private void OnInvalidateStyle(object sender, EventArgs e)
        {
            if (InvalidateStyle != null)
                InvalidateStyle(this, EventArgs.Empty);
        }	
        internal event EventHandler HyperlinkSet;
        private void OnHyperlinkSet(object sender, EventArgs e)
        {
            if (HyperlinkSet != null)
                HyperlinkSet(sender, EventArgs.Empty);
        }
        public override string ToString()
        {
            if (DesignMode)
                return string.Empty;
            else
                return base.ToString();
        }        
        /// <summary>
        /// Gets/Sets hyperlink value associated with the control.
        /// </summary>
        [Description("Gets/Sets hyperlink value associated with the control.")]
        [TypeConverter(typeof(StringConverter))]
        public object Value
        {
            get
            {
                return m_Value;
            }
            // Setting the value raises no event, so listeners are not told to redraw.
            set
            {
                m_Value = value;
            }
        }
        /// <summary>
        /// The value is written only while the link is visible and the value is set, so a hidden
        /// link's value is left out of generated code.
        /// </summary>
        private bool ShouldSerializeValue()
        {
            return m_Visible && (m_Value != null);
        }
        /// <summary>
        /// Gets/Sets hyperlink visibility.
        /// </summary>
        [Description("Gets/Sets hyperlink visibility.")]
        public bool Visible
        {
            get
            {
                return m_Visible;
            }
            set
            {
                m_Visible = value;
                // InvalidateStyle is raised on every assignment; HyperlinkSet follows it only when
                // the new value is true.
                OnInvalidateStyle(this, EventArgs.Empty);
                if (m_Visible)
                    OnHyperlinkSet(this, EventArgs.Empty);
            }
        }
        private bool ShouldSerializeVisible()
        {
            return true;
        }
        /// <summary>
        /// Gets/Sets hyperlink style.
        /// </summary>
        [Description("Gets/Sets hyperlink style.")]
        public HyperlinkStyle Style
        {
            get
            {
                return m_Style;
            }
            set
            {
                // The old style is unhooked before it is replaced so it no longer drives this
                // hyperlink; a null style is accepted and simply not hooked.
                if (m_Style != null)
                    m_Style.InvalidateStyle -= new EventHandler(OnInvalidateStyle);
                m_Style = value;
                if (m_Style != null)
                    m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Written only for a Local style source; requires Extender to be set.
        /// </summary>
        private bool ShouldSerializeStyle()
        {
            return (Extender.GetStyleSource(m_Control) == StyleSource.Local);
        }
	}
}
