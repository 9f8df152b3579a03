using System;
using System.IO;
using System.Drawing;

namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Represents a text block
    /// </summary>
    [Serializable()]
    class PrintReportTextBlock : PrintReportBaseBlock
    {
        /// <summary>
        /// Text to print
        /// </summary>
        string m_Text = String.Empty;

        /// <summary>
        /// String reader. Used for printing strings with multiple newlines
        /// </summary>
        private TextReader _sr;
        /// <summary>
        /// Text style
        /// </summary>
        PrintReportTextStyle m_Style = new PrintReportTextStyle();
        
        /// <summary>
        /// Counts the remaining lines and multiplies by the first line's height; for example 3
        /// lines at a 12.5 font height give 37.5.
        /// </summary>
        public override float GetBlockHeight(PrintReportDocument doc, Graphics gfx)
        {
            float firstLineHeight = this.GetCurrentBlockLineHeight(doc, gfx, true);
            // The reader is created lazily and recreated while no line has been drawn, so
            // measuring before drawing starts from the beginning of the text.
            if (_sr == null || CurrentBlockLine == 0)
            {
                _sr = new StringReader(Text);
            }

            float lines = 0;
            // Peek checks for a remaining character so that an empty remainder ends the loop, then
            // ReadLine consumes that line.
            while (_sr.Peek() != -1)
            {
                _sr.ReadLine();
                lines++;
            }
            return lines * firstLineHeight;
        }

        /// <summary>
        /// Peek on a reader that does not exist yet throws; the catch turns that into -1, so the
        /// method reports no more lines.
        /// </summary>
        public override bool HasMoreLines()
        {
            int iNextChar = -1;
            try
            {
                iNextChar = _sr.Peek();
            }
            catch (Exception)
            {
            }
            return !(iNextChar == -1);
        }

        public override float GetCurrentBlockLineHeight(PrintReportDocument doc, Graphics gfx, bool isFirstLine)
        {
            if(this.Style.AllowLineHeight)
                return this.Style.LineHeight;
            else
                return this.GetCurrentFont(doc).GetHeight(gfx);
        }

        /// <summary>
        /// A fresh reader is made at line 0, which restarts the text even if GetBlockHeight already
        /// advanced the shared reader.
        /// </summary>
        private string GetNextLine()
        {
            if (_sr == null || CurrentBlockLine == 0)
            {
                _sr = new StringReader(Text);
            }

            return _sr.ReadLine();
        }

        /// <summary>
        /// The style font wins whenever it differs from the document font; otherwise the document
        /// font instance is used.
        /// </summary>
        private Font GetCurrentFont(PrintReportDocument doc)
        {
            if (!Style.PrintFont.Equals(doc.PrintFont))
            {
                return Style.PrintFont;
            }
            else
            {
                return doc.PrintFont;
            }
        }

        public override void DrawLine(Graphics gfx, System.Drawing.RectangleF rectangle, bool isFirstLine, PrintReportDocument doc)
        {
            StringFormat sf = new StringFormat();
            sf.Alignment = PrintReportDocumentHelper.GetVerticalAlignment(Style.TextAlignment);
            sf.LineAlignment = PrintReportDocumentHelper.GetHorizontalAlignment(Style.TextAlignment);
            string line = this.GetNextLine();
            // A null from the reader past the end is printed as an empty line instead of failing
            // in DrawString.
            if (line == null)
                line = string.Empty;

            // The returned break position is not used; the whole line is drawn and left to
            // DrawString to wrap or clip.
            this.GetLineBreakCharPosition(gfx, line, rectangle, doc);
            // The text is drawn in Style.ForeColor with a StringFormat aligned by
            // Style.TextAlignment.
            using (Brush brush = new SolidBrush(Style.ForeColor))
                gfx.DrawString(line, GetCurrentFont(doc), brush, rectangle, sf);
            // Advancing past 0 keeps GetNextLine and GetBlockHeight from recreating the reader on
            // later lines.
            this.CurrentBlockLine++;
        }

        /// <summary>
        /// Returns the position of the linebreakchar - really bad way to do this, since it must be a better/faster way.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="doc"></param>
        /// <param name="rectangle"></param>
        /// <returns>x position of the character</returns>
        private int GetLineBreakCharPosition(Graphics gfx, string text, System.Drawing.RectangleF rectangle, PrintReportDocument doc)
        {
            // Trailing spaces are measured so that a fitted part ending in a space can be detected
            // below.
            StringFormat sf = new StringFormat(StringFormatFlags.MeasureTrailingSpaces);
            sf.Alignment = PrintReportDocumentHelper.GetVerticalAlignment(Style.TextAlignment); // Alignment = Align.Vertical (Text alignment on horizontal axis)
            sf.LineAlignment = PrintReportDocumentHelper.GetHorizontalAlignment(Style.TextAlignment); // LineAlignment = Align.Horizontal (Text alignment on vertical axis)

            int chars = 0;
            int line = 0;
            // MeasureString reports through chars how many characters fit in the rectangle.
            gfx.MeasureString(text, GetCurrentFont(doc), rectangle.Size, sf, out chars, out line);
            string lineString = text.Substring(0, chars);
            
            // If the line doesn't end here, but ends on a word, need to find out how much to fit in. Why doesn't MeasureString do this?
            if (lineString.EndsWith(" ") && chars < text.Length)
            {
                string lineStringLastWordTrimmed = lineString.TrimEnd(' ');
                // This measurement also resets chars to the length of the trimmed text before
                // spaces are added back below.
                SizeF size = gfx.MeasureString(lineStringLastWordTrimmed, GetCurrentFont(doc), rectangle.Size, sf, out chars, out line);

                string tmp = String.Empty;
                // Spaces are appended one at a time until the width passes the rectangle, to find
                // how many trailing spaces still fit.
                while (size.Width <= rectangle.Width)
                {
                    tmp += " ";
                    size = gfx.MeasureString(lineStringLastWordTrimmed + tmp, GetCurrentFont(doc), new PointF(0, 0), sf);
                }

                // The last space added is removed again when it pushed the width past the
                // rectangle.
                chars += tmp.Length - ((size.Width > rectangle.Width) ? 1 : 0);
            }
            return chars;
        }

        /// <summary>
        /// Text to print
        /// </summary>
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }

        /// <summary>
        /// Text style
        /// </summary>
        public PrintReportTextStyle Style
        {
            get { return m_Style; }
            set { m_Style = value; }
        }
    }
}
