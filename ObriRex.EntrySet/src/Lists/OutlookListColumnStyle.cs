/*
 * Holds the colors, fill style and transparency used to paint a list column, and raises the
 * internal OnInvalidate event after each change so the owner can redraw. All setters and Reset
 * methods end in Invalidate. The ShouldSerialize and Reset pairs, found by the designer through
 * their names, work with the DefaultValue attributes to tell the property grid which values to
 * write and how to restore them. RefreshProperties(Repaint) makes the grid redraw its entries
 * after an edit.
 */
using System;
using ObriRex.EntrySet.Design;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;

namespace ObriRex.EntrySet.Lists
{
    [
    Serializable,
    DesignTimeVisible(false),
    ToolboxItem(false),
    TypeConverter(typeof(OutlookListColumnStyleConverter))
    ]
    internal class OutlookListColumnStyle
    {
        private Color m_BackColor = Color.AliceBlue;
        private Color m_FadeColor = Color.LightSteelBlue;
        private FillStyle m_FillStyle = FillStyle.VerticalFading;
        private Color m_ForeColor = Color.SteelBlue;
        /// <summary>
        /// Kept within 0 to 100 by the Transparency setter; 50 matches both its DefaultValue and
        /// ResetTransparency.
        /// </summary>
        private int  m_Transparency = 50;
        internal event EventHandler OnInvalidate;

        public override string ToString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Has the EventHandler signature, so it can be attached to another object's change event
        /// to pass that change on as this style's own.
        /// </summary>
        private void InvalidateStyle(object sender, EventArgs e)
        {
            Invalidate();
        }
        private void Invalidate()
        {
            // No subscriber leaves the field null, so nothing is raised.
            if (OnInvalidate != null)
                OnInvalidate(this, EventArgs.Empty);
        }

        [
        DefaultValue(50),
        Description("Gets or sets the transparency value of the column."),
        RefreshProperties(RefreshProperties.Repaint),
        Category("Appearance"),
        Browsable(true)
        ]
        public int Transparency
        {
            get { return m_Transparency; }
            set
            {
                // Clamps instead of rejecting: 150 is stored as 100, -5 as 0, 30 as 30; Invalidate
                // runs in every case.
                if (value > 100)
                    m_Transparency = 100;
                else
                    if (value < 0)
                        m_Transparency = 0;
                    else
                        m_Transparency = value;
                Invalidate();
            }
        }

        private void ResetTransparency()
        {
            m_Transparency = 50;
            Invalidate();
        }


        [
        Category("Appearance"),
        Description("Gets or sets the fore color of the column."),
        RefreshProperties(RefreshProperties.Repaint),
        Editor(typeof(ColorUIEditor), typeof(UITypeEditor))
        ]
        public Color ForeColor
        {
            get { return m_ForeColor; }
            set { m_ForeColor = value; Invalidate(); }
        }
        /// <summary>
        /// Compares against Black, the same value ResetForeColor writes.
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


        [
        RefreshProperties(RefreshProperties.Repaint),
        Category("Appearance"),
        Description("Gets or sets the back color of the column."),
        Editor(typeof(ColorUIEditor), typeof(UITypeEditor))
        ]
        public Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; Invalidate(); }
        }
        /// <summary>
        /// Compares against SteelBlue, the same value ResetBackColor writes.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return m_BackColor != Color.SteelBlue;
        }
        private void ResetBackColor()
        {
            m_BackColor = Color.SteelBlue;
            Invalidate();
        }


        [
        Category("Appearance"),
        Description("Gets or sets the fade color of the column."),
        RefreshProperties(RefreshProperties.Repaint),
        Editor(typeof(ColorUIEditor), typeof(UITypeEditor))
        ]
        public Color FadeColor
        {
            get { return m_FadeColor; }
            set { m_FadeColor = value; Invalidate(); }
        }
        /// <summary>
        /// Compares against White, the same value ResetFadeColor writes.
        /// </summary>
        private bool ShouldSerializeFadeColor()
        {
            return m_FadeColor != Color.White;
        }
        private void ResetFadeColor()
        {
            m_FadeColor = Color.White;
            Invalidate();
        }


        [
        DefaultValue(FillStyle.VerticalFading),
        Category("Appearance"),
        Description("Gets or sets the fill style of the column."),
        RefreshProperties(RefreshProperties.Repaint),
        Editor(typeof(FillStyleEditor), typeof(UITypeEditor))
        ]
        public FillStyle FillStyle
        {
            get { return m_FillStyle; }
            set { m_FillStyle = value; Invalidate(); }
        }
        private void ResetFillStyle()
        {
            m_FillStyle = FillStyle.VerticalFading;
            Invalidate();
        }
    }
}
