/*
 * Holds the background settings a visual extender applies to one control: a style object,
 * visibility, image and watermark text. Each setter raises InvalidateStyle so the owner can
 * redraw. Changes inside the BackgroundStyle are forwarded through the same event, and turning
 * Visible on also raises BackgroundSet. The owner must assign Extender and Control before the
 * designer calls ShouldSerializeStyle, which asks the extender where this control's style comes
 * from.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Globalization;
using System.Reflection;
using System.Design;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{

	/// <summary>
	/// Specifies the style used to represent the background of a control with a visual extender.
	/// </summary>
	[Serializable()]
    [TypeConverter(typeof(BackgroundConverter))]
    [DesignTimeVisible(false)]
	public class Background
	{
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

        /// <summary>
        /// Set by the owner; while true, ToString returns an empty string for the property grid.
        /// </summary>
        internal bool DesignMode;

		private BackgroundStyle m_Style;
        private bool m_Visible;
        private string m_Watermark;
        private Image m_Image;

        /// <summary>
        /// The new style's InvalidateStyle is not subscribed here; the Style getter attaches the
        /// handler on its first read.
        /// </summary>
        public Background()
        {
            m_Style = new BackgroundStyle();
            m_Visible = false;
            m_Watermark = string.Empty;
        }

        internal event EventHandler InvalidateStyle;
        /// <summary>
        /// Forwards the original sender, which may be the style, this background, or null when the
        /// image changes.
        /// </summary>
        private void OnInvalidateStyle(object sender, EventArgs e)
        {
            if (InvalidateStyle != null)
                InvalidateStyle(sender, EventArgs.Empty);
        }
        internal event EventHandler BackgroundSet;
        private void OnBackgroundSet(object sender, EventArgs e)
        {
            if (BackgroundSet != null)
                BackgroundSet(sender, EventArgs.Empty);
        }

        public override string ToString()
        {
            if (DesignMode)
                return string.Empty;
            else
                return base.ToString();
        }

        [Description("Gets/sets style of the background")]
        public BackgroundStyle Style
		{
            get
            {
                // Removing before adding keeps exactly one subscription however often the getter
                // runs. Delegates built from the same handler on the same object compare equal, so
                // -= drops any existing one and += restores a single copy.
                if (m_Style != null)
                    m_Style.InvalidateStyle -= new EventHandler(OnInvalidateStyle);
                if (m_Style != null)
                    m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
                return m_Style;
            }
            set
            {
                if (m_Style != null)
                    m_Style.InvalidateStyle -= new EventHandler(OnInvalidateStyle);
                m_Style = value;
                // Listeners are notified before the new style is hooked, and they already see the
                // new instance.
                OnInvalidateStyle(this, EventArgs.Empty);
                if (m_Style != null)
                    m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
            }
		}
        /// <summary>
        /// Style is written only when the extender reports this control's style source as Local; a
        /// null Extender here throws.
        /// </summary>
        private bool ShouldSerializeStyle()
        {
            return (Extender.GetStyleSource(m_Control) == StyleSource.Local);
        }
        [Description("Gets/sets visibility of the background")]
        public bool Visible
		{
            get
			{
				return m_Visible;
			}
			set
			{
                m_Visible = value;
                OnInvalidateStyle(this, EventArgs.Empty);
                if (m_Visible)
                    OnBackgroundSet(this, EventArgs.Empty);
			}
		}
        /// <summary>
        /// Always true, so Visible is written even when false.
        /// </summary>
        private bool ShouldSerializeVisible()
        {
            return true;
        }
        /// <summary>
        /// Designer reset hook for Image: clears it and raises InvalidateStyle with a null sender.
        /// </summary>
        private void ResetImage()
        {
            m_Image = null;
            OnInvalidateStyle(null, EventArgs.Empty);
        }        
        [Description("Gets/sets image of the background")]
        public Image Image
		{
			get
			{
				return m_Image;
			}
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
        [Description("Gets/sets watermark of the background")]
        public string Watermark
        {
            get
            {
                return m_Watermark;
            }
            set
            {
                m_Watermark = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// A null or empty watermark is not written.
        /// </summary>
        private bool ShouldSerializeWatermark()
        {
            if (m_Watermark == null || m_Watermark == string.Empty)
                return false;
            return true;
        }
	}
}
