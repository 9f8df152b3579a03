/*
 * Describes how a watermark is drawn: alignment, color and font, starting from bottom-right,
 * translucent black and an 8.25-point Wingdings font. Every setter and Copy raise InvalidateStyle
 * and pass the sender and arguments through unchanged, so an owner can repaint after any change.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;
using System.Design;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
	/// <summary>
	/// Represents watermark control style.
	/// </summary>
	[Serializable()]
    [TypeConverter(typeof(WatermarkStyleConverter))]
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
	public class WatermarkStyle
	{
        public WatermarkStyle()
        {
            m_Align = ContentAlignment.BottomRight;
            // Alpha 64 of 255 on black gives roughly a quarter-opaque tint; ShouldSerializeColor
            // compares against this same value.
            m_Color = Color.FromArgb(64, 0, 0, 0);
            m_Font = new Font("Wingdings", 8.25F);
        }
		private ContentAlignment m_Align;
        private Color m_Color;
        private Font m_Font;

        internal event EventHandler InvalidateStyle;
        private void OnInvalidateStyle(object sender, EventArgs e)
        {
            if (InvalidateStyle != null)
                InvalidateStyle(sender, e);
        }	
        public override string ToString()
        {
            return string.Empty;
        }
        /// <summary>
        /// Copies all three settings and raises InvalidateStyle once, after the last one. The Font
        /// instance is shared with style, not cloned, and a null style throws.
        /// </summary>
        public void Copy(WatermarkStyle style)
        {
            m_Align = style.Alignment;
            m_Color = style.Color;
            m_Font = style.Font;
            OnInvalidateStyle(this, EventArgs.Empty);
        }
        /// <summary>
        /// Gets/Sets watermark alignment.
        /// </summary>
        [Description("Gets/Sets watermark alignment.")]
        public ContentAlignment Alignment
        {
            get
            {
                return m_Align;
            }
            set
            {
                m_Align = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Alignment is written only when it differs from the BottomRight default.
        /// </summary>
        private bool ShouldSerializeAlignment()
        {
            return (m_Align != ContentAlignment.BottomRight);
        }
        /// <summary>
        /// Gets/sets watermark color.
        /// </summary>
        [Description("Gets/sets watermark color.")]
        [Editor(typeof(ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color Color
        {
            get
            {
                return m_Color;
            }
            set
            {
                m_Color = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Color is written only when it differs from the constructor's default.
        /// </summary>
        private bool ShouldSerializeColor()
        {
            return m_Color != Color.FromArgb(64, 0, 0, 0);
        }
        /// <summary>
        /// Gets/sets watermark font.
        /// </summary>
        [Description("Gets/sets watermark font.")]
        public Font Font
        {
            get
            {
                return m_Font;
            }
            set
            {
                m_Font = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }
	}
}
