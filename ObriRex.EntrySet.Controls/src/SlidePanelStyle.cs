/*
 * Bundles a slide panel's look: border, back and fade colors, fill style, border style and a
 * nested header style. Every setter raises the internal Invalidate event. The header style's own
 * Invalidate is re-raised as this object's, so one subscriber hears of changes at either level.
 * The type converter makes it expandable in the property grid. It also serializes it as a new
 * instance plus its properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Resources;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
    // Summary:
    //	define the SlidePanelStyle class

    [Serializable]
    [TypeConverter(typeof(SlidePanelStyleConverter))]
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class SlidePanelStyle
    {
        #region members

        /// <summary>
        /// These initial values must match the ShouldSerialize checks and DefaultValue attributes
        /// below; otherwise unchanged values get written to designer code, or changed ones are left
        /// out.
        /// </summary>
        Color m_BorderColor = Color.LightGray;
        Color m_BackColor = Color.FromArgb(239, 239, 239);
        Color m_FadeColor = Color.LightGray;
        FillStyle m_FillStyle = FillStyle.Solid;
        BorderStyle m_BorderStyle = BorderStyle.FixedSingle;
        SlidePanelHeaderStyle m_HeaderStyle;

        #endregion

        #region Constructors

        /// <summary>
        /// The header style is created and hooked here, so its changes are forwarded from the
        /// start.
        /// </summary>
        public SlidePanelStyle()
        {
            this.m_HeaderStyle = new SlidePanelHeaderStyle();
            this.m_HeaderStyle.Invalidate += new EventHandler(m_HeaderStyle_Invalidate);
        }

        #endregion

        #region Event Handling
        // Summary:
        //	Raises the Invalidate event.

        internal event EventHandler Invalidate;

        #endregion

        #region Member Override
        /// <summary>
        /// An empty string keeps the collapsed entry in the property grid blank.
        /// </summary>
        public override string ToString()
        {
            return string.Empty;
        }
        #endregion

        #region Private methods

        bool ShouldSerializeBorderColor()
        {
            return (m_BorderColor != Color.LightGray);
        }

        bool ShouldSerializeBackColor()
        {
            // Compares against the same 239, 239, 239 gray as the field initializer.
            return (m_BackColor != Color.FromArgb(239, 239, 239));
        }

        bool ShouldSerializeFadeColor()
        {
            return (m_FadeColor != Color.LightGray);
        }

        #endregion

        #region Public properties

        [Description("Gets or sets the style of the header.")]
        public SlidePanelHeaderStyle HeaderStyle
        {
            get
            {
                return m_HeaderStyle;
            }
            // The old header is detached before it is replaced, so it can no longer raise this
            // style's event. A new delegate to the same method compares equal, so the removal
            // works. Null is accepted and simply leaves no header hooked.
            set
            {
                if (m_HeaderStyle != null)
                {
                    m_HeaderStyle.Invalidate -= new EventHandler(m_HeaderStyle_Invalidate);
                }

                m_HeaderStyle = value;

                if (m_HeaderStyle != null)
                {
                    m_HeaderStyle.Invalidate += new EventHandler(m_HeaderStyle_Invalidate);
                }

                if (Invalidate != null)
                {
                    Invalidate(this, EventArgs.Empty);
                }
            }
        }

        [Description("The back color of the panel.")]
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

                if (Invalidate != null)
                {
                    Invalidate(this, EventArgs.Empty);
                }
            }
        }

        [Description("The base color of the panel.")]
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

                if (Invalidate != null)
                {
                    Invalidate(this, EventArgs.Empty);
                }
            }
        }

        [Description("The fill style of the panel."),
        DefaultValue(FillStyle.Solid)]
        public FillStyle FillStyle
        {
            get
            {
                return m_FillStyle;
            }
            set
            {
                m_FillStyle = value;

                if (Invalidate != null)
                {
                    Invalidate(this, EventArgs.Empty);
                }
            }
        }

        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor)),
        Description("The border color of the panel.")]
        public Color BorderColor
        {
            get
            {
                return m_BorderColor;
            }
            set
            {
                m_BorderColor = value;

                if (Invalidate != null)
                {
                    Invalidate(this, EventArgs.Empty);
                }
            }
        }

        [Description("The border style of the panel."),
        DefaultValue(BorderStyle.FixedSingle)]
        public BorderStyle BorderStyle
        {
            get
            {
                return m_BorderStyle;
            }
            set
            {
                m_BorderStyle = value;

                if (Invalidate != null)
                {
                    Invalidate(this, EventArgs.Empty);
                }
            }
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// Re-raises the event with this object as sender, so subscribers see the panel style
        /// rather than the header style.
        /// </summary>
        void m_HeaderStyle_Invalidate(object sender, EventArgs e)
        {
            if (Invalidate != null)
            {
                Invalidate(this, EventArgs.Empty);
            }
        }

        #endregion Event handlers
    }
}
