/*
 * Represents a character location in a formatted text tree by the object's uid, and caches the
 * resolved object while the text is locked so repeated reads skip the uid lookup. Positions
 * convert to and from integer offsets by summing sibling lengths, and they order themselves by
 * walking the container tree. GetPreviousFormatData searches backward for the nearest FormatData
 * and stores its answer on elements and paragraph endpoints, tagged with the text's VersionIndex.
 * Line wraps an Interval for visitor dispatch, and EmbeddedEditBoxOptions holds the layout
 * settings of an embedded edit box.
 */
using System;
using System.Reflection.Emit;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;


namespace ObriRex.ActionSet.RibbonUI.Helpers
{
    /// <summary>
    /// Struct containing a reference to a character in text.
    /// </summary>
    internal struct Position : IComparable
    {
        /// <summary>
        /// Resolved object, valid only while the text stays locked with the lock index held in
        /// m_lockIndex; otherwise Where looks the object up again by m_uid.
        /// </summary>
        private IPointable m_where;
        private int m_lockIndex;
        /// <summary>
        /// Stable identity of the referenced object; Where moves it to a successor's uid when the
        /// original has been deleted.
        /// </summary>
        private int m_uid;
        private FormattedTextBox m_container;

        /// <summary>
        /// When the text is locked, the lock index and object are recorded so Where can return the
        /// object directly; otherwise -1 and null force a uid lookup on every read.
        /// </summary>
        public Position(IPointable where)
        {
            m_uid = where.Uid;
            m_container = where.Parent.GetEntireTextObject().Parent;
            EntireText et = m_container.TextObject;
            if (et.Locked)
            {
                m_lockIndex = et.LockIndex;
                m_where = where;
            }
            else
            {
                m_lockIndex = -1;
                m_where = null;
            }
        }

        /// <summary>
        /// Returns position Where in range 0..Length.
        /// </summary>
        public int ToInteger()
        {
            // Climbs from Where toward the root, adding the lengths of all earlier siblings at
            // each level; the loop ends when a parent is not IContainable.
            int index = 0;
            IContainable w = this.Where;
            while (w != null)
            {
                for (int i = 0; i < w.SelfIndex; i++)
                    index += w.Parent[i].Length;
                w = w.Parent as IContainable;
            }
            return index;
        }

        /// <summary>
        /// Descends from the whole text, skipping children whose length does not reach the
        /// remaining offset. For example, with children of lengths 3 and 4, index 5 skips the first
        /// child (5-3=2) and continues into the second child at offset 2, until an IPointable is
        /// reached.
        /// </summary>
        static public Position FromInteger(int index, EntireText entireText)
        {
            int ind = index;
            TextContainer textContainer = entireText;
            // Offsets equal to or past Length are rejected, so the end of the text cannot be
            // produced here.
            if (index >= entireText.Length)
                throw new System.IndexOutOfRangeException();
            while (true)
            {
                int i = 0;
                while (textContainer[i].Length <= ind)
                {
                    ind -= textContainer[i].Length;
                    i++;
                }
                if (textContainer[i] is IPointable)
                    return new Position((IPointable)textContainer[i]);
                textContainer = (TextContainer)textContainer[i];
            }
        }

        public override bool Equals(object obj)
        {
            // A Position compares by its resolved object; any other object is compared directly
            // with Where.
            if (obj is Position)
                return Where.Equals(((Position)obj).Where);
            return Where.Equals(obj);
        }

        public override int GetHashCode()
        {
            // Derived only from Where's hash, so it agrees with Equals.
            return 123456 ^ Where.GetHashCode();
        }

        /// <summary>
        /// Walks backward from Where to the nearest FormatData and returns null if the start is
        /// reached without one. Runs of words or paragraphs that contain no format data are jumped
        /// over in one step. Caches on elements and paragraph endpoints count only when their
        /// version equals the text's current VersionIndex.
        /// </summary>
        public FormatData GetPreviousFormatData()
        {
            FormatData res = null;

            // used to remove cache for some objects
            int max_index = -1;
            int min_index = -1;

            IPointable pointer = this.Where;
            int version = GetParagraph(pointer).GetEntireTextObject().VersionIndex;

            while (pointer.HasPrev)
            {
                if (pointer is Element)
                {
                    Element el = (Element)pointer;
                    if (el.m_prevFormatDataCacheVersion == version)
                    {
                        res = el.m_prevFormatDataCache;
                        break;
                    }
                }

                pointer = pointer.GetPrev();

                if (pointer is FormatData)
                {
                    res = (FormatData)pointer;
                    break;
                }
                // If the word's paragraph holds no format data, jump to the object before the
                // paragraph's first object, or to that first object when nothing precedes it.
                if (pointer is Element && !((Word)pointer.Parent).Parent.ContainsFormatData())
                {
                    if (((Word)pointer.Parent).Parent.BeginObj.HasPrev)
                        pointer = ((Word)pointer.Parent).Parent.BeginObj.GetPrev();
                    else
                        pointer = ((Word)pointer.Parent).Parent.BeginObj;
                }
                if (pointer is ParagraphEndpoint)
                {
                    ParagraphEndpoint pe = (ParagraphEndpoint)pointer;
                    if (pe.m_prevFormatDataCacheVersion == version)
                    {
                        res = pe.m_prevFormatDataCache;
                        break;
                    }
                }
                if (pointer is ParagraphEndpoint &&
                    !pointer.Parent.ContainsFormatData())
                {
                    Paragraph p = (Paragraph)pointer.Parent;
                    EntireText et = p.Parent;
                    int pi = p.SelfIndex;
                    // this variable is used to remove cache of object's
                    // before the begginning of the loop
                    max_index = Math.Max(max_index, pi);
                    bool exit = false;
                    // Steps back over consecutive earlier paragraphs that have no format data,
                    // stopping early on any endpoint whose cache is current.
                    while (pi > 0 && !et[pi - 1].ContainsFormatData())
                    {
                        pi--;
                        if (et[pi].m_endpoint.m_prevFormatDataCacheVersion == version)
                        {
                            res = et[pi].m_endpoint.m_prevFormatDataCache;
                            exit = true;
                            break;
                        }
                    }
                    // this variable is used to remove cache of object's
                    // which previous formatdata has been changed
                    min_index = pi;
                    if (exit)
                        break;
                    // Continues from the object just before the earliest paragraph still to be
                    // searched.
                    Position beginParagraph = pointer.Parent.Begin;
                    if (beginParagraph.HasPrev)
                    {
                        Position prevParagraph = beginParagraph.Prev();
                        pointer = prevParagraph.Where;
                    }
                    else
                        pointer = beginParagraph.Where;
                }
                // 2nd part of the fix - otherwise it could not find any formatdata
                // in the first paragraph...
                if (pointer is Element && !((Word)pointer.Parent).ContainsFormatData())
                {
                    // Jumps to the first word of the run of preceding words without format data;
                    // the next GetPrev then moves before that run.
                    if (((Word)pointer.Parent).SelfIndex > 0)
                    {
                        Paragraph p = ((Word)pointer.Parent).Parent;
                        int pi = ((Word)pointer.Parent).SelfIndex;
                        while (pi > 0 && !((Word)p[pi - 1]).ContainsFormatData())
                            pi--;
                        Position beginPrevSyll = ((Word)p[pi]).Begin;
                        pointer = beginPrevSyll.Where;
                    }
                    else
                        pointer = ((Word)pointer.Parent).Begin.Where;
                }
            }

            // add cache...
            pointer = Where;
            if (pointer is Element)
            {
                Element el = (Element)pointer;
                el.m_prevFormatDataCacheVersion = version;
                el.m_prevFormatDataCache = res;
            }
            if (max_index > 0)
            {
                EntireText et = pointer.Parent.GetEntireTextObject();
                for (int i = min_index; i <= max_index; i++)
                {
                    et[i].m_endpoint.m_prevFormatDataCache = res;
                    et[i].m_endpoint.m_prevFormatDataCacheVersion = et.VersionIndex;
                }
            }

            return res;
        }

        public Paragraph GetParagraph()
        {
            return GetParagraph((IContainable)this.Where.Parent);
        }

        /// <summary>
        /// Climbs parents until a Paragraph is found; obj must have a Paragraph ancestor, or the
        /// cast to IContainable fails at the top of the tree.
        /// </summary>
        static public Paragraph GetParagraph(IContainable obj)
        {
            while (!(obj is Paragraph))
                obj = (IContainable)obj.Parent;
            return (Paragraph)obj;
        }

        public int GetIndexInParagraph()
        {
            // Returns the index, within the paragraph, of the paragraph's direct child that
            // contains Where.
            IContainable w = this.Where;
            while (!(w.Parent is Paragraph))
                w = (IContainable)w.Parent;
            return w.SelfIndex;
        }

        public Position Next()
        {
            return new Position(this.Where.GetNext());
        }

        public Position Prev()
        {
            return new Position(this.Where.GetPrev());
        }

        static public Position Max(Position a, Position b)
        {
            // On a tie b is returned; Min also returns b on a tie.
            if (b < a)
                return a;
            return b;
        }

        static public Position Min(Position a, Position b)
        {
            if (a < b)
                return a;
            return b;
        }

        public int CompareTo(object obj)
        {
            // Only Positions can be compared; any other argument throws.
            if (!(obj is Position))
                throw new InvalidOperationException();
            Position pos = (Position)obj;
            if (this < pos)
                return -1;
            if (this == pos)
                return 0;
            return 1;
        }

        /// <summary>
        /// Siblings compare by SelfIndex, and objects sharing a grandparent compare by their
        /// parents' indexes. Two Elements, or two endpoints, climb in step until their parents
        /// match. For mixed kinds the paragraphs decide, and within one paragraph an Element sorts
        /// before the endpoint.
        /// </summary>
        static public bool LessThan(IContainable a0, IContainable b0)
        {
            if (a0.Parent == b0.Parent)
                return a0.SelfIndex < b0.SelfIndex;

            if (((IContainable)a0.Parent).Parent == ((IContainable)b0.Parent).Parent)
                return ((IContainable)a0.Parent).SelfIndex < ((IContainable)b0.Parent).SelfIndex;


            if (a0 is Element && b0 is Element || a0 is ParagraphEndpoint && b0 is ParagraphEndpoint)
            {
                // Lockstep climbing relies on both objects sitting at the same depth.
                do
                {
                    a0 = (IContainable)a0.Parent;
                    b0 = (IContainable)b0.Parent;
                } while (a0.Parent != b0.Parent);
                return a0.SelfIndex < b0.SelfIndex;
            }

            Paragraph pa = GetParagraph(a0);
            Paragraph pb = GetParagraph(b0);

            if (pa.SelfIndex == pb.SelfIndex)
                return a0 is Element;

            return pa.SelfIndex < pb.SelfIndex;
        }


        /// <summary>
        /// All ordering operators reduce to LessThan on the resolved objects.
        /// </summary>
        public static bool operator <(Position a, Position b)
        {
            return LessThan(a.Where, b.Where);
        }

        public static bool operator <(IPointable a, Position b)
        {
            return LessThan(a, b.Where);
        }
        public static bool operator <=(IPointable a, Position b)
        {
            return !(a > b);
        }
        public static bool operator >=(IPointable a, Position b)
        {
            return !(a < b);
        }
        public static bool operator >(IPointable a, Position b)
        {
            return LessThan(b.Where, a);
        }

        public static bool operator <(Position a, IPointable b)
        {
            return LessThan(a.Where, b);
        }
        public static bool operator <=(Position a, IPointable b)
        {
            return !(a > b);
        }
        public static bool operator >=(Position a, IPointable b)
        {
            return !(a < b);
        }
        public static bool operator >(Position a, IPointable b)
        {
            return LessThan(b, a.Where);
        }

        /// <summary>
        /// Equality is reference identity of the resolved objects.
        /// </summary>
        public static bool operator ==(Position a, Position b)
        {
            return (a.Where == b.Where);
        }
        public static bool operator ==(IPointable a, Position b)
        {
            return (a == b.Where);
        }
        public static bool operator ==(Position b, IPointable a)
        {
            return (a == b.Where);
        }

        public static bool operator !=(Position a, Position b)
        {
            return !(a == b);
        }
        public static bool operator !=(IPointable a, Position b)
        {
            return !(a == b);
        }
        public static bool operator !=(Position b, IPointable a)
        {
            return !(a == b);
        }

        public static bool operator <=(Position a, Position b)
        {
            return a < b || a == b;
        }

        public static bool operator >=(Position a, Position b)
        {
            return !(a < b);
        }

        /// <summary>
        /// Greater means neither less nor equal under LessThan and reference identity.
        /// </summary>
        public static bool operator >(Position a, Position b)
        {
            return !(a < b) && !(a == b);
        }

        /// <summary>
        /// Returns a new Position on the next object; the uid is taken from that object.
        /// </summary>
        public static Position operator ++(Position a)
        {
            a = new Position(a.Where.GetNext());
            return a;
        }

        public static Position operator --(Position a)
        {
            a = new Position(a.Where.GetPrev());
            return a;
        }

        /// <summary>
        /// Skips the lookup when the text is still under the same lock. Otherwise the object is
        /// found by uid, and the Successor chain is followed past deleted objects. m_uid is updated
        /// so later lookups land on the live object directly.
        /// </summary>
        public IPointable Where
        {
            get
            {
                EntireText text = m_container.TextObject;
                if (text.Locked && text.LockIndex == m_lockIndex)
                    return m_where;
                IPointable where = text.GetObjectByUid(m_uid);
                if (where.IsDeleted)
                {
                    while (where.IsDeleted)
                        where = where.Successor;
                    m_uid = where.Uid;
                }
                // The object is cached only while locked, because an unlocked text may change
                // before the next read.
                if (text.Locked)
                {
                    m_where = where;
                    m_lockIndex = text.LockIndex;
                }
                return where;
            }
        }

        public bool HasNext
        {
            get { return Where.HasNext; }
        }

        public bool HasPrev
        {
            get { return Where.HasPrev; }
        }
    }

    /// <summary>
    /// Represents interval on line between begin and end positions.
    /// </summary>
    internal class Line : Interval
    {
        public Line(Interval i)
            : base(i.Begin, i.End)
        {
        }

        public Line(Position begin, Position end)
            : base(begin, end)
        {
        }

        /// <summary>
        /// Double dispatch, so a visitor handles a Line through VisitLine.
        /// </summary>
        public override object AcceptVisitor(FTBVisitor visitor)
        {
            return visitor.VisitLine(this);
        }
    }

    [ToolboxItem(false),
    DesignTimeVisible(false)]
    internal class EmbeddedEditBoxOptions
    {
        public EmbeddedEditBoxPosition Position;
        public bool UseEditBoxBackColor;
        public int LeftPadding;
        public int RightPadding;
        public EmbeddedEditBoxOptions()
        {
            // The defaults fill the available area, keep the control's own back color and use no
            // padding.
            Position = EmbeddedEditBoxPosition.Fill;
            UseEditBoxBackColor = false;
            LeftPadding = 0;
            RightPadding = 0;
        }
        /// <summary>
        /// Total horizontal padding, the sum of the left and right sides.
        /// </summary>
        public int Padding
        {
            get
            {
                return LeftPadding + RightPadding;
            }
        }
    }

}
