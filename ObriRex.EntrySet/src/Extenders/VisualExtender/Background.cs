/*
 * Holds a control's background settings (style, visibility, watermark text and image) and reports
 * every change through InvalidateStyle, so one listener hears both edits made here and those
 * relayed from the nested BackgroundStyle. Setting Visible to true also raises BackgroundSet.
 * Extender and Control must be assigned before the designer calls ShouldSerializeStyle, because it
 * uses them to decide whether the style is stored locally.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
    [Serializable]
    [TypeConverter(typeof(BackgroundConverter))]
    [DesignTimeVisible(false)]
    public class Background
    {
        /// <summary>
        /// Starts hidden with an empty watermark, a null image and a fresh style that is not yet
        /// subscribed to; the first read of Style attaches the forwarding handler.
        /// </summary>
        public Background()
        {
            m_Style = new BackgroundStyle();
            m_Visible = false;
            m_Watermark = string.Empty;
        }


        private BackgroundStyle m_Style;
        private bool m_Visible;
        private string m_Watermark;
        private Image m_Image;

        private VisualExtender m_Extender;
        internal VisualExtender Extender
        {
            get { return m_Extender; }
            set { m_Extender = value; }
        }

        private Control m_Control;
        internal Control Control
        {
            get { return m_Control; }
            set { m_Control = value; }
        }

        internal bool DesignMode;

        #region Events
        internal event EventHandler InvalidateStyle;
        /// <summary>
        /// Passes on the original sender (the nested style when relayed from it, null for image
        /// changes) but always sends EventArgs.Empty instead of the arguments received.
        /// </summary>
        private void OnInvalidateStyle(object sender, EventArgs e)
        {
            if (InvalidateStyle != null)
                InvalidateStyle(sender, EventArgs.Empty);
        }

        internal event EventHandler BackgroundSet;
        private void OnBackgroundSet(object sender, EventArgs e)
        {
            if (BackgroundSet != null) BackgroundSet(sender, EventArgs.Empty);
        }
        #endregion

        /// <summary>
        /// Returns an empty string while DesignMode is set, otherwise the type's full name from
        /// object.ToString.
        /// </summary>
        public override string ToString()
        {
            if (DesignMode) return string.Empty;
            else return base.ToString();
        }

        #region Style
        [Description("Gets/sets style of the background")]
        public BackgroundStyle Style
        {
            get
            {
                // Removing before adding leaves the forwarding handler attached once, whether or
                // not it was attached before, instead of stacking another subscription on each
                // read.
                if (m_Style != null)
                    m_Style.InvalidateStyle -= new EventHandler(OnInvalidateStyle);

                if (m_Style != null)
                    m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);

                return m_Style;
            }
            set
            {
                // The old style is detached first so its later changes no longer reach this
                // object's listeners; the change is announced before the new style is wired up.
                if (m_Style != null)
                    m_Style.InvalidateStyle -= new EventHandler(OnInvalidateStyle);

                m_Style = value;

                OnInvalidateStyle(this, EventArgs.Empty);

                if (m_Style != null)
                    m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
            }
        }

        /// <summary>
        /// Reads Extender and m_Control, so both must be set before the designer calls this; the
        /// style is saved only when its source is StyleSource.Local.
        /// </summary>
        private bool ShouldSerializeStyle()
        {
            return (Extender.GetStyleSource(m_Control) == StyleSource.Local);
        }
        #endregion

        #region Visible
        [Description("Gets/sets visibility of the background")]
        public bool Visible
        {
            get { return m_Visible; }
            set
            {
                m_Visible = value;
                OnInvalidateStyle(this, EventArgs.Empty);
                // BackgroundSet fires only on becoming visible, after InvalidateStyle; setting
                // false raises InvalidateStyle alone.
                if (m_Visible) OnBackgroundSet(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Visible is always written out, even when false.
        /// </summary>
        private bool ShouldSerializeVisible()
        {
            return true;
        }
        #endregion

        #region Image

        /// <summary>
        /// Clears the image and signals listeners with a null sender, just as the Image setter
        /// does.
        /// </summary>
        private void ResetImage()
        {
            m_Image = null;
            OnInvalidateStyle(null, EventArgs.Empty);
        }

        [Description("Gets/sets image of the background")]
        public Image Image
        {
            get { return m_Image; }
            set
            {
                m_Image = value;
                OnInvalidateStyle(null, EventArgs.Empty);
            }
        }

        private bool ShouldSerializeImage()
        {
            return (m_Image != null);
        }
        #endregion

        #region Watermark
        [Localizable(true)]
        [Description("Gets/sets watermark of the background")]
        public string Watermark
        {
            get { return m_Watermark; }
            set
            {
               m_Watermark = value;
               OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A null or empty watermark is left out of serialization.
        /// </summary>
        private bool ShouldSerializeWatermark()
        {
            if(this.m_Watermark == null || this.m_Watermark == string.Empty)
                return false;
            return true;
        }
        #endregion
    }

}
