/*
 * Holds three theme colors and a brightness level, and tells listeners through three internal
 * events when any of them changes. Each color setter stores the value and raises only its own
 * event. Brightness is clamped to 0 to 100 and raises all three events, because it affects every
 * color a listener derives.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing.Design;

using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [TypeConverter(typeof(ThemeConverter))]
    [Serializable()]
	public class Theme : IDisposable
	{
        #region Variables

        Color m_BackColor;
        Color m_ForeColor;
        Color m_SelectionColor;

        internal System.Windows.Forms.Control Control;

        /// <summary>
        /// Starts at 0, the lower end of the range the setter enforces.
        /// </summary>
        int m_Brightness;

        #endregion Variables

        #region Construction

        /// <summary>
        /// The colors start at fixed RGB values, while Brightness keeps its default of 0.
        /// </summary>
        public Theme()
		{
            m_BackColor = Color.FromArgb(100, 149, 237);
            m_ForeColor = Color.FromArgb(255, 255, 255);
            m_SelectionColor = Color.FromArgb(255, 192, 111);
		}

		~Theme()
		{
            Dispose();
            GC.SuppressFinalize(this);
        }
		#endregion

		#region Events

		internal event EventHandler InvalidateBackColor;
		/// <summary>
		/// Each raiser skips the call when no listener is attached and passes the caller's sender
		/// through unchanged.
		/// </summary>
		void OnInvalidateBackColor(object sender, EventArgs e)
		{
			if(InvalidateBackColor != null)
				InvalidateBackColor(sender, EventArgs.Empty);
		}

        internal event EventHandler InvalidateForeColor;
		void OnInvalidateForeColor(object sender, EventArgs e)
		{
			if(InvalidateForeColor != null)
				InvalidateForeColor(sender, EventArgs.Empty);
		}

		internal event EventHandler InvalidateSelectionColor;
		void OnInvalidateSelectionColor(object sender, EventArgs e)
		{
			if(InvalidateSelectionColor != null)
				InvalidateSelectionColor(sender, EventArgs.Empty);
		}

		#endregion Events

        public override string ToString()
        {
            return string.Empty;
        }

		#region PropertiesBrush

        [Description("Gets/Sets theme base back color."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color BackColor
        {
            get { return m_BackColor; }
            set
            {
                // The value is stored before the event fires, so a listener that reads BackColor
                // sees the new color.
                m_BackColor = value;

                OnInvalidateBackColor(this, EventArgs.Empty);
            }
        }
        
        [Description("Gets/Sets theme base fore color."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color ForeColor
		{
            get { return m_ForeColor; }
			set
			{
                m_ForeColor = value;

                OnInvalidateForeColor(this, EventArgs.Empty);
			}
		}

		[Description("Gets/Sets theme base selection color."), Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color SelectionColor
        {
            get { return m_SelectionColor; }
            set
            {
                m_SelectionColor = value;

                OnInvalidateSelectionColor(this, EventArgs.Empty);
            }
        }

		[Description("Gets/Sets theme base brightness.")]
		public int Brightness 
		{
			get { return m_Brightness; }
			set
			{
				// Out-of-range values are clamped rather than rejected: 150 becomes 100 and -5
				// becomes 0.
				m_Brightness = value;

                if (m_Brightness < 0)
                    m_Brightness = 0;
                if (m_Brightness > 100)
                    m_Brightness = 100;

                // All three events fire in back, fore, selection order, even when the clamped
                // value equals the old one.
                OnInvalidateBackColor(this, EventArgs.Empty);
                OnInvalidateForeColor(this, EventArgs.Empty);
                OnInvalidateSelectionColor(this, EventArgs.Empty);
			}
		}

		#endregion PropertiesBrush

        /// <summary>
        /// Holds no resources, so Dispose does nothing and the finalizer's call to it has no
        /// effect.
        /// </summary>
        public void Dispose()
        {
        }
	}
}
