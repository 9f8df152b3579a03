/*
 * Holds the look of a title strip and raises the internal InvalidateStyle event after every change
 * so that whoever subscribes can repaint. The look is a side, a back and a fade color, a fill
 * style and a size. Copy takes all five values from another strip and raises the event once
 * instead of once per value. ToString returns an empty string, so an expanded entry in a property
 * grid shows no summary text beside it.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
    /// <summary>
    /// The strip of a title style: a colored band of a given size on one side of the control.
    /// </summary>
    [Serializable]
    [ToolboxItem(false), DesignTimeVisible(false)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TitleStrip : IDisposable
    {
        private TitleStripAlignment m_Alignment = TitleStripAlignment.Left;
        private Color m_BackColor = Color.FromArgb(100, 149, 237);
        private Color m_FadeColor = Color.White;
        private FillStyle m_FillStyle = FillStyle.VerticalFading;
        /// <summary>
        /// Keep these initial values equal to the DefaultValue attributes below, because designers
        /// compare against the attribute, not the field, when deciding whether a value is still the
        /// default.
        /// </summary>
        private int m_Size = 4;

        internal event EventHandler InvalidateStyle;
        /// <summary>
        /// The caller's sender is passed on, but its EventArgs is replaced by EventArgs.Empty.
        /// </summary>
        private void OnInvalidateStyle(object sender, EventArgs e)
        {
            if (InvalidateStyle != null)
                InvalidateStyle(sender, EventArgs.Empty);
        }

        public override string ToString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Writes the fields directly rather than through the setters, so subscribers get one event
        /// for the whole copy; a null strip throws NullReferenceException at the first read.
        /// </summary>
        public void Copy(TitleStrip strip)
        {
            m_Alignment = strip.Alignment;
            m_BackColor = strip.BackColor;
            m_FadeColor = strip.FadeColor;
            m_FillStyle = strip.FillStyle;
            m_Size = strip.Size;
            OnInvalidateStyle(this, EventArgs.Empty);
        }

        [DefaultValue(TitleStripAlignment.Left), Description("Gets/Sets the side of the control the strip stands on.")]
        public TitleStripAlignment Alignment
        {
            get { return m_Alignment; }
            set { m_Alignment = value; OnInvalidateStyle(this, EventArgs.Empty); }
        }

        [Description("Gets/Sets the back color of the strip.")]
        public Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; OnInvalidateStyle(this, EventArgs.Empty); }
        }

        [Description("Gets/Sets the fade color of the strip.")]
        public Color FadeColor
        {
            get { return m_FadeColor; }
            set { m_FadeColor = value; OnInvalidateStyle(this, EventArgs.Empty); }
        }

        [DefaultValue(FillStyle.VerticalFading), Description("Gets/Sets the fill style of the strip.")]
        public FillStyle FillStyle
        {
            get { return m_FillStyle; }
            set { m_FillStyle = value; OnInvalidateStyle(this, EventArgs.Empty); }
        }

        [DefaultValue(4), Description("Gets/Sets the width of the strip in pixels.")]
        public int Size
        {
            get { return m_Size; }
            // There is no range check, so zero or a negative size is stored and reported as it is.
            set { m_Size = value; OnInvalidateStyle(this, EventArgs.Empty); }
        }

        public void Dispose()
        {
        }
    }
}
