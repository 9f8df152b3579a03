using System.Drawing;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Represents a print line
    /// </summary>
    class PrintReportLineBlock : PrintReportBaseBlock
    {
        /// <summary>
        /// Line style
        /// </summary>
        PrintReportLineStyle m_BorderStyle;

        /// <summary>
        /// Height of the line
        /// </summary>
        float m_BlockHeight = 1;

        /// <summary>
        /// Width of the block
        /// </summary>
        Unit m_BlockWidth = new Unit(100, UnitType.Percentage);

        /// <summary>
        /// Height of the line
        /// </summary>
        float m_LineHeight = 1;

        /// <summary>
        /// Width of the printed line
        /// </summary>
        Unit m_LineWidth = new Unit(80, UnitType.Percentage);

        /// <summary>
        /// Line alignment
        /// </summary>
        ContentAlignment m_LineAlignment = ContentAlignment.MiddleCenter;

        /// <summary>
        /// Block alignment
        /// </summary>
        PrintReportBlockAlignment m_BlockAlignment = PrintReportBlockAlignment.Center;

        /// <summary>
        /// Line background color
        /// </summary>
        Color m_BackColor = Color.Black;

        /// <summary>
        /// Color of the line border
        /// </summary>
        Color m_BorderColor = Color.Black;
        /// <summary>
        /// Blocks are printed as lines
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="rectangle">Rectangle</param>
        /// <param name="isFirstLine">is the first line</param>
        public override void DrawLine(Graphics g, System.Drawing.RectangleF rectangle, bool isFirstLine, PrintReportDocument doc)
        {
            // Marks the single line as pending until drawing finishes at the end of this method.
            CurrentBlockLine = 0;
            float x = rectangle.X;
            float y = rectangle.Y;
            // BlockWidth is resolved against the page print area, while LineWidth is resolved
            // against the block width below; for example 100% of 600 gives a 600 wide block and
            // 80% of that gives a 480 wide line.
            float width = PrintReportDocumentHelper.GetPixelFromUnit(this.BlockWidth, doc.PrintAreaWidth);
            float height = this.BlockHeight;

            if (this.BlockAlignment == PrintReportBlockAlignment.Right)
            {
                x = rectangle.Right - width;
            }
            else if (this.BlockAlignment == PrintReportBlockAlignment.Center)
            {
                x = x + (rectangle.Width / 2) - (width / 2);
            }

            RectangleF rectangleOut = new RectangleF(x, y, width, height);
            
            x = rectangleOut.X;
            y = rectangleOut.Y;
            // A percentage here is taken of the block width, not the page; for example 80% of a
            // 600 wide block is 480.
            width = PrintReportDocumentHelper.GetPixelFromUnit(this.LineWidth, rectangleOut.Width);
            height = this.LineHeight;
            // GetVerticalAlignment reads the left/center/right part of the ContentAlignment, so
            // this test places the line horizontally.
            if (PrintReportDocumentHelper.GetVerticalAlignment(this.LineAlignment) == StringAlignment.Far)
            {
                x = rectangleOut.Right - width;
            }
            else if (PrintReportDocumentHelper.GetVerticalAlignment(this.LineAlignment) == StringAlignment.Center)
            {
                x = x + (rectangleOut.Width / 2) - (width / 2);
            }

            // GetHorizontalAlignment reads the top/middle/bottom part, so this test places the
            // line vertically inside the block.
            if (PrintReportDocumentHelper.GetHorizontalAlignment(this.LineAlignment) == StringAlignment.Far)
            {
                y = rectangleOut.Bottom - height;
            }
            else if (PrintReportDocumentHelper.GetHorizontalAlignment(this.LineAlignment) == StringAlignment.Center)
            {
                y = y + (rectangleOut.Height / 2) - (height / 2);
            }
            RectangleF rectangleIn = new RectangleF(x, y, width, height);

            // The inner line is filled with BackColor, while the border goes around the whole
            // outer block rectangle.
            SolidBrush sb = new SolidBrush(this.BackColor);
            SolidBrush sbPen = new SolidBrush(this.BorderColor);
            g.FillRectangle(sb, rectangleIn);
            if (this.BorderStyle != PrintReportLineStyle.None)
            {
                Pen p = new Pen(sbPen, 1);
                p.DashStyle = PrintReportDocumentHelper.GetDashStyle(this.BorderStyle);
                g.DrawRectangle(p, new Rectangle((int)rectangleOut.X, (int)rectangleOut.Y, (int)rectangleOut.Width, (int)rectangleOut.Height));
                p.Dispose();
                p = null;
            }

            // Setting this to 1 makes HasMoreLines false, so a line block always occupies exactly
            // one line.
            this.CurrentBlockLine = 1;
        }

        public override float GetCurrentBlockLineHeight(PrintReportDocument doc, Graphics gfx, bool isFirstLine)
        {
            return this.BlockHeight;
        }

        public override bool HasMoreLines()
        {
            // True only before DrawLine has run, since DrawLine ends by setting the counter to 1.
            return (this.CurrentBlockLine == 0);
        }

        public override float GetBlockHeight(PrintReportDocument doc, Graphics gfx)
        {
            // Returns LineHeight, while GetCurrentBlockLineHeight returns BlockHeight; the two
            // differ when the block is taller than the line inside it.
            return this.LineHeight;
        }

        /// <summary>
        /// Color of the line border
        /// </summary>
        public Color BorderColor
        {
            get { return m_BorderColor; }
            set { m_BorderColor = value; }
        }

        /// <summary>
        /// Line style
        /// </summary>
        public PrintReportLineStyle BorderStyle
        {
            get { return m_BorderStyle; }
            set { m_BorderStyle = value; }
        }

        /// <summary>
        /// Height of the line
        /// </summary>
        public float BlockHeight
        {
            get { return m_BlockHeight; }
            set { m_BlockHeight = value; }
        }

        /// <summary>
        /// Width of the block
        /// </summary>
        public Unit BlockWidth
        {
            get { return m_BlockWidth; }
            set { m_BlockWidth = value; }
        }

        /// <summary>
        /// Line alignment
        /// </summary>
        public ContentAlignment LineAlignment
        {
            get { return m_LineAlignment; }
            set { m_LineAlignment = value; }
        }

        /// <summary>
        /// Height of the line
        /// </summary>
        public float LineHeight
        {
            get { return m_LineHeight; }
            set { m_LineHeight = value; }
        }

        /// <summary>
        /// Width of the printed line
        /// </summary>
        public Unit LineWidth
        {
            get { return m_LineWidth; }
            set { m_LineWidth = value; }
        }

        /// <summary>
        /// Block alignment
        /// </summary>
        public PrintReportBlockAlignment BlockAlignment
        {
            get { return m_BlockAlignment; }
            set { m_BlockAlignment = value; }
        }

        /// <summary>
        /// Line background color
        /// </summary>
        public Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; }
        }
    }
}
