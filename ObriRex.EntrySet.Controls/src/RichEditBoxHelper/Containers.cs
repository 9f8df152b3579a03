/*
 * Models the two lowest levels of the editor's document tree: a Word inside a Paragraph holds
 * Element leaves, and each Element is either a Character or a FormatData marker carrying a font
 * style and colour. A Word keeps its characters all whitespace or all non-whitespace. When a child
 * change alters indexes and no change bracket is open, ReportChildChange deletes an empty word,
 * deletes the earlier of two adjacent FormatData and splits the word where the whitespace kind
 * changes. Each Element registers with the entire-text object for a uid, and a deleted or cloned
 * element records a successor so Position values can follow it. GetNext and GetPrev move across
 * word and paragraph boundaries, reaching paragraph endpoints.
 */
namespace ObriRex.EntrySet.Controls.RichEditBoxHelper
{
	using System;
	using System.Collections;
	using System.Drawing;

	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.DesignTimeVisible(false)]
	internal class Word : ContainedTextContainerBase, IVisitable
	{
		/// <summary>
		/// A one-character word; the Character registers with the entire-text object through this
		/// word's parent chain as it is constructed.
		/// </summary>
		public Word(Paragraph parent, char firstCharacter) : base(parent)
		{
			AddChildAtEnd(new Character(this, firstCharacter));
		}
		public Word(Paragraph parent, Element firstElement) : base(parent)
		{
			// The element is cloned into this word, not moved. A non-negative uid is re-registered
			// for the copy, and the original's successor becomes the copy when both share one
			// entire text.
			AddChildAtEnd(firstElement.Clone(this));
		}
		public Word(Paragraph parent, string str) : base(parent)
		{
			// Begin and IsWhiteSpace read element 0, so an empty string cannot form a word;
			// strings containing CR or LF are refused as well.
			if (str.Length == 0)
				throw new System.ArgumentException();

			if (str.IndexOfAny(new char[] {'\r', '\n'}) != -1)
				throw new System.ArgumentException();

			// While the bracket is open ChildrenChanging holds, so ReportChildChange skips its
			// delete, merge and split cleanup until the word is complete.
			BeginChildrenChanges();

			AddChildAtEnd(new Character(this, str[0]));

			// IsWhiteSpace is already fixed by the first character, so every later character must
			// be of the same kind; "ab c" throws at the space.
			for (int j = 1; j < str.Length; j++) {
				//inconsistent - like "abcb ab"
				if (IsWhiteSpace != char.IsWhiteSpace(str[j]))
					throw new System.ArgumentException();
			}

			for (int i = 1; i < str.Length; i++)
				AddChildAtEnd(new Character(this, str[i]));

			EndChildrenChanges();
		}
		/// <summary>
		/// Starts with no children; Split and Clone fill it themselves.
		/// </summary>
		private Word(Paragraph parent) : base(parent)
		{}

		//IVisitable
		public override object AcceptVisitor(Visitor visitor)
		{
			return visitor.VisitWord(this);
		}


		/// <summary>
		/// Split word in some positions. Array pos is sorted.
		/// </summary>
		/// <param name="pos"></param>
		/// <exception cref="System.ArgumentException">If positions repeat or do not lie inside the word.</exception>
		public void SplitInPositions(Position[] pos)
		{
			// The positions are sorted ascending because the loop below cuts from the last
			// position backwards. For "abcdef" cut at c and e, the first pass moves "ef" into a
			// new word, the second moves "cd", "ab" stays here, and the new words are inserted in
			// order after this one.
			System.Array.Sort(pos);
			int descPos;

			Word[] newObjects = new Word[pos.Length+1];


			//test
			for (descPos = 0; descPos < pos.Length - 1; descPos++)
				if (pos[descPos] == pos[descPos+1])
					throw new System.ArgumentException();

			// Cuts must lie strictly inside the word: a cut at Begin would leave this word empty.
			if (pos[0] <= Begin || pos[pos.Length - 1] >= End)
				throw new System.ArgumentException();


			//split words
			Parent.BeginChildrenChanges();
			this.BeginChildrenChanges();

			int posIndex = pos.Length - 1;
			// lastIndex is the last element this word still owns. Each pass copies
			// thisIndex..lastIndex into a new word, and lastIndex then moves to just before the
			// cut.
			int lastIndex = Size - 1;
			for (descPos = newObjects.Length - 1; descPos > 0; descPos--, posIndex--) 
			{
				int thisIndex;
				Word newWord;
				Element leftElement; //first element

				// SelfIndex of the target element is its index in this word, so every position
				// must point into this word.
				thisIndex = pos[posIndex].Where.SelfIndex;
				leftElement = this[thisIndex];
				
				newWord = new Word(Parent, leftElement);
				newWord.BeginChildrenChanges();

				for (int k = thisIndex + 1; k <= lastIndex; k++) 
					newWord.AddChildAtEnd(this[k].Clone(newWord));

				// Deleting from the end keeps the indexes of the remaining elements stable. Clone
				// already set each original's successor to its copy, so Positions on the removed
				// elements resolve into the new word.
				for (int k = lastIndex; k >= thisIndex; k--)
					this[k].DeleteSelf(); //also this.RemoveAt (k);

				newObjects[descPos] = newWord;
				lastIndex = thisIndex - 1;
			}

			// newObjects[0] is never filled because this word keeps the head; the pieces go at
			// SelfIndex+1, +2, … in text order.
			for (int i = 1; i < newObjects.Length; i++)
				Parent.AddChild(newObjects[i], SelfIndex + i);

			// The new words' brackets close only after they sit in the paragraph, so their cleanup
			// runs in place.
			for (int i = 1; i < newObjects.Length; i++)
				newObjects[i].EndChildrenChanges();

			EndChildrenChanges();
			Parent.EndChildrenChanges();
		}

		/// <summary>
		/// A single cut: elements from where to the end move into a new word inserted directly
		/// after this one. Positions on them follow through the successors set by Clone.
		/// </summary>
		public void Split(Position where)
		{
			Parent.BeginChildrenChanges();
			this.BeginChildrenChanges();

			if (where <= Begin || where >= End)
				throw new System.ArgumentException();
			
			Word right = new Word(Parent);
			right.BeginChildrenChanges();

			int splitIndex = where.Where.SelfIndex;
			for (int i = splitIndex; i < this.Size; i++)
				right.AddChildAtEnd(this[i].Clone(right));

			// Deletes backwards so that splitIndex..Size-1 stay valid while removing.
			for (int i = this.Size-1; i >= splitIndex; i--)
				this[i].DeleteSelf();

			EndChildrenChanges();

			Parent.AddChild(right, base.SelfIndex + 1);
			right.EndChildrenChanges();
			Parent.EndChildrenChanges();
		}

		/// <summary>
		/// Size - 2 discounts the endpoint counted in the paragraph's Size. With two words and the
		/// endpoint (Size 3), word 1 gives 1 &gt;= 1, so it has no next word.
		/// </summary>
		public bool CanMergeWithNext()
		{
			//check if word is last
			if (base.SelfIndex >= Parent.Size - 2) // - endpoint
				return false;

			Word right = (Word) Parent[base.SelfIndex + 1];

			//check if word contains any character
			bool allFormatData = true;
			// A word holding only FormatData may merge with any neighbour; otherwise both words
			// must have the same whitespace kind.
			for (int i = 0; i < this.Size; i++)
			{
				if (!(this[i] is FormatData))
				{
					allFormatData = false;
					break;
				}
			}

			// if yes, merge
			if (allFormatData) 
				return true;

			return IsWhiteSpace == right.IsWhiteSpace;
		}

		/// <summary>
		/// Merge this word with next word.
		/// </summary>
		public void MergeWithNext()
		{
			// Precondition: a next word exists (see CanMergeWithNext). The copies carry over uids
			// and successors, so Positions into w move here.
			Word w = (Word) Parent[base.SelfIndex + 1];
			BeginChildrenChanges();
			for (int i = 0; i < w.Size; i++)
				AddChildAtEnd(w[i].Clone(this));
			EndChildrenChanges();
			// Reporting with indexesChanged true after the bracket closes runs the cleanup. It
			// removes a doubled FormatData at the seam and splits again if the kinds differ.
			ReportChildChange(true);
			w.DeleteSelf();
		}

		//miscelanceous stuff
		public override bool CanDeleteChild(int index)
		{
			return true;
		}
		public override bool CanAddChild(IContainable child, int position)
		{
			// Words hold only Character and FormatData children.
			return (child is Character) || (child is FormatData);
		}


		public override IContainable Clone(TextContainer parent)
		{
			// The parent must be a Paragraph or the cast throws; the element copies keep their
			// uids through Element.Clone.
			Word clone = new Word((Paragraph)parent);
			for (int i = 0; i < this.Size; i++)
				clone.AddChildAtEnd(this[i].Clone(clone));
			return clone;
		}
		public override void ReportChildChange(bool indexesChanged)
		{
			base.ReportChildChange(indexesChanged);

			// Cleanup runs only for index changes made outside a change bracket; FormatData value
			// edits report false and skip it.
			if (indexesChanged && !this.ChildrenChanging) 
			{
				if (Size == 0)
				{
					DeleteSelf();
					return;
				}

				// Of two adjacent FormatData only the later survives, because it governs the text
				// after it.
				for (int i = 0; i < Size - 1; i++)
					if (this[i] is FormatData && this[i+1] is FormatData)
						this[i].DeleteSelf();

				ArrayList newSplits = null;
				// Scans backwards and compares each Character with the Character before it,
				// looking past one FormatData in between. For a, b, space, c, the kind changes at
				// c and at the space, so the word splits into "ab", " " and "c".
				for (int i = Size - 1; i > 0; i--) 
				{
					if (this[i] is Character) 
					{
						Character prev;
						if (this[i-1] is Character)
						{
							prev = (Character) this[i-1];
						}
						else
						{
							// A FormatData at index 0 has no Character before it; since i is 1,
							// this is the final iteration anyway.
							if (i == 1) break;
							
							prev = (Character) this[i-2];
						}

						if (((Character)this[i]).IsWhitespace != prev.IsWhitespace) 
						{
							if (newSplits == null)
								newSplits = new ArrayList();
							newSplits.Add(new Position((IPointable) this[i]));
						}
					}
				}

				if (newSplits != null)
					SplitInPositions((Position[]) newSplits.ToArray(typeof(Position)));
			}
		}
		public override void DeleteSelf()
		{
			BeginChildrenChanges();
			base.DeleteSelf();
		}

		public override string ToString()
		{
			ToStringConversionVisitor visitor = new ToStringConversionVisitor(false);
			return (string) visitor.VisitWord(this);
		}


		//properties
		/// <summary>
		/// Position of First Element of this Word object.
		/// </summary>
		public override Position Begin
		{
			// Reads element 0, so an empty word has no Begin; ReportChildChange deletes words that
			// become empty.
			get
			{
				return new Position(this[0]);
			}
		}
		public override IPointable BeginObj
		{
			get
			{
				return this[0];
			}
		}


		/// <summary>
		/// Determines, if a word is composed of whitespace or ordinary letters.
		/// </summary>
		public bool IsWhiteSpace
		{
			get
			{
				// A leading Character decides the kind. Otherwise the first Character after the
				// leading FormatData decides, and a word of FormatData only counts as whitespace.
				if (this[0] is Character)
					return char.IsWhiteSpace(((Character) this[0]).m_value);

				//ignore the first element
				for (int i = 0; i < Size; i++)
					if (this[i] is Character)
						return ((Character) this[i]).IsWhitespace;

				//no characters? hmm ...
				return true;
			}
		}
		public Paragraph Parent
		{
			get
			{
				return (Paragraph)base.Parent;
			}
		}
		public Element this[int i]
		{
			get
			{
				return (Element) base[i];
			}
		}
	}

	/// <summary>
	/// Abstract base class for both character and FormatData.
	/// </summary>
	[System.ComponentModel.DesignTimeVisible(false)]
	[System.ComponentModel.ToolboxItem(false)]
	internal abstract class Element : IPointable, IContainable, IHavingLength, IVisitable
	{
		private Word m_parent;
		private int m_index;
		private bool m_isDeleted;
		private IPointable m_successor;

		/// <summary>
		/// -1 for an element built without a parent; otherwise the uid by which Position finds this
		/// element again through the entire-text object.
		/// </summary>
		private int m_uid;

		//cache for faster retrieval of format data
		internal FormatData m_prevFormatDataCache;
		/// <summary>
		/// Stamp for m_prevFormatDataCache, written by Position.GetPreviousFormatData. It is set to
		/// -1 here so the cache is treated as empty until filled.
		/// </summary>
		internal int m_prevFormatDataCacheVersion;

		public abstract object AcceptVisitor(Visitor visitor);
		protected Element(Word parent)
		{
			m_parent = parent;
			m_isDeleted = false;
			
			if (Parent == null)
				m_uid = -1;
			else
				m_uid = Parent.GetEntireTextObject().RegisterNewPointableObject(this);

			m_prevFormatDataCacheVersion = -1;
		}

		/// <summary>
		/// The successor defaults to the next pointable, so Positions on a deleted element move
		/// forward. It must be computed before DeleteChild, while SelfIndex is still valid; a
		/// successor set by Clone is kept.
		/// </summary>
		public void DeleteSelf()
		{
			if (m_successor == null)
				m_successor = GetNext();
			Parent.DeleteChild(SelfIndex);
			m_isDeleted = true;
		}

		public bool CanBeDeleted()
		{
			return true;
		}

		public IContainable Clone(TextContainer parent)
		{
			// MemberwiseClone also copies the index, the deleted flag, the successor and the cache
			// fields before the parent is replaced.
			Element result = (Element) MemberwiseClone();
			result.m_parent = (Word) parent;
			
			if (Uid < 0)
				result.m_uid = parent.GetEntireTextObject().RegisterNewPointableObject(result);
			else
				parent.GetEntireTextObject().RegisterExistingPointableObject(result, result.Uid);

			//if parent and clone are in same object
			if (Parent != null && parent.GetEntireTextObject() == Parent.GetEntireTextObject())
				m_successor = result;
			return result;
		}

		/// <summary>
		/// Skips non-pointable siblings; past the last one it returns the target of the word's End
		/// position. HasNext is always true to match.
		/// </summary>
		public IPointable GetNext()
		{
			int nextSelfIndex = SelfIndex + 1;
			for (; nextSelfIndex < Parent.Size && !(Parent[nextSelfIndex] is IPointable); nextSelfIndex++);

			if (nextSelfIndex < Parent.Size)
				return (IPointable) Parent[nextSelfIndex];

			return Parent.End.Where;
		}
		/// <summary>
		/// Previous sibling first, then the last element of the previous word, then the previous
		/// paragraph's endpoint. Callers check HasPrev, because for the first paragraph the index
		/// would be -1.
		/// </summary>
		public IPointable GetPrev()
		{
			int prevSelfIndex = SelfIndex - 1;
			for (; prevSelfIndex >= 0 && !(Parent[prevSelfIndex] is IPointable); prevSelfIndex--);
			if (prevSelfIndex >= 0)
				return (IPointable) Parent[prevSelfIndex];

			if (((Word)Parent).SelfIndex > 0)
			{
				Word container = (Word) ((Word)Parent).Parent[((Word)Parent).SelfIndex-1];
				return container[container.Size-1];
			} 
			
			Paragraph nextPar = ((Word)Parent).Parent;
			return nextPar.Parent[nextPar.SelfIndex-1].m_endpoint;
		}


		//properties
		public TextContainer Parent
		{
			get
			{
				return m_parent;
			}
		}
		public int SelfIndex
		{
			get
			{
				return m_index;
			}
			set
			{
				m_index = value;
			}
		}
		public int Length
		{
			get
			{
				return 1;
			}
		}

		public bool IsDeleted
		{
			get
			{
				return m_isDeleted;
			}
		}
		public IPointable Successor
		{
			get
			{
				if (!IsDeleted) 
					throw new System.InvalidOperationException();
				return m_successor;
			}
		}

		public int Uid
		{
			get
			{
				return m_uid;
			}
		}

		//navigate
		public bool HasNext
		{
			get
			{
				return true;
			}
		}
		public bool HasPrev
		{
			get
			{
				// False only for the first element of the first word of the first paragraph.
				if (SelfIndex > 0)
					return true;

				if (((Word)Parent).SelfIndex > 0)
					return true;

				return ((Word)Parent).Parent.SelfIndex > 0;
			}
		}
	}

	/// <summary>
	/// Sole character.
	/// </summary>
	[System.ComponentModel.DesignTimeVisible(false)]
	[System.ComponentModel.ToolboxItem(false)]
	internal class Character : Element
	{
		/// <summary>
		/// Read directly by Word.IsWhiteSpace as well as through Value.
		/// </summary>
		internal char m_value;
		public Character(Word parent, char c) : base (parent)
		{
			m_value = c;
		}
		public override object AcceptVisitor(Visitor visitor)
		{
			return visitor.VisitCharacter(this);
		}

		//properties
		public char Value { get { return m_value; } }

		public bool IsWhitespace
		{
			get
			{
				return char.IsWhiteSpace(Value);
			}
		}
	}


	/// <summary>
	/// Font format.
	/// </summary>
	[System.ComponentModel.DesignTimeVisible(false)]
	[System.ComponentModel.ToolboxItem(false)]
	internal class FormatData : Element
	{
		public FormatData(Word parent, FontStyle fontStyle, Color color) :base(parent)
		{
			m_fontStyle = fontStyle;
			m_color = color;
		}

		public FormatData(Word parent, FormatData orig): base(parent)
		{
			m_fontStyle = orig.FontStyle;
			m_color = orig.Color;
		}

		public FormatData(Word parent, CharacterFormat cf) : base(parent)
		{
			m_fontStyle = cf.Font.Style;
			// Only a SolidBrush yields a single colour; any other brush is recorded as black.
			if (cf.Brush is SolidBrush) 
			{
				m_color = ((SolidBrush)cf.Brush).Color;
			} 
			else 
			{
				m_color = Color.Black;
			}
		}

		public override object AcceptVisitor(Visitor visitor)
		{
			return visitor.VisitFormatData(this);
		}


		private System.Drawing.FontStyle m_fontStyle;
		public FontStyle FontStyle
		{ 
			get { return m_fontStyle; } 
			// Reports with indexesChanged false, so the word hears of the edit but runs no split
			// or merge cleanup.
			set 
			{ 
				m_fontStyle = value; 
				if (Parent != null)
					Parent.ReportChildChange(false);
			}
		}
		private System.Drawing.Color m_color;
		public System.Drawing.Color Color
		{
			get { return m_color; }
			set 
			{ 
				m_color = value;
				if (Parent != null)
					Parent.ReportChildChange(false);
			}
		}

		/// <summary>
		/// This overload is chosen when the receiver is typed FormatData and the argument Word. It
		/// builds a fresh marker with a new uid and links no successor, unlike Element.Clone.
		/// </summary>
		public FormatData Clone(Word parent)
		{
			return new FormatData(parent, m_fontStyle, m_color);
		}

		public CharacterFormat ApplyToCharacterFormat(CharacterFormat cf)
		{
			// Returns a modified shallow copy; cf itself is untouched, and a new Font and
			// SolidBrush are made on every call.
			CharacterFormat clone = cf.ShallowCopy();
			clone.Font = new Font(clone.Font, FontStyle);
			clone.Brush = new SolidBrush(Color);
			return clone;
		}

		/// <summary>
		/// Value equality on style and colour, paired with GetValuesHashCode so equal markers hash
		/// alike.
		/// </summary>
		public bool ValuesEqual(FormatData fd)
		{
			return fd.FontStyle == FontStyle && fd.Color == Color;
		}

		public int GetValuesHashCode()
		{
			return ((uint)FontStyle).GetHashCode ()
				^ ObriRex.EntrySet.Common.Assistance.Style.Style.ColorToArgb(Color)
				^ 48923713; //any number
		}
	}

}
