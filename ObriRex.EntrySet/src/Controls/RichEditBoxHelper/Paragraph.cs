/*
 * A paragraph node in the rich edit text tree. Its children are Word objects followed by one
 * ParagraphEndpoint, which is not stored among the base children; the Size and indexer overrides
 * expose it as the last index. Building from a string splits the text into alternating whitespace
 * and non-whitespace runs. Split, MergeWithNext and Merge move words by cloning them into another
 * paragraph and then deleting the originals, with BeginChildrenChanges and EndChildrenChanges
 * around each batch. When child indexes change outside such a batch, ReportChildChange merges
 * adjacent words that can be joined.
 */
namespace ObriRex.EntrySet.Controls.RichEditBoxHelper
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
    using System.Security.Permissions;
	using System.Text;

	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	/**
	 * EntrySet richtextbox paragraph implementation.
	 */
	internal class Paragraph : ContainedTextContainerBase, IVisitable
	{
		/// <summary>
		/// Always sits at index Size-1. Split replaces it with a fresh endpoint and hands the old
		/// one's position over to the new paragraph.
		/// </summary>
		internal ParagraphEndpoint m_endpoint;

		public Paragraph(EntireText parent) : base(parent)
		{
			m_endpoint = new ParagraphEndpoint(this);
		}

		public Paragraph(EntireText parent, string str) : base (parent)
		{
			if(str.IndexOfAny(new char[] { '\n', '\r'} ) != -1)
				throw new ArgumentException();
			m_endpoint = new ParagraphEndpoint(this);

			// Separates words from a string and creates a paragraph out of them.

			if (str.Length == 0)
				return;

			StringBuilder builder = new StringBuilder();
			// Each switch between whitespace and non-whitespace flushes the builder as one Word.
			// For example, "ab  c" yields the words "ab", "  " and "c".
			bool whitespace = char.IsWhiteSpace(str[0]);

			for(int i = 0; i < str.Length; ++i)
			{
				if(char.IsWhiteSpace(str[i]) == whitespace)
				{
					builder.Append(str[i]);
				}
                else
				{
					AddChildAtEnd(new Word(this, builder.ToString()));
					builder.Remove(0, builder.Length);
					whitespace = !whitespace;
					builder.Append(str[i]);
				}
			}
			AddChildAtEnd(new Word(this, builder.ToString()));
		}
			/**
			* AcceptVisitor Method
			*/
		public override object AcceptVisitor(Visitor visitor)
		{
			return visitor.VisitParagraph(this);
		}
			/**
			* DeleteSelf Method
			*/
			public override void DeleteSelf()
		{
			// StartDeletion must come first. The endpoint's DeleteSelf checks IsBeingDeleted, and
			// if that is false it would merge this paragraph into the next one instead of only
			// marking itself deleted.
			StartDeletion();

			DeleteChildren();
			m_endpoint.DeleteSelf();

			Parent.DeleteChild(SelfIndex);
		}

			public override bool CanBeDeleted()
		{
			return m_endpoint.CanBeDeleted();
		}

			public override void ReportChildChange(bool indexesChanged)
		{
			base.ReportChildChange(indexesChanged);

			// Runs only when indexes changed and no change batch is already open. The loop keeps i
			// on the same word after a merge, because the next word has been absorbed into it. It
			// stops before Size-1 so that the endpoint is never cast to Word.
			if(indexesChanged && !ChildrenChanging)
			{
				int i = 0;
				bool inChange = false;
				while(i < Size - 1)
				{
					Word cur = (Word)this[i];
					if(cur.CanMergeWithNext())
					{
						if(!inChange)
						{
							inChange = true;
							// The batch is opened only on the first merge, so a paragraph with
							// nothing to merge starts no change batch.
							BeginChildrenChanges();
						}
						cur.MergeWithNext();
					}
                    else
						++i;
				}
				if(inChange)
					EndChildrenChanges();
			}
		}

			public override IContainable Clone(TextContainer parent)
		{
			Paragraph t = new Paragraph((EntireText)parent);
			// Copies only the words, since Size-1 excludes the endpoint. The new paragraph creates
			// its own endpoint in its constructor.
			for(int i=0; i<Size-1; ++i)
				t.AddChildAtEnd(this[i].Clone(t));
			return t;
		}

			protected override void DeleteChildren()
		{
			// Starts at Size-2 to skip the endpoint, and works backwards so the lower indexes stay
			// valid while words are removed.
			for(int i=Size-2; i>=0; --i)
				this[i].DeleteSelf();
		}

			public void Split(Position where)
		{
			if(!IsInside(where))
				throw new InvalidOperationException();
			// Splitting at the very beginning only inserts an empty paragraph before this one and
			// leaves this paragraph's words untouched.
			if(where == Begin)
				Parent.AddChild(new Paragraph(Parent), SelfIndex);
			else
			{
				BeginChildrenChanges();
				IContainable MoveBy = where.Where;
				// Climbs from the object the position points at up to the direct child of this
				// paragraph.
				while(!(MoveBy.Parent is Paragraph))
					MoveBy = (IContainable)MoveBy.Parent;
				int OldIndex = MoveBy.SelfIndex;
				// If the position falls inside a word, that word is split first, so the tail
				// starts a new word at OldIndex+1.
				if(MoveBy is Word && ((Word)MoveBy).Begin != where)
				{
					((Word)MoveBy).Split(where);
					MoveBy = null;	// Don't use this anymore
					++OldIndex;
				}

				Paragraph p = new Paragraph(Parent);
				p.BeginChildrenChanges();
				// The tail words are copied into p, then deleted here from the end downwards.
				for(int i=OldIndex; i < Size-1; ++i)
					p.AddChildAtEnd(this[i].Clone(p));
				for(int i=Size-2; i>=OldIndex; --i)
					this[i].DeleteSelf();

				// The old endpoint is marked deleted, with the new paragraph's endpoint as its
				// successor, so anything that pointed at this paragraph's end now follows to the
				// end of the second half. A fresh endpoint then closes the first half.
				m_endpoint.m_isDeleted = true;
				m_endpoint.m_successor = p.m_endpoint;
				m_endpoint = new ParagraphEndpoint(this);

				EndChildrenChanges();
				Parent.AddChild(p, SelfIndex + 1);
				p.EndChildrenChanges();
			}
		}

			public override bool CanDeleteChild(int index)
		{
			return true;	// It's always possible to delete a word from a paragraph.
		}

			public override bool CanAddChild(IContainable child, int position)
		{
			if(child is Word)
				return true;
			else
				return false;
		}

			public static bool CanMerge(Paragraph a, Paragraph b)
		{
			// Only mergeable when b directly follows a in the same text.
			return a.Parent == b.Parent && a.SelfIndex + 1 == b.SelfIndex;
        }

			public static Paragraph Merge(Paragraph a, Paragraph b)
		{
            Debug.Assert(CanMerge(a, b));
			// Returns a new, detached paragraph holding a's words followed by b's words. Neither
			// input is changed, and the result is not inserted into the text.
			Paragraph tmp = (Paragraph)a.Clone(a.Parent);
			for(int i=0; i < b.Size-1; ++i)
				tmp.AddChildAtEnd(b[i].Clone(tmp));
			return tmp;
        }

        #region Merging Paragraphs
        
        public void MergeWithNext()
        {
            Debug.Assert(SelfIndex < Parent.Size - 1);
            Paragraph next = Parent[SelfIndex+1];

            next.BeginChildrenChanges();

            // Inserts this paragraph's words at index 0 from last to first, so they keep their
            // order ahead of next's words. DeleteSelf then removes this paragraph.
            for (int i = Size - 2; i >= 0; --i)
            {
                next.AddChild(this[i].Clone(next), 0);
            }

            DeleteSelf();

            next.EndChildrenChanges();
        }
        #endregion

        #region ITextBlock Members

			public override bool IsInside(Position pos)
		{
			// Inclusive at both ends; End is the position of the endpoint.
			return pos >= Begin && End >= pos;
		}
		#endregion

		#region Properties (and indexer)
		public override Position Begin {
			get {
				// A paragraph holding only its endpoint begins at that endpoint.
				if(Size == 1)
					return new Position(m_endpoint);
				return ((Word)this[0]).Begin;
			}
		}
			public override IPointable BeginObj
		{
			get
			{
				if(Size == 1)
					return m_endpoint;
				return ((Word)this[0]).BeginObj;
			}
		}
			public override Position End
		{
            get
			{
                return new Position(m_endpoint);
			}
		}
			public override IPointable EndObj
		{
			get
			{
				return m_endpoint;
			}
		}
			public override int Size
		{
			get
			{
				// The +1 counts the endpoint, which base.Size does not include.
				return base.Size + 1;
			}
		}
			public override IContainable this[int i]
		{
			get
			{
				if (i == Size - 1)
					return m_endpoint;
				return base[i];
			}
		}
			public EntireText Parent
		{
			get
			{
				return (EntireText)base.Parent;
			}
		}
		#endregion
    }
}
