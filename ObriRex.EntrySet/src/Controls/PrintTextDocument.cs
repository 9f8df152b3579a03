/*
 * Prints a plain string through the System.Drawing printing pipeline, one text row per body-font
 * line between an optional header and footer. OnBeginPrint opens a StringReader over the text and
 * resets the counters. Each OnPrintPage call pulls rows through GetNextLine and draws them with
 * DrawTextLine, which returns the part that did not fit; PutNextLine then stores that remainder.
 * PrintMode decides what happens to remainders: WrapText prints them as the next row, Truncate
 * drops them, and BannerLike keeps one per row in _buffer and replays them on later pages at the
 * same row positions, after each full page or when the source runs out. State carried between
 * pages lives in _stringToPrint, _buffer, _emptyBuffer and the page and line counters, so pages
 * depend on being printed in order within one job.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Class for text printing.
    /// </summary>
    internal class PrintTextDocument : PrintDocument
    {
        /// <summary>
        /// MakeHeaderFooterString replaces this exact constant with DocumentName, so editing it
        /// also changes the document-name code.
        /// </summary>
        private const string DEFAULT_HEADER = "&n";
        /// <summary>
        /// Right-aligned page number.
        /// </summary>
        private const string DEFAULT_FOOTER = "&r&p";

        private string _textToPrint;
        private Font _printFont;
        private Font _headerFooterFont;
        private Pen _penHeaderFooterLine;
        /// <summary>
        /// Recreated by OnBeginPrint for each print job; closed by OnEndPrint or Dispose.
        /// </summary>
        private TextReader _sr;
        private PrintTextMode _printMode;
        private bool _printLineNumbers;
        private bool _printHeader;
        private bool _printFooter;
        private string _header;
        private string _footer;
        /// <summary>
        /// Holds unprinted remainders: at most one entry in WrapText, one entry per page row
        /// (indexed by _currentPageLine) in BannerLike, and nothing in Truncate.
        /// </summary>
        private ArrayList _buffer;
        /// <summary>
        /// True while BannerLike replays buffered remainders instead of reading new source lines.
        /// </summary>
        private bool _emptyBuffer;
        private int _totalPageLines;
        private int _currentPageLine;
        /// <summary>
        /// A row that was fetched but not yet drawn; it survives across pages, so a line read after
        /// one page fills up starts the next page.
        /// </summary>
        private string _stringToPrint;
        /// <summary>
        /// Zero-based count of finished pages; headers and footers show this value plus one.
        /// </summary>
        private int _currentPageNumber;
        /// <summary>
        /// One-based number of the row being drawn, used for line numbers; it advances for every
        /// drawn row, wrapped remainders included.
        /// </summary>
        private int _currentLine;
        private int _totalPrintedPages;

        /// <summary>
        /// Tried in order for each '%' code, so longer patterns of a letter precede shorter ones
        /// and "%dddd" is not read as "%d" plus "ddd". Single-letter entries are .NET standard
        /// format strings ("d" is the short date, not the day); the longer ones are custom
        /// patterns.
        /// </summary>
        private readonly string[] _dateFormat = new string[] {
                                                 "dddd", 
                                                 "ddd", 
                                                 "dd", 
                                                 "d", 
                                                 "D", 
                                                 "MMMM", 
                                                 "MMM", 
                                                 "MM",
                                                 "m", 
                                                 "yyyy", 
                                                 "yy", 
                                                 "y", 
                                                 "f", 
                                                 "F", 
                                                 "g", 
                                                 "G", 
                                                 "r", 
                                                 "s", 
                                                 "t", 
                                                 "T",
                                                 "u", 
                                                 "U"                                       
                                             };

        public PrintTextDocument(string text) {
            _textToPrint = text;
            Initialize();
        }

        public Font HeaderFooterFont {
            get { return _headerFooterFont; }
            set { _headerFooterFont = value; }
        }

        /// <summary>
        /// Print font.
        /// </summary>
        public Font PrintFont {
            get { return _printFont; }
            set { _printFont = value; }
        }

        /// <summary>
        /// Text print mode.
        /// </summary>
        public PrintTextMode PrintMode {
            get { return _printMode; }
            set {
                // Enum.IsDefined rejects out-of-range casts such as (PrintTextMode)3.
                if (!Enum.IsDefined(typeof (PrintTextMode), value)) {
                    throw new InvalidEnumArgumentException("value", (int) value, typeof(PrintTextMode));
                }
                _printMode = value;
            }
        }

        /// <summary>
        /// True to print line numbers; false otherwise.        
        /// </summary>
        public bool PrintLineNumbers {
            get { return _printLineNumbers; }
            set { _printLineNumbers = value; }
        }

        /// <summary>
        /// True to print header string; false otherwise.
        /// </summary>
        public bool PrintHeader {
            get { return _printHeader; }
            set { _printHeader = value; }
        }

        /// <summary>
        /// True to print footer string; false otherwise.
        /// </summary>
        public bool PrintFooter {
            get { return _printFooter; }
            set { _printFooter = value; }
        }

        /// <summary>
        /// Print header string.
        /// </summary>
        public string Header {
            get { return _header; }
            set { _header = value; }
        }

        /// <summary>
        /// Print footer string.
        /// </summary>
        public string Footer {
            get { return _footer; }
            set { _footer = value; }
        }

        private void Initialize() {
            // The header and footer share this same Font instance until HeaderFooterFont is
            // assigned.
            _printFont = new Font(FontFamily.GenericSerif, 8.0f);
            _penHeaderFooterLine = Pens.Black;
            _headerFooterFont = _printFont;
            _header = DEFAULT_HEADER;
            _footer = DEFAULT_FOOTER;
        }

        protected override void Dispose(bool disposing) {            
            if (disposing) {
                lock (this) { // locking for preventing simultaneous printing and disposing
                    if (_sr != null) {
                        _sr.Close();
                    }
                }
            }
            base.Dispose(disposing);
        }

        protected override void OnBeginPrint(PrintEventArgs e) {
            base.OnBeginPrint(e);            
            // A fresh reader and reset counters let the same document print again; _buffer is
            // cleared, not recreated.
            _sr = new StringReader(_textToPrint);
            _currentPageNumber = 0;
            _totalPrintedPages = 0;
            _currentLine = 1;
            _stringToPrint = null;
            _emptyBuffer = false;
            if (_buffer != null) {
                _buffer.Clear();
            }
        }

        protected override void OnEndPrint(PrintEventArgs e) {
            base.OnEndPrint(e);
            if (_sr != null) {
                _sr.Close();
            }
            _totalPrintedPages = _currentPageNumber;
        }

        protected override void OnPrintPage(PrintPageEventArgs e) {
            base.OnPrintPage(e);

            Graphics gfx = e.Graphics;
            PageSettings pageSettings = DefaultPageSettings;            

            float height = 0.0f;
            float width = 0.0f;

            // NOTE: For some reason pageSettings.Bounds and pageSettings.PaperSize
            // return different values, so we have to get width and height
            // differentlly.
            if (DefaultPageSettings.Landscape) {
                // PaperSize reports portrait dimensions in hundredths of an inch, so landscape
                // swaps them.
                height = pageSettings.PaperSize.Width;
                width = pageSettings.PaperSize.Height;
            } else {
                height = pageSettings.PaperSize.Height;
                width = pageSettings.PaperSize.Width;
            }

            // Example: 850 x 1100 paper with 100 on every margin leaves 650 x 900, starting at
            // (100, 100).
            height -= (pageSettings.Margins.Top + pageSettings.Margins.Bottom);
            width -= (pageSettings.Margins.Left + pageSettings.Margins.Right);

            float left = pageSettings.Margins.Left;
            float top = pageSettings.Margins.Top;

            if (_buffer == null) {
                // Capacity comes from the previous page's _totalPageLines (0 on the first page);
                // the list grows as needed.
                _buffer = new ArrayList(_totalPageLines);
            }

            float fontHeight = _printFont.GetHeight(gfx);
            // An enabled header or footer reserves one header-font line plus one body-font line; a
            // disabled one gets zero height, so the text area gains that space.
            float headerFooterHeight = _headerFooterFont.GetHeight(gfx) + 
                                       fontHeight;
            RectangleF headerRectangle = new RectangleF(left, top,
                width, _printHeader ? 
                headerFooterHeight : 0);
            // The footer box starts at the lower edge of the margin-bounded area (top + height).
            RectangleF footerRectangle = new RectangleF(left, top + height, 
                width, _printFooter ? 
                headerFooterHeight : 0);

            if (_printHeader) {
                DrawHeader(gfx, headerRectangle);
            }

            // The number of lines that fit between header and footer, rounded down. For
            // example, a height of 1000 with 30 each for header and footer and a font height of 13
            // gives 940 / 13 = 72.3, so 72. The loop below runs while the count is < 72, so up to
            // 72 lines.
            _totalPageLines = Convert.ToInt32(Math.Floor(
                (height - footerRectangle.Height - 
                headerRectangle.Height) / fontHeight));

            _currentPageLine = 0;
            // A new row is fetched only when none is pending, so a row read at the end of the
            // previous page prints first here.
            if (_stringToPrint == null) {
                _stringToPrint = GetNextLine();
            }

            while (_currentPageLine < _totalPageLines && 
                   _stringToPrint != null) {

                // Rows stack directly below the header box, one body-font height apart.
                float topLine = headerRectangle.Bottom + 
                                (_currentPageLine * fontHeight);
                RectangleF textLineRectangle = new RectangleF(left, 
                    topLine, width, fontHeight);

                // The returned value holds the characters that did not fit on this row and may be
                // empty.
                _stringToPrint = DrawTextLine(gfx, _stringToPrint, 
                    textLineRectangle);

                // How the remainder is kept depends on PrintMode; Truncate ignores it.
                PutNextLine(_stringToPrint);

                _currentPageLine++;
                _currentLine++;
                // The next row is fetched after the counters advance, so GetNextLine sees the
                // page-full state once _currentPageLine reaches _totalPageLines.
                _stringToPrint = GetNextLine();
            }         

            if (_printFooter) {
                DrawFooter(gfx, footerRectangle);
            }

            // The page number advances after the footer is drawn, so the header and footer of one
            // page show the same number.
            _currentPageNumber++;
            e.HasMorePages = HasMorePages();            
        }

        private string GetNextLine() {
            string nextLine = null;

            // A pending remainder comes before the next source line. Example: if only "abcd" of
            // "abcdef" fits, the next row is "ef", then the following source line.
            if (_printMode == PrintTextMode.WrapText) {
                // first, look if there is a leftover char
                if (_buffer.Count == 0) {
                    nextLine = _sr.ReadLine();
                } else {
                    nextLine = (string) _buffer[0];
                    _buffer.RemoveAt(0);
                }

            } else if (_emptyBuffer) {
                // buffer has been cleared
                if (_currentPageLine < _buffer.Count) {
                    // During replay, row i takes buffer[i]; the slot stays null until PutNextLine
                    // stores the new remainder.
                    nextLine = (string) _buffer[_currentPageLine];
                    _buffer[_currentPageLine] = null;
                } else if (!HasBufferChars()) {
                    _buffer.Clear();
                    _emptyBuffer = false;
                }

            } else {
                // A full page reads no source line, so the next page can replay remainders first.
                // _emptyBuffer becomes true only if some remainder is non-empty.
                if (_currentPageLine < _totalPageLines) {
                    nextLine = _sr.ReadLine();
                } else {
                    _emptyBuffer = HasBufferChars();
                }

                // Reaching the end of the source also starts replay when remainders are left.
                if (nextLine == null) {
                    _emptyBuffer = HasBufferChars();
                }
            }

            return nextLine;
        }

        private void PutNextLine(string line) {
            if (_printMode == PrintTextMode.WrapText) {
                // Empty remainders are not kept, so a fully drawn row leaves nothing pending.
                if (line.Length > 0) {
                    if (_buffer.Count == 0) {
                        // no leftover chars, add one
                        _buffer.Add(line);
                    } else {
                        // change leftover chars
                        _buffer[0] = line;
                    }
                }
            } else if (_printMode == PrintTextMode.BannerLike) {
                // Row i's remainder goes to slot i: it overwrites on replay pages and appends on
                // the first pass.
                if (_currentPageLine < _buffer.Count) {
                    _buffer[_currentPageLine] = line;
                } else {
                    _buffer.Add(line);
                }
            }
        }

        /// <summary>
        /// A Peek that throws, for example on a closed reader, counts as no more input. Pages
        /// continue while source text, a pending line or buffered remainders are left.
        /// </summary>
        private bool HasMorePages() {
            int nextChar = -1;
            try {
                nextChar = _sr.Peek();
            } catch (Exception) {
            }
            // _stringToPrint is non-null when the page's last GetNextLine already fetched the next
            // row.
            return (nextChar != -1 || _emptyBuffer || _stringToPrint != null);
        }

        /// <summary>
        /// True if any buffered remainder holds at least one character.
        /// </summary>
        private bool HasBufferChars() {
            foreach (string line in _buffer) {
                if (line.Length > 0) {
                    return true;
                }
            }
            return false;
        }

        private string DrawTextLine(Graphics gfx, string text, 
            RectangleF rectangle) {

            StringFormat format = new StringFormat();
            if (_printLineNumbers) {
                Font lineNumberFont = new Font(FontFamily.GenericMonospace, 
                    _printFont.Size);
                // The number is right-aligned in four columns, e.g. 7 gives "   7"; larger numbers
                // widen the field.
                string lineNumberString = String.Format("{0,4:G}", 
                    _currentLine);
                SizeF stringSize = gfx.MeasureString(lineNumberString, 
                    lineNumberFont, rectangle.Size, format);
                gfx.DrawString(lineNumberString, lineNumberFont, 
                    Brushes.Black, rectangle, format);
                // A negative Inflate shrinks both sides. The text therefore starts after the
                // number plus a gap of one font-size unit, and its right edge moves in by the same
                // amount.
                rectangle.Inflate(-(stringSize.Width + _printFont.Size), 
                    0);
            }            

            // DrawString clips to this one-line rectangle, so the measured count marks where the
            // visible text ends.
            int charFitted = GetLineBreakCharPosition(gfx, text, rectangle);

            // draw text line
            gfx.DrawString(text, _printFont, Brushes.Black, rectangle, 
                format);

            // Example: with 10 characters and 6 fitting, the last 4 are returned.
            return text.Substring(charFitted);
        }

        private int GetLineBreakCharPosition(Graphics gfx, string text, 
            RectangleF rectangle) {

            StringFormat format = 
                new StringFormat(StringFormatFlags.MeasureTrailingSpaces);

            int charFitted = 0;
            int lineFitted = 0;

            // Because the rectangle is one line high, charFitted counts the first layout line;
            // MeasureTrailingSpaces keeps its trailing spaces in the count.
            gfx.MeasureString(text, _printFont, rectangle.Size, format,
                out charFitted, out lineFitted);

            string tempString = text.Substring(0, charFitted);
            // When the fitted part ends in spaces and text follows, those spaces are recounted one
            // by one. Spaces that fit stay on this row, and the rest lead the remainder.
            if (tempString.EndsWith(" ") && (charFitted < text.Length)) {
                string temp = tempString.TrimEnd(' ');

                // This measurement resets charFitted to the trimmed text's length.
                SizeF tempSS = gfx.MeasureString(temp, _printFont, 
                    rectangle.Size, format, out charFitted, out lineFitted);

                String addString = String.Empty;
                // Original spaces are appended one at a time and measured without a width limit,
                // for as long as the width still fits.
                while (tempSS.Width <= rectangle.Width &&
                       temp.Length + addString.Length < text.Length &&
                       text[temp.Length + addString.Length] == ' ') {
                    addString += " ";
                    tempSS = gfx.MeasureString(temp + addString, 
                        _printFont, new PointF(0.0f, 0.0f), format);
                }

                // Example "abc   def" with "abc  " fitted: trimmed to "abc" (3). If "abc   "
                // overflows, the result is 3 + 3 - 1 = 5. If all three spaces fit, the loop stops
                // at 'd' and the result is 6, leaving "def".
                charFitted = charFitted + (addString.Length - 
                    ((tempSS.Width > rectangle.Width) ? 1 : 0));
            }

            return charFitted;
        }

        private void DrawHeader(Graphics gfx, RectangleF rectangle) {
            StringFormat format = new StringFormat();

            // The format is passed by reference because MakeHeaderFooterString sets its Alignment.
            string header = MakeHeaderFooterString(Header, ref format);
            gfx.DrawString(header, _headerFooterFont, Brushes.Black, rectangle, 
                format);
            // The rule is drawn 2 units below the header text, and only if it stays inside the
            // header box.
            float lineTop = rectangle.Top + (_headerFooterFont.GetHeight(gfx) + 2.0f);
            if ( lineTop <= rectangle.Bottom) {
                gfx.DrawLine(_penHeaderFooterLine, rectangle.Left, lineTop, 
                    rectangle.Right, lineTop);
            }
        }

        private void DrawFooter(Graphics gfx, RectangleF rectangle) {
            StringFormat format = new StringFormat();

            string footer = MakeHeaderFooterString(Footer, ref format);
            // LineAlignment defaults to Near (0), so OR-ing in Far yields Far and pins the footer
            // text to the bottom of the box.
            format.LineAlignment |= StringAlignment.Far;

            gfx.DrawString(footer, _headerFooterFont, Brushes.Black, 
                rectangle, format);

            // The rule sits 2 units above the footer text, and only if it stays inside the footer
            // box.
            float lineTop = rectangle.Bottom - (_headerFooterFont.GetHeight(gfx) + 2.0f);
            if (lineTop >= rectangle.Top) {
                gfx.DrawLine(_penHeaderFooterLine, rectangle.Left, lineTop, 
                    rectangle.Right, lineTop);
            }
        }

        private string MakeHeaderFooterString(string template, 
            ref StringFormat format) {

            string result = template;
            // Only the first occurrence of each code is removed. Checked in this order, &c
            // overrides &r, which overrides &l; e.g. "&l&rX" gives "X" right-aligned.
            int formatCodePos = result.IndexOf(@"&l");
            if (formatCodePos != -1) {
                format.Alignment = StringAlignment.Near;
                result = result.Remove(formatCodePos, 2);
            }

            formatCodePos = result.IndexOf(@"&r");
            if (formatCodePos != -1) {
                format.Alignment = StringAlignment.Far;
                result = result.Remove(formatCodePos, 2);
            }

            formatCodePos = result.IndexOf(@"&c");
            if (formatCodePos != -1) {
                format.Alignment = StringAlignment.Center;
                result = result.Remove(formatCodePos, 2);
            }

            // Substitute page number
            result = result.Replace(@"&p", 
                (_currentPageNumber + 1).ToString());

            // Subsitute document name
            result = result.Replace(DEFAULT_HEADER, DocumentName);

            // Substitute date                
            DateTime now = DateTime.Now;                
            // Every '%' is consumed. A known code becomes DateTime.Now, read once and formatted
            // with the invariant culture, e.g. "%yyyy" gives a four-digit year. An unknown code
            // loses only its '%', so "%x" becomes "x", and no literal '%' survives.
            while ((formatCodePos = result.IndexOf(@"%")) != -1) {

                bool replaced = false;
                for (int i = 0; i < _dateFormat.Length; i++) {

                    string specifier = @"%" + _dateFormat[i];

                    // The length check keeps Substring inside the string when a '%' sits near its
                    // end.
                    if (formatCodePos + specifier.Length <= result.Length &&
                        result.Substring(formatCodePos, 
                        specifier.Length) == specifier) {

                        string dateString = now.ToString(
                            _dateFormat[i], 
                            DateTimeFormatInfo.InvariantInfo);
                        result = result.Remove(formatCodePos, 
                            specifier.Length);
                        result = result.Insert(formatCodePos, dateString);
                        replaced = true;
                        break;
                    }
                }

                if (!replaced) {
                    result = result.Remove(formatCodePos, 1);
                }
            }

            return result;
        }
    }

    internal enum PrintTextMode
    {
        WrapText,
        /// <summary>
        /// Truncate shares GetNextLine's non-wrap path with BannerLike, but PutNextLine stores
        /// nothing for it, so _emptyBuffer stays false.
        /// </summary>
        Truncate,
        BannerLike
    }
}
