using System;
using System.Drawing;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Base block
    /// </summary>
    [Serializable()]
    abstract internal class PrintReportBaseBlock
    {
        /// <summary>
        /// Current block line
        /// </summary>
        int m_CurrentBlockLine = 0;

        /// <summary>
        /// Draw line
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="rectangle">Rectangle to draw in</param>
        /// <param name="isFirstLine">True if this is first line</param>
        /// <param name="doc">PrintReport document</param>
        public abstract void DrawLine(Graphics g, RectangleF rectangle, bool isFirstLine, PrintReportDocument doc);

        /// <summary>
        /// Returns the height the next DrawLine call will use, so the caller can decide whether
        /// that line still fits on the page.
        /// </summary>
        public abstract float GetCurrentBlockLineHeight(PrintReportDocument doc, Graphics gfx, bool isFirstLine);
        /// <summary>
        /// True while DrawLine still has something left to draw for this block.
        /// </summary>
        public abstract bool HasMoreLines();
        public abstract float GetBlockHeight(PrintReportDocument doc, Graphics gfx);

        /// <summary>
        /// Holds a vertical offset within the block; nothing in the block classes here reads or
        /// writes it.
        /// </summary>
        int m_RelativeY = 0;
        
        /// <summary>
        /// Counts how many lines of this block have been drawn; 0 means the block has not started,
        /// and each subclass resets or advances it in its own way.
        /// </summary>
        public int CurrentBlockLine
        {
            get
            {
                return m_CurrentBlockLine;
        }
            set { m_CurrentBlockLine = value; }
        }

        public int RelativeY
        {
            get { return m_RelativeY; }
            set { m_RelativeY = value; }
        }

    }
}
