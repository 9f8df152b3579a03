/*
 * Holds the alignment, color and font used to draw a watermark, starting from bottom-right
 * alignment, translucent black and an 8.25-point Wingdings font. Every property setter and Copy
 * raise InvalidateStyle with the style as sender, so subscribers hear about each change.
 * ShouldSerializeAlignment and ShouldSerializeColor compare against the same constructor defaults,
 * so those two are persisted only when they differ.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Security.Permissions;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
    [Serializable()]
    [DesignTimeVisible(false), TypeConverter(typeof(WatermarkStyleConverter)), ToolboxItem(false)]
    public class WatermarkStyle : IDisposable
    {
        private ContentAlignment m_Align;
        private Color m_Color;
        private Font m_Font;

        public WatermarkStyle()
        {
            this.m_Align = ContentAlignment.BottomRight;
            // Color.FromArgb takes alpha first, so this is black at alpha 64 of 255, roughly a
            // quarter opaque.
            this.m_Color = Color.FromArgb(64, 0, 0, 0);
            this.m_Font = new Font("Wingdings", 8.25f);
        }

        ~WatermarkStyle()
        {
            this.Dispose();
            GC.SuppressFinalize(this);
        }

        internal event EventHandler InvalidateStyle;

        private void OnInvalidateStyle(Object sender, EventArgs e)
        {
            if (this.InvalidateStyle != null)
                this.InvalidateStyle(sender, e);
        }

        public override String ToString()
        {
            // An empty string is returned in every mode, unlike Hyperlink, which checks its
            // DesignMode flag.
            return String.Empty;
        }

        /// <summary>
        /// The style argument must not be null. Its Font reference is shared rather than cloned,
        /// and a single InvalidateStyle is raised after all three values change.
        /// </summary>
        public void Copy(WatermarkStyle style)
        {
            this.m_Align = style.Alignment;
            this.m_Color = style.Color;
            this.m_Font = style.Font;
            this.OnInvalidateStyle(this, EventArgs.Empty);
        }

        [Description("Gets/Sets watermark alignment.")]
        public ContentAlignment Alignment
        {
            get { return this.m_Align; }
            set
            {
                this.m_Align = value;
                this.OnInvalidateStyle(this, EventArgs.Empty);
            }
        }
        private Boolean ShouldSerializeAlignment()
        {
            // Must match the constructor default, or a default alignment would be persisted or a
            // changed one dropped.
            return !(this.m_Align == ContentAlignment.BottomRight);
        }

        [Description("Gets/sets watermark color.")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color Color
        {
            get { return this.m_Color; }
            set
            {
                this.m_Color = value;
                this.OnInvalidateStyle(this, EventArgs.Empty);
            }
        }
        private Boolean ShouldSerializeColor()
        {
            return this.m_Color != Color.FromArgb(64, 0, 0, 0);
        }

        [Description("Gets/sets watermark font.")]
        public Font Font
        {
            get { return this.m_Font; }
            set
            {
                this.m_Font = value;
                this.OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        public void Dispose()
        {
        }
    }
}
