/*
 * Drives traversal and rendering of a rich-text model through double dispatch. Visitor maps range
 * types to VisitInterval by default and rejects atomic items unless a subclass overrides them.
 * LineCollection keeps lines in position order and finds the line containing a position with a
 * binary search. DrawingVisitor renders lines, words and characters onto a Graphics. It renders
 * each whole line or word into a bitmap kept in a DrawingCache, keyed by the preceding format data
 * and the text. The current origin, target graphics, force-draw flag and format data sit on
 * parallel stacks that are pushed and popped around every nested Draw, so each nested visit reads
 * the state its caller set.
 */
namespace ObriRex.EntrySet.Controls.RichEditBoxHelper
{
	using System;
    using System.Collections;
    using System.Drawing;
    using System.ComponentModel;
    

    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal abstract class Visitor
    {
        /// <summary>
        /// The visited object calls back the VisitX method for its own type, and that method's
        /// result is passed straight back.
        /// </summary>
        public object Visit(IVisitable obj) { return obj.AcceptVisitor(this); }
        
        /// <summary>
        /// Range-like objects are turned into an Interval over their Begin and End, so a subclass
        /// that handles intervals covers them all.
        /// </summary>
        public virtual object VisitEntireText(EntireText obj) 
        { 
            return VisitInterval(new Interval(obj.Begin, obj.End)); 
        }
        public virtual object VisitParagraph(Paragraph obj) 
        { 
            return VisitInterval(new Interval(obj.Begin, obj.End)); 
        }

        /// <summary>
        /// Atomic items throw unless a subclass overrides the matching method.
        /// </summary>
        public virtual object VisitParagraphEndpoint(ParagraphEndpoint obj) { throw new InvalidOperationException(); }
        public virtual object VisitWord(Word obj) 
        {
            return VisitInterval(new Interval(obj.Begin, obj.End));
        }
        public virtual object VisitCharacter(Character obj) { throw new InvalidOperationException(); }
        public virtual object VisitFormatData(FormatData obj) { throw new InvalidOperationException(); }
        public virtual object VisitInterval(Interval obj) { throw new InvalidOperationException(); }
        public virtual object VisitLine(Line obj) { return VisitInterval(obj); }
        public virtual object VisitLineCollection(LineCollection obj) { return new InvalidOperationException(); }
    }
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class LineCollection : CollectionBase, IVisitable
    {
        /// <summary>
        /// Holds the paragraph index of each line's end, in the same order as the lines. Only
        /// Add(Line) fills it.
        /// </summary>
        private ArrayList lastItemIndexes;

        public LineCollection() 
        {
            lastItemIndexes = new ArrayList();
        }

        #region IVisitable Members

        public object AcceptVisitor(Visitor visitor)
        {
            return visitor.VisitLineCollection(this);
        }
        public Line this[int i]
        {
            get { return (Line)List[i]; }
            set { List[i] = value; }
        }
        public int Add(Line obj) 
        {
            lastItemIndexes.Add(obj.End.GetIndexInParagraph());
            return List.Add(obj);
        }
        /// <summary>
        /// Returns the end index recorded for line i when that line was added.
        /// </summary>
        public int GetLastItemIndex(int i)
        {
            return (int)lastItemIndexes[i];
        }
        /// <summary>
        /// Appends through Add(Line) so the recorded end index is kept for each copied line too.
        /// </summary>
        public void Add(LineCollection col)
        {
            for(int i = 0;i<col.Count;i++)
            {
                Add(col[i]);
            }
        }
        public int GetContainingLineIndex(Position pos)
        {
            if (Count == 0) return -1;
            int start = 0;
            int end = Count - 1;
            while (start < end)
            {
                int mid = start + ((end - start) / 2 );
                if (this[mid].IsInside(pos)) return mid;
                if (pos < this[mid].Begin)
                {
                    end = mid - 1;
                }
                else
                {
                    start = mid + 1;
                }
            }
            // The search leaves a single candidate at start, which must still pass IsInside.
            if (this[start].IsInside(pos))
            {
                return start;
            }
            return -1;
        }
        public Line GetContainingLine(Position pos)
        {
            int i = GetContainingLineIndex(pos);
            if ( i < 0 ) return null;
            return this[i];
        }
        /// <summary>
        /// Copies count lines beginning at firstLine; a range past the end throws from the list
        /// indexer.
        /// </summary>
        public LineCollection GetCollectionSubrange(int firstLine, int count)
        {
            LineCollection col = new LineCollection();
            for (int i = firstLine; i < firstLine + count; i++)
            {
                col.Add(this[i]);
            }
            return col;
        }

        #endregion
    }
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class DrawingCache
    {
        private CharacterFormat m_initialFormat;
        /// <summary>
        /// Hashtable keyed by VisitorCacheEntry, so hits depend on that type's equality and hash
        /// code.
        /// </summary>
        private Hashtable m_imageCache;

        public DrawingCache(CharacterFormat initialCharacterFormat) 
        {
            m_initialFormat = initialCharacterFormat;
            m_imageCache = new Hashtable();
        }

        public bool IsStored(VisitorCacheEntry ce)
        {
            return m_imageCache.Contains(ce);
        }
        public void Store(VisitorCacheEntry ce, Image img)
        {
            m_imageCache[ce] = img;
        }
        public Image Get(VisitorCacheEntry ce)
        {
            return (Image)m_imageCache[ce];
        }

        public CharacterFormat InitialFormat
        {
            get { return m_initialFormat; }
        }
    }
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class DrawingVisitor : Visitor
    {

        /// <summary>
        /// Supplies the widths and heights used to move origins between drawn pieces.
        /// </summary>
        private MeasuringVisitor m_msr;
        
        
        /// <summary>
        /// The four stacks always change together in PushState and PopState; the top of each
        /// describes the Draw call in progress.
        /// </summary>
        private Stack m_origins;
        private Stack m_dests;
        private Stack m_forceDraws;
        private Stack m_formatDatas;
        /// <summary>
        /// Only content inside this interval is painted; lines and words that only partly overlap
        /// it are cut down to the overlap.
        /// </summary>
        private Interval m_drawnInterval;
        private CharacterFormat m_cfInit;
        private DrawingCache m_cache;
        
        private StringDrawUtils sdu;

        private ToStringConversionVisitor strconv;

        /// <summary>
        /// Measured once for the initial font and used to pad the bitmaps made for lines and words.
        /// </summary>
        float m_vertGap;
        float m_horizGap;

        /// <summary>
        /// When true, characters are painted with the highlight-text brush.
        /// </summary>
        private bool m_selection;

        public DrawingVisitor(MeasuringVisitor msr, ToStringConversionVisitor fmtConv, CharacterFormat initialFormat, Caret caret, DrawingCache cache, Interval drawnInterval, bool selection)
        {
            m_selection = selection;

            m_msr = msr;
            
            m_origins = new Stack();
            m_dests = new Stack();
            m_forceDraws = new Stack();
            m_formatDatas = new Stack();
            m_cfInit = initialFormat;
            m_drawnInterval = drawnInterval;

            // Without a shared cache, the images only live as long as this visitor.
            if (cache == null)
            {
                m_cache = new DrawingCache(initialFormat);
            }
            else
            {
                m_cache = cache;
            }
            
            sdu = StringDrawUtils.GetInstance();
            strconv = fmtConv;

            m_vertGap = sdu.GetMeasureStringVerticalGap(sdu.DummyGraphics, initialFormat.Font);
            m_horizGap = sdu.GetMeasureStringHorizontalGap(sdu.DummyGraphics, initialFormat.Font);
        }
        
        /// <summary>
        /// Public entry point: force-draw is false and no format data is given, so top-level lines
        /// and words go through the clipping paths first.
        /// </summary>
        public void Draw(IVisitable obj, PointF origin, Graphics gr)
        {
            PushState(origin, gr,false,false,null);
            Visit(obj);
            PopState();
        }
        private void Draw(IVisitable obj, PointF origin, Graphics gr, bool forceDraw, bool formatDataSpecified, FormatData fd)
        {
            PushState(origin, gr, forceDraw, formatDataSpecified, fd);
            Visit(obj);
            PopState();
        }
        
        private void PushState(PointF origin, Graphics gr, bool forceDraw, bool formatDataSpecified, FormatData fd)
        {
            m_origins.Push(origin);
            m_dests.Push(gr);
            m_forceDraws.Push(forceDraw);
            
            if (formatDataSpecified)
            {
                m_formatDatas.Push(fd);
            }
            else
            {
                // A boolean marks "no format data given", so a null FormatData can still be pushed
                // and count as given.
                m_formatDatas.Push(false);
            }
        }
        private void PopState()
        {
            m_origins.Pop();
            m_dests.Pop();
            m_forceDraws.Pop();
            m_formatDatas.Pop();
        }

        /// <summary>
        /// Characters are painted only inside a line or word bitmap being built (ForceDraw) and
        /// only if they fall within the drawn interval.
        /// </summary>
        public override object VisitCharacter(Character obj)
        {
            if(ForceDraw && m_drawnInterval.IsInside(obj))
            {
                FormatData fd;
                if (FormatDataSpecified)
                {
                    fd = GivenFormatData;
                }
                else
                {
                    // With no format data from the caller, the character takes the format of the
                    // nearest preceding format data.
                    fd = new Position(obj).GetPreviousFormatData();
                }

                Image img;
                // Keyed by format data and character value, so the same character in the same
                // format reuses one image.
                VisitorCacheEntry ce = new VisitorCacheEntry(fd, obj.Value);
                CharacterFormat thisCharFormat;

                if (m_cache.IsStored(ce))
                {
                    img = m_cache.Get(ce);
                }
                else
                {
                    
                    // With no preceding format data, the initial format is used through
                    // ShallowCopy before the selection brush may be set on it.
                    if (fd == null)
                    {
                        thisCharFormat = m_cfInit.ShallowCopy();
                    }
                    else
                    {
                        thisCharFormat = fd.ApplyToCharacterFormat(m_cfInit);
                    }

                    if (m_selection)
                    {
                        thisCharFormat.Brush = SystemBrushes.HighlightText;
                    }

                    img = sdu.DrawString(obj.Value.ToString(), thisCharFormat);
                    m_cache.Store(ce, img);
                }

                DestGraphics.DrawImage(img, Origin);
            }
            return null;
        }
        public override object VisitParagraphEndpoint(ParagraphEndpoint obj)
        {
            return null;
        }
        public override object VisitFormatData(FormatData obj)
        {
            return null;
        }
        /// <summary>
        /// No overlap draws nothing. Partial overlap draws only the overlapping part as a new line,
        /// shifted right. Full containment renders the whole line into a cached bitmap.
        /// </summary>
        public override object VisitLine(Line obj)
        {
            if (!obj.Intersects(m_drawnInterval)) return null;

            if (!m_drawnInterval.Contains(obj))
            {
                PointF nextOrigin = Origin;
                Line actualIntersectLine = new Line(obj.Intersect(m_drawnInterval));
                
                // Example: a line starting at position 10, with the drawn interval starting at 14,
                // moves right by the measured width of positions 10 to 14.
                nextOrigin.X += (m_msr.Measure(new Line(obj.Begin, actualIntersectLine.Begin))).Width;
                
                Draw(actualIntersectLine, nextOrigin, DestGraphics);

                return null;
            }

            FormatData prevFormatData = obj.Begin.GetPreviousFormatData();
            // The key pairs the format in effect before the line with the line's text from the
            // string-conversion visitor.
            VisitorCacheEntry cfEntry = new VisitorCacheEntry(prevFormatData, strconv.Visit(obj));
            
            Image img;
            if(m_cache.IsStored(cfEntry))
            {
                img = m_cache.Get(cfEntry);
            }
            else
            {
                Size imgSize;
                imgSize = Size.Ceiling(m_msr.Measure(obj));
                // A zero measured width or height gives a 1x1 bitmap, since Bitmap cannot be
                // created with a zero dimension.
                if (imgSize.Width == 0 || imgSize.Height == 0)
                    imgSize = new Size(1, 1);
                else
                {
                    // Adds twice the measured gaps plus two pixels around the measured size; words
                    // use four.
                    imgSize.Width += (int)((m_vertGap) * 2 + 2);
                    imgSize.Height += (int)(m_horizGap * 2);
                }
                img = new Bitmap(imgSize.Width, imgSize.Height);
                Graphics gr = Graphics.FromImage(img);

                PointF nextOrigin = new PointF(0, 0);

                Position pos = obj.Begin;
                while (pos < obj.End)
                {
                    IPointable currentItem = pos.Where;
                    // At the first element of a word that ends before the line's end, or at its
                    // end after the line's first item, the whole word is drawn at once and pos
                    // jumps to the word's end.
                    if (currentItem is Element && pos == currentItem.Parent.Begin)
                    {
                        if (currentItem.Parent.End < obj.End || (pos != obj.Begin && currentItem.Parent.End == obj.End))
                        {
                            Word currentWord = (Word)currentItem.Parent;
                            // Force-draw is true so the nested word and character visits paint
                            // into this bitmap.
                            Draw(currentWord, nextOrigin, gr, true, false, null);
                            SizeF sz = m_msr.Measure(currentWord);
                            nextOrigin.X += sz.Width;
                            pos = currentWord.End;
                            continue;
                        }
                    }
                    // Anything not handled as a whole word is drawn alone and pos moves one item
                    // forward.
                    Draw(currentItem, nextOrigin, gr, true, false, null);
                    SizeF itemSize = m_msr.Measure(currentItem);
                    nextOrigin.X += itemSize.Width;
                    pos++;
                }
                gr.Dispose();

                m_cache.Store(cfEntry, img);
            }


            PointF o = Origin;
            // The bitmap is skipped when it lies fully left or right of the clip bounds.
            if (o.X + img.Width < DestGraphics.ClipBounds.Left || o.X > DestGraphics.ClipBounds.Right) return null; // don't actually draw it if it is too far left or right

            DestGraphics.DrawImage(img, Origin);
            return null;
        }
        /// <summary>
        /// Splits the interval at paragraph endpoints, drawing each piece as a line. Each following
        /// piece starts lower by the height of the line just drawn.
        /// </summary>
        public override object VisitInterval(Interval obj)
        {
            PointF nextOrigin = Origin;
            bool bReachedEndpoint = false;
            Position begin = obj.Begin;
            for (Position pos = obj.Begin; pos < obj.End; pos++)
            {
                if (pos.Where is ParagraphEndpoint)
                {
                    Line l = new Line(begin, pos);
                    Draw(l, nextOrigin, DestGraphics);
                    SizeF sz = m_msr.Measure(l);
                    nextOrigin.Y += sz.Height;
                    // The loop's own increment steps past the endpoint to the start of the next
                    // paragraph.
                    if (pos.HasNext && new Position(pos.Where.GetNext()) < obj.End)
                    {
                        begin = new Position(pos.Where.GetNext());
                    }
                    else
                    {
                        // The endpoint was the last item before the interval's end, so no tail
                        // remains to draw.
                        bReachedEndpoint = true;
                        break;
                    }
                }
            }
            // Draws the remaining part after the last endpoint, or the whole interval if it
            // contained no endpoint.
            if (!bReachedEndpoint)
            {
                Draw(new Line(begin, obj.End), nextOrigin, DestGraphics);
            }

            return null;
        }

        public override object VisitLineCollection(LineCollection obj)
        {
            if (obj.Count == 0) return null;
            
            int firstDrawnLineIndex = obj.GetContainingLineIndex(m_drawnInterval.Begin);
            if (firstDrawnLineIndex == -1)
            {
                if (m_drawnInterval.Begin < obj[0].Begin)
                {
                    firstDrawnLineIndex = 0;
                }
                else
                {
                    return null;
                }
            }

            // An interval ending at or after the last line's end is clamped to the last line;
            // otherwise an end outside every line draws nothing.
            int lastDrawnLineIndex = obj.GetContainingLineIndex(m_drawnInterval.End);
            if (lastDrawnLineIndex == -1)
            {
                if (m_drawnInterval.End >= obj[obj.Count - 1].End)
                {
                    lastDrawnLineIndex = obj.Count - 1;
                }
                else
                {
                    return null;
                }
            }

            PointF nextOrigin = Origin;
            float lineIncrement = m_msr.Measure(obj[0]).Height;

            nextOrigin.Y += lineIncrement * firstDrawnLineIndex;
            int i;
            
            for (i = firstDrawnLineIndex; i <= lastDrawnLineIndex; i++)
            {
                Draw(obj[i], nextOrigin, DestGraphics);
        
                nextOrigin.Y += lineIncrement;
            }

            return null;
        }

        /// <summary>
        /// Whitespace words are skipped. A word that is not force-drawn or not wholly inside the
        /// drawn interval is cut to the overlap and drawn as a line. Otherwise its elements are
        /// rendered into a cached bitmap.
        /// </summary>
        public override object VisitWord(Word obj)
        {
            if (obj.IsWhiteSpace) return null; // ignore spaces, assume lines containing them have been visited already

            if (!ForceDraw || !m_drawnInterval.Contains(obj))
            {
                if (!m_drawnInterval.Intersects(obj)) return null;
                PointF nextOrigin = Origin;
                Line actualIntersectLine = new Line(m_drawnInterval.Intersect(obj));
                
                nextOrigin.X += (m_msr.Measure(new Line(obj.Begin, actualIntersectLine.Begin))).Width;
                
                Draw(actualIntersectLine, nextOrigin, DestGraphics);

                return null;
            }

            FormatData prevFormatData = obj.Begin.GetPreviousFormatData();
            VisitorCacheEntry cfEntry = new VisitorCacheEntry(prevFormatData, strconv.Visit(obj));
            
            Image img;
            if(m_cache.IsStored(cfEntry))
            {
                img = m_cache.Get(cfEntry);
            }
            else
            {
                Size imgSize;
                imgSize = Size.Ceiling(m_msr.Measure(obj));
                if (imgSize.Width == 0 || imgSize.Height == 0)
                    imgSize = new Size(1, 1);
                else
                {
                    imgSize.Width += (int)(m_vertGap * 2 + 4);
                    imgSize.Height += (int)(m_horizGap * 2);
                }
                img = new Bitmap(imgSize.Width, imgSize.Height);
                Graphics gr = Graphics.FromImage(img);

                PointF nextOrigin = new PointF(0, 0);

                // Tracks the latest format data met inside the word, so the characters after it
                // are drawn with that format instead of looking it up again.
                FormatData lastUsedFormatData = prevFormatData;
                for (int i = 0; i < obj.Size; i++)
                {
                    Draw(obj[i], nextOrigin, gr, true,true,lastUsedFormatData);
                    SizeF sz = m_msr.Measure(obj[i]);
                    nextOrigin.X += sz.Width;
                    if (obj[i] is FormatData)
                    {
                        lastUsedFormatData = (FormatData)obj[i];
                    }
                }
                gr.Dispose();

                m_cache.Store(cfEntry, img);
            }

            DestGraphics.DrawImage(img, Origin);

            return null;
        }

        #region Properties
        private Graphics DestGraphics
        {
            get { return (Graphics) m_dests.Peek();}
        }
        private PointF Origin
        {
            get { return (PointF) m_origins.Peek();}
        }
        private bool ForceDraw
        {
            get { return (bool) m_forceDraws.Peek(); }
        }
        /// <summary>
        /// Any non-boolean entry counts as specified, including null.
        /// </summary>
        private bool FormatDataSpecified
        {
            get { return !(m_formatDatas.Peek() is bool); }
        }
        private FormatData GivenFormatData
        {
            get { return (FormatData) m_formatDatas.Peek(); }
        }
        #endregion
    }
}
