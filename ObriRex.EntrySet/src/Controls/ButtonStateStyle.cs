/*
 * Holds four colors that describe one visual state of a button, and each color is edited in the
 * property grid through ColorUIEditor. The class is marked serializable so a state's colors can be
 * stored as one unit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls
{
    #region ButtonStateStyle class

    [Serializable]
    internal class ButtonStateStyle
    {
        #region Private Members

        /// <summary>
        /// Backing fields for the four properties below; as Color structs they start as Color.Empty
        /// until set.
        /// </summary>
        Color m_BorderColor;
        Color m_BackColor;
        Color m_ForeColor;
        Color m_FadeColor;
        #endregion

        #region Overrides

        public override string ToString()
        {
            // Returning an empty string instead of the default type name keeps any text built from
            // ToString blank.
            return string.Empty;
        }

        #endregion

        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color BorderColor
        {
            get { return m_BorderColor; }
            set { m_BorderColor = value; }
        }

        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; }
        }

        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color ForeColor
        {
            get { return m_ForeColor; }
            set { m_ForeColor = value; }
        }

        [Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
        public Color FadeColor
        {
            get { return m_FadeColor; }
            set { m_FadeColor = value; }
        }
    }
    #endregion
}
