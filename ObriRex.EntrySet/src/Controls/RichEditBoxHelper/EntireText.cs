using System;
using System.ComponentModel;
using System.Globalization;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Printing;
using ObriRex.EntrySet.Controls.RichEditBoxHelper;

namespace ObriRex.EntrySet.Controls.RichEditBoxHelper
{
	/// <summary>
	/// Structure that holds the whole text inside
    /// the editor, divided to paragraphs.
	/// This contains the whole content of the RichEditBox.
	/// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
	internal class EntireText : TextContainer, IVisitable, ICloneable
	{
		#region private members

        private Hashtable m_uids;
        private int m_lastUid;
        private RichEditBox m_parent;		// RichEditBox containing this string

        private int m_lockDepth;			// Current depth of nested locks
        private int m_lockIndex;			// Increased on each Lock or Unlock

		#endregion
		#region public methods
		public void InitPrivateMembers(RichEditBox parent)
		{
            m_uids = new Hashtable();
            m_lastUid = 0;
            m_parent = parent;
      					
            m_lockDepth = 0;
		}

		/// <summary>
		/// Constructs empty formatted string with one empty
		/// paragraph inside.
		/// </summary>
		/// <param name="parent">RichEditBox containing this structure</param>
		public EntireText(RichEditBox parent)
		{
			InitPrivateMembers(parent);

			// The text always holds at least one paragraph, because Begin and End read this[0] and
			// this[Size-1].
			AddChildAtEnd(new Paragraph(this));
	  	}
		
		/// <summary>
		/// Constructs formatted string from given string
		/// </summary>
		/// <param name="parent">RichEditBox containing this structure</param>
		/// <param name="str">String that contains text</param>
		public EntireText(RichEditBox parent, string str)
		{
			InitPrivateMembers(parent);

			// Remove CRs that can exist in string from Clipboard
			while (str.IndexOf('\r') != -1)
				str = str.Remove(str.IndexOf('\r'), 1);

            // Split always gives at least one item. An empty string yields one empty paragraph,
            // and a trailing '\n' yields a trailing empty paragraph.
            string[] paragraphs = str.Split('\n');
            int pos = 0;

			for (int i = 0; i < paragraphs.Length; i++)
            {
                AddChildAtEnd(new Paragraph(this, paragraphs[pos]));
                pos++;
            }
        }

        /// <summary>
        /// Locks string. Used during Format, Ajust and similar operations
        /// </summary>
        public void Lock()
        {
            // Only the outermost Lock and Unlock change m_lockIndex, so nested pairs leave it
            // alone. Starting from zero, the index is odd while locked and even while unlocked. A
            // caller can compare saved values to see whether a lock cycle has happened in between.
            if (m_lockDepth == 0)
                m_lockIndex++;
            m_lockDepth++;
        }

        /// <summary>
        /// Unlocks string. Used during Format, Ajust and similar operations
        /// </summary>
        public void Unlock()
        {
            // Unlock must be paired with an earlier Lock. An extra Unlock drives the depth below
            // zero, and Locked then reports false.
            m_lockDepth--;
            if (m_lockDepth == 0)
                m_lockIndex++;
        }

        /// <summary>
        /// Finds position and length of a string
        /// </summary>
        /// <param name="str">String to find</param>
        /// <param name="start">Position in text to start search</param>
        /// <returns>Start of string format if found, otherwise Begin</returns>
        public Interval FindString(string str, Position start)
        {
            ToStringConversionVisitor vis = Parent.m_Txtconv;
            // Compares the pattern one element at a time, case-sensitively: each element's text
            // must equal the next piece of str. The match runs from i up to j, the first element
            // after it.
            for (Position i = start; i < End; i++)
            {
                Position j = i;
                int pos = 0;
                string cur = vis.ToString(j.Where);
                while (j < End && pos < str.Length && pos + cur.Length <= str.Length && str.Substring(pos, cur.Length) == cur)
                {
                    pos += cur.Length;
                    j++;
                    cur = vis.ToString(j.Where);
                }
                if (pos == str.Length)
                    return new Interval(i, j);
            }
            // When nothing matches, an empty interval at Begin is returned, so callers must check
            // for zero length rather than for null.
            return new Interval(Begin, Begin);
        }

        /// <summary>
        /// Finds position and length of all strings
        /// </summary>
        /// <param name="str">String to find</param>
        /// <param name="start">Position in text to start search</param>
        /// <returns>Start of string format if found, otherwise Begin</returns>
        public Interval[] FindAllStrings(string str, Position start)
        {
            ArrayList intervals = new ArrayList();

            ToStringConversionVisitor vis = Parent.m_Txtconv;
            Position i = start;
            // The start advances by one element even after a hit, so overlapping occurrences are
            // all reported. For example, "aa" in "aaa" gives two intervals.
            while (i < End)
            {
                Position j = i;
                int pos = 0;
                string cur = vis.ToString(j.Where);
				
                // An element that converts to "\r\n" can never start a match, so it is skipped as
                // a start position.
                if (cur == "\r\n") 
                {
                    i++;
                    continue;
                }

                // If the first element's text is longer than the whole pattern, no match can begin
                // here.
                if (str.Length < (pos + cur.Length))
                {
                    i++;
                    continue;
                }

                // A Substring that runs past the end of str throws. That start position is then
                // treated as having no match.
                try
                {
                    // Unlike FindString, this comparison is case-insensitive because both sides
                    // are lowered.
                    while (j < End && pos < str.Length && str.Substring(pos, cur.Length).ToLower() == cur.ToLower())
                    {
                        pos += cur.Length;
                        j++;
                        cur = vis.ToString(j.Where);
                    }
                }
                catch
                {
                    i++;
                    continue;
                }
                if (pos == str.Length)
                {
                    intervals.Add(new Interval(i, j));
                }
                i++;
            }
            return (Interval [])intervals.ToArray(typeof(Interval));
        }
        ///
        /// Implementation of Visitor design pattern
        ///
        public override object AcceptVisitor(Visitor visitor)
        {
            return visitor.VisitEntireText(this);
        }

        /// <summary>Can child be deleted from this container?</summary>
        public override bool CanDeleteChild(int index)
        {
            // You cannot delete last paragraph, because then whole
            // string would be deleted and there is no paragraph to
            // carry a format information about that string.
            return Size > 1;
        }

        /// <summary>Can we add child to this EntireString?</summary>
        public override bool CanAddChild(IContainable child, int position)
        {
            // Only paragraphs may be direct children. Words and elements live inside paragraphs.
            return (child is Paragraph);
        }

        /// <summary>
        /// Get the EntireText object this container belongs to
        /// </summary>
        /// <returns>EntireText object</returns>
        public override EntireText GetEntireTextObject()
        {
            return this;
        }

		/// <summary>
		/// Register new pointable object and return its UID
		/// This method is internal. Use it only if you know what you do.
		/// </summary>
        public int RegisterNewPointableObject(IPointable obj)
        {
            // UIDs start at 1 and grow by one, so 0 is never issued by this method.
            m_lastUid++;
            int uid = m_lastUid;
            m_uids[uid] = obj;
            return uid;
        }

        /// <summary>
        /// Register existing pointable object used during deserialization
        /// This method is internal. Use it only if you know what you do.
        /// </summary>
        public void RegisterExistingPointableObject(IPointable obj, int uid)
        {
            // This stores obj under a uid chosen by the caller, replacing any object already held
            // there. m_lastUid is raised to at least uid so new registrations do not reuse it.
            m_uids[uid] = obj;
            if (uid > m_lastUid)
                m_lastUid = uid;
        }

        /// <summary>
        /// Search registered pointable objects for given uid
        /// </summary>
        public IPointable GetObjectByUid(int uid)
        {
            // For a uid that was never registered, the Hashtable indexer returns null.
            return (IPointable)m_uids[uid];
        }

        /// <summary>
        /// Creates deep copy of itself
        /// </summary>
        public object Clone()
        {
            EntireText copy = new EntireText (m_parent);
            // The uid counter is carried over, so later registrations in the copy do not reuse
            // uids that are already issued.
            copy.m_lastUid = m_lastUid;

            for (int i = 0; i < this.Size; i++)
                copy.AddChildAtEnd(this[i].Clone (copy));
            // The empty paragraph the constructor put first goes, so the copy holds only the
            // cloned ones.
            copy.DeleteChild(0);

            return copy;
        }

        /// <summary>
        /// Must report if children added/deleted/replaced
        /// </summary>
        public override void ReportChildChange (bool indexesChanged)
        {
            base.ReportChildChange (indexesChanged);				
        }

        /// <summary>
        /// Load string representation formatted text from str
        /// </summary>
        public void LoadFormattedString(string str)
        {
            InsertFormattedStringAtPosition(str, End);
        }
		
        /// <summary>
        /// Insert plaint string into specified position
        /// </summary>
        public void InsertPlainStringAtPosition(string str, Position pos)
        {
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == '\r')
                    continue;	// Ignore CRs
				
                if (str[i] == '\n')
                {
                    AddNewLineAtPosition(pos);
                    continue;
                }

                int j = str.IndexOfAny(new char[] {'\n', '\r'}, i);
                if (j == -1)
                {	// No more new lines
                    AddStringAtPosition(str.Substring(i), pos);
                    return;
                }
                else
                {
                    AddStringAtPosition(str.Substring(i, j-i), pos);
                    // Together with the loop's i++, this moves i onto the newline at j. For
                    // example, with "ab\ncd", i=0 and j=2: "ab" is added, i becomes 1, and the
                    // next pass handles '\n' at index 2.
                    i += j-i-1;
                    continue;
                }
            }
        }

        /// <summary>
        /// Insert formatted string into specified position
        /// </summary>
        public void InsertFormattedStringAtPosition(string str, Position pos)
        {
            // Initial format is the same as format of 'this'
            FontStyle curFontStyle = Parent.Font.Style;
            Color curColor = Parent.ForeColor;

            // Colors are stored in stack, so CNNNNNN.. can be paired with C-
            Stack colorStack = new Stack ();

            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == '\r')
                    continue;	// Ignore CRs
				
                if (str[i] == '\n')
                {
                    AddNewLineAtPosition(pos);
                    continue;
                }

                if (str[i] != '#')
                {	// Ordinary string, add until format description start, cr or lf
                    int k = str.IndexOfAny(new char[] {'\n', '\r', '#'}, i);
                    if (k == -1)
                    {	// No more new lines and no more formatting
                        AddStringAtPosition(str.Substring(i), pos);
                        return;
                    }
                    else
                    {
                        AddStringAtPosition(str.Substring(i, k-i), pos);
                        // Together with the loop's i++, this moves i to k, which is the next '#',
                        // CR or LF, so that character is handled on the next pass.
                        i += k-i-1;
                        continue;
                    }
                }

                else
                {	// Format descriptor

                    // "##" stands for a literal '#' and inserts no format element.
                    if (str[i+1] == '#')
                    {	// We have "##" meaning single '#'
                        AddCharacterAtPosition('#', pos);
                        i++;
                        continue;
                    }

                    switch (str[i+1])
                    {
                        case 'C':	// Set color
                            // "#C-" restores the color that was in effect before the matching "#C"
                            // with six hex digits. A pop with nothing pushed is rejected as
                            // invalid input.
                            if (str[i+2] == '-')
                            {	// Pop previous color
                                if (colorStack.Count == 0)
                                    throw new ArgumentException ("Invalid format string", "str");
                                curColor = (Color) colorStack.Pop ();
                                i += 2;
                            }
                            else
                            {
                                // Six hex digits follow "#C" and give the RGB value.
                                string colstr = str.Substring (i+2, 6);

                                if (colstr.Length < 6)
                                    throw new ArgumentException ("Invalid format string", "str");

                                int col;
                                if (! Int32.TryParse(colstr, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out col))
                                    throw new ArgumentException ("Invalid format string", "str");

                                // The old color is saved before it is replaced, so each "#C" with
                                // hex digits can be undone by one "#C-".
                                colorStack.Push (curColor);
								
                                // Explicitly set alpha channel to FF (255)
                                curColor = Color.FromArgb (unchecked((int)0xFF000000) + col);
                                // Together with the loop's i++, this skips 8 characters: '#', 'C'
                                // and the six digits.
                                i += 7;
								
                            }
							
                            break;

                        case 'B':	// Set bold
                            switch (str[i+2])
                            {
                                case '+': curFontStyle = curFontStyle | FontStyle.Bold; break;
                                case '-': curFontStyle = curFontStyle & (~FontStyle.Bold); break;
                                default:
                                    throw new ArgumentException ("Invalid format string", "str");
                            }

                            // Together with the loop's i++, this skips the three characters of
                            // "#B+" or "#B-".
                            i += 2;
                            break;

                        case 'I':	// Set italic
                            switch (str[i+2])
                            {
                                case '+': curFontStyle = curFontStyle | FontStyle.Italic; break;
                                case '-': curFontStyle = curFontStyle & (~FontStyle.Italic); break;
                                default:
                                    throw new ArgumentException ("Invalid format string", "str");
                            }

                            i += 2;
                            break;

                        case 'U':	// Set underline
                            switch (str[i+2])
                            {
                                case '+': curFontStyle = curFontStyle | FontStyle.Underline; break;
                                case '-': curFontStyle = curFontStyle & (~FontStyle.Underline); break;
                                default:
                                    throw new ArgumentException ("Invalid format string", "str");
                            }

                            i += 2;
                            break;

                        case 'S':	// Set strikeout
                            switch (str[i+2])
                            {
                                case '+': curFontStyle = curFontStyle | FontStyle.Strikeout; break;
                                case '-': curFontStyle = curFontStyle & (~FontStyle.Strikeout); break;
                                default:
                                    throw new ArgumentException ("Invalid format string", "str");
                            }

                            i += 2;
                            break;
						
                        default:
                            		throw new ArgumentException ("Invalid format string", "str"); 
                    }

                    // Insert format element
                    AddElementAtPosition(new FormatData(null, curFontStyle, curColor), pos);
                }
            }
        }

        /// <summary>
        /// Insert new line at specified position
        /// </summary>
        public void AddNewLineAtPosition(Position pos)
        {
            // A line break splits the paragraph that contains pos at that point.
            Paragraph paragraph = pos.GetParagraph();
            paragraph.Split(pos);
        }

        /// <summary>
        /// Insert character at specified position
        /// </summary>
        public void AddCharacterAtPosition(char ch, Position pos)
        {
            AddElementAtPosition(new Character(null, ch), pos);
        }

        /// <summary>
        /// Insert string at specified position
        /// </summary>
        public void AddStringAtPosition(string str, Position pos)
        {
            Element [] els = new Element[str.Length];

            // Fill the array.
            for (int i = 0; i < str.Length; i++)
            {
                       els[i] = new Character(null, str[i]);
            }

            AddElementsAtPosition(els, pos);
        }

        /// <summary>
        /// Insert elements to position pos in text
        /// </summary>
        public void AddElementsAtPosition(Element [] els, Position pos)
        {
            Word word;
			
            IPointable where = pos.Where;

            // A paragraph's last child is its endpoint, so Size > 1 means at least one word
            // exists. Index Size-2 is the last word, and text at the end joins that word instead
            // of creating a new one.
            if (where is ParagraphEndpoint)
            {	 // Pos is at the end of the paragraph, we must create new word
                Paragraph curPar = (Paragraph) where.Parent;

                if (curPar.Size > 1)
                {
                    word = (Word) curPar[curPar.Size-2];
                    word.BeginChildrenChanges();
                    // Each element is cloned with the word as its parent, so the caller's array
                    // elements are never inserted themselves.
                    for (int i = 0; i < els.Length; i++)
                        word.AddChildAtEnd (els[i].Clone(word));
                    word.EndChildrenChanges();
                }
                else
                {
                    // An empty paragraph needs a new word. els[0] seeds it, and the remaining
                    // elements are appended as clones.
                    word = new Word (curPar, els[0]);
					
                    curPar.AddChildAtEnd(word);
                    word.BeginChildrenChanges();
                    for (int i = 1; i < els.Length; i++)
                        word.AddChildAtEnd (els[i].Clone(word));
                    word.EndChildrenChanges();
                }
            }
            else
            {
                word = (Word) where.Parent;
                int ind = pos.Where.SelfIndex;
                // Children changes are bracketed so the word handles the whole batch at once
                // rather than once per element.
                word.BeginChildrenChanges();
                // The elements are inserted in reverse at the same index, so they end up in their
                // original order in front of the element at pos.
                for (int i = els.Length-1; i >= 0; i--)
                    word.AddChild(els[i].Clone(word), ind);
                word.EndChildrenChanges();
            }
		}
		
		/// <summary>
		/// Inserts element into position pos in text
		/// </summary>
		public void AddElementAtPosition(Element el, Position pos)
		{
			Word word;
			
			IPointable where = pos.Where;

			if (where is ParagraphEndpoint)
			{	 // Pos is at the end of the paragraph, we must create new word
                Paragraph curPar = (Paragraph)where.Parent;
				
				if (curPar.Size > 1)
				{
                    word = (Word)curPar[curPar.Size - 2];
					word.AddChildAtEnd(el.Clone(word));
				}
				else
				{
					word = new Word(curPar, el);
					curPar.AddChildAtEnd(word);
				}
			}
			else
			{
                word = (Word)where.Parent;
				int ind = pos.Where.SelfIndex;
				word.AddChild(el.Clone(word), ind);
			}
		}
        #endregion

        #region public methods and properties
        /// <summary>
        /// Changes only on the outermost Lock and Unlock.
        /// </summary>
        public int LockIndex
        {
            get
            {
                return m_lockIndex;
            }
        }

        public bool Locked
        {
            get
            {
                return m_lockDepth > 0;
            }
        }

		/// <summary>Last position inside this string</summary>
		public override Position End { get { return this[Size-1].End; } }
		public RichEditBox Parent { get { return m_parent; } }

		#endregion
		#region inherited members
		/// <summary>First position inside this string</summary>
		public override Position Begin { get { return this[0].Begin; } }
		/// <summary>
		/// Get child at index i
		/// </summary>
        public new Paragraph this [int i]
		{
			get
			{
				return (Paragraph) base[i];
			}
		}
		#endregion
	}

}
