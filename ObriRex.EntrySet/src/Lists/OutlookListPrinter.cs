/*
 * Prints the rows of an OutlookList through a PrintDocument, either straight to the printer or in
 * a preview window. Print and PrintWithPreview hook the PrintPage handler and run the print
 * dialog, which also fixes the paper and margins. Each PrintPage event then measures the list
 * once, draws the page number, title and column header, and draws rows until the page is full.
 * Columns too wide for one page are split into horizontal bands; every row is printed for the
 * first band before the next band starts on a new page. Progress between pages is held in the
 * current row, band index and page number, and the row and page counters are static, so all
 * instances share them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
    internal class OutlookListPrinter
    {
        private OutlookList m_OutlookList;
        private PrintDocument m_PrintDocument;
        private bool m_IsCenterOnPage;
        private bool m_IsWithTitle;
        private string m_TitleText;
        private Font m_TitleFont;
        private Color m_TitleColor;
        private bool m_IsWithPaging;

        //Stores the current row to print
        private static int m_CurrentRow;
        //Store horizontal print pages
        private ArrayList m_ColumnPoints;
        private ArrayList m_ColumnPointsWidth;
        private int m_ColumnPoint;
        private static int m_PageNumber;
        //Store the printer height
        private int m_PageWidth;
        private int m_PageHeight;

        private int m_LeftMargin;
        private int m_TopMargin;
        private int m_RightMargin;
        private int m_BottomMargin;

        //Store the Y position of the cursor
        private float m_CurrentY;
        // Store the height of the rows
        private float m_RowHeaderHeight;
        private ArrayList m_RowsHeight;

        private ArrayList m_ColumnsWidth;

        private float m_OutlookListWidth;

        /// <summary>
        /// Convenience constructor that prints through a fresh PrintDocument.
        /// </summary>
        internal OutlookListPrinter(OutlookList outlookList, bool centerOnPage, bool withTitle, string titleText, Font titleFont, Color titleColor, bool withPaging)
            : this(outlookList, new PrintDocument(), centerOnPage, withTitle, titleText, titleFont, titleColor, withPaging) { }

        internal OutlookListPrinter(OutlookList outlookList, PrintDocument printDocument, bool centerOnPage, bool withTitle, string titleText, Font titleFont, Color titleColor, bool withPaging)
        {
            m_OutlookList = outlookList;
            m_PrintDocument = printDocument;
            m_IsCenterOnPage = centerOnPage;
            m_IsWithTitle = withTitle;
            m_TitleText = titleText;
            m_TitleFont = titleFont;
            m_TitleColor = titleColor;
            m_IsWithPaging = withPaging;

            // The page counter is static, so resetting it here also resets it for any other
            // printer instance.
            m_PageNumber = 0;

            m_RowsHeight = new ArrayList();
            m_ColumnsWidth = new ArrayList();

            m_ColumnPoints = new ArrayList();
            m_ColumnPointsWidth = new ArrayList();

            // Page size and margins are read now so they exist before any dialog runs;
            // SetupThePrinting reads them again after the user picks a printer.
            try
            {
                ReadPageSettings();
            }
            catch (InvalidPrinterException)
            {
                // Mono without CUPS printers has no page settings: a letter page (hundredths of an
                // inch) with the default one-inch margins stands in.
                m_PageWidth = 850;
                m_PageHeight = 1100;
                m_LeftMargin = m_TopMargin = m_RightMargin = m_BottomMargin = 100;
            }

            m_CurrentRow = 0;
        }

        /// <summary>
        /// Runs once per printed page. Calculate must come first, because the header and row
        /// drawing index the band lists it fills. Any exception is shown in a message box and
        /// reported as false, so no further page is requested.
        /// </summary>
        private bool DrawOutlookList(Graphics g)
        {
            try
            {
                Calculate(g);

                DrawColumnHeader(g);

                bool doContinue = DrawRows(g);
                
                return doContinue;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Operation failed: " + ex.Message.ToString(), Application.ProductName + " - Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        public void PrintWithPreview()
        {
            // Removing before adding keeps exactly one subscription even when this method or Print
            // is called repeatedly on the same document; removing an absent handler has no effect.
            m_PrintDocument.PrintPage -= new PrintPageEventHandler(MyPrintDocument_PrintPage);
            m_PrintDocument.PrintPage += new PrintPageEventHandler(MyPrintDocument_PrintPage);

            bool doContinue;

            doContinue = SetupThePrinting();

            // A cancelled print dialog leaves the document untouched. Otherwise the preview dialog
            // produces its pages by raising PrintPage on the same handler.
            if (doContinue)
            {
                PrintPreviewDialog dlgPrintPreview = new PrintPreviewDialog();
                dlgPrintPreview.Document = m_PrintDocument;
                dlgPrintPreview.ShowDialog();
            }
        }

        public void Print()
        {
            m_PrintDocument.PrintPage -= new PrintPageEventHandler(MyPrintDocument_PrintPage);
            m_PrintDocument.PrintPage += new PrintPageEventHandler(MyPrintDocument_PrintPage);

            bool doContinue;

            doContinue = SetupThePrinting();

            if (doContinue)
            {
                m_PrintDocument.Print();
            }
        }

        private void MyPrintDocument_PrintPage(object sender, PrintPageEventArgs ev)
        {
            bool doContinue = DrawOutlookList(ev.Graphics);

            // HasMorePages is only set to true here; leaving it at its false default ends the
            // document.
            if (doContinue)
                ev.HasMorePages = true;
        }

        private void Calculate(Graphics g)
        {
            // Measurements and bands are built only when the page counter is 0 and no bands exist
            // yet. m_ColumnPoints is not cleared anywhere in this class, so a second run on the
            // same instance reuses the first run's widths and bands.
            if (m_PageNumber == 0 && m_ColumnPoints.Count == 0)
            {
                SizeF sizeF = new SizeF();
                m_OutlookListWidth = 0;

                //Calcolo la larghezza e l'altezza dell'intestazione e delle righe
                for (int i = 0; i < m_OutlookList.Columns.Count; i++)
                {
                    Font f;

                    f = m_OutlookList.Font;
                    if (f == null)
                        f = (Font)m_OutlookList.Font;
                    sizeF = g.MeasureString(m_OutlookList.Columns[i].Text, f);
                    float width = sizeF.Width;
                    // Overwritten for every column, so the header height ends up as the height of
                    // the last column's title.
                    m_RowHeaderHeight = sizeF.Height;
                    // Each column's width is the widest of its header text and every cell text,
                    // measured in the list font. The inner loop appends one height per row for
                    // every column, so m_RowsHeight holds columns × rows entries. DrawRows reads
                    // only the first rows entries, and all of them are the height of the same
                    // sample string.
                    for (int j = 0; j < m_OutlookList.Rows.Count; j++)
                    {
                        f = m_OutlookList.Font;
                        if (f == null)
                            f = (Font)m_OutlookList.Font;
                        sizeF = g.MeasureString("Anything", f);
                        m_RowsHeight.Add(sizeF.Height);

                        sizeF = g.MeasureString(m_OutlookList.Rows[j].Cells[i].Text.ToString(), f);

                        if (sizeF.Width > width)
                            width = sizeF.Width;
                    }

                    m_OutlookListWidth += width;
                    m_ColumnsWidth.Add(width);
                }

                //Check what column ranges print on each page
                int columnStart = 0, columnEnd = -1;
                // Both loops leave on their first pass. With N columns the starting range is start
                // 0, end N; with no columns it is start 0, end 0.
                for (int i = 0; i < m_OutlookList.Columns.Count; i++)
                {
                    columnStart = i;
                    break;
                }
                columnEnd = m_OutlookList.Columns.Count;
                for (int i = m_OutlookList.Columns.Count - 1; i >= 0; i--)
                {
                    columnEnd = i + 1;
                    break;
                }

                float totalColumnWidth = m_OutlookListWidth;
                float pageWidth = m_PageWidth - m_LeftMargin - m_RightMargin;

                // When the list is wider than the printable width, columns are packed left to
                // right into bands. Each band is stored as {start, end-exclusive}, with its total
                // width in the parallel list. Example: with a printable width of 770 and column
                // widths 300, 300, 300, the third column pushes the sum to 900. Band {0, 2} of
                // width 600 is stored, and a new band starts at column 2; it is closed after the
                // loop as {2, 3} of width 300.
                if (m_OutlookListWidth > pageWidth)
                {
                    totalColumnWidth = 0;
                    for (int i = 0; i < m_OutlookList.Columns.Count; i++)
                    {
                        totalColumnWidth += (float)m_ColumnsWidth[i];
                        if (totalColumnWidth > pageWidth)
                        {
                            totalColumnWidth = totalColumnWidth - (float)m_ColumnsWidth[i];
                            m_ColumnPoints.Add(new int[2] { columnStart, columnEnd });
                            m_ColumnPointsWidth.Add(totalColumnWidth);
                            columnStart = i;
                            totalColumnWidth = (float)m_ColumnsWidth[i];
                        }
                        columnEnd = i + 1;
                    }
                }
                // Closes the last band, or, when the list fits, stores the single band that covers
                // every column.
                m_ColumnPoints.Add(new int[2] { columnStart, columnEnd });
                m_ColumnPointsWidth.Add(totalColumnWidth);

                m_ColumnPoint = 0;
            }
        }

        /// <summary>
        /// Starts each page at the top margin and draws, in order, the optional page number, the
        /// optional title and the header cells of the current band, moving m_CurrentY down past
        /// each one.
        /// </summary>
        private void DrawColumnHeader(Graphics g)
        {
            //Set the cursor on the start position.
            m_CurrentY = m_TopMargin;

            //Draw the page number
            if (m_IsWithPaging)
            {
                // Counts every printed page, so pages of later bands continue the numbering of
                // earlier ones.
                m_PageNumber++;
                string pageNumber = "Page " + m_PageNumber.ToString();

                StringFormat stringFormatPage = new StringFormat();
                stringFormatPage.Trimming = StringTrimming.Word;
                stringFormatPage.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                stringFormatPage.Alignment = StringAlignment.Far;
                Font fontPageNumber = new Font("Tahoma", 8, FontStyle.Regular, GraphicsUnit.Point);

                // The page number is right-aligned across the space between the margins.
                RectangleF rectanglePageNumber = new RectangleF(m_LeftMargin, m_CurrentY,
                    m_PageWidth - m_RightMargin - m_LeftMargin, g.MeasureString(pageNumber, fontPageNumber).Height);
                g.DrawString(pageNumber, fontPageNumber, new SolidBrush(Color.Black), rectanglePageNumber, stringFormatPage);

                m_CurrentY += g.MeasureString(pageNumber, fontPageNumber).Height;
            }

            //Draw the title
            if (m_IsWithTitle)
            {
                StringFormat stringFormatTitle = new StringFormat();
                stringFormatTitle.Trimming = StringTrimming.Word;
                stringFormatTitle.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                if (m_IsCenterOnPage)
                    stringFormatTitle.Alignment = StringAlignment.Center;
                else
                    stringFormatTitle.Alignment = StringAlignment.Near;

                RectangleF titleRectangle = new RectangleF(m_LeftMargin, m_CurrentY, m_PageWidth - m_RightMargin - m_LeftMargin, g.MeasureString(m_TitleText, m_TitleFont).Height);
                g.DrawString(m_TitleText, m_TitleFont, new SolidBrush(m_TitleColor), titleRectangle, stringFormatTitle);

                m_CurrentY += g.MeasureString(m_TitleText, m_TitleFont).Height;
            }

            float startX = m_LeftMargin;
            // Centering shifts the band by half the unused printable width. For example, a page
            // 850 wide with margins of 40 leaves 770, so a band 600 wide starts at 40 + 85 = 125.
            if (m_IsCenterOnPage)
                startX += (m_PageWidth - m_RightMargin - m_LeftMargin - (float)m_ColumnPointsWidth[m_ColumnPoint]) / 2;

            // Header colors fall back to the list's row colors when the header style leaves them
            // empty.
            Color headerForeColor = m_OutlookList.Style.ColumnHeaderStyle.ForeColor;
            if (headerForeColor.IsEmpty)
                headerForeColor = m_OutlookList.Style.ListStyle.RowForeColor;
            SolidBrush headerForeColorBrush = new SolidBrush(headerForeColor);
            Color headerBackcolor = m_OutlookList.Style.ColumnHeaderStyle.BackColor;
            if(headerBackcolor.IsEmpty)
                headerBackcolor = m_OutlookList.Style.ListStyle.RowBackColor;

            SolidBrush headerBackcolorBrush = new SolidBrush(headerBackcolor);
            Pen pen = new Pen(m_OutlookList.Style.ListStyle.LineHorizontalColor, 1);
            
            Font f = m_OutlookList.Font;
            if (f == null)
                f = (Font)m_OutlookList.Font;

            // The whole band is filled once behind the header; each column then draws its text and
            // a width-1 border, and startX advances by that column's measured width.
            RectangleF rect = new RectangleF(startX, m_CurrentY, (float)m_ColumnPointsWidth[m_ColumnPoint], m_RowHeaderHeight);
            g.FillRectangle(headerBackcolorBrush, rect);

            //Creates objects to hold the text format
            StringFormat stringFormatB = new StringFormat();
            stringFormatB.Trimming = StringTrimming.Word;
            stringFormatB.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            for (int i = (int)((int[])m_ColumnPoints[m_ColumnPoint]).GetValue(0); i < (int)((int[])m_ColumnPoints[m_ColumnPoint]).GetValue(1); i++)
            {
                float width = (float)m_ColumnsWidth[i];
                stringFormatB.Alignment = StringAlignment.Near;

                RectangleF textArea = new RectangleF(startX, m_CurrentY, width, m_RowHeaderHeight);
                g.DrawString(m_OutlookList.Columns[i].Text, f, headerForeColorBrush, textArea, stringFormatB);

                //Draw lines
                g.DrawRectangle(pen, startX, m_CurrentY, width, m_RowHeaderHeight);

                startX += width;
            }
            m_CurrentY += m_RowHeaderHeight;

            pen.Dispose();
            pen = null;
        }

        /// <summary>
        /// Draws rows starting from m_CurrentRow. Returns true when the page fills before the rows
        /// run out or when another band remains, and false when the last band is finished.
        /// </summary>
        private bool DrawRows(Graphics g)
        {
            bool doContinue = false;
            
            Pen pen = new Pen(m_OutlookList.Style.ListStyle.LineHorizontalColor, 1);

            StringFormat stringFormat = new StringFormat();
            stringFormat.Trimming = StringTrimming.Word;
            stringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit;

            //Print rows
            while (m_CurrentRow < m_OutlookList.Rows.Count)
            {
                // Hidden rows and insert rows are skipped, but the increment at the bottom of the
                // loop still moves past them, and the row index used for alternation counts them.
                if (m_OutlookList.Rows[m_CurrentRow].Visible && !m_OutlookList.Rows[m_CurrentRow].IsInsertRow)
                {
                    Font f;

                    f = m_OutlookList.Font;
                    if (f == null)
                        f = (Font)m_OutlookList.Font;

                    Color foreColor = m_OutlookList.Rows[m_CurrentRow].ForeColor;
                    if (foreColor.IsEmpty)
                        foreColor = m_OutlookList.Style.ListStyle.RowForeColor;
                    SolidBrush foreBrush = new SolidBrush(foreColor);

                    //Row colors
                    Color backColor = m_OutlookList.Rows[m_CurrentRow].BackColor;
                    SolidBrush backBrush;
                    SolidBrush altBackBrush;
                    // A row with its own back color uses it for both brushes, so even/odd
                    // alternation applies only to rows that use the style's default colors.
                    if (backColor.IsEmpty)
                    {
                        backBrush = new SolidBrush(m_OutlookList.Style.ListStyle.RowBackColor);
                        altBackBrush = new SolidBrush(m_OutlookList.Style.ListStyle.AlternatingRowBackColor);
                    }
                    else
                    {
                        backBrush = new SolidBrush(backColor);
                        altBackBrush = new SolidBrush(backColor);
                    }

                    float startX = m_LeftMargin;
                    if (m_IsCenterOnPage)
                        startX += (m_PageWidth - m_RightMargin - m_LeftMargin - (float)m_ColumnPointsWidth[m_ColumnPoint]) / 2;

                    RectangleF rect = new RectangleF(startX, m_CurrentY, (float)m_ColumnPointsWidth[m_ColumnPoint], (float)m_RowsHeight[m_CurrentRow]);
                    //Background color for the row, alternating between even and odd rows
                    if (m_CurrentRow % 2 == 0)
                        g.FillRectangle(backBrush, rect);
                    else
                        g.FillRectangle(altBackBrush, rect);

                        #region For each cell in column

                    for (int i = (int)((int[])m_ColumnPoints[m_ColumnPoint]).GetValue(0); i < (int)((int[])m_ColumnPoints[m_ColumnPoint]).GetValue(1); i++)
                    {
                        stringFormat.Alignment = StringAlignment.Near;
                        float width = (float)m_ColumnsWidth[i];

                        RectangleF textArea = new RectangleF(startX, m_CurrentY, width, (float)m_RowsHeight[m_CurrentRow]);
                        OutlookListCell cell = m_OutlookList.Rows[m_CurrentRow].Cells[i];

                        //Draw the row text
                        g.DrawString(m_OutlookList.Rows[m_CurrentRow].Cells[i].Text, f, foreBrush, textArea, stringFormat);

                        //Draw lines
                        g.DrawRectangle(pen, startX, m_CurrentY, width, (float)m_RowsHeight[m_CurrentRow]);

                        startX += width;
                    }
                    #endregion

                    // Once the row is drawn, its height moves the cursor down. The test that
                    // follows compares the absolute cursor, which began at the top margin, against
                    // the page height minus both margins. With an 1100-high page and margins of
                    // 40, a page therefore ends after the first row whose bottom passes 1020.
                    m_CurrentY += (float)m_RowsHeight[m_CurrentRow];

                    //If the cursor is behind the height of the printer, break the method and print the next page, otherwise increment the index of the lines print
                    if ((int)m_CurrentY > m_PageHeight - m_TopMargin - m_BottomMargin)
                    {
                        // That row is already drawn, so the next page resumes at the following
                        // row.
                        m_CurrentRow++;
                        doContinue = true;
                        return doContinue;
                    }
                }
                m_CurrentRow++;
            }

            pen.Dispose();
            pen = null;

            // All rows are done for this band, so rows restart at 0 and the band index moves on.
            // After the last band, both the band index and the page counter return to 0, ready for
            // another run.
            m_CurrentRow = 0;

            //verify if are more columns to print
            m_ColumnPoint++;

            if (m_ColumnPoint == m_ColumnPoints.Count)
            {
                m_ColumnPoint = 0;
                m_PageNumber = 0;
                doContinue = false;
            }
            else
                doContinue = true;

            return doContinue;
        }

        /// <summary>
        /// Shows the print dialog limited to whole-document printing and returns false on cancel;
        /// otherwise it copies the chosen printer settings into the document.
        /// </summary>
        private bool SetupThePrinting()
        {
            PrintDialog dlgPrinDialog = new PrintDialog();
            dlgPrinDialog.Document = m_PrintDocument;
            dlgPrinDialog.AllowPrintToFile = false;
            dlgPrinDialog.AllowSelection = false;
            dlgPrinDialog.AllowSomePages = false;
            dlgPrinDialog.PrintToFile = false;
            dlgPrinDialog.ShowHelp = false;
            dlgPrinDialog.ShowNetwork = false;

            if (dlgPrinDialog.ShowDialog() != DialogResult.OK)
                return false;

            // The title text becomes the document name that the print job carries.
            m_PrintDocument.DocumentName = m_TitleText;
            m_PrintDocument.PrinterSettings = dlgPrinDialog.PrinterSettings;
            m_PrintDocument.DefaultPageSettings = dlgPrinDialog.PrinterSettings.DefaultPageSettings;
            // Margins are in hundredths of an inch, so every edge becomes 0.4 inch whatever the
            // printer's defaults. ReadPageSettings then reloads the sizes so the layout uses this
            // paper and these margins.
            m_PrintDocument.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);

            ReadPageSettings();

            return true;
        }

        /// <summary>
        /// Reads the page size and margins from the document's default page settings.
        /// </summary>
        private void ReadPageSettings()
        {
            // PaperSize does not change with orientation, so landscape swaps the two sides: letter
            // paper, 850 by 1100, becomes 1100 wide and 850 high.
            if (!m_PrintDocument.DefaultPageSettings.Landscape)
            {
                m_PageWidth = m_PrintDocument.DefaultPageSettings.PaperSize.Width;
                m_PageHeight = m_PrintDocument.DefaultPageSettings.PaperSize.Height;
            }
            else
            {
                m_PageHeight = m_PrintDocument.DefaultPageSettings.PaperSize.Width;
                m_PageWidth = m_PrintDocument.DefaultPageSettings.PaperSize.Height;
            }

            m_LeftMargin = m_PrintDocument.DefaultPageSettings.Margins.Left;
            m_TopMargin = m_PrintDocument.DefaultPageSettings.Margins.Top;
            m_RightMargin = m_PrintDocument.DefaultPageSettings.Margins.Right;
            m_BottomMargin = m_PrintDocument.DefaultPageSettings.Margins.Bottom;
        }
    }
}
