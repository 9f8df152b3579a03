using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Print report text style
    /// </summary>
    [Serializable()]
    class PrintReportTextStyle
    {
        /// <summary>
        /// Text alignment
        /// </summary>
        ContentAlignment m_TextAlignment = ContentAlignment.MiddleLeft;
        /// <summary>
        /// Foreground color
        /// </summary>
        Color m_ForeColor = Color.Black;
        /// <summary>
        /// Background color
        /// </summary>
        Color m_BackColor = Color.White;
        /// <summary>
        /// Print font
        /// </summary>
        Font _printFont = new Font(FontFamily.GenericSerif, 8);

        /// <summary>
        /// Text alignment
        /// </summary>
        public ContentAlignment TextAlignment
        {
            get { return m_TextAlignment; }
            set { m_TextAlignment = value; }
        }

        /// <summary>
        /// Foreground color
        /// </summary>
        public Color ForeColor
        {
            get { return m_ForeColor; }
            set { m_ForeColor = value; }
        }

        /// <summary>
        /// Background color
        /// </summary>
        public Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; }
        }

        /// <summary>
        /// Print font
        /// </summary>
        public Font PrintFont
        {
            get { return _printFont; }
            set { _printFont = value; }
        }

        /// <summary>
        /// Color of the line border
        /// </summary>
        Color m_BorderColor = Color.Black;
        /// <summary>
        /// Style of the line border
        /// </summary>
        BorderStyle m_BorderStyle;
        /// <summary>
        /// Line height
        /// </summary>
        int m_LineHeight = 20;
        /// <summary>
        /// Allow line heights than those derived by the font?
        /// </summary>
        bool m_AllowLineHeight = false;

        /// <summary>
        /// Color of the line border
        /// </summary>
        public Color BorderColor
        {
            get { return m_BorderColor; }
            set { m_BorderColor = value; }
        }

        /// <summary>
        /// Style of the line border
        /// </summary>
        public BorderStyle BorderStyle
        {
            get { return m_BorderStyle; }
            set { m_BorderStyle = value; }
        }

        /// <summary>
        /// Gets or sets the height of the line, when printing a document
        /// </summary>
        public int LineHeight
        {
            // Used in place of the font height only when AllowLineHeight is true.
            get { return m_LineHeight; }
            set { m_LineHeight = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether allow line heights than those derived by the font
        /// </summary>
        public bool AllowLineHeight
        {
            // When false, text blocks take their line height from the font and ignore LineHeight.
            get { return m_AllowLineHeight; }
            set { m_AllowLineHeight = value; }
        }
    }
}
