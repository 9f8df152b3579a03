/*
 * The marker that ends each paragraph. It occupies one unit of length and is always its
 * paragraph's last child index. At construction it registers with the EntireText to get a uid, so
 * positions can refer to it. When deleted, it records a successor for those positions to follow.
 * GetNext and GetPrev navigate either through neighbouring words and paragraphs or by converting a
 * Position to an integer offset and back.
 */
namespace ObriRex.EntrySet.Controls.RichEditBoxHelper
{
	using System;
	using System.ComponentModel;
    using System.Diagnostics;

	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	/**
	 * EntrySet richtextbox paragraph endpoint implementation.
	 */
	internal class ParagraphEndpoint : IPointable, IContainable, IHavingLength, IVisitable
	{
		private Paragraph m_parent;
		internal bool m_isDeleted;
		internal IPointable m_successor;
		private int m_uid;
		internal FormatData m_prevFormatDataCache;
		internal int m_prevFormatDataCacheVersion;

		#region Constructors

		public ParagraphEndpoint(Paragraph parent)
		{
			m_parent = parent;
			m_isDeleted = false;

			// Registers with the text object to obtain a new uid. Clone afterwards overwrites it
			// with the source's uid.
			m_uid = Parent.GetEntireTextObject().RegisterNewPointableObject(this);
			m_prevFormatDataCacheVersion = -1;
		}
		#endregion

		#region GetPrev, GetNext
			/**
			* AcceptVisitor Method
			*/
		public object AcceptVisitor(Visitor visitor)
		{
			return visitor.VisitParagraphEndpoint(this);
		}
			/**
			* GetNext Method
			*/
			public IPointable GetNext()
		{
            Debug.Assert(!IsDeleted);
			// Finds the next object by turning this position into an integer offset, adding one,
			// and mapping the result back to a position.
			return Position.FromInteger(new Position(this).ToInteger() + 1, Parent.GetEntireTextObject()).Where;
		}
			/**
			* GetPrev Method
			*/
			public IPointable GetPrev()
		{
            Debug.Assert(!IsDeleted);
			// If the paragraph has words, the previous object is the last item of its last word.
			// Otherwise it is the previous paragraph's endpoint. As a last resort it falls back to
			// the integer offset minus one.
			if (Parent.Size > 1)
			{
				Word tmp = (Word)Parent[SelfIndex - 1];
				return tmp[tmp.Size - 1];
			}
			else if (((Paragraph)Parent).SelfIndex > 0)
			{
				EntireText text = ((Paragraph)Parent).Parent;
				Paragraph tmp = text[((Paragraph)Parent).SelfIndex - 1];
				return tmp.m_endpoint;
			}
			else
			{
				return Position.FromInteger(new Position(this).ToInteger() - 1, Parent.GetEntireTextObject()).Where;
			}
		}
		#endregion

			/// <summary>
			/// Deletes current object. X's successor will be Y (see <see cref="IPointable.Successor"/>).
			/// Do not change the order of setting X's successor and actually deleting,
			/// as the code depends on it.
			/// </summary>
		#region Delete and clone
			public void DeleteSelf()
		{
			// The successor is chosen before deletion, because GetNext and GetPrev assert the
			// object is not yet deleted and read the current tree. A successor already set, as
			// Paragraph.Split does, is kept.
			if (m_successor == null)
			{
				if (HasNext)
					m_successor = GetNext();
				else if (HasPrev)
					m_successor = GetPrev();
				else
					throw new InvalidOperationException();
			}

			// Deleting an endpoint on its own removes the paragraph break by merging into the next
			// paragraph. Without a next paragraph this throws. During a whole-paragraph deletion
			// the endpoint is only marked deleted.
			if (!((Paragraph)Parent).IsBeingDeleted)
			{
				if (HasNext)
				{
					((Paragraph)Parent).MergeWithNext();
					m_isDeleted = true;
				}
				else
				{
					throw new InvalidOperationException();
				}
			}
			else
			{
				m_isDeleted = true;
			}
		}

			public bool CanBeDeleted()
		{
			// Matches DeleteSelf: only an endpoint with a following paragraph can be deleted by
			// itself.
			return HasNext;
		}
			/**
			* Clone Method
			*/
			public IContainable Clone(TextContainer parent)
		{
            Debug.Assert(!IsDeleted);
			ParagraphEndpoint p = new ParagraphEndpoint((Paragraph)parent);

			// The clone takes over the source's uid and is registered under it, so existing
			// references by uid resolve to the clone.
			p.m_uid = m_uid;
			parent.GetEntireTextObject().RegisterExistingPointableObject(p, m_uid);

			return p;
        }
		#endregion

		#region Properties (and indexer)
		public int Uid {
			get {
				return m_uid;
			}
		}
		public bool IsDeleted {
			get {
				return m_isDeleted;
			}
		}
		public IPointable Successor {
			get {
				if (!IsDeleted)
					throw new InvalidOperationException();
				return m_successor;
			}
		}
		public bool HasNext {
			get {
				IContainable m = (IContainable)Parent;
				return m.SelfIndex < m.Parent.Size - 1;
			}
		}
		public bool HasPrev {
			get {
				IContainable m = (IContainable)Parent;
				// There is a previous object if the paragraph has any words or is not the first
				// paragraph.
				return Parent.Size > 1 || m.SelfIndex > 0;
			}
		}
		public TextContainer Parent {
			get {
				return m_parent;
			}
		}
		public int SelfIndex {
			get {
                // Always the last index; the setter accepts only that same value.
                return Parent.Size - 1;
			}
			set {
				if (value != SelfIndex)
					throw new InvalidOperationException();	// Don't change
			}
		}
		/// <summary>
		/// Counts as one unit of text length.
		/// </summary>
		public int Length {
			get {
				return 1;	// See TextContainer.IndexOf()
			}
		}
		#endregion
	}
}
