/*
 * Holds the back color, fade color, fill style and item style of a dropdown list, and raises the
 * internal Invalidate event whenever one of them changes so that a subscribed owner can repaint.
 * Changes inside the nested ComboBoxStyleListItem are forwarded: a handler wired in the
 * constructor, and rewired by the ItemStyle setter, re-raises Invalidate with this instance as the
 * sender. ApplyStyle copies another instance's values through the setters and into the existing
 * item style. Dispose unhooks the item style and then releases it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Represents the style of a dropdown list
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ComboBoxStyleListConverter))]
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class ComboBoxStyleList : IDisposable
    {
        #region "Constructor"
        /// <summary>
        /// Initializes new instance.
        /// </summary>
        public ComboBoxStyleList()
        {
            // Field initializers run before this body, so m_ItemStyle already holds a new item
            // style here and gets its handler; a later replacement is rewired by the ItemStyle
            // setter.
            if (this.m_ItemStyle != null) { this.m_ItemStyle.Invalidate += new EventHandler(m_ItemStyle_Invalidate); }
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~ComboBoxStyleList()
        {
            // Dispose nulls m_ItemStyle after releasing it, so a second call, whether explicit or
            // from here, does nothing more.
            Dispose();
            System.GC.SuppressFinalize(this);
        }
        #endregion

        #region "Events"
        /// <summary>
        /// Raised both for this object's own property changes and for forwarded item style changes,
        /// always with this instance as sender, so subscribers cannot tell which one changed.
        /// </summary>
        internal event EventHandler Invalidate;
        private void m_ItemStyle_Invalidate(object sender, EventArgs e)
        {
            // Replaces the item style as sender with this instance and passes EventArgs.Empty
            // instead of the original arguments.
            if (this.Invalidate != null) { this.Invalidate(this, EventArgs.Empty); }
        }
        #endregion

        /// <summary>
        /// Converts the object to a string.
        /// </summary>
        /// <returns>empty</returns>
        public override string ToString()
        {
            return string.Empty;
        }

        #region "Properties"
        /// <summary>
        /// Gets or sets the back color.
        /// </summary>
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Gets or sets the back color.")]
        public Color BackColor
        {
            get { return m_BackColor; }
            set { 
                m_BackColor = value;
                // Raised on every assignment, even when the new color equals the old one.
                if (this.Invalidate != null) { this.Invalidate(this, EventArgs.Empty); }
            }
        }
        Color m_BackColor = Color.White;
        /// <summary>
        /// The designer calls this by its name pattern and writes BackColor into generated code
        /// only when it differs from White, the field's initial value.
        /// </summary>
        private bool ShouldSerializeBackColor() { return m_BackColor != Color.White; }


        /// <summary>
        /// Gets or sets the back fade color.
        /// </summary>
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Gets or sets the back fade color.")]
        public Color FadeColor
        {
            get { return m_FadeColor; }
            set 
            { 
                m_FadeColor = value;
                if (this.Invalidate != null) { this.Invalidate(this, EventArgs.Empty); }
            }
        }
        Color m_FadeColor = Color.White;
        /// <summary>
        /// Same rule as BackColor: FadeColor is serialized only when it is not White.
        /// </summary>
        private bool ShouldSerializeFadeColor() { return m_FadeColor != Color.White; }

        /// <summary>
        /// Gets or sets the fill style.
        /// </summary>
        [DefaultValue(FillStyle.Flat)]
        [Description("Gets or sets the fill style.")]
        [Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor), typeof(System.Drawing.Design.UITypeEditor))] 
        public FillStyle FillStyle
        {
            get { return m_FillStyle; }
            set { 
                m_FillStyle = value;
                if (this.Invalidate != null) { this.Invalidate(this, EventArgs.Empty); }
            }
        }
        /// <summary>
        /// Has no initializer, so it starts at the enum's zero value.
        /// </summary>
        FillStyle m_FillStyle;

        /// <summary>
        /// Gets or sets the style of list items
        /// </summary>
        [Description("Gets or sets the style of list items")]
        public ComboBoxStyleListItem ItemStyle
        {
            get { return m_ItemStyle; }
            set { 
                // Unhooking the old item style first stops a detached instance from still raising
                // this object's Invalidate. The setter itself raises no Invalidate; only later
                // changes inside the new item style do.
                if (m_ItemStyle != null) { this.m_ItemStyle.Invalidate -= new EventHandler(m_ItemStyle_Invalidate); }
                m_ItemStyle = value;
                if (this.m_ItemStyle != null) { this.m_ItemStyle.Invalidate += new EventHandler(m_ItemStyle_Invalidate); }
            }
        }
        ComboBoxStyleListItem m_ItemStyle = new ComboBoxStyleListItem();
        #endregion

        /// <summary>
        /// Applies a combox style to this instance.
        /// </summary>
        /// <param name="style">The <see cref="ComboBoxStyleList"/> instance, whose properties values
        /// are gonna be applied to this instance.</param>
        public void ApplyStyle(ComboBoxStyleList style)
        {
            // The first three assignments each raise Invalidate through their setters. Item values
            // are copied one by one into the existing ItemStyle instead of replacing it, so its
            // subscription stays in place. A null style, or a null ItemStyle on either side,
            // throws NullReferenceException.
            this.BackColor = style.BackColor;
            this.FadeColor = style.FadeColor;
            this.FillStyle = style.FillStyle;
            this.ItemStyle.ForeColor = style.ItemStyle.ForeColor;
            this.ItemStyle.SelectionBackColor = style.ItemStyle.SelectionBackColor;
            this.ItemStyle.SelectionBorderColor = style.ItemStyle.SelectionBorderColor;
            this.ItemStyle.SelectionFadeColor = style.ItemStyle.SelectionFadeColor;
            this.ItemStyle.SelectionFillStyle = style.ItemStyle.SelectionFillStyle;
            this.ItemStyle.SelectionForeColor = style.ItemStyle.SelectionForeColor;
            this.ItemStyle.SelectionShape = style.ItemStyle.SelectionShape;
        }

        /// <summary>
        /// Disposed resources.
        /// </summary>
        public void Dispose()
        {
            // Unhooking before Dispose keeps the item style, if it is still referenced elsewhere,
            // from raising events through this object; setting the field to null makes a second
            // Dispose a no-op.
            if (this.m_ItemStyle != null)
            {
                this.m_ItemStyle.Invalidate -= new EventHandler(m_ItemStyle_Invalidate);
                this.m_ItemStyle.Dispose();
                this.m_ItemStyle = null;
            }
        }
    }
}
