/*
 * Holds the colors and font used to draw the calendar part of the date picker, and tells listeners
 * when any of them changes. Every property setter stores the new value and then raises the
 * internal Invalidate event, which an owning style object subscribes to so it can pass the change
 * upward. The private ShouldSerialize methods follow the component model naming pattern the
 * designer uses to decide whether a property differs from its default and must be written out.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using ObriRex.EntrySet.Design;
using System.Drawing.Design;
using System.Drawing;
using System.Drawing.Imaging;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// The converter makes the object expand into its properties in a property grid, and lets the
    /// designer recreate it through the parameterless constructor.
    /// </summary>
    [TypeConverter(typeof(DatePickerCalendarStyleConverter))]
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [Serializable]
    public class DatePickerCalendarStyle
    {
        private Font m_Font = new Font(FontFamily.GenericSansSerif, 8.25F);
        /// <summary>
        /// Each color default below is repeated in a ShouldSerialize check. The two must stay
        /// equal, or the designer would write a value that matches the default or drop one that
        /// differs.
        /// </summary>
        private Color m_ForeColor = SystemColors.ControlText;
        private Color m_MonthBackColor = SystemColors.Window;
        private Color m_TitleBackColor = SystemColors.ActiveCaption;
        private Color m_TitleForeColor = SystemColors.ActiveCaptionText;
        private Color m_TrailingForeColor = SystemColors.GrayText;

        public DatePickerCalendarStyle()
        {

        }

        #region Methods

        private bool ShouldSerializeMonthBackColor()
        {
            return (m_MonthBackColor != SystemColors.Window);
        }

        /// <summary>
        /// Color equality compares how the color was made, not only its ARGB value. A color built
        /// with Color.FromArgb that has the same ARGB as SystemColors.ControlText therefore still
        /// counts as changed and is written out.
        /// </summary>
        private bool ShouldSerializeForeColor()
        {
            return (m_ForeColor != SystemColors.ControlText);
        }

        private bool ShouldSerializeTitleBackColor()
        {
            return (m_TitleBackColor != SystemColors.ActiveCaption);
        }

        private bool ShouldSerializeTitleForeColor()
        {
            return (m_TitleForeColor != SystemColors.ActiveCaptionText);
        }

        private bool ShouldSerializeTrailingForeColor()
        {
            return (m_TrailingForeColor != SystemColors.GrayText);
        }

        /// <summary>
        /// An empty string leaves the text beside the collapsed node in a property grid blank,
        /// because the base conversion to string falls back to ToString.
        /// </summary>
        public override string ToString()
        {
            return String.Empty;
        }

        #endregion

        #region Events


        /// <summary>
        /// Raised after every property assignment, even when the new value equals the old one. It
        /// carries no detail of which property changed, so listeners must treat the whole style as
        /// changed.
        /// </summary>
        internal event EventHandler Invalidate;

        #endregion

        #region Properties

        [Description("Gets or sets the font of the calendar part")]
        public Font Font
        {
            get { return m_Font; }
            set 
            { 
                m_Font = value;
                if (Invalidate != null)
                    Invalidate(this, EventArgs.Empty);
            }
        }

        [Description("Gets or sets the fore color of the calendar part")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color ForeColor
        {
            get { return m_ForeColor; }
            set 
            {
                m_ForeColor = value;
                if (Invalidate != null)
                    Invalidate(this, EventArgs.Empty);
            }
        }
        [Description("Gets or sets the month back color of the calendar part")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color BackColor
        {
            get { return m_MonthBackColor; }
            set 
            {
                m_MonthBackColor = value;
                if (Invalidate != null)
                    Invalidate(this, EventArgs.Empty);
            }
        }

        [Description("Gets or sets the title back color of the calendar part")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color TitleBackColor
        {
            get { return m_TitleBackColor; }
            set 
            {
                m_TitleBackColor = value;
                if (Invalidate != null)
                    Invalidate(this, EventArgs.Empty);
            }
        }

        [Description("Gets or sets the title fore color of the calendar part")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color TitleForeColor
        {
            get { return m_TitleForeColor; }
            set 
            { 
                m_TitleForeColor = value;
                if (Invalidate != null)
                    Invalidate(this, EventArgs.Empty);
            }
        }

        [Description("Gets or sets the trailing fore color of the calendar part")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color TrailingForeColor
        {
            get { return m_TrailingForeColor; }
            set 
            {
                m_TrailingForeColor = value;
                if (Invalidate != null)
                    Invalidate(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
