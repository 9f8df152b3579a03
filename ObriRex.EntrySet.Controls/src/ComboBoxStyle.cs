/*
 * Holds the appearance settings for a combo box: colors, border, fill, font, theme, shadow,
 * progress style and a nested style for the drop-down list. Every property setter except ListStyle
 * stores its value and then raises the internal Invalidate event. Changes inside the list style
 * are re-raised as this object's own Invalidate. The private ShouldSerialize methods and the
 * DefaultValue attributes tell the Windows Forms designer which values differ from their defaults
 * and need to be persisted.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace ObriRex.EntrySet.Controls
{
    [DesignTimeVisible(false), ToolboxItem(false)]
    [Serializable()]
    [TypeConverter(typeof(ComboBoxStyleConverter))]
    public class ComboBoxStyle
    {
        #region <<< private fields >>>
        /// <summary>
        /// This is the backing delegate for the Invalidate event. It is null while nothing is
        /// subscribed, which is why each setter checks it before invoking it.
        /// </summary>
        private EventHandler cb;
        private Theme m_Theme = Theme.Light;

        private Color m_BorderColor = Color.DarkGray;
        private BorderStyle m_BorderStyle = BorderStyle.FixedSingle;
        private Color m_BackColor = Color.WhiteSmoke;
        private Color m_FadeColor = Color.White;
        private FillStyle m_FillStyle = FillStyle.Solid;
        private Color m_ForeColor = Color.Black;
        /// <summary>
        /// This default (generic sans serif, 8.25, regular) is the same one ShouldSerializeFont
        /// compares against.
        /// </summary>
        private Font m_Font = new Font(FontFamily.GenericSansSerif, 8.25f);
        private ComboBoxStyleList m_ListStyle = new ComboBoxStyleList();
        #endregion
        #region <<< constructor >>>
        public ComboBoxStyle()
        {
            if (m_ListStyle != null)
            {
                // Subscribing here makes edits to the default list style reach this object's
                // subscribers through m_ItemStyle_Invalidate.
                m_ListStyle.Invalidate += new EventHandler(m_ItemStyle_Invalidate);
            }

        }
        #endregion
        #region <<< overrides >>>
        public override string ToString()
        {
            // Returning an empty string means any display that relies on ToString shows no text
            // for this object.
            return string.Empty;
        }
        #endregion

        #region <<< internal events >>>
        internal event EventHandler Invalidate
        {
            // With Synchronized, adding and removing handlers lock on this instance, so concurrent
            // subscriptions do not lose a handler from cb.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                cb += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                cb -= value;
            }
        }
        #endregion

        /// <summary>
        /// The event is re-raised with this object as the sender, so subscribers see the
        /// ComboBoxStyle, not the inner list style.
        /// </summary>
        private void m_ItemStyle_Invalidate(object sender, EventArgs e)
        {
            if (cb != null)
                cb(this, EventArgs.Empty);
        }

        #region <<< public properties >>>

        [Description("Gets or sets the font of the control.")]
        public Font Font
        {
            get
            {
                return m_Font;
            }
            set
            {
                m_Font = value;
                if (cb != null)
                    cb(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// This is the designer's ShouldSerialize pattern. A null font is not persisted, and any
        /// change of family, size or style is persisted. For example, a 9-point font of the same
        /// family returns true because 9 != 8.25.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            if (m_Font == null)
                return false;
            if (m_Font.FontFamily.Name != FontFamily.GenericSansSerif.Name || m_Font.Size != 8.25f || m_Font.Style != FontStyle.Regular)
                return true;
            return false;
        }

        [Description("Gets or sets the fore color of the control.")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color ForeColor
        {
            get
            {
                return m_ForeColor;
            }
            set
            {
                m_ForeColor = value;
                if (cb != null)
                    cb(this, EventArgs.Empty);
            }
        }
        private bool ShouldSerializeForeColor()
        {
            // Color equality also compares the name, so an unnamed Color.FromArgb(255, 0, 0, 0) is
            // not equal to Color.Black and would still be serialized.
            return m_ForeColor != Color.Black;
        }

        [Description("Gets or sets the theme of the control.")]
        [DefaultValue(Theme.Light)]
        public Theme Theme
        {
            get
            {
                return m_Theme;
            }
            set
            {
                m_Theme = value;
                if (cb != null)
                    cb(this, EventArgs.Empty);
            }
        }

        [Description("Gets or sets the border color of the control.")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color BorderColor
        {
            get
            {
                return m_BorderColor;
            }
            set
            {
                m_BorderColor = value;
                if (cb != null)
                    cb(this, EventArgs.Empty);
            }
        }
        private bool ShouldSerializeBorderColor()
        {
            return m_BorderColor != Color.DarkGray;
        }

        [Description("Gets or sets the border style of the control.")]
        [DefaultValue(BorderStyle.FixedSingle)]
        public BorderStyle BorderStyle
        {
            get
            {
                return m_BorderStyle;
            }
            set
            {
                m_BorderStyle = value;
                if (cb != null)
                    cb(this, EventArgs.Empty);
            }
        }

        [Description("Gets or sets the back color of the control.")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color BackColor
        {
            get
            {
                return m_BackColor;
            }
            set
            {
                m_BackColor = value;
                if (cb != null)
                    cb(this, EventArgs.Empty);
            }
        }
        private bool ShouldSerializeBackColor()
        {
            return m_BackColor != Color.WhiteSmoke;
        }

        [Description("Gets or sets the fade color of the control.")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color FadeColor
        {
            get
            {
                return m_FadeColor;
            }
            set
            {
                m_FadeColor = value;
                if (cb != null)
                    cb(this, EventArgs.Empty);
            }
        }
        private bool ShouldSerializeFadeColor()
        {
            return m_FadeColor != Color.White;
        }

        [Description("Gets or sets the fill style of the control.")]
        [DefaultValue(FillStyle.Solid)]
        [Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public FillStyle FillStyle
        {
            get
            {
                return m_FillStyle;
            }
            set
            {
                m_FillStyle = value;
                if (cb != null)
                    cb(this, EventArgs.Empty);
            }
        }

        [Description("Gets or sets the style of the drop down part.")]
        public ComboBoxStyleList ListStyle
        {
            get
            {
                return m_ListStyle;
            }
            set
            {
                if (m_ListStyle != null)
                {
                    // A newly built delegate with the same target and method is equal to the one
                    // added earlier, so this detaches the old list style before it is replaced.
                    m_ListStyle.Invalidate -= new EventHandler(m_ItemStyle_Invalidate);
                }

                // Null is accepted here. Replacing the list style raises no Invalidate, unlike the
                // other setters.
                m_ListStyle = value;
                if (m_ListStyle != null)
                {
                    m_ListStyle.Invalidate += new EventHandler(m_ItemStyle_Invalidate);
                }

            }
        }

        private Shadow m_Shadow = Shadow.None;
        private ControlProgressStyle m_ProgressStyle = new ControlProgressStyle();

        [DefaultValue(Shadow.None)]
        [Description("Gets or sets the shadow of the control.")]
        public Shadow Shadow
        {
            get { return m_Shadow; }
            set
            {
                m_Shadow = value;
                if (cb != null)
                    cb(this, EventArgs.Empty);
            }
        }

        [Description("Gets or sets the style of the progress shown behind the value.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ControlProgressStyle ProgressStyle
        {
            get { return m_ProgressStyle; }
            set
            {
                // Null is replaced by a fresh default, so the getter never returns null after this
                // setter has run.
                m_ProgressStyle = value == null ? new ControlProgressStyle() : value;
                if (cb != null)
                    cb(this, EventArgs.Empty);
            }
        }
        #endregion
        #region <<< public methods >>>
        /// <summary>
        /// Copies seven scalar settings, and each assignment goes through its setter, so up to
        /// seven Invalidate events fire. It then copies the list style into the existing list
        /// object, whose own Invalidate events are forwarded as well. Font, Shadow and
        /// ProgressStyle are not copied.
        /// </summary>
        public void ApplyStyle(ComboBoxStyle style)
        {
            this.BackColor = style.BackColor;
            this.BorderColor = style.BorderColor;
            this.BorderStyle = style.BorderStyle;
            this.FadeColor = style.FadeColor;
            this.FillStyle = style.FillStyle;
            this.ForeColor = style.ForeColor;
            this.Theme = style.Theme;
            this.ListStyle.ApplyStyle(style.ListStyle);

        }        
        #endregion

    }
}
