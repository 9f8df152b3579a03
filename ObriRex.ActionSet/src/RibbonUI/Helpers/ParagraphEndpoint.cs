/*
 * The element of length one that ends every paragraph, always at the paragraph's last index. It
 * registers with the entire text under a uid, which clones take over, and once deleted it reports
 * a Successor element in its place.
 */
using System;

namespace ObriRex.ActionSet.RibbonUI.Helpers
{
	/// <summary>
	/// Summary description for ParagraphEndpoint.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.DesignTimeVisible(false)]
	internal class ParagraphEndpoint : IPointable, IContainable, IHavingLength, IVisitable
	{
		private Paragraph m_parent;
		internal bool m_isDeleted;
		internal IPointable m_successor;
		private int m_uid;
	
		internal FormatData m_prevFormatDataCache;
		internal int m_prevFormatDataCacheVersion;

		public ParagraphEndpoint(Paragraph parent) 
		{
			m_parent=parent;
			m_isDeleted=false;
			m_uid=((EntireText)Parent.GetEntireTextObject()).RegisterNewPointableObject(this);
			m_prevFormatDataCacheVersion=-1;
		}

		public object AcceptVisitor(FTBVisitor visitor)
		{
			return visitor.VisitParagraphEndpoint(this);
		}

		public IPointable GetNext()
		{
			Position pos=new Position(this);
			pos=Position.FromInteger(pos.ToInteger()+1,Parent.GetEntireTextObject());
			return pos.Where;
		}

		/// <summary>
		/// After words, this is the last child of the preceding word; in an empty paragraph, the
		/// previous paragraph's endpoint; in an empty first paragraph, whatever lies one integer
		/// position earlier.
		/// </summary>
		public IPointable GetPrev()
		{
			if (Parent.Size>1) 
			{
				Word sisterWord=((Word)((TextContainer)Parent)[SelfIndex-1]);
				return sisterWord[sisterWord.Size-1];
			}
			else 
			{
				if (((Paragraph)Parent).SelfIndex>0) 
				{
					EntireText etoParent=((Paragraph)Parent).Parent;
					Paragraph sisterPar=etoParent[((Paragraph)Parent).SelfIndex-1];
					return sisterPar.m_endpoint;
				}
				else 
				{
					Position pos=new Position(this);
					pos=Position.FromInteger(pos.ToInteger()-1,Parent.GetEntireTextObject());
					return pos.Where;
				}
			}
		}

		/// <summary>
		/// A successor is chosen first, the next element or else the previous one; an empty lone
		/// paragraph has neither and throws. Outside a whole-paragraph deletion, removing the
		/// endpoint joins the paragraph to the next one, and the last paragraph throws, as
		/// CanBeDeleted predicts.
		/// </summary>
		public void DeleteSelf()
		{
			if (m_successor==null)
			{
				if (HasNext) 
				{
					m_successor=GetNext();
				} 
				else if (HasPrev) 
				{
					m_successor=GetPrev();
				} 
				else 
				{
					throw new InvalidOperationException();
				}
			}
			if (!((Paragraph)Parent).IsBeingDeleted) 
			{
				if (HasNext) 
				{
					((Paragraph)Parent).MergeWithNext();
					m_isDeleted=true;
				} 
				else 
				{
					throw new InvalidOperationException();
				}
			} 
			else 
			{
				m_isDeleted=true;
			}
		}

		public bool CanBeDeleted()
		{
			return HasNext;
		}

		public IContainable Clone(TextContainer parent)
		{
			// The constructor registers a new uid; the copy then takes over this endpoint's uid
			// and is registered under it.
			ParagraphEndpoint result=new ParagraphEndpoint((Paragraph)parent);
			result.m_uid=m_uid;
			parent.GetEntireTextObject().RegisterExistingPointableObject(result,m_uid);
			return result;
		}

		public int Uid
		{
			get
			{
				return m_uid;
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
					throw new InvalidOperationException();
				return m_successor;
			}
		}

		public bool HasNext
		{
			get
			{
				IContainable me=(IContainable)Parent;
				return me.SelfIndex<me.Parent.Size-1;
			}
		}

		public bool HasPrev
		{
			get
			{
				IContainable me=(IContainable)Parent;
				return Parent.Size>1 || me.SelfIndex>0;
			}
		}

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
				return Parent.Size-1;
			}
			// The index is fixed at the paragraph's last slot; setting any other value throws.
			set
			{
				if (value!=SelfIndex)
					throw new InvalidOperationException();
			}
		}

		public int Length
		{
			get
			{
				return 1;
			}
		}
	}
}
