/*
 * Models a word as a run of Character and FormatData elements inside a Paragraph, whose characters
 * are all whitespace or all non-whitespace. The constructors, Split, SplitInPositions and
 * MergeWithNext reshape words by cloning elements into another word and deleting the originals.
 * These changes are wrapped in BeginChildrenChanges/EndChildrenChanges on the word and, for
 * splits, on the paragraph. When a child change that shifts indexes is reported while
 * ChildrenChanging is false, ReportChildChange repairs the word: it deletes an empty word, drops
 * doubled format marks and splits it at whitespace boundaries.
 */
using System;
using System.Collections;
namespace ObriRex.ActionSet.RibbonUI.Helpers
{
    internal class Word : ContainedTextContainerBase, IVisitable
    {
        public Word(Paragraph parent, char firstCharacter) : base(parent) { AddChildAtEnd(new Character(this, firstCharacter)); }
        public Word(Paragraph parent, Element firstElement) : base(parent) { AddChildAtEnd(firstElement.Clone(this)); }
        /// <summary>
        /// Empty strings and strings with a line break are rejected, and every character must share
        /// the whitespace kind of the first one: "ab" is accepted, "a b" throws ArgumentException.
        /// </summary>
        public Word(Paragraph parent, string str)
            : base(parent)
        {
            if (str.Length == 0) { throw new ArgumentException(); }
            if (str.IndexOfAny(new char[] { '\r', '\n' }) != -1) { throw new ArgumentException(); }
            BeginChildrenChanges();
            // first we add the first character to make sure the range checking is done correctly
            AddChildAtEnd(new Character(this, str[0]));
            for (int i = 1; i < str.Length; i++)
            {
                // IsWhiteSpace reads the single character added above, so each later character is
                // compared with str[0].
                if (IsWhiteSpace != char.IsWhiteSpace(str[i]))
                {
                    throw new ArgumentException();
                }
            }
            // we know this whole word is of one type
            for (int i = 1; i < str.Length; i++)
            {
                AddChildAtEnd(new Character(this, str[i]));
            }
            EndChildrenChanges();
        }
        /// <summary>
        /// Creates an empty word; Split and Clone fill it after construction.
        /// </summary>
        private Word(Paragraph parent) : base(parent) { }
        public override object AcceptVisitor(FTBVisitor visitor)
        {
            return visitor.VisitWord(this);
        }

        /// <summary>
        /// Sorts the positions and rejects duplicates and any position at or outside the word's
        /// bounds. It then works from the back: for five elements and positions on elements 1 and
        /// 3, the first pass builds [3,4] and deletes 4 and 3, the second builds [1,2]. This word
        /// keeps [0], and the new words go in at SelfIndex+1 and SelfIndex+2.
        /// </summary>
        public void SplitInPositions(Position[] pos)
        {
            Array.Sort(pos);
            Word[] newWords = new Word[pos.Length + 1];
            for (int i = 0; i < pos.Length - 1; i++)
            {
                if (pos[i] == pos[i + 1]) { throw new ArgumentException(); }
            }
            if (pos[0] <= Begin || pos[pos.Length - 1] >= End) { throw new ArgumentException(); }
            Parent.BeginChildrenChanges();
            BeginChildrenChanges();
            // splitting!
            int curWordIndex = newWords.Length - 1;
            int curPosIndex = pos.Length - 1;
            int curElemIndex = Size - 1;
            while (curWordIndex > 0)
            {
                // new word is created before the element in the old word, with index curElemIndex
                int lastElemOfNewWordIndex = pos[curPosIndex].Where.SelfIndex;
                Word newWord = new Word(Parent, this[lastElemOfNewWordIndex]);
                newWord.BeginChildrenChanges();
                for (int newWordElemI = lastElemOfNewWordIndex + 1; newWordElemI <= curElemIndex; newWordElemI++)
                {
                    newWord.AddChildAtEnd(this[newWordElemI].Clone(newWord));
                }
                // we delete only the elements that are in the new word
                for (int curDelI = curElemIndex; curDelI >= lastElemOfNewWordIndex; curDelI--)
                {
                    this[curDelI].DeleteSelf();
                }
                newWords[curWordIndex] = newWord; curWordIndex--; curPosIndex--; curElemIndex = lastElemOfNewWordIndex - 1;
            }
            for (int i = 1; i < newWords.Length; i++)
            {
                // Inserting in ascending order puts each new word directly after the one inserted
                // before it, so SelfIndex + i stays correct.
                Parent.AddChild(newWords[i], SelfIndex + i);
            }
            for (int i = 1; i < newWords.Length; i++)
            {
                newWords[i].EndChildrenChanges();
            }
            EndChildrenChanges();
            Parent.EndChildrenChanges();
        }
        /// <summary>
        /// Moves the elements from the split element to the end into a new word and inserts that
        /// word directly after this one. Positions at or outside the word's bounds throw
        /// ArgumentException.
        /// </summary>
        public void Split(Position where)
        {
            Parent.BeginChildrenChanges();
            BeginChildrenChanges();
            if (where <= Begin || where >= End) { throw new ArgumentException(); }
            Word newWord = new Word(Parent);
            newWord.BeginChildrenChanges();
            int splitIndex = where.Where.SelfIndex;
            for (int i = splitIndex; i < Size; i++)
            {
                // we keep the first letter in this, and move 
                newWord.AddChildAtEnd(this[i].Clone(newWord));
            }
            // Deleting from the back keeps the lower indexes valid during removal.
            for (int i = Size - 1; i >= splitIndex; i--)
            {
                this[i].DeleteSelf();
            }
            EndChildrenChanges();
            Parent.AddChild(newWord, SelfIndex + 1);
            newWord.EndChildrenChanges();
            Parent.EndChildrenChanges();
        }

        /// <summary>
        /// Returns false when this word is the last or the second-to-last child of the paragraph.
        /// Otherwise merging is allowed if this word holds only format marks, or if both words have
        /// the same whitespace kind.
        /// </summary>
        public bool CanMergeWithNext()
        {
            if (SelfIndex >= (Parent.Size - 2)) { return false; }
            Word nextWord = (Word)Parent[SelfIndex + 1];

            bool onlyFormatMarks = true;
            for (int i = 0; i < Size; i++)
            {
                if (!(this[i] is FormatData)) { onlyFormatMarks = false; break; }
            }
            if (onlyFormatMarks) { return true; }
            else
            {
                return IsWhiteSpace == (nextWord.IsWhiteSpace);
            }
        }
        public void MergeWithNext()
        {
            // merge with the next one
            Word nextWord = (Word)Parent[SelfIndex + 1];
            BeginChildrenChanges();
            for (int i = 0; i < nextWord.Size; i++)
            {
                AddChildAtEnd(nextWord[i].Clone(this));
            }
            EndChildrenChanges();
            // The change is reported after the bracket closes, so ReportChildChange's correction
            // runs on the merged elements.
            ReportChildChange(true);
            nextWord.DeleteSelf();
        }

        public override bool CanDeleteChild(int index) { return true; }
        public override bool CanAddChild(IContainable child, int position) { return ((child is Character) || (child is FormatData)); }
        public override IContainable Clone(TextContainer parent)
        {
            // The parent is cast to Paragraph, so any other container type throws.
            Word word = new Word((Paragraph)parent);
            for (int i = 0; i < this.Size; i++)
            {
                word.AddChildAtEnd(this[i].Clone(word));
            }
            return word;
        }

        /// <summary>
        /// Elements a, b, space, space, c produce boundary positions on the first space and on c,
        /// so the word is split into "ab", "  " and "c". A single format mark between two
        /// characters is skipped when their kinds are compared.
        /// </summary>
        public override void ReportChildChange(bool indexesChanged)
        {
            base.ReportChildChange(indexesChanged);
            if (indexesChanged && !ChildrenChanging)
            {
                // correction:
                if (Size == 0) { DeleteSelf(); return; }
                // 1de correction: tekens worden verdeeld in verschillende woorden: whitespace / non-whitespace
                int i;
                for (i = 0; i < Size - 1; i++)
                {
                    if (this[i] is FormatData && this[i + 1] is FormatData) { this[i].DeleteSelf(); }
                }
                ArrayList posArr = null;
                Character character;
                for (i = Size - 1; i > 0; i--)
                {
                    if (this[i] is Character)
                    {
                        character = null;
                        if (this[i - 1] is Character) { character = (Character)this[i - 1]; }
                        else
                        {
                            if (i == 1) { break; }
                            // This cast relies on the previous pass, which leaves no two format
                            // marks next to each other.
                            character = (Character)this[i - 2];
                        }
                        if (((Character)this[i]).IsWhitespace != character.IsWhitespace)
                        {
                            if (posArr == null) { posArr = new ArrayList(); }
                            posArr.Add(new Position(this[i]));
                        }
                    }
                }
                if (posArr != null) { SplitInPositions((Position[])posArr.ToArray(typeof(Position))); }
            }
        }

        public override void DeleteSelf()
        {
            // Opens a children-change bracket on this word before the base class deletes its
            // children and removes it from the paragraph.
            BeginChildrenChanges();
            base.DeleteSelf();
        }

        public override string ToString()
        {
            FTBToStringConversionVisitor visitor = new FTBToStringConversionVisitor(false);
            return (string)visitor.VisitWord(this);
        }
        public override Position Begin { get { return new Position(this[0]); } }
        public override IPointable BeginObj { get { return this[0]; } }
        /// <summary>
        /// Uses the first Character element, so [FormatData, 'x'] is not whitespace, while a word
        /// that holds only format marks counts as whitespace.
        /// </summary>
        public bool IsWhiteSpace
        {
            get
            {
                if (this[0] is Character) { return char.IsWhiteSpace(((Character)this[0]).m_value); }
                else
                {
                    for (int i = 0; i < Size; i++)
                    {
                        if (this[i] is Character)
                        {
                            return ((Character)this[i]).IsWhitespace;
                        }
                    }
                    return true;
                }
            }
        }
        public new Paragraph Parent { get { return (Paragraph)base.Parent; } }
        public new Element this[int i] { get { return (Element)base[i]; } }
    }
}
