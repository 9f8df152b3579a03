/*
 * Holds the hyperlink settings for one control: an arbitrary value, a visibility flag and a style
 * object. Edits to the style's own properties, replacing the style, and every Visible assignment
 * are relayed through this object's InvalidateStyle event with the Hyperlink as sender. Setting
 * Visible to true also raises HyperlinkSet. Extender and Control are assigned from outside this
 * class and must be set before ShouldSerializeStyle runs.
 */
using System;
using System.ComponentModel;
using System.Security.Permissions;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
    [Serializable()]
    [ToolboxItem(false), DesignTimeVisible(false), TypeConverter(typeof(HyperlinkConverter))]
    public class Hyperlink
    {
        private Object m_Value;
        private Boolean m_Visible;
        private HyperlinkStyle m_Style;
        private VisualExtender m_Extender;
        private System.Windows.Forms.Control m_Control;

        /// <summary>
        /// Set from outside; in this class it is read only by ToString.
        /// </summary>
        internal Boolean DesignMode;

        internal VisualExtender Extender { get { return this.m_Extender; } set { this.m_Extender = value; } }
        internal System.Windows.Forms.Control Control { get { return this.m_Control; } set { this.m_Control = value; } }

        public Hyperlink()
        {
            this.m_Visible = false;
            this.m_Style = new HyperlinkStyle();
            // Subscribing here means edits made to the default style reach InvalidateStyle
            // listeners from the start.
            this.m_Style.InvalidateStyle += new EventHandler(this.OnInvalidateStyle);
        }

        internal event EventHandler InvalidateStyle;

        /// <summary>
        /// The sender is replaced by this Hyperlink, so listeners see the Hyperlink rather than the
        /// style that changed.
        /// </summary>
        private void OnInvalidateStyle(Object sender, EventArgs e)
        {
            if (this.InvalidateStyle != null)
                this.InvalidateStyle(this, EventArgs.Empty);
        }

        internal event EventHandler HyperlinkSet;

        private void OnHyperlinkSet(Object sender, EventArgs e)
        {
            if (this.HyperlinkSet != null)
                this.HyperlinkSet(sender, EventArgs.Empty);
        }

        public override String ToString()
        {
            if (!this.DesignMode)
                return base.ToString();
            return String.Empty;
        }

        [Description("Gets/Sets hyperlink value associated with the control.")]
        [TypeConverter(typeof(StringConverter))]
        public Object Value
        {
            get { return this.m_Value; }
            set
            {
                // Unlike Visible and Style, assigning Value raises no event.
                this.m_Value = value;
            }
        }
        private Boolean ShouldSerializeValue()
        {
            // Value is persisted only while the hyperlink is visible, so a hidden link's value is
            // dropped on serialization.
            return (this.m_Visible && this.m_Value != null);
        }

        [Description("Gets/Sets hyperlink visibility.")]
        public Boolean Visible
        {
            get { return this.m_Visible; }
            set
            {
                this.m_Visible = value;
                // Raised on every assignment, even when the value is unchanged. HyperlinkSet
                // follows only for true, so setting true twice raises it twice.
                this.OnInvalidateStyle(this, EventArgs.Empty);
                if (this.m_Visible)
                    this.OnHyperlinkSet(this, EventArgs.Empty);
            }
        }
        private Boolean ShouldSerializeVisible()
        {
            return true;
        }

        [Description("Gets/Sets hyperlink style.")]
        public HyperlinkStyle Style
        {
            get { return this.m_Style; }
            set
            {
                // Detaching from the old style stops it from raising this Hyperlink's event after
                // it is replaced. A null style is accepted and left unsubscribed.
                if (this.m_Style != null)
                    this.m_Style.InvalidateStyle -= new EventHandler(this.OnInvalidateStyle);
                this.m_Style = value;
                if (this.m_Style != null)
                    this.m_Style.InvalidateStyle += new EventHandler(this.OnInvalidateStyle);
                this.OnInvalidateStyle(this, EventArgs.Empty);
            }
        }
        private Boolean ShouldSerializeStyle()
        {
            // The style is persisted only when the extender reports a local style source for this
            // control, so Extender must not be null here.
            return this.Extender.GetStyleSource(this.m_Control) == StyleSource.Local;
        }
    }
}
