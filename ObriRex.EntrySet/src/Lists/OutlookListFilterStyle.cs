/*
 * Appearance settings for a filter row: fore, back, fade and line colors and a fill style, shown
 * in the property grid through OutlookListFilterStyleConverter. Each setter and each Reset method
 * raises the internal OnInvalidate event, so a subscribed owner learns of every change. The
 * ShouldSerialize and Reset methods hold the default values, and the designer's name-based lookup
 * uses them to decide what to persist and what to restore. ToString returns an empty string, so
 * the grid shows no text for the expandable object itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Design;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Lists
{
    [Serializable]
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [TypeConverter(typeof(OutlookListFilterStyleConverter))]
    public class OutlookListFilterStyle : object
    {
        /// <summary>
        /// Backing delegate for OnInvalidate; null while no handler is attached.
        /// </summary>
        private EventHandler OnInvalidateControl;
    
        private Color m_BackColor = Color.LightGray;
        private Color m_FadeColor = Color.White;
        private FillStyle m_FillStyle = FillStyle.VerticalFading2;
        private Color m_ForeColor = Color.Black;
        private Color m_LineColor = Color.LightSteelBlue;

        public OutlookListFilterStyle()
            : base()
        {
        }

        public override string ToString()
        {
            return string.Empty;
        }

        internal event EventHandler OnInvalidate
        {
            // Lock-free subscribe: it builds the combined delegate from the value last read and
            // stores it only if the field still holds that value. Otherwise it retries with the
            // newer value, so concurrent adds or removes never drop a handler.
            add
            {
                EventHandler old;
                EventHandler t = OnInvalidateControl;
                do
                {
                    old = t;
                    EventHandler n = (EventHandler)Delegate.Combine(old, value);
                    t = System.Threading.Interlocked.CompareExchange(ref OnInvalidateControl, n, old);
                } while (t != old);
            }
            remove
            {
                EventHandler old;
                EventHandler t = OnInvalidateControl;
                do
                {
                    old = t;
                    EventHandler n = (EventHandler)Delegate.Remove(old, value);
                    t = System.Threading.Interlocked.CompareExchange(ref OnInvalidateControl, n, old);
                } while (t != old);
            }
        }

        /// <summary>
        /// Notifies subscribers after every property change; with no subscribers it does nothing.
        /// </summary>
        private void Invalidate()
        {
            if (OnInvalidateControl != null)
            {
                OnInvalidateControl(this, EventArgs.Empty);
            }
        }

        [Description("Gets or sets the fore color of the filter row.")]
        [Category("Appearance")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color ForeColor
        {
            get
            {
                return m_ForeColor;
            }
            set
            {
                m_ForeColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Each ShouldSerialize method compares against the same value that its field initializer
        /// and Reset method use. Changing a default means updating all three places.
        /// </summary>
        private bool ShouldSerializeForeColor()
        {
            return m_ForeColor != Color.Black;
        }

        private void ResetForeColor()
        {
            m_ForeColor = Color.Black;
            Invalidate();
        }
        [Description("Gets or sets the back color of the filter row.")]
        [Category("Appearance")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color BackColor
        {
            get
            {
                return m_BackColor;
            }
            set
            {
                m_BackColor = value;
                Invalidate();
            }
        }

        private bool ShouldSerializeBackColor()
        {
            return m_BackColor != Color.LightGray;
        }

        private void ResetBackColor()
        {
            m_BackColor = Color.LightGray;
            Invalidate();
        }

        [Description("Gets or sets the fade color of the filter row.")]
        [Category("Appearance")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color FadeColor
        {
            get
            {
                return m_FadeColor;
            }
            set
            {
                m_FadeColor = value;
                Invalidate();
            }
        }

        private bool ShouldSerializeFadeColor()
        {
            return m_FadeColor != Color.White;
        }

        private void ResetFadeColor()
        {
            m_FadeColor = Color.White;
            Invalidate();
        }

        [Description("Gets or sets the border color of the filter row.")]
        [Category("Appearance")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color LineColor
        {
            get
            {
                return m_LineColor;
            }
            set
            {
                m_LineColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Returns true when LineColor differs from its LightSteelBlue default.
        /// </summary>
        private bool ShouldSerializeBorderColor()
        {
            return m_LineColor != Color.LightSteelBlue;
        }

        private void ResetLineColor()
        {
            m_LineColor = Color.LightSteelBlue;
            Invalidate();
        }

        [Description("Gets or sets the fill style of the filter row.")]
        [Category("Appearance")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]
        [DefaultValue(FillStyle.VerticalFading2)]
        public FillStyle FillStyle
        {
            get
            {
                return m_FillStyle;
            }
            set
            {
                m_FillStyle = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Like the other Reset methods, it raises Invalidate so the owner repaints with the
        /// restored default.
        /// </summary>
        private void ResetFillStyle()
        {
            m_FillStyle = FillStyle.VerticalFading2;
            Invalidate();
        }
    }
}
