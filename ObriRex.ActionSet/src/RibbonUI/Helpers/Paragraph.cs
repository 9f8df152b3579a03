/*
 * A paragraph node: Word children followed by its own ParagraphEndpoint, which is kept outside the
 * base class's child list but exposed at the last index, so Size is one more than the stored count
 * and loops over words stop at Size-2. The endpoint is the paragraph's End and, when there are no
 * words, its Begin too. Splitting, merging and cloning copy words into other paragraphs, and
 * ReportChildChange rejoins neighbouring words that may merge.
 */
using System;
using System.Text;

namespace ObriRex.ActionSet.RibbonUI.Helpers
{
	/// <summary>
	/// Summary description for Paragraph.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.DesignTimeVisible(false)]
	internal class Paragraph : ContainedTextContainerBase, IVisitable
	{
		internal ParagraphEndpoint m_endpoint;

		public Paragraph(EntireText parent) : base(parent)
		{
			m_endpoint=new ParagraphEndpoint(this);
		}

		/// <summary>
		/// Cuts the line into alternating runs of whitespace and non-whitespace, one Word each: "ab
		/// c" gives "ab", "  ", "c". Line breaks are rejected, and an empty string leaves only the
		/// endpoint.
		/// </summary>
		public Paragraph(EntireText parent,string str) : base(parent)
		{
			if (str.IndexOfAny(new char[]{'\r','\n'})!=-1)
				throw new ArgumentException();
			m_endpoint=new ParagraphEndpoint(this);
			if (str.Length==0)
				return;
			StringBuilder sb=new StringBuilder();
			bool IsCurrentlyWhite=char.IsWhiteSpace(str[0]);
			for (int i=0;i<str.Length;i++)
				if (char.IsWhiteSpace(str[i])==IsCurrentlyWhite) 
				{
					sb.Append(str[i]);
				}
				else 
				{
					AddChildAtEnd(new Word(this,sb.ToString()));
					sb.Remove(0,sb.Length);
					IsCurrentlyWhite=!IsCurrentlyWhite;
					sb.Append(str[i]);
				}
			AddChildAtEnd(new Word(this,sb.ToString()));
		}

		public override object AcceptVisitor(FTBVisitor visitor)
		{
			return visitor.VisitParagraph(this);
		}

		public override bool CanBeDeleted()
		{
			return m_endpoint.CanBeDeleted();
		}

		public override void DeleteSelf()
		{
			// StartDeletion runs first; the endpoint's DeleteSelf checks IsBeingDeleted and, when
			// it is set, only marks itself deleted instead of merging into the next paragraph.
			StartDeletion();
			DeleteChildren();
			m_endpoint.DeleteSelf();
			Parent.DeleteChild(SelfIndex);
		}

		/// <summary>
		/// After an index change, merges each word into its successor while CanMergeWithNext
		/// allows, staying on the same index so a chain of three mergeable words becomes one. The
		/// merges share one Begin/EndChildrenChanges pair, and the ChildrenChanging test keeps this
		/// from running inside a batch.
		/// </summary>
		public override void ReportChildChange(bool indexesChanged)
		{
			base.ReportChildChange (indexesChanged);
			if (indexesChanged && !this.ChildrenChanging) 
			{
				int i=0;
				bool childrenChanging=false;
				while (i<this.Size-1) 
				{
					Word child=(Word)(this[i]);
					if (child.CanMergeWithNext())
					{
						if (!childrenChanging) 
						{
							childrenChanging=true;
							BeginChildrenChanges();
						}
						child.MergeWithNext();
					}
					else
					{
						i++;
					}
				}
				if (childrenChanging)
				{
					EndChildrenChanges();
				}
			}
		}

		public override IContainable Clone(TextContainer parent)
		{
			Paragraph result=new Paragraph((EntireText)parent);
			for (int i=0;i<Size-1;i++)
				result.AddChildAtEnd(this[i].Clone(result));
			return result;
		}

		protected override void DeleteChildren()
		{
			for (int i=Size-2;i>=0;i--)
				this[i].DeleteSelf();
		}

		/// <summary>
		/// Moves everything from where onward into a new paragraph inserted after this one; at
		/// Begin it only inserts an empty paragraph before. A word straddling where is split first
		/// so the cut falls between children. The old endpoint is marked deleted with the new
		/// paragraph's endpoint as its Successor, and this paragraph gets a fresh endpoint.
		/// </summary>
		public void Split(Position where)
		{
			if (!IsInside(where))
				throw new InvalidOperationException();
			if (where==Begin) 
			{
				this.Parent.AddChild(new Paragraph(this.Parent),SelfIndex);
				return;
			}
			BeginChildrenChanges();
			IContainable curobj=where.Where;
			while (!(curobj.Parent is Paragraph))
				curobj=(IContainable)curobj.Parent;
			int objindex=curobj.SelfIndex;
			if (curobj is Word && ((Word)curobj).Begin!=where) 
			{
				((Word)curobj).Split(where);
				curobj=null;
				objindex++;
			}
			Paragraph nextPar=new Paragraph(Parent);
			nextPar.BeginChildrenChanges();
			for (int i=objindex;i<Size-1;i++)
			{
				nextPar.AddChildAtEnd(this[i].Clone(nextPar));
			}
			for (int i=Size-2;i>=objindex;i--)
				this[i].DeleteSelf();
			this.m_endpoint.m_isDeleted=true;
			this.m_endpoint.m_successor=nextPar.m_endpoint;
			m_endpoint=new ParagraphEndpoint(this);
			EndChildrenChanges();
			Parent.AddChild(nextPar,SelfIndex+1);
			nextPar.EndChildrenChanges();
		}

		public override bool CanDeleteChild(int index)
		{
			return true;
		}

		public override bool CanAddChild(IContainable child, int position)
		{
			if (child is Word)
				return true;
			return false;
		}

		public static bool CanMerge(Paragraph a,Paragraph b)
		{
			return a.Parent==b.Parent && a.SelfIndex+1==b.SelfIndex;
		}

		public static Paragraph Merge(Paragraph a,Paragraph b)
		{
			Paragraph result=(Paragraph)a.Clone(a.Parent);
			for (int i=0;i<b.Size-1;i++) 
			{
				result.AddChildAtEnd(b[i].Clone(result));
			}
			return result;
		}

		/// <summary>
		/// Copies are inserted at index 0 from the last word backwards, so the next paragraph ends
		/// up with this paragraph's words in order ahead of its own.
		/// </summary>
		public void MergeWithNext()
		{
			Paragraph next=(Paragraph)Parent[SelfIndex+1];
			next.BeginChildrenChanges();
			for (int i=Size-2;i>=0;i--)
				next.AddChild(this[i].Clone(next),0);
			this.DeleteSelf();
			next.EndChildrenChanges();
		}

		public override bool IsInside(Position pos)
		{
			return pos>=Begin && End>=pos;
		}

		public override Position Begin
		{
			get
			{
				if (Size==1)
					return new Position(m_endpoint);
				return ((Word)this[0]).Begin;
			}
		}

		public override IPointable BeginObj
		{
			get
			{
				if (Size==1)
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
				return base.Size+1;
			}
		}

		public override IContainable this[int i] 
		{
			get 
			{
				if (i==Size-1)
					return m_endpoint;
				return base[i];
			}
		}

		public new EntireText Parent 
		{
			get 
			{
				return (EntireText)base.Parent;			
			}
		}
	}
}
