/*
 * Turns a rich-edit document tree into text, optionally interleaving '#'-prefixed tags that
 * describe colour and style changes. ToString hands the object to the base Visit, which routes
 * characters, format markers, words, lines, intervals and paragraph endpoints to the overrides
 * here. Ranges spanning paragraphs are walked position by position, while single-paragraph ranges
 * go through VisitLine. Word and line strings are memoized in one Hashtable together with the
 * version index of their word or paragraph, so a stored string is reused only while that version
 * is unchanged.
 */
using System;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Collections;

namespace ObriRex.EntrySet.Controls.RichEditBoxHelper
{
    [DesignTimeVisible(false), ToolboxItem(false)]
    internal class ToStringConversionVisitor : Visitor
    {
        /// <summary>
        /// Fixed at construction; when false, format markers produce nothing and '#' is written
        /// unescaped.
        /// </summary>
        private bool m_formatTags;
        /// <summary>
        /// Maps a VisitorCacheEntry key to an object[] holding {version index, string}; a stale
        /// entry is recomputed and overwritten.
        /// </summary>
        private Hashtable m_cache;

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="ToStringConversionVisitor"/> class.</para>
        /// </summary>
        public ToStringConversionVisitor(bool includeFormatTags)
        {
            m_formatTags = includeFormatTags;
            m_cache = new Hashtable();
        }
        /// <summary>
        /// The result is cast, so every override reached through Visit must return a string.
        /// </summary>
        public string ToString(IVisitable obj)
        {
            return (string)Visit(obj);
        }
        public override object VisitCharacter(Character obj)
        {
            // Doubling escapes the tag prefix, so "a#b" becomes "a##b" when tags are emitted.
            if (FormatTags && obj.Value == '#')
            {
                return "##";
            }
            else
            {
                return obj.Value.ToString();
            }
        }
        public override object VisitFormatData(FormatData obj)
        {
            if (FormatTags)
            {
                // The tag is computed against the nearest earlier format marker found from this
                // marker's position; with none, GetTransitionString uses a default baseline.
                return GetTransitionString(obj, new Position(obj).GetPreviousFormatData());
            }
            else
            {
                return "";
            }
        }
        public override object VisitInterval(Interval obj)
        {
            Position pos;
            // A single-paragraph range goes through VisitLine so it can use the line and word
            // caches.
            if (obj.Begin.GetParagraph() == obj.End.GetParagraph())
            {
                return VisitLine(new Line(obj.Begin, obj.End));
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                // The HasNext check stops the walk at the last position, where stepping further is
                // not possible.
                for (pos = obj.Begin; obj.IsInside(pos); pos++)
                {
                    sb.Append((string)Visit(pos.Where));
                    if (!pos.HasNext)
                    {
                        break;
                    }
                }
                return sb.ToString();
            }
        }
        public override object VisitLine(Line obj)
        {
            IPointable b = obj.Begin.Where;
            IPointable e = obj.End.Where;
            // Fast path for a range covering exactly one whole word; the end element is added only
            // if it is a paragraph endpoint, which yields "\r\n" or nothing.
            if (b is Element && b.Parent.BeginObj == b && b.Parent.EndObj == e)
            {
                String strWord = (String)VisitWord((Word)b.Parent);
                if (e is ParagraphEndpoint)
                {
                    return strWord + (String)Visit(e);
                }
                else
                {
                    return strWord;
                }
            }
            else
            {
                Paragraph par = obj.Begin.GetParagraph();
                EntireText te = par.GetEntireTextObject();
                // The range is keyed by its text object and the Uids of its first and last
                // elements; validity is then checked against the paragraph version.
                VisitorCacheEntry c = new VisitorCacheEntry(null, te, b.Uid, e.Uid);
                if (m_cache[c] != null)
                {
                    object[] cached = (object[])m_cache[c];
                    if (par.VersionIndex == (int)cached[0])
                    {
                        return cached[1];
                    }
                }
                StringBuilder builder = new StringBuilder();
                Position runner = obj.Begin;
                IPointable pointer = runner.Where;
                // The walk stops at the end element or at the first element whose parent is not a
                // Word.
                while (runner < e && (pointer.Parent is Word))
                {
                    Word wd = (Word)pointer.Parent;
                    // A word is taken whole, through its cache, only when the walk is at its first
                    // element and the range reaches its end; jumping to wd.EndObj makes the next
                    // step start at the word's end element.
                    if (pointer == wd.BeginObj && obj.End >= wd.EndObj)
                    {
                        builder.Append((String)VisitWord(wd));
                        pointer = wd.EndObj;
                    }
                    else
                    {
                        builder.Append((String)Visit(pointer));
                        pointer = pointer.GetNext();
                    }
                    runner = new Position(pointer);
                }
                // A non-word element still inside the range is expected to be the paragraph
                // endpoint, which supplies the line break.
                if (obj.IsInside(pointer))
                {
                    System.Diagnostics.Debug.Assert(runner.Where is ParagraphEndpoint);
                    builder.Append((string)VisitParagraphEndpoint((ParagraphEndpoint)runner.Where));
                }
                String r = builder.ToString();
                // Stored with the version read now, so a later edit of the paragraph invalidates
                // the entry.
                m_cache[c] = new object[] { par.VersionIndex, r };
                return r;
            }
        }
        public override object VisitWord(Word obj)
        {
            VisitorCacheEntry c = new VisitorCacheEntry(null, obj);
            if (m_cache[c] != null)
            {
                object[] cached = (object[])m_cache[c];
                if (obj.VersionIndex == (int)cached[0])
                {
                    return cached[1];
                }
            }
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < obj.Size; i++)
            {
                builder.Append((string)Visit(obj[i]));
            }
            string r = builder.ToString();
            m_cache[c] = new object[] { obj.VersionIndex, r };
            return r;
        }
        public override object VisitParagraphEndpoint(ParagraphEndpoint obj)
        {
            // Only a paragraph followed by more content yields a line break, so the text never
            // ends with "\r\n".
            if (obj.HasNext)
            {
                return "\r\n";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Computes the series of format tags to switch formatting from one mode to another.
        /// </summary>
        /// <param name="fdNew">New format.</param>
        /// <param name="fdOld">Format to be overwritten.</param>
        /// <returns>A textual description of the transition.</returns>
        private static string GetTransitionString(FormatData fdNew, FormatData fdOld)
        {
            FontStyle oldStyle;
            Color oldColor;
            // Without a previous marker the baseline is regular style in the fore colour of the
            // control owning the text, so default formatting emits no tags.
            if (fdOld == null)
            {
                oldStyle = FontStyle.Regular;
                oldColor = fdNew.Parent.GetEntireTextObject().Parent.ForeColor;
            }
            else
            {
                oldStyle = fdOld.FontStyle;
                oldColor = fdOld.Color;
            }
            FontStyle newStyle = fdNew.FontStyle;
            Color newColor = fdNew.Color;
            if (!newColor.Equals(oldColor) || !newStyle.Equals(oldStyle))
            {
                StringBuilder sb = new StringBuilder();
                if (!newColor.Equals(oldColor))
                {
                    // Red, green and blue are written as two hex digits each, with alpha dropped:
                    // (255,128,0) gives "#CFF8000".
                    sb.AppendFormat("#C{0:X2}{1:X2}{2:X2}", newColor.R, newColor.G, newColor.B);
                }
                if (!newStyle.Equals(oldStyle))
                {
                    // Each differing flag emits its own tag in the fixed order bold, strikeout,
                    // italic, underline; going from Bold to Italic|Underline gives "#B-#I+#U+".
                    if ((oldStyle & FontStyle.Bold) != (newStyle & FontStyle.Bold))
                    {
                        sb.Append((newStyle & FontStyle.Bold) == 0 ? "#B-" : "#B+");
                    }
                    if ((oldStyle & FontStyle.Strikeout) != (newStyle & FontStyle.Strikeout))
                    {
                        sb.Append((newStyle & FontStyle.Strikeout) == 0 ? "#S-" : "#S+");
                    }
                    if ((oldStyle & FontStyle.Italic) != (newStyle & FontStyle.Italic))
                    {
                        sb.Append((newStyle & FontStyle.Italic) == 0 ? "#I-" : "#I+");
                    }
                    if ((oldStyle & FontStyle.Underline) != (newStyle & FontStyle.Underline))
                    {
                        sb.Append((newStyle & FontStyle.Underline) == 0 ? "#U-" : "#U+");
                    }
                }
                return sb.ToString();
            }
            return "";
        }
        public bool FormatTags
        {
            get
            {
                return m_formatTags;
            }
        }
    }
}
