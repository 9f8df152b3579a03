using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Represents the highlight of a <see cref="LightGridCell"/>: a rounded frame, or a filled
    /// rounded frame, drawn over the cell in the given colour while Visible is set.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(LightGridHighlightConverter))]
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class LightGridHighlight
    {
        /// <summary>
        /// Initialize the instance of <see cref="LightGridHighlight"/> class.
        /// </summary>
        public LightGridHighlight()
        {
        }

        /// <summary>
        /// Initialize the instance of <see cref="LightGridHighlight"/> class.
        /// </summary>
        /// <param name="color">Highlight color.</param>
        /// <param name="shape">Highlight shape.</param>
        public LightGridHighlight(Color color, LightGridHighlightShape shape)
        {
            m_Color = color;
            m_Shape = shape;
            m_Visible = true;
        }

        public override string ToString()
        {
            return string.Empty;
        }

        bool m_Visible;
        /// <summary>
        /// Gets or sets the highlight visibility.
        /// </summary>
        [DefaultValue(false)]
        [Description("Gets or sets the highlight visibility.")]
        public bool Visible
        {
            get { return m_Visible; }
            set
            {
                m_Visible = value;
                Invalidate();
            }
        }

        Color m_Color = Color.Orange;
        /// <summary>
        /// Gets or sets the highlight color.
        /// </summary>
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Description("Gets or sets the highlight color.")]
        public Color Color
        {
            get { return m_Color; }
            set
            {
                m_Color = value;
                Invalidate();
            }
        }
        bool ShouldSerializeColor()
        {
            return m_Color != Color.Orange;
        }
        void ResetColor()
        {
            m_Color = Color.Orange;
            Invalidate();
        }

        LightGridHighlightShape m_Shape = LightGridHighlightShape.RoundedRectangle;
        /// <summary>
        /// Gets or sets the shape of the highlight.
        /// </summary>
        [DefaultValue(LightGridHighlightShape.RoundedRectangle)]
        [Description("Gets or sets the shape of the highlight.")]
        public LightGridHighlightShape Shape
        {
            get { return m_Shape; }
            set
            {
                m_Shape = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Raised by every property setter. It has no effect without subscribers.
        /// </summary>
        internal event EventHandler OnInvalidate;
        private void Invalidate()
        {
            if (OnInvalidate != null)
                OnInvalidate(this, EventArgs.Empty);
        }
    }
}
