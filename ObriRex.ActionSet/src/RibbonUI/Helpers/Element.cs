/*
 * Base class for the one-slot items inside a Word: each has length one, a parent Word, an index in
 * it and a uid registered with the EntireText, so positions can find it again. Deletion detaches
 * the item but keeps a successor, which positions still holding it use to reach a live item; Clone
 * registers the copy under the same uid and, within one text, makes it the original's successor.
 * GetNext and GetPrev step across word and paragraph boundaries, meeting paragraph endpoints on
 * the way.
 */
namespace ObriRex.ActionSet.RibbonUI.Helpers
{
	using System;
	using System.Collections;
	using System.Drawing;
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
		/// -1 for an item built without a parent; such an item gets a fresh uid when first cloned
		/// into a word.
		/// </summary>
		private int m_uid;

		//cache for faster retrieval of format data
		internal FormatData m_prevFormatDataCache;
		internal int m_prevFormatDataCacheVersion;

		public abstract object AcceptVisitor(FTBVisitor visitor);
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

		public void DeleteSelf()
		{
			// A successor set earlier by Clone is kept; otherwise the next item is recorded before
			// removal, while SelfIndex still locates it.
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
			// Shallow copy: all fields, the format cache included, carry over; only the parent and
			// the uid registration are redone.
			Element result = (Element) MemberwiseClone();
			result.m_parent = (Word) parent;
			
			// A copy of a registered item takes over its uid in the target text, so lookups by
			// that uid now find the copy.
			if (Uid < 0)
				result.m_uid = parent.GetEntireTextObject().RegisterNewPointableObject(result);
			else
				parent.GetEntireTextObject().RegisterExistingPointableObject(result, result.Uid);

			//if parent and clone are in same object
			if (Parent != null && parent.GetEntireTextObject() == Parent.GetEntireTextObject())
				m_successor = result;
			return result;
		}

		public IPointable GetNext()
		{
			int nextSelfIndex = SelfIndex + 1;
			// Skips children that are not pointable; past the last one, the word's end position is
			// returned.
			for (; nextSelfIndex < Parent.Size && !(Parent[nextSelfIndex] is IPointable); nextSelfIndex++);

			if (nextSelfIndex < Parent.Size)
				return (IPointable) Parent[nextSelfIndex];

			return Parent.End.Where;
		}
		public IPointable GetPrev()
		{
			int prevSelfIndex = SelfIndex - 1;
			for (; prevSelfIndex >= 0 && !(Parent[prevSelfIndex] is IPointable); prevSelfIndex--);
			if (prevSelfIndex >= 0)
				return (IPointable) Parent[prevSelfIndex];

			// At a word's first item the previous item is the last of the preceding word; at a
			// paragraph's first word it is the previous paragraph's endpoint. Callers check
			// HasPrev first.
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
				// Only meaningful after DeleteSelf; reading it earlier throws.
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
				// Past the last item there is always the word's end position.
				return true;
			}
		}
		public bool HasPrev
		{
			get
			{
				// False only at the first item of the first word of the first paragraph.
				if (SelfIndex > 0)
					return true;

				if (((Word)Parent).SelfIndex > 0)
					return true;

				return ((Word)Parent).Parent.SelfIndex > 0;
			}
		}
	}

}
