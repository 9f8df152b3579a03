/*
 * A handle to a pointable item, stored by uid and resolved on demand through Where, which follows
 * Successor links past deleted targets. While the text is locked, the resolved reference is cached
 * with the lock index, so repeated lookups within one lock skip the uid table. Ordering compares
 * positions in the word and paragraph tree; ToInteger and FromInteger convert to and from flat
 * offsets. GetPreviousFormatData walks backwards for the formatting in effect, using caches
 * stamped with the text's version on elements and paragraph endpoints.
 */
namespace ObriRex.EntrySet.Controls.RichEditBoxHelper
{
	using System;
	using ObriRex.EntrySet.Controls;

	/// <summary>
	/// Position in RichEditBox text. This structure acts as a pointer to an item in RichEditBoxText.
	/// It IS NOT just an index. It CAN be moved around in RichEditBoxText along with it.
	/// </summary>
	internal struct Position : System.IComparable
	{
		private IPointable m_where;
		private int m_lockIndex;
		
		private int m_uid;
		private RichEditBox m_container;

		/// <summary>
		/// The direct reference is kept only while the text is locked; an unlocked position holds
		/// just the uid and looks it up each time.
		/// </summary>
		public Position(IPointable where)
		{
			m_uid = where.Uid;
			
			//not ctor parameter - deleting this pointable object would result in inconsistency
			m_container = where.Parent.GetEntireTextObject().Parent; 

			EntireText container = m_container.TextObject;
			if (container.Locked)
			{
				m_lockIndex = container.LockIndex;
				m_where = where;
			}
			else
			{
				m_lockIndex = -1;
				m_where = null;
			}
		}

		/// <summary>
		/// Get the position in integer. This value is only true as integer - it is translated from
		/// another source. Not stored as integer in DOM, so you can't set or modify it.
		/// </summary>
		/// <returns>Position index (however, it's not an index in string!)</returns>
		public int ToInteger()
		{
			// Sums the Lengths of all earlier siblings at every level, stopping at the first
			// parent that is not IContainable. Element 2 of word 1 in paragraph 0, where word 0
			// has Length 4, gives 2 + 4 = 6.
			int position = 0;
			
			for (IContainable actual = Where; actual != null; actual = actual.Parent as IContainable)
				for (int i = 0; i < actual.SelfIndex; i++)
					position += actual.Parent[i].Length;
			return position;
		}

		/// <summary>
		/// Converts from int index to Position object.
		/// (This is slow, as it doesn't store indexes.)
		/// </summary>
		/// <param name="index">Intenger index of item.</param>
		/// <param name="entireText">The EntireText object from which the Position is taken.</param>
		/// <returns></returns>
		public static Position FromInteger(int index, EntireText entireText)
		{
			// Descends level by level, subtracting the Lengths of the children it passes, until
			// the child holding the offset is IPointable. With paragraph Lengths 4 and 3, index 5
			// skips paragraph 0 and continues with remainder 1 in paragraph 1.
			int actual2 = index;
			TextContainer actual = entireText;
			if (index >= entireText.Length)
				throw new System.IndexOutOfRangeException();

			while (true)
			{
				int i = 0;
				for (; actual[i].Length <= actual2; actual2 -= actual[i].Length, i++);
				
				if (actual[i] is IPointable) 
					return new Position((IPointable) actual[i]);
				
				actual = (TextContainer) actual[i];
			}
		}

		public override bool Equals(object obj)
		{
			// Another Position is compared by its target; anything else with the target itself.
			if (obj is Position)
				return Where.Equals(((Position)obj).Where);
			return Where.Equals(obj);
		}
		public override int GetHashCode()
		{
			// Hashes the resolved target, consistent with Equals.
			return 123456 ^ Where.GetHashCode();
		}

		/// <summary>
		/// Get Position's previous format data.
		/// </summary>
		/// <returns>
		/// Position's previous format data.
		/// </returns>
		public FormatData GetPreviousFormatData()
		{
			// Walks backwards from Where until a FormatData is found, returning null at the start
			// of the text. Paragraphs and words without format data are skipped whole, and fresh
			// caches end the walk early.
			FormatData lastFormatData = null;

			//last modified end paragrap index
			int lastParagraphEndpointIndex = -1; 
			int firstParagraphEndpoint1 = -1; 

			IPointable current = Where;
			// Cache entries count only when stamped with this entire-text version; entries with
			// any other stamp are ignored.
			int currentVersion = GetParagraph(current).GetEntireTextObject().VersionIndex;

			while (current.HasPrev)
			{
				#region fast version check
				// The check runs before stepping back, so the starting element's own fresh cache
				// answers at once.
				if (current is Element)
				{
					Element asElement = (Element) current;
					if (asElement.m_prevFormatDataCacheVersion == currentVersion)
					{
						lastFormatData = asElement.m_prevFormatDataCache;
						break;
					}
				}
				#endregion

				current = current.GetPrev();

				if (current is FormatData)
				{
					lastFormatData = (FormatData) current;
					break;
				}

				#region fill cache
				// The current paragraph has no FormatData, so jump to the item just before its
				// first one, normally the previous paragraph's endpoint.
				if (current is Element && !((Word)current.Parent).Parent.ContainsFormatData())
				{
					if (((Word)current.Parent).Parent.BeginObj.HasPrev)
						current = ((Word)current.Parent).Parent.BeginObj.GetPrev();
					else
						current = ((Word)current.Parent).Parent.BeginObj;
				}

				if (current is ParagraphEndpoint)
				{
					#region fast version check
					ParagraphEndpoint asEndpoint = (ParagraphEndpoint) current;
					if (asEndpoint.m_prevFormatDataCacheVersion == currentVersion)
					{
						lastFormatData = asEndpoint.m_prevFormatDataCache;
						break;
					}
					#endregion
				}

				// Scans back over earlier paragraphs without FormatData, consulting their
				// endpoints' caches and recording the lowest index reached for the store step
				// below. Then it steps to just before this paragraph's start.
				if (current is ParagraphEndpoint && !current.Parent.ContainsFormatData())
				{
					#region cache format data
					Paragraph backedParagraph = (Paragraph) current.Parent;
					EntireText nowIn = backedParagraph.Parent;
					int index = backedParagraph.SelfIndex;

					// Keeps the highest paragraph index seen, the upper end of the endpoint range
					// to fill.
					firstParagraphEndpoint1 = System.Math.Max(firstParagraphEndpoint1, index);
					bool hasFastValue = false;
					while (index > 0 && !nowIn[index-1].ContainsFormatData())
					{
						index--;
						if (nowIn[index].m_endpoint.m_prevFormatDataCacheVersion == currentVersion)
						{
							lastFormatData = nowIn[index].m_endpoint.m_prevFormatDataCache;
							hasFastValue = true;
							break;
						}
					}
					lastParagraphEndpointIndex = index;

					if (hasFastValue) 
						break;
					#endregion

					Position begin = current.Parent.Begin;
					if (begin.HasPrev)
						current = begin.Prev().Where;
					else
						current = begin.Where;
				}

				// Jumps to the Begin of the earliest word in the run of words without FormatData
				// that ends here, so the next GetPrev lands in a word that has some.
				if (current is Element && !((Word)current.Parent).ContainsFormatData())
				{
					if (((Word)current.Parent).SelfIndex > 0)
					{
						Paragraph parentParagraph = ((Word)current.Parent).Parent;
						int index = ((Word)current.Parent).SelfIndex;

						while (index > 0 && !((Word)parentParagraph[index-1]).ContainsFormatData())
							index--;

						current = ((Word)parentParagraph[index]).Begin.Where;
					}
					else
					{
						current = ((Word)current.Parent).Begin.Where;
					}
				}
				#endregion
			}

			#region save in whole cache
			// The answer is stored only on the starting element and on the endpoints of the
			// skipped paragraphs, from lastParagraphEndpointIndex through firstParagraphEndpoint1.
			current = Where;
			if (current is Element)
			{
				Element cacheable = (Element) current;
				cacheable.m_prevFormatDataCacheVersion = currentVersion;
				cacheable.m_prevFormatDataCache = lastFormatData;
			}

			if (firstParagraphEndpoint1 > 0)
			{
				EntireText etxt = current.Parent.GetEntireTextObject();
				for (int i = lastParagraphEndpointIndex; i <= firstParagraphEndpoint1; i++)
				{
					etxt[i].m_endpoint.m_prevFormatDataCache = lastFormatData;
					etxt[i].m_endpoint.m_prevFormatDataCacheVersion = etxt.VersionIndex;
				}
			}
			#endregion

			return lastFormatData;
		}

		public Paragraph GetParagraph()
		{
			// Climbs parents from the target until it reaches a Paragraph.
			return GetParagraph((IContainable) Where.Parent);
		}
		public static Paragraph GetParagraph(IContainable obj)
		{
			for (; !(obj is Paragraph);
				obj = (IContainable) obj.Parent);
			return (Paragraph) obj;
		}

		/// <summary>
		/// For an element this is the index of its word; for a paragraph endpoint it is the
		/// endpoint's own index.
		/// </summary>
		public int GetIndexInParagraph()
		{
			IContainable obj = Where;
			for (; !(obj.Parent is Paragraph);
				obj = (IContainable) obj.Parent);
			return obj.SelfIndex;
		}

		public Position Next()
		{
			return new Position(Where.GetNext());
		}
		public Position Prev()
		{
			return new Position(Where.GetPrev());
		}

		/// <summary>
		/// On a tie Max returns b, and so does Min.
		/// </summary>
		public static Position Max(Position a, Position b)
		{
			if (b < a)
				return a;
			return b;
		}
		public static Position Min(Position a, Position b)
		{
			if (a < b) return a;
			return b;
		}

		//IComparable
		public int CompareTo(object obj)
		{
			if (!(obj is Position))
				throw new System.InvalidOperationException();

			Position p = (Position) obj;
			if (this < p) return -1;

			if (this == p) return 0;

			return 1;
		}

		/// <summary>
		/// Siblings compare by index, and items in sibling containers by their parents' indexes.
		/// Two items of the same kind climb in step to a common parent. Otherwise paragraphs
		/// decide, and within one paragraph an element comes before the endpoint, so an element in
		/// paragraph 2 is not less than paragraph 1's endpoint.
		/// </summary>
		public static bool LessThan(IContainable a0, IContainable b0)
		{
			if (a0.Parent == b0.Parent)
				return a0.SelfIndex < b0.SelfIndex;

			if ((((IContainable) a0.Parent).Parent == ((IContainable) b0.Parent).Parent))
				return ((IContainable) a0.Parent).SelfIndex < ((IContainable) b0.Parent).SelfIndex;

			if ((a0 is Element && b0 is Element) 
				|| (a0 is ParagraphEndpoint && b0 is ParagraphEndpoint))
			{
				while (a0.Parent != b0.Parent) 
				{
					a0 = (IContainable) a0.Parent;
					b0 = (IContainable) b0.Parent;
				}

				return a0.SelfIndex < b0.SelfIndex;
			}

			//if only element is in another paragraph
			Paragraph pa = GetParagraph(a0);
			Paragraph pb = GetParagraph(b0);

			if (pa.SelfIndex == pb.SelfIndex) 
				return (a0 is Element);

			return pa.SelfIndex < pb.SelfIndex;
		}

		//static operator overloading
		#region <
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
		#endregion

		#region ==
		public static bool operator ==(Position a, Position b)
		{
			return a.Where == b.Where;
		}
		public static bool operator ==(IPointable a, Position b)
		{
			return a == b.Where;
		}
		public static bool operator ==(Position b, IPointable a)
		{
			return a == b.Where;
		}
		#endregion

		#region !=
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
		#endregion

		public static bool operator <=(Position a, Position b)
		{
			return (a < b) || (a == b);
		}
		public static bool operator >=(Position a, Position b)
		{
			return !(a < b);
		}
		public static bool operator >(Position a, Position b)
		{
			return !(a < b) && !(a == b);
		}

		/// <summary>
		/// Builds a fresh Position on the next pointable; the variable takes the returned value.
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

		//properties
		public IPointable Where
		{
			// The fast path needs the same lock that recorded m_where. Otherwise the uid is looked
			// up, Successor links are followed past deleted items, and the final uid is kept so
			// later lookups skip the chain. Because Position is a struct, this updates only the
			// copy it runs on.
			get
			{
				EntireText container = m_container.TextObject;
				if (container.Locked && container.LockIndex == m_lockIndex)
					return m_where;

				IPointable p = container.GetObjectByUid(m_uid);
				
				
				if (p.IsDeleted) 
				{
					while (p.IsDeleted) 
						p = p.Successor;
					m_uid = p.Uid;
				}

				if (container.Locked)
				{
					m_where = p;
					m_lockIndex = container.LockIndex;
				}

				return p;
			}
		}

		public bool HasNext
		{
			get
			{
				return Where.HasNext;
			}
		}

		public bool HasPrev
		{
			get
			{
				return Where.HasPrev;
			}
		}
	}
}
