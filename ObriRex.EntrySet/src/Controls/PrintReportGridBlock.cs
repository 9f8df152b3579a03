/*
 * Prints a table as a sequence of block lines: an optional column header line, then one line per
 * entry in Rows. A caller asks GetCurrentBlockLineHeight for the next line's height, then calls
 * DrawLine to paint it, and repeats while HasMoreLines is true. Both calls must see the same
 * isFirstLine and CurrentBlockLine, because WillBeColumnsDrawn chooses header or row from that
 * shared state and m_IsColumnsDrawn. Each cell's look is resolved from the cell, then its column,
 * then the grid Style, and column widths are Unit values converted against the document's
 * PrintAreaWidth.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// The basic printable report block
    /// </summary>
    [Serializable()]
    class PrintReportGridBlock : PrintReportBaseBlock
    {
        /// <summary>
        /// Total row
        /// </summary>
        PrintReportGridRow m_TotalRow = new PrintReportGridRow();

        /// <summary>
        /// Block alignment
        /// </summary>
        PrintReportBlockAlignment m_Alignment;

        /// <summary>
        /// True, if columns where drawn last time
        /// </summary>
        bool m_IsColumnsDrawn = false;

        /// <summary>
        /// Columns
        /// </summary>
        List<PrintReportGridColumn> m_Columns = new List<PrintReportGridColumn>();
        /// <summary>
        /// Rows
        /// </summary>
        List<PrintReportGridRow> m_Rows = new List<PrintReportGridRow>();
        /// <summary>
        /// Show TotalRow
        /// </summary>
        bool m_ShowTotalRow = true;
        /// <summary>
        /// Show columns
        /// </summary>
        bool m_ShowColumns = true;
        /// <summary>
        /// Show border
        /// </summary>
        bool m_ShowBorder = true;
        /// <summary>
        /// Show alternate rows
        /// </summary>
        bool m_ShowAlternateRows = true;
        /// <summary>
        /// Created once per instance and only readable; GetInitializedText writes it into the
        /// grid's markup.
        /// </summary>
        private Guid m_Id = Guid.NewGuid();
        /// <summary>
        /// Style
        /// </summary>
        PrintReportGridStyle m_Style = new PrintReportGridStyle();
        /// <summary>
        /// Height of the columns, when printing a document
        /// </summary>
        int m_ColumnsHeight = 16;

        /// <summary>
        /// Height of the row, when printing a document
        /// </summary>
        int m_RowHeight = 16;


        #region constructors & filldefaultvalues
        public PrintReportGridBlock()
            : base()
        {
        }
        #endregion

        /// <summary>
        /// Sums the height every part would take: rows with UseLocalRowHeight use their own
        /// RowHeight and the rest use the grid's RowHeight, plus the header and total row when
        /// shown. Example: two default rows at 16, one local row at 30, a header of 16 and a
        /// non-local total row at 16 give 16 + 16 + 30 + 16 + 16 = 94.
        /// </summary>
        public override float GetBlockHeight(PrintReportDocument doc, Graphics gfx)
        {
            float totalHeight = 0;
            foreach (PrintReportGridRow row in this.Rows)
            {
                if (row.UseLocalRowHeight)
                    totalHeight += row.RowHeight;
                else
                    totalHeight += this.RowHeight;
            }
            if (this.ShowColumns)
            {
                totalHeight += this.ColumnsHeight;
            }
            if (this.ShowTotalRow)
            {
                if (this.TotalRow.UseLocalRowHeight)
                    totalHeight += this.TotalRow.RowHeight;
                else
                    totalHeight += this.RowHeight;
            }

            return totalHeight;
        }

        public override bool HasMoreLines()
        {
            // Counts only Rows against CurrentBlockLine. A grid with no rows therefore reports no
            // lines even when a header is shown, and the header line never keeps this true by
            // itself.
            return (this.Rows.Count > this.CurrentBlockLine);
        }

        private bool WillBeColumnsDrawn(bool isFirstLine)
        {
            // The header is due when the caller flags the first line, or when the grid is still at
            // row 0 and the previous DrawLine did not draw the header. Passing isFirstLine as true
            // on every call would draw the header each time and never advance to the rows.
            return ((isFirstLine || ((this.CurrentBlockLine == 0) && (!m_IsColumnsDrawn))) && this.ShowColumns);
        }

        public override float GetCurrentBlockLineHeight(PrintReportDocument doc, Graphics gfx, bool isFirstLine)
        {
            if (WillBeColumnsDrawn(isFirstLine))
            {
                return this.ColumnsHeight;
            }
            else
            {
                // Reads m_Rows at CurrentBlockLine, so HasMoreLines must be true first; past the
                // end this throws an index error.
                return (m_Rows[this.CurrentBlockLine].UseLocalRowHeight ? m_Rows[this.CurrentBlockLine].RowHeight : this.RowHeight);
            }
        }

        public override void DrawLine(Graphics gfx, System.Drawing.RectangleF rectangle, bool isFirstLine, PrintReportDocument doc)
        {
            float x = rectangle.X;
            float y = rectangle.Y;
            // The block is as wide as the sum of its columns, not the given rectangle. The
            // rectangle only supplies the origin, the height and the space used for alignment.
            float width =  GetColumnsWidth(doc);
            float height = rectangle.Height;

            // Example with rectangle X 50, width 500 and columns totalling 300: Right gives 550 -
            // 300 = 250, Center gives 50 + 250 - 150 = 150, and any other alignment keeps 50.
            if (this.Alignment == PrintReportBlockAlignment.Right)
            {
                x = rectangle.Right - width;
            }
            else if (this.Alignment == PrintReportBlockAlignment.Center)
            {
                x = x + (rectangle.Width / 2) - (width / 2);
            }

            RectangleF rectangleOut = new RectangleF(x, y, width, height);
            if (WillBeColumnsDrawn(isFirstLine))
            {
                DrawColumnHeader(gfx, rectangleOut, doc);
                // Remembered so that the next call at row 0 draws the row instead of repeating the
                // header.
                m_IsColumnsDrawn = true;
            }
            else
            {
                // Cleared after any row, so the flag marks only that the immediately preceding
                // line was the header.
                m_IsColumnsDrawn = false;
                this.DrawRow(gfx, rectangleOut, m_Rows[this.CurrentBlockLine], doc);
                // Advanced only after a row, so header lines never consume a row index.
                this.CurrentBlockLine++;
            }
        }

        /// <summary>
        /// Paints one row cell by cell from left to right. Cell i takes its alignment and width
        /// from Columns[i], so a row must not have more cells than the grid has columns.
        /// </summary>
        private void DrawRow(Graphics g, RectangleF rect, PrintReportGridRow row, PrintReportDocument doc)
        {
            PrintReportGridCellStyle pCS;
            SolidBrush foreBrush;
            SolidBrush backBrush;

            StringFormat sf = new StringFormat();
            sf.FormatFlags = StringFormatFlags.LineLimit;

            float width;
            float startX = rect.X;

            Pen p = new Pen(Color.Black, 1);

            int index = 0;
            foreach (PrintReportGridCell cell in row.Cells)
            {
                pCS = GetCellStyle(row, cell);

                // Alternate colours go to rows at even positions in m_Rows (0, 2, 4...), so the
                // first row uses AlternatingForeColor and AlternatingBackColor. IndexOf is a
                // linear search and runs once per cell.
                if (this.ShowAlternateRows && (this.m_Rows.IndexOf(row) % 2 == 0))
                {
                    foreBrush = new SolidBrush(pCS.AlternatingForeColor);
                    backBrush = new SolidBrush(pCS.AlternatingBackColor);
                }
                else
                {
                    foreBrush = new SolidBrush(pCS.ForeColor);
                    backBrush = new SolidBrush(pCS.BackColor);
                }
                // sf.Alignment comes from the Left, Center or Right part of the column's
                // CellTextAlignment, and sf.LineAlignment from its Top, Middle or Bottom part.
                sf.Alignment = PrintReportDocumentHelper.GetVerticalAlignment(this.m_Columns[index].CellTextAlignment);
                sf.LineAlignment = PrintReportDocumentHelper.GetHorizontalAlignment(this.m_Columns[index].CellTextAlignment);
                // The width comes from the column measured against the document's PrintAreaWidth,
                // not from rect, which matches the total DrawLine got from GetColumnsWidth.
                width = PrintReportDocumentHelper.GetPixelFromUnit(this.m_Columns[row.Cells.IndexOf(cell)].Width, doc.PrintAreaWidth);
                RectangleF rectInner = new RectangleF(startX, rect.Y, width, rect.Height);

                // The background is filled before the text so the string is drawn on top of it.
                g.FillRectangle(backBrush, rectInner);
                g.DrawString(cell.Text, GetCurrentFont(doc, pCS), foreBrush, rectInner, sf);

                // Row lines sit exactly on rect.Y and rect.Bottom, whereas the header draws its
                // bottom and side lines at Bottom - 1.
                if (pCS.LineHorizontalStyle != PrintReportLineStyle.None)
                {
                    p = new Pen(pCS.LineHorizontalColor, 1);
                    p.DashStyle = PrintReportDocumentHelper.GetDashStyle(pCS.LineHorizontalStyle);
                    if ((pCS.LineHorizontalMode == PrintReportGridLineHorizontalMode.Both) || (pCS.LineHorizontalMode == PrintReportGridLineHorizontalMode.Top))
                        g.DrawLine(p, startX, rect.Y, startX + (float)width, rect.Y);
                    if ((pCS.LineHorizontalMode == PrintReportGridLineHorizontalMode.Both) || (pCS.LineHorizontalMode == PrintReportGridLineHorizontalMode.Bottom))
                        g.DrawLine(p, startX, rect.Bottom, startX + (float)width, rect.Bottom);
                }

                if (pCS.LineVerticalStyle != PrintReportLineStyle.None)
                {
                    p = new Pen(pCS.LineVerticalColor, 1);
                    p.DashStyle = PrintReportDocumentHelper.GetDashStyle(pCS.LineVerticalStyle);
                    if((pCS.LineVerticalMode == PrintReportGridLineVerticalMode.Both) || (pCS.LineVerticalMode == PrintReportGridLineVerticalMode.Left))
                        g.DrawLine(p, startX, rect.Y, startX, rect.Bottom);
                    if ((pCS.LineVerticalMode == PrintReportGridLineVerticalMode.Both) || (pCS.LineVerticalMode == PrintReportGridLineVerticalMode.Right))
                        g.DrawLine(p, startX + (float)width, rect.Y, startX + (float)width, rect.Bottom);
                }
                // The next cell starts where this one ended, so cells sit edge to edge with no
                // gap.
                startX += width;
                index++;
            }

            p.Dispose();
            p = null;
        
        }

        /// <summary>
        /// Style precedence: a cell with UseLocalStyle wins, then its column if UseLocalCellStyle
        /// is set, and otherwise the grid-wide Style.CellStyle. The column is found by the cell's
        /// position in its row.
        /// </summary>
        private PrintReportGridCellStyle GetCellStyle(PrintReportGridRow row, PrintReportGridCell cell)
        {
            if (cell.UseLocalStyle)
            {
                return cell.Style;
            }
            else if (this.Columns[row.Cells.IndexOf(cell)].UseLocalCellStyle)
            {
                return this.Columns[row.Cells.IndexOf(cell)].CellStyle;
            }
            else
            {
                return this.Style.CellStyle;
            }
        }

        /// <summary>
        /// Returns the style's font unless it equals the document font, in which case the
        /// document's own Font instance is used. The cell-style overload below does the same.
        /// </summary>
        private Font GetCurrentFont(PrintReportDocument doc, PrintReportGridColumnStyle style)
        {
            if (!style.PrintFont.Equals(doc.PrintFont))
            {
                return style.PrintFont;
            }
            else
            {
                return doc.PrintFont;
            }
        }

        private Font GetCurrentFont(PrintReportDocument doc, PrintReportGridCellStyle style)
        {
            if (!style.PrintFont.Equals(doc.PrintFont))
            {
                return style.PrintFont;
            }
            else
            {
                return doc.PrintFont;
            }
        }

        /// <summary>
        /// Draws one header line, with each column's Name in its own box from left to right. rect
        /// is a struct copy, so moving rect.X for each column does not change the caller's
        /// rectangle.
        /// </summary>
        private void DrawColumnHeader(Graphics g, RectangleF rect, PrintReportDocument doc)
        {
            Pen p = new Pen(Color.Black, 1);
            Color foreColor;
            SolidBrush foreBrush;
            Color backColor;
            SolidBrush backBrush;
            StringFormat sf = new StringFormat();
            sf.FormatFlags = StringFormatFlags.LineLimit;
            PrintReportGridColumnStyle pCS = null;

            foreach (PrintReportGridColumn column in this.Columns)
            {
                // The column's look comes from its own Style if UseLocalStyle is set, and
                // otherwise from the grid's Style.ColumnStyle.
                pCS = this.GetColumnStyle(column);
                Font font = GetCurrentFont(doc, pCS);

                foreColor = pCS.ForeColor;
                foreBrush = new SolidBrush(foreColor);
                backColor = pCS.BackColor;
                backBrush = new SolidBrush(backColor);

                float width = PrintReportDocumentHelper.GetPixelFromUnit(column.Width, doc.PrintAreaWidth);
                // Header text uses column.TextAlignment, which is separate from the
                // CellTextAlignment used for data cells.
                sf.Alignment = PrintReportDocumentHelper.GetVerticalAlignment(column.TextAlignment);
                sf.LineAlignment = PrintReportDocumentHelper.GetHorizontalAlignment(column.TextAlignment);
                RectangleF rectInner = new RectangleF(rect.X, rect.Y, width, rect.Height);

                g.FillRectangle(backBrush, rectInner);
                g.DrawString(column.Name, font, foreBrush, rectInner, sf);

                if (pCS.LineHorizontalStyle != PrintReportLineStyle.None)
                {
                    p = new Pen(pCS.LineHorizontalColor, 1);
                    p.DashStyle = PrintReportDocumentHelper.GetDashStyle(pCS.LineHorizontalStyle);
                    if ((pCS.LineHorizontalMode == PrintReportGridLineHorizontalMode.Both) || (pCS.LineHorizontalMode == PrintReportGridLineHorizontalMode.Top))
                        g.DrawLine(p, rect.X, rect.Y, rect.X + (float)width, rect.Y);
                    // Bottom and side lines stop at Bottom - 1 so they stay inside the header's
                    // rectangle.
                    if ((pCS.LineHorizontalMode == PrintReportGridLineHorizontalMode.Both) || (pCS.LineHorizontalMode == PrintReportGridLineHorizontalMode.Bottom))
                        g.DrawLine(p, rect.X, rect.Bottom - 1, rect.X + (float)width, rect.Bottom - 1);
                }

                if (pCS.LineVerticalStyle != PrintReportLineStyle.None)
                {
                    p = new Pen(pCS.LineVerticalColor, 1);
                    p.DashStyle = PrintReportDocumentHelper.GetDashStyle(pCS.LineVerticalStyle);

                    if ((pCS.LineVerticalMode == PrintReportGridLineVerticalMode.Both) || (pCS.LineVerticalMode == PrintReportGridLineVerticalMode.Left))
                        g.DrawLine(p, rect.X, rect.Y, rect.X, rect.Bottom - 1);
                    if ((pCS.LineVerticalMode == PrintReportGridLineVerticalMode.Both) || (pCS.LineVerticalMode == PrintReportGridLineVerticalMode.Right))
                        g.DrawLine(p, rect.X + (float)width, rect.Y, rect.X + (float)width, rect.Bottom - 1);

                }

                rect.X += width;
            }

            p.Dispose();
            p = null;

        }

        private PrintReportGridColumnStyle GetColumnStyle(PrintReportGridColumn column)
        {
            if (column.UseLocalStyle)
            {
                return column.Style;
            }
            else
            {
                return this.Style.ColumnStyle;
            }
        }

        /// <summary>
        /// Get total width of the columns (in pixels)
        /// </summary>
        /// <param name="doc">PrintReport document</param>
        /// <returns></returns>
        internal float GetColumnsWidth(PrintReportDocument doc)
        {
            // Adds up every column width in pixels. Example with a 600 wide print area: columns of
            // 100 pixels and 50 percent give 100 + 300 = 400. Nothing caps the sum at the print
            // area width.
            float totalWidth = 0;
            foreach (PrintReportGridColumn column in this.Columns)
            {
                totalWidth += PrintReportDocumentHelper.GetPixelFromUnit(column.Width, doc.PrintAreaWidth);
            }
            return totalWidth;
        }
        /// <summary>
        /// Get initialized text of the report
        /// </summary>
        /// <returns>The text of the report</returns>
        public string GetInitializedText()
        {
            // Builds a markup outline of the grid: its Id, a column element when ShowColumns is
            // set, one row element per row with that row's Id, and a totalRow element when
            // ShowTotalRow is set. With columns shown, two rows and a total row, the result has
            // six lines, the last being the closing grid tag.
            StringBuilder sb = new StringBuilder();

            sb.Append("<grid>");
            sb.Append("<id>");
            sb.Append(this.Id.ToString());
            sb.Append("</id>");
            sb.Append("\n");
            if (this.ShowColumns)
            {
                sb.Append("<column></column>\n");
            }
            foreach (PrintReportGridRow row in this.Rows)
            {
                sb.Append("<row><id>" + row.Id.ToString() + "</id></row>\n");
            }
            if (this.ShowTotalRow)
            {
                sb.Append("<totalRow></totalRow>\n");
            }
            sb.Append("</grid>");

            return sb.ToString();
        }

        public PrintReportGridRow GetNewRow()
        {
            // Returns a row with one empty cell per current column, matching the cell count
            // DrawRow expects. The row is not added to Rows.
            PrintReportGridRow row = new PrintReportGridRow();

            foreach (PrintReportGridColumn column in this.Columns)
            {
                row.Cells.Add(new PrintReportGridCell());
            }
            return row;
        }

        /// <summary>
        /// Row height
        /// </summary>
        public int RowHeight
        {
            // Used for every row, including the total row, that does not set UseLocalRowHeight.
            get { return m_RowHeight; }
            set { m_RowHeight = value; }
        }

        /// <summary>
        /// Columns height
        /// </summary>
        public int ColumnsHeight
        {
            // Height of the header line; GetCurrentBlockLineHeight returns it and GetBlockHeight
            // adds it when ShowColumns is set.
            get { return m_ColumnsHeight; }
            set { m_ColumnsHeight = value; }
        }

        /// <summary>
        /// Block alignment
        /// </summary>
        public PrintReportBlockAlignment Alignment
        {
            get { return m_Alignment; }
            set { m_Alignment = value; }
        }

        /// <summary>
        /// Report id to use when restoring a schema
        /// </summary>
        public Guid Id
        {
            // Has no setter; the value is fixed when the block is constructed.
            get { return m_Id; }
        }

        /// <summary>
        /// Style
        /// </summary>
        public PrintReportGridStyle Style
        {
            get { return m_Style; }
            set { m_Style = value; }
        }
        /// <summary>
        /// Columns
        /// </summary>
        public List<PrintReportGridColumn> Columns
        {
            get { return m_Columns; }
            // DrawRow reads widths and alignments from this list by cell position, so rows with
            // more cells than a replacement list holds fail when drawn.
            set { m_Columns = value; }
        }
        /// <summary>
        /// Rows
        /// </summary>
        public List<PrintReportGridRow> Rows
        {
            // CurrentBlockLine indexes this list, so replacing it during printing changes which
            // row is drawn next.
            get { return m_Rows; }
            set { m_Rows = value; }
        }

        public PrintReportGridRow TotalRow
        {
            get { return m_TotalRow; }
            // Counted by GetBlockHeight and listed by GetInitializedText when ShowTotalRow is set.
            set { m_TotalRow = value; }
        }

        /// <summary>
        /// Print total row?
        /// </summary>
        public bool ShowTotalRow
        {
            get { return m_ShowTotalRow; }
            set { m_ShowTotalRow = value; }
        }
        /// <summary>
        /// Print columns?
        /// </summary>
        public bool ShowColumns
        {
            // Read by WillBeColumnsDrawn; when false, no header is drawn and every line is a row.
            get { return m_ShowColumns; }
            set { m_ShowColumns = value; }
        }

        /// <summary>
        /// Show alternate rows, if possible.
        /// </summary>
        public bool ShowAlternateRows
        {
            // When true, DrawRow colours rows at even positions with the alternating colours.
            get { return m_ShowAlternateRows; }
            set { m_ShowAlternateRows = value; }
        }


    }
}
