/*
 * Holds the colours and fill style the grid uses to paint its insert-new-row line and the check
 * box inside it. Every property setter and every Reset method raises OnInvalidate so the owner can
 * repaint. For each colour, a ShouldSerialize method and a Reset method compare against or restore
 * the same literal default as the field initializer, which lets the designer skip unchanged
 * values. FillStyle instead relies on its DefaultValue attribute.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Collections.Generic;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Represents determined the insert new row feature style.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(LightGridInsertStyleConverter))]
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    public class LightGridInsertStyle : IDisposable
    {
        /// <summary>
        /// Backing delegate for OnInvalidate, read directly by Invalidate.
        /// </summary>
        EventHandler OnInvalidateHandler;
        internal event EventHandler OnInvalidate
        {
            // Lock-free subscribe: builds a combined delegate from the value just read and stores
            // it only if the field still holds that value. Otherwise it retries with the newer
            // value, so two threads subscribing at once cannot drop each other's handler.
            add
            {
                EventHandler handler;
                EventHandler compare;
                EventHandler temp = OnInvalidateHandler;
                do
                {
                    compare = temp;
                    handler = (EventHandler)Delegate.Combine(compare, value);
                    temp = System.Threading.Interlocked.CompareExchange(ref OnInvalidateHandler, handler, compare);
                }
                while (temp != compare);
            }
            // Same retry loop as add, using Delegate.Remove. Removing a handler that was never
            // added leaves the list unchanged.
            remove
            {
                EventHandler handler;
                EventHandler compare;
                EventHandler temp = OnInvalidateHandler;
                do
                {
                    compare = temp;
                    handler = (EventHandler)Delegate.Remove(compare,value);
                    temp = System.Threading.Interlocked.CompareExchange(ref OnInvalidateHandler, handler, compare);
                }
                while (temp != compare);
            }
        }

        /// <summary>
        /// Called after every property change, with this object as sender. Nothing happens when no
        /// one has subscribed.
        /// </summary>
        private void Invalidate()
        {
            if (OnInvalidateHandler != null)
                OnInvalidateHandler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Initialize the instance of <see cref="LightGridInsertStyle"/> class.
        /// </summary>
        public LightGridInsertStyle()
        {
        }

        /// <summary>
        /// Destructor of the instance of <see cref="LightGridInsertStyle"/> class.
        /// </summary>
        ~LightGridInsertStyle()
        {
            // Dispose has an empty body, so finalisation does no cleanup beyond the
            // SuppressFinalize call.
            Dispose();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Gets a System.String that represents the current ObriRex.EntrySet.Lists.LightGridInsertStyle.
        /// </summary>
        /// <returns>A System.String that represents the current ObriRex.EntrySet.Lists.LightGridInsertStyle.</returns>
        public override string ToString()
        {
            // An empty string, so anything that formats this object as text shows nothing for it.
            return string.Empty;
        }
        Color m_BackColor = Color.White;
        /// <summary>
        /// Gets or sets the back color of the insert row.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("Appearance")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Description("Gets or sets the back color of the insert row.")]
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
        /// <summary>
        /// Must use the same literal as the initializer and ResetBackColor. If the three disagree,
        /// the designer would persist or drop the wrong values.
        /// </summary>
        bool ShouldSerializeBackColor()
        {
            return m_BackColor != Color.White;
        }
        void ResetBackColor()
        {
            m_BackColor = Color.White;
            Invalidate();
        }

        Color m_FadeColor = Color.Wheat;
        /// <summary>
        /// Gets or sets the fade color of the insert row.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("Appearance")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Description("Gets or sets the fade color of the insert row.")]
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
        bool ShouldSerializeFadeColor()
        {
            return m_FadeColor != Color.Wheat;
        }
        void ResetFadeColor()
        {
            m_FadeColor = Color.Wheat;
            Invalidate();
        }

        /// <summary>
        /// Has no ShouldSerialize method. The DefaultValue attribute tells the designer that
        /// VerticalFading need not be stored, so changing the initializer means changing that
        /// attribute too.
        /// </summary>
        FillStyle m_FillStyle = FillStyle.VerticalFading;
        /// <summary>
        /// Gets or sets the fill style of the insert row.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("Appearance")]
        [Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]
        [DefaultValue(FillStyle.VerticalFading)]
        [Description("Gets or sets the fill style of the insert row.")]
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
        /// Restores the value named in the DefaultValue attribute, so after a reset the designer
        /// sees no change to save.
        /// </summary>
        void ResetFillStyle()
        {
            m_FillStyle = FillStyle.VerticalFading;
            Invalidate();
        }

        Color m_ForeColor = Color.Black;
        /// <summary>
        /// Gets or sets the fore color of the insert row.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("Appearance")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Description("Gets or sets the fore color of the insert row.")]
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
        bool ShouldSerializeForeColor()
        {
            return m_ForeColor != Color.Black;
        }
        void ResetForeColor()
        {
            m_ForeColor = Color.Black;
            Invalidate();
        }

        /// <summary>
        /// The light grey default is written out as the same RGB triple in three places, and all
        /// three must match.
        /// </summary>
        Color m_LineColor = Color.FromArgb(224, 224, 224);
        /// <summary>
        /// Gets or sets the border color of the insert row.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("Appearance")]
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Description("Gets or sets the border color of the insert row.")]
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
        bool ShouldSerializeLineColor()
        {
            return m_LineColor != Color.FromArgb(224, 224, 224);
        }
        void ResetLineColor()
        {
            m_LineColor = Color.FromArgb(224, 224, 224);
            Invalidate();
        }

        /// <summary>
        /// The check-box colours carry no Category attribute, unlike the row colours above, so a
        /// property grid lists them under its default category.
        /// </summary>
        Color m_CheckBackColor = Color.FromArgb(115, 184, 237);
        /// <summary>
        /// Gets or sets the checkbox background color.
        /// </summary>
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Description("Gets or sets the checkbox background color.")]
        public Color CheckBackColor
        {
            get
            {
                return m_CheckBackColor;
            }
            set
            {
                m_CheckBackColor = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Compares against the same RGB triple as the initializer and the Reset method.
        /// </summary>
        bool ShouldSerializeCheckBackColor()
        {
            return m_CheckBackColor != Color.FromArgb(115, 184, 237);
        }
        void ResetCheckBackColor()
        {
            m_CheckBackColor = Color.FromArgb(115, 184, 237);
            Invalidate();
        }

        Color m_CheckFadeColor = Color.White;
        /// <summary>
        /// Gets or sets the checkbox fade color.
        /// </summary>
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Description("Gets or sets the checkbox fade color.")]
        public Color CheckFadeColor
        {
            get
            {
                return m_CheckFadeColor;
            }
            set
            {
                m_CheckFadeColor = value;
                Invalidate();
            }
        }
        bool ShouldSerializeCheckFadeColor()
        {
            return m_CheckFadeColor != Color.White;
        }
        void ResetCheckFadeColor()
        {
            m_CheckFadeColor = Color.White;
            Invalidate();
        }

        Color m_CheckForeColor = Color.Black;
        /// <summary>
        /// Gets or sets the checkbox fore color.
        /// </summary>
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Description("Gets or sets the checkbox fore color.")]
        public Color CheckForeColor
        {
            get
            {
                return m_CheckForeColor;
            }
            set
            {
                m_CheckForeColor = value;
                Invalidate();
            }
        }
        bool ShouldSerializeCheckForeColor()
        {
            return m_CheckForeColor != Color.Black;
        }
        void ResetCheckForeColor()
        {
            m_CheckForeColor = Color.Black;
            Invalidate();
        }

        /// <summary>
        /// Each of the four check-box colours pairs its setter with a default check and a reset, in
        /// the same pattern as the row colours.
        /// </summary>
        Color m_CheckBorderColor = Color.DimGray;
        /// <summary>
        /// Gets or sets the checkbox border color.
        /// </summary>
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Description("Gets or sets the checkbox border color.")]
        public Color CheckBorderColor
        {
            get
            {
                return m_CheckBorderColor;
            }
            set
            {
                m_CheckBorderColor = value;
                Invalidate();
            }
        }
        bool ShouldSerializeCheckBorderColor()
        {
            return m_CheckBorderColor != Color.DimGray;
        }
        void ResetCheckBorderColor()
        {
            m_CheckBorderColor = Color.DimGray;
            Invalidate();
        }

        Color m_CheckGlassEffectColor = Color.AliceBlue;
        /// <summary>
        /// Gets or sets the checkbox glass effect color.
        /// </summary>
        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        [Description("Gets or sets the checkbox glass effect color.")]
        public Color CheckGlassEffectColor
        {
            get
            {
                return m_CheckGlassEffectColor;
            }
            set
            {
                m_CheckGlassEffectColor = value;
                Invalidate();
            }
        }
        bool ShouldSerializeCheckGlassEffectColor()
        {
            return m_CheckGlassEffectColor != Color.AliceBlue;
        }
        void ResetCheckGlassEffectColor()
        {
            m_CheckGlassEffectColor = Color.AliceBlue;
            Invalidate();
        }

        #region IDisposable Members

        /// <summary>
        /// Present to satisfy IDisposable. The class holds no resources, so the body is empty and
        /// the finalizer's call to it does nothing.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
