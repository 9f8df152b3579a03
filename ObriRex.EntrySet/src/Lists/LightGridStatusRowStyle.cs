/*
 * Holds the appearance settings of a grid's status row (font, colors, fill style, height and word
 * wrap) as an object that can be edited in the designer. Each public setter and each Reset method
 * stores its value and then raises the internal OnInvalidate event, so subscribers can repaint;
 * SetHeight changes the height without raising it. The private ShouldSerialize and Reset methods
 * follow the designer's naming convention. They let the property grid and the code serializer skip
 * values equal to the field-initializer defaults and restore those defaults.
 */
namespace ObriRex.EntrySet.Lists
{
    using System.ComponentModel;
    using System;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Threading;

    /// <summary>
    /// The converter type decides how the property grid shows and converts this object; the other
    /// two attributes keep it off the design surface and out of the toolbox.
    /// </summary>
    [Serializable, TypeConverter(typeof(LightGridStatusRowStyleConverter)), DesignTimeVisible(false), ToolboxItem(false)]
    public class LightGridStatusRowStyle : IDisposable
    {
        private bool m_WordWrap;
        /// <summary>
        /// Backing delegate for OnInvalidate; it is null while no handler is attached, and
        /// Invalidate checks for that before calling.
        /// </summary>
        private EventHandler OnInvalidateEvent;
        /// <summary>
        /// These initial values must match the values tested in the ShouldSerialize and Reset
        /// methods and in the DefaultValue attributes, or the designer will write or omit
        /// properties wrongly.
        /// </summary>
        private Font m_Font = new Font(FontFamily.GenericSansSerif, 8.25f);
        private Color m_BackColor = Color.LightSkyBlue;
        private Color m_FadeColor = Color.SteelBlue;
        private FillStyle m_FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
        private Color m_ForeColor = Color.White;
        private Color m_LineColor = Color.SteelBlue;
        /// <summary>
        /// 0x17 is 23; the same literal appears in the Height DefaultValue attribute and in
        /// ResetHeight.
        /// </summary>
        private int m_Height = 0x17;

        public LightGridStatusRowStyle()
        {
        }

        ~LightGridStatusRowStyle()
        {
            this.Dispose();
            GC.SuppressFinalize(this);
        }

        public override string ToString()
        {
            return string.Empty;
        }

        /// <summary>
        /// The accessors update the delegate without a lock. Each pass combines onto the last-read
        /// delegate, and CompareExchange stores the result only if the field still holds that
        /// delegate. If another thread swapped it in between, the loop retries with the newer
        /// value, so a concurrent subscription is not lost.
        /// </summary>
        internal event EventHandler OnInvalidate
        {
            add
            {
                EventHandler previous;
                EventHandler current = this.OnInvalidateEvent;
                do
                {
                    previous = current;
                    // Delegate.Combine builds a new delegate; the field is replaced only if it
                    // still holds previous.
                    EventHandler combined = (EventHandler) Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange<EventHandler>(ref this.OnInvalidateEvent, combined, previous);
                }
                while (current != previous);
            }
            // Uses the same retry loop as add; removing a handler that is not attached leaves the
            // delegate unchanged, and the loop ends after one pass.
            remove
            {
                EventHandler previous;
                EventHandler current = this.OnInvalidateEvent;
                do
                {
                    previous = current;
                    EventHandler combined = (EventHandler) Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange<EventHandler>(ref this.OnInvalidateEvent, combined, previous);
                }
                while (current != previous);
            }
        }

        /// <summary>
        /// Notifies subscribers after an appearance change; it does nothing when no handler is
        /// attached.
        /// </summary>
        private void Invalidate()
        {
            if (this.OnInvalidateEvent != null)
            {
                this.OnInvalidateEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Unlike the Height setter, this stores the height without raising OnInvalidate.
        /// </summary>
        internal void SetHeight(int height)
        {
            this.m_Height = height;
        }

        [Description("Gets or sets the font of the header.")]
        public Font Font
        {
            get
            {
                return this.m_Font;
            }
            set
            {
                this.m_Font = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The font is serialized only when it differs from the default in family name, size or
        /// style, and a null font is never serialized. Size is compared to 8.25 with exact float
        /// equality.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            return ((this.m_Font != null) && ((this.m_Font.FontFamily.Name != FontFamily.GenericSansSerif.Name) || 
                (this.m_Font.Size != 8.25f) || (this.m_Font.Style != FontStyle.Regular)));
        }

        /// <summary>
        /// DefaultValue lets the designer omit 23 from generated code, and ResetHeight restores it.
        /// </summary>
        [DefaultValue(0x17), Browsable(true), Category("Appearance"), Description("Gets or sets the height."), RefreshProperties(RefreshProperties.Repaint)]
        public int Height
        {
            get
            {
                return this.m_Height;
            }
            set
            {
                this.m_Height = value;
                this.Invalidate();
            }
        }

        private void ResetHeight()
        {
            this.m_Height = 0x17;
            this.Invalidate();
        }

        [ Browsable(true), Description("Gets or sets a value indicating whether word is wrapped."), DefaultValue(false), RefreshProperties(RefreshProperties.Repaint), Category("Appearance")]
        public bool WordWrap
        {
            get
            {
                return this.m_WordWrap;
            }
            set
            {
                this.m_WordWrap = value;
                this.Invalidate();
            }
        }

        private void ResetWordWrap()
        {
            this.m_WordWrap = false;
            this.Invalidate();
        }

        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.Repaint), Category("Appearance"), Description("Gets or sets the fore color of the status row.")]
        public Color ForeColor
        {
            get
            {
                return this.m_ForeColor;
            }
            set
            {
                this.m_ForeColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The colors carry no DefaultValue attribute, so these methods decide whether the designer
        /// writes them. Color equality also compares the known-color state, so a custom color with
        /// the same ARGB as White still counts as different and is serialized.
        /// </summary>
        private bool ShouldSerializeForeColor()
        {
            return (this.m_ForeColor != Color.White);
        }

        private void ResetForeColor()
        {
            this.m_ForeColor = Color.White;
            this.Invalidate();
        }

        [RefreshProperties(RefreshProperties.Repaint), Category("Appearance"), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor)), Description("Gets or sets the back color of the status row.")]
        public Color BackColor
        {
            get
            {
                return this.m_BackColor;
            }
            set
            {
                this.m_BackColor = value;
                this.Invalidate();
            }
        }

        private bool ShouldSerializeBackColor()
        {
            return (this.m_BackColor != Color.LightSkyBlue);
        }

        private void ResetBackColor()
        {
            this.m_BackColor = Color.LightSkyBlue;
            this.Invalidate();
        }

        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor)), Description("Gets or sets the fade color of the status row."), RefreshProperties(RefreshProperties.Repaint), Category("Appearance")]
        public Color FadeColor
        {
            get
            {
                return this.m_FadeColor;
            }
            set
            {
                this.m_FadeColor = value;
                this.Invalidate();
            }
        }

        private bool ShouldSerializeFadeColor()
        {
            return (this.m_FadeColor != Color.SteelBlue);
        }

        private void ResetFadeColor()
        {
            this.m_FadeColor = Color.SteelBlue;
            this.Invalidate();
        }

        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor)), Category("Appearance"), RefreshProperties(RefreshProperties.Repaint), Description("Gets or sets the border color of the status row.")]
        public Color LineColor
        {
            get
            {
                return this.m_LineColor;
            }
            set
            {
                this.m_LineColor = value;
                this.Invalidate();
            }
        }

        private bool ShouldSerializeLineColor()
        {
            return (this.m_LineColor != Color.SteelBlue);
        }

        private void ResetLineColor()
        {
            this.m_LineColor = Color.SteelBlue;
            this.Invalidate();
        }

        /// <summary>
        /// The fill style relies on this DefaultValue together with ResetFillStyle, with no
        /// ShouldSerialize method.
        /// </summary>
        [ RefreshProperties(RefreshProperties.Repaint), Description("Gets or sets the fill style of the status row."), DefaultValue(ObriRex.EntrySet.FillStyle.VerticalFading), Category("Appearance"), Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(UITypeEditor))]
        public FillStyle FillStyle
        {
            get
            {
                return this.m_FillStyle;
            }
            set
            {
                this.m_FillStyle = value;
                this.Invalidate();
            }
        }

        private void ResetFillStyle()
        {
            this.m_FillStyle = ObriRex.EntrySet.FillStyle.VerticalFading;
            this.Invalidate();
        }

        /// <summary>
        /// Dropping the reference makes Font return null, so ShouldSerializeFont returns false from
        /// then on.
        /// </summary>
        public void Dispose()
        {
            if (this.m_Font != null)
            {
                this.m_Font = null;
            }
        }
    }
}
