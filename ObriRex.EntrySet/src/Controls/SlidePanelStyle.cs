using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using P = ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Represents the style of the <see cref="SlidePanel"/> control.
    /// </summary>
    [ToolboxItem(false), TypeConverter(typeof(SlidePanelStyleConverter)), DesignTimeVisible(false), Serializable()]
    public class SlidePanelStyle
    {
        /// <summary>
        /// These field defaults must match the values checked in the ShouldSerialize methods below,
        /// or the designer writes or drops colours wrongly.
        /// </summary>
        private Color m_BorderColor = Color.LightGray;
        private Color m_BackColor = Color.FromArgb(239, 239, 239);
        private Color m_FadeColor = Color.LightGray;

        /// <summary>
        /// Starts at the enum's zero value; the DefaultValue on FillStyle must name that same value
        /// for designer reset and serialization to agree.
        /// </summary>
        private FillStyle m_FillStyle;
        private SlidePanelHeaderStyle m_HeaderStyle;
        private BorderStyle m_BorderStyle = BorderStyle.Solid;

        #region Constructor

        /// <summary>
        /// Creates a new instance of the <see cref="SlidePanelStyle"/> class.
        /// </summary>
        public SlidePanelStyle()
        {
            m_HeaderStyle = new SlidePanelHeaderStyle();

            m_HeaderStyle.Invalidate += new EventHandler(m_HeaderStyle_Invalidate);
        }

        /// <summary>
        /// Gets a string value indicating the current instance of the <see cref="SlidePanelStyle"/> class.
        /// </summary>
        public override string ToString()
        {
            return "";
        }

        #endregion

        internal event EventHandler Invalidate;

        /// <summary>
        /// By designer convention a colour is written to generated code only when this returns
        /// true. Color.Equals also compares whether a colour is named, so RGB 211,211,211 picked by
        /// value counts as different from Color.LightGray and is serialized.
        /// </summary>
        private bool ShouldSerializeBorderColor()
        {
            return !m_BorderColor.Equals(Color.LightGray);
        }
        private bool ShouldSerializeBackColor()
        {
            return !m_BackColor.Equals(Color.FromArgb(239, 239, 239));
        }
        private bool ShouldSerializeFadeColor()
        {
            return !m_FadeColor.Equals(Color.LightGray);
        }

        /// <summary>
        /// Gets or sets the style of the header.
        /// </summary>
        [Description("Gets or sets the style of the header.")]
        public SlidePanelHeaderStyle HeaderStyle 
        {
            get { return m_HeaderStyle; }
            set 
            { 
                // Unhook the old header style so its edits stop reaching this style; a null value
                // leaves no handler attached.
                if (m_HeaderStyle != null)
                    m_HeaderStyle.Invalidate -= new EventHandler(m_HeaderStyle_Invalidate);
                m_HeaderStyle = value;
                if (m_HeaderStyle != null)
                    m_HeaderStyle.Invalidate += new EventHandler(m_HeaderStyle_Invalidate);
                // Swapping the whole header object is announced here too, since the new header's
                // values may differ from the old ones.
                if (Invalidate != null)
                    Invalidate(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the back color of the panel.
        /// </summary>
        [Editor(typeof(P.ColorUIEditor), typeof(UITypeEditor)), Description("The back color of the panel.")]
        public Color BackColor
        {
            get { return m_BackColor; }
            set 
            {
                m_BackColor = value; 
                if (Invalidate != null)
                    Invalidate(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the fade color of the panel.
        /// </summary>
        [Editor(typeof(P.ColorUIEditor), typeof(UITypeEditor)), Description("The base color of the panel.")]
        public Color FadeColor
        {
            get { return m_FadeColor; }
            set 
            {
                m_FadeColor = value; 
                if (Invalidate != null)
                    Invalidate(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the fill style of the panel.
        /// </summary>
        [DefaultValue(FillStyle.Flat), Description("The fill style of the panel.")]
        public FillStyle FillStyle
        {
            get { return m_FillStyle; }
            set
            {
                m_FillStyle = value; 
                if (Invalidate != null)
                    Invalidate(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the border color of the panel.
        /// </summary>
        [Description("The border color of the panel."), Editor(typeof(P.ColorUIEditor), typeof(UITypeEditor))]
        public Color BorderColor
        {
            get { return m_BorderColor; }
            set 
            {
                m_BorderColor = value; 
                if (Invalidate != null)
                    Invalidate(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the border style of the panel.
        /// </summary>
        [DefaultValue(BorderStyle.Solid), Description("The border style of the panel.")]
        public BorderStyle BorderStyle
        {
            get { return m_BorderStyle; }
            set
            {
                m_BorderStyle = value;
                if (Invalidate != null)
                    Invalidate(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Re-raises header changes with this style as sender and empty arguments, so listeners see
        /// a single source.
        /// </summary>
        void m_HeaderStyle_Invalidate(object sender, EventArgs e)
        {
            if (Invalidate != null)
                Invalidate(this, EventArgs.Empty);
        }
    }
}
