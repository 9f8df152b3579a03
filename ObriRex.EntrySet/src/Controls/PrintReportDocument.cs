using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Class for printing a list of report blocks with an optional
    /// header and footer.
    /// Inherits from the <see cref="PrintDocument"/> class.
    /// </summary> 
    [Serializable]
    class PrintReportDocument : PrintDocument
    {
        /// <summary>
        /// _printFont is created in Initialize and shared by reference with _headerFooterFont until
        /// either property is reassigned.
        /// </summary>
        private Font _printFont;
        private Font _headerFooterFont;
        private Pen _penHeaderFooterLine;
        private List<PrintReportBaseBlock> m_PrintReportBlocks = new List<PrintReportBaseBlock>();
        private TextReader _sr;
        /// <summary>
        /// Starts at -1 because GetNextBlock increments before indexing, so the first call returns
        /// block 0.
        /// </summary>
        private int _CurrentBlockIndex = -1;
        private PrintTextMode _printMode;
        private bool _printLineNumbers;
        private bool _printHeader;
        private bool _printFooter;
        private PrintReportHeaderFooterBlock _header;
        private PrintReportHeaderFooterBlock _footer;
        private int _currentPageNumber;
        private int _totalPrintedPages;
        private PrintReportBaseBlock _CurrentBlock;
        private float _PrintAreaHeight;
        private float _PrintAreaWidth;
        /// <summary>
        /// Defaults to true, so blocks split across pages unless this is turned off.
        /// </summary>
        private bool _BlockOverflow = true;

        /// <summary>
        /// The token table is searched in order and the first match wins. Longer tokens must come
        /// before their prefixes: "%dddd" before "%dd" before "%d". With the order reversed,
        /// "%dddd" would be read as "%d" followed by "ddd".
        /// </summary>
        private readonly string[] _dateFormat =
        {
            "dddd", "ddd", "dd", "d",
            "D", "MMMM", "MMM", "MM",
            "m", "yyyy", "yy", "y",
            "f", "F", "g", "G",
            "r", "s", "t", "T",
            "u", "U"
        };


        /// <summary>
        /// Constructor
        /// </summary>
        public PrintReportDocument()
        {
            Initialize();
        }

        #region private methods

        /// <summary>
        /// This method initializes the class member variables
        /// and the objects.
        /// </summary>
        private void Initialize()
        {
            _printFont = new Font(FontFamily.GenericSerif, 8);
            // Pens.Black is a shared system pen, so this document must never dispose it.
            _penHeaderFooterLine = Pens.Black;
            _headerFooterFont = _printFont;
            PrintReportHeaderFooterBlock template = new PrintReportHeaderFooterBlock();
            // The default header shows the document name. The default footer right-aligns the
            // 1-based page number, using the token rules in MakeHeaderFooterString.
            template.Text = "&n";
            PrintReportHeaderFooterBlock block2 = new PrintReportHeaderFooterBlock();
            block2.Text = "&r&p";
            _header = template;
            _footer = block2;
        }

        // Dispose pattern implementation
        /// <summary>
        /// Dispose. must always call base.Dispose(disposing)
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // This locks on the document itself, so any outside code holding the same lock
                // blocks disposal.
                lock (this)
                {
                    // free other owned managed objects here
                    if (_sr != null)
                        _sr.Close();
                }
            }

            base.Dispose(disposing); // call base Dispose                
        }

        // Event handlers.

        /// <summary>
        /// Called when printing begins (before the first page is printed).
        /// We need to set the number of pages printed to 0 at this point.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            // The counters and the block position reset here so that printing the same document again starts at page 1.
            _currentPageNumber = 0;
            _totalPrintedPages = 0;
            _CurrentBlockIndex = -1;
            _CurrentBlock = null;
        }

        /// <summary>
        /// Called when printing ends (after the last page is printed).
        /// We need to set the number of pages printed,
        /// close the input stream and clean up.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEndPrint(PrintEventArgs e)
        {
            base.OnEndPrint(e);
            if (_sr != null) _sr.Close();
            // The page count is only final after the last page, so it is recorded here rather than
            // during printing.
            _totalPrintedPages = _currentPageNumber;
        }

        /// <summary>
        /// Called when printing a page.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);

            Graphics gfx = e.Graphics;
            PageSettings pageSettings = this.DefaultPageSettings;
            // PaperSize is always portrait, so landscape swaps width and height. For example,
            // 850x1100 hundredths of an inch becomes 1100 wide by 850 high.
            Margins margins;
            try
            {
                if (this.DefaultPageSettings.Landscape == true)
                {
                    // With landscape orientation, flip the paper width / height..
                    this.PrintAreaHeight = pageSettings.PaperSize.Width;
                    this.PrintAreaWidth = pageSettings.PaperSize.Height;
                }
                else
                {
                    this.PrintAreaHeight = pageSettings.PaperSize.Height;
                    this.PrintAreaWidth = pageSettings.PaperSize.Width;
                }
                margins = pageSettings.Margins;
            }
            catch (InvalidPrinterException)
            {
                // Mono without CUPS printers has no page settings: the page and margin bounds
                // handed to this page stand in.
                this.PrintAreaHeight = e.PageBounds.Height;
                this.PrintAreaWidth = e.PageBounds.Width;
                margins = new Margins(e.MarginBounds.Left, e.PageBounds.Right - e.MarginBounds.Right, e.MarginBounds.Top, e.PageBounds.Bottom - e.MarginBounds.Bottom);
            }
            // margins have to be substracted from page size
            this.PrintAreaHeight -= (margins.Top + margins.Bottom);
            this.PrintAreaWidth -= (margins.Left + margins.Right);

            // Left current draw position at the beginning
            float xPos = margins.Left;
            float yPos = margins.Top;
            float lineHeight = _printFont.GetHeight(gfx);
            float fontHeaderFooter = _headerFooterFont.GetHeight(gfx);
            // The header band is one header-font line plus one body line, leaving room for the
            // rule drawn under the header text.
            float headerFooterHeight = fontHeaderFooter + lineHeight; // font height plus line to the header/footer

            // Draw header if necessary
            RectangleF headerRect = new RectangleF(xPos, yPos, this.PrintAreaWidth, _printHeader ? headerFooterHeight : 0);
            // Draw footer if necessary.
            RectangleF footerRect = new RectangleF(xPos, yPos + (float)this.PrintAreaHeight, this.PrintAreaWidth, _printFooter ? headerFooterHeight : 0);


            if (_printHeader)
                DrawHeader(gfx, headerRect);

            // Print the blocks line by line.
            RectangleF currentGridLineRect = new RectangleF(xPos, headerRect.Bottom, this.PrintAreaWidth, (0));

            lineHeight = _printFont.GetHeight(gfx);
            bool isNewPage = true;
            PrintReportBaseBlock previousBlock = null;
            // Lines are added only while the used height, plus the footer band, plus the next
            // line's height, still fits in PrintAreaHeight. The header height is excluded because
            // the used height is measured from headerRect.Bottom.
            while (this.PrintAreaHeight > footerRect.Height + (currentGridLineRect.Bottom - headerRect.Bottom) + lineHeight)
            {
                // A block with no lines left is dropped so that the next block is fetched in the
                // same pass.
                if (_CurrentBlock != null && _CurrentBlock.HasMoreLines() == false)
                    _CurrentBlock = null;
                if (_CurrentBlock == null)
                {
                    _CurrentBlock = GetNextBlock();
                    // A block's RelativeY is added once, when the block is fetched, as an offset
                    // from the previous block's end.
                    if (_CurrentBlock != null)
                        currentGridLineRect = new RectangleF(currentGridLineRect.X, currentGridLineRect.Y + _CurrentBlock.RelativeY, currentGridLineRect.Width, currentGridLineRect.Height);
                }

                if (_CurrentBlock == null)
                    break;

                lineHeight = _CurrentBlock.GetCurrentBlockLineHeight(this, gfx, isNewPage);
                currentGridLineRect = new RectangleF(xPos, currentGridLineRect.Bottom, this.PrintAreaWidth, lineHeight);

                // When blocks must stay together, this check runs only the first time a block is
                // met on the page. The block is moved to the next page only if it would fit on an
                // empty page but not in the space left. A block taller than a whole page is
                // printed anyway to avoid an endless page loop.
                if (previousBlock != _CurrentBlock && !BlockOverflow)
                {
                    float blockHeight = _CurrentBlock.GetBlockHeight(this, gfx);
                    if (this.PrintAreaHeight > footerRect.Height + headerRect.Height + blockHeight
                        && this.PrintAreaHeight < footerRect.Height + (currentGridLineRect.Bottom - headerRect.Bottom) + blockHeight)
                        break;
                    previousBlock = _CurrentBlock;
                }

                _CurrentBlock.DrawLine(gfx, currentGridLineRect, isNewPage, this);
                if (_CurrentBlock.HasMoreLines() == true)
                    lineHeight = _CurrentBlock.GetCurrentBlockLineHeight(this, gfx, isNewPage);
                else
                    lineHeight = 0;

                // Only the first line drawn on a page receives isNewPage = true, so blocks can
                // repeat headers after a page break.
                isNewPage = false;
            }


            if (_printFooter)
                DrawFooter(gfx, footerRect);
            _currentPageNumber++;

            // HasMorePages can advance _CurrentBlock to the next block, and the next page then
            // starts from that block.
            e.HasMorePages = HasMorePages();
        }

        private PrintReportBaseBlock GetNextBlock()
        {
            _CurrentBlockIndex++;
            PrintReportBaseBlock block = null;
            if (m_PrintReportBlocks.Count > _CurrentBlockIndex)
                block = m_PrintReportBlocks[_CurrentBlockIndex];
            // A block's line cursor is reset when the block is fetched, so the same block object
            // can be printed again.
            if (block != null)
                block.CurrentBlockLine = 0;
            return block;
        }

        /// <summary>
        /// Reads the next line from the input stream.
        /// </summary>
        /// <returns></returns>
        private string GetNextLine()
        {
            return _sr.ReadLine();
        }

        /// <summary>
        /// Determines whether there are any more pages to print.
        /// </summary>
        /// <returns></returns>
        private bool HasMorePages()
        {
            if (_CurrentBlock == null)
            {
                _CurrentBlock = GetNextBlock();
            }
            if (_CurrentBlock != null && _CurrentBlock.HasMoreLines() == true)
                return true;

            // Once the current block is exhausted, the next block is fetched. Any remaining block
            // means another page, even if that block has no lines.
            _CurrentBlock = GetNextBlock();
            if (_CurrentBlock != null)
                return true;

            return false;
        }
        private string DrawTextLine(Graphics gfx, string text, RectangleF rectangle)
        {
            StringFormat stringFormat = new StringFormat();
            int nCharBreakPosition = GetLineBreakCharPosition(gfx, text, rectangle);
            gfx.DrawString(text, _printFont, Brushes.Black, rectangle, stringFormat);
            return text.Substring(nCharBreakPosition);
        }

        /// <summary>
        /// Returns the position of the charater in a text line 
        /// up to which the text would fit within the rectangle specified.
        /// </summary>
        /// <param name="gfx"></param>
        /// <param name="text"></param>
        /// <param name="rectangle"></param>
        /// <returns></returns>
        private int GetLineBreakCharPosition(Graphics gfx, string text, RectangleF rectangle)
        {
            // Create a string format object to use while setting up
            // the calculation of the number of characters..
            StringFormat stringFormat = new StringFormat(StringFormatFlags.MeasureTrailingSpaces);

            int charsFitted = 0;
            int linesFilled = 0;

            gfx.MeasureString(text, _printFont, rectangle.Size,
                stringFormat, out charsFitted, out linesFilled);

            string subLine = text.Substring(0, charsFitted);
            // MeasureString with MeasureTrailingSpaces counts trailing blanks. When the text
            // continues past the break, the trailing blanks are trimmed and then spaces are added
            // back up to the rectangle width, so charsFitted lands after the blanks rather than on
            // one.
            if (subLine.EndsWith(" ") && charsFitted < text.Length)
            {
                // Sometimes some white space characters falls at the end
                // of the rectangle. If they are located at the end of the
                // sub-line, measurestring returns the extra spaces.
                // We will replace them to avoid to treat us as a new line.
                // But don't do the replace if the line was wrapped in the middle of
                // a word (i.e. not preceded by a blank).
                string trimmedSubLine = subLine.TrimEnd(' ');
                SizeF size = gfx.MeasureString(trimmedSubLine, _printFont,
                    rectangle.Size, stringFormat, out charsFitted,
                    out linesFilled);

                // Make a string of extra spaces to append to the trimmed string
                // until it fills the width of the rectangle.
                string extraSpaces = string.Empty;

                while (size.Width <= rectangle.Width)
                {
                    extraSpaces += " ";
                    size = gfx.MeasureString(trimmedSubLine + extraSpaces, _printFont, new PointF(0, 0), stringFormat);
                }

                // Take into account if what we added is too much (perhaps only by a few pixels)
                charsFitted = charsFitted + (extraSpaces.Length - (size.Width > rectangle.Width ? 1 : 0));
            }
            return charsFitted;

        }



        /// <summary>
        /// Draws the header. The method draws the header and a line 
        /// under it.
        /// </summary>
        /// <param name="gfx"></param>
        /// <param name="rectangle"></param>
        private void DrawHeader(Graphics gfx, RectangleF rectangle)
        {
            StringFormat stringFormat = new StringFormat();
            string headerFooterString = MakeHeaderFooterString(Header, ref stringFormat);

            gfx.DrawString(headerFooterString, _headerFooterFont, Brushes.Black, rectangle, stringFormat);

            // The rule sits 2 units below the header text and is drawn only if it still lies
            // inside the header rectangle. When the header band has zero height, the rule is
            // skipped.
            float lineY = rectangle.Top + _headerFooterFont.GetHeight(gfx) + 2;
            if (lineY <= rectangle.Bottom)
            {
                gfx.DrawLine(_penHeaderFooterLine, rectangle.Left, lineY, rectangle.Right, lineY);
            }
        }

        /// <summary>
        /// Draws the footer.
        /// </summary>
        /// <param name="gfx"></param>
        /// <param name="rectangle"></param>
        private void DrawFooter(Graphics gfx, RectangleF rectangle)
        {
            // Only the footer is checked for null. DrawHeader uses Header without a check, so
            // Header must not be null while PrintHeader is true.
            if (Footer == null)
                return;
            StringFormat stringFormat = new StringFormat();
            string headerFooterString = MakeHeaderFooterString(Footer, ref stringFormat);
            // Combine the footer alignment into the vertical alignment.
            stringFormat.LineAlignment |= Footer.Alignment;

            gfx.DrawString(headerFooterString, _headerFooterFont, Brushes.Black, rectangle, stringFormat);
        }

        /// <summary>
        /// Create header/footer string from a given formatting template by 
        /// replacing the tokens with values (for example, page number).
        /// </summary>
        /// <param name="template">Header or Footer template.</param>
        /// <param name="format">StringFormat for a header or footer text.</param>
        /// <returns>Header or footer text.</returns>
        private string MakeHeaderFooterString(PrintReportHeaderFooterBlock template, ref StringFormat format)
        {
            string modifiedString = template.Text;
            format.Alignment = template.Alignment;
            if (modifiedString.Contains("&r"))
            {
                format.Alignment = StringAlignment.Far;
                modifiedString = modifiedString.Replace("&r", string.Empty);
            }

            // Replace header/footer tokens.
            modifiedString = modifiedString.Replace("&p", (_currentPageNumber + 1).ToString());
            modifiedString = modifiedString.Replace("&n", this.DocumentName);
            DateTime dt = DateTime.Now;

            // Search for a first '%' character.
            int indexStart = 0;
            // Each pass removes or replaces the first '%', so the loop ends. Inserted date text
            // can itself contain '%' only if a format produced one, and none in the table do.
            while ((indexStart = modifiedString.IndexOf("%")) != -1)
            {
                bool noDateFound = false;

                // Process all date/time format tags.
                for (int i = 0; i < _dateFormat.Length; i++)
                {
                    string x = "%" + _dateFormat[i];
                    if (indexStart + x.Length <= modifiedString.Length
                        && modifiedString.Substring(indexStart, x.Length) == x)
                    {
                        // Replace date/time format tag.

                        // Create date/time string based on the current date/time.
                        string newDateString = dt.ToString(_dateFormat[i], DateTimeFormatInfo.InvariantInfo);
                        // Remove format tag.
                        modifiedString = modifiedString.Remove(indexStart, x.Length);
                        // Replace it with the current date/time string.
                        modifiedString = modifiedString.Insert(indexStart, newDateString);
                        noDateFound = true;
                        break;
                    }
                }

                if (!noDateFound)
                {
                    // Remove not correct or solo %
                    modifiedString = modifiedString.Remove(indexStart, 1);
                }
            }

            return modifiedString;
        }

        #endregion

        #region properties

        /// <summary>
        /// Set to true if the is required to split the pagination block accross two pages if required!
        /// </summary>
        public bool BlockOverflow
        {
            get { return _BlockOverflow; }
            set { _BlockOverflow = value; }
        }

        /// <summary>
        /// Gets/sets the print area height.
        /// </summary>
        public float PrintAreaHeight
        {
            get { return _PrintAreaHeight; }
            set { _PrintAreaHeight = value; }
        }

        /// <summary>
        /// Gets/sets the print area width.
        /// </summary>
        public float PrintAreaWidth
        {
            get { return _PrintAreaWidth; }
            set { _PrintAreaWidth = value; }
        }

        /// <summary>
        /// Gets/sets the font of the header/footer text.
        /// </summary>
        public Font HeaderFooterFont
        {
            get { return _headerFooterFont; }
            set { _headerFooterFont = value; }
        }

        /// <summary>
        /// Gets/sets the print font.
        /// </summary>
        public Font PrintFont
        {
            get { return _printFont; }
            set { _printFont = value; }
        }

        /// <summary>
        /// Gets/sets the value indicating the print mode.
        /// See <see cref="PrintTextMode" /> for details.
        /// </summary>
        public PrintTextMode PrintMode
        {
            get { return _printMode; }
            set
            {
                // Values outside the enum, such as casts from integers, are rejected at
                // assignment.
                if (!Enum.IsDefined(typeof(PrintTextMode), value))
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(PrintTextMode));
                _printMode = value;
            }
        }

        /// <summary>
        /// Sets/gets whether to print line numbers.
        /// </summary>
        public bool PrintLineNumbers
        {
            get { return _printLineNumbers; }
            set { _printLineNumbers = value; }
        }

        /// <summary>
        /// Sets/gets whether to print the header.
        /// </summary>
        public bool PrintHeader
        {
            get { return _printHeader; }
            set { _printHeader = value; }
        }

        /// <summary>
        /// Sets/gets whether to print the footer.
        /// </summary>
        public bool PrintFooter
        {
            get { return _printFooter; }
            set { _printFooter = value; }
        }

        /// <summary>
        /// Gets/sets header.
        /// Set this property to use a custom header.
        /// This is a template document header. 
        /// The following tokens can be used... 
        ///  a) &amp;n : Will be substituted by the Document Name.
        ///  b) &amp;p : Current page number. 
        ///  c) % : Will be used to specify Date settings. 
        /// 
        /// (e.g. %dddd %MMMM %yyyy : represents the Full week day, 
        /// Full month Name and full year. 
        /// </summary>
        public PrintReportHeaderFooterBlock Header
        {
            get { return _header; }
            set { _header = value; }
        }

        /// <summary>
        /// Sets / gets footer.
        /// Set this property to use a custom footer.
        /// This is a template document footer.  
        /// The following tokens can be used... 
        ///  a) &amp;n : Will be substituted by the Document Name.
        ///  b) &amp;p : Current page number. 
        ///  c) % : Will be used to specify Date settings. 
        /// 
        /// (e.g. %dddd %MMMM %yyyy : represents the Full week day, 
        /// Full month Name and full year. 
        /// </summary>
        public PrintReportHeaderFooterBlock Footer
        {
            get { return _footer; }
            set { _footer = value; }
        }

        /// <summary>
        /// Gets/Sets print blocks of the current PrintReportDocument.
        /// </summary>
        public List<PrintReportBaseBlock> PrintReportBlocks
        {
            get { return m_PrintReportBlocks; }
            set { m_PrintReportBlocks = value; }
        }
        #endregion
    }
}
