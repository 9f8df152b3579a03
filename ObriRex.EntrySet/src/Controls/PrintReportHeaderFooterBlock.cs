using System;
using System.Drawing;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Header footer block
    /// </summary>
    [Serializable()]
    class PrintReportHeaderFooterBlock : PrintReportBaseBlock
    {
        /// <summary>
        /// Every drawing and measuring member of this block throws, so it must not be placed in a
        /// report's block list as it stands.
        /// </summary>
        public PrintReportHeaderFooterBlock()
        {
        }

        public override float GetBlockHeight(PrintReportDocument doc, Graphics gfx)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override bool HasMoreLines()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override void DrawLine(Graphics g, RectangleF rectangle, bool isFirstLine, PrintReportDocument doc)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override float GetCurrentBlockLineHeight(PrintReportDocument doc, Graphics gfx, bool isFirstLine)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Bold or not
        /// </summary>
        bool m_Bold = false;
        /// <summary>
        /// Italic or not
        /// </summary>
        bool m_Italic = false;

        /// <summary>
        /// Text to print
        /// </summary>
        string m_Text = String.Empty;

        /// <summary>
        /// Text alignment in block 
        /// </summary>
        StringAlignment m_Alignment = StringAlignment.Center;
        
        /// <summary>
        /// Boldness of text
        /// </summary>
        public bool Bold
        {
            get { return m_Bold; }
            set { m_Bold = value; }
        }
        /// <summary>
        /// Italicness of text.
        /// </summary>
        public bool Italic
        {
            get { return m_Italic; }
            set { m_Italic = value; }
        }

        /// <summary>
        /// Gets or sets the block text alignment.
        /// </summary>
        public StringAlignment Alignment
        {
            get { return m_Alignment; }
            set { m_Alignment = value; }
        }

        /// <summary>
        /// Gets or sets the text to print
        /// </summary>
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }
    }
}
