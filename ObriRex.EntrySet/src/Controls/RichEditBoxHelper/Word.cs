using System.Drawing;
using System.ComponentModel;
using System;
using System.Collections;
using System.Diagnostics;

namespace ObriRex.EntrySet.Controls.RichEditBoxHelper
{
	/// <summary>
	/// the word - the smallest text container and the only one for which we can define it's Begin without having the other guy's End - also, note it's incosistent with other containers
	/// </summary>
	/// 

	[DesignTimeVisibleAttribute(false),
    ToolboxItemAttribute(false)]
  internal class Word : ContainedTextContainerBase, IVisitable
	{
		/// <summary>
		/// The first child is added here, so a word built by these public constructors is never
		/// empty.
		/// </summary>
		public Word(Paragraph parent, char firstCharacter) : base(parent)
		{
			this.AddChildAtEnd( new Character( this, firstCharacter));
		}
		public Word(Paragraph parent, Element firstElement) : base(parent)
		{
			this.AddChildAtEnd( firstElement.Clone( this));
		}
		public Word(Paragraph parent, string str) : base(parent)
		{
			// Empty strings and line breaks are rejected, and all characters must share one
			// whitespace class. Example: "ab" and "  " pass, "a b" throws.
			if ( str.Length == 0)
			{
				throw new ArgumentException();
			}
			if ( str.IndexOfAny( new char[] {'\r', '\n'}) != -1)
			{
				throw new ArgumentException();				
			}
		
			// Batching keeps ReportChildChange from normalizing or splitting the word while
			// characters are added one at a time.
			this.BeginChildrenChanges();
			this.AddChildAtEnd( new Character( this, str[0]));
			// ensure that all the characters are either whitespaces or not
			for ( int j=1; j < str.Length; j++)
			{ 
				// WARNING - this is culture-nonsensitive.
				if ( this.IsWhiteSpace != char.IsWhiteSpace(str[j]))
				{
					throw new ArgumentException();
				}
			}
			// add the rest of the characters
			for ( int j=1; j < str.Length; j++)
			{ 
				this.AddChildAtEnd( new Character( this, str[j]));
			}			
			this.EndChildrenChanges();
		}
		
		/// <summary>
		/// Leaves the word empty, so children must be added before Begin or IsWhiteSpace is read.
		/// </summary>
		private Word(Paragraph parent) : base(parent) // only for cloning
		{
		}

		public override object AcceptVisitor(Visitor visitor)
		{
			return visitor.VisitWord(this);
		}

		/// <summary>
		/// split the word in the positions defined in the array
		/// </summary>
		public void SplitInPositions( Position [] pos)
		{
			// Positions are sorted, must be distinct, and must lie strictly inside the word. An
			// empty array fails at pos[0].
			Array.Sort( pos);
			Word[] w= new Word[ pos.Length+1];

			for (int i= 0; i < pos.Length-1; i++)
				if ( pos[i] == pos[i+1])
					throw new ArgumentException();

			if ( pos[0] <= this.Begin || pos[pos.Length-1] >= this.End)
			{
				throw new ArgumentException();
			}

			// Both this word and its parent stay in batch mode, so no normalization runs until
			// every piece is inserted.
			this.Parent.BeginChildrenChanges(); // no reporting - we will deal with the change ourselves
			this.BeginChildrenChanges();

			// Pieces are cut from the right: each new word takes the element at the position
			// through the current end ci, and those elements are then removed here. Example:
			// "abcdef" cut at c and e gives w[2]="ef" and w[1]="cd", and this word keeps "ab".
			int i1 = w.Length-1;
			// take care of the pointer arrays
			for ( int i=pos.Length-1, ci= this.Size-1; i1 > 0 ; i1--)
			{
				Debug.Assert( pos[i].Where.Parent == this); // bugcheck that all the positions we are getting point in this guy
				int index= pos[i].Where.SelfIndex;
				// The Element constructor clones this[index], so the original can be deleted
				// below.
				w[i1]= new Word( this.Parent, this[index] );
				w[i1].BeginChildrenChanges();
        int a;
				for ( a=index+1; a <= ci; a++)
				{
					w[i1].AddChildAtEnd( this[ a].Clone( w[i1]));
				}
				// I am iterating in reverse as not to break the stuff so badly :)
				for ( a=ci; a >= index; a--)
				{
					this[ a].DeleteSelf();
				}
				i--;
				ci= index -1;
			}

			// The new words go directly after this one, in left-to-right order.
			for ( int i=1; i < w.Length; i++) // initial property - we shore the leftmost part
			{
				this.Parent.AddChild( w[i], this.SelfIndex+i);
			}

			// Released only after insertion, so each piece normalizes inside its final parent.
			for ( int i=1; i < w.Length; i++) // initial property - we shore the leftmost part
			{
				w[i].EndChildrenChanges();
			}

			this.EndChildrenChanges();
			this.Parent.EndChildrenChanges();
		}

		/// <summary>
		/// split this word and the next one to 3 ones according to the given position
		/// </summary>
		public void Split(Position where )
		{
			this.Parent.BeginChildrenChanges(); // no reporting - we will deal with the change ourselves
			this.BeginChildrenChanges(); // no reporting - we will deal with the change ourselves
			if ( where <= this.Begin || where >= this.End)
			{
				throw new ArgumentException();
			}
			// Example: "abcd" split at c leaves "ab" here and puts "cd" in the new word right
			// after it.
			Word w= new Word(this.Parent);
			w.BeginChildrenChanges();
			int index= where.Where.SelfIndex;

			for ( int i= index; i < this.Size; i++)
			{
				w.AddChildAtEnd( this[ i].Clone( w));
			}
			// I am iterating in reverse as not to break the stuff so badly :)
			for ( int i=this.Size-1; i >= index; i--)
			{
				this[ i].DeleteSelf();
			}
			this.EndChildrenChanges();	// now we have correct character + word pointers - report changes
			this.Parent.AddChild(w, this.SelfIndex+1);
			w.EndChildrenChanges();
			this.Parent.EndChildrenChanges();
		}

		/// <summary>
		/// False when this word is the last or next-to-last child, so the final word never takes
		/// part in a merge. The next sibling must be a Word.
		/// </summary>
		public bool CanMergeWithNext()
		{
			if ( this.SelfIndex >= this.Parent.Size - 2) // this word is either last or next to last
			{
				return false;
			}
			Debug.Assert( this.Parent.Size >= 2);
			Word next= (Word) this.Parent[ this.SelfIndex+1];
			bool allFormatData= true;
			for ( int i=0; i < this.Size; i++)
			{
				if ( (this[i] is FormatData) == false)
				{
					allFormatData= false;
					break;
				}
			}
			// A word made only of FormatData merges regardless of whitespace class.
			if ( allFormatData)
				return true;
			else
				return this.IsWhiteSpace == next.IsWhiteSpace; // you must not merge whitespaces with characters
		}

		public void MergeWithNext()
		{
			Word next= (Word)this.Parent[ this.SelfIndex+1];
			Debug.Assert( this.CanMergeWithNext());
			Debug.Assert( next != this);				
			// The children of next are cloned in order before next is deleted, so the merged
			// content survives the deletion.
			this.BeginChildrenChanges();
			for ( int i=0; i < next.Size; i++)
			{
				this.AddChildAtEnd( next[ i].Clone( this));
			}
			this.EndChildrenChanges();
			this.ReportChildChange( true);
			next.DeleteSelf();
		}

		public override bool CanDeleteChild(int index)
		{
			return true;
		}

		public override bool CanAddChild(IContainable child, int position)
		{
			return (child is Character) || (child is FormatData);
		}

		public override IContainable Clone(TextContainer parent)
		{
			Word w= new Word((Paragraph) parent);
			for ( int i=0; i < this.Size; i++)
			{
				w.AddChildAtEnd( this[ i].Clone( w));
			}
			return w;
		}

		/// <summary>
		/// Normalization runs only for index changes outside a batch. An empty word deletes itself,
		/// FormatData pairs are thinned, and the word is split wherever whitespace and other
		/// characters meet.
		/// </summary>
		public override void ReportChildChange(bool indexesChanged)
		{
			base.ReportChildChange(indexesChanged);
			if ( indexesChanged && this.ChildrenChanging == false)
			{
				if (this.Size == 0)
				{
					this.DeleteSelf();
					return;
				}

				// try to delete all the consecutive FormatData objects
				for ( int i=0; i < this.Size-1; i++) // check that no pair of adjacent children are FormatData
				{
					// Deletes the left element of an adjacent FormatData pair. The scan below
					// reads this[i-2] as a Character, assuming a single FormatData between
					// characters.
					if ( this[i] is FormatData && this[i+1] is FormatData)
					{
						this[i].DeleteSelf();
					}
				}

				ArrayList posList= null;
				for ( int i=this.Size-1; i > 0; i--) // check that all the children are properly marked as whitespaces/not
				{
					if ( this[i] is Character)
					{
						Character previous;
						if ( this[i-1] is Character)
						{
							previous= (Character) this[i-1];
						}
						else
						{
							// A FormatData at index 0 has no character before it, so the scan
							// ends.
							if ( i == 1)
							{
								break;
							}
							previous= (Character) this[i-2]; // skip the single FormatData in between
						}
						if ( ((Character) this[i]).IsWhitespace != previous.IsWhitespace)
						{
							// we have the ultimate right to work on positions our own way in cases like this :)
							if ( posList == null)
							{
								posList= new ArrayList();
							}
							// Records a cut at the first character of the new class. Example: "ab
							// c" gets cuts at the first space and at c, giving "ab", "  " and "c".
							// Cuts are collected right to left, and SplitInPositions sorts them.
							posList.Add( new Position(this[i]));
						}
					}
				}
				if ( posList != null)
				{
					SplitInPositions((Position[]) posList.ToArray(typeof(Position)));
				}
			}
		}

		/// <summary>
		/// Entering batch mode first keeps the Size==0 check in ReportChildChange from calling
		/// DeleteSelf again while the children are removed.
		/// </summary>
		public override void DeleteSelf()
		{ this.BeginChildrenChanges(); base.DeleteSelf();	}

    // used in tracing/debugging as well - please keep it efficient.
    public override string ToString()
    {
      ToStringConversionVisitor visitor= new ToStringConversionVisitor(false);
      return ((string) visitor.VisitWord(this));
    }

    public override Position Begin
    {
      // A word defines Begin from its own first child, so an empty word has no Begin.
      get { return new Position(this[0]); }
    }

    public override IPointable BeginObj
    {
      get { return this[0]; }
    }

    /// <summary>
    /// Decided by the first Character, and a word holding only FormatData counts as whitespace.
    /// </summary>
    public bool IsWhiteSpace // undecidable of empty ones (then return true)
    {
      get
      {
        if (this[0] is Character)
          return char.IsWhiteSpace(((Character)(this[0])).m_value);

        for (int j = 0; j < this.Size; j++)
          if (this[j] is Character)
            return ((Character)(this[j])).IsWhitespace;

        return true;
      }
    }

    /// <summary>
    /// The public constructors take a Paragraph and Clone casts to one, so the parent is always a
    /// Paragraph.
    /// </summary>
    public new Paragraph Parent { get { return (Paragraph)base.Parent; } }
    public new Element this[int i] { get { return ((Element)(base[i])); } }
	}
}
